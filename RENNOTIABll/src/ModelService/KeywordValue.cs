/*
 * Static helpers for the keyword model (MKeyWord): they validate the keyword text, bid and URLs,
 * detect local changes, format values for display, and build the clone-based cut and copy objects.
 * Validate checks the text first, then the bid unless the keyword uses its group's price, then the
 * optional visit and mobile visit URLs. validateVisitUrl and validateMobileVisitUrl repeat those
 * URL steps for a single URL and return the same error codes. Most formatters take an object and
 * pass it through MyConvert before choosing text. Tag handling matches the group and idea helpers:
 * Add and Delete stay fixed, and other keywords move between Update and Default.
 */
using System;
using System.Reflection;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.BizConst;
using RENNOTIA.Bll.ModelService;
using Melrorix.Language;
using RENNOTIA.Model.ModelService;


namespace RENNOTIA.Bll.ModelService
{
    public class KeywordValue
    {
        public static int GetKeywordRepeatTag(string groupuuid, string cpc)
        {
            // The keyword text is lower-cased, so 'Shoes' and 'shoes' in one group give
            // GetRepeatTag the same input. A null or empty cpc becomes an empty string.
            string temp = string.Empty;
            if (!string.IsNullOrEmpty(cpc))
            {
                temp = cpc.ToLower();
            }
            return MyTools.GetRepeatTag(new string[] { groupuuid, temp });
        }
        #region  公用

        /// <summary>
        /// 验证关键词
        /// </summary>
        /// <param name="keyword">关键词</param>
        /// <returns>验证返回值</returns>
        public static MelrorixEnum.ErrorCode Validate(RENNOTIA.Model.MKeyWord keyword, string[] domainUrls)
        {
            // The symbol check runs before the length check. Text with illegal characters reports
            // that error even when it is also too long.
            if (string.IsNullOrEmpty(keyword.Cpc))
            {
                return MelrorixEnum.ErrorCode.KeywordCpcIsNull;
            }
            if (MyTools.ValidationSymbols(keyword.Cpc))
            {
                return MelrorixEnum.ErrorCode.KeywordCpcIllegalCharacters;
            }
            if (MyValidata.StrLength(keyword.Cpc) < 1 || MyValidata.StrLength(keyword.Cpc) > 40)
            {
                return MelrorixEnum.ErrorCode.KeywordCpcLengthError;
            }
            // A keyword that uses its group's price skips the bid check, so its own Price is not
            // limited. Otherwise Price must lie in (0, 999.99]: 0.01 passes and 0 fails.
            if (!keyword.IsGroupPrice)
            {
                if (keyword.Price <= 0 || keyword.Price > 999.99)
                {
                    return MelrorixEnum.ErrorCode.KeywordPriceError;
                }
            }

            // The 1024 StrLength limit is checked before the emptiness test. Domain matching runs
            // only when the URL is non-empty and domainUrls is non-null.
            if (MyValidata.StrLength(keyword.VisitUrl) > 1024)
            {
                return MelrorixEnum.ErrorCode.KeywordVisitUrlLengthError;
            }
            if (domainUrls != null && !string.IsNullOrEmpty(keyword.VisitUrl))
            {
                // The first pass needs an entry whose domain matches the URL, and the second an
                // entry the URL is valid for. When both would fail, the domain error is returned.
                // An empty domainUrls array fails the first pass.
                int IsVisitUrlMatch = 0;
                //首先判断域名是否正确
                int IsDomainMatch = 0;

                foreach (string item in domainUrls)
                {
                    if (MyTools.ValidateShowUrlDomain(keyword.VisitUrl, item))
                        IsDomainMatch++;
                }
                if (IsDomainMatch == 0)
                    return MelrorixEnum.ErrorCode.KeywordVisitUrlNotDamain;
                foreach (string item in domainUrls)
                {
                    if (MyTools.ValidateVisitUrl(keyword.VisitUrl, item))
                        IsVisitUrlMatch++;
                }
                if (IsVisitUrlMatch == 0)
                    return MelrorixEnum.ErrorCode.KeywordVisitUrlIsNotValid;
            }
            if (MyValidata.StrLength(keyword.MobileVisitUrl) > 1024)
            {
                return MelrorixEnum.ErrorCode.KeywordMobileVisitUrlLengthError;
            }

            if (domainUrls != null && !string.IsNullOrEmpty(keyword.MobileVisitUrl))
            {
                int IsVisitUrlMatch = 0;
                int IsDomainMatch = 0;
                foreach (string item in domainUrls)
                {
                    if (MyTools.ValidateShowUrlDomain(keyword.MobileVisitUrl, item))
                        IsDomainMatch++;
                }
                if (IsDomainMatch == 0)
                    return MelrorixEnum.ErrorCode.KeywordMobileVisitUrlNotDomain;
                foreach (string item in domainUrls)
                {
                    if (MyTools.ValidateVisitUrl(keyword.MobileVisitUrl, item))
                        IsVisitUrlMatch++;
                }
                if (IsVisitUrlMatch == 0)
                    return MelrorixEnum.ErrorCode.KeywordMobileVisitUrlIsNotValid;
            }

            // Succeed is reached only after every check that applies has passed. With domainUrls
            // null, only the length limits apply to the URLs.
            return MelrorixEnum.ErrorCode.Succeed;
        }

        /// <summary>
        /// 验证关键词Visiturl
        /// </summary>
        /// <param name="visiturl">关键词访问URL</param>
        /// <returns>验证返回值</returns>
        public static MelrorixEnum.ErrorCode validateVisitUrl(string visiturl, string[] domainUrls)
        {
            // Runs the same length check and two-pass domain check as the visit URL part of
            // Validate, for a single URL. After the length check passes, it returns Succeed for an
            // empty URL or a null domain list.
            if (MyValidata.StrLength(visiturl) > 1024)
            {
                return MelrorixEnum.ErrorCode.KeywordVisitUrlLengthError;
            }
            if (domainUrls != null && !string.IsNullOrEmpty(visiturl))
            {
                int IsVisitUrlMatch = 0;
                //首先判断域名是否正确
                int IsDomainMatch = 0;

                foreach (string item in domainUrls)
                {
                    if (MyTools.ValidateShowUrlDomain(visiturl, item))
                        IsDomainMatch++;
                }
                if (IsDomainMatch == 0)
                    return MelrorixEnum.ErrorCode.KeywordVisitUrlNotDamain;
                foreach (string item in domainUrls)
                {
                    if (MyTools.ValidateVisitUrl(visiturl, item))
                        IsVisitUrlMatch++;
                }
                if (IsVisitUrlMatch == 0)
                    return MelrorixEnum.ErrorCode.KeywordVisitUrlIsNotValid;
            }
            return MelrorixEnum.ErrorCode.Succeed;
        }

        /// <summary>
        /// 验证关键词mobileVisitUrl
        /// </summary>
        /// <param name="mobilevisiturl">关键词移动访问URL</param>
        /// <returns>验证返回值</returns>
        public static MelrorixEnum.ErrorCode validateMobileVisitUrl(string mobilevisiturl, string[] domainUrls)
        {
            // Works the same way as validateVisitUrl but returns the mobile error codes.
            if (MyValidata.StrLength(mobilevisiturl) > 1024)
            {
                return MelrorixEnum.ErrorCode.KeywordMobileVisitUrlLengthError;
            }
            if (domainUrls != null && !string.IsNullOrEmpty(mobilevisiturl))
            {
                int IsVisitUrlMatch = 0;
                int IsDomainMatch = 0;
                foreach (string item in domainUrls)
                {
                    if (MyTools.ValidateShowUrlDomain(mobilevisiturl, item))
                        IsDomainMatch++;
                }
                if (IsDomainMatch == 0)
                    return MelrorixEnum.ErrorCode.KeywordMobileVisitUrlNotDomain;
                foreach (string item in domainUrls)
                {
                    if (MyTools.ValidateVisitUrl(mobilevisiturl, item))
                        IsVisitUrlMatch++;
                }
                if (IsVisitUrlMatch == 0)
                    return MelrorixEnum.ErrorCode.KeywordMobileVisitUrlIsNotValid;
            }
            return MelrorixEnum.ErrorCode.Succeed;
        }
        /// <summary>
        /// 获取关键词的本地状态
        /// </summary>
        /// <param name="key">关键词对象</param>
        /// <returns>关键词的本地状态</returns>
        public static MelrorixEnum.OnlineType ValidateTag(RENNOTIA.Model.MKeyWord key)
        {
            // The fields are compared with their backups in this order, and the first difference
            // returns Update. A change to IsGroupPrice on its own also counts.
            if (key.Price != key.PriceBackup)
            {
                return MelrorixEnum.OnlineType.Update;
            }
            if (key.MatchType != key.MatchTypeBackup)
            {
                return MelrorixEnum.OnlineType.Update;
            }
            if (key.VisitUrl != key.VisitUrlBackup)
            {
                return MelrorixEnum.OnlineType.Update;
            }
            if (key.MobileVisitUrl != key.MobileVisitUrlBackup)
            {
                return MelrorixEnum.OnlineType.Update;
            }
            if (key.IsGroupPrice != key.IsGroupPriceBackup)
            {
                return MelrorixEnum.OnlineType.Update;
            }
            return MelrorixEnum.OnlineType.Default;
        }

        /// <summary>
        /// 获取关键词价格
        /// </summary>
        /// <param name="isgroupprice">关键词是否使用推广组价</param>
        /// <param name="value">推广组或关键词出价</param>
        /// <returns>关键词价格</returns>
        public static string PriceValue(object isgroupprice, object value)
        {
            bool isgrouprice = MyConvert.ToBool(isgroupprice);
            double pricevale = MyConvert.ToDouble(value);
            // A group-priced keyword shows its value in angle brackets: true with 1.5 gives
            // '<1.50>', while false with 1.5 gives '1.50'.
            if (isgrouprice)
            {
                return "<" + pricevale.ToString("0.00") + ">";
            }

            return pricevale.ToString("0.00");
        }

        /// <summary>
        /// 获取关键词暂停
        /// </summary>
        /// <param name="value">关键词暂停</param>
        /// <returns>关键词暂停</returns>
        public static string PauseValue(object value)
        {
            bool pause = MyConvert.ToBool(value);
            if (pause == false)
            {
                return AppSetting.KeywordPauseFalseString;
            }
            return AppSetting.KeywordPauseTrueString;
        }

        public static long GetKeyWordQuality(double quality)
        {
            long q = 0;
            // Values above 5 are clamped to 5. Other values go through Convert.ToInt64, which
            // rounds to the nearest integer with ties going to the even one, so 3.5 gives 4 and
            // 2.5 gives 2. Values below 0 are not clamped.
            if (quality > 5)
            {
                q = 5;
            }
            else
            {
                q = Convert.ToInt64(quality);
            }
            return q;
        }
        /// <summary>
        /// 获取关键词匹配方式
        /// </summary>
        /// <param name="value">关键词匹配方式</param>
        /// <returns>关键词匹配方式</returns>
        public static string MatchTypeValue(object value)
        {
            MelrorixEnum.MatchType type = MelrorixEnum.MatchType.Exacet;
            if (value.GetType() == typeof(RENNOTIA.Model.MelrorixEnum.MatchType))
            {
                type = (MelrorixEnum.MatchType)value;
            }
            // The text is chosen from MyConvert.ToInt of value, cast to MatchType. Widely, Exacet
            // and Group have settings text, and any other number gives an empty string.
            int matchType = MyConvert.ToInt(value);

            type = (MelrorixEnum.MatchType)matchType;
            switch (type)
            {
                case MelrorixEnum.MatchType.Widely:
                    return AppSetting.KeywordMatchTypeString1;
                case MelrorixEnum.MatchType.Exacet:
                    return AppSetting.KeywordMatchTypeString0;
                case MelrorixEnum.MatchType.Group:
                    return AppSetting.KeywordMatchTypeString2;
                default:
                    return string.Empty;
            }

        }

        /// <summary>
        /// 词点击率
        /// </summary>
        /// <param name="value">点击率</param>
        /// <returns></returns>
        public static string RcpcValue(object value)
        {
            // The value is only formatted, not scaled, so 0.5 gives 0.50.
            double corpcpercent = MyConvert.ToDouble(value);
            return corpcpercent.ToString("0.00");
        }

        public static string RCostValue(object value)
        {
            double corpcpercent = MyConvert.ToDouble(value);
            return corpcpercent.ToString("0.00");
        }

        /// <summary>
        /// 获取关键词“是否有效”
        /// </summary>
        /// <param name="value">关键词出价/“是否有效”</param>
        /// <returns>值是否有效</returns>
        public static string IsShowValue(object value)
        {
            // Codes 0, 1 and 2 map to the No, Can and PartShow texts; any other code gives an
            // empty string.
            int type = MyConvert.ToInt(value);
            switch (type)
            {
                case 0:
                    return AppSetting.No;
                case 1:
                    return AppSetting.Can;
                case 2:
                    return AppSetting.PartShow;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 获取关键词状态
        /// </summary>
        /// <param name="tag">关键词本地状态</param>
        /// <param name="status">关键词状态</param>
        /// <returns>关键词状态</returns>
        public static string StatusStr(MelrorixEnum.OnlineType tag, int status)
        {
            // A locally added keyword shows LocalNew. Otherwise server statuses 31 to 35 map to
            // their settings text, and anything else gives an empty string.
            if (MelrorixEnum.OnlineType.Add == tag)
            {
                return AppSetting.LocalNew;
            }
            else
            {
                switch (status)
                {
                    case 31:
                        return AppSetting.Status31String;
                    case 32:
                        return AppSetting.Status32String;
                    case 33:
                        return AppSetting.Status33String;
                    case 34:
                        return AppSetting.Status34String;
                    case 35:
                        return AppSetting.Status35String;
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// 获取本地状态标识。
        /// </summary>
        /// <param name="k">关键词对象</param>
        public static void GetTag(RENNOTIA.Model.MKeyWord k)
        {
            // Delete is checked first and Add second, with the same result as the group and idea
            // versions: both tags are kept. Any other keyword becomes Update if match type, pause,
            // price, visit URL or mobile visit URL is Changed, and Default otherwise.
            if (k.Tag == MelrorixEnum.OnlineType.Delete)
            {
                return;
            }
            if (k.Tag != MelrorixEnum.OnlineType.Add)
            {
                if (k.MatchTypeTag == MelrorixEnum.ColumnState.Changed ||
                    k.PauseTag == MelrorixEnum.ColumnState.Changed ||
                    k.PriceTag == MelrorixEnum.ColumnState.Changed ||
                    k.VisitUrlTag == MelrorixEnum.ColumnState.Changed ||
                    k.MobileVisitUrlTag == MelrorixEnum.ColumnState.Changed)
                {
                    k.Tag = MelrorixEnum.OnlineType.Update;
                }
                else
                {
                    k.Tag = MelrorixEnum.OnlineType.Default;
                }
            }
        }

        /// <summary>
        /// 深度复制关键词对象
        /// </summary>
        /// <param name="originKeyword">关键词原始数据</param>
        /// <returns>新的关键词对象</returns>
        public static RENNOTIA.Model.MKeyWord Clone(RENNOTIA.Model.MKeyWord originKeyword)
        {
            // Because the copy uses reflection over MKeyWord's public properties, new settable
            // properties are copied with no change here.
            RENNOTIA.Model.MKeyWord newKeyword = new RENNOTIA.Model.MKeyWord();
            Type myObjectType = typeof(RENNOTIA.Model.MKeyWord);
            PropertyInfo[] pi = myObjectType.GetProperties();

            foreach (PropertyInfo item in pi)
            {
                // Only publicly settable properties are copied, each assigned the value its getter
                // returns.
                if (item.GetSetMethod(false) != null)
                {
                    item.SetValue(newKeyword, item.GetValue((object)originKeyword, null), null);
                }
            }

            return newKeyword;
        }

        /// <summary>
        /// 剪切关键词
        /// </summary>
        /// <param name="originKeyword">关键词原始数据</param>
        /// <param name="keyword">copy/cut的关键词对象</param>
        public static void Cut(RENNOTIA.Model.MKeyWord originKeyword, ref RENNOTIA.Model.MKeyWord keyword)
        {
            // The clone, not originKeyword, receives the Delete tag.
            keyword = Clone(originKeyword);
            keyword.Tag = MelrorixEnum.OnlineType.Delete;
        }

        /// <summary>
        /// 复制关键词
        /// </summary>
        /// <param name="originKeyword">关键词原始数据</param>
        /// <param name="keyword">copy/cut的关键词对象</param>
        public static void Copy(RENNOTIA.Model.MKeyWord originKeyword, ref RENNOTIA.Model.MKeyWord keyword)
        {
            keyword = Clone(originKeyword);
            // Setting CpcId to 0 and taking a new uuid from the current database key separate the
            // copy from the source keyword's identity.
            keyword.CpcId = 0;
            keyword.KeyWorduuid = BKeyWord.NewUUID(BUser.CurrentDBKey);
        }
        #endregion
    }


}
