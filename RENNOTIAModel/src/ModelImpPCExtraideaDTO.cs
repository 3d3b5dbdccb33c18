/*
 * Checks one imported extra-idea row before it is inserted or updated. InsertValidate and
 * UpdateValidate each check the plan and group names, then subchains 1 to 5, then the image. Each
 * stops at the first failure and appends exactly one message to errMsg. Insert mode requires
 * subchains 1 to 3 and checks pairs 4/5 and the image only when both halves are given. Update mode
 * treats an empty field as unchanged and the literal "删除" as a deletion marker, which is allowed
 * only for whole optional pairs. The URL helpers take the backing fields by ref, so even a run
 * that fails can leave earlier URLs rewritten with the HTTP protocol prefix.
 */
using RENNOTIA.BizConst.Constants;
using RENNOTIA.Common;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Model
{
    public class ModelImpPCExtraideaDTO : IFormatValidate
    {
        public bool ImportResult { get; set; }
        public string FailedReason { get; set; }
        public string ExtraIdeaId { get; set; }

        public string PlanName { get; set; }
        public string GroupName { get; set; }
        public string SubchainName1 { get; set; }

        /// <summary>
        /// The URL properties use explicit backing fields, initialised to empty, so the validators
        /// can pass them by ref and rewrite them in place, which a property cannot be.
        /// </summary>
        private string subchainUrl1 = string.Empty;
        public string SubchainUrl1
        {
            get { return subchainUrl1; }
            set { subchainUrl1 = value; }
        }
        private string subchainUrl2 = string.Empty;
        public string SubchainUrl2
        {
            get { return subchainUrl2; }
            set { subchainUrl2 = value; }
        }
        public string SubchainName2 { get; set; }
        public string SubchainName3 { get; set; }
        private string subchainUrl3 = string.Empty;
        public string SubchainUrl3
        {
            get { return subchainUrl3; }
            set { subchainUrl3 = value; }
        }
        public string SubchainName4 { get; set; }
        private string subchainUrl4 = string.Empty;
        public string SubchainUrl4
        {
            get { return subchainUrl4; }
            set { subchainUrl4 = value; }
        }

        public string SubchainName5 { get; set; }
        private string subchainUrl5 = string.Empty;
        public string SubchainUrl5
        {
            get { return subchainUrl5; }
            set { subchainUrl5 = value; }
        }
        public string PreviewPicUrl { get; set; }
        /// <summary>
        /// Pic is used as a local file path by the image checks, while the *Url fields are checked
        /// as web addresses against DomainUrls.
        /// </summary>
        public string Pic { get; set; }
        private string picUrl = string.Empty;
        public string PicUrl
        {
            get { return picUrl; }
            set { picUrl = value; }
        }
        /// <summary>
        /// One helper instance serves every length and pattern check in both validation modes.
        /// </summary>
        private MyImportValidate _validate = new MyImportValidate();
        public bool Pause { get; set; }
        /// <summary>
        /// Set by the caller before validation; every URL helper compares each URL it accepts
        /// against these entries.
        /// </summary>
        public string[] DomainUrls { get; set; }

        /// <summary>
        /// 新增文档验证
        /// </summary>
        /// <returns></returns>
        public bool InsertValidate(ref List<string> errMsg)
        {
            bool b = true;
            // The pattern is passed to MyRegexValidate for each subchain name, and a false result
            // is reported as an illegal-character error; UpdateValidate holds an identical copy
            // that must be kept in step.
            string strPattern = @"\u0003|\u000d|｜|＠|@|\|＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤|〖|〗|█|〓|◢|◤";
            // Name byte counts depend on Encoding.Default, which is the system ANSI code page on
            // .NET Framework and UTF-8 on .NET Core and later, so the same Chinese name can
            // measure differently across runtimes.
            System.Text.Encoding coding = System.Text.Encoding.Default;

            // Counts occurrences of each subchain name. Only names that already passed their own
            // checks are added, and keys compare ordinally and case-sensitively.
            Dictionary<string, int> dic = new Dictionary<string, int>();

            // Plan and group checks come first and return at once, so a row with several faults
            // reports only the first. The limits 36 and 30 are applied by MyLengthValidate, and
            // the messages describe them as byte limits.
            if (string.IsNullOrEmpty(PlanName))
            {
                errMsg.Add("推广计划未填写");
                return false;
            }
            if (!_validate.MyLengthValidate(PlanName, 36))
            {
                errMsg.Add("推广计划名称长度超过36字节");
                return false;
            }
            if (string.IsNullOrEmpty(GroupName))
            {
                errMsg.Add("推广组未填写");
                return false;
            }
            if (!_validate.MyLengthValidate(GroupName, 30))
            {
                errMsg.Add("推广组名称长度超过30字节");
                return false;
            }

            // Subchains 1 to 3 are mandatory in insert mode: an empty name or URL fails here, and
            // the URL check may prefix subchainUrl1 before its length and domain checks.
            if (!ValidateInsertSubchainName(SubchainName1, coding, strPattern, ref errMsg))
            {
                return false;
            }
            if (!ValidateInsertSubchainUrl(ref subchainUrl1, 1, ref errMsg))
            {
                return false;
            }
            if (!dic.Keys.Contains(SubchainName1))
            {
                dic.Add(SubchainName1, 1);
            }
            else
            {
                dic[SubchainName1] = dic[SubchainName1] + 1;
            }


            if (!ValidateInsertSubchainName(SubchainName2, coding, strPattern, ref errMsg))
            {
                return false;
            }
            if (!ValidateInsertSubchainUrl(ref subchainUrl2, 2, ref errMsg))
            {
                return false;
            }
            if (!dic.Keys.Contains(SubchainName2))
            {
                dic.Add(SubchainName2, 1);
            }
            else
            {
                dic[SubchainName2] = dic[SubchainName2] + 1;
            }


            if (!ValidateInsertSubchainName(SubchainName3, coding, strPattern, ref errMsg))
            {
                return false;
            }
            if (!ValidateInsertSubchainUrl(ref subchainUrl3, 3, ref errMsg))
            {
                return false;
            }
            if (!dic.Keys.Contains(SubchainName3))
            {
                dic.Add(SubchainName3, 1);
            }
            else
            {
                dic[SubchainName3] = dic[SubchainName3] + 1;
            }

            // Subchains 4 and 5 are optional but all-or-nothing; a name is counted only when
            // present, since an absent pair passes with empty values.
            if (!ValidateInsertSubchainAndUrl(SubchainName4, ref subchainUrl4, 4, coding, strPattern, ref errMsg))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(SubchainName4))
            {
                if (!dic.Keys.Contains(SubchainName4))
                {
                    dic.Add(SubchainName4, 1);
                }
                else
                {
                    dic[SubchainName4] = dic[SubchainName4] + 1;
                }
            }

            if (!ValidateInsertSubchainAndUrl(SubchainName5, ref subchainUrl5, 5, coding, strPattern, ref errMsg))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(SubchainName5))
            {
                if (!dic.Keys.Contains(SubchainName5))
                {
                    dic.Add(SubchainName5, 1);
                }
                else
                {
                    dic[SubchainName5] = dic[SubchainName5] + 1;
                }
            }
            
            // The image check runs before the duplicate-name and total-size checks, so an image
            // fault is reported ahead of a repeated name.
            if (!ValidateInsertSubchainPicAndUrl(Pic, ref picUrl, ref errMsg))
            {
                return false;
            }

            // Any name seen more than once fails; for example, subchains 2 and 5 both named "A"
            // give a count of 2 here.
            foreach (KeyValuePair<string, int> item in dic)
            {
                if (item.Value > 1)
                {
                    errMsg.Add("同个附加创意下的子链名称不允许重复");
                    return false;
                }
            }

            // Sums the byte length of each distinct name with braces removed, the same measure as
            // the per-name 1 to 16 check. Names of 16, 16 and 13 bytes total 45 and fail, while
            // 16, 16 and 12 total exactly 44 and pass.
            int adIndexNameTotalByteCount = dic.Select((m) => (System.Text.Encoding.Default.GetBytes((m.Key ?? "").Replace("{", "").Replace("}", "")).Length)).Sum();

            if (adIndexNameTotalByteCount > 44)
            {
                errMsg.Add("子链名称的总字节数超过最大限制44个字节");
                return false;
            }

            return b;
        }

        /// <summary>
        /// 修改文档验证
        /// </summary>
        /// <returns></returns>
        public bool UpdateValidate(ref List<string> errMsg)
        {
            bool b = true;
            string strPattern = @"\u0003|\u000d|｜|＠|@|\|＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤|〖|〗|█|〓|◢|◤";
            System.Text.Encoding coding = System.Text.Encoding.Default;

            Dictionary<string, int> dic = new Dictionary<string, int>();
            if (string.IsNullOrEmpty(PlanName))
            {
                errMsg.Add("推广计划未填写");
                return false;
            }
            if (!_validate.MyLengthValidate(PlanName, 36))
            {
                errMsg.Add("推广计划名称长度超过36字节");
                return false;
            }
            if (string.IsNullOrEmpty(GroupName))
            {
                errMsg.Add("推广组未填写");
                return false;
            }
            if (!_validate.MyLengthValidate(GroupName, 30))
            {
                errMsg.Add("推广组名称长度超过30字节");
                return false;
            }
            // In update mode subchains 1 to 3 may be left empty to keep them as they are, but may
            // not be set to the deletion marker. Name and URL are checked separately, so one can
            // be given without the other.
            if (!ValidateUpdateSubchainName(SubchainName1, 1, coding, strPattern, ref errMsg))
            {
                return false;
            }
            if (!ValidateUpdateSubchainUrl(ref subchainUrl1, 1, ref errMsg))
            {
                return false;
            }
            if (SubchainName1 != null && !dic.Keys.Contains(SubchainName1))
            {
                dic.Add(SubchainName1, 1);
            }
            else if (SubchainName1 != null)
            {
                dic[SubchainName1] = dic[SubchainName1] + 1;
            }


            if (!ValidateUpdateSubchainName(SubchainName2, 2, coding, strPattern, ref errMsg))
            {
                return false;
            }
            if (!ValidateUpdateSubchainUrl(ref subchainUrl2, 2, ref errMsg))
            {
                return false;
            }
            if (SubchainName2 != null && !dic.Keys.Contains(SubchainName2))
            {
                dic.Add(SubchainName2, 1);
            }
            else if (SubchainName2 != null)
            {
                dic[SubchainName2] = dic[SubchainName2] + 1;
            }


            if (!ValidateUpdateSubchainName(SubchainName3, 3, coding, strPattern, ref errMsg))
            {
                return false;
            }
            if (!ValidateUpdateSubchainUrl(ref subchainUrl3, 3, ref errMsg))
            {
                return false;
            }
            if (SubchainName3 != null && !dic.Keys.Contains(SubchainName3))
            {
                dic.Add(SubchainName3, 1);
            }
            else if (SubchainName3 != null)
            {
                dic[SubchainName3] = dic[SubchainName3] + 1;
            }

            // Pairs 4 and 5 use the pair helper, which accepts both fields set to the deletion
            // marker and rejects the marker on only one side.
            if (!ValidateUpdateSubchainAndUrl(SubchainName4, ref subchainUrl4, 4, coding, strPattern, ref errMsg))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(SubchainName4))
            {
                if (!dic.Keys.Contains(SubchainName4))
                {
                    dic.Add(SubchainName4, 1);
                }
                else
                {
                    dic[SubchainName4] = dic[SubchainName4] + 1;
                }
            }

            if (!ValidateUpdateSubchainAndUrl(SubchainName5, ref subchainUrl5, 5, coding, strPattern, ref errMsg))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(SubchainName5))
            {
                if (!dic.Keys.Contains(SubchainName5))
                {
                    dic.Add(SubchainName5, 1);
                }
                else
                {
                    dic[SubchainName5] = dic[SubchainName5] + 1;
                }
            }

            // Unlike InsertValidate, update mode returns after the image check, with no
            // duplicate-name or total-byte check.
            if (!ValidateUpdateSubchainPicAndUrl(Pic, ref picUrl, ref errMsg))
            {
                return false;
            }

            return b;
        }


        /// <summary>
        /// Requires a non-empty name whose byte count under the given encoding, ignoring { and },
        /// lies between 1 and 16, then checks it against the pattern. A name made only of braces,
        /// such as "{}", passes the empty check but measures 0 bytes and fails the range check.
        /// </summary>
        private bool ValidateInsertSubchainName(string subchainName, System.Text.Encoding coding, string strPattern, ref List<string> errMsg)
        {
            if (string.IsNullOrEmpty(subchainName))
            {
                errMsg.Add("没有填写标题");
                return false;
            }
            if (coding.GetByteCount(subchainName.Replace("{", "").Replace("}", "")) < 1 || coding.GetByteCount(subchainName.Replace("{", "").Replace("}", "")) > 16)
            {
                errMsg.Add("标题不在【1—16】个字节范围");
                return false;
            }
            if (!_validate.MyRegexValidate(subchainName, strPattern))
            {
                errMsg.Add("标题包含非法字符");
                return false;
            }
            return true;
        }

        /// <summary>
        /// An empty or null name passes. The exact string "删除" is rejected here because, for pairs
        /// 4 and 5, the pair helper has already dealt with whole-pair deletions before calling in.
        /// Rank only feeds the messages.
        /// </summary>
        private bool ValidateUpdateSubchainName(string subchainName, int rank, System.Text.Encoding coding, string strPattern, ref List<string> errMsg)
        {
            if (!string.IsNullOrEmpty(subchainName))
            {
                if (subchainName.Equals("删除"))
                {
                    errMsg.Add("子链" + rank + "不能删除");
                    return false;
                }
                if (coding.GetByteCount(subchainName.Replace("{", "").Replace("}", "")) < 1 || coding.GetByteCount(subchainName.Replace("{", "").Replace("}", "")) > 16)
                {
                    errMsg.Add("子链" + rank + "名称长度必须<=16个字节");
                    return false;
                }
                if (!_validate.MyRegexValidate(subchainName, strPattern))
                {
                    errMsg.Add("子链" + rank + "名称不符合要求");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// An empty URL fails. Otherwise the URL gets CpcConstants.HTTP_URL_PROTOCOL in front
        /// unless it already starts with either protocol constant, and that prefixed value, with
        /// braces removed, is what the 1024 limit measures. Because subchainUrl is by ref, the
        /// prefix stays in the caller's field even if the domain check then fails.
        /// </summary>
        private bool ValidateInsertSubchainUrl(ref string subchainUrl, int rank, ref List<string> errMsg)
        {
            if (string.IsNullOrEmpty(subchainUrl))
            {
                errMsg.Add("子链1/2/3访问URL未填写");
                return false;
            }
            if (!subchainUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !subchainUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
            {
                subchainUrl = CpcConstants.HTTP_URL_PROTOCOL + subchainUrl;
            }
            if (!_validate.MyLengthValidate(subchainUrl.Replace("{", "").Replace("}", ""), 1024))
            {
                errMsg.Add("访问URL超过1024字节");
                return false;
            }
            // A null DomainUrls skips the domain check entirely, while an empty array leaves flag
            // false and rejects every URL. The loop stops at the first entry that
            // MyTools.ValidateDomain accepts.
            if (DomainUrls != null)
            {
                bool flag = false;
                foreach (string item in DomainUrls)
                {
                    if (MyTools.ValidateDomain(item, subchainUrl))
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    // Rank only selects the wording: 4 and 5 arrive through
                    // ValidateInsertSubchainAndUrl, and 1 to 3 come from InsertValidate directly.
                    if (rank == 4 || rank == 5)
                    {
                        errMsg.Add("访问URL与注册推广的URL的主域名不一致");
                    }
                    else
                    {
                        errMsg.Add("子链1/2/3访问URL与注册推广的URL的主域名不一致");
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Follows the insert URL check, but an empty URL passes untouched and the deletion marker
        /// is rejected. The protocol prefix is likewise written back through the ref parameter.
        /// </summary>
        private bool ValidateUpdateSubchainUrl(ref string subchainUrl, int rank, ref List<string> errMsg)
        {
            if (!string.IsNullOrEmpty(subchainUrl))
            {
                if (subchainUrl.Equals("删除"))
                {
                    errMsg.Add("子链" + rank + "不能删除");
                    return false;
                }
                if (!subchainUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !subchainUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                {
                    subchainUrl = CpcConstants.HTTP_URL_PROTOCOL + subchainUrl;
                }
                if (!_validate.MyLengthValidate(subchainUrl.Replace("{", "").Replace("}", ""), 1024))
                {
                    errMsg.Add("子链" + rank + "URL超长");
                    return false;
                }
                if (DomainUrls != null)
                {
                    bool flag = false;
                    foreach (string item in DomainUrls)
                    {
                        if (MyTools.ValidateDomain(item, subchainUrl))
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        errMsg.Add("子链" + rank + "URL主域名与推广主域名不一致");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Applies the subchain URL steps to the image URL. It is reached only from the insert
        /// image helper, after the image file itself has passed.
        /// </summary>
        private bool ValidateInsertPicUrl(ref string picUrl, ref List<string> errMsg)
        {
            if (string.IsNullOrEmpty(picUrl))
            {
                errMsg.Add("图片访问URL未填写");
                return false;
            }
            if (!picUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !picUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
            {
                picUrl = CpcConstants.HTTP_URL_PROTOCOL + picUrl;
            }
            if (!_validate.MyLengthValidate(picUrl.Replace("{", "").Replace("}", ""), 1024))
            {
                errMsg.Add("图片访问URL超长");
                return false;
            }
            if (DomainUrls != null)
            {
                bool flag = false;
                foreach (string item in DomainUrls)
                {
                    if (MyTools.ValidateDomain(item, picUrl))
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
            return true;
        }

        /// <summary>
        /// An empty image URL passes untouched. There is no marker test here because the update
        /// image helper handles "删除" before calling in.
        /// </summary>
        private bool ValidateUpdatePicUrl(ref string picUrl, ref List<string> errMsg)
        {
            if (!string.IsNullOrEmpty(picUrl))
            {
                if (!picUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !picUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                {
                    picUrl = CpcConstants.HTTP_URL_PROTOCOL + picUrl;
                }
                if (!_validate.MyLengthValidate(picUrl.Replace("{", "").Replace("}", ""), 1024))
                {
                    errMsg.Add("图片访问URL超长");
                    return false;
                }
                if (DomainUrls != null)
                {
                    bool flag = false;
                    foreach (string item in DomainUrls)
                    {
                        if (MyTools.ValidateDomain(item, picUrl))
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
        /// If both fields are set, each is checked as a mandatory subchain. If both are empty, the
        /// pair is absent and passes. If exactly one is set, the pair fails with a single message
        /// naming pairs 4/5.
        /// </summary>
        private bool ValidateInsertSubchainAndUrl(string subchainName, ref string SubchainUrl, int rank, System.Text.Encoding coding, string strPattern, ref List<string> errMsg)
        {
            if (!string.IsNullOrEmpty(subchainName) && !string.IsNullOrEmpty(SubchainUrl))
            {
                if (!ValidateInsertSubchainName(subchainName, coding, strPattern, ref errMsg))
                {
                    return false;
                }
                if (!ValidateInsertSubchainUrl(ref SubchainUrl, rank, ref errMsg))
                {
                    return false;
                }
            }
            else if (!string.IsNullOrEmpty(subchainName) || !string.IsNullOrEmpty(SubchainUrl))
            {
                errMsg.Add("子链4/5名称和子链4/5访问URL必须同时存在；");
                return false;
            }
            return true;
        }

        /// <summary>
        /// When both fields are non-empty: if neither is the marker, both are validated; if both
        /// are the marker, the pair passes with no further check; if exactly one is the marker, the
        /// pair is rejected. Exactly one non-empty field fails, and both empty passes.
        /// </summary>
        private bool ValidateUpdateSubchainAndUrl(string subchainName, ref string SubchainUrl, int rank, System.Text.Encoding coding, string strPattern, ref List<string> errMsg)
        {
            if (!string.IsNullOrEmpty(subchainName) && !string.IsNullOrEmpty(SubchainUrl))
            {
                if (!subchainName.Equals("删除") && !SubchainUrl.Equals("删除"))
                {
                    if (!ValidateUpdateSubchainName(subchainName, rank, coding, strPattern, ref errMsg))
                    {
                        return false;
                    }
                    if (!ValidateUpdateSubchainUrl(ref SubchainUrl, rank, ref errMsg))
                    {
                        return false;
                    }
                }
                else if (!subchainName.Equals("删除") || !SubchainUrl.Equals("删除"))
                {
                    errMsg.Add("子链" + rank + "名称与其对应子链访问URL必须同时删除");
                    return false;
                }
            }
            else if (!string.IsNullOrEmpty(subchainName) || !string.IsNullOrEmpty(SubchainUrl))
            {
                errMsg.Add("子链" + rank + "名称和子链" + rank + "URL必须同时存在");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The file at path pic must exist and open as an image. GDI+ reports an unreadable format
        /// as OutOfMemoryException, which is caught, while other exceptions from FromFile reach the
        /// caller.
        /// </summary>
        private bool ValidateInsertSubchainPicAndUrl(string pic, ref string picUrl, ref List<string> errMsg)
        {
            if (!string.IsNullOrEmpty(pic) && !string.IsNullOrEmpty(picUrl))
            {
                if (!System.IO.File.Exists(pic))
                {
                    errMsg.Add("图片不存在");
                    return false;
                }
                System.Drawing.Image image = null;
                try
                {
                    image = System.Drawing.Image.FromFile(pic);
                }
                catch (System.OutOfMemoryException)
                {
                    // Not a readable image; image stays null and is rejected below.
                }


                // The image must be exactly 128 by 128 pixels, at most 55 * 1024 = 56320 bytes on
                // disk, and end in .jpg, .jpeg or .png, compared case-insensitively. A 56321-byte
                // file or a 128x129 image fails.
                System.IO.FileInfo picFile = new System.IO.FileInfo(pic);
                if (image != null)
                {
                    if (image.Height != 128 || image.Width != 128 || (picFile.Length > 55 * 1024 || !picFile.Extension.ToLower().Equals(".jpg") && !picFile.Extension.ToLower().Equals(".jpeg") && !picFile.Extension.ToLower().Equals(".png")))
                    {
                        // The image is disposed on both paths so the file handle opened by
                        // FromFile is released. The URL check runs only after the image has
                        // passed.
                        image.Dispose();
                        errMsg.Add("图片不符合要求，图片要求128*128像素，小于55k，格式jpg、jpeg、png");
                        return false;
                    }
                    image.Dispose();

                }
                else
                {
                    errMsg.Add("图片不符合要求，图片要求128*128像素，小于55k，格式jpg、jpeg、png");
                    return false;
                }
                if (!ValidateInsertPicUrl(ref picUrl, ref errMsg))
                {
                    return false;
                }
            }
            else if (!string.IsNullOrEmpty(pic) || !string.IsNullOrEmpty(picUrl))
            {
                errMsg.Add("图片和图片访问URL必须同时存在");
                return false;
            }
            return true;
        }

        /// <summary>
        /// When both fields are non-empty and neither is the marker, the same file, size and URL
        /// checks as in insert mode apply.
        /// </summary>
        private bool ValidateUpdateSubchainPicAndUrl(string pic, ref string picUrl, ref List<string> errMsg)
        {
            if (!string.IsNullOrEmpty(pic) && !string.IsNullOrEmpty(picUrl))
            {
                if (!pic.Equals("删除") && !picUrl.Equals("删除"))
                {
                    if (!System.IO.File.Exists(pic))
                    {
                        errMsg.Add("图片不存在");
                        return false;
                    }
                    System.Drawing.Image image = null;
                    try
                    {
                        image = System.Drawing.Image.FromFile(pic);
                    }
                    catch (System.OutOfMemoryException)
                    {
                        // Not a readable image; image stays null and is rejected below.
                    }


                    System.IO.FileInfo picFile = new System.IO.FileInfo(pic);
                    if (image != null)
                    {
                        if (image.Height != 128 || image.Width != 128 || (picFile.Length > 55 * 1024 || !picFile.Extension.ToLower().Equals(".jpg") && !picFile.Extension.ToLower().Equals(".jpeg") && !picFile.Extension.ToLower().Equals(".png")))
                        {
                            image.Dispose();
                            errMsg.Add("图片不符合要求，图片要求128*128像素，小于55k，格式jpg、jpeg、png");
                            return false;
                        }
                        image.Dispose();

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
                else if ((!pic.Equals("删除") || !picUrl.Equals("删除"))
                    && (pic.Equals("删除") || picUrl.Equals("删除")))
                {
                    // Reached when exactly one of pic and picUrl is the marker. Both set to the
                    // marker skip both branches and pass.
                    errMsg.Add("图片与其对应的图片访问URL必须同时删除");
                    return false;
                }
            }
            else if (!string.IsNullOrEmpty(pic) || !string.IsNullOrEmpty(picUrl))
            {
                // Exactly one non-empty field fails; both empty passes.
                errMsg.Add("图片和图片访问URL需同时存在");
                return false;
            }
            return true;
        }
    }
}
