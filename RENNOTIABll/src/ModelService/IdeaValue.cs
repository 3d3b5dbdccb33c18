/*
 * Static helpers for the ad idea model (MIdea): a long, ordered validation of its text and URLs,
 * change detection, display text, and the clone-based cut, copy and paste objects. Validate walks
 * through the title, description 1, description 2, visit URL, show URL and the two mobile URLs. It
 * returns the first error code it meets, so the order of checks decides which error is reported.
 * Text fields may hold a wildcard segment in braces, and the braces are stripped before lengths
 * are measured. Domain matching against domainUrls is skipped when that list is null.
 */
using System;
using System.Text.RegularExpressions;
using System.Reflection;
using RENNOTIA.Common;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Model;
using RENNOTIA.BizConst;
using Melrorix.Language;


namespace RENNOTIA.Bll.ModelService
{
	public class IdeaValue
	{
		public static int GetIdeaRepeatTag(string groupuuid, string title, string description1, string description2, string showUrl, string visitUrl)
		{
			// All six values go to MyTools.GetRepeatTag in this order. Ideas in one group that
			// match on title, both descriptions and both URLs therefore give it the same input.
			return MyTools.GetRepeatTag(new string[]{groupuuid, title, description1, description2,
								showUrl,visitUrl});

		}
		/// <summary>
		/// 验证创意
		/// </summary>
		/// <param name="idea">创意</param>
		/// <returns>验证返回值</returns>
		public static MelrorixEnum.ErrorCode Validate(RENNOTIA.Model.MIdea idea, string[] domainUrls)
		{
			// Matches any run of characters in the CJK Unified Ideographs range. It is used near
			// the end to reject show URLs that contain such characters.
			Regex reg = new Regex("[\\u4e00-\\u9fa5]+");
			// An idea already flagged as a repeated title is reported before any field is checked.
			if (MelrorixEnum.ErrorCode.IdeaTitleRepeat == idea.LocalState)
			{
				return idea.LocalState;
			}
			if (string.IsNullOrEmpty(idea.Title))
			{
				return MelrorixEnum.ErrorCode.IdeaTitleIsNull;
			}

            //默认动态关键词校验
            ///判断出现不规范的default
            if (!MyTools.WildcardStr(idea.Title))
            {
                return MelrorixEnum.ErrorCode.IdeaTitleWildCardError;
            }

            //判断默认动态关键词为空
            if (MyTools.WildcardStrHasNoWord(idea.Title))
            {
                return MelrorixEnum.ErrorCode.IdeaWildCardHasNoWord;
            }
            ////判断替代词长度是否超过了40
            int IndexOfTidea = idea.Title.IndexOf('{');
            if (IndexOfTidea >= 0)
            {
                string temp = idea.Title.Substring(IndexOfTidea + 1, idea.Title.IndexOf('}') - IndexOfTidea - 1);
                if (MyValidata.StrLength(temp) > 40)
                {
                    return MelrorixEnum.ErrorCode.IdeaTitleWildCardLengthError;
                }
            }

            ////动态关键词值预校验
            if (MyTools.IdeaDefaultKeyValidate(idea.Title))
            {
                return MelrorixEnum.ErrorCode.IdeaTitleWildCardlegalCharacters;
            }
            ///以上为动态关键词校验部分

            string title = idea.Title.Replace("{", "").Replace("}", "");
			if (MyValidata.StrLength(title) < 9 || MyValidata.StrLength(title) > 50)
			{
				return MelrorixEnum.ErrorCode.IdeaTitleLengthError;
			}
			// The title's symbol check runs after its length check. A title that is too long and
			// also has bad symbols reports the length error.
			if (MyTools.ValidationIdeaSymbols(idea.Title))
			{
				return MelrorixEnum.ErrorCode.IdeaTitleIllegalCharacters;
			}
			if (string.IsNullOrEmpty(idea.Description1))
			{
				return MelrorixEnum.ErrorCode.IdeaDescription1IsNull;
			}

            //默认动态关键词校验
            ///判断出现不规范的default
            if (!MyTools.WildcardStr(idea.Description1))
            {
                return MelrorixEnum.ErrorCode.IdeaDescription1WildCardError;
            }

            //判断默认动态关键词为空
            if (MyTools.WildcardStrHasNoWord(idea.Description1))
            {
                return MelrorixEnum.ErrorCode.IdeaWildCardHasNoWord;
            }
            ////判断替代词长度是否超过了40
            int IndexOfDescription1 = idea.Description1.IndexOf('{');
            if (IndexOfDescription1 >= 0)
            {
                string temp = idea.Description1.Substring(IndexOfDescription1 + 1, idea.Description1.IndexOf('}') - IndexOfDescription1 - 1);
                if (MyValidata.StrLength(temp) > 40)
                {
                    return MelrorixEnum.ErrorCode.IdeaDescription1WildCardLengthError;
                }
            }

            ////动态关键词值预校验
            if (MyTools.IdeaDefaultKeyValidate(idea.Description1))
            {
                return MelrorixEnum.ErrorCode.IdeaDescription1WildCardlegalCharacters;
            }
            ///以上为动态关键词校验部分

            string description1 = idea.Description1.Replace("{", "").Replace("}", "");
			if (MyValidata.StrLength(description1) < 9 || MyValidata.StrLength(description1) > 80)
			{
                return MelrorixEnum.ErrorCode.IdeaDescription1LengthError;
			}

            //默认动态关键词校验
            ///判断出现不规范的default
            if (!MyTools.WildcardStr(idea.Description2))
            {
                return MelrorixEnum.ErrorCode.IdeaDescription2WildCardError;
            }

            ////判断替代词长度是否超过了40
            int IndexOfDescription2 = idea.Description2.IndexOf('{');
            if (IndexOfDescription2 >= 0)
            {
                string temp = idea.Description2.Substring(IndexOfDescription2 + 1, idea.Description2.IndexOf('}') - IndexOfDescription2 - 1);
                if (MyValidata.StrLength(temp) > 40)
                {
                    return MelrorixEnum.ErrorCode.IdeaDescription2WildCardLengthError;
                }
            }

            ////动态关键词值预校验
            if (MyTools.IdeaDefaultKeyValidate(idea.Description2))
            {
                return MelrorixEnum.ErrorCode.IdeaDescription2WildCardlegalCharacters;
            }
            ///以上为动态关键词校验部分

            string description2 = idea.Description2.Replace("{", "").Replace("}", "");
			if (MyValidata.StrLength(description2) > 80)
            {
                //第二句描述可以为空
                return MelrorixEnum.ErrorCode.IdeaDescription2LengthError;
			}

            //判断默认动态关键词为空
            if (MyTools.WildcardStrHasNoWord(idea.Description2))
            {
                return MelrorixEnum.ErrorCode.IdeaWildCardHasNoWord;
            }

			// The visit URL is required and limited to 1024 by String.Length. The mobile visit URL
			// has the same cap here, even though its domain checks below only run when it is
			// non-empty.
			if (string.IsNullOrEmpty(idea.VisitUrl))
			{
				return MelrorixEnum.ErrorCode.IdeaVisitUrlIsNull;
			}
			if (idea.VisitUrl.Length > 1024)
			{
				return MelrorixEnum.ErrorCode.IdeaVisitUrlLengthError;
			}
			if (idea.MobileVisitUrl.Length > 1024)
			{
				return MelrorixEnum.ErrorCode.IdeaMobileVisitUrlLengthError;
			}

			// The symbol checks for both descriptions come after the URL length checks, so a URL
			// length error is reported first.
			if (MyTools.ValidationIdeaSymbols(idea.Description1))
			{
				return MelrorixEnum.ErrorCode.IdeaDescription1IllegalCharacters;
			}

			if (MyTools.ValidationIdeaSymbols(idea.Description2))
			{
				return MelrorixEnum.ErrorCode.IdeaDescription2IllegalCharacters;
			}

			// Two passes run over domainUrls. The first needs at least one entry whose domain
			// matches the visit URL; the second needs at least one entry the URL is valid for. The
			// domain error is returned before the validity error. A null list skips both passes,
			// while an empty array fails the first.
			if (domainUrls != null)
			{
				//首先判断域名是否正确，如果正确则执行下面的判断，如果不正确则
				//直接返回，如 shop 匹配 http://www.shop.example/china/default.asp
				int IsVisitUrlMatch = 0;
				//首先判断域名是否正确
				int IsDomainMatch = 0;
				foreach (string item in domainUrls)
				{
					if (MyTools.ValidateShowUrlDomain(idea.VisitUrl, item))
						IsDomainMatch++;
				}
				if (IsDomainMatch == 0)
					return MelrorixEnum.ErrorCode.IdeaVisitUrlNotDamain;
				foreach (string item in domainUrls)
				{
					if (MyTools.ValidateVisitUrl(idea.VisitUrl, item))
						IsVisitUrlMatch++;
				}
				if (IsVisitUrlMatch == 0)
					return MelrorixEnum.ErrorCode.IdeaVisitURLIsNotValid;
			}
			if (string.IsNullOrEmpty(idea.ShowUrl))
			{
				return MelrorixEnum.ErrorCode.IdeaShowUrlIsNull;
			}
			// A show URL may be 36 characters long without counting the HTTP_URL_PROTOCOL prefix.
			// When the URL starts with that prefix, the limit grows by HTTPHEAD_LENTGH.
			if (idea.ShowUrl.Length > (idea.ShowUrl.StartsWith(RENNOTIA.BizConst.Constants.CpcConstants.HTTP_URL_PROTOCOL) ? 36 + RENNOTIA.BizConst.Constants.CpcConstants.HTTPHEAD_LENTGH : 36))
			{
				return MelrorixEnum.ErrorCode.IdeaShowUrlLengthError;
			}
			// This is the same two-pass match as for the visit URL, except that the second pass
			// uses ValidateShowUrl.
			if (domainUrls != null)
			{
				//首先判断域名是否正确，如果正确则执行下面的判断，如果不正确则
				//直接返回，如 shop 匹配 http://www.shop.example/china/default.asp
				int IsShowUrlMatch = 0;
				//首先判断域名是否正确
				int IsDomainMatch = 0;
				foreach (string item in domainUrls)
				{
					if (MyTools.ValidateShowUrlDomain(idea.ShowUrl, item))
						IsDomainMatch++;
				}
				if (IsDomainMatch == 0)
					return MelrorixEnum.ErrorCode.IdeaShowUrlNotDamain;

				foreach (string item in domainUrls)
				{
					if (MyTools.ValidateShowUrl(idea.ShowUrl, item))
						IsShowUrlMatch++;
				}
				if (IsShowUrlMatch == 0)
					return MelrorixEnum.ErrorCode.IdeaShowURLIsNotValid;
			}
            // Any CJK ideograph in the show URL fails this check, whether or not domainUrls was
            // given.
            Match ideashowmatch = reg.Match(idea.ShowUrl);
            if (ideashowmatch.Length != 0)
            {
                return MelrorixEnum.ErrorCode.IdeaShowURLHasChineseChar;
            }
			// The mobile URLs are optional and each is checked only when non-empty. The mobile
			// show URL gets the same length limit and ideograph check as the show URL.
			if (!string.IsNullOrEmpty(idea.MobileVisitUrl))
			{
				if (domainUrls != null && !string.IsNullOrEmpty(idea.MobileVisitUrl))
				{
					int IsVisitUrlMatch = 0;
					int IsDomainMatch = 0;
					foreach (string item in domainUrls)
					{
						if (MyTools.ValidateShowUrlDomain(idea.MobileVisitUrl, item))
							IsDomainMatch++;
					}
					if (IsDomainMatch == 0)
						return MelrorixEnum.ErrorCode.IdeaMobileVisitUrlNotDomain;
					foreach (string item in domainUrls)
					{
						if (MyTools.ValidateVisitUrl(idea.MobileVisitUrl, item))
							IsVisitUrlMatch++;
					}
					if (IsVisitUrlMatch == 0)
						return MelrorixEnum.ErrorCode.IdeaMobileVisitURLIsNotValid;
				}
			}

			if (!string.IsNullOrEmpty(idea.MobileShowUrl))
			{
				if (idea.MobileShowUrl.Length > (idea.MobileShowUrl.StartsWith(RENNOTIA.BizConst.Constants.CpcConstants.HTTP_URL_PROTOCOL) ? 36 + RENNOTIA.BizConst.Constants.CpcConstants.HTTPHEAD_LENTGH : 36))
				{
					return MelrorixEnum.ErrorCode.IdeaMobileShowUrlLengthError;
				}
				if (domainUrls != null && !string.IsNullOrEmpty(idea.MobileShowUrl))
				{
					int IsShowUrlMatch = 0;
					int IsDomainMatch = 0;
					foreach (string item in domainUrls)
					{
						if (MyTools.ValidateShowUrlDomain(idea.MobileShowUrl, item))
							IsDomainMatch++;
					}
					if (IsDomainMatch == 0)
						return MelrorixEnum.ErrorCode.IdeaMobileShowUrlNotDomain;
					foreach (string item in domainUrls)
					{
						if (MyTools.ValidateShowUrl(idea.MobileShowUrl, item))
							IsShowUrlMatch++;
					}
					if (IsShowUrlMatch == 0)
						return MelrorixEnum.ErrorCode.IdeaMobileShowURLIsNotValid;
				}
				Match ideashomoshowmatch = reg.Match(idea.MobileShowUrl);
				if (ideashomoshowmatch.Length != 0)
				{
					return MelrorixEnum.ErrorCode.IdeaMobileShowURLHasChineseChar;
				}
			}
			return MelrorixEnum.ErrorCode.Succeed;

		}

		public static MelrorixEnum.OnlineType ValidateTag(RENNOTIA.Model.MIdea idea)
		{
			// Each editable field is compared with its backup in turn. The first difference
			// returns Update, and Default is returned only when all seven match.
			if (idea.Title != idea.TitleBackup)
			{
				return MelrorixEnum.OnlineType.Update;
			}
			if (idea.Description1 != idea.Description1Backup)
			{
				return MelrorixEnum.OnlineType.Update;
			}
			if (idea.Description2 != idea.Description2Backup)
			{
				return MelrorixEnum.OnlineType.Update;
			}
			if (idea.ShowUrl != idea.ShowUrlBackup)
			{
				return MelrorixEnum.OnlineType.Update;
			}
			if (idea.VisitUrl != idea.VisitUrlBackup)
			{
				return MelrorixEnum.OnlineType.Update;
			}

			if (idea.MobileShowUrl != idea.MobileShowUrlBackup)
			{
				return MelrorixEnum.OnlineType.Update;
			}

			if (idea.MobileVisitUrl != idea.MobileVisitUrlBackup)
			{
				return MelrorixEnum.OnlineType.Update;
			}
			return MelrorixEnum.OnlineType.Default;
		}

		/// <summary>
		/// 获取创意状态
		/// </summary>
		/// <param name="tag">创意本地状态</param>
		/// <param name="status">创意状态</param>
		/// <returns>创意状态</returns>
		public static string StatusStr(MelrorixEnum.OnlineType tag, int status)
		{
			// A locally added idea shows LocalNew; any other status code is turned into text by
			// GetValue.StatusValue.
			if (MelrorixEnum.OnlineType.Add == tag)
			{
				return AppSetting.LocalNew;
			}
			return RENNOTIA.Model.ModelService.GetValue.StatusValue(status);
		}


		/// <summary>
		/// 获取创意暂停
		/// </summary>
		/// <param name="pause">创意暂停</param>
		/// <returns>创意暂停</returns>
		public static string PauseStr(bool pause)
		{
			if (pause == false)
			{
				return AppSetting.IdeaPauseFalseString;
			}
			return AppSetting.IdeaPauseTrueString;
		}

		/// <summary>
		/// 获取本地状态标识。
		/// </summary>
		/// <param name="idea">创意对象</param>
		public static void GetTag(RENNOTIA.Model.MIdea idea)
		{
			// As with groups, Add and Delete tags are left as they are. Any other idea becomes
			// Update if any of the eight tracked columns, including pause, is Changed, and Default
			// otherwise.
			if (idea.Tag != MelrorixEnum.OnlineType.Add)
			{
				if (idea.Tag == MelrorixEnum.OnlineType.Delete)
				{
					return;
				}
				if (idea.Description1Tag == MelrorixEnum.ColumnState.Changed ||
					idea.Description2Tag == MelrorixEnum.ColumnState.Changed ||
					idea.PauseTag == MelrorixEnum.ColumnState.Changed ||
					idea.ShowUrlTag == MelrorixEnum.ColumnState.Changed ||
					idea.TitleTag == MelrorixEnum.ColumnState.Changed ||
					idea.VisitUrlTag == MelrorixEnum.ColumnState.Changed ||
					idea.MobileShowUrlTag == MelrorixEnum.ColumnState.Changed ||
					idea.MobileVisitUrlTag == MelrorixEnum.ColumnState.Changed)
				{
					idea.Tag = MelrorixEnum.OnlineType.Update;
				}
				else
				{
					idea.Tag = MelrorixEnum.OnlineType.Default;
				}
			}
		}

		/// <summary>
		/// 深度复制创意对象
		/// </summary>
		/// <param name="originIdea">创意原始数据</param>
		/// <returns>新的创意对象</returns>
		public static RENNOTIA.Model.MIdea Clone(RENNOTIA.Model.MIdea originIdea)
		{
			RENNOTIA.Model.MIdea newIdea = new RENNOTIA.Model.MIdea();
			Type myObjectType = typeof(RENNOTIA.Model.MIdea);
			PropertyInfo[] pi = myObjectType.GetProperties();

			foreach (PropertyInfo item in pi)
			{
				// Only properties with a public setter are copied, each by assigning its getter's
				// value as is.
				if (item.GetSetMethod(false) != null)
				{
					item.SetValue(newIdea, item.GetValue((object)originIdea, null), null);
				}
			}

			return newIdea;
		}

		/// <summary>
		/// 剪切创意。
		/// </summary>
		/// <param name="originIdea">创意原始数据</param>
		/// <param name="Idea">copy/cut的创意对象</param>
		public static void Cut(RENNOTIA.Model.MIdea originIdea, ref RENNOTIA.Model.MIdea Idea)
		{
			// Here the clone is tagged Delete while originIdea keeps its tag, unlike the group
			// Cut, which tags the original first.
			Idea = Clone(originIdea);
			Idea.Tag = MelrorixEnum.OnlineType.Delete;
		}

		/// <summary>
		/// 复制创意。
		/// </summary>
		/// <param name="originIdea">创意原始数据</param>
		/// <param name="Idea">copy/cut创意对象</param>
		public static void Copy(RENNOTIA.Model.MIdea originIdea, ref RENNOTIA.Model.MIdea Idea)
		{
			Idea = Clone(originIdea);
			Idea.IdeaID = 0;
			// Without a current database key the clone keeps the source's uuid, although its ID is
			// still reset to 0.
			if (BUser.CurrentDBKey != null)
			{
				Idea.Ideauuid = BIdea.NewUUID(BUser.CurrentDBKey);
			}
		}

		/// <summary>
		/// 粘贴创意。
		/// </summary>
		/// <param name="newIdea">新创意对象</param>
		public static void Paste(ref RENNOTIA.Model.MIdea newIdea)
		{
			// Paste only retags the object as Add. A copied or cut object must pass through here
			// before GetTag will keep treating it as new.
			newIdea.Tag = MelrorixEnum.OnlineType.Add;
		}

		/// <summary>
		/// 删除创意
		/// </summary>
		/// <param name="newIdea">被删除创意对象</param>
		public static void Delete(ref RENNOTIA.Model.MIdea newIdea)
		{
			newIdea.Tag = MelrorixEnum.OnlineType.Delete;
		}
	}
}
