/*
 * A find-and-replace dialog for the selected keywords, ideas, extra ideas, groups or plans of the
 * current account. The constructor stores which kind of item is edited and its uuid list, and
 * fills the location combo box. Clicking find runs the matching replace method inside a progress
 * dialog, marshalled onto the UI thread. Each replace method builds a literal regex from the find
 * box, rewrites matching copies or items, recomputes repeat tags and validation state, and asks
 * for confirmation with a count. It then inserts (copy mode) or updates them in a second progress
 * dialog, refreshes the grid and updates the account tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RENNOTIA.Model;
using Melrorix.MyControl;
using RENNOTIA.BizConst.Validator.Domain.Util;
using RENNOTIA.BizConst.Validator.Businessvalidator;
using Melrorix.Language;
using MelrorixEnum = RENNOTIA.Model.MelrorixEnum;
using OnlineType = RENNOTIA.Model.MelrorixEnum.OnlineType;
using ErrorCode = RENNOTIA.Model.MelrorixEnum.ErrorCode;
using DeviceType = RENNOTIA.Model.MelrorixEnum.DeviceType;
using TabItem = Melrorix.MyControl.MyControl.TabItem;
using System.Text.RegularExpressions;
using RENNOTIA.Common;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;

namespace Melrorix.Windows
{
    /// <summary>
    /// Implements IKeywordUpdateView so that KeywordReplace can build a KeywordPresenter with this
    /// form as its view.
    /// </summary>
    public class MyTextReplace : MyDialogForm, Present.IKeywordUpdateView
    {
        /// <summary>
        /// Built once in the constructor from the current user's account ID and passed to every
        /// data call, so all reads and writes go to that account's store.
        /// </summary>
        private DBKey aDBKey;
        /// <summary>
        /// Set once in the constructor from the material type. It picks the replace method in
        /// btnFnd_Click and the text normalizer in textBox_TextChanged.
        /// </summary>
        private TabItem iTabItem;
        /// <summary>
        /// Only assigned through AttachPresenter. KeywordReplace attaches a fresh presenter before
        /// its loop, because the loop calls GetKeywordValidate on it.
        /// </summary>
        private Present.KeywordPresenter _keywordPresenter;
        /// <summary>
        /// Holds the progress dialog opened by the find button; it is replaced on every click.
        /// </summary>
        private ShowStateProgress _showStateProgress;

        /// <summary>
        /// Only the list that matches the constructor's material type is assigned; the other four
        /// stay null, and each replace method reads only its own list.
        /// </summary>
        public List<string> _selectedKwdUuidList { get; set; }
        public List<string> _selectedIdeaUuidList { get; set; }
        public List<string> _selectedExtraideaUuidList { get; set; }
        public List<string> _selectedGroupUuidList { get; set; }
        public List<string> _selectedPlanUuidList { get; set; }
        /// <summary>
        /// Mirrors cbIsCopy through its CheckedChanged handler. The replace methods read
        /// cbIsCopy.Checked directly instead.
        /// </summary>
        public bool IsCopy { get; set; }

        /// <summary>
        /// Stores the presenter that KeywordReplace later asks whether an edited keyword may be
        /// marked as updated.
        /// </summary>
        public void AttachPresenter(Present.KeywordPresenter keywordPresenter)
        {
            _keywordPresenter = keywordPresenter;
        }

        /// <summary>
        /// A single warning dialog reused by every guard below; its Message is set just before each
        /// ShowDialog.
        /// </summary>
        private MyMessageDialog m_Warning = new MyMessageDialog(AppErrors.System_Title_Warning, DialogType.WARNING);

        /// <summary>
        /// The combo box items are added in a fixed order, and the replace methods switch on
        /// SelectedIndex rather than on the item value. Reordering these Add calls changes which
        /// field is edited; for example, Idea index 3 means title and both descriptions. Keyword,
        /// Group and Plan add one item and disable the combo; Idea adds four items and Extraidea
        /// adds two.
        /// </summary>
        public MyTextReplace(List<string> selectedUuidList, MelrorixEnum.AdvancedEditMaterialType materialType)
        {
            InitializeComponent();
            // The key type is fixed and its key is the account ID as text, so every B* call in
            // this form targets the logged-in account.
            aDBKey = new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            ActiveControl = tbFind;
            switch (materialType)
            {
                case MelrorixEnum.AdvancedEditMaterialType.Keyword:
                    _selectedKwdUuidList = selectedUuidList;
                    cmbFindType.Enabled = false;
                    iTabItem = TabItem.Keyword;
                    cmbFindType.Items.Add(new MyItem { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.Keyword, Text = AppLanguage.MyTextReplace_Combox_Keyword });
                    break;
                case MelrorixEnum.AdvancedEditMaterialType.Idea:
                    _selectedIdeaUuidList = selectedUuidList;
                    cmbFindType.Enabled = true;
                    iTabItem = TabItem.Idea;
                    cmbFindType.Items.Add(new MyItem { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.Title, Text = AppLanguage.MyTextReplace_Combox_Title });
                    cmbFindType.Items.Add(new MyItem { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.Des1, Text = AppLanguage.MyTextReplace_Combox_Des1 });
                    cmbFindType.Items.Add(new MyItem { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.Des2, Text = AppLanguage.MyTextReplace_Combox_Des2 });
                    cmbFindType.Items.Add(new MyItem { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.TitleAndDesc, Text = AppLanguage.MyTextReplace_Combox_TitleAndDesc });
                    break;
                case MelrorixEnum.AdvancedEditMaterialType.Extraidea:
                    _selectedExtraideaUuidList = selectedUuidList;
                    cmbFindType.Enabled = true;
                    iTabItem = TabItem.Extraidea;
                    cmbFindType.Items.Add(new MyItem { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.SubchainName, Text = AppLanguage.MyTextReplace_Combox_SubchainName });
                    cmbFindType.Items.Add(new MyItem { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.SubchainUrl, Text = AppLanguage.MyTextReplace_Combox_SubchainUrl });
                    break;
                case MelrorixEnum.AdvancedEditMaterialType.Group:
                    _selectedGroupUuidList = selectedUuidList;
                    cmbFindType.Enabled = false;
                    iTabItem = TabItem.Group;
                    cmbFindType.Items.Add(new MyItem { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.Group, Text = AppLanguage.MyTextReplace_Combox_GroupName });
                    break;
                case MelrorixEnum.AdvancedEditMaterialType.Plan:
                    _selectedPlanUuidList = selectedUuidList;
                    cmbFindType.Enabled = false;
                    iTabItem = TabItem.Plan;
                    cmbFindType.Items.Add(new MyItem { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.Plan, Text = AppLanguage.MyTextReplace_Combox_PlanName });
                    break;
            }
            // Selects the first location so that SelectedIndex and SelectedItem are set before any
            // replace method reads them.
            cmbFindType.SelectedIndex = 0;
        }

        /// <summary>
        /// The delegate runs under ShowStateProgress, possibly off the UI thread. Each Invoke
        /// helper therefore checks InvokeRequired before touching controls. The switch uses
        /// iTabItem, so only the replace method for the constructed material type can run.
        /// </summary>
        private void btnFnd_Click(object sender, EventArgs e)
        {
            _showStateProgress = new ShowStateProgress("正在查找", delegate
            {
                switch (iTabItem)
                {
                    case TabItem.Keyword:
                        InvokeKeywordReplace();
                        break;
                    case TabItem.Idea:
                        InvokeIdeaReplace();
                        break;
                    case TabItem.Extraidea:
                        InvokeExtraideaReplace();
                        break;
                    case TabItem.Group:
                        InvokeGroupReplace();
                        break;
                    case TabItem.Plan:
                        InvokePlanReplace();
                        break;
                }
            });
            _showStateProgress.ShowDialog(this);
        }

        /// <summary>
        /// When called from another thread, Invoke blocks until KeywordReplace has finished on the
        /// UI thread. This is needed because the replace method reads text boxes and check boxes
        /// and shows modal dialogs. The four helpers below follow the same pattern for their own
        /// replace method.
        /// </summary>
        private void InvokeKeywordReplace()
        {
            if (InvokeRequired)
            {
                Invoke(new ReplaceHandler(KeywordReplace));
                return;
            }
            KeywordReplace();
        }

        /// <summary>
        /// Same marshalling as InvokeKeywordReplace, for IdeaReplace.
        /// </summary>
        private void InvokeIdeaReplace()
        {
            if (InvokeRequired)
            {
                Invoke(new ReplaceHandler(IdeaReplace));
                return;
            }
            IdeaReplace();
        }

        /// <summary>
        /// Same marshalling as InvokeKeywordReplace, for ExtraideaReplace.
        /// </summary>
        private void InvokeExtraideaReplace()
        {
            if (InvokeRequired)
            {
                Invoke(new ReplaceHandler(ExtraideaReplace));
                return;
            }
            ExtraideaReplace();
        }

        /// <summary>
        /// Same marshalling as InvokeKeywordReplace, for GroupReplace.
        /// </summary>
        private void InvokeGroupReplace()
        {
            if (InvokeRequired)
            {
                Invoke(new ReplaceHandler(GroupReplace));
                return;
            }
            GroupReplace();
        }

        /// <summary>
        /// Same marshalling as InvokeKeywordReplace, for PlanReplace.
        /// </summary>
        private void InvokePlanReplace()
        {
            if (InvokeRequired)
            {
                Invoke(new ReplaceHandler(PlanReplace));
                return;
            }
            PlanReplace();
        }

        /// <summary>
        /// Rewrites the Cpc text of the selected keywords. In copy mode the results become new
        /// keywords; otherwise they update the originals. An empty find box returns at once without
        /// closing the form.
        /// </summary>
        public void KeywordReplace()
        {
            if (string.IsNullOrEmpty(tbFind.Text))
                return;
            // Escaping makes the find text literal: "a.b" becomes "a\.b", which matches only a
            // real dot. With exact match on, "shoe" becomes "^shoe$", which matches the whole
            // value "shoe" but not "shoes".
            string aRegexStr = Regex.Escape(tbFind.Text);
            if (cbIsExact.Checked)
                aRegexStr = "^" + aRegexStr + "$";



            Regex aRegex = null;

            // Matching ignores case unless the case check box is ticked. The same option is reused
            // for Regex.Replace below, so finding and replacing agree.
            RegexOptions aOption = RegexOptions.IgnoreCase;
            if (cbIsCaseSensitive.Checked)
                aOption = RegexOptions.None;

            aRegex = new Regex(aRegexStr, aOption);

            List<MKeyWord> selectedKeywords;



            // Copy mode loads every selected keyword and stops with a warning when none of their
            // Cpc values matches. Update mode loads only the keywords that GetModifiableKeywords
            // returns, and stops with a warning when that list is empty.
            if (cbIsCopy.Checked)
            {
                selectedKeywords = BKeyWord.GetKeywordByKeyworduuids(aDBKey,
                    _selectedKwdUuidList);
                if (selectedKeywords != null && selectedKeywords.Count > 0)
                {


                    if (!selectedKeywords.Exists(k => aRegex.IsMatch(k.Cpc)))
                    {
                        m_Warning.Message =
                            "未找到符合查找条件的项目:请确认查找内容与查找位置是否正确！";
                        m_Warning.ShowDialog(this);
                        return;
                    }
                }
            }
            else
            {
                selectedKeywords = BKeyWord.GetModifiableKeywords(aDBKey,
                    _selectedKwdUuidList);
                if (selectedKeywords != null && selectedKeywords.Count == 0)
                {
                    m_Warning.Message =
                        "未找到符合查找条件的项目:关键词已发布";
                    m_Warning.ShowDialog(this);
                    return;
                }
            }
            // The presenter must exist before the loop, because the update branch calls
            // _keywordPresenter.GetKeywordValidate.
            AttachPresenter(new Present.KeywordPresenter(this, aDBKey));

            // aRepTags collects the repeat tags of the originals being changed (update mode only)
            // and bRepTags the tags of the rewritten text. groupuuids collects the affected
            // groups. All three feed duplicate validation, cache removal and the tree refresh
            // after saving.
            var aRepTags = new HashSet<string>();
            var bRepTags = new HashSet<string>();
            var groupuuids = new HashSet<string>();

            List<MKeyWord> aModelKeyWords = new List<MKeyWord>();
            foreach (MKeyWord aSelectedKeyword in selectedKeywords)
            {
                // This guard runs for every loaded keyword before any filtering. If a keyword's
                // whole Cpc equals the space-stripped find text and the trimmed replacement is
                // blank, the keyword would become empty. In that case the whole run aborts before
                // anything is saved.
                if (MyTools.ReplaceSpace(tbFind.Text).Equals(aSelectedKeyword.Cpc) && tbReplace.Text.Trim().Equals(string.Empty))
                {
                    m_Warning.Message = "替换后的关键词字段不能为空";
                    m_Warning.ShowDialog();
                    return;
                }

                // In update mode, only keywords whose Tag is Add go on to be rewritten. Copy mode
                // processes every keyword that is not deleted.
                if (!cbIsCopy.Checked && aSelectedKeyword.Tag != OnlineType.Add)
                    continue;
                if (aSelectedKeyword.Tag != OnlineType.Delete && aRegex.IsMatch(aSelectedKeyword.Cpc))
                {
                    MKeyWord aModelKeyWord = new MKeyWord();
                    // The rewrite goes into a copy, so the loaded keyword keeps its old Cpc and
                    // RepeatTag for aRepTags. Regex.Replace replaces every occurrence: with case
                    // ignored, find "red" and replace "blue" turn "Red red" into "blue blue".
                    // Regex.Replace reads "$" sequences in the replacement text as substitutions.
                    RENNOTIA.Bll.ModelService.KeywordValue.Copy(aSelectedKeyword, ref aModelKeyWord);
                    aModelKeyWord.Cpc = Regex.Replace(aSelectedKeyword.Cpc, aRegexStr, tbReplace.Text, aOption);
                    if (!cbIsCopy.Checked)
                    {
                        aRepTags.Add(aSelectedKeyword.RepeatTag.ToString());
                    }
                    // The repeat tag is recomputed from the group and the new Cpc, so duplicate
                    // detection sees the rewritten text.
                    aModelKeyWord.RepeatTag = RENNOTIA.Bll.ModelService.KeywordValue.GetKeywordRepeatTag(aModelKeyWord.Groupuuid, aModelKeyWord.Cpc);
                    bRepTags.Add(aModelKeyWord.RepeatTag.ToString());
                    groupuuids.Add(aModelKeyWord.Groupuuid);
                    aModelKeyWord.LocalState = ErrorCode.Succeed;
                    // The state left on the keyword is the result of validating the new value
                    // against the current account's domains.
                    aModelKeyWord.LocalState = RENNOTIA.Bll.ModelService.KeywordValue.Validate(aModelKeyWord, BAccount.CurrentAccount.domains);
                    if (cbIsCopy.Checked)
                    {
                        aModelKeyWord.Tag = OnlineType.Add;
                    }
                    else
                    {
                        // Update mode keeps the original uuid and CpcId so that the update hits
                        // the existing row. Tag becomes Update only when it is not Add and the
                        // presenter's check passes.
                        aModelKeyWord.KeyWorduuid = aSelectedKeyword.KeyWorduuid;
                        aModelKeyWord.CpcId = aSelectedKeyword.CpcId;
                        if (aModelKeyWord.Tag != OnlineType.Add && _keywordPresenter.GetKeywordValidate(aModelKeyWord))
                        {
                            aModelKeyWord.Tag = OnlineType.Update;
                        }
                    }

                    aModelKeyWords.Add(aModelKeyWord);

                }
            }

            // Shows the number of keywords that will be written. Here the prompt appears even when
            // that number is zero.
            MyMessageDialog dlg = new MyMessageDialog(AppErrors.System_Title_Ask, 
                string.Format(AppErrors.MyTextReplace_EnsureIsReplace_Content, aModelKeyWords.Count.ToString()),
                DialogType.WARNING, 
                System.Windows.Forms.MessageBoxButtons.OKCancel);
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                // Saving runs in a progress dialog. Copy mode inserts the copies and update mode
                // updates the rows. DataValidation then re-checks the Cpc column in the affected
                // groups for both old and new repeat tags, so duplicates created or cleared by the
                // change are re-evaluated.
                ShowStateProgress progress = new ShowStateProgress("数据修改中...", delegate
                {
                    if (cbIsCopy.Checked)
                    {
                        BKeyWord.Insert(aDBKey, aModelKeyWords, null);
                    }
                    else
                    {
                        BKeyWord.Update(aDBKey, aModelKeyWords, null);
                    }

                    BKeyWord.DataValidation(aDBKey, groupuuids.ToList().ToArray(),
                                aRepTags.ToList().ToArray(),
                                bRepTags.ToList().ToArray(), new[] { EValidationcolumn.Cpc } );
                    // After the union, uuids covers every keyword carrying either the old or the
                    // new tag. Those uuids are removed from bindingDataKey under a lock shared
                    // with other code that uses the same object.
                    aRepTags.UnionWith(bRepTags);
                    List<string> uuids =
                        BKeyWord.GetKeywordUuidsByRepeatTags(aDBKey,
                                                             aRepTags.ToList().ToArray());
                    lock (BKeyWord.bindingDataKey)
                    {
                        foreach(String uuid in uuids)
                        {
                            BKeyWord.bindingDataKey.Remove( uuid );
                        }
                    }
                    // The grid belongs to the UI thread, so its refresh is marshalled with Invoke
                    // from inside the progress delegate.
                    Invoke(new MyDelegate(delegate
                    {
                        MyApplication.C_KeyWord.myDGV_keywords.Refresh();
                    }));
                    var modelAccount = BAccount.GetAccountByAccountId(aDBKey, BUser.CurrentUser.AccountID);
                    // Refreshes the account tree nodes for each group touched by the replacement.
                    MyApplication.C_Account.NodesGroupUpdate(aDBKey, modelAccount.Accountuuid, groupuuids.ToList());
                });
                progress.ShowDialog(this);
                // The form is closed only after the progress dialog returns, so the save has
                // finished by then.
                MyTools.FormClose(this);
            }
            // Setting DialogResult ends a modal form. If the user cancels the confirmation, the
            // dialog still closes with OK.
            DialogResult = DialogResult.OK;
            return;
        }

        /// <summary>
        /// Replaces text in the title and/or descriptions of the selected ideas, depending on the
        /// chosen location. It writes either new copies or updates to the originals.
        /// </summary>
        public void IdeaReplace()
        {
            if (string.IsNullOrEmpty(tbFind.Text))
                return;
            // IdeasToUpdate is read right after ShowDialog returns, so the loop depends on the
            // load having finished inside the progress dialog.
            List<MIdea> IdeasToUpdate = new List<MIdea>();
            new ShowStateProgress("数据读取中...", 
                    delegate { IdeasToUpdate = BIdea.GetIdeaByIDs(aDBKey,
                              _selectedIdeaUuidList); }).ShowDialog(this);
            // Captured now because UpdateMisc later receives this item's Value, which tells it
            // which field was edited.
            MyItem item = ((MyItem)cmbFindType.SelectedItem);
            string aRegexStr = Regex.Escape(tbFind.Text);
            if (cbIsExact.Checked)
                aRegexStr = "^" + aRegexStr + "$";
            Regex aRegex = null;
            RegexOptions aOption = RegexOptions.IgnoreCase;
            if (cbIsCaseSensitive.Checked)
                aOption = RegexOptions.None;
            aRegex = new Regex(aRegexStr, aOption);
            List<MIdea> aModelIdeas = new List<MIdea>();

            var aRepTags = new HashSet<string>();
            var bRepTags = new HashSet<string>();
            var groupuuids = new HashSet<string>();
            foreach (MIdea sIdea in IdeasToUpdate)
            {
                // && binds tighter than ||, so this is (find equals title and replacement blank)
                // or (find equals description 1 and replacement blank). The check is skipped when
                // the displayed location text equals the literal for the second description. It
                // aborts the whole run before anything is saved.
                if (!((String)cmbFindType.Text).Equals("创意描述2")
                    && (MyTools.ReplaceSpace(tbFind.Text).Equals(sIdea.Title)
                        && tbReplace.Text.Trim().Equals(string.Empty)
                        || MyTools.ReplaceSpace(tbFind.Text).Equals(sIdea.Description1)
                        && tbReplace.Text.Trim().Equals(string.Empty)))
                {
                    m_Warning.Message = "创意标题/创意描述1替换后不能为空";
                    m_Warning.ShowDialog();
                    return;
                }
                // Deleted ideas are neither rewritten nor counted.
                if (sIdea.Tag == OnlineType.Delete)
                    continue;
                MIdea aModelIdea = new MIdea();
                // The edit goes into a copy, so sIdea keeps its old RepeatTag for aRepTags.
                RENNOTIA.Bll.ModelService.IdeaValue.Copy(sIdea, ref aModelIdea);
                // The indexes follow the constructor's item order: 0 title, 1 description 1, 2
                // description 2, 3 all three. If the chosen field does not match, continue drops
                // the idea from the result.
                switch (cmbFindType.SelectedIndex)
                {
                    case 0:
                        if (!aRegex.IsMatch(aModelIdea.Title))
                            continue;
                        aModelIdea.Title = Regex.Replace(aModelIdea.Title, aRegexStr,
                            tbReplace.Text, aOption);
                        // The Changed flag is set by comparing with the Backup field, not with the
                        // value before this replacement.
                        if (aModelIdea.TitleBackup != aModelIdea.Title)
                            aModelIdea.TitleTag = MelrorixEnum.ColumnState.Changed;
                        break;
                    case 1:
                        if (!aRegex.IsMatch(aModelIdea.Description1))
                            continue;
                        aModelIdea.Description1 = Regex.Replace(aModelIdea.Description1, aRegexStr,
                            tbReplace.Text, aOption);
                        if (aModelIdea.Description1Backup != aModelIdea.Description1)
                            aModelIdea.Description1Tag = MelrorixEnum.ColumnState.Changed;
                        break;
                    case 2:
                        if (!aRegex.IsMatch(aModelIdea.Description2))
                            continue;
                        aModelIdea.Description2 = Regex.Replace(
                            aModelIdea.Description2, aRegexStr,
                            tbReplace.Text,
                            aOption);
                        if (aModelIdea.Description2Backup != aModelIdea.Description2)
                            aModelIdea.Description2Tag = MelrorixEnum.ColumnState.Changed;
                        break;
                    // An idea qualifies if any of the three fields matches. Replace is then
                    // applied to all three, and fields without a match come back unchanged.
                    case 3:
                        if (!(aRegex.IsMatch(aModelIdea.Title) ||
                            aRegex.IsMatch(aModelIdea.Description1) ||
                            aRegex.IsMatch(aModelIdea.Description2)))
                            continue;
                        aModelIdea.Title = Regex.Replace(
                            aModelIdea.Title, aRegexStr,
                            tbReplace.Text,
                            aOption);
                        if (aModelIdea.TitleBackup != aModelIdea.Title)
                            aModelIdea.TitleTag = MelrorixEnum.ColumnState.Changed;
                        aModelIdea.Description1 = Regex.Replace(
                            aModelIdea.Description1,
                            aRegexStr, tbReplace.Text,
                            aOption);
                        if (aModelIdea.Description1Backup != aModelIdea.Description1)
                            aModelIdea.Description1Tag = MelrorixEnum.ColumnState.Changed;
                        aModelIdea.Description2 = Regex.Replace(
                            aModelIdea.Description2,
                            aRegexStr, tbReplace.Text,
                            aOption);
                        if (aModelIdea.Description2Backup != aModelIdea.Description2)
                            aModelIdea.Description2Tag = MelrorixEnum.ColumnState.Changed;
                        break;
                }
                // Only originals being updated contribute old repeat tags. Copies leave the
                // existing ideas untouched.
                if (!cbIsCopy.Checked)
                {
                    aRepTags.Add(sIdea.RepeatTag.ToString());
                }
                {
                    groupuuids.Add(sIdea.Groupuuid);
                    // The repeat tag is rebuilt from the group, title, both descriptions and both
                    // URLs, so any change in the edited text gives a new tag.
                    aModelIdea.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(aModelIdea.Groupuuid,
                        aModelIdea.Title, aModelIdea.Description1, aModelIdea.Description2,
                        aModelIdea.ShowUrl, aModelIdea.VisitUrl);
                    bRepTags.Add(aModelIdea.RepeatTag.ToString());

                    aModelIdea.LocalState = RENNOTIA.Bll.ModelService.IdeaValue.Validate(aModelIdea, BAccount.CurrentAccount.domains);
                    if (cbIsCopy.Checked)
                    {
                        aModelIdea.Tag = OnlineType.Add;
                    }
                    else
                    {
                        // Update mode keeps the original uuid and IdeaID so the update targets the
                        // existing idea, and marks it Update unless it is Add.
                        aModelIdea.Ideauuid = sIdea.Ideauuid;
                        aModelIdea.IdeaID = sIdea.IdeaID;
                        if (aModelIdea.Tag != OnlineType.Add)
                        {
                            aModelIdea.Tag = OnlineType.Update;
                        }
                    }
                    aModelIdeas.Add(aModelIdea);
                }
            }
            // With nothing to change, a non-modal warning is shown and DialogResult is left unset,
            // so the dialog stays open for another search.
            if (aModelIdeas.Count == 0)
            {
                MyMessageDialog dlg1 = new MyMessageDialog(AppErrors.System_Title_Ask,
                                                             AppErrors.MyTextReplace_EnsureIsRight_Content,
                                                             DialogType.WARNING);
                dlg1.Show(this);
                return;
            }
            MyMessageDialog dlg = new MyMessageDialog(AppErrors.System_Title_Ask,
                    string.Format(AppErrors.MyTextReplace_EnsureIsReplace_Content,
                     aModelIdeas.Count.ToString()),
                    DialogType.WARNING,
                    System.Windows.Forms.MessageBoxButtons.OKCancel);
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                ShowStateProgress progress = new ShowStateProgress("数据修改中...",
                    delegate
                    {
                        if (cbIsCopy.Checked)
                        {
                            BIdea.Insert(aDBKey, aModelIdeas, null);
                        }
                        else
                        {
                            // In update mode the old tags absorb the new ones before
                            // DataValidation, so both sets are checked. In copy mode aRepTags is
                            // empty and only the new tags matter.
                            aRepTags.UnionWith(bRepTags);
                            BIdea.UpdateMisc(aDBKey, aModelIdeas,
                                                     (MelrorixEnum.ComBoxValue4AdvancedEditor)
                                                     item.Value);
                        }
                        BIdea.DataValidation(aDBKey, groupuuids.ToList().ToArray(),
                                                 aRepTags.ToList().ToArray(),
                                                 bRepTags.ToList().ToArray(), new[] { EValidationcolumn.Cpc } );
                        // Cache entries are removed only in update mode, for every idea carrying
                        // an old or new tag.
                        if (!cbIsCopy.Checked)
                        {
                            List<String> uuids = BIdea.GetIdeaUuidsByRepeatTags(aDBKey,
                                aRepTags.ToList().ToArray() );
                            lock (BIdea.bindingDataKey)
                            {
                                foreach (String uuid in uuids)
                                {
                                    BIdea.bindingDataKey.Remove(uuid);
                                }
                            }
                        }
                        Invoke(new MyDelegate(delegate
                        {
                            MyApplication.C_Idea.myDGV_idea.Refresh();
                        }));
                        MAccount modelAccount = BAccount.GetAccountByAccountId(aDBKey, BUser.CurrentUser.AccountID);
                        // Refreshes the tree nodes of the groups that own the edited ideas.
                        MyApplication.C_Account.NodesGroupUpdate(aDBKey, modelAccount.Accountuuid, groupuuids.ToList());
                    });
                progress.ShowDialog(this);
                MyTools.FormClose(this);
            }
            DialogResult = DialogResult.OK;
            return;
        }

        /// <summary>
        /// Replaces text in the subchain names or URLs of the selected extra ideas. Unlike the
        /// other methods, it edits the loaded objects in place instead of copies.
        /// </summary>
        public void ExtraideaReplace()
        {
            if (string.IsNullOrEmpty(tbFind.Text))
                return;

            IList<MExtraidea> selectedExtraideas = new List<MExtraidea>();
            // selectedExtraideas is used right after ShowDialog returns, so the load must finish
            // inside the progress dialog.
            new ShowStateProgress("数据读取中...",
                    delegate
                    {
                        selectedExtraideas = BExtraidea
                            .GetExtraideaByIDs(aDBKey, _selectedExtraideaUuidList);
                    }).ShowDialog(this);
            string aRegexStr = Regex.Escape(tbFind.Text);
            if (cbIsExact.Checked)
                aRegexStr = "^" + aRegexStr + "$";
            Regex aRegex = new Regex(aRegexStr, cbIsCaseSensitive.Checked ? RegexOptions.None : RegexOptions.IgnoreCase);

            var updateExtraideas = new List<MExtraidea>();
            // The space-stripped find text is used only by the empty-result guard; matching uses
            // the regex.
            string string2Find = MyTools.ReplaceSpace(tbFind.Text);
            HashSet<string> groupuuids = new HashSet<string>();
            foreach (var extraidea in selectedExtraideas)
            {
                if (extraidea.Tag == OnlineType.Delete)
                    continue;
                // The guard applies only when the replacement box is exactly empty. For names
                // (index 0), any subchain name equal to the find text aborts. For URLs (index 1),
                // only a subchain with a non-empty name and a URL equal to the find text aborts.
                if (tbReplace.Text == string.Empty)
                {
                    if ((this.cmbFindType.SelectedIndex == 0 && extraidea.SubchainList.Count(sc => sc.Name == string2Find) > 0)
                    || (this.cmbFindType.SelectedIndex == 1 && extraidea.SubchainList.Count(sc => !String.IsNullOrEmpty(sc.Name) && sc.Url == string2Find) > 0))
                    {
                        m_Warning.Message = "子链名称/子链URL替换后不能为空";
                        m_Warning.ShowDialog();
                        return;
                    }
                }
                switch (this.cmbFindType.SelectedIndex)
                {
                    case 0:
                        // The extra idea is skipped unless at least one subchain name matches.
                        // Replace then runs on every subchain, and non-matching names come back
                        // unchanged. The result is passed through StringUtils.Substring with 50.
                        if (extraidea.SubchainList.Count(sc => aRegex.IsMatch(sc.Name)) == 0)
                            continue;

                        extraidea.SubchainList.ToList().ForEach(sc =>
                        {
                            sc.Name = StringUtils.Substring(Regex.Replace(sc.Name ,
                                aRegexStr, tbReplace.Text, cbIsCaseSensitive.Checked ? RegexOptions.None : RegexOptions.IgnoreCase),
                                50);
                            if (sc.NameBackup != sc.Name)
                                sc.NameTag = MelrorixEnum.ColumnState.Changed;
                        });
                        break;
                    case 1:
                        // Same as the name case, for URLs, with 2014 passed to
                        // StringUtils.Substring.
                        if (extraidea.SubchainList.Count(sc => aRegex.IsMatch(sc.Url)) == 0)
                            continue;
                        extraidea.SubchainList.ToList().ForEach(sc =>
                            {
                                sc.Url = StringUtils.Substring(Regex.Replace(sc.Url ,
                                    aRegexStr, tbReplace.Text, cbIsCaseSensitive.Checked ? RegexOptions.None : RegexOptions.IgnoreCase),
                                    2014);
                                if (sc.UrlBackup != sc.Url)
                                    sc.UrlTag = MelrorixEnum.ColumnState.Changed;
                            });
                        break;
                }
                groupuuids.Add(extraidea.Groupuuid);
                extraidea.LocalState =
                    RENNOTIA.Bll.ModelService.ExtraideaValue.Validate(extraidea, BAccount.CurrentAccount.domains);

                // A copy is made by resetting the loaded object: Tag Add, ID 0, statuses None, a
                // new uuid from BExtraidea.NewUUID, and new guids for every subchain and the first
                // picture. This path indexes PicList[0], so a copied extra idea needs at least one
                // picture entry.
                if (cbIsCopy.Checked)
                {
                    extraidea.Tag = OnlineType.Add;
                    extraidea.ExtraideaId = 0;
                    extraidea.SubchainStatus = MelrorixEnum.StatusAll.None;
                    extraidea.PicStatus = MelrorixEnum.StatusAll.None;
                    extraidea.Extraideauuid = BExtraidea.NewUUID(aDBKey);
                    extraidea.SubchainList.ToList().ForEach(
                        sc => sc.Subchainuuid = MyTools.NewGuid());
                    extraidea.PicList[0].Picuuid = MyTools.NewGuid();
                }
                else
                {
                        // Update mode keeps the identity and marks the extra idea Update unless it
                        // is Add.
                        if (extraidea.Tag != OnlineType.Add)
                        {
                            extraidea.Tag = OnlineType.Update;
                        }
                }
                updateExtraideas.Add(extraidea);
            }

            // With nothing to change, a non-modal warning is shown and the dialog stays open.
            if (updateExtraideas.Count == 0)
            {
                MyMessageDialog dlg1 = new MyMessageDialog(AppErrors.System_Title_Ask,
                                                             AppErrors.MyTextReplace_EnsureIsRight_Content,
                                                             DialogType.WARNING);
                dlg1.Show(this);
                return;
            }
            MyMessageDialog dlg = new MyMessageDialog(AppErrors.System_Title_Ask,
                    string.Format(AppErrors.MyTextReplace_EnsureIsReplace_Content,
                     updateExtraideas.Count.ToString()),
                    DialogType.WARNING,
                    MessageBoxButtons.OKCancel);
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                ShowStateProgress progress = new ShowStateProgress("数据修改中...",
                    delegate
                    {
                        // Copy mode inserts the extra ideas and then validates the affected groups
                        // for both PC and mobile devices. Update mode updates them and removes
                        // every selected uuid from bindingDataKey under its lock, without a
                        // validation call.
                        if (cbIsCopy.Checked)
                        {
                            BExtraidea.Insert(aDBKey, updateExtraideas, null);
                            BExtraidea.DataValidation(aDBKey, groupuuids.ToList().ToArray(),
                                    new DeviceType[] { DeviceType.Pc, DeviceType.Mobile} );
                        }
                        else
                        {
                            BExtraidea.Update(aDBKey, updateExtraideas, null);
                            lock (BExtraidea.bindingDataKey)
                            {
                                foreach (string item_basic in _selectedExtraideaUuidList)
                                {
                                    BExtraidea.bindingDataKey.Remove(item_basic);
                                }
                            }
                        }
                        Invoke(new MyDelegate(delegate
                        {
                            MyApplication.C_Extraidea.myDGV_extraIdea.Refresh();
                        }));
                        MAccount modelAccount = BAccount.GetAccountByAccountId(aDBKey, BUser.CurrentUser.AccountID);
                        // Refreshes the tree nodes of the groups holding the edited extra ideas.
                        MyApplication.C_Account.NodesGroupUpdate(aDBKey, modelAccount.Accountuuid, groupuuids.ToList());
                    });
                progress.ShowDialog(this);
                MyTools.FormClose(this);
            }
            DialogResult = DialogResult.OK;
            return;
        }

        /// <summary>
        /// Renames the selected groups by replacing text in their names, then either inserts
        /// renamed copies or updates the originals.
        /// </summary>
        public void GroupReplace()
        {
            if (string.IsNullOrEmpty(tbFind.Text))
                return;
            List<MGroup> GroupsToUpdate = new List<MGroup>();
            new ShowStateProgress("数据读取中...",
                    delegate
                    {
                        GroupsToUpdate = BGroup.GetGroupByIDs(aDBKey, _selectedGroupUuidList);
                    }).ShowDialog(this);
            string aRegexStr = Regex.Escape(tbFind.Text);
            if (cbIsExact.Checked)
                aRegexStr = "^" + aRegexStr + "$";
            Regex aRegex = null;
            RegexOptions aOption = RegexOptions.IgnoreCase;
            if (cbIsCaseSensitive.Checked)
                aOption = RegexOptions.None;
            aRegex = new Regex(aRegexStr, aOption);
            List<MGroup> aModelGroups = new List<MGroup>();

            var groupUuids = new HashSet<string>();
            var aRepTags = new HashSet<string>();
            var bRepTags = new HashSet<string>();
            foreach (MGroup modelGroup in GroupsToUpdate)
            {
                // If a whole group name equals the space-stripped find text and the trimmed
                // replacement is blank, the run aborts before saving.
                if (MyTools.ReplaceSpace(tbFind.Text).Equals(modelGroup.GroupName)
                        && tbReplace.Text.Trim().Equals(string.Empty))
                {
                    m_Warning.Message = "推广组名称替换后不能为空";
                    m_Warning.ShowDialog();
                    return;
                }
                if (modelGroup.Tag == OnlineType.Delete)
                    continue;
                MGroup aModelGroup = new MGroup();
                RENNOTIA.Bll.ModelService.GroupValue.Copy(modelGroup, ref aModelGroup);
                // Only index 0 exists for groups. A group whose name does not match is dropped by
                // continue.
                switch (cmbFindType.SelectedIndex)
                {
                    case 0:
                        if (!aRegex.IsMatch(aModelGroup.GroupName))
                            continue;
                        aModelGroup.GroupName = Regex.Replace(aModelGroup.GroupName, aRegexStr,
                            tbReplace.Text, aOption);
                        if (aModelGroup.GroupNameBackup != aModelGroup.GroupName)
                            aModelGroup.GroupNameTag = MelrorixEnum.ColumnState.Changed;
                        break;
                }
                if (!cbIsCopy.Checked)
                {
                    aRepTags.Add(modelGroup.RepeatTag.ToString());
                }
                {
                    // The new repeat tag is built from the owning plan uuid and the new name.
                    aModelGroup.RepeatTag = RENNOTIA.Bll.ModelService.GroupValue.GetGroupRepeatTag(aModelGroup.Planuuid, aModelGroup.GroupName);
                    bRepTags.Add(aModelGroup.RepeatTag.ToString());
                    aModelGroup.LocalState = RENNOTIA.Bll.ModelService.GroupValue.Validate(aModelGroup);
                    // If GetSameNameGroups returns any group for the renamed model, its state
                    // becomes GroupNameRepeat and overrides Validate's result. For example, a
                    // count of 1 satisfies 1 >= 1 and marks the group; a count of 0 keeps the
                    // Validate state.
                    int maxSameCount = 1;
                    List<MGroup> modelGroups_tem;
                    modelGroups_tem = BGroup.GetSameNameGroups(aDBKey, aModelGroup);
                    int sameNameCount = modelGroups_tem.Count;
                    if (sameNameCount >= maxSameCount)
                    {
                        aModelGroup.LocalState = MelrorixEnum.ErrorCode.GroupNameRepeat;
                    }
                    if (cbIsCopy.Checked)
                    {
                        aModelGroup.Tag = OnlineType.Add;
                    }
                    else
                    {
                        // Update mode keeps the original uuid and GroupID and marks the group
                        // Update unless it is Add.
                        aModelGroup.Groupuuid = modelGroup.Groupuuid;
                        aModelGroup.GroupID = modelGroup.GroupID;
                        if (aModelGroup.Tag != OnlineType.Add)
                        {
                            aModelGroup.Tag = OnlineType.Update;
                        }
                    }
                    // The braces after this if form a plain block, so every processed group is
                    // added to aModelGroups whatever the Contains result.
                    if (!groupUuids.Contains(aModelGroup.Groupuuid))
                        groupUuids.Add(aModelGroup.Groupuuid);
                    {
                        aModelGroups.Add(aModelGroup);
                    }
                }
            }
            // With nothing to change, a non-modal warning is shown and the dialog stays open.
            if (aModelGroups.Count == 0)
            {
                MyMessageDialog dlg1 = new MyMessageDialog(AppErrors.System_Title_Ask,
                                                        AppErrors.MyTextReplace_EnsureIsRight_Content,
                                                        DialogType.WARNING);
                dlg1.Show(this);
                return;
            }
            MyMessageDialog dlg = new MyMessageDialog(AppErrors.System_Title_Ask,
                    string.Format(AppErrors.MyTextReplace_EnsureIsReplace_Content,
                     aModelGroups.Count.ToString()),
                    DialogType.WARNING,
                    System.Windows.Forms.MessageBoxButtons.OKCancel);
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                ShowStateProgress progress = new ShowStateProgress("数据修改中...",
                    delegate
                    {
                        // Copy mode inserts the renamed copies. Update mode merges old and new
                        // tags, updates the groups and removes the uuids found by those tags from
                        // bindingDataKey under its lock. No DataValidation call is made for
                        // groups.
                        if (cbIsCopy.Checked)
                        {
                            BGroup.Insert(aDBKey, aModelGroups, null);
                        }
                        else
                        {
                            aRepTags.UnionWith(bRepTags);
                            BGroup.Update(aDBKey, aModelGroups, null);
                        }
                        if (!cbIsCopy.Checked)
                        {
                            List<String> uuids = BGroup.GetGroupUuidsByRepeatTags(aDBKey,
                                aRepTags.ToList().ToArray() );
                            lock (BGroup.bindingDataKey)
                            {
                                foreach (String uuid in uuids)
                                {
                                    BGroup.bindingDataKey.Remove(uuid);
                                }
                            }
                        }
                        Invoke(new MyDelegate(delegate
                        {
                            MyApplication.C_Group.myDGV_group.Refresh();
                        }));
                        // Refreshes the tree nodes for the processed groups' uuids.
                        MAccount modelAccount = BAccount.GetAccountByAccountId(aDBKey, BUser.CurrentUser.AccountID);
                        MyApplication.C_Account.NodesGroupUpdate(aDBKey, modelAccount.Accountuuid,
                            groupUuids.ToList());
                    });
                progress.ShowDialog(this);
                MyTools.FormClose(this);
            }
            DialogResult = DialogResult.OK;
            return;
        }

        /// <summary>
        /// Renames the selected plans by replacing text in CpcPlanName, then inserts copies or
        /// updates the originals and refreshes the plan nodes of the account tree.
        /// </summary>
        public void PlanReplace()
        {
            if (string.IsNullOrEmpty(tbFind.Text))
                return;
            List<MPlan> PlansToUpdate = new List<MPlan>();
            new ShowStateProgress("数据读取中...",
                    delegate
                    {
                        PlansToUpdate = BPlan.GetPlanByUuids(aDBKey,
                                    _selectedPlanUuidList);
                    }).ShowDialog(this);
            string aRegexStr = Regex.Escape(tbFind.Text);
            if (cbIsExact.Checked)
                aRegexStr = "^" + aRegexStr + "$";
            Regex aRegex = null;
            RegexOptions aOption = RegexOptions.IgnoreCase;
            if (cbIsCaseSensitive.Checked)
                aOption = RegexOptions.None;
            aRegex = new Regex(aRegexStr, aOption);
            List<MPlan> aModelPlans = new List<MPlan>();

            var updateUuids = new List<string>();
            var aRepTags = new HashSet<string>();
            var bRepTags = new HashSet<string>();
            foreach (MPlan modelPlan in PlansToUpdate)
            {
                // If a whole plan name equals the space-stripped find text and the trimmed
                // replacement is blank, the run aborts before saving.
                if (MyTools.ReplaceSpace(tbFind.Text).Equals(modelPlan.CpcPlanName)
                        && tbReplace.Text.Trim().Equals(string.Empty))
                {
                    m_Warning.Message = "推广计划名称替换后不能为空";
                    m_Warning.ShowDialog();
                    return;
                }
                if (modelPlan.Tag == OnlineType.Delete)
                    continue;
                MPlan aModelPlan = new MPlan();
                RENNOTIA.Bll.ModelService.PlanValue.Copy(modelPlan, ref aModelPlan);
                // Only index 0 exists for plans. A plan whose name does not match is dropped by
                // continue.
                switch (cmbFindType.SelectedIndex)
                {
                    case 0:
                        if (!aRegex.IsMatch(aModelPlan.CpcPlanName))
                            continue;
                        aModelPlan.CpcPlanName = Regex.Replace(aModelPlan.CpcPlanName, aRegexStr,
                            tbReplace.Text, aOption);
                        if (aModelPlan.CpcPlanNameBackup != aModelPlan.CpcPlanName)
                            aModelPlan.CpcPlanNameTag = MelrorixEnum.ColumnState.Changed;
                        break;
                }
                if (!cbIsCopy.Checked)
                {
                    aRepTags.Add(modelPlan.RepeatTag.ToString());
                }
                {
                    // The plan repeat tag depends on the new name alone.
                    aModelPlan.RepeatTag = RENNOTIA.Bll.ModelService.PlanValue.GetPlanRepeatTag(
                        aModelPlan.CpcPlanName);
                    bRepTags.Add(aModelPlan.RepeatTag.ToString());
                    aModelPlan.LocalState = RENNOTIA.Bll.ModelService.PlanValue.Validate(aModelPlan);

                    // If GetSameNamePlans returns any plan for the renamed model, its state
                    // becomes PlanNameRepeat and overrides Validate's result. A count of 1 already
                    // triggers it, because the threshold is 1.
                    int maxSameCount = 1;
                    List<MPlan> modelGroups_tem;

                    modelGroups_tem = BPlan.GetSameNamePlans(aDBKey, aModelPlan);
                    int sameNameCount = modelGroups_tem.Count;

                    if (sameNameCount >= maxSameCount)
                    {
                        aModelPlan.LocalState = MelrorixEnum.ErrorCode.PlanNameRepeat;
                    }

                    if (cbIsCopy.Checked)
                    {
                        aModelPlan.Tag = OnlineType.Add;
                    }
                    else
                    {
                        aModelPlan.Planuuid = modelPlan.Planuuid;
                        aModelPlan.CpcPlanId = modelPlan.CpcPlanId;
                        if (aModelPlan.Tag != OnlineType.Add)
                        {
                            aModelPlan.Tag = OnlineType.Update;
                        }
                        // updateUuids is filled only in update mode and later limits the tree
                        // refresh to these plans.
                        updateUuids.Add(aModelPlan.Planuuid);
                    }

                    {
                        aModelPlans.Add(aModelPlan);
                    }
                }
            }
            // With nothing to change, a non-modal warning is shown and the dialog stays open.
            if (aModelPlans.Count == 0) 
            {
                MyMessageDialog dlg1 = new MyMessageDialog(AppErrors.System_Title_Ask,
                                                      AppErrors.MyTextReplace_EnsureIsRight_Content,
                                                      DialogType.WARNING);
                dlg1.Show(this);
                return;
            }
            MyMessageDialog dlg = new MyMessageDialog(AppErrors.System_Title_Ask,
                    string.Format(AppErrors.MyTextReplace_EnsureIsReplace_Content,
                     aModelPlans.Count.ToString()),
                    DialogType.WARNING,
                    System.Windows.Forms.MessageBoxButtons.OKCancel);
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                ShowStateProgress progress = new ShowStateProgress("数据修改中...",
                    delegate
                    {
                        // Copy mode inserts the copies. Update mode merges tags, updates the plans
                        // and removes the uuids found by those tags from bindingDataKey under its
                        // lock.
                        if (cbIsCopy.Checked)
                        {
                            BPlan.Insert(aDBKey, aModelPlans, null);
                        }
                        else
                        {
                            aRepTags.UnionWith(bRepTags);
                            BPlan.Update(aDBKey, aModelPlans, null);
                        }
                        if (!cbIsCopy.Checked)
                        {
                            List<String> uuids = BPlan.GetPlanUuidsByRepeatTags(aDBKey,
                                aRepTags.ToList().ToArray() );
                            lock (BPlan.bindingDataKey)
                            {
                                foreach (String uuid in uuids)
                                {
                                    BPlan.bindingDataKey.Remove(uuid);
                                }
                            }
                        }
                        Invoke(new MyDelegate(delegate
                        {
                            MyApplication.C_Plan.myDGV_plans.Refresh();
                        }));
                        MAccount modelAccount = BAccount.GetAccountByAccountId(
                            aDBKey, BUser.CurrentUser.AccountID);
                        // Inserted copies make the tree rebuild every plan node and expand the
                        // plan list. Updates refresh only the plans in updateUuids.
                        if (cbIsCopy.Checked)
                        {
                            MyApplication.C_Account.NodesPlanUpdateAll(aDBKey,
                                modelAccount.Accountuuid);
                            MyApplication.C_Account.ExpendLeftPlan();

                        }
                        else
                        {
                            MyApplication.C_Account.NodesPlanUpdate(aDBKey, modelAccount.Accountuuid,
                                updateUuids);
                        }
                    });
                progress.ShowDialog(this);
                MyTools.FormClose(this);
            }
            DialogResult = DialogResult.OK;
            return;
        }

        /// <summary>
        /// Cancelling sets DialogResult before closing, so the caller sees Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            MyTools.FormClose(this);
        }

        /// <summary>
        /// Shared by both text boxes, it rewrites the text with a validator while typing. Because
        /// &amp;&amp; binds tighter than ||, keyword, idea, and extra-idea name edits (index 0) use
        /// changeCpcKey. Extra-idea URLs, groups and plans use changeExtraIdeaChainUrl.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            MyBaseTextBox textBox = sender as MyBaseTextBox;
            // Assigning Text moves the caret, so its position is saved and restored to keep typing
            // in place.
            int selectionStart = textBox.SelectionStart;
            textBox.Text = iTabItem == TabItem.Keyword || iTabItem == TabItem.Idea
                           || iTabItem == TabItem.Extraidea && cmbFindType.SelectedIndex == 0
                ? CpcValidator.changeCpcKey(textBox.Text)
                : CpcExtraIdeaValidator.changeExtraIdeaChainUrl(textBox.Text);
            textBox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Keeps the public IsCopy property in step with the check box for code that reads it after
        /// the dialog.
        /// </summary>
        private void cbIsCopy_CheckedChanged(object sender, EventArgs e)
        {
            IsCopy = cbIsCopy.Checked;
        }

        /// <summary>
        /// Disposes the designer component container when one was created, then lets the base form
        /// dispose the controls.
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
        /// Designer layout. It creates and places the controls and sets their tab order from the
        /// find box to cancel. It wires the buttons' Click handlers, both text boxes to
        /// textBox_TextChanged and the copy check box to cbIsCopy_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Melrorix.MyControl.MyButton();
            this.btnFnd = new Melrorix.MyControl.MyButton();
            this.cbIsCopy = new System.Windows.Forms.CheckBox();
            this.cbIsExact = new System.Windows.Forms.CheckBox();
            this.cbIsCaseSensitive = new System.Windows.Forms.CheckBox();
            this.cmbFindType = new Melrorix.MyControl.MyComboBox();
            this.label_SearchLocation = new System.Windows.Forms.Label();
            this.tbReplace = new Melrorix.MyControl.MyBaseTextBox();
            this.tbFind = new Melrorix.MyControl.MyBaseTextBox();
            this.label_ReplaceTo = new System.Windows.Forms.Label();
            this.label_SearchWord = new System.Windows.Forms.Label();
            this.label_Desc = new System.Windows.Forms.Label();
            this.label_line = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(211, 269);
            this.btnCancel.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFnd
            // 
            this.btnFnd.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btnFnd.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btnFnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFnd.Location = new System.Drawing.Point(117, 269);
            this.btnFnd.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btnFnd.Name = "btnFnd";
            this.btnFnd.Size = new System.Drawing.Size(81, 22);
            this.btnFnd.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btnFnd.TabIndex = 7;
            this.btnFnd.Text = "查找匹配项";
            this.btnFnd.UseVisualStyleBackColor = true;
            this.btnFnd.Click += new System.EventHandler(this.btnFnd_Click);
            // 
            // cbIsCopy
            // 
            this.cbIsCopy.AutoSize = true;
            this.cbIsCopy.Location = new System.Drawing.Point(90, 222);
            this.cbIsCopy.Name = "cbIsCopy";
            this.cbIsCopy.Size = new System.Drawing.Size(240, 16);
            this.cbIsCopy.TabIndex = 6;
            this.cbIsCopy.Text = "先复制匹配项目，再替换复制项中的文字";
            this.cbIsCopy.UseVisualStyleBackColor = true;
            this.cbIsCopy.CheckedChanged += new System.EventHandler(this.cbIsCopy_CheckedChanged);
            // 
            // cbIsExact
            // 
            this.cbIsExact.AutoSize = true;
            this.cbIsExact.Location = new System.Drawing.Point(199, 152);
            this.cbIsExact.Name = "cbIsExact";
            this.cbIsExact.Size = new System.Drawing.Size(72, 16);
            this.cbIsExact.TabIndex = 4;
            this.cbIsExact.Text = "完全匹配";
            this.cbIsExact.UseVisualStyleBackColor = true;
            // 
            // cbIsCaseSensitive
            // 
            this.cbIsCaseSensitive.AutoSize = true;
            this.cbIsCaseSensitive.Location = new System.Drawing.Point(90, 152);
            this.cbIsCaseSensitive.Name = "cbIsCaseSensitive";
            this.cbIsCaseSensitive.Size = new System.Drawing.Size(84, 16);
            this.cbIsCaseSensitive.TabIndex = 3;
            this.cbIsCaseSensitive.Text = "匹配大小写";
            this.cbIsCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // cmbFindType
            // 
            this.cmbFindType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFindType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbFindType.FormattingEnabled = true;
            this.cmbFindType.Location = new System.Drawing.Point(90, 113);
            this.cmbFindType.Name = "cmbFindType";
            this.cmbFindType.Size = new System.Drawing.Size(210, 20);
            this.cmbFindType.TabIndex = 2;
            // 
            // label_SearchLocation
            // 
            this.label_SearchLocation.Location = new System.Drawing.Point(4, 115);
            this.label_SearchLocation.Name = "label_SearchLocation";
            this.label_SearchLocation.Size = new System.Drawing.Size(81, 12);
            this.label_SearchLocation.TabIndex = 23;
            this.label_SearchLocation.Text = "·查找位置";
            this.label_SearchLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbReplace
            // 
            this.tbReplace.Location = new System.Drawing.Point(90, 184);
            this.tbReplace.Name = "tbReplace";
            this.tbReplace.Size = new System.Drawing.Size(210, 21);
            this.tbReplace.TabIndex = 5;
            this.tbReplace.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // tbFind
            // 
            this.tbFind.Location = new System.Drawing.Point(90, 79);
            this.tbFind.Name = "tbFind";
            this.tbFind.Size = new System.Drawing.Size(210, 21);
            this.tbFind.TabIndex = 1;
            this.tbFind.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // label_ReplaceTo
            // 
            this.label_ReplaceTo.Location = new System.Drawing.Point(4, 189);
            this.label_ReplaceTo.Name = "label_ReplaceTo";
            this.label_ReplaceTo.Size = new System.Drawing.Size(81, 12);
            this.label_ReplaceTo.TabIndex = 24;
            this.label_ReplaceTo.Text = "·替换为: ";
            this.label_ReplaceTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_SearchWord
            // 
            this.label_SearchWord.Location = new System.Drawing.Point(4, 81);
            this.label_SearchWord.Name = "label_SearchWord";
            this.label_SearchWord.Size = new System.Drawing.Size(81, 12);
            this.label_SearchWord.TabIndex = 22;
            this.label_SearchWord.Text = "·查找文字";
            this.label_SearchWord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Desc
            // 
            this.label_Desc.AutoSize = true;
            this.label_Desc.Location = new System.Drawing.Point(20, 47);
            this.label_Desc.Name = "label_Desc";
            this.label_Desc.Size = new System.Drawing.Size(137, 12);
            this.label_Desc.TabIndex = 21;
            this.label_Desc.Text = "·替换所选项目中的文字";
            // 
            // label_line
            // 
            this.label_line.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.label_line.Location = new System.Drawing.Point(21, 258);
            this.label_line.Name = "label_line";
            this.label_line.Size = new System.Drawing.Size(360, 1);
            this.label_line.TabIndex = 25;
            // 
            // MyTextReplace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 306);
            this.CloseButton = true;
            this.Controls.Add(this.label_line);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFnd);
            this.Controls.Add(this.cbIsCopy);
            this.Controls.Add(this.cbIsExact);
            this.Controls.Add(this.cbIsCaseSensitive);
            this.Controls.Add(this.cmbFindType);
            this.Controls.Add(this.label_SearchLocation);
            this.Controls.Add(this.tbReplace);
            this.Controls.Add(this.tbFind);
            this.Controls.Add(this.label_ReplaceTo);
            this.Controls.Add(this.label_SearchWord);
            this.Controls.Add(this.label_Desc);
            this.HeaderText = "文字替换";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyTextReplace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文字替换";
            this.Controls.SetChildIndex(this.label_Desc, 0);
            this.Controls.SetChildIndex(this.label_SearchWord, 0);
            this.Controls.SetChildIndex(this.label_ReplaceTo, 0);
            this.Controls.SetChildIndex(this.tbFind, 0);
            this.Controls.SetChildIndex(this.tbReplace, 0);
            this.Controls.SetChildIndex(this.label_SearchLocation, 0);
            this.Controls.SetChildIndex(this.cmbFindType, 0);
            this.Controls.SetChildIndex(this.cbIsCaseSensitive, 0);
            this.Controls.SetChildIndex(this.cbIsExact, 0);
            this.Controls.SetChildIndex(this.cbIsCopy, 0);
            this.Controls.SetChildIndex(this.btnFnd, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label_line, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Stays null unless designer components are added; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Melrorix.MyControl.MyButton btnCancel;
        private Melrorix.MyControl.MyButton btnFnd;
        private System.Windows.Forms.CheckBox cbIsCopy;
        private System.Windows.Forms.CheckBox cbIsExact;
        private System.Windows.Forms.CheckBox cbIsCaseSensitive;
        private Melrorix.MyControl.MyComboBox cmbFindType;
        private System.Windows.Forms.Label label_SearchLocation;
        private Melrorix.MyControl.MyBaseTextBox tbReplace;
        private Melrorix.MyControl.MyBaseTextBox tbFind;
        private System.Windows.Forms.Label label_ReplaceTo;
        private System.Windows.Forms.Label label_SearchWord;
        private System.Windows.Forms.Label label_Desc;
        private System.Windows.Forms.Label label_line;

        /// <summary>
        /// Parameterless delegate that the Invoke helpers use to run a replace method on the UI
        /// thread.
        /// </summary>
        private delegate void ReplaceHandler();
    }
}
