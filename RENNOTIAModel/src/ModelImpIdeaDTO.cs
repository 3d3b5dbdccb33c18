/*
 * Holds one imported ad-creative row and checks it through the two IFormatValidate methods before
 * an insert or an update. The row holds plan, group, title, two descriptions, desktop and mobile
 * URLs, and the registered domains. The title and description setters pass each value through
 * MyConvert.ConvertCHTToCHS, so validation and callers only ever see the converted text.
 * InsertValidate and UpdateValidate walk the fields in a fixed order, append one message to errMsg
 * and return false at the first failure, and return true only when every check passes. Both also
 * rewrite URL properties as they go, adding the HTTP_URL_PROTOCOL prefix and filling empty display
 * URLs from the matching navigate URL, so validating changes the object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.Common;

namespace RENNOTIA.Model
{
    /// <summary>
    /// 导入创意实体类
    /// </summary>
    public class ModelImpIdeaDTO : IFormatValidate
    {
        /// <summary>
        /// Backing fields start as string.Empty, so the getters return an empty string rather than
        /// null until a value is assigned; the Equals(string.Empty) test on IdeaDescp2 in both
        /// validate methods relies on this when the property was never set.
        /// </summary>
        private string _ideatitle = string.Empty;
        private string _ideadescp1 = string.Empty;
        private string _ideadescp2 = string.Empty;
        /// <summary>
        /// One MyImportValidate per instance supplies the length and pattern checks used by both
        /// validate methods.
        /// </summary>
        private MyImportValidate _validate = new MyImportValidate();

        /// <summary>
        /// 创意id
        /// </summary>
        public string IdeaId { get; set; }
        /// <summary>
        /// 导入创意返回的结果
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
        /// 创意标题
        /// </summary>
        public string IdeaTitle
        {
            get
            {
                return _ideatitle;
            }
            set
            {
                // Each assigned title is run through MyConvert.ConvertCHTToCHS before it is
                // stored, so the byte counting and pattern checks in the validate methods apply to
                // the converted text, not the raw input.
                _ideatitle = MyConvert.ConvertCHTToCHS(value);
            }
        }
        /// <summary>
        /// 描述1
        /// </summary>
        public string IdeaDescp1
        {
            get
            {
                return _ideadescp1;
            }
            set
            {
                // Same conversion on assignment as the title, so description 1 is measured after
                // conversion.
                _ideadescp1 = MyConvert.ConvertCHTToCHS(value);
            }
        }
        /// <summary>
        /// 描述2
        /// </summary>
        public string IdeaDescp2
        {
            get
            {
                return _ideadescp2;
            }
            set
            {
                // Same conversion on assignment; description 2 stays optional and is checked only
                // when the stored value is non-empty.
                _ideadescp2 = MyConvert.ConvertCHTToCHS(value);
            }
        }
        /// <summary>
        /// 访问URL
        /// </summary>
        public string NavigateUrl { get; set; }
        /// <summary>
        /// 显示URL
        /// </summary>
        public string DisplayUrl { get; set; }
        /// <summary>
        /// 移动访问URL
        /// </summary>
        public string MobileNavigateUrl { get; set; }
        /// <summary>
        /// 移动显示URL
        /// </summary>
        public string MobileDisplayUrl { get; set; }
        /// <summary>
        /// 是否暂停
        /// </summary>
        public bool Pause { get; set; }
        /// <summary>
        /// 推广URL数组
        /// </summary>
        public string[] DomainUrls { get; set; }

        /// <summary>
        /// Validates a row for creation. errMsg must be a non-null list; it is only appended to,
        /// never cleared, and receives exactly one message when the method returns false. Checks
        /// run plan, group, title, descriptions, default URLs, then mobile URLs, so only the first
        /// problem is reported. The four URL properties may already have been rewritten when a
        /// later check fails.
        /// </summary>
        public bool InsertValidate(ref List<string> errMsg)
        {
            // flag is never changed, so reaching the final return means every check passed.
            bool flag = true;
            // Alternation pattern handed to MyRegexValidate for the title, both descriptions and
            // the display URLs; a false result is reported as an illegal character.
            string c2 = "\\u0003|\\u000d|｜|＠|@|\\|＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤";
            // Title and description 1 are measured as byte counts under Encoding.Default, so the
            // result depends on the runtime's default encoding; ASCII text counts one byte per
            // character.
            Encoding gb2312 = Encoding.Default;

            if (string.IsNullOrEmpty(this.PlanName))
            {
                errMsg.Add("推广计划未填写");
                return false;
            }

            // Plan name limit is 36 and group name limit is 30, both checked by MyLengthValidate
            // on the raw name with no brace stripping.
            if (!_validate.MyLengthValidate(this.PlanName, 36))
            {
                errMsg.Add("推广计划名称长度超过36字节");
                return false;
            }

            if (string.IsNullOrEmpty(this.GroupName))
            {
                errMsg.Add("推广组未填写");
                return false;
            }

            if (!_validate.MyLengthValidate(this.GroupName, 30))
            {
                errMsg.Add("推广组名称长度超过30字节");
                return false;
            }

            if (string.IsNullOrEmpty(this.IdeaTitle))
            {
                errMsg.Add("没有填写标题");
                return false;
            }

            // Braces are stripped before counting so they do not use up the 9 to 50 byte range:
            // "{Buy}Flowers" is measured as "BuyFlowers", 10 ASCII bytes, and passes. The pattern
            // check below still runs on the unstripped title.
            string t1 = IdeaTitle.Replace("{", string.Empty).Replace("}", string.Empty);
            if (gb2312.GetByteCount(t1) < 9 || gb2312.GetByteCount(t1) > 50)
            {
                errMsg.Add("标题不在【9—50】个字节范围");
                return false;
            }

            if (!_validate.MyRegexValidate(IdeaTitle, c2))
            {
                errMsg.Add("标题包含非法字符");
                return false;
            }

            // The title is already known to be non-empty at this point, so this fires whenever
            // description 1 is empty, before its pattern and length checks run.
            if (!string.IsNullOrEmpty(IdeaTitle) && string.IsNullOrEmpty(IdeaDescp1))
            {
                errMsg.Add("填写了标题但没有填写描述1");
                return false;
            }

            if (!_validate.MyRegexValidate(IdeaDescp1, c2))
            {
                errMsg.Add("描述1包含非法字符");
                return false;
            }

            // Same brace stripping as the title, but with a 9 to 80 byte range, checked after the
            // pattern test.
            if (gb2312.GetByteCount(IdeaDescp1.Replace("{", string.Empty).Replace("}", string.Empty)) < 9 ||
                gb2312.GetByteCount(IdeaDescp1.Replace("{", string.Empty).Replace("}", string.Empty)) > 80)
            {
                errMsg.Add("描述1不在【9—80】个字节范围");
                return false;
            }

            // Description 2 is optional: an empty value skips both checks. When present it has
            // only an upper limit of 80, measured by MyValidata.StrLength instead of
            // Encoding.Default, and no lower bound.
            if (!IdeaDescp2.Equals(string.Empty))
            {
                if (MyValidata.StrLength(IdeaDescp2.Replace("{", string.Empty).Replace("}", string.Empty)) > 80)
                {
                    errMsg.Add("描述2超过80字节");
                    return false;
                }

                if (!_validate.MyRegexValidate(IdeaDescp2, c2))
                {
                    errMsg.Add("描述2包含非法字符");
                    return false;
                }
            }

            if (string.IsNullOrEmpty(NavigateUrl))
            {
                errMsg.Add("默认访问URL未填写");
                return false;
            }
            // A navigate URL with neither scheme gets HTTP_URL_PROTOCOL prepended before its
            // length and domain checks, so the stored value changes and the 1024 limit, taken
            // after brace stripping, includes the added prefix.
            if (!(NavigateUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || NavigateUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
            {
                NavigateUrl = CpcConstants.HTTP_URL_PROTOCOL + NavigateUrl;
            }

            if (!_validate.MyLengthValidate(NavigateUrl.Replace("{", string.Empty).Replace("}", string.Empty), 1024))
            {
                errMsg.Add("默认访问URL超过1024字节");
                return false;
            }

            // A null DomainUrls skips the domain check entirely, while an empty array lets nothing
            // match and fails the row. The loop stops at the first entry MyTools.ValidateDomain
            // accepts.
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
                    errMsg.Add("默认访问URL与注册推广的URL的主域名不一致");
                    return false;
                }
            }

            if (DisplayUrl == string.Empty)
            {
                DisplayUrl = new Regex("(?<=://)([\\w-]+\\.)+[\\w-]+(?<=/?)").Match(NavigateUrl, 0).Value.Replace("/", string.Empty);
            }

            if (!(DisplayUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || DisplayUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
            {
                DisplayUrl = CpcConstants.HTTP_URL_PROTOCOL + DisplayUrl;
            }

            // The allowance is 36 plus CpcConstants.HTTPHEAD_LENTGH when the URL starts with
            // HTTP_URL_PROTOCOL and plain 36 otherwise, measured by MyLengthValidate after brace
            // stripping.
            if (!_validate.MyLengthValidate(DisplayUrl.Replace("{", string.Empty).Replace("}", string.Empty),
                DisplayUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) ? 36 + CpcConstants.HTTPHEAD_LENTGH : 36))
            {
                errMsg.Add("默认显示URL超过36字节");
                return false;
            }

            
            // The display URL's pattern check sits inside this DomainUrls block, so it runs only
            // when DomainUrls is non-null, unlike the title and description pattern checks.
            if (DomainUrls != null)
            {
                bool _is_domain_consistent = false;
                foreach (string domain in DomainUrls)
                {
                    if (MyTools.ValidateDomain(domain, DisplayUrl))
                    {
                        _is_domain_consistent = true;
                        break;
                    }

                }
                if (!_is_domain_consistent)
                {
                    errMsg.Add("默认显示URL与注册推广的URL的主域名不一致");
                    return false;
                }
                if (!_validate.MyRegexValidate(DisplayUrl, c2))
                {
                    errMsg.Add("默认显示URL中含有非法字符");
                    return false;
                }
            }

            // The mobile navigate URL is optional; when present it gets the same scheme prefix,
            // 1024 limit after brace stripping, and domain match as the default navigate URL.
            if (!string.IsNullOrEmpty(MobileNavigateUrl))
            {
                if (!(MobileNavigateUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || MobileNavigateUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
                {
                    MobileNavigateUrl = CpcConstants.HTTP_URL_PROTOCOL + MobileNavigateUrl;
                }

                if (!_validate.MyLengthValidate(MobileNavigateUrl.Replace("{", string.Empty).Replace("}", string.Empty), 1024))
                {
                    errMsg.Add("移动访问URL超过1024字节");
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
                        errMsg.Add("移动访问URL与注册推广的URL的主域名不一致");
                        return false;
                    }
                }
            }

            // An empty mobile display URL is derived from MobileNavigateUrl. When that URL is empty
            // too, the regex yields an empty string, which gets no scheme and stays empty.
            if (MobileDisplayUrl == string.Empty)
            {
                MobileDisplayUrl = new Regex("(?<=://)([\\w-]+\\.)+[\\w-]+(?<=/?)").Match(MobileNavigateUrl, 0).Value.Replace("/", string.Empty);
            }

            // The scheme is added only to a non-empty value, so an empty mobile display URL stays
            // empty and the length and domain blocks below pass it by.
            if (!string.IsNullOrEmpty(MobileDisplayUrl) && !(MobileDisplayUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || MobileDisplayUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
            {
                MobileDisplayUrl = CpcConstants.HTTP_URL_PROTOCOL + MobileDisplayUrl;
            }


            if (!string.IsNullOrEmpty(MobileDisplayUrl))
            {
                string t = MobileDisplayUrl.Replace("{", string.Empty).Replace("}", string.Empty);
                if (!string.IsNullOrEmpty(t))
                {
                    // Length here is t.Length, a character count, not MyLengthValidate; the
                    // allowance rule of 36, plus HTTPHEAD_LENTGH with the HTTP prefix, matches the
                    // default display URL.
                    if (t.Length > (t.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) ? 36 + CpcConstants.HTTPHEAD_LENTGH : 36))
                    {
                        errMsg.Add("移动显示URL超过36字节");
                        return false;
                    }
                }
            }

            if (!string.IsNullOrEmpty(MobileDisplayUrl) && DomainUrls != null)
            {
                bool _is_domain_consistent = false;
                foreach (string domain in DomainUrls)
                {
                    if (MyTools.ValidateDomain(domain, MobileDisplayUrl))
                    {
                        _is_domain_consistent = true;
                        break;
                    }

                }
                if (!_is_domain_consistent)
                {
                    errMsg.Add("移动显示URL与注册推广的URL的主域名不一致");
                    return false;
                }
            }

            // This pattern check runs even when MobileDisplayUrl is empty and whether or not
            // DomainUrls is set.
            if (!_validate.MyRegexValidate(MobileDisplayUrl, c2))
            {
                errMsg.Add("移动显示URL中含有非法字符");
                return false;
            }

            return flag;
        }


        /// <summary>
        /// Validates a row for update with the same order, limits, single-message failure and URL
        /// rewriting as InsertValidate up to the default display URL. The mobile URLs differ: a
        /// value equal to "删除" skips their checks, and an empty MobileDisplayUrl is left empty
        /// instead of being derived from MobileNavigateUrl.
        /// </summary>
        public bool UpdateValidate(ref List<string> errMsg)
        {
            bool flag = true;
            string c2 = "\\u0003|\\u000d|｜|＠|@|\\|＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤";
            Encoding gb2312 = Encoding.Default;

            if (string.IsNullOrEmpty(this.PlanName))
            {
                errMsg.Add("推广计划未填写");
                return false;
            }

            if (!_validate.MyLengthValidate(this.PlanName, 36))
            {
                errMsg.Add("推广计划名称长度超过36字节");
                return false;
            }

            if (string.IsNullOrEmpty(this.GroupName))
            {
                errMsg.Add("推广组未填写");
                return false;
            }

            if (!_validate.MyLengthValidate(this.GroupName, 30))
            {
                errMsg.Add("推广组名称长度超过30字节");
                return false;
            }

            if (string.IsNullOrEmpty(this.IdeaTitle))
            {
                errMsg.Add("没有填写标题");
                return false;
            }

            string t1 = IdeaTitle.Replace("{", string.Empty).Replace("}", string.Empty);
            if (gb2312.GetByteCount(t1) < 9 || gb2312.GetByteCount(t1) > 50)
            {
                errMsg.Add("标题不在【9—50】个字节范围");
                return false;
            }

            if (!_validate.MyRegexValidate(IdeaTitle, c2))
            {
                errMsg.Add("标题包含非法字符");
                return false;
            }

            if (!string.IsNullOrEmpty(IdeaTitle) && string.IsNullOrEmpty(IdeaDescp1))
            {
                errMsg.Add("填写了标题但没有填写描述1");
                return false;
            }

            if (!_validate.MyRegexValidate(IdeaDescp1, c2))
            {
                errMsg.Add("描述1包含非法字符");
                return false;
            }

            if (gb2312.GetByteCount(IdeaDescp1.Replace("{", string.Empty).Replace("}", string.Empty)) < 9 ||
                gb2312.GetByteCount(IdeaDescp1.Replace("{", string.Empty).Replace("}", string.Empty)) > 80)
            {
                errMsg.Add("描述1不在【9—80】个字节范围");
                return false;
            }

            if (!IdeaDescp2.Equals(string.Empty))
            {
                if (MyValidata.StrLength(IdeaDescp2.Replace("{", string.Empty).Replace("}", string.Empty)) > 80)
                {
                    errMsg.Add("描述2超过80字节");
                    return false;
                }

                if (!_validate.MyRegexValidate(IdeaDescp2, c2))
                {
                    errMsg.Add("描述2包含非法字符");
                    return false;
                }
            }

            if (string.IsNullOrEmpty(NavigateUrl))
            {
                errMsg.Add("默认访问URL未填写");
                return false;
            }
            if (!(NavigateUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || NavigateUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
            {
                NavigateUrl = CpcConstants.HTTP_URL_PROTOCOL + NavigateUrl;
            }

            if (!_validate.MyLengthValidate(NavigateUrl.Replace("{", string.Empty).Replace("}", string.Empty), 1024))
            {
                errMsg.Add("默认访问URL超过1024字节");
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
                    errMsg.Add("默认访问URL与注册推广的URL的主域名不一致");
                    return false;
                }
            }

            // As in InsertValidate, an empty DisplayUrl is rebuilt from the host part of
            // NavigateUrl as it stands after the scheme step above.
            if (DisplayUrl == string.Empty)
            {
                DisplayUrl = new Regex("(?<=://)([\\w-]+\\.)+[\\w-]+(?<=/?)").Match(NavigateUrl, 0).Value.Replace("/", string.Empty);
            }

            if (!(DisplayUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || DisplayUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
            {
                DisplayUrl = CpcConstants.HTTP_URL_PROTOCOL + DisplayUrl;
            }

            if (!_validate.MyLengthValidate(DisplayUrl.Replace("{", string.Empty).Replace("}", string.Empty),
                DisplayUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) ? 36 + CpcConstants.HTTPHEAD_LENTGH : 36))
            {
                errMsg.Add("默认显示URL超过36字节");
                return false;
            }

            
            if (DomainUrls != null)
            {
                bool _is_domain_consistent = false;
                foreach (string domain in DomainUrls)
                {
                    if (MyTools.ValidateDomain(domain, DisplayUrl))
                    {
                        _is_domain_consistent = true;
                        break;
                    }

                }
                if (!_is_domain_consistent)
                {
                    errMsg.Add("默认显示URL与注册推广的URL的主域名不一致");
                    return false;
                }
                if (!_validate.MyRegexValidate(DisplayUrl, c2))
                {
                    errMsg.Add("默认显示URL中含有非法字符");
                    return false;
                }
            }

            // The literal "删除" bypasses every mobile navigate URL check, so that value is kept as
            // is and never gets a scheme prefix.
            if (!string.IsNullOrEmpty(MobileNavigateUrl)&&!this.MobileNavigateUrl.Equals("删除"))
            {
                if (!(MobileNavigateUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || MobileNavigateUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
                {
                    MobileNavigateUrl = CpcConstants.HTTP_URL_PROTOCOL + MobileNavigateUrl;
                }

                if (!_validate.MyLengthValidate(MobileNavigateUrl.Replace("{", string.Empty).Replace("}", string.Empty), 1024))
                {
                    errMsg.Add("移动访问URL超过1024字节");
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
                        errMsg.Add("移动访问URL与注册推广的URL的主域名不一致");
                        return false;
                    }
                }
            }

            // The mobile display URL is validated only when non-empty and not "删除"; its scheme
            // prefix, character-count limit, domain match and pattern check all happen inside this
            // block.
            if (!string.IsNullOrEmpty(MobileDisplayUrl) && !MobileDisplayUrl.Equals("删除"))
            {
                if (!(MobileDisplayUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || MobileDisplayUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
                {
                    MobileDisplayUrl = CpcConstants.HTTP_URL_PROTOCOL + MobileDisplayUrl;
                }


                string t = MobileDisplayUrl.Replace("{", string.Empty).Replace("}", string.Empty);
                if (!string.IsNullOrEmpty(t))
                {
                    if (t.Length > (t.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) ? 36 + CpcConstants.HTTPHEAD_LENTGH : 36))
                    {
                        errMsg.Add("移动显示URL超过36字节");
                        return false;
                    }
                }


                if (DomainUrls != null)
                {
                    bool _is_domain_consistent = false;
                    foreach (string domain in DomainUrls)
                    {
                        if (MyTools.ValidateDomain(domain, MobileDisplayUrl))
                        {
                            _is_domain_consistent = true;
                            break;
                        }

                    }
                    if (!_is_domain_consistent)
                    {
                        errMsg.Add("移动显示URL与注册推广的URL的主域名不一致");
                        return false;
                    }
                }

                if (!_validate.MyRegexValidate(MobileDisplayUrl, c2))
                {
                    errMsg.Add("移动显示URL中含有非法字符");
                    return false;
                }


            }

            return flag;
        
        }




    }
}
