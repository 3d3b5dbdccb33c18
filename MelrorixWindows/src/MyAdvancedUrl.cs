/*
 * Bulk-edits the URL fields of selected keywords, ideas or extra ads from one dialog. The
 * constructor stores the selected uuids for one material type and shows the checkboxes for that
 * type's URL fields. The commit button runs all the work inside a ShowStateProgress delegate. The
 * selection is processed in chunks: for each chunk the delegate collects the distinct group uuids,
 * then updateUrl loads the items, checks the input for the chosen radio mode and sends them to one
 * set, replace, prefix/suffix, delete-parameter or delete-all method. Each of those methods
 * finishes by calling a save method that recomputes column tags, validates, writes to the database
 * and evicts cached entries from bindingDataKey. After the last chunk, the account tree nodes for
 * the collected groups and the matching view's buttons are refreshed.
 */
using Melrorix.Language;
using Melrorix.MyControl;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.utils.charprocess;
using RENNOTIA.BizConst.Validator.Businessvalidator;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;
using static RENNOTIA.Model.MelrorixEnum;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace Melrorix.Windows
{
    /// <summary>
    /// Which URL fields an edit touches depends on the checkboxes' Checked state when the edit
    /// runs. Which edit is applied depends on the radio buttons.
    /// </summary>
    public class MyAdvancedUrl : MyDialogForm
    {
        /// <summary>
        /// Created once in the constructor and passed to every load, save and lookup call in this
        /// dialog.
        /// </summary>
        private DBKey aDbkey;
        /// <summary>
        /// Drives every switch in the dialog: which uuid list is read, which checkboxes are shown,
        /// which loader, edit method, save method and text validator are used. Any value other than
        /// the three handled cases falls to default everywhere, so nothing is loaded or saved.
        /// </summary>
        private AdvancedEditMaterialType materialType;

        /// <summary>
        /// btnCommit_Click reads Count on the list matching materialType, so that list must be
        /// non-null when the commit runs.
        /// </summary>
        public List<string> _selectedKwdUuidList { get; set; }
        public List<string> _selectedIdeaUuidList { get; set; }
        public List<string> _selectedExtraideaUuidList { get; set; }

        public bool IsCopy { get; set; }

        /// <summary>
        /// Only the uuid list matching materialType is set; the other two stay null. Checkboxes are
        /// hidden in the designer but all start Checked, and showing them here does not change
        /// Checked.
        /// </summary>
        public MyAdvancedUrl(List<string> selectedUuidList, AdvancedEditMaterialType materialType)
        {
            // Must run before the switch below, because the switch sets Visible and Text on
            // controls that InitializeComponent creates.
            InitializeComponent();

            // Every load and save in this dialog is keyed to the current user's account.
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            this.materialType = materialType;

            // Keywords expose only the desktop and mobile visit URL boxes, ideas expose all four
            // URL boxes, and extra ads expose the sub-link and picture boxes. The keyword edit
            // methods read only cbVisitUrl and cbMobileVisitUrl, and the extra-ad methods read
            // only cbSubchain and cbPic.
            switch (materialType)
            {
                case AdvancedEditMaterialType.Keyword:
                    cbVisitUrl.Visible = true;
                    cbMobileVisitUrl.Visible = true;
                    label_ChangeSelected.Text = AppLanguage.MyAdvancedUrl_Label_ChangeSelected;
                    _selectedKwdUuidList = selectedUuidList;
                    break;
                case AdvancedEditMaterialType.Idea:
                    cbVisitUrl.Visible = true;
                    cbShowUrl.Visible = true;
                    cbMobileShowUrl.Visible = true;
                    cbMobileVisitUrl.Visible = true;
                    label_ChangeSelected.Text = AppLanguage.MyAdvancedUrl_Label_ChangeSelected;
                    _selectedIdeaUuidList = selectedUuidList;
                    break;
                case AdvancedEditMaterialType.Extraidea:
                    cbSubchain.Visible = true;
                    cbPic.Visible = true;
                    label_ChangeSelected.Text = AppLanguage.MyAdvancedUrl_Label_ChangeSelected;
                    _selectedExtraideaUuidList = selectedUuidList;
                    break;
                // No uuid list is stored and no checkbox is shown, so a commit for such a type
                // processes no chunks.
                default:
                    break;
            }
        }

        /// <summary>
        /// Assigned in btnCommit_Click before the work delegate can run, because the delegate
        /// reports progress through this field.
        /// </summary>
        private ShowStateProgress _showStateProgress;

        #region 事件
        /// <summary>
        /// Closes without touching any item, because all loading and saving happens only inside
        /// btnCommit_Click.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Builds the work delegate, shows it under a modal progress dialog, then closes this
        /// dialog with an OK result. The early check covers only an empty prefix/suffix text. It
        /// marks lblErrorShow, which radio_CheckedChanged and textBox_TextChanged hide again.
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            #region 有效性检查
            // This is the only check before the progress dialog opens. Other empty inputs are
            // rejected inside updateUrl, once per chunk.
            if (radioPreSuf.Checked && string.IsNullOrEmpty(tbPreSuf.Text))
            {
                lblErrorShow.Visible = true;
                return;
            }

            #endregion

            // Collects group uuids across every chunk. It is read after the loop to refresh only
            // those nodes in the account tree.
            List<string> groupUuids = new List<string>();
            SqlWhere sqlWhere = new SqlWhere();
            // Starts empty, so if materialType matches none of the cases the foreach below runs
            // zero times and only the refresh steps run.
            List<List<string>> splictUuids = new List<List<string>>();
            // Used as the denominator in every progress message, for example "正在替换 0/25000" before
            // the first chunk.
            int totalccount = 0;
            // All work runs in this delegate under the progress dialog. The locals above are
            // filled inside it, and _showStateProgress must already be assigned when it reports
            // progress.
            _showStateProgress = new ShowStateProgress("正在替换...", delegate
            {
                // Each case does three things: it takes the total from the selected list, splits
                // that list into chunks, and points the shared SqlWhere at that type's uuid column
                // with a Contain search. The per-chunk Value is filled in the loop.
                switch (materialType)
                {
                    case AdvancedEditMaterialType.Keyword:
                        totalccount = _selectedKwdUuidList.Count;
                        // The selection is handled in the lists returned for a size of 10000. Each
                        // list feeds one IN query for group uuids and one updateUrl call.
                        splictUuids = MyTools.splitStringList(_selectedKwdUuidList, 10000);
                        // The column name comes from the enum member's name via ToString, so the
                        // enum member name must match the stored column name.
                        sqlWhere.ColumnName = EKeyWord.KeyWorduuid.ToString();
                        sqlWhere.Search = SearchSign.Contain;
                        break;
                    case AdvancedEditMaterialType.Idea:
                        totalccount = _selectedIdeaUuidList.Count;
                        splictUuids = MyTools.splitStringList(_selectedIdeaUuidList, 10000);
                        sqlWhere.ColumnName = EIdea.Ideauuid.ToString();
                        sqlWhere.Search = SearchSign.Contain;
                        break;
                    case AdvancedEditMaterialType.Extraidea:
                        totalccount = _selectedExtraideaUuidList.Count;
                        splictUuids = MyTools.splitStringList(_selectedExtraideaUuidList, 10000);
                        sqlWhere.ColumnName = EExtraidea.Extraideauuid.ToString();
                        sqlWhere.Search = SearchSign.Contain;
                        break;
                    default:
                        break;
                }

                // Counts the uuids already passed through updateUrl, whether or not their chunk
                // was saved.
                int finishCount = 0;
                // The numeric progress argument is always 0; the count appears only in the message
                // text.
                _showStateProgress.ReportProgress(0, string.Format("正在替换 {0}/{1}", finishCount, totalccount));
                foreach (List<string> splictUuid in splictUuids)
                {
                    var groupUuidList = new List<string>();
                    // The same SqlWhere is reused for every chunk; only its Value changes.
                    sqlWhere.Value = splictUuid.ToArray();
                    // The group lookup reads the stored rows for this chunk before updateUrl edits
                    // them. URL edits do not change an item's group, so the order does not alter
                    // the result.
                    switch (materialType)
                    {
                        case AdvancedEditMaterialType.Keyword:
                            groupUuidList = BKeyWord.GetDistinctGroupUuids(aDbkey, new List<SqlWhere>() { sqlWhere });
                            break;
                        case AdvancedEditMaterialType.Idea:
                            groupUuidList = BIdea.GetDistinctGroupUuids(aDbkey, new List<SqlWhere>() { sqlWhere });
                            break;
                        case AdvancedEditMaterialType.Extraidea:
                            groupUuidList = BExtraidea.GetDistinctGroupUuids(aDbkey, new List<SqlWhere>() { sqlWhere });
                            break;
                        default:
                            break;
                    }

                    // Groups are gathered across all chunks without duplicates so the account tree
                    // is refreshed once, for exactly these groups.
                    foreach (string groupUuid in groupUuidList)
                    {
                        // Contains on a List scans the whole list, so this check costs more as the
                        // collected group count grows.
                        if (!groupUuids.Contains(groupUuid))
                        {
                            groupUuids.Add(groupUuid);
                        }
                    }

                    // updateUrl may return without saving because of invalid input, no matching
                    // item, a declined confirmation, or no idea URL type checked. finishCount
                    // still advances by the chunk size, and any prompt can appear once per chunk.
                    updateUrl(splictUuid);

                    // Adds the size of this chunk. For chunk sizes 10000, 10000 and 5000, the
                    // reports read 10000/25000, 20000/25000 and 25000/25000.
                    finishCount += splictUuid.Count;
                    _showStateProgress.ReportProgress(0, string.Format("正在替换 {0}/{1}", finishCount, totalccount));
                }

                // The format string has no placeholders, so the two count arguments are not shown
                // and the message appears unchanged.
                _showStateProgress.ReportProgress(0, string.Format("账户数据更新中...", finishCount, totalccount));

                // The account is fetched only to get its Accountuuid, which identifies the tree
                // whose group nodes are refreshed.
                MAccount account = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
                // Only the groups collected above are refreshed in the account view.
                MyApplication.C_Account.NodesGroupUpdate(aDbkey, account.Accountuuid, groupUuids);

                // Only the view for the edited material type has its button state refreshed.
                switch (materialType)
                {
                    case AdvancedEditMaterialType.Keyword:
                        MyApplication.C_KeyWord.UpdateButtonState();
                        break;
                    case AdvancedEditMaterialType.Idea:
                        MyApplication.C_Idea.UpdateButtonState();
                        break;
                    case AdvancedEditMaterialType.Extraidea:
                        MyApplication.C_Extraidea.UpdateButtonState();
                        break;
                    default:
                        break;
                }
            });

            // ShowDialog is modal, so execution here waits until the progress dialog closes.
            _showStateProgress.ShowDialog(ParentForm);


            // Runs after the progress dialog returns and sets OK even if every chunk was skipped
            // by a failed check or a declined confirmation.
            MyTools.FormClose(this);
            DialogResult = DialogResult.OK;
        }

        #region basefunction
        /// <summary>
        /// 检测url是否存在该name
        /// </summary>
        /// <param name="url"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool isExistParamName(string url, string name)
        {
            int index = url.IndexOf('?');
            if (index < 0)
            {
                return false;
            }
            // Only text after the first '?' is parsed. A URL ending in '?' yields an empty query
            // and therefore no names.
            string paramsStr = index < url.Length - 1 ? url.Substring(index + 1) : string.Empty;
            // ParseQueryString decodes the query, so the comparison below is against decoded,
            // case-sensitive names. A bare token without '=' parses under a null key and never
            // matches.
            NameValueCollection nvs = HttpUtility.ParseQueryString(paramsStr);
            // Keys are compared with ==, which is ordinal and case-sensitive, so "Y" does not
            // match "y".
            foreach (string nameStr in nvs.Keys)
            {
                if (nameStr == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 删除参数
        /// </summary>
        /// <param name="url"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private string deleteParam(string url, string name)
        {
            // A URL with no '?' has nothing to remove and is returned as given.
            int index = url.IndexOf('?');
            if (index < 0)
            {
                return url;
            }

            string paramsStr = index < url.Length - 1 ? url.Substring(index + 1) : string.Empty;
            // Repeated names are grouped under one key by the parse, so a single Remove clears all
            // their values.
            NameValueCollection nvs = HttpUtility.ParseQueryString(paramsStr);

            // The loop walks a copy, so removing from nvs does not alter the collection being
            // enumerated. Every value of a repeated name goes at once.
            var removeList = new NameValueCollection(nvs);
            foreach (string nameStr in removeList.Keys)
            {
                if (nameStr == name)
                {
                    nvs.Remove(nameStr);
                }
            }

            //返回url
            if (nvs.Count > 0)
            {
                // nvs.ToString() rebuilds and URL-encodes the whole query, so the remaining
                // parameters may come back encoded differently from the input.
                string paramsmodify = nvs.ToString();
                var result = url.Substring(0, index + 1) + paramsmodify;
                return result;
            }

            return url.Substring(0, index);
        }

        /// <summary>
        /// 关键词包含该参数名模板的数量
        /// </summary>
        /// <param name="matchingKeywords"></param>
        /// <param name="paramName"></param>
        /// <returns></returns>
        private int keywordContainParamNameCount(List<MKeyWord> matchingKeywords, string paramName)
        {
            // A keyword counts when any checked URL type contains the parameter name, and is
            // counted once even if both do.
            return matchingKeywords.FindAll(m => cbVisitUrl.Checked && isExistParamName(m.VisitUrl, paramName) || cbMobileVisitUrl.Checked && isExistParamName(m.MobileVisitUrl, paramName)).Count;
        }

        /// <summary>
        /// Each idea is counted once even if several checked fields contain the parameter.
        /// </summary>
        private int ideaContainParamNameCount(List<MIdea> matchingIdeas, string paramName)
        {
            // Fields are tested in a fixed order and the first match stops the checks for that
            // idea. Unchecked fields are never parsed.
            return matchingIdeas.FindAll(m =>
            {
                if (cbShowUrl.Checked && isExistParamName(m.ShowUrl, paramName)) { return true; }
                if (cbVisitUrl.Checked && isExistParamName(m.VisitUrl, paramName)) { return true; }
                if (cbMobileShowUrl.Checked && isExistParamName(m.MobileShowUrl, paramName)) { return true; }
                if (cbMobileVisitUrl.Checked && isExistParamName(m.MobileVisitUrl, paramName)) { return true; }
                return false;
            }).Count;
        }

        /// <summary>
        /// Counts extra ads that hold the parameter in a checked and present location. A sub-link
        /// counts only if its slot has a non-empty Name, and the picture URL counts only if
        /// PicList[0].Pic is non-empty.
        /// </summary>
        private int extraideaContainParamNameCount(List<MExtraidea> matchingExtraideas, string paramName)
        {
            return matchingExtraideas.FindAll(m =>
            {
                // Exactly five sub-link slots are read, matching the fixed count used by every
                // extra-ad edit and by saveExtraidea.
                for (int index = 0; index < 5; index++)
                {
                    if (cbSubchain.Checked && !string.IsNullOrEmpty(m.SubchainList[index].Name) && isExistParamName(m.SubchainList[index].Url, paramName)) { return true; }
                }
                // Reached only when no sub-link matched. The picture check is the last chance for
                // this extra ad to be counted.
                return cbPic.Checked && !string.IsNullOrEmpty(m.PicList[0].Pic) && isExistParamName(m.PicList[0].PicUrl, paramName);
            }).Count;
        }

        /// <summary>
        /// 关键词含有该文本数量
        /// </summary>
        /// <param name="matchingKeywords"></param>
        /// <param name="text"></param>
        private int keywordContainTextCount(List<MKeyWord> matchingKeywords, string text)
        {
            // && binds tighter than ||, so a keyword counts when either checked field contains the
            // text. A keyword where both fields match is still counted once.
            return matchingKeywords.FindAll(m => cbVisitUrl.Checked && m.VisitUrl.Contains(text) || cbMobileVisitUrl.Checked && m.MobileVisitUrl.Contains(text)).Count;
        }

        /// <summary>
        /// idea中的url存在该文本的数量
        /// </summary>
        /// <param name="matchingIdeas"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private int ideaUrlContainTextCount(List<MIdea> matchingIdeas, string text)
        {
            // Only checked URL types are searched, and an idea is counted once however many fields
            // match.
            return matchingIdeas.FindAll(m =>
            {
                // string.Contains is ordinal and case-sensitive. Each checked field must be
                // non-null or the call throws.
                if (cbVisitUrl.Checked && m.VisitUrl.Contains(text)) { return true; }
                if (cbShowUrl.Checked && m.ShowUrl.Contains(text)) { return true; }
                if (cbMobileVisitUrl.Checked && m.MobileVisitUrl.Contains(text)) { return true; }
                if (cbMobileShowUrl.Checked && m.MobileShowUrl.Contains(text)) { return true; }
                return false;
            }).Count;
        }

        /// <summary>
        /// Used only to size the replace confirmation. It decides whether showConfirm prompts or
        /// warns, but not which URLs are changed.
        /// </summary>
        private int extraideaUrlContainTextCount(List<MExtraidea> matchingExtraideas, string text)
        {
            // Only named sub-links are searched; the picture URL does not add to this count.
            return matchingExtraideas.FindAll(m =>
            {
                for (int index = 0; index < 5; index++)
                {
                    // Only named slots are tested, the same rule the edit methods use to decide
                    // which sub-links to rewrite.
                    if (!string.IsNullOrEmpty(m.SubchainList[index].Name) && m.SubchainList[index].Url.Contains(text)) { return true; }
                }
                return false;
            }).Count;
        }
        #endregion

        /// <summary>
        /// Loads one chunk of items, checks the input for the selected mode, then applies that mode
        /// and saves. Any failed check shows a warning and leaves this chunk unchanged.
        /// </summary>
        private void updateUrl(List<string> uuids)
        {
            // For ideas at least one URL type must be checked. Otherwise nothing in the chunk is
            // touched.
            if (materialType == AdvancedEditMaterialType.Idea && !cbVisitUrl.Checked && !cbShowUrl.Checked && !cbMobileShowUrl.Checked && !cbMobileVisitUrl.Checked)
            {
                // The warning is shown and the chunk is skipped before any database read.
                MyControlDelegate.MyMessageDialogShowDialog(this, "提示", "请选择需要修改的URL类型", DialogType.WARNING, MessageBoxButtons.OK);
                return;
            }

            // Start empty so the mode methods receive an empty list, rather than null, for types
            // that are not loaded.
            List<MKeyWord> matchingKeywords = new List<MKeyWord>();
            List<MIdea> matchingIdeas = new List<MIdea>();
            List<MExtraidea> matchingExtraideas = new List<MExtraidea>();

            // Loads the full stored records for this chunk's uuids. The edit methods change these
            // objects in place and pass them to the save methods.
            switch (materialType)
            {
                case AdvancedEditMaterialType.Keyword:
                    matchingKeywords = BKeyWord.GetKeywordByKeyworduuids(aDbkey, uuids);
                    break;
                case AdvancedEditMaterialType.Idea:
                    matchingIdeas = BIdea.GetIdeaByIDs(aDbkey, uuids);
                    break;
                case AdvancedEditMaterialType.Extraidea:
                    matchingExtraideas = BExtraidea.GetExtraideaByIDs(aDbkey, uuids);
                    break;
                default:
                    break;
            }

            // The radios are tested in a fixed order: set all, replace, prefix/suffix, delete
            // parameter. Only the first checked mode runs.
            if (radioSetAll.Checked)
            {
                // validateDomain returning empty means the text is rejected. The setAll methods
                // call it again and write that returned value, not the raw text.
                if (string.IsNullOrEmpty(BizUrlUtils.validateDomain(tbSetAll.Text)))
                {
                    MyControlDelegate.MyMessageDialogShowDialog(this, "提示", "请输入正确的URL", DialogType.WARNING, MessageBoxButtons.OK);
                    MyControlDelegate.Control_Focus(tbSetAll);
                    return;
                }

                switch (materialType)
                {
                    case AdvancedEditMaterialType.Keyword:
                        setAllKeywordVisitUrl(matchingKeywords);
                        break;
                    case AdvancedEditMaterialType.Idea:
                        setAllIdeaUrl(matchingIdeas);
                        break;
                    case AdvancedEditMaterialType.Extraidea:
                        setAllExtraideaUrl(matchingExtraideas);
                        break;
                    default:
                        break;
                }
            }
            else if (radioReplace.Checked)
            {
                // Only the original text must be non-empty. An empty tbNew is allowed, and in that
                // case every occurrence of the original text is removed.
                if (string.IsNullOrEmpty(tbOrigin.Text))
                {
                    MyControlDelegate.MyMessageDialogShowDialog(this, "提示", "请输入正确的文本", DialogType.WARNING, MessageBoxButtons.OK);
                    MyControlDelegate.Control_Focus(tbOrigin);
                    return;
                }

                switch (materialType)
                {
                    case AdvancedEditMaterialType.Keyword:
                        replaceKeywordVisitUrl(matchingKeywords);
                        break;
                    case AdvancedEditMaterialType.Idea:
                        replaceIdeaUrl(matchingIdeas);
                        break;
                    case AdvancedEditMaterialType.Extraidea:
                        replaceExtraideaUrl(matchingExtraideas);
                        break;
                    default:
                        break;
                }
            }
            else if (radioPreSuf.Checked)
            {
                // Repeats the check made in btnCommit_Click, so it fails only if the text is
                // emptied after the commit starts.
                if (string.IsNullOrEmpty(tbPreSuf.Text))
                {
                    MyControlDelegate.MyMessageDialogShowDialog(this, "提示", "请输入正确的文本", DialogType.WARNING, MessageBoxButtons.OK);
                    MyControlDelegate.Control_Focus(tbPreSuf);
                    return;
                }

                switch (materialType)
                {
                    case AdvancedEditMaterialType.Keyword:
                        preSufKeywordVisitUrl(matchingKeywords);
                        break;
                    case AdvancedEditMaterialType.Idea:
                        preSufIdeaUrl(matchingIdeas);
                        break;
                    case AdvancedEditMaterialType.Extraidea:
                        preSufExtraideaUrl(matchingExtraideas);
                        break;
                    default:
                        break;
                }
            }
            else if (radioDeleteParam.Checked)
            {
                // The parameter name must be non-empty. It is matched exactly against decoded
                // names by isExistParamName and deleteParam.
                if (string.IsNullOrEmpty(tbDeleteParam.Text))
                {
                    MyControlDelegate.MyMessageDialogShowDialog(this, "提示", "请输入正确的参数", DialogType.WARNING, MessageBoxButtons.OK);
                    MyControlDelegate.Control_Focus(tbDeleteParam);
                    return;
                }

                switch (materialType)
                {
                    case AdvancedEditMaterialType.Keyword:
                        deleteParamKeywordVisitUrl(matchingKeywords);
                        break;
                    case AdvancedEditMaterialType.Idea:
                        deleteParamIdeaUrl(matchingIdeas);
                        break;
                    case AdvancedEditMaterialType.Extraidea:
                        deleteParamExtraideaUrl(matchingExtraideas);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Reached for any state other than the four radios above, which normally means
                // radioDeleteAll is checked.
                switch (materialType)
                {
                    // The delete-all methods read no text box, so this branch has no input check.
                    case AdvancedEditMaterialType.Keyword:
                        deleteAllKeywordVisitUrl(matchingKeywords);
                        break;
                    case AdvancedEditMaterialType.Idea:
                        deleteAllIdeaUrl(matchingIdeas);
                        break;
                    case AdvancedEditMaterialType.Extraidea:
                        deleteAllExtraideaUrl(matchingExtraideas);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Set-all asks for no confirmation; every loaded keyword gets the validated URL in each
        /// checked field.
        /// </summary>
        private void setAllKeywordVisitUrl(List<MKeyWord> matchingKeywords)
        {
            // Validated once per call, so every keyword in the chunk receives the same string.
            string newUrl = BizUrlUtils.validateDomain(tbSetAll.Text);

            // A keyword whose fields are both unchecked is left unchanged but is still passed to
            // saveKeyword.
            matchingKeywords.ForEach(k =>
            {
                if (cbVisitUrl.Checked)
                {
                    k.VisitUrl = newUrl;
                }

                if (cbMobileVisitUrl.Checked)
                {
                    k.MobileVisitUrl = newUrl;
                }
            });

            saveKeyword(matchingKeywords);
        }

        /// <summary>
        /// The same validated string is written to the show and visit fields alike, for desktop and
        /// mobile, as each box allows.
        /// </summary>
        private void setAllIdeaUrl(List<MIdea> matchingIdeas)
        {
            string newUrl = BizUrlUtils.validateDomain(tbSetAll.Text);

            matchingIdeas.ForEach(m =>
            {
                if (cbShowUrl.Checked)
                {
                    m.ShowUrl = newUrl;
                }

                if (cbVisitUrl.Checked)
                {
                    m.VisitUrl = newUrl;
                }

                if (cbMobileVisitUrl.Checked)
                {
                    m.MobileVisitUrl = newUrl;
                }

                if (cbMobileShowUrl.Checked)
                {
                    m.MobileShowUrl = newUrl;
                }
            });

            saveIdea(matchingIdeas);
        }

        /// <summary>
        /// Extra ads are expected to hold at least five SubchainList entries and one PicList entry.
        /// Fewer throws ArgumentOutOfRangeException here and in the other extra-ad methods.
        /// </summary>
        private void setAllExtraideaUrl(List<MExtraidea> matchingExtraideas)
        {
            // The same string goes to every named sub-link and to the picture URL, as the
            // checkboxes allow.
            string newUrl = BizUrlUtils.validateDomain(tbSetAll.Text);

            // Slots with an empty Name are skipped by the loop below and keep their URL.
            matchingExtraideas.ForEach(m =>
            {
                if (cbSubchain.Checked)
                {
                    // Only sub-links with a non-empty Name are changed; unnamed slots keep their
                    // URL.
                    for (int index = 0; index < 5; index++)
                    {
                        if (!string.IsNullOrEmpty(m.SubchainList[index].Name))
                        {
                            m.SubchainList[index].Url = newUrl;
                        }
                    }
                }

                // The picture URL is changed only when a picture is present.
                if (cbPic.Checked && !string.IsNullOrEmpty(m.PicList[0].Pic))
                {
                    m.PicList[0].PicUrl = newUrl;
                }
            });

            saveExtraidea(matchingExtraideas);
        }

        /// <summary>
        /// The count only sizes the confirmation. After Yes, Replace runs on every checked field of
        /// every loaded keyword; where the text is absent, Replace returns the field unchanged
        /// before AddHttpHeader is applied.
        /// </summary>
        private void replaceKeywordVisitUrl(List<MKeyWord> matchingKeywords)
        {
            string originText = tbOrigin.Text;
            string newText = tbNew.Text;

            int showCount = keywordContainTextCount(matchingKeywords, originText);
            // A declined confirmation or zero matches returns before any change, so nothing in
            // this chunk is saved.
            if (!showConfirm(showCount)) return;

            matchingKeywords.ForEach(k =>
            {
                if (cbVisitUrl.Checked)
                {
                    k.VisitUrl = MyTools.AddHttpHeader(k.VisitUrl.Replace(originText, newText));
                }

                if (cbMobileVisitUrl.Checked)
                {
                    k.MobileVisitUrl = MyTools.AddHttpHeader(k.MobileVisitUrl.Replace(originText, newText));
                }
            });

            saveKeyword(matchingKeywords);
        }

        /// <summary>
        /// Works like replaceKeywordVisitUrl over the four idea URL fields, each gated by its
        /// checkbox.
        /// </summary>
        private void replaceIdeaUrl(List<MIdea> matchingIdeas)
        {
            string originText = tbOrigin.Text;
            string newText = tbNew.Text;

            // Counted over the checked fields only, so the prompt counts ideas, not fields.
            int showCount = ideaUrlContainTextCount(matchingIdeas, originText);
            if (!showConfirm(showCount)) return;

            matchingIdeas.ForEach(i =>
            {
                if (cbVisitUrl.Checked)
                {
                    i.VisitUrl = MyTools.AddHttpHeader(i.VisitUrl.Replace(originText, newText));
                }

                if (cbShowUrl.Checked)
                {
                    i.ShowUrl = MyTools.AddHttpHeader(i.ShowUrl.Replace(originText, newText));
                }

                if (cbMobileVisitUrl.Checked)
                {
                    i.MobileVisitUrl = MyTools.AddHttpHeader(i.MobileVisitUrl.Replace(originText, newText));
                }

                if (cbMobileShowUrl.Checked)
                {
                    i.MobileShowUrl = MyTools.AddHttpHeader(i.MobileShowUrl.Replace(originText, newText));
                }
            });

            saveIdea(matchingIdeas);
        }

        /// <summary>
        /// Works like the other replace methods. Sub-links need a non-empty Name, and the picture
        /// URL needs a present picture.
        /// </summary>
        private void replaceExtraideaUrl(List<MExtraidea> matchingExtraideas)
        {
            string originText = tbOrigin.Text;
            string newText = tbNew.Text;

            // A match only in the picture URL does not raise this count. If the picture URL is the
            // only match, the zero-count warning is shown and the chunk is skipped.
            int showCount = extraideaUrlContainTextCount(matchingExtraideas, originText);
            if (!showConfirm(showCount)) return;

            matchingExtraideas.ForEach(m =>
            {
                if (cbSubchain.Checked)
                {
                    for (int index = 0; index < 5; index++)
                    {
                        if (!string.IsNullOrEmpty(m.SubchainList[index].Name))
                        {
                            m.SubchainList[index].Url = MyTools.AddHttpHeader(m.SubchainList[index].Url.Replace(originText, newText));
                        }
                    }
                }

                if (cbPic.Checked && !string.IsNullOrEmpty(m.PicList[0].Pic))
                {
                    m.PicList[0].PicUrl = MyTools.AddHttpHeader(m.PicList[0].PicUrl.Replace(originText, newText));
                }
            });

            saveExtraidea(matchingExtraideas);
        }

        /// <summary>
        /// Inserts preText after a leading HTTP or HTTPS protocol constant so the scheme stays
        /// first. With neither protocol present, preText goes at the very start of the URL.
        /// </summary>
        private string dealwithPreSufText(string preText, string url)
        {
            // The HTTP constant is tested before the HTTPS one, and the first match wins.
            string protocol = string.Empty;
            if (url.StartsWith(CpcConstants.HTTP_URL_PROTOCOL))
            {
                protocol = CpcConstants.HTTP_URL_PROTOCOL;
            }
            else if (url.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
            {
                protocol = CpcConstants.HTTPS_URL_PROTOCOL;
            }

            // protocol is empty when nothing matched, so Substring(0) keeps the whole URL.
            var result = protocol + preText + url.Substring(protocol.Length);
            return result;
        }

        /// <summary>
        /// Prefix/suffix mode asks for no confirmation. The text is added to every checked field of
        /// every loaded keyword, even when the field is empty.
        /// </summary>
        private void preSufKeywordVisitUrl(List<MKeyWord> matchingKeywords)
        {
            string preSufText = tbPreSuf.Text;
            matchingKeywords.ForEach(k =>
            {
                if (cbVisitUrl.Checked)
                {
                    // A suffix is appended to the full URL, after any query string. A prefix goes
                    // after the scheme via dealwithPreSufText.
                    k.VisitUrl = MyTools.AddHttpHeader(radioPre.Checked ? dealwithPreSufText(preSufText, k.VisitUrl) : k.VisitUrl + preSufText);
                }

                if (cbMobileVisitUrl.Checked)
                {
                    k.MobileVisitUrl = MyTools.AddHttpHeader(radioPre.Checked ? dealwithPreSufText(preSufText, k.MobileVisitUrl) : k.MobileVisitUrl + preSufText);
                }
            });

            saveKeyword(matchingKeywords);
        }

        /// <summary>
        /// Same as the keyword version across the four idea fields, each gated by its checkbox.
        /// </summary>
        private void preSufIdeaUrl(List<MIdea> matchingIdeas)
        {
            string preSufText = tbPreSuf.Text;
            matchingIdeas.ForEach(i =>
            {
                if (cbVisitUrl.Checked)
                {
                    i.VisitUrl = MyTools.AddHttpHeader(radioPre.Checked ? dealwithPreSufText(preSufText, i.VisitUrl) : i.VisitUrl + preSufText);
                }

                if (cbShowUrl.Checked)
                {
                    i.ShowUrl = MyTools.AddHttpHeader(radioPre.Checked ? dealwithPreSufText(preSufText, i.ShowUrl) : i.ShowUrl + preSufText);
                }

                if (cbMobileVisitUrl.Checked)
                {
                    i.MobileVisitUrl = MyTools.AddHttpHeader(radioPre.Checked ? dealwithPreSufText(preSufText, i.MobileVisitUrl) : i.MobileVisitUrl + preSufText);
                }

                if (cbMobileShowUrl.Checked)
                {
                    i.MobileShowUrl = MyTools.AddHttpHeader(radioPre.Checked ? dealwithPreSufText(preSufText, i.MobileShowUrl) : i.MobileShowUrl + preSufText);
                }
            });


            saveIdea(matchingIdeas);
        }

        /// <summary>
        /// Named sub-links and a present picture receive the text; unnamed slots and a missing
        /// picture keep their URL.
        /// </summary>
        private void preSufExtraideaUrl(List<MExtraidea> matchingExtraideas)
        {
            string preSufText = tbPreSuf.Text;
            matchingExtraideas.ForEach(m =>
            {
                if (cbSubchain.Checked)
                {
                    for (int index = 0; index < 5; index++)
                    {
                        if (!string.IsNullOrEmpty(m.SubchainList[index].Name))
                        {
                            m.SubchainList[index].Url = MyTools.AddHttpHeader(radioPre.Checked ? dealwithPreSufText(preSufText, m.SubchainList[index].Url) : m.SubchainList[index].Url + preSufText);
                        }
                    }
                }

                if (cbPic.Checked && !string.IsNullOrEmpty(m.PicList[0].Pic))
                {
                    m.PicList[0].PicUrl = MyTools.AddHttpHeader(radioPre.Checked ? dealwithPreSufText(preSufText, m.PicList[0].PicUrl) : m.PicList[0].PicUrl + preSufText);
                }
            });

            saveExtraidea(matchingExtraideas);
        }

        /// <summary>
        /// Counts keywords carrying the parameter in a checked field and asks for confirmation.
        /// After Yes, every checked field of every loaded keyword passes through deleteParam,
        /// including fields without the parameter.
        /// </summary>
        private void deleteParamKeywordVisitUrl(List<MKeyWord> matchingKeywords)
        {
            string deleteParamName = tbDeleteParam.Text;
            // Zero matches make showConfirm warn and return false, so the chunk is left untouched.
            int lessCount = keywordContainParamNameCount(matchingKeywords, deleteParamName);

            if (!showConfirm(lessCount)) return;

            matchingKeywords.ForEach(k =>
            {
                if (cbVisitUrl.Checked)
                {
                    // A field without '?' is returned unchanged by deleteParam before
                    // AddHttpHeader is applied.
                    string s = deleteParam(k.VisitUrl, deleteParamName);
                    k.VisitUrl = MyTools.AddHttpHeader(s);

                }

                if (cbMobileVisitUrl.Checked)
                {
                    k.MobileVisitUrl = MyTools.AddHttpHeader(deleteParam(k.MobileVisitUrl, deleteParamName));
                }
            });

            saveKeyword(matchingKeywords);
        }

        /// <summary>
        /// Same flow as deleteParamKeywordVisitUrl over the four idea fields.
        /// </summary>
        private void deleteParamIdeaUrl(List<MIdea> matchingIdeas)
        {
            string deleteParamName = tbDeleteParam.Text;
            int lessCount = ideaContainParamNameCount(matchingIdeas, deleteParamName);

            if (!showConfirm(lessCount)) return;

            matchingIdeas.ForEach(i =>
            {
                if (cbVisitUrl.Checked)
                {
                    i.VisitUrl = MyTools.AddHttpHeader(deleteParam(i.VisitUrl, deleteParamName));
                }

                if (cbShowUrl.Checked)
                {
                    i.ShowUrl = MyTools.AddHttpHeader(deleteParam(i.ShowUrl, deleteParamName));
                }

                if (cbMobileVisitUrl.Checked)
                {
                    i.MobileVisitUrl = MyTools.AddHttpHeader(deleteParam(i.MobileVisitUrl, deleteParamName));
                }

                if (cbMobileShowUrl.Checked)
                {
                    i.MobileShowUrl = MyTools.AddHttpHeader(deleteParam(i.MobileShowUrl, deleteParamName));
                }
            });

            saveIdea(matchingIdeas);
        }

        /// <summary>
        /// Same flow for extra ads, limited to named sub-links and to the picture URL when a
        /// picture is present.
        /// </summary>
        private void deleteParamExtraideaUrl(List<MExtraidea> matchingExtraideas)
        {
            string deleteParamName = tbDeleteParam.Text;
            int lessCount = extraideaContainParamNameCount(matchingExtraideas, deleteParamName);

            if (!showConfirm(lessCount)) return;

            matchingExtraideas.ForEach(m =>
            {
                if (cbSubchain.Checked)
                {
                    for (int index = 0; index < 5; index++)
                    {
                        if (!string.IsNullOrEmpty(m.SubchainList[index].Name))
                        {
                            m.SubchainList[index].Url = MyTools.AddHttpHeader(deleteParam(m.SubchainList[index].Url, deleteParamName));
                        }
                    }
                }

                if (cbPic.Checked && !string.IsNullOrEmpty(m.PicList[0].Pic))
                {
                    m.PicList[0].PicUrl = MyTools.AddHttpHeader(deleteParam(m.PicList[0].PicUrl, deleteParamName));
                }
            });

            saveExtraidea(matchingExtraideas);
        }

        /// <summary>
        /// Delete-all asks for no confirmation and empties each checked field of every loaded
        /// keyword.
        /// </summary>
        private void deleteAllKeywordVisitUrl(List<MKeyWord> matchingKeywords)
        {
            matchingKeywords.ForEach(k =>
            {
                if (cbVisitUrl.Checked)
                {
                    k.VisitUrl = string.Empty;
                }

                if (cbMobileVisitUrl.Checked)
                {
                    k.MobileVisitUrl = string.Empty;
                }
            });

            saveKeyword(matchingKeywords);
        }

        /// <summary>
        /// Each checked idea URL field becomes an empty string. saveIdea then recomputes the repeat
        /// tag with the emptied ShowUrl and VisitUrl.
        /// </summary>
        private void deleteAllIdeaUrl(List<MIdea> matchingIdeas)
        {
            matchingIdeas.ForEach(i =>
            {
                if (cbVisitUrl.Checked)
                {
                    i.VisitUrl = string.Empty;
                }

                if (cbShowUrl.Checked)
                {
                    i.ShowUrl = string.Empty;
                }

                if (cbMobileShowUrl.Checked)
                {
                    i.MobileShowUrl = string.Empty;
                }

                if (cbMobileVisitUrl.Checked)
                {
                    i.MobileVisitUrl = string.Empty;
                }
            });

            saveIdea(matchingIdeas);
        }

        private void deleteAllExtraideaUrl(List<MExtraidea> matchingExtraideas)
        {
            matchingExtraideas.ForEach(m =>
            {
                if (cbSubchain.Checked)
                {
                    // All five sub-link URLs are cleared whether or not the slot has a Name.
                    m.SubchainList[0].Url = m.SubchainList[1].Url = m.SubchainList[2].Url = m.SubchainList[3].Url = m.SubchainList[4].Url = string.Empty;
                }

                // Unlike the other modes, the picture URL is cleared without checking that a
                // picture is present.
                if (cbPic.Checked)
                {
                    m.PicList[0].PicUrl = string.Empty;
                }
            });

            saveExtraidea(matchingExtraideas);
        }

        /// <summary>
        /// Runs per keyword in this order: column tags, GetTag, then optional validation. The two
        /// database writes come only after all keywords are prepared, and cache eviction comes
        /// last.
        /// </summary>
        private void saveKeyword(List<MKeyWord> matchingKeywords)
        {
            //修改数据
            foreach (MKeyWord keyword in matchingKeywords)
            {
                // Comparison with the backup decides the column state. A keyword whose URL was set
                // back to its original value ends up UnChanged.
                if (OnlineType.Add != keyword.Tag)
                {
                    // A column is Modify only while it differs from its backup, so editing a URL
                    // back to its original value restores Normal. Items tagged Add skip this
                    // because they are new.
                    keyword.VisitUrlTag = keyword.VisitUrlBackup == keyword.VisitUrl ? ColumnState.UnChanged : ColumnState.Changed;
                    keyword.MobileVisitUrlTag = keyword.MobileVisitUrlBackup == keyword.MobileVisitUrl ? ColumnState.UnChanged : ColumnState.Changed;
                }

                // Called after both URL column tags are set for this keyword.
                RENNOTIA.Bll.ModelService.KeywordValue.GetTag(keyword);
                // Validation is skipped when parameters or whole URLs are being deleted, so
                // LocalState keeps its previous value in those modes.
                if (!radioDeleteParam.Checked && !radioDeleteAll.Checked)
                {
                    keyword.LocalState = RENNOTIA.Bll.ModelService.KeywordValue.Validate(keyword, BAccount.CurrentAccount.domains);
                }
            }

            // Desktop and mobile visit URLs are written by two separate calls.
            BKeyWord.UpdateUrl(aDbkey, matchingKeywords, null);
            BKeyWord.UpdateMobileVisitUrl(aDbkey, matchingKeywords, null);
            foreach (MKeyWord keyword in matchingKeywords)
            {
                // Each saved keyword is removed from bindingDataKey under a lock on that
                // dictionary. Other code touching bindingDataKey has to take the same lock.
                if (BKeyWord.bindingDataKey != null)
                {
                    lock (BKeyWord.bindingDataKey)
                    {
                        if (BKeyWord.bindingDataKey.ContainsKey(keyword.KeyWorduuid))
                        {
                            BKeyWord.bindingDataKey.Remove(keyword.KeyWorduuid);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prepares each idea, writes the URLs, re-runs repeat validation for the old and new
        /// repeat tags, and then evicts every idea sharing those tags from bindingDataKey.
        /// </summary>
        private void saveIdea(List<MIdea> matchingIdeas)
        {
            BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
            // Both sets hold RepeatTag values as strings because DataValidation and
            // GetIdeaUuidsByRepeatTags take string arrays.
            HashSet<string> oldRepeatTags = new HashSet<string>();
            HashSet<string> newRepeatTags = new HashSet<string>();
            // Holds each touched group once; it is passed to DataValidation to limit the repeat
            // check to these groups.
            HashSet<string> groupUuids = new HashSet<string>();

            foreach (MIdea idea in matchingIdeas)
            {
                if (OnlineType.Add != idea.Tag)
                {
                    idea.VisitUrlTag = idea.VisitUrl == idea.VisitUrlBackup ? ColumnState.UnChanged : ColumnState.Changed;
                    idea.ShowUrlTag = idea.ShowUrl == idea.ShowUrlBackup ? ColumnState.UnChanged : ColumnState.Changed;
                    idea.MobileVisitUrlTag = idea.MobileVisitUrl == idea.MobileVisitUrlBackup ? ColumnState.UnChanged : ColumnState.Changed;
                    idea.MobileShowUrlTag = idea.MobileShowUrl == idea.MobileShowUrlBackup ? ColumnState.UnChanged : ColumnState.Changed;
                }

                if (!groupUuids.Contains(idea.Groupuuid))
                {
                    groupUuids.Add(idea.Groupuuid);
                }

                // The repeat tag is derived from group, title, both descriptions, ShowUrl and
                // VisitUrl, so a URL edit can move the idea into or out of a duplicate set. The
                // tags from before and after the edit are both collected.
                oldRepeatTags.Add(idea.RepeatTag.ToString());
                idea.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(idea.Groupuuid, idea.Title, idea.Description1, idea.Description2, idea.ShowUrl, idea.VisitUrl);
                newRepeatTags.Add(idea.RepeatTag.ToString());

                // Unlike saveKeyword, ideas are validated in every mode, including parameter and
                // full deletion.
                RENNOTIA.Bll.ModelService.IdeaValue.GetTag(idea);
                idea.LocalState = RENNOTIA.Bll.ModelService.IdeaValue.Validate(idea, BAccount.CurrentAccount.domains);
            }

            // The third argument is null here, as in the keyword and extra-ad saves.
            BIdea.UpdateUrl(aDbkey, matchingIdeas, null);
            // Repeat validation is given the touched groups plus the old and new tags. This covers
            // ideas that duplicated the old URL and ideas that now duplicate the new one. It runs
            // after UpdateUrl has written this chunk.
            BIdea.DataValidation(aDbkey, new List<string>(groupUuids).ToArray(), new List<string>(oldRepeatTags).ToArray(), new List<string>(newRepeatTags).ToArray(), new EValidationcolumn[] { EValidationcolumn.Repeat });

            // After the union, oldRepeatTags holds every old and new tag. Every idea carrying any
            // of them is removed from bindingDataKey, including ideas outside this chunk.
            oldRepeatTags.UnionWith(newRepeatTags);
            List<string> ideaUuids = BIdea.GetIdeaUuidsByRepeatTags(aDbkey, new List<string>(oldRepeatTags).ToArray());
            // Removal from bindingDataKey happens under a lock on the dictionary itself, and only
            // after the database update and validation.
            lock (BIdea.bindingDataKey)
            {
                foreach (string ideaUuid in ideaUuids)
                {
                    if (BIdea.bindingDataKey.ContainsKey(ideaUuid))
                    {
                        BIdea.bindingDataKey.Remove(ideaUuid);
                    }
                }
            }
        }

        /// <summary>
        /// Prepares each extra ad's column tags and validation state, writes the chunk with Update
        /// and then evicts the saved uuids from bindingDataKey.
        /// </summary>
        private void saveExtraidea(List<MExtraidea> matchingExtraideas)
        {
            BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
            HashSet<string> groupUuids = new HashSet<string>();

            foreach (MExtraidea extraidea in matchingExtraideas)
            {
                if (OnlineType.Add != extraidea.Tag)
                {
                    for (int index = 0; index < 5; index++)
                    {
                        // All five slots are compared with their backups, named or not.
                        extraidea.SubchainList[index].UrlTag = extraidea.SubchainList[index].Url == extraidea.SubchainList[index].UrlBackup ? ColumnState.UnChanged : ColumnState.Changed;
                    }
                    // Only the first picture entry is compared, matching the single PicList entry
                    // every edit method touches.
                    extraidea.PicList[0].PicUrlTag = extraidea.PicList[0].PicUrl == extraidea.PicList[0].PicUrlBackup ? ColumnState.UnChanged : ColumnState.Changed;
                }

                RENNOTIA.Bll.ModelService.ExtraideaValue.GetTag(extraidea);
                // Extra ads are validated in every mode, including parameter and full deletion.
                extraidea.LocalState = RENNOTIA.Bll.ModelService.ExtraideaValue.Validate(extraidea, BAccount.CurrentAccount.domains, new bool[0]);

                if (!groupUuids.Contains(extraidea.Groupuuid))
                {
                    groupUuids.Add(extraidea.Groupuuid);
                }
            }

            // bindingDataKey entries are removed only after Update has run for the chunk.
            BExtraidea.Update(aDbkey, matchingExtraideas, null);
            lock (BExtraidea.bindingDataKey)
            {
                foreach (MExtraidea extraidea in matchingExtraideas)
                {
                    if (BExtraidea.bindingDataKey.ContainsKey(extraidea.Extraideauuid))
                    {
                        BExtraidea.bindingDataKey.Remove(extraidea.Extraideauuid);
                    }
                }
            }
        }

        /// <summary>
        /// With matches, asks Yes/No using the count. Yes returns true, while No closes this dialog
        /// and returns false. With zero matches a warning is shown and false is returned, so the
        /// caller saves nothing.
        /// </summary>
        private bool showConfirm(int count)
        {
            if (count > 0)
            {
                // count is the single format argument to the prompt text, so the user sees how
                // many items matched.
                var result = MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt,
                    string.Format(AppErrors.MyAdvancedUrl_ChangeUrlPrompt, count),
                     DialogType.WARNING, MessageBoxButtons.YesNo);

                if (result == DialogResult.Yes)
                {
                    return true;
                }
                // Chunks saved before this one stay saved. The commit loop goes on to the next
                // chunk, which can prompt again.
                MyTools.FormClose(this);
                return false;
            }

            // Reached when count is zero or negative. The warning has only an OK button and the
            // chunk is not changed.
            MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt,
                     AppErrors.MyAdvancedUrl_EnsureIsRight_Content,
                     DialogType.WARNING, MessageBoxButtons.OK);
            return false;
        }

        #endregion

        #region 界面变化

        /// <summary>
        /// Wired to four of the five radios and fires both for the radio being unchecked and the
        /// one being checked. Only the inputs of the selected mode end up enabled.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            // radioDeleteAll is not wired to this handler. Checking it still runs this handler,
            // because the radio that loses its check raises CheckedChanged, and every input is
            // then disabled.
            tbSetAll.Enabled = radioSetAll.Checked;
            tbOrigin.Enabled = radioReplace.Checked;
            tbNew.Enabled = radioReplace.Checked;

            tbPreSuf.Enabled = radioPreSuf.Checked;
            // The prefix and suffix choice is usable only in prefix/suffix mode. Its Checked state
            // survives mode changes, and radioPre starts checked.
            radioPre.Enabled = radioPreSuf.Checked;
            radioSuf.Enabled = radioPreSuf.Checked;

            tbDeleteParam.Enabled = radioDeleteParam.Checked;

            // Clears the asterisk that btnCommit_Click shows for an empty prefix/suffix text.
            lblErrorShow.Visible = false;
        }


        /// <summary>
        /// Every text box is rewritten through the validator for the current material type.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            var textBox = sender as MyBaseTextBox;
            string text = string.Empty;
            // Saved before Text is replaced, because assigning Text moves the caret.
            var selectionStart = textBox.SelectionStart;

            // Every box, including the replace and parameter fields, uses the rule for the
            // dialog's material type. If materialType matches none of the cases, text stays empty
            // and the box is cleared.
            switch (materialType)
            {
                case AdvancedEditMaterialType.Keyword:
                    text = CpcValidator.changeCpcVisitUrl(textBox.Text);
                    break;
                case AdvancedEditMaterialType.Extraidea:
                    text = CpcExtraIdeaValidator.changeExtraIdeaChainUrl(textBox.Text);
                    break;
                case AdvancedEditMaterialType.Idea:
                    text = CpcIdeaValidator.changeShowUrlOrVisitUrl(textBox.Text);
                    break;
                default:
                    break;
            }
            textBox.Text = text;
            // The caret index is restored after replacing Text. If the normalized text is shorter,
            // TextBox clamps the position to the end.
            textBox.SelectionStart = selectionStart;

            lblErrorShow.Visible = false;
        }
        #endregion

        /// <summary>
        /// The container passed to each MyTextBox constructor. It is disposed in Dispose when the
        /// form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label_line;
        private MyButton btnCancel;
        private MyButton btnCommit;
        private MyTextBox tbDeleteParam;
        private Panel panel1;
        private RadioButton radioSuf;
        private RadioButton radioPre;
        private MyTextBox tbPreSuf;
        private Label label_ReplaceTo;
        private Label label_OriginalText;
        private MyTextBox tbNew;
        private MyTextBox tbOrigin;
        private MyTextBox tbSetAll;
        /// <summary>
        /// The five mode radios share this form as parent, so checking one unchecks the others.
        /// </summary>
        private RadioButton radioDeleteAll;
        private RadioButton radioDeleteParam;
        private RadioButton radioPreSuf;
        private RadioButton radioReplace;
        private RadioButton radioSetAll;
        private Label lblErrorShow;
        private Label label_ChangeSelected;
        /// <summary>
        /// The edit and count methods read these checkboxes per item, so a field changes only while
        /// its box is Checked.
        /// </summary>
        private CheckBox cbMobileShowUrl;
        private CheckBox cbMobileVisitUrl;
        private CheckBox cbShowUrl;
        private CheckBox cbVisitUrl;
        private FlowLayoutPanel flowLayoutPanel1;
        private CheckBox cbSubchain;
        private CheckBox cbPic;

        /// <summary>
        /// Disposes the components container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It starts in set-all mode with only tbSetAll enabled, radioPre checked,
        /// and every URL checkbox checked but hidden. It wires all five text boxes to
        /// textBox_TextChanged and four radios to radio_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label_line = new Label();
            btnCancel = new MyButton();
            btnCommit = new MyButton();
            tbDeleteParam = new MyTextBox(components);
            panel1 = new Panel();
            radioSuf = new RadioButton();
            radioPre = new RadioButton();
            tbPreSuf = new MyTextBox(components);
            label_ReplaceTo = new Label();
            label_OriginalText = new Label();
            tbNew = new MyTextBox(components);
            tbOrigin = new MyTextBox(components);
            tbSetAll = new MyTextBox(components);
            radioDeleteAll = new RadioButton();
            radioDeleteParam = new RadioButton();
            radioPreSuf = new RadioButton();
            radioReplace = new RadioButton();
            radioSetAll = new RadioButton();
            lblErrorShow = new Label();
            cbVisitUrl = new CheckBox();
            cbShowUrl = new CheckBox();
            cbMobileVisitUrl = new CheckBox();
            cbMobileShowUrl = new CheckBox();
            label_ChangeSelected = new Label();
            flowLayoutPanel1 = new FlowLayoutPanel();
            cbSubchain = new CheckBox();
            cbPic = new CheckBox();
            panel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // label_line
            // 
            label_line.BackColor = Color.FromArgb(229, 229, 229);
            label_line.Location = new Point(0, 406);
            label_line.Name = "label_line";
            label_line.Size = new Size(515, 1);
            label_line.TabIndex = 38;
            // 
            // btnCancel
            // 
            btnCancel.BackGroundColor = Color.FromArgb(210, 228, 238);
            btnCancel.BorderColor = Color.FromArgb(172, 200, 221);
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.Location = new Point(269, 435);
            btnCancel.MouseOverColor = Color.FromArgb(156, 211, 250);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(96, 22);
            btnCancel.State = MyButtonState.Normal;
            btnCancel.TabIndex = 35;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnCommit
            // 
            btnCommit.BackGroundColor = Color.FromArgb(210, 228, 238);
            btnCommit.BorderColor = Color.FromArgb(172, 200, 221);
            btnCommit.Cursor = Cursors.Hand;
            btnCommit.Location = new Point(142, 435);
            btnCommit.MouseOverColor = Color.FromArgb(156, 211, 250);
            btnCommit.Name = "btnCommit";
            btnCommit.Size = new Size(96, 22);
            btnCommit.State = MyButtonState.Normal;
            btnCommit.TabIndex = 36;
            btnCommit.Text = "更改网址";
            btnCommit.UseVisualStyleBackColor = true;
            btnCommit.Click += new EventHandler(btnCommit_Click);
            // 
            // tbDeleteParam
            // 
            tbDeleteParam.BackColorEnter = Color.FromArgb(180, 220, 255);
            tbDeleteParam.DefaultValue = null;
            tbDeleteParam.Enabled = false;
            tbDeleteParam.Format = "";
            tbDeleteParam.FormatOut = null;
            tbDeleteParam.Location = new Point(41, 341);
            tbDeleteParam.Name = "tbDeleteParam";
            tbDeleteParam.Size = new Size(338, 21);
            tbDeleteParam.TabIndex = 34;
            tbDeleteParam.TextChanged += new EventHandler(textBox_TextChanged);
            // 
            // panel1
            // 
            panel1.Controls.Add(radioSuf);
            panel1.Controls.Add(radioPre);
            panel1.Location = new Point(42, 276);
            panel1.Name = "panel1";
            panel1.Size = new Size(280, 24);
            panel1.TabIndex = 33;
            // 
            // radioSuf
            // 
            radioSuf.Dock = DockStyle.Left;
            radioSuf.Enabled = false;
            radioSuf.Location = new Point(132, 0);
            radioSuf.Name = "radioSuf";
            radioSuf.Size = new Size(132, 24);
            radioSuf.TabIndex = 0;
            radioSuf.TabStop = true;
            radioSuf.Text = "在后面添加";
            radioSuf.UseVisualStyleBackColor = true;
            // 
            // radioPre
            // 
            radioPre.Checked = true;
            radioPre.Dock = DockStyle.Left;
            radioPre.Enabled = false;
            radioPre.Location = new Point(0, 0);
            radioPre.Name = "radioPre";
            radioPre.Size = new Size(132, 24);
            radioPre.TabIndex = 0;
            radioPre.TabStop = true;
            radioPre.Text = "在前面添加";
            radioPre.UseVisualStyleBackColor = true;
            // 
            // tbPreSuf
            // 
            tbPreSuf.BackColorEnter = Color.FromArgb(180, 220, 255);
            tbPreSuf.DefaultValue = null;
            tbPreSuf.Enabled = false;
            tbPreSuf.Format = "";
            tbPreSuf.FormatOut = null;
            tbPreSuf.Location = new Point(41, 248);
            tbPreSuf.Name = "tbPreSuf";
            tbPreSuf.Size = new Size(338, 21);
            tbPreSuf.TabIndex = 32;
            tbPreSuf.TextChanged += new EventHandler(textBox_TextChanged);
            // 
            // label_ReplaceTo
            // 
            label_ReplaceTo.Location = new Point(0, 192);
            label_ReplaceTo.Name = "label_ReplaceTo";
            label_ReplaceTo.Size = new Size(94, 12);
            label_ReplaceTo.TabIndex = 31;
            label_ReplaceTo.Text = "替换为：";
            label_ReplaceTo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label_OriginalText
            // 
            label_OriginalText.Location = new Point(0, 163);
            label_OriginalText.Name = "label_OriginalText";
            label_OriginalText.Size = new Size(94, 12);
            label_OriginalText.TabIndex = 30;
            label_OriginalText.Text = "原文本：";
            label_OriginalText.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbNew
            // 
            tbNew.BackColorEnter = Color.FromArgb(180, 220, 255);
            tbNew.DefaultValue = null;
            tbNew.Enabled = false;
            tbNew.Format = "";
            tbNew.FormatOut = null;
            tbNew.Location = new Point(95, 189);
            tbNew.Name = "tbNew";
            tbNew.Size = new Size(284, 21);
            tbNew.TabIndex = 27;
            tbNew.TextChanged += new EventHandler(textBox_TextChanged);
            // 
            // tbOrigin
            // 
            tbOrigin.BackColorEnter = Color.FromArgb(180, 220, 255);
            tbOrigin.DefaultValue = null;
            tbOrigin.Enabled = false;
            tbOrigin.Format = "";
            tbOrigin.FormatOut = null;
            tbOrigin.Location = new Point(95, 160);
            tbOrigin.Name = "tbOrigin";
            tbOrigin.Size = new Size(284, 21);
            tbOrigin.TabIndex = 28;
            tbOrigin.TextChanged += new EventHandler(textBox_TextChanged);
            // 
            // tbSetAll
            // 
            tbSetAll.BackColorEnter = Color.FromArgb(180, 220, 255);
            tbSetAll.DefaultValue = null;
            tbSetAll.Format = "";
            tbSetAll.FormatOut = null;
            tbSetAll.Location = new Point(41, 109);
            tbSetAll.Name = "tbSetAll";
            tbSetAll.Size = new Size(338, 21);
            tbSetAll.TabIndex = 29;
            tbSetAll.TextChanged += new EventHandler(textBox_TextChanged);
            // 
            // radioDeleteAll
            // 
            radioDeleteAll.Location = new Point(26, 374);
            radioDeleteAll.Name = "radioDeleteAll";
            radioDeleteAll.Size = new Size(335, 16);
            radioDeleteAll.TabIndex = 23;
            radioDeleteAll.Text = "删除所有选定网址";
            radioDeleteAll.UseVisualStyleBackColor = true;
            // 
            // radioDeleteParam
            // 
            radioDeleteParam.Location = new Point(26, 317);
            radioDeleteParam.Name = "radioDeleteParam";
            radioDeleteParam.Size = new Size(335, 16);
            radioDeleteParam.TabIndex = 22;
            radioDeleteParam.Text = "从所有选定网址中删除一定参数";
            radioDeleteParam.UseVisualStyleBackColor = true;
            radioDeleteParam.CheckedChanged += new EventHandler(radio_CheckedChanged);
            // 
            // radioPreSuf
            // 
            radioPreSuf.Location = new Point(26, 224);
            radioPreSuf.Name = "radioPreSuf";
            radioPreSuf.Size = new Size(335, 16);
            radioPreSuf.TabIndex = 24;
            radioPreSuf.Text = "前后缀添加以下文本";
            radioPreSuf.UseVisualStyleBackColor = true;
            radioPreSuf.CheckedChanged += new EventHandler(radio_CheckedChanged);
            // 
            // radioReplace
            // 
            radioReplace.Location = new Point(26, 138);
            radioReplace.Name = "radioReplace";
            radioReplace.Size = new Size(335, 16);
            radioReplace.TabIndex = 26;
            radioReplace.Text = "将所选网址中指定文本替换";
            radioReplace.UseVisualStyleBackColor = true;
            radioReplace.CheckedChanged += new EventHandler(radio_CheckedChanged);
            // 
            // radioSetAll
            // 
            radioSetAll.Checked = true;
            radioSetAll.Location = new Point(26, 86);
            radioSetAll.Name = "radioSetAll";
            radioSetAll.Size = new Size(298, 16);
            radioSetAll.TabIndex = 25;
            radioSetAll.TabStop = true;
            radioSetAll.Text = "将所有选定网址统一设置为";
            radioSetAll.UseVisualStyleBackColor = true;
            radioSetAll.CheckedChanged += new EventHandler(radio_CheckedChanged);
            // 
            // lblErrorShow
            // 
            lblErrorShow.AutoSize = true;
            lblErrorShow.ForeColor = Color.Red;
            lblErrorShow.Location = new Point(382, 253);
            lblErrorShow.Name = "lblErrorShow";
            lblErrorShow.Size = new Size(11, 12);
            lblErrorShow.TabIndex = 39;
            lblErrorShow.Text = "*";
            lblErrorShow.Visible = false;
            // 
            // cbVisitUrl
            // 
            cbVisitUrl.Checked = true;
            cbVisitUrl.CheckState = CheckState.Checked;
            cbVisitUrl.Location = new Point(291, 0);
            cbVisitUrl.Margin = new Padding(0);
            cbVisitUrl.Name = "cbVisitUrl";
            cbVisitUrl.Size = new Size(97, 16);
            cbVisitUrl.TabIndex = 43;
            cbVisitUrl.Text = "默认访问URL";
            cbVisitUrl.UseVisualStyleBackColor = true;
            cbVisitUrl.Visible = false;
            // 
            // cbShowUrl
            // 
            cbShowUrl.Checked = true;
            cbShowUrl.CheckState = CheckState.Checked;
            cbShowUrl.Location = new Point(194, 0);
            cbShowUrl.Margin = new Padding(0);
            cbShowUrl.Name = "cbShowUrl";
            cbShowUrl.Size = new Size(97, 16);
            cbShowUrl.TabIndex = 44;
            cbShowUrl.Text = "默认显示URL";
            cbShowUrl.UseVisualStyleBackColor = true;
            cbShowUrl.Visible = false;
            // 
            // cbMobileVisitUrl
            // 
            cbMobileVisitUrl.Checked = true;
            cbMobileVisitUrl.CheckState = CheckState.Checked;
            cbMobileVisitUrl.Location = new Point(97, 0);
            cbMobileVisitUrl.Margin = new Padding(0);
            cbMobileVisitUrl.Name = "cbMobileVisitUrl";
            cbMobileVisitUrl.Size = new Size(97, 16);
            cbMobileVisitUrl.TabIndex = 45;
            cbMobileVisitUrl.Text = "移动访问URL";
            cbMobileVisitUrl.UseVisualStyleBackColor = true;
            cbMobileVisitUrl.Visible = false;
            // 
            // cbMobileShowUrl
            // 
            cbMobileShowUrl.Checked = true;
            cbMobileShowUrl.CheckState = CheckState.Checked;
            cbMobileShowUrl.Location = new Point(0, 0);
            cbMobileShowUrl.Margin = new Padding(0);
            cbMobileShowUrl.Name = "cbMobileShowUrl";
            cbMobileShowUrl.Size = new Size(97, 16);
            cbMobileShowUrl.TabIndex = 46;
            cbMobileShowUrl.Text = "移动显示URL";
            cbMobileShowUrl.UseVisualStyleBackColor = true;
            cbMobileShowUrl.Visible = false;
            // 
            // label_ChangeSelected
            // 
            label_ChangeSelected.AutoSize = true;
            label_ChangeSelected.BackColor = Color.Transparent;
            label_ChangeSelected.Location = new Point(10, 50);
            label_ChangeSelected.Margin = new Padding(1);
            label_ChangeSelected.Name = "label_ChangeSelected";
            label_ChangeSelected.Padding = new Padding(10, 0, 0, 0);
            label_ChangeSelected.Size = new Size(111, 12);
            label_ChangeSelected.TabIndex = 42;
            label_ChangeSelected.Text = "·更改所选项目的";
            label_ChangeSelected.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(cbMobileShowUrl);
            flowLayoutPanel1.Controls.Add(cbMobileVisitUrl);
            flowLayoutPanel1.Controls.Add(cbShowUrl);
            flowLayoutPanel1.Controls.Add(cbVisitUrl);
            flowLayoutPanel1.Controls.Add(cbSubchain);
            flowLayoutPanel1.Controls.Add(cbPic);
            flowLayoutPanel1.Location = new Point(125, 50);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(390, 27);
            flowLayoutPanel1.TabIndex = 47;
            // 
            // cbSubchain
            // 
            cbSubchain.AutoSize = true;
            cbSubchain.Checked = true;
            cbSubchain.CheckState = CheckState.Checked;
            cbSubchain.Location = new Point(0, 16);
            cbSubchain.Margin = new Padding(0);
            cbSubchain.Name = "cbSubchain";
            cbSubchain.Size = new Size(66, 16);
            cbSubchain.TabIndex = 47;
            cbSubchain.Text = "子链url";
            cbSubchain.UseVisualStyleBackColor = true;
            cbSubchain.Visible = false;
            // 
            // cbPic
            // 
            cbPic.AutoSize = true;
            cbPic.Checked = true;
            cbPic.CheckState = CheckState.Checked;
            cbPic.Location = new Point(66, 16);
            cbPic.Margin = new Padding(0);
            cbPic.Name = "cbPic";
            cbPic.Size = new Size(90, 16);
            cbPic.TabIndex = 48;
            cbPic.Text = "图片访问url";
            cbPic.UseVisualStyleBackColor = true;
            cbPic.Visible = false;
            // 
            // MyAdvancedUrl
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(517, 490);
            CloseButton = true;
            Controls.Add(flowLayoutPanel1);
            Controls.Add(label_ChangeSelected);
            Controls.Add(lblErrorShow);
            Controls.Add(label_line);
            Controls.Add(btnCancel);
            Controls.Add(btnCommit);
            Controls.Add(tbDeleteParam);
            Controls.Add(panel1);
            Controls.Add(tbPreSuf);
            Controls.Add(label_ReplaceTo);
            Controls.Add(label_OriginalText);
            Controls.Add(tbNew);
            Controls.Add(tbOrigin);
            Controls.Add(tbSetAll);
            Controls.Add(radioDeleteAll);
            Controls.Add(radioDeleteParam);
            Controls.Add(radioPreSuf);
            Controls.Add(radioReplace);
            Controls.Add(radioSetAll);
            HeaderText = "高级网址更改";
            Icon = Properties.Resources.melrorix_ico;
            MaximumSize = new Size(600, 550);
            Name = "MyAdvancedUrl";
            Text = "MyAdvancedUrl";
            Controls.SetChildIndex(radioSetAll, 0);
            Controls.SetChildIndex(radioReplace, 0);
            Controls.SetChildIndex(radioPreSuf, 0);
            Controls.SetChildIndex(radioDeleteParam, 0);
            Controls.SetChildIndex(radioDeleteAll, 0);
            Controls.SetChildIndex(tbSetAll, 0);
            Controls.SetChildIndex(tbOrigin, 0);
            Controls.SetChildIndex(tbNew, 0);
            Controls.SetChildIndex(label_OriginalText, 0);
            Controls.SetChildIndex(label_ReplaceTo, 0);
            Controls.SetChildIndex(tbPreSuf, 0);
            Controls.SetChildIndex(panel1, 0);
            Controls.SetChildIndex(tbDeleteParam, 0);
            Controls.SetChildIndex(btnCommit, 0);
            Controls.SetChildIndex(btnCancel, 0);
            Controls.SetChildIndex(label_line, 0);
            Controls.SetChildIndex(lblErrorShow, 0);
            Controls.SetChildIndex(label_ChangeSelected, 0);
            Controls.SetChildIndex(flowLayoutPanel1, 0);
            panel1.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private delegate void UrlUpdateHandler();
    }
}
