/*
 * Adds a piece of text before or after a field on a set of keywords, ideas, extra ideas, groups or
 * plans. It either edits the selected items in place or inserts edited copies, as cbIsCopy
 * decides. The constructor stores the selected uuids in the list for the given material type,
 * fills cmbField with the fields that type allows and sets iTabItem; button_Add_Click then
 * switches on iTabItem to the matching *PreSuffix method. Each of those methods loads the items,
 * skips those tagged CutDelete (and Delete when not copying), builds the new text from tbAdd and
 * radioPre, validates it and asks for confirmation with the item count. Inside a ShowStateProgress
 * it then writes the data, refreshes the grid and updates the account tree.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Melrorix.Language;
using Melrorix.MyControl;
using Melrorix.Present;
using RENNOTIA.API.Melrorix;
using RENNOTIA.BizConst.Validator.Businessvalidator;
using RENNOTIA.BizConst.Validator.Domain.Util;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.Model;

#endregion

namespace Melrorix.Windows
{
    public partial class MyPreSuffix : MyDialogForm, IKeywordUpdateView
    {
        /// <summary>
        /// Static, so every instance shares it. Each constructor call overwrites it with a
        /// Melrorix-type key built from the current account's AccountID, and every B* call in this
        /// form goes through it.
        /// </summary>
        private static DBKey aDBKey;


        /// <summary>
        /// Only the list that matches the material type passed to the constructor is assigned. The
        /// other four stay at their default of null, and each *PreSuffix method reads only its own
        /// list.
        /// </summary>
        public List<string> _selectedKwdUuidList { get; set; }
        public List<string> _selectedIdeaUuidList { get; set; }
        public List<string> _selectedExtraideaUuidList { get; set; }
        public List<string> _selectedGroupUuidList { get; set; }
        public List<string> _selectedPlanUuidList { get; set; }
        /// <summary>
        /// Set by the constructor from the material type. button_Add_Click reads it to pick the
        /// handler, and textBox_TextChanged reads it to pick the text normaliser.
        /// </summary>
        private Melrorix.MyControl.MyControl.TabItem iTabItem;

        /// <summary>
        /// Mirrors cbIsCopy through cbIsCopy_CheckedChanged for readers outside the form; the
        /// methods here read cbIsCopy.Checked directly.
        /// </summary>
        public bool IsCopy { get; set; }

        /// <summary>
        /// Hooks up IKeywordUpdateView. KeywordPreSuffix calls it with a new KeywordPresenter
        /// before _keywordPresenter is first used.
        /// </summary>
        public void AttachPresenter(KeywordPresenter keywordPresenter)
        {
            _keywordPresenter = keywordPresenter;
        }

        /// <summary>
        /// One warning dialog, reused for any message set through its Message property; here that
        /// is the case where no modifiable keywords are found.
        /// </summary>
        private MyMessageDialog m_Warning = new MyMessageDialog(AppErrors.System_Title_Warning, DialogType.WARNING);

        /// <summary>
        /// Builds the controls first, then sets them up for one material type. The caller's list is
        /// stored by reference, so the caller's later changes to it are visible here.
        /// </summary>
        public MyPreSuffix(List<string> selectedUuidList, MelrorixEnum.AdvancedEditMaterialType materialType)
        {
            // This starting value is kept only when materialType matches none of the cases below.
            iTabItem = Melrorix.MyControl.MyControl.TabItem.神符;
            InitializeComponent();
            // Built once the controls exist, so later clicks use the key of the account that was
            // current when the dialog was constructed.
            aDBKey = new DBKey()
                {
                    Type = DBType.Melrorix,
                    Key = BAccount.CurrentAccount.AccountID.ToString()
                };
            switch (materialType)
            {
                case MelrorixEnum.AdvancedEditMaterialType.Keyword:
                    _selectedKwdUuidList = selectedUuidList;
                    iTabItem = Melrorix.MyControl.MyControl.TabItem.关键词;
                    // Keyword, Group and Plan each add a single entry and disable the combo, so
                    // the user cannot change the target field. Idea and Extraidea add several
                    // entries and leave the combo enabled.
                    cmbField.Items.Add(new MyItem() { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.Keyword, Text = AppLanguage.MyPreSuffix_Combox_Keyword });
                    labelKey.Text = AppLanguage.MyPreSuffix_Label_Desc;
                    cmbField.Enabled = false;
                    break;
                case MelrorixEnum.AdvancedEditMaterialType.Idea:
                    _selectedIdeaUuidList = selectedUuidList;
                    cmbField.Enabled = true;
                    iTabItem = Melrorix.MyControl.MyControl.TabItem.创意;
                    cmbField.Items.Add(new MyItem() { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.Title, Text = AppLanguage.MyTextReplace_Combox_Title });
                    cmbField.Items.Add(new MyItem() { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.Des1, Text = AppLanguage.MyTextReplace_Combox_Des1 });
                    cmbField.Items.Add(new MyItem() { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.Des2, Text = AppLanguage.MyTextReplace_Combox_Des2 });
                    cmbField.Items.Add(new MyItem() { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.TitleAndDesc, Text = AppLanguage.MyTextReplace_Combox_TitleAndDesc });
                    labelKey.Text = AppLanguage.MyPreSuffix_Label_Idea;
                    break;
                case MelrorixEnum.AdvancedEditMaterialType.Extraidea:
                    _selectedExtraideaUuidList = selectedUuidList;
                    cmbField.Enabled = true;
                    iTabItem = Melrorix.MyControl.MyControl.TabItem.闪投;
                    // The order of these entries matters. ExtraideaPreSuffix and
                    // textBox_TextChanged test cmbField.SelectedIndex rather than the item value,
                    // so index 0 must stay SubchainName and index 1 SubchainUrl.
                    cmbField.Items.Add(new MyItem() { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.SubchainName, Text = AppLanguage.MyTextReplace_Combox_SubchainName });
                    cmbField.Items.Add(new MyItem() { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.SubchainUrl, Text = AppLanguage.MyTextReplace_Combox_SubchainUrl });
                    labelKey.Text = AppLanguage.MyPreSuffix_Label_Idea;
                    break;
                case MelrorixEnum.AdvancedEditMaterialType.Group:
                    _selectedGroupUuidList = selectedUuidList;
                    cmbField.Enabled = false;
                    iTabItem = Melrorix.MyControl.MyControl.TabItem.组别;
                    cmbField.Items.Add(new MyItem() { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.Group, Text = AppLanguage.MyTextReplace_Combox_GroupName });
                    labelKey.Text = AppLanguage.MyPreSuffix_Label_Group;
                    break;
                case MelrorixEnum.AdvancedEditMaterialType.Plan:
                    _selectedPlanUuidList = selectedUuidList;
                    cmbField.Enabled = false;
                    iTabItem = Melrorix.MyControl.MyControl.TabItem.计划;
                    cmbField.Items.Add(new MyItem() { Value = MelrorixEnum.ComBoxValue4AdvancedEditor.Plan, Text = AppLanguage.MyTextReplace_Combox_PlanName });
                    labelKey.Text = AppLanguage.MyPreSuffix_Label_Plan;
                    break;
                default: break;
            }
            // Relies on the switch having added at least one item; when materialType is unmatched,
            // the combo is empty.
            cmbField.SelectedIndex = 0;
        }

        /// <summary>
        /// Dispatches on iTabItem rather than the combo, so the handler is fixed for the life of
        /// the dialog. An unmatched iTabItem does nothing.
        /// </summary>
        private void button_Add_Click(object sender, EventArgs e)
        {
            switch (iTabItem)
            {
                case Melrorix.MyControl.MyControl.TabItem.关键词: KeywordPreSuffix(); break;
                case Melrorix.MyControl.MyControl.TabItem.创意: IdeaPreSuffix(); break;
                case Melrorix.MyControl.MyControl.TabItem.闪投: ExtraideaPreSuffix(); break;
                case Melrorix.MyControl.MyControl.TabItem.组别: GroupPreSuffix(); break;
                case Melrorix.MyControl.MyControl.TabItem.计划: PlanPreSuffix(); break;
                default: break;
            }
        }
        /// <summary>
        /// Assigned only through AttachPresenter, which KeywordPreSuffix calls.
        /// </summary>
        private KeywordPresenter _keywordPresenter;

        /// <summary>
        /// Keyword flow; the keyword text lives in Cpc. Copies become new Add rows, while edits
        /// keep the original KeyWorduuid and CpcId. aRepTags holds the repeat tags of the originals
        /// (edit mode only) and bRepTags those of the results; both feed DataValidation and the
        /// later cleanup of bindingDataKey.
        /// </summary>
        public void KeywordPreSuffix()
        {
            // Empty input returns silently, with no message and without setting DialogResult.
            if (tbAdd.Text == string.Empty)
            {
                return;
            }
            List<MKeyWord> Keywords;
            // Copy mode can start from any selected keyword. Edit mode asks BKeyWord only for the
            // modifiable ones, and if none come back it warns and stops before anything is built.
            if (cbIsCopy.Checked)
            {
                Keywords = BKeyWord.GetKeywordByKeyworduuids(aDBKey, this._selectedKwdUuidList);
            }
            else
            {
                Keywords = BKeyWord.GetModifiableKeywords(aDBKey, this._selectedKwdUuidList);
                if (Keywords.Count == 0)
                {
                    m_Warning.Message = "未找到符合查找条件的项目:关键词已发布";
                    m_Warning.ShowDialog(this);
                    return;
                }
            }
            // Must run before the loop, because the edit branch calls
            // _keywordPresenter.GetKeywordValidate.
            AttachPresenter(new KeywordPresenter(this, aDBKey));
            MGroup groupModel = new MGroup();
            MPlan planModel = new MPlan();
            var groupIdHash = new HashSet<string>();
            for (int i = 0; i < Keywords.Count; i++)
            {
                groupIdHash.Add(Keywords[i].Groupuuid);
            }
            List<MKeyWord> aModelKeyWords = new List<MKeyWord>();
            var aRepTags = new HashSet<string>();
            var bRepTags = new HashSet<string>();
            var groupuuids = new HashSet<string>();
            foreach (MKeyWord entity in Keywords)
            {
                // CutDelete rows are never processed. Delete rows are skipped only in edit mode,
                // so a deleted keyword can still be copied.
                if (entity.Tag == MelrorixEnum.OnlineType.CutDelete)
                {
                    continue;
                }
                if (!cbIsCopy.Checked && entity.Tag == MelrorixEnum.OnlineType.Delete)
                {
                    continue;
                }
                MKeyWord modelKeyWord = new MKeyWord();
                // Works on a copy, so entity keeps its original values for the KeyWorduuid, CpcId
                // and RepeatTag reads further down.
                RENNOTIA.Bll.ModelService.KeywordValue.Copy(entity, ref modelKeyWord);

                // No separator is inserted. Example: with tbAdd "new" and Cpc "shoes", prefix mode
                // gives ReplaceSpace("newshoes") and suffix mode gives ReplaceSpace("shoesnew").
                if (radioPre.Checked) modelKeyWord.Cpc = MyTools.ReplaceSpace(tbAdd.Text + modelKeyWord.Cpc);
                else modelKeyWord.Cpc = MyTools.ReplaceSpace(modelKeyWord.Cpc + tbAdd.Text);
                // Validation runs on the edited text, so LocalState describes the new keyword, not
                // the old one.
                modelKeyWord.LocalState = RENNOTIA.Bll.ModelService.KeywordValue.Validate(modelKeyWord, BAccount.CurrentAccount.domains);
                if (cbIsCopy.Checked)
                {
                    //复制新建数据。 一定是新建数据
                    modelKeyWord.Tag = MelrorixEnum.OnlineType.Add;
                }
                else
                {
                    //修改已有计划组
                    modelKeyWord.KeyWorduuid = entity.KeyWorduuid;
                    modelKeyWord.CpcId = entity.CpcId;
                    // A row already tagged Add stays Add. Any other row becomes Update only when
                    // GetKeywordValidate returns true; otherwise it keeps the tag it was copied
                    // with.
                    if (modelKeyWord.Tag != MelrorixEnum.OnlineType.Add && _keywordPresenter.GetKeywordValidate(modelKeyWord))
                    {
                        modelKeyWord.Tag = MelrorixEnum.OnlineType.Update;
                    }
                    // The old repeat tag is recorded only in edit mode, because a copy does not
                    // replace its source.
                    aRepTags.Add(entity.RepeatTag.ToString());
                }
                // Recomputed from the group and the new text, so duplicates are matched against
                // the edited keyword.
                modelKeyWord.RepeatTag = RENNOTIA.Bll.ModelService.KeywordValue.GetKeywordRepeatTag(
                    modelKeyWord.Groupuuid,
                    modelKeyWord.Cpc);
                bRepTags.Add(modelKeyWord.RepeatTag.ToString());
                // Only groups of keywords that will actually be written are collected; these drive
                // DataValidation and the tree refresh.
                groupuuids.Add(modelKeyWord.Groupuuid);
                aModelKeyWords.Add(modelKeyWord);
            }
            // Reached when every keyword was skipped. The message is shown modeless and the form
            // stays open.
            if (aModelKeyWords.Count <= 0)
            {
                MyMessageDialog message = new MyMessageDialog(AppErrors.System_Title_Ask, AppErrors.MyPreSuffix_SelContentLocaIsRight_Content, DialogType.WARNING, MessageBoxButtons.OK);
                message.Show(this);
                return;
            }
            // The count in the prompt is the number of rows that will be written.
            MyMessageDialog messageDialog = new MyMessageDialog(AppErrors.System_Title_Ask, string.Format(AppErrors.MyPreSuffix_IsAddWorld_Content, aModelKeyWords.Count.ToString()), DialogType.WARNING, MessageBoxButtons.OKCancel);
            if (System.Windows.Forms.DialogResult.OK == messageDialog.ShowDialog(this))
            {
                string msg = "数据修改中...";
                // The writes and follow-up work run inside the progress dialog, and the form
                // closes only after ShowDialog returns.
                new ShowStateProgress(msg, () =>
                {
                    if (cbIsCopy.Checked)
                    {
                        BKeyWord.Insert(aDBKey, aModelKeyWords, null);
                    }
                    else
                    {
                        //update b数据
                        foreach (var model in aModelKeyWords)
                        {
                            // In edit mode each edited uuid is removed from bindingDataKey, under
                            // its lock, before Update writes the rows.
                            lock (BKeyWord.bindingDataKey)
                            {
                                BKeyWord.bindingDataKey.Remove(model.KeyWorduuid);
                            }
                        }
                        BKeyWord.Update(aDBKey, aModelKeyWords, null);
                    }
                    // Receives the old tags (empty in copy mode) and the new tags separately, and
                    // re-checks only the localstate column.
                    BKeyWord.DataValidation(aDBKey, new List<string>(groupuuids).ToArray(), new List<string>(aRepTags).ToArray(), new List<string>(bRepTags).ToArray(), new EValidationcolumn[] { EValidationcolumn.localstate });
                    // Old and new tags are merged after validation. The next lookup then finds
                    // every keyword that shares either tag, and their bindingDataKey entries are
                    // removed too.
                    aRepTags.UnionWith(bRepTags);

                    List<string> keyUuids = BKeyWord.GetKeywordUuidsByRepeatTags(aDBKey, new List<string>(aRepTags).ToArray());
                    lock (BKeyWord.bindingDataKey)
                    {
                        foreach (var key in keyUuids)
                        {
                            BKeyWord.bindingDataKey.Remove(key);
                        }
                    }
                    // Invoke runs the grid refresh on the thread that owns this form, whichever
                    // thread runs the lambda.
                    this.Invoke(new MyDelegate(() => { MyApplication.C_KeyWord.myDGV_keywords.Refresh(); }));

                    // Looks up the account from the current user's AccountID so the account tree
                    // can refresh the nodes of the groups that were touched.
                    MAccount accountModel = BAccount.GetAccountByAccountId(aDBKey, BUser.CurrentUser.AccountID);
                    MyApplication.C_Account.NodesGroupUpdate(aDBKey, accountModel.Accountuuid, new List<string>(groupuuids));
                }).ShowDialog(this);
                MyTools.FormClose(this);
            }
            // Reached whether or not the confirmation was accepted; only the early returns above
            // skip it.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        //创意前后缀
        public void IdeaPreSuffix()
        {
            // Idea flow, shaped like the keyword flow, but it edits Title, Description1 and
            // Description2 as chosen by the combo item's value. Empty input returns silently.
            if (tbAdd.Text == string.Empty)
            {
                return;
            }
            // The selected MyItem is read once, so the write step uses the same field choice as
            // the edit loop.
            var item = (MyItem)cmbField.SelectedItem;
            List<MIdea> IdeasToUpdate = new List<MIdea>();
            // Loads the ideas inside a progress dialog; the loop relies on IdeasToUpdate being
            // filled by the time ShowDialog returns.
            new ShowStateProgress("数据读取中...", () =>
            {
                IdeasToUpdate = BIdea.GetIdeaByIDs(aDBKey, _selectedIdeaUuidList);
            }).ShowDialog(this);

            List<MIdea> aModelIdeas = new List<MIdea>();
            MPlan planModel = new MPlan();
            var grpUuids = new HashSet<string>();
            // grpUuids covers every loaded idea, including those skipped later, and drives both
            // validation and the tree refresh.
            foreach (var idea in IdeasToUpdate)
            {
                grpUuids.Add(idea.Groupuuid);
            }

            var aRepTags = new HashSet<string>();
            var bRepTags = new HashSet<string>();
            foreach (MIdea entity in IdeasToUpdate)
            {
                if (entity.Tag == MelrorixEnum.OnlineType.CutDelete)
                {
                    continue;
                }

                if (!cbIsCopy.Checked && entity.Tag == MelrorixEnum.OnlineType.Delete)
                {
                    continue;
                }
                MIdea modelIdea = new MIdea();
                RENNOTIA.Bll.ModelService.IdeaValue.Copy(entity, ref modelIdea);
                // TitleAndDesc applies the text to all three fields. Example: prefix "Hot" on
                // title "Sale" gives ReplaceSpace("HotSale"), and the same happens to both
                // descriptions. A value not listed in the switch leaves the idea unchanged.
                if (radioPre.Checked)
                {
                    var currentItem = (MelrorixEnum.ComBoxValue4AdvancedEditor)item.Value;
                    switch (currentItem)
                    {
                        case MelrorixEnum.ComBoxValue4AdvancedEditor.Title:
                            modelIdea.Title = MyTools.ReplaceSpace(tbAdd.Text + modelIdea.Title);
                            break;
                        case MelrorixEnum.ComBoxValue4AdvancedEditor.Des1:
                            modelIdea.Description1 = MyTools.ReplaceSpace(tbAdd.Text + modelIdea.Description1);
                            break;
                        case MelrorixEnum.ComBoxValue4AdvancedEditor.Des2:
                            modelIdea.Description2 = MyTools.ReplaceSpace(tbAdd.Text + modelIdea.Description2);
                            break;
                        case MelrorixEnum.ComBoxValue4AdvancedEditor.TitleAndDesc:
                            modelIdea.Title = MyTools.ReplaceSpace(tbAdd.Text + modelIdea.Title);
                            modelIdea.Description1 = MyTools.ReplaceSpace(tbAdd.Text + modelIdea.Description1);
                            modelIdea.Description2 = MyTools.ReplaceSpace(tbAdd.Text + modelIdea.Description2);
                            break;
                    }
                }
                else
                {
                    switch ((MelrorixEnum.ComBoxValue4AdvancedEditor)item.Value)
                    {
                        case MelrorixEnum.ComBoxValue4AdvancedEditor.Title:
                            modelIdea.Title = MyTools.ReplaceSpace(modelIdea.Title + tbAdd.Text);
                            break;
                        case MelrorixEnum.ComBoxValue4AdvancedEditor.Des1:
                            modelIdea.Description1 = MyTools.ReplaceSpace(modelIdea.Description1 + tbAdd.Text);
                            break;
                        case MelrorixEnum.ComBoxValue4AdvancedEditor.Des2:
                            modelIdea.Description2 = MyTools.ReplaceSpace(modelIdea.Description2 + tbAdd.Text);
                            break;
                        case MelrorixEnum.ComBoxValue4AdvancedEditor.TitleAndDesc:
                            modelIdea.Title = MyTools.ReplaceSpace(modelIdea.Title + tbAdd.Text);
                            modelIdea.Description1 = MyTools.ReplaceSpace(modelIdea.Description1 + tbAdd.Text);
                            modelIdea.Description2 = MyTools.ReplaceSpace(modelIdea.Description2 + tbAdd.Text);
                            break;
                    }
                }
                // After these lines LocalState always equals validateResult. A failure is stored
                // as it is, and on Succeed an idea that was flagged IdeaTitleRepeat is reset to
                // Succeed as well.
                var validateResult = MelrorixEnum.ErrorCode.Succeed;
                validateResult = RENNOTIA.Bll.ModelService.IdeaValue.Validate(modelIdea, BAccount.CurrentAccount.domains);
                modelIdea.LocalState = validateResult;
                if (validateResult != MelrorixEnum.ErrorCode.Succeed)
                {
                    modelIdea.LocalState = validateResult;
                }
                else
                {

                    switch (entity.LocalState)
                    {
                        case MelrorixEnum.ErrorCode.IdeaTitleRepeat:
                            modelIdea.LocalState = validateResult;
                            break;
                        default:
                            break;
                    }
                }
                // Copies become Add rows. Edits keep Ideauuid and IdeaID and turn any tag other
                // than Add into Update.
                if (cbIsCopy.Checked)
                    modelIdea.Tag = MelrorixEnum.OnlineType.Add;
                else
                {
                    modelIdea.Ideauuid = entity.Ideauuid;
                    modelIdea.IdeaID = entity.IdeaID;
                    if (modelIdea.Tag != MelrorixEnum.OnlineType.Add)
                        modelIdea.Tag = MelrorixEnum.OnlineType.Update;
                }
                // Unlike the keyword flow, the old repeat tag is recorded in copy mode too.
                aRepTags.Add(entity.RepeatTag.ToString());
                // The tag is built from the group, title, both descriptions, show URL and visit
                // URL, so a change to any of them yields a new tag.
                modelIdea.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(
                    modelIdea.Groupuuid,
                    modelIdea.Title,
                    modelIdea.Description1,
                    modelIdea.Description2,
                    modelIdea.ShowUrl,
                    modelIdea.VisitUrl);
                bRepTags.Add(modelIdea.RepeatTag.ToString());
                aModelIdeas.Add(modelIdea);
            }
            if (aModelIdeas.Count <= 0)
            {
                MyMessageDialog message = new MyMessageDialog(AppErrors.System_Title_Ask, AppErrors.MyPreSuffix_SelContentLocaIsRight_Content, DialogType.WARNING);
                message.Show(this);
                return;
            }
            var messageDialog = new MyMessageDialog(AppErrors.System_Title_Ask, string.Format(AppErrors.MyPreSuffix_IsAddWorld_Content, aModelIdeas.Count.ToString()), DialogType.WARNING, MessageBoxButtons.OKCancel);
            if (DialogResult.OK == messageDialog.ShowDialog(this))
            {
                var msg = "数据修改中...";
                new ShowStateProgress(msg, () =>
                {
                    if (cbIsCopy.Checked)
                    {
                        BIdea.Insert(aDBKey, aModelIdeas, null);
                    }
                    else
                    {
                        // UpdateMisc receives the chosen field value along with the models. The
                        // tags are merged here, before DataValidation, so in edit mode it receives
                        // the union as its first tag set.
                        BIdea.UpdateMisc(aDBKey, aModelIdeas, (MelrorixEnum.ComBoxValue4AdvancedEditor)item.Value);
                        aRepTags.UnionWith(bRepTags);
                    }
                    BIdea.DataValidation(aDBKey, new List<string>(grpUuids).ToArray(), new List<string>(aRepTags).ToArray(), new List<string>(bRepTags).ToArray(), new EValidationcolumn[] { EValidationcolumn.localstate });
                    // bindingDataKey is cleaned up only in edit mode, for every idea that shares
                    // any old or new tag.
                    if (!cbIsCopy.Checked)
                    {
                        var ideaUuids = BIdea.GetIdeaUuidsByRepeatTags(aDBKey, new List<string>(aRepTags).ToArray());
                        lock (BIdea.bindingDataKey)
                        {
                            foreach (var uuid in ideaUuids)
                            {
                                BIdea.bindingDataKey.Remove(uuid);
                            }
                        }
                    }
                    this.Invoke(new MyDelegate(() => { MyApplication.C_Idea.myDGV_idea.Refresh(); }));
                    MAccount accountModel = BAccount.GetAccountByAccountId(aDBKey, BUser.CurrentUser.AccountID);
                    MyApplication.C_Account.NodesGroupUpdate(aDBKey, accountModel.Accountuuid, new List<string>(grpUuids));
                }).ShowDialog(this);
                MyTools.FormClose(this);
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        //闪投
        public void ExtraideaPreSuffix()
        {
            // Extra idea flow. It works on subchains, edits the loaded entities themselves rather
            // than copies, and picks Name or Url by combo index.
            if (tbAdd.Text == string.Empty)
            {
                return;
            }
            // Loaded inside a progress dialog; the loop relies on the list being filled when
            // ShowDialog returns.
            IList<MExtraidea> selectedExtraideas = new List<MExtraidea>();
            new ShowStateProgress("数据读取中...", () =>
            {
                selectedExtraideas = BExtraidea.GetExtraideaByIDs(aDBKey, this._selectedExtraideaUuidList);
            }).ShowDialog(this);
            var extraideas = new List<MExtraidea>();
            HashSet<string> grpUuids = new HashSet<string>();
            foreach (var item in selectedExtraideas)
            {
                grpUuids.Add(item.Groupuuid);
            }
            foreach (var entity in selectedExtraideas)
            {
                if (entity.Tag == MelrorixEnum.OnlineType.CutDelete)
                {
                    continue;
                }
                if (!cbIsCopy.Checked && entity.Tag == MelrorixEnum.OnlineType.Delete)
                {
                    continue;
                }

                if (this.radioPre.Checked)   //在现有文字前加上
                {
                    // Index 0 edits subchain names and index 1 edits URLs, matching the order in
                    // which the constructor added them.
                    switch (this.cmbField.SelectedIndex)
                    {
                        case 0:
                            entity.SubchainList.ToList().ForEach(
                                sc =>
                                {
                                    // Empty names stay empty, and null becomes "". Other names get
                                    // the prefix and are cut by StringUtils.Substring to a limit
                                    // of 50; NameTag becomes Changed when the result differs from
                                    // NameBackup.
                                    sc.Name = !string.IsNullOrEmpty(sc.Name) ? RENNOTIA.BizConst.Validator.Domain.Util.StringUtils.Substring(this.tbAdd.Text + sc.Name, 50) : "";
                                    if (sc.Name != sc.NameBackup)
                                    {
                                        sc.NameTag = MelrorixEnum.ColumnState.Changed;
                                    }
                                }
                            );
                            break;
                        case 1:
                            entity.SubchainList.ToList().ForEach(
                                sc =>
                                {
                                    // The URL is rewritten only when the subchain's Name is
                                    // non-empty, and it is capped at 2014 by
                                    // StringUtils.Substring. UrlTag becomes Changed when the
                                    // result differs from UrlBackup.
                                    sc.Url = !string.IsNullOrEmpty(sc.Name) ? RENNOTIA.BizConst.Validator.Domain.Util.StringUtils.Substring(this.tbAdd.Text + sc.Url, 2014) : sc.Url;
                                    if (sc.Url != sc.UrlBackup)
                                    {
                                        sc.UrlTag = MelrorixEnum.ColumnState.Changed;
                                    }
                                }
                            );
                            break;
                        default:
                            break;
                    }
                }
                else   //在现有文字后面加上
                {
                    // Same as the prefix branch, but the text is appended. This switch has no
                    // default case, so an index other than 0 or 1 changes nothing.
                    switch (this.cmbField.SelectedIndex)
                    {
                        case 0:
                            entity.SubchainList.ToList().ForEach(
                                sc =>
                                {
                                    sc.Name = !string.IsNullOrEmpty(sc.Name) ? RENNOTIA.BizConst.Validator.Domain.Util.StringUtils.Substring(sc.Name + this.tbAdd.Text, 50) : "";
                                    if (sc.Name != sc.NameBackup)
                                    {
                                        sc.NameTag = MelrorixEnum.ColumnState.Changed;
                                    }
                                }
                            );
                            break;
                        case 1:
                            entity.SubchainList.ToList().ForEach(
                                sc =>
                                {
                                    sc.Url = !string.IsNullOrEmpty(sc.Name) ? RENNOTIA.BizConst.Validator.Domain.Util.StringUtils.Substring(sc.Url + this.tbAdd.Text, 2014) : sc.Url;
                                    if (sc.Url != sc.UrlBackup)
                                    {
                                        sc.UrlTag = MelrorixEnum.ColumnState.Changed;
                                    }
                                }
                            );
                            break;
                    }

                }
                // Validated after the subchain edits, directly on the entity.
                entity.LocalState = RENNOTIA.Bll.ModelService.ExtraideaValue.Validate(entity, BAccount.CurrentAccount.domains);

                // Turns the loaded entity into a new row: zero id, reset statuses, fresh uuids for
                // the extra idea and every subchain, and a new uuid for the first picture. This
                // requires PicList to hold at least one entry.
                if (cbIsCopy.Checked)
                {
                    entity.Tag = MelrorixEnum.OnlineType.Add;
                    entity.ExtraideaId = 0;
                    entity.SubchainStatus = MelrorixEnum.StatusAll.None;
                    entity.PicStatus = MelrorixEnum.StatusAll.None;
                    entity.Extraideauuid = BExtraidea.NewUUID(aDBKey);
                    entity.SubchainList.ToList().ForEach(sc => sc.Subchainuuid = MyTools.NewGuid());
                    entity.PicList[0].Picuuid = MyTools.NewGuid();
                }
                else
                {
                    // Edit mode keeps an Add tag and marks every other row Update.
                    if (entity.Tag != MelrorixEnum.OnlineType.Add)
                    {
                        entity.Tag = MelrorixEnum.OnlineType.Update;
                    }
                }
                extraideas.Add(entity);
            }
            // Uses the text-replace message strings, not the pre/suffix ones used by the other
            // flows.
            if (extraideas.Count <= 0)
            {
                MyMessageDialog message = new MyMessageDialog(AppErrors.System_Title_Ask, AppErrors.MyTextReplace_EnsureIsRight_Content, DialogType.WARNING);
                message.Show(this);
                return;
            }
            MyMessageDialog messageDialog = new MyMessageDialog(AppErrors.System_Title_Ask, string.Format(AppErrors.MyTextReplace_EnsureIsReplace_Content, extraideas.Count.ToString()), DialogType.WARNING, MessageBoxButtons.OKCancel);
            if (DialogResult.OK == messageDialog.ShowDialog(this))
            {
                string msg = "数据修改中...";
                new ShowStateProgress(msg, () =>
                {
                    if (cbIsCopy.Checked)
                    {
                        BExtraidea.Insert(aDBKey, extraideas, null);
                        // Copy mode re-validates the touched groups for both the Mobile and Pc
                        // device types.
                        BExtraidea.DataValidation(aDBKey, new List<string>(grpUuids).ToArray(),
                            MelrorixEnum.DeviceType.Mobile, MelrorixEnum.DeviceType
                            .Pc);
                    }
                    else
                    {
                        // Edit mode removes the originally selected uuids from bindingDataKey, not
                        // uuids found through repeat tags.
                        BExtraidea.Update(aDBKey, extraideas, null);
                        lock (BExtraidea.bindingDataKey)
                        {
                            foreach (string uuid in this._selectedExtraideaUuidList)
                            {
                                BExtraidea.bindingDataKey.Remove(uuid);
                            }
                        }
                    }
                    this.Invoke(new MyDelegate(() =>
                    {
                        MyApplication.C_Extraidea.myDGV_extraIdea.Refresh();
                    }));
                    MAccount accountModel = BAccount.GetAccountByAccountId(aDBKey, BUser.CurrentUser.AccountID);
                    MyApplication.C_Account.NodesGroupUpdate(aDBKey, accountModel.Accountuuid, new List<string>(grpUuids));
                }).ShowDialog(this);
                MyTools.FormClose(this);
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        //组名前后缀
        public void GroupPreSuffix()
        {
            // Group flow. It prefixes or appends to GroupName, marks the column changed and flags
            // names that duplicate another group.
            if (tbAdd.Text == string.Empty)
            {
                return;
            }
            var item = (MyItem)cmbField.SelectedItem;
            List<MGroup> GroupsToUpdate = new List<MGroup>();
            new ShowStateProgress("数据读取中...", () =>
            {
                // The same deferred load as the other flows; the list must be filled before the
                // loop runs.
                GroupsToUpdate = BGroup.GetGroupByIDs(aDBKey, _selectedGroupUuidList);
            }).ShowDialog(this);

            List<MGroup> aModelGroups = new List<MGroup>();
            MPlan planModel = new MPlan();
            var groupuuids = new HashSet<string>();
            foreach (var group in GroupsToUpdate)
            {
                groupuuids.Add(group.Groupuuid);
            }

            var aRepTags = new HashSet<string>();
            var bRepTags = new HashSet<string>();
            foreach (MGroup entity in GroupsToUpdate)
            {
                if (entity.Tag == MelrorixEnum.OnlineType.CutDelete)
                {
                    continue;
                }
                if (!cbIsCopy.Checked && entity.Tag == MelrorixEnum.OnlineType.Delete)
                {
                    continue;
                }
                MGroup modelGroup = new MGroup();
                RENNOTIA.Bll.ModelService.GroupValue.Copy(entity, ref modelGroup);
                // Example: prefix "A_" on "Brand" gives ReplaceSpace("A_Brand"), and suffix mode
                // gives ReplaceSpace("BrandA_").
                modelGroup.GroupName = radioPre.Checked ? MyTools.ReplaceSpace(tbAdd.Text + modelGroup.GroupName) : MyTools.ReplaceSpace(modelGroup.GroupName + tbAdd.Text);

                // GroupNameTag is set only when the edited name differs from GroupNameBackup, and
                // it is never reset here.
                if (modelGroup.GroupName != modelGroup.GroupNameBackup)
                {
                    modelGroup.GroupNameTag = MelrorixEnum.ColumnState.Changed;
                }
                var validateResult = MelrorixEnum.ErrorCode.Succeed;

                modelGroup.LocalState = RENNOTIA.Bll.ModelService.GroupValue.Validate(modelGroup);
                aRepTags.Add(entity.RepeatTag.ToString());
                // The repeat tag is built from the uuid taken from Copy and the new name.
                modelGroup.RepeatTag = RENNOTIA.Bll.ModelService.GroupValue.GetGroupRepeatTag(
                    modelGroup.Groupuuid,
                    modelGroup.GroupName);
                // Any same-name match replaces whatever Validate returned with GroupNameRepeat, so
                // a duplicate outweighs every other validation result.
                int count = BGroup.GetSameNameGroups(aDBKey, modelGroup).Count;
                if (count > 0)
                {
                    modelGroup.LocalState = MelrorixEnum.ErrorCode.GroupNameRepeat;
                }
                // Copies keep the uuid given by GroupValue.Copy and are tagged Add. Edits restore
                // the original Groupuuid and GroupID.
                if (cbIsCopy.Checked)
                    modelGroup.Tag = MelrorixEnum.OnlineType.Add;
                else
                {
                    modelGroup.Groupuuid = entity.Groupuuid;
                    modelGroup.GroupID = entity.GroupID;
                    if (modelGroup.Tag != MelrorixEnum.OnlineType.Add)
                        modelGroup.Tag = MelrorixEnum.OnlineType.Update;
                }
                bRepTags.Add(modelGroup.RepeatTag.ToString());
                aModelGroups.Add(modelGroup);
            }
            if (aModelGroups.Count <= 0)
            {
                MyMessageDialog message = new MyMessageDialog(AppErrors.System_Title_Ask, AppErrors.MyPreSuffix_SelContentLocaIsRight_Content, DialogType.WARNING);
                message.Show(this);
                return;
            }
            var messageDialog = new MyMessageDialog(AppErrors.System_Title_Ask, string.Format(AppErrors.MyPreSuffix_IsAddWorld_Content, aModelGroups.Count.ToString()), DialogType.WARNING, MessageBoxButtons.OKCancel);
            if (DialogResult.OK == messageDialog.ShowDialog(this))
            {
                string msg = "数据修改中...";
                new ShowStateProgress(msg, () =>
                 {
                     if (cbIsCopy.Checked)
                     {
                         BGroup.Insert(aDBKey, aModelGroups, null);
                     }
                     else
                     {
                         // Tags are merged before Update, so the lookup below covers groups that
                         // share either an old or a new tag.
                         aRepTags.UnionWith(bRepTags);
                         BGroup.Update(aDBKey, aModelGroups, null);
                     }
                     if (!cbIsCopy.Checked)
                     {
                         var grpUuids = BGroup.GetGroupUuidsByRepeatTags(aDBKey, new List<string>(aRepTags).ToArray());
                         lock (BGroup.bindingDataKey)
                         {
                             foreach (var uuid in grpUuids)
                             {
                                 BGroup.bindingDataKey.Remove(uuid);
                             }
                         }
                     }
                     this.Invoke(new MyDelegate(() => { MyApplication.C_Group.myDGV_group.Refresh(); }));
                     MAccount accountModel = BAccount.GetAccountByAccountId(aDBKey, BUser.CurrentUser.AccountID);
                     // groupuuids was gathered from all loaded groups before any were skipped.
                     MyApplication.C_Account.NodesGroupUpdate(aDBKey, accountModel.Accountuuid, new List<string>(groupuuids));
                 }).ShowDialog(this);
                MyTools.FormClose(this);
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        //计划名字前后缀
        public void PlanPreSuffix()
        {
            // Plan flow, like the group flow but on CpcPlanName. Copies get a new uuid from
            // BPlan.NewUUID, and the account tree is either appended to or updated depending on
            // the mode.
            if (tbAdd.Text == string.Empty)
            {
                return;
            }
            var item = (MyItem)cmbField.SelectedItem;
            List<MPlan> PlansToUpdate = new List<MPlan>();
            new ShowStateProgress("数据读取中...", () =>
            {
                PlansToUpdate = BPlan.GetPlanByUuids(aDBKey, _selectedPlanUuidList);
            }).ShowDialog(this);

            List<MPlan> aModelPlans = new List<MPlan>();
            // updateUuids and addUuuids collect the uuids the tree must refresh or append after
            // the write.
            var updateUuids = new List<string>();
            var addUuuids = new List<string>();
            var aRepTags = new HashSet<string>();
            var bRepTags = new HashSet<string>();
            foreach (MPlan entity in PlansToUpdate)
            {
                if (entity.Tag == MelrorixEnum.OnlineType.CutDelete)
                {
                    continue;
                }
                if (!cbIsCopy.Checked && entity.Tag == MelrorixEnum.OnlineType.Delete)
                {
                    continue;
                }
                MPlan modelPlan = new MPlan();
                RENNOTIA.Bll.ModelService.PlanValue.Copy(entity, ref modelPlan);

                modelPlan.CpcPlanName = radioPre.Checked ? MyTools.ReplaceSpace(tbAdd.Text + modelPlan.CpcPlanName) : MyTools.ReplaceSpace(modelPlan.CpcPlanName + tbAdd.Text);
                if (modelPlan.CpcPlanName != modelPlan.CpcPlanNameBackup)
                {
                    modelPlan.CpcPlanNameTag = MelrorixEnum.ColumnState.Changed;
                }
                var validateResult = MelrorixEnum.ErrorCode.Succeed;

                modelPlan.LocalState = RENNOTIA.Bll.ModelService.PlanValue.Validate(modelPlan);
                aRepTags.Add(entity.RepeatTag.ToString());
                // The plan repeat tag depends on the name alone.
                modelPlan.RepeatTag = RENNOTIA.Bll.ModelService.PlanValue.GetPlanRepeatTag(
                    modelPlan.CpcPlanName);
                // Any same-name match replaces the Validate result with PlanNameRepeat.
                int count = BPlan.GetSameNamePlans(aDBKey, modelPlan).Count;
                if (count > 0)
                {
                    modelPlan.LocalState = MelrorixEnum.ErrorCode.PlanNameRepeat;
                }
                // The copy gets a fresh Planuuid so it does not collide with its source, which is
                // left untouched.
                if (cbIsCopy.Checked)
                {
                    modelPlan.Tag = MelrorixEnum.OnlineType.Add;
                    modelPlan.Planuuid = BPlan.NewUUID(aDBKey);
                    addUuuids.Add(modelPlan.Planuuid);
                }
                else
                {
                    modelPlan.Planuuid = entity.Planuuid;
                    modelPlan.CpcPlanId = entity.CpcPlanId;
                    if (modelPlan.Tag != MelrorixEnum.OnlineType.Add)
                    {
                        modelPlan.Tag = MelrorixEnum.OnlineType.Update;
                    }
                    updateUuids.Add(modelPlan.Planuuid);
                }
                bRepTags.Add(modelPlan.RepeatTag.ToString());
                aModelPlans.Add(modelPlan);
            }
            if (aModelPlans.Count <= 0)
            {
                MyMessageDialog message = new MyMessageDialog(AppErrors.System_Title_Ask, AppErrors.MyPreSuffix_SelContentLocaIsRight_Content, DialogType.WARNING);
                message.Show(this);
                return;
            }
            var messageDialog = new MyMessageDialog(AppErrors.System_Title_Ask, string.Format(AppErrors.MyPreSuffix_IsAddWorld_Content, aModelPlans.Count.ToString()), DialogType.WARNING, MessageBoxButtons.OKCancel);
            if (System.Windows.Forms.DialogResult.OK == messageDialog.ShowDialog(this))
            {
                string msg = "数据修改中...";
                new ShowStateProgress(msg, () =>
                {
                    if (cbIsCopy.Checked)
                    {
                        BPlan.Insert(aDBKey, aModelPlans, null);
                    }
                    else
                    {
                        aRepTags.UnionWith(bRepTags);
                        BPlan.Update(aDBKey, aModelPlans, null);
                    }
                    // Only edit mode clears the bindingDataKey entries of plans that share an old
                    // or new tag.
                    if (!cbIsCopy.Checked)
                    {
                        var plnUuids = BPlan.GetPlanUuidsByRepeatTags(aDBKey, new List<string>(aRepTags).ToArray());
                        lock (BPlan.bindingDataKey)
                        {
                            foreach (var uuid in plnUuids)
                            {
                                BPlan.bindingDataKey.Remove(uuid);
                            }
                        }
                    }
                    this.Invoke(new MyDelegate(() => { MyApplication.C_Plan.myDGV_plans.Refresh(); }));
                    MAccount accountModel = BAccount.GetAccountByAccountId(aDBKey, BUser.CurrentUser.AccountID);
                    // Copy mode appends the new plan nodes and expands the plan list on the left;
                    // edit mode refreshes the existing nodes.
                    if (cbIsCopy.Checked)
                    {
                        MyApplication.C_Account.NodesPlanAppend(aDBKey, accountModel.Accountuuid, addUuuids);
                        MyApplication.C_Account.ExpendLeftPlan();
                    }
                    else
                    {
                        MyApplication.C_Account.NodesPlanUpdate(aDBKey, accountModel.Accountuuid, new List<string>(updateUuids));
                    }
                }).ShowDialog(this);
                MyTools.FormClose(this);
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        /// <summary>
        /// Sets Cancel before closing so the caller can tell the dialog was dismissed.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            MyTools.FormClose(this);
        }

        /// <summary>
        /// Normalises the input as it is typed and puts the caret back where it was.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            MyBaseTextBox tb = sender as MyBaseTextBox;
            int index = tb.SelectionStart;
            // Because && binds tighter than ||, the keyword and idea tabs always use changeCpcKey.
            // The extra idea tab uses it only while index 0 (SubchainName) is selected; its URL
            // field, groups and plans all go to changeExtraIdeaChainUrl.
            if (iTabItem == Melrorix.MyControl.MyControl.TabItem.关键词 || iTabItem == Melrorix.MyControl.MyControl.TabItem.创意 || iTabItem == Melrorix.MyControl.MyControl.TabItem.闪投 && this.cmbField.SelectedIndex == 0)
                tb.Text = CpcValidator.changeCpcKey(tb.Text);
            else
                tb.Text = CpcExtraIdeaValidator.changeExtraIdeaChainUrl(tb.Text);

            // Restores the caret index saved before the Text assignment, since replacing Text
            // resets the caret.
            tb.SelectionStart = index;
        }

        /// <summary>
        /// Keeps IsCopy in step with the checkbox.
        /// </summary>
        private void cbIsCopy_CheckedChanged(object sender, EventArgs e)
        {
            this.IsCopy = cbIsCopy.Checked;
        }
    }
}
