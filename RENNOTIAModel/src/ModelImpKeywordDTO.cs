/*
 * Holds one imported keyword row and checks it through the two IFormatValidate methods before an
 * insert or an update. Both methods check plan, group, keyword text, match type, the optional
 * desktop and mobile URLs and then the price. At the first failure they append one message to
 * errMsg and return false. URL properties are rewritten in place with the HTTP_URL_PROTOCOL prefix
 * during validation, and ReaptTag is computed from plan, group and keyword whenever it is read.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.Common;
using RENNOTIA.BizConst.Constants;

namespace RENNOTIA.Model
{
    /// <summary>
    /// 导入关键字实体类
    /// </summary>
    public class ModelImpKeywordDTO : IFormatValidate
    {

        /// <summary>
        /// Shared MyImportValidate instance used for the length, pattern and membership checks in
        /// both methods.
        /// </summary>
        private MyImportValidate _valid = new MyImportValidate();


        /// <summary>
        /// 导入关键字返回的结果
        /// </summary>
        public bool ImportResult { get; set; }
        /// <summary>
        /// 导入失败原因
        /// </summary>
        public string FailedReason { get; set; }
        /// <summary>
        /// 推广计划名称
        /// </summary>
        public string PlanName { get; set; }
        /// <summary>
        /// 推广组名称
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 推广词
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// 访问URL
        /// </summary>
        public string NavigateUrl { get; set; }
        /// <summary>
        /// 移动访问URL
        /// </summary>
        public string MobileNavigateUrl { get; set; }
        /// <summary>
        /// 关键词价格
        /// </summary>
        public string KeywordPrice { get; set; }
        /// <summary>
        /// 是否使用组出价（只针对create操作有效）
        /// </summary>
        public bool IsUseGroupPrice { get; set; }
        /// <summary>
        /// 组出价是否为空，只针对创建操作
        /// </summary>
        public bool IsGroupPriceEmpty { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// 是否暂停
        /// </summary>
        public bool Pause { get; set; }
        /// <summary>
        /// 匹配类型
        /// </summary>
        public string MatchType { get; set; }

        /// <summary>
        /// 数据库关键字对应的唯一标识
        /// </summary> 
        public int ReaptTag
        {
            // Recomputed on every read from PlanName, GroupName and Keyword through
            // MyTools.GetRepeatTag, so it follows later changes to those three values; nothing is
            // cached.
            get { return MyTools.GetRepeatTag(new string[] { this.PlanName, this.GroupName, this.Keyword }); }

        }

        /// <summary>
        /// Registered domains: null disables every domain check below, and an empty array makes any
        /// non-empty URL fail its domain match.
        /// </summary>
        public string[] DomainUrls { get; set; }

        /// <summary>
        /// Validates a row for creation. errMsg must be non-null and is only appended to; on
        /// failure it receives exactly one message. The limits, checked by MyLengthValidate on the
        /// raw text, are plan 36, group 30 and keyword 40.
        /// </summary>
        public bool InsertValidate(ref List<string> errMsg)
        {
            bool flag = true;

            if (string.IsNullOrEmpty(PlanName))
            {
                errMsg.Add("推广计划未填写");
                return false;
            }

            if (!_valid.MyLengthValidate(PlanName, 36))
            {
                errMsg.Add("推广计划超过36字节");
                return false;
            }

            if (string.IsNullOrEmpty(GroupName))
            {
                errMsg.Add("推广组未填写");
                return false;
            }

            if (!_valid.MyLengthValidate(GroupName, 30))
            {
                errMsg.Add("推广组超过30字节");
                return false;
            }

            if (string.IsNullOrEmpty(Keyword))
            {
                errMsg.Add("关键词未填写");
                return false;
            }

            if (!_valid.MyLengthValidate(Keyword, 40))
            {
                errMsg.Add("关键字长度超过40字节");
                return false;
            }

            // Alternation pattern for MyRegexValidate, applied to the keyword only; a false result
            // rejects the keyword with a generic message.
            string c1 = "\\u0003|\\u000d|｜|\\u005e|\\u0024|\\u003f|？|［|］|\\u005b|\\u005d|\\u007b|｛|\\u007d|｝|\\u005c|＼|￥|,|，|；|;|\\u0040|＠|。|：|:|！|!|、|'|‘|’|“|”|\\u0022|\\u003d|【|】|\\u003c|\\u003e|＜|＞|《|》|~|～|•";

            if (!_valid.MyRegexValidate(Keyword, c1))
            {
                errMsg.Add("关键词不符合要求");
                return false;
            }

            if (string.IsNullOrEmpty(MatchType))
            {
                errMsg.Add("匹配方式未填写");
                return false;
            }

            // Six accepted match-type spellings, each short form alongside its form ending in 匹配;
            // MyContainValidate decides membership against this list.
            List<string> typelist = new List<string>() { "精确", "广泛", "词组", "广泛匹配", "精确匹配", "词组匹配" };

            if (!_valid.MyContainValidate(MatchType, typelist))
            {
                errMsg.Add("匹配方式填写了除“精确匹配”、“广泛匹配”，“词组匹配”以外的词");
                return false;
            }

            // NavigateUrl is optional for keywords: an empty value skips scheme prefixing, the
            // 1024 limit and the domain match. Braces are not stripped before the length check
            // here.
            if (!NavigateUrl.Equals(string.Empty))
            {
                if (!(NavigateUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || NavigateUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
                {
                    NavigateUrl = CpcConstants.HTTP_URL_PROTOCOL + NavigateUrl;
                }

                if (!_valid.MyLengthValidate(NavigateUrl, 1024))
                {
                    errMsg.Add("访问URL超过1024字节");
                    return false;
                }

                if (DomainUrls != null)
                {
                    bool _is_domain_consistent = false;
                    foreach (string domain in DomainUrls)
                    {
                        if (MyTools.ValidateDomain(domain, NavigateUrl))
                        {
                            _is_domain_consistent = true;
                            break;
                        }
                    }
                    if (!_is_domain_consistent)
                    {
                        errMsg.Add("访问URL与注册推广的URL的主域名不一致");
                        return false;
                    }
                }
            }

            // The mobile URL goes through the same optional steps: scheme prefix, 1024 limit and
            // domain match.
            if (!MobileNavigateUrl.Equals(string.Empty))
            {
                if (!(MobileNavigateUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || MobileNavigateUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
                {
                    MobileNavigateUrl = CpcConstants.HTTP_URL_PROTOCOL + MobileNavigateUrl;
                }

                if (!_valid.MyLengthValidate(MobileNavigateUrl, 1024))
                {
                    errMsg.Add("访问URL超过1024字节");
                    return false;
                }

                if (DomainUrls != null)
                {
                    bool _is_domain_consistent = false;
                    foreach (string domain in DomainUrls)
                    {
                        if (MyTools.ValidateDomain(domain, MobileNavigateUrl))
                        {
                            _is_domain_consistent = true;
                            break;
                        }
                    }
                    if (!_is_domain_consistent)
                    {
                        errMsg.Add("访问URL与注册推广的URL的主域名不一致");
                        return false;
                    }
                }
            }

            // A true IsGroupPriceEmpty rejects the row before the price itself is looked at.
            if (IsGroupPriceEmpty)
            {
                errMsg.Add("未填写是否使用组出价");
                return false;
            }

            // A price is required only when the group price is not used; with IsUseGroupPrice true
            // an empty price passes, but any price that is given is still checked below.
            if (string.IsNullOrEmpty(KeywordPrice) && !IsUseGroupPrice)
            {
                errMsg.Add("未填写出价，且不使用组出价");
                return false;
            }

            if (!string.IsNullOrEmpty(KeywordPrice))
            {
                // Decimal places are checked on the text before parsing. "12.345" splits into "12"
                // and "345" and fails for three decimals, "1.2.3" gives three parts and fails, and
                // "12.5" goes on. A value without a dot skips this block.
                if (KeywordPrice.Contains("."))
                {
                    string[] strs = KeywordPrice.Split('.');
                    if (strs.Length > 2)
                    {
                        errMsg.Add("出价填写了两个以上的小数位或多个小数点");
                        return false;
                    }
                    else if (strs[1].Length > 2)
                    {
                        errMsg.Add("出价填写了两个以上的小数位或多个小数点");
                        return false;
                    }
                }


                double pp = 0;
                try
                {
                    pp = Convert.ToDouble(KeywordPrice);
                }
                catch
                {
                    errMsg.Add("出价填写数字或小数点以外的字节");
                    return false;
                }

                // The accepted range is above 0 up to and including 999.99: "0" and "-5" fail,
                // "999.99" passes, and "1000" fails.
                if (pp <= 0 || pp > 999.99)
                {
                    errMsg.Add("999.99元<关键词价格、或者关键词价格<=0元");
                    return false;
                }
            }

            return flag;
        }


        /// <summary>
        /// Same checks, order and limits as InsertValidate. The only difference is that a
        /// NavigateUrl or MobileNavigateUrl equal to "删除" skips that URL's checks, so the value is
        /// left unprefixed.
        /// </summary>
        public bool UpdateValidate(ref List<string> errMsg)
        {
            bool flag = true;

            if (string.IsNullOrEmpty(PlanName))
            {
                errMsg.Add("推广计划未填写");
                return false;
            }

            if (!_valid.MyLengthValidate(PlanName, 36))
            {
                errMsg.Add("推广计划超过36字节");
                return false;
            }

            if (string.IsNullOrEmpty(GroupName))
            {
                errMsg.Add("推广组未填写");
                return false;
            }

            if (!_valid.MyLengthValidate(GroupName, 30))
            {
                errMsg.Add("推广组超过30字节");
                return false;
            }

            if (string.IsNullOrEmpty(Keyword))
            {
                errMsg.Add("关键词未填写");
                return false;
            }

            if (!_valid.MyLengthValidate(Keyword, 40))
            {
                errMsg.Add("关键字长度超过40字节");
                return false;
            }

            string c1 = "\\u0003|\\u000d|｜|\\u005e|\\u0024|\\u003f|？|［|］|\\u005b|\\u005d|\\u007b|｛|\\u007d|｝|\\u005c|＼|￥|,|，|；|;|\\u0040|＠|。|：|:|！|!|、|'|‘|’|“|”|\\u0022|\\u003d|【|】|\\u003c|\\u003e|＜|＞|《|》|~|～|•";

            if (!_valid.MyRegexValidate(Keyword, c1))
            {
                errMsg.Add("关键词不符合要求");
                return false;
            }

            if (string.IsNullOrEmpty(MatchType))
            {
                errMsg.Add("匹配方式未填写");
                return false;
            }

            List<string> typelist = new List<string>() { "精确", "广泛", "词组", "广泛匹配", "精确匹配", "词组匹配" };

            if (!_valid.MyContainValidate(MatchType, typelist))
            {
                errMsg.Add("匹配方式填写了除“精确匹配”、“广泛匹配”，“词组匹配”以外的词");
                return false;
            }

            // The "删除" marker bypasses prefixing, the length limit and the domain match, so it
            // reaches the caller unchanged.
            if (!NavigateUrl.Equals(string.Empty)&&!this.NavigateUrl.Equals("删除"))
            {
                if (!(NavigateUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || NavigateUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
                {
                    NavigateUrl = CpcConstants.HTTP_URL_PROTOCOL + NavigateUrl;
                }

                if (!_valid.MyLengthValidate(NavigateUrl, 1024))
                {
                    errMsg.Add("访问URL超过1024字节");
                    return false;
                }

                if (DomainUrls != null)
                {
                    bool _is_domain_consistent = false;
                    foreach (string domain in DomainUrls)
                    {
                        if (MyTools.ValidateDomain(domain, NavigateUrl))
                        {
                            _is_domain_consistent = true;
                            break;
                        }
                    }
                    if (!_is_domain_consistent)
                    {
                        errMsg.Add("访问URL与注册推广的URL的主域名不一致");
                        return false;
                    }
                }
            }

            if (!MobileNavigateUrl.Equals(string.Empty)&& !this.MobileNavigateUrl.Equals("删除"))
            {
                if (!(MobileNavigateUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || MobileNavigateUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
                {
                    MobileNavigateUrl = CpcConstants.HTTP_URL_PROTOCOL + MobileNavigateUrl;
                }

                if (!_valid.MyLengthValidate(MobileNavigateUrl, 1024))
                {
                    errMsg.Add("访问URL超过1024字节");
                    return false;
                }

                if (DomainUrls != null)
                {
                    bool _is_domain_consistent = false;
                    foreach (string domain in DomainUrls)
                    {
                        if (MyTools.ValidateDomain(domain, MobileNavigateUrl))
                        {
                            _is_domain_consistent = true;
                            break;
                        }
                    }
                    if (!_is_domain_consistent)
                    {
                        errMsg.Add("访问URL与注册推广的URL的主域名不一致");
                        return false;
                    }
                }
            }

            if (IsGroupPriceEmpty)
            {
                errMsg.Add("未填写是否使用组出价");
                return false;
            }

            if (string.IsNullOrEmpty(KeywordPrice) && !IsUseGroupPrice)
            {
                errMsg.Add("未填写出价，且不使用组出价");
                return false;
            }

            if (!string.IsNullOrEmpty(KeywordPrice))
            {
                // Same text-level decimal check as InsertValidate. The second test is a separate
                // if, but the return above means it is reached only when the split yields exactly
                // two parts.
                if (KeywordPrice.Contains("."))
                {
                    string[] strs = KeywordPrice.Split('.');
                    if (strs.Length > 2)
                    {
                        errMsg.Add("出价填写了两个以上的小数位或多个小数点");
                        return false;
                    }
                    if (strs[1].Length > 2)
                    {
                        errMsg.Add("出价填写了两个以上的小数位或多个小数点");
                        return false;
                    }

                }

                double pp = 0;
                try
                {
                    pp = Convert.ToDouble(KeywordPrice);
                }
                catch
                {
                    errMsg.Add("出价填写数字或小数点以外的字节");
                    return false;
                }

                // Same range as InsertValidate: the parsed price must be above 0 and at most
                // 999.99.
                if (pp <= 0 || pp > 999.99)
                {
                    errMsg.Add("999.99元<关键词价格、或者关键词价格<=0元");
                    return false;
                }
            }


            return flag;
        }
    }
}
