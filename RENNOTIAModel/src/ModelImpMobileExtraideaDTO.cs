/*
 * Holds one imported row of a mobile extra creative (plan and group names, up to five sub-link
 * name and URL pairs, an image file path and its URL) and checks it before an insert or an update.
 * InsertValidate and UpdateValidate run the same ordered gate. Plan and group names come first,
 * then each sub-link slot, then the image. The gate stops at the first failure, so each call
 * appends at most one message to the caller's list. Private helpers check names, URLs, pairs and
 * pictures, and take URLs by ref, so a passing check can rewrite the stored URL with the HTTP
 * protocol prefix. Update rows may use the marker 删除 to remove a pair, except in slot 1, while
 * insert rows only accept complete or fully blank pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENNOTIA.Common;
using RENNOTIA.BizConst.Constants;
using System.Drawing;
using System.IO;

namespace RENNOTIA.Model
{
    /// <summary>
    /// 移动额外创意Excel数据模型
    /// </summary>
    public class ModelImpMobileExtraideaDTO : IFormatValidate
    {
        /// <summary>
        /// 导入结果
        /// </summary>
        public bool ImportResult
        {
            get;
            set;
        }

        /// <summary>
        /// 失败原因
        /// </summary>
        public string FailedReason
        {
            get;
            set;
        }

        /// <summary>
        /// 额外创意ID
        /// </summary>
        public string ExtraIdeaId
        {
            get;
            set;
        }

        /// <summary>
        /// 推广计划名称
        /// </summary>
        public string PlanName
        {
            get;
            set;
        }

        /// <summary>
        /// 推广组名称
        /// </summary>
        public string GroupName
        {
            get;
            set;
        }

        /// <summary>
        /// 移动子链1
        /// </summary>
        public string SubchainName1
        {
            get;
            set;
        }

        /// <summary>
        /// 移动URL1
        /// </summary>
        public string SubchainUrl1
        {
            // Backed by an explicit field because a property cannot be passed by ref. Validation
            // hands that field to the URL checks, which can overwrite it, so after a successful
            // validation this getter may return the protocol-prefixed URL rather than the imported
            // text.
            get
            {
                return this.subchainUrl1;
            }
            set
            {
                this.subchainUrl1 = value;
            }
        }

        /// <summary>
        /// 移动URL2
        /// </summary>
        public string SubchainUrl2
        {
            get
            {
                return this.subchainUrl2;
            }
            set
            {
                this.subchainUrl2 = value;
            }
        }

        /// <summary>
        /// 移动子链2
        /// </summary>
        public string SubchainName2
        {
            get;
            set;
        }

        /// <summary>
        /// 移动子链3
        /// </summary>
        public string SubchainName3
        {
            get;
            set;
        }

        /// <summary>
        /// 移动URL3
        /// </summary>
        public string SubchainUrl3
        {
            get
            {
                return this.subchainUrl3;
            }
            set
            {
                this.subchainUrl3 = value;
            }
        }

        /// <summary>
        /// 移动子链4
        /// </summary>
        public string SubchainName4
        {
            get;
            set;
        }

        /// <summary>
        /// 移动URL4
        /// </summary>
        public string SubchainUrl4
        {
            get
            {
                return this.subchainUrl4;
            }
            set
            {
                this.subchainUrl4 = value;
            }
        }

        /// <summary>
        /// 移动子链5
        /// </summary>
        public string SubchainName5
        {
            get;
            set;
        }

        /// <summary>
        /// 移动URL5
        /// </summary>
        public string SubchainUrl5
        {
            get
            {
                return this.subchainUrl5;
            }
            set
            {
                this.subchainUrl5 = value;
            }
        }

        /// <summary>
        /// 移动预览图片URL
        /// </summary>
        public string PreviewPicUrl
        {
            get;
            set;
        }

        /// <summary>
        /// 移动图片地址
        /// </summary>
        public string Pic
        {
            // Treated as a local file path during validation: the file must exist, decode as an
            // image and meet the size and format rule before PicUrl is examined.
            get;
            set;
        }

        /// <summary>
        /// 子链图片URL
        /// </summary>
        public string PicUrl
        {
            // Backed by a field for the same ref write-back as the sub-link URLs; a passing
            // picture check may store the prefixed form here.
            get
            {
                return this.picUrl;
            }
            set
            {
                this.picUrl = value;
            }
        }

        /// <summary>
        /// 创意状态
        /// </summary>
        public bool Pause
        {
            get;
            set;
        }

        /// <summary>
        /// 推广主域名
        /// </summary>
        public string[] DomainUrls
        {
            // Controls the domain check on every URL. When null, that check is skipped entirely.
            // When it is an empty array, no entry can match, so every non-empty URL that reaches
            // the check is rejected.
            get;
            set;
        }

        #region 数据处理

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="errMsg">错误信息</param>
        /// <returns></returns>
        public bool InsertValidate(ref List<string> errMsg)
        {
            #region 变量声明

            // Alternation of control characters and symbol glyphs handed to the regex check for
            // every sub-link name. The same literal is repeated in UpdateValidate, so a change to
            // the allowed characters must be made in both places.
            bool insertValidateResult = true;
            string strPattern = @"\u0003|\u000d|｜|＠|@|\|＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤|〖|〗|█|〓|◢|◤";
            // Byte counts for names depend on this encoding. On .NET Framework it is the system
            // ANSI code page, where a CJK character usually counts as 2 bytes. On .NET Core it is
            // UTF-8, where such a character counts as 3 bytes.
            Encoding coding = Encoding.Default;
            // Maps each non-empty sub-link name to how often it appears in this row. Keys are the
            // raw text, braces included, so "ab" and "{ab}" are counted as different names.
            Dictionary<string, int> subchainDictionary = new Dictionary<string, int>();

            #endregion

            #region 帐户结构关系验证

            // Each failed check adds one message and returns at once, so later fields are never
            // examined once an earlier one fails.
            if (string.IsNullOrEmpty(this.PlanName))
            {
                errMsg.Add("推广计划未填写");
                insertValidateResult = false;
                return insertValidateResult;
            }
            if (!this._validate.MyLengthValidate(this.PlanName, 36))
            {
                errMsg.Add("推广计划名称长度超过36字节");
                insertValidateResult = false;
                return insertValidateResult;
            }
            if (string.IsNullOrEmpty(this.GroupName))
            {
                errMsg.Add("推广组未填写");
                insertValidateResult = false;
                return insertValidateResult;
            }
            if (!this._validate.MyLengthValidate(this.GroupName, 30))
            {
                errMsg.Add("推广组名称长度超过30字节");
                insertValidateResult = false;
                return insertValidateResult;
            }

            #endregion

            #region 移动子链与图片验证

            // Requires at least one of four values: the slot 1 name, the slot 1 URL, the picture
            // path or the picture URL. For example, a row with only slot 2 filled fails here, even
            // though slot 2 by itself would be valid.
            if (string.IsNullOrEmpty(this.SubchainName1) && string.IsNullOrEmpty(this.SubchainUrl1) && string.IsNullOrEmpty(this.Pic) && string.IsNullOrEmpty(this.PicUrl))
            {
                errMsg.Add("子链1和图片请至少添加1个");
                insertValidateResult = false;
                return insertValidateResult;
            }
            // The slot 1 pair is validated before its name is counted, so a rejected name never
            // enters the dictionary. On success, subchainUrl1 may already hold the prefixed URL.
            if (!ValidateInsertSubchainAndUrl(this.SubchainName1, ref this.subchainUrl1, 1, coding, strPattern, ref errMsg))
            {
                insertValidateResult = false;
                return insertValidateResult;
            }
            else
            {
                if (!string.IsNullOrEmpty(this.SubchainName1))
                {
                    if (!subchainDictionary.Keys.Contains(this.SubchainName1))
                    {
                        subchainDictionary.Add(this.SubchainName1, 1);
                    }
                    else
                    {
                        subchainDictionary[this.SubchainName1]++;
                    }
                }
            }
            // Slots 2 to 4 repeat the same step of checking and then counting. This method does
            // not examine SubchainName5 or SubchainUrl5.
            if (!ValidateInsertSubchainAndUrl(this.SubchainName2, ref this.subchainUrl2, 2, coding, strPattern, ref errMsg))
            {
                insertValidateResult = false;
                return insertValidateResult;
            }
            if (!string.IsNullOrEmpty(this.SubchainName2))
            {
                if (!subchainDictionary.Keys.Contains(this.SubchainName2))
                {
                    subchainDictionary.Add(this.SubchainName2, 1);
                }
                else
                {
                    subchainDictionary[this.SubchainName2]++;
                }
            }
            if (!ValidateInsertSubchainAndUrl(this.SubchainName3, ref this.subchainUrl3, 3, coding, strPattern, ref errMsg))
            {
                insertValidateResult = false;
                return insertValidateResult;
            }
            if (!string.IsNullOrEmpty(this.SubchainName3))
            {
                if (!subchainDictionary.Keys.Contains(this.SubchainName3))
                {
                    subchainDictionary.Add(this.SubchainName3, 1);
                }
                else
                {
                    subchainDictionary[this.SubchainName3]++;
                }
            }
            if (!ValidateInsertSubchainAndUrl(this.SubchainName4, ref this.subchainUrl4, 4, coding, strPattern, ref errMsg))
            {
                insertValidateResult = false;
                return insertValidateResult;
            }
            if (!string.IsNullOrEmpty(this.SubchainName4))
            {
                if (!subchainDictionary.Keys.Contains(this.SubchainName4))
                {
                    subchainDictionary.Add(this.SubchainName4, 1);
                }
                else
                {
                    subchainDictionary[this.SubchainName4]++;
                }
            }
            // The picture is checked after every name slot but before the duplicate and total-byte
            // checks. An image error is therefore reported even when names also collide.
            if (!ValidateInsertSubchainPicAndUrl(this.Pic, ref this.picUrl, ref errMsg))
            {
                insertValidateResult = false;
                return insertValidateResult;
            }
            // Any count above 1 means the same name text appeared in two slots, and the whole row
            // is rejected.
            foreach (KeyValuePair<string, int> item in subchainDictionary)
            {
                if (item.Value > 1)
                {
                    errMsg.Add("同个移动附加创意下的子链名称不允许重复");
                    return false;
                }
            }
            // The total is taken over distinct names only, which is sound because duplicates were
            // rejected just above. Braces are stripped here, as in the per-name check.
            // Example: names of 4 and 6 bytes give 10, which passes the 8 to 32 rule for several
            // names.
            int bytesCount = subchainDictionary.Select(m => Encoding.Default.GetBytes((m.Key ?? "").Replace("{", "").Replace("}", "")).Length).Sum();
            // The per-name check allows 1 to 16 bytes, but a row with a single name needs a total
            // of 8 to 16. For example, a 6-byte lone name fails here. A row whose only content is
            // the picture has no names and skips both total rules.
            if (subchainDictionary.Count == 1)
            {
                if (bytesCount < 8 || bytesCount > 16)
                {
                    errMsg.Add("如果文字子链的个数<=1，则子链的总字节数x需要满足：8<=x<=16");
                    return false;
                }
            }
            else if (subchainDictionary.Count > 1)
            {
                if (bytesCount < 8 || bytesCount > 32)
                {
                    errMsg.Add("移动皇冠的子链名称总字节数必须大于等于8字节且小于等于32字节");
                    return false;
                }
            }

            #endregion

            return insertValidateResult;
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="errMsg">错误信息</param>
        /// <returns></returns>
        public bool UpdateValidate(ref List<string> errMsg)
        {
            #region 变量声明

            // Same structure as InsertValidate, but it works on rows that change an existing
            // creative, so blank values and the deletion marker are handled by the update helpers.
            bool updateValidateResult = true;
            string strPattern = @"\u0003|\u000d|｜|＠|@|\|＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤|〖|〗|█|〓|◢|◤";
            Encoding coding = Encoding.Default;
            Dictionary<string, int> subchainDictionary = new Dictionary<string, int>();

            #endregion

            #region 帐户结构关系验证

            if (string.IsNullOrEmpty(this.PlanName))
            {
                errMsg.Add("推广计划未填写");
                updateValidateResult = false;
                return updateValidateResult;
            }
            if (!this._validate.MyLengthValidate(this.PlanName, 36))
            {
                errMsg.Add("推广计划名称长度超过36字节");
                updateValidateResult = false;
                return updateValidateResult;
            }
            if (string.IsNullOrEmpty(this.GroupName))
            {
                errMsg.Add("推广组未填写");
                updateValidateResult = false;
                return updateValidateResult;
            }
            if (!this._validate.MyLengthValidate(this.GroupName, 30))
            {
                errMsg.Add("推广组名称长度超过30字节");
                updateValidateResult = false;
                return updateValidateResult;
            }

            #endregion

            #region 移动子链与图片验证

            // Slot 1 is split into separate name and URL checks instead of the pair helper. Either
            // value may be given without the other, but neither may be the deletion marker.
            if (!ValidateUpdateSubchainName(this.SubchainName1, 1, coding, strPattern, ref errMsg))
            {
                updateValidateResult = false;
                return updateValidateResult;
            }
            if (!ValidateUpdateSubchainUrl(ref this.subchainUrl1, 1, ref errMsg))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(this.SubchainName1))
            {
                if (!subchainDictionary.Keys.Contains(this.SubchainName1))
                {
                    subchainDictionary.Add(this.SubchainName1, 1);
                }
                else
                {
                    subchainDictionary[this.SubchainName1]++;
                }
            }
            // Slots 2 to 5 use the pair helper, which accepts a pair only when both values are set
            // or both are blank. It allows 删除 only when both values carry it.
            if (!ValidateUpdateSubchainAndUrl(this.SubchainName2, ref this.subchainUrl2, 2, coding, strPattern, ref errMsg))
            {
                updateValidateResult = false;
                return updateValidateResult;
            }
            if (!string.IsNullOrEmpty(this.SubchainName2))
            {
                if (!subchainDictionary.Keys.Contains(this.SubchainName2))
                {
                    subchainDictionary.Add(this.SubchainName2, 1);
                }
                else
                {
                    subchainDictionary[this.SubchainName2]++;
                }
            }
            if (!ValidateUpdateSubchainAndUrl(this.SubchainName3, ref this.subchainUrl3, 3, coding, strPattern, ref errMsg))
            {
                updateValidateResult = false;
                return updateValidateResult;
            }
            if (!string.IsNullOrEmpty(this.SubchainName3))
            {
                if (!subchainDictionary.Keys.Contains(this.SubchainName3))
                {
                    subchainDictionary.Add(this.SubchainName3, 1);
                }
                else
                {
                    subchainDictionary[this.SubchainName3]++;
                }
            }
            if (!ValidateUpdateSubchainAndUrl(this.SubchainName4, ref this.subchainUrl4, 4, coding, strPattern, ref errMsg))
            {
                updateValidateResult = false;
                return updateValidateResult;
            }
            if (!string.IsNullOrEmpty(this.SubchainName4))
            {
                if (!subchainDictionary.Keys.Contains(this.SubchainName4))
                {
                    subchainDictionary.Add(this.SubchainName4, 1);
                }
                else
                {
                    subchainDictionary[this.SubchainName4]++;
                }
            }
            if (!ValidateUpdateSubchainAndUrl(this.SubchainName5, ref this.subchainUrl5, 5, coding, strPattern, ref errMsg))
            {
                updateValidateResult = false;
                return updateValidateResult;
            }
            if (!string.IsNullOrEmpty(this.SubchainName5))
            {
                if (!subchainDictionary.Keys.Contains(this.SubchainName5))
                {
                    subchainDictionary.Add(this.SubchainName5, 1);
                }
                else
                {
                    subchainDictionary[this.SubchainName5]++;
                }
            }
            // Unlike InsertValidate, no duplicate-name or total-byte check follows. The result is
            // settled once the picture check passes.
            if (!ValidateUpdateSubchainPicAndUrl(this.Pic, ref this.picUrl, ref errMsg))
            {
                updateValidateResult = false;
                return updateValidateResult;
            }

            #endregion

            return updateValidateResult;
        }

        #endregion

        #region 模块私有方法

        /// <summary>
        /// 全新添加移动子链验证
        /// </summary>
        /// <param name="subchainName">移动子链名称</param>
        /// <param name="rank">移动子链位次</param>
        /// <param name="coding">编码集</param>
        /// <param name="strPattern">特殊字符匹配模式</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns></returns>
        private bool ValidateInsertSubchainName(string subchainName, int rank, Encoding coding, string strPattern, ref List<string> errMsg)
        {
            // The pair helper calls this only when both the name and the URL are non-empty. The
            // empty branch therefore guards direct calls only.
            if (string.IsNullOrEmpty(subchainName))
            {
                errMsg.Add("子链" + rank.ToString() + "未填写名称");
                return false;
            }
            // Braces are stripped before counting, so only the visible text counts toward the 1 to
            // 16 byte range. For example, "{ab}" counts as 2 bytes, and "{}" counts as 0 and is
            // rejected as too short.
            if (coding.GetByteCount(subchainName.Replace("{", "").Replace("}", "")) < 1 || coding.GetByteCount(subchainName.Replace("{", "").Replace("}", "")) > 16)
            {
                errMsg.Add("子链" + rank.ToString() + "移动名称长度必须<=16个字节");
                return false;
            }
            // A false result from the regex check against strPattern rejects the name with a
            // generic message that does not say which character caused it.
            if (!this._validate.MyRegexValidate(subchainName, strPattern))
            {
                errMsg.Add("子链" + rank.ToString() + "移动名称不符合要求");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 更新移动子链验证
        /// </summary>
        /// <param name="subchainName">移动子链名称</param>
        /// <param name="rank">移动子链位次</param>
        /// <param name="coding">编码集</param>
        /// <param name="strPattern">特殊字符匹配模式</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns></returns>
        private bool ValidateUpdateSubchainName(string subchainName, int rank, Encoding coding, string strPattern, ref List<string> errMsg)
        {
            // A blank name passes untouched. Only a supplied name is length-checked and
            // pattern-checked, after the deletion marker has been ruled out.
            if (!string.IsNullOrEmpty(subchainName))
            {
                // An exact match on 删除 is rejected here because the callers reach this method only
                // when deleting is not allowed: for slot 1, or once the pair helper has ruled out
                // the marker.
                if (subchainName.Equals("删除"))
                {
                    errMsg.Add("子链" + rank.ToString() + "不能删除");
                    return false;
                }
                if (coding.GetByteCount(subchainName.Replace("{", "").Replace("}", "")) < 1 || coding.GetByteCount(subchainName.Replace("{", "").Replace("}", "")) > 16)
                {
                    errMsg.Add("子链" + rank.ToString() + "名称长度必须<=16个字节");
                    return false;
                }
                if (!this._validate.MyRegexValidate(subchainName, strPattern))
                {
                    errMsg.Add("子链" + rank.ToString() + "名称不符合要求");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 全新添加移动URL验证
        /// </summary>
        /// <param name="subchainUrl">移动子链URL</param>
        /// <param name="rank">移动URL位次</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns></returns>
        private bool ValidateInsertSubchainUrl(ref string subchainUrl, int rank, ref List<string> errMsg)
        {
            // An empty URL is an error here because insert callers only reach this method after
            // confirming that the matching name is present.
            if (string.IsNullOrEmpty(subchainUrl))
            {
                errMsg.Add("子链" + rank.ToString() + "访问URL未填写");
                return false;
            }
            // A URL that begins with neither protocol constant gets the HTTP one prepended. The
            // ref parameter writes this back into the caller's backing field even if a later check
            // in this method fails.
            if (!subchainUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !subchainUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
            {
                subchainUrl = CpcConstants.HTTP_URL_PROTOCOL + subchainUrl;
            }
            // Length is measured on the prefixed URL with braces removed, so the prefix counts
            // toward the 1024 limit but placeholder braces do not.
            if (!this._validate.MyLengthValidate(subchainUrl.Replace("{", "").Replace("}", ""), 1024))
            {
                errMsg.Add("子链" + rank.ToString() + "移动URL超长");
                return false;
            }
            // The URL passes if any listed domain satisfies MyTools.ValidateDomain. The loop stops
            // at the first match, and the URL fails only when none match.
            if (this.DomainUrls != null)
            {
                bool flag = false;

                foreach (string domainUrl in this.DomainUrls)
                {
                    if (MyTools.ValidateDomain(domainUrl, subchainUrl))
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    errMsg.Add("子链" + rank.ToString() + "移动URL主域名与推广主域名不一致");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 更新移动URL验证
        /// </summary>
        /// <param name="subchainUrl">移动子链URL</param>
        /// <param name="rank">移动URL位次</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns></returns>
        private bool ValidateUpdateSubchainUrl(ref string subchainUrl, int rank, ref List<string> errMsg)
        {
            // A blank URL passes with no change. A non-empty one goes through the same prefix,
            // length and domain steps as on insert, after the deletion marker has been refused.
            if (!string.IsNullOrEmpty(subchainUrl))
            {
                if (subchainUrl.Equals("删除"))
                {
                    errMsg.Add("子链" + rank.ToString() + "不能删除");
                    return false;
                }
                if (!subchainUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !subchainUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                {
                    subchainUrl = CpcConstants.HTTP_URL_PROTOCOL + subchainUrl;
                }
                if (!this._validate.MyLengthValidate(subchainUrl.Replace("{", "").Replace("}", ""), 1024))
                {
                    errMsg.Add("子链" + rank.ToString() + "URL超长");
                    return false;
                }
                if (this.DomainUrls != null)
                {
                    bool flag = false;

                    foreach (string domainUrl in this.DomainUrls)
                    {
                        if (MyTools.ValidateDomain(domainUrl, subchainUrl))
                        {
                            flag = true;
                            break;
                        }
                    }

                    if (!flag)
                    {
                        errMsg.Add("子链" + rank.ToString() + "URL主域名与推广主域名不一致");
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 全新添加图片移动URL验证
        /// </summary>
        /// <param name="picUrl">图片移动访问URL</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns></returns>
        private bool ValidateInsertPicUrl(ref string picUrl, ref List<string> errMsg)
        {
            // Reached only after the image file has passed, so a missing URL is reported after any
            // image problem.
            if (string.IsNullOrEmpty(picUrl))
            {
                errMsg.Add("图片移动访问URL未填写");
                return false;
            }
            // The same protocol prefixing as for sub-link URLs, written back through ref into the
            // picUrl field.
            if (!picUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !picUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
            {
                picUrl = CpcConstants.HTTP_URL_PROTOCOL + picUrl;
            }
            if (!this._validate.MyLengthValidate(picUrl.Replace("{", "").Replace("}", ""), 1024))
            {
                errMsg.Add("图片移动访问URL超长");
                return false;
            }
            if (this.DomainUrls != null)
            {
                bool flag = false;

                foreach (string domainUrl in this.DomainUrls)
                {
                    if (MyTools.ValidateDomain(domainUrl, picUrl))
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    errMsg.Add("图片移动访问URL主域名与推广主域名不一致");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 更新图片移动URL验证
        /// </summary>
        /// <param name="picUrl">图片移动访问URL</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns></returns>
        private bool ValidateUpdatePicUrl(ref string picUrl, ref List<string> errMsg)
        {
            // Like the insert version, but a blank picture URL passes instead of failing.
            if (!string.IsNullOrEmpty(picUrl))
            {
                if (!picUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !picUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                {
                    picUrl = CpcConstants.HTTP_URL_PROTOCOL + picUrl;
                }
                if (!this._validate.MyLengthValidate(picUrl.Replace("{", "").Replace("}", ""), 1024))
                {
                    errMsg.Add("图片访问URL超长");
                    return false;
                }
                if (this.DomainUrls != null)
                {
                    bool flag = false;

                    foreach (string domainUrl in this.DomainUrls)
                    {
                        if (MyTools.ValidateDomain(domainUrl, picUrl))
                        {
                            flag = true;
                            break;
                        }
                    }

                    if (!flag)
                    {
                        errMsg.Add("图片访问URL主域名与推广主域名不一致");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 全新添加子链及URL验证
        /// </summary>
        /// <param name="subchainName">移动子链名称</param>
        /// <param name="subchainUrl">移动子链URL</param>
        /// <param name="rank">移动子链位次</param>
        /// <param name="coding">编码集</param>
        /// <param name="strPattern">特殊字符匹配模式</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns></returns>
        private bool ValidateInsertSubchainAndUrl(string subchainName, ref string subchainUrl, int rank, Encoding coding, string strPattern, ref List<string> errMsg)
        {
            // Four cases: both values present leads to full validation, both blank passes, and
            // exactly one present fails with the "must exist together" message. The name is
            // checked before the URL, so a bad name hides any URL error.
            if (!string.IsNullOrEmpty(subchainName) && !string.IsNullOrEmpty(subchainUrl))
            {
                if (!ValidateInsertSubchainName(subchainName, rank, coding, strPattern, ref errMsg))
                {
                    return false;
                }
                if (!ValidateInsertSubchainUrl(ref subchainUrl, rank, ref errMsg))
                {
                    return false;
                }
            }
            else if (!(string.IsNullOrEmpty(subchainName) && string.IsNullOrEmpty(subchainUrl)))
            {
                errMsg.Add("子链" + rank.ToString() + "名称和子链" + rank.ToString() + "访问URL必须同时存在");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 更新子链及URL验证
        /// </summary>
        /// <param name="subchainName">移动子链名称</param>
        /// <param name="subchainUrl">移动子链URL</param>
        /// <param name="rank">移动子链位次</param>
        /// <param name="coding">编码集</param>
        /// <param name="strPattern">特殊字符匹配模式</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns></returns>
        private bool ValidateUpdateSubchainAndUrl(string subchainName, ref string subchainUrl, int rank, Encoding coding, string strPattern, ref List<string> errMsg)
        {
            // Same four-way split as on insert. Inside the both-present case, the deletion marker
            // adds its own rule: both markers means a deletion and passes, exactly one marker
            // fails.
            if (!string.IsNullOrEmpty(subchainName) && !string.IsNullOrEmpty(subchainUrl))
            {
                // Neither value is the marker, so both are validated as new content. For example,
                // the name 删除 with a real URL skips this branch and is rejected by the next one.
                if (!(subchainName.Equals("删除") || subchainUrl.Equals("删除")))
                {
                    if (!ValidateUpdateSubchainName(subchainName, rank, coding, strPattern, ref errMsg))
                    {
                        return false;
                    }
                    if (!ValidateUpdateSubchainUrl(ref subchainUrl, rank, ref errMsg))
                    {
                        return false;
                    }
                }
                else if (!(subchainName.Equals("删除") && subchainUrl.Equals("删除")))
                {
                    errMsg.Add("子链" + rank.ToString() + "名称与其对应子链访问URL必须同时删除");
                    return false;
                }
            }
            else if (!(string.IsNullOrEmpty(subchainName) && string.IsNullOrEmpty(subchainUrl)))
            {
                errMsg.Add("子链" + rank.ToString() + "名称和子链" + rank.ToString() + "URL必须同时存在");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 全新添加子链图片及URL验证
        /// </summary>
        /// <param name="pic">移动子链图片</param>
        /// <param name="picUrl">图片移动访问URL</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns></returns>
        private bool ValidateInsertSubchainPicAndUrl(string pic, ref string picUrl, ref List<string> errMsg)
        {
            // Only a pair where both values are set is inspected. The file must exist on disk
            // before any attempt to decode it.
            if (!string.IsNullOrEmpty(pic) && !string.IsNullOrEmpty(picUrl))
            {
                if (!File.Exists(pic))
                {
                    errMsg.Add("图片不存在");
                    return false;
                }
                System.Drawing.Image img = null;
                try
                {
                    // Image.FromFile keeps the file locked until the image is disposed, which is
                    // why each path below that holds an image disposes it before returning.
                    img = System.Drawing.Image.FromFile(pic);
                }
                catch (System.OutOfMemoryException)
                {
                    // Not a readable image; img stays null and is rejected below.
                }
                // Created even when decoding failed, because only the success path reads its
                // length and extension.
                FileInfo picFileInfo = new FileInfo(pic);
                if (img != null)
                {
                    // Three rules must all hold. The decoded image must be exactly 128 by 128
                    // pixels, the file must be at most 56320 bytes (55 × 1024), and the extension
                    // must be .jpg, .jpeg or .png in any letter case. The extension is read from
                    // the file name only, not from the decoded format.
                    if (!((img.Height == 128 && img.Width == 128) && picFileInfo.Length <= 56320 && (picFileInfo.Extension.ToLower().Equals(".jpg") || picFileInfo.Extension.ToLower().Equals(".jpeg") || picFileInfo.Extension.ToLower().Equals(".png"))))
                    {
                        img.Dispose();
                        errMsg.Add("图片不符合要求，图片要求128*128像素，小于55k，格式jpg、jpeg、png");
                        return false;
                    }
                    img.Dispose();
                }
                else
                {
                    errMsg.Add("图片不符合要求，图片要求128*128像素，小于55k，格式jpg、jpeg、png");
                    return false;
                }
                // The picture URL is validated only after the image passes, and it may be
                // rewritten with the protocol prefix through ref.
                if (!ValidateInsertPicUrl(ref picUrl, ref errMsg))
                {
                    return false;
                }
            }
            else if (!(string.IsNullOrEmpty(pic) && string.IsNullOrEmpty(picUrl)))
            {
                errMsg.Add("移动图片和图片移动访问URL必须同时存在");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 更新子链图片及URL验证
        /// </summary>
        /// <param name="pic">移动子链图片</param>
        /// <param name="picUrl">图片移动访问URL</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns></returns>
        private bool ValidateUpdateSubchainPicAndUrl(string pic, ref string picUrl, ref List<string> errMsg)
        {
            // Mirrors the insert picture check, with the deletion marker allowed when both the
            // path and the URL carry it.
            if (!string.IsNullOrEmpty(pic) && !string.IsNullOrEmpty(picUrl))
            {
                // When neither value is the marker, the path is treated as a new image file and
                // must meet the same existence, size and format rules as on insert.
                if (!(pic.Equals("删除") || picUrl.Equals("删除")))
                {
                    if (!File.Exists(pic))
                    {
                        errMsg.Add("图片不存在");
                        return false;
                    }
                    System.Drawing.Image img = null;
                    try
                    {
                        img = System.Drawing.Image.FromFile(pic);
                    }
                    catch (System.OutOfMemoryException)
                    {
                        // Not a readable image; img stays null and is rejected below.
                    }
                    FileInfo picFileInfo = new FileInfo(pic);
                    if (img != null)
                    {
                        if (!((img.Height == 128 && img.Width == 128) && picFileInfo.Length <= 56320 && (picFileInfo.Extension.ToLower().Equals(".jpg") || picFileInfo.Extension.ToLower().Equals(".jpeg") || picFileInfo.Extension.ToLower().Equals(".png"))))
                        {
                            img.Dispose();
                            errMsg.Add("图片不符合要求，图片要求128*128像素，小于55k，格式jpg、jpeg、png");
                            return false;
                        }
                        img.Dispose();
                    }
                    else
                    {
                        errMsg.Add("图片不符合要求，图片要求128*128像素，小于55k，格式jpg、jpeg、png");
                        return false;
                    }
                    if (!ValidateUpdatePicUrl(ref picUrl, ref errMsg))
                    {
                        return false;
                    }
                }
                else if (!(pic.Equals("删除") && picUrl.Equals("删除")) && (pic.Equals("删除") || picUrl.Equals("删除")))
                {
                    errMsg.Add("图片与其对应的图片访问URL必须同时删除");
                    return false;
                }
            }
            else if (!(string.IsNullOrEmpty(pic) && string.IsNullOrEmpty(picUrl)))
            {
                errMsg.Add("图片和图片访问URL需同时存在");
                return false;
            }
            return true;
        }

        #endregion

        #region 全局变量

        /// <summary>
        /// The URL fields start as empty strings, so a row whose URLs are never set is treated as
        /// blank rather than null by the emptiness checks.
        /// </summary>
        private string subchainUrl1 = string.Empty;
        private string subchainUrl2 = string.Empty;
        private string subchainUrl3 = string.Empty;
        private string subchainUrl4 = string.Empty;
        private string subchainUrl5 = string.Empty;
        private string picUrl = string.Empty;
        /// <summary>
        /// One validator instance is created per row and shared by every name, length and regex
        /// check in this class.
        /// </summary>
        private MyImportValidate _validate = new MyImportValidate();

        #endregion
    }
}
