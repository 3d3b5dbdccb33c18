/*
 * Drives the idea tab. Loading builds a query from the search and the sort order, has BIdea fill
 * its index list, sizes the grid to that list and then runs the selection handler. That handler
 * collects the selected uuids, fills the edit panel and sets the buttons, menu items and error
 * list. Edits flow back the other way: leaving a panel box or picking a pause value writes to the
 * selected ideas, while delete, restore and the advanced dialogs change them behind a progress
 * dialog or a modal form and then reload or repaint. selectedUuids and aDbkey are the state these
 * methods share, and Loading and UpdateTabErrorInfo rebuild aDbkey from the current user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Melrorix.Language;
using Melrorix.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using RENNOTIA.Model.ModelService;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// The idea tab's loading, its edit panel, buttons and menu items (add, delete, restore, cut,
    /// copy, paste, select all), as the keyword tab has them.
    /// </summary>
    public partial class MyIdea
    {
        public MyIdea()
        {
            // The controls are built before the timer exists. The timer is created with both due
            // time and period infinite, so it stays idle until it is changed. Its callback runs on
            // a pool thread, so it hands Loading to the UI thread through BeginInvoke.
            InitializeComponent();
            // Header clicks and filters restart the load through this timer.
            runWorkerAsyncTimer = new System.Threading.Timer(o => BeginInvoke(new MyDelegate(Loading)), null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Wires the tab's columns, boxes and pause choices once the control is loaded.
        /// </summary>
        private void Myidea_Load(object sender, EventArgs e)
        {
            // The three name arrays group the grid's text columns, its status and pause columns,
            // and the C_R… figure columns for TabListColumns.Sort, after the column sets and
            // header texts it also takes.
            TabListColumns.Sort(myDGV_idea, columnNameTextDic, nameColumnSet, needMapColumnSet, numberColumnSet,
                new[] { "C_Title", "C_Description1", "C_Description2", "C_VisitUrl", "C_ShowUrl", "C_MobileVisitUrl", "C_MobileShowUrl", "C_GroupName", "C_PlanName" },
                new[] { "C_Status", "C_Pause", "C_GroupStatus", "C_ShadowIdea" },
                new[] { "C_RImpression", "C_RClick", "C_RCost", "C_RCpc", "C_RCtr" });
            // Each wildcard button is paired with the box it acts on, and each editable box with
            // the label that shows its count.
            textboxWildcardMapping[btTitleWildcard] = tbTitle;
            textboxWildcardMapping[btDes1Wildcard] = tbDes1;
            textboxWildcardMapping[btDes2Wildcard] = tbDes2;
            textboxWordCountMapping[tbTitle] = lbTitleWordCount;
            textboxWordCountMapping[tbDes1] = lbIdeaDes1WordCount;
            textboxWordCountMapping[tbDes2] = lbIdeaDes2WordCount;
            textboxWordCountMapping[tbVisitUrl] = lbVisitURLWordCount;
            textboxWordCountMapping[tbShowUrl] = lbShowURLWordCount;
            textboxWordCountMapping[tbMobileVisitUrl] = lbMobileVisitURLWordCount;
            textboxWordCountMapping[tbMobileShowUrl] = lbMobileShowURLWordCount;
            // textBox_Leave tells the edited value by Tag.
            tbTitle.Tag = IdeaUpdateValue.EType.Title;
            tbDes1.Tag = IdeaUpdateValue.EType.Des1;
            tbDes2.Tag = IdeaUpdateValue.EType.Des2;
            tbVisitUrl.Tag = IdeaUpdateValue.EType.VisitUrl;
            tbShowUrl.Tag = IdeaUpdateValue.EType.ShowUrl;
            tbMobileVisitUrl.Tag = IdeaUpdateValue.EType.MobileVisitUrl;
            tbMobileShowUrl.Tag = IdeaUpdateValue.EType.MobileShowUrl;
            // The guard keeps a second Load from adding the two pause items again; false is listed
            // first.
            if (comboBox_pause.Items.Count == 0)
            {
                comboBox_pause.Items.Add(new MyItem() { Value = false, Text = AppSetting.KeywordPauseFalseString });
                comboBox_pause.Items.Add(new MyItem() { Value = true, Text = AppSetting.KeywordPauseTrueString });
            }
            SelectIdeaViewHtml(1);
        }

        /// <summary>
        /// Lists the ideas that the account tree and the search select, in the chosen order.
        /// </summary>
        public void Loading()
        {
            // A call from another thread is re-posted to the UI thread and returns at once, so the
            // reload happens later.
            if (InvokeRequired)
            {
                BeginInvoke(new MyDelegate(Loading));
                return;
            }
            // Without a signed-in user or a search control nothing is queried, and the grid keeps
            // the rows it had.
            if (BUser.CurrentUser == null || MyApplication.C_Search == null)
            {
                return;
            }
            // The key is rebuilt on every load, so a switch of account is queried under the new
            // account id.
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            // The query is the search's WHERE part for ideas plus the ORDER BY that TabListColumns
            // builds from sqlSorts.
            string sql = MyApplication.C_Search.Sqlwhere(EMAdvanceSearchType.Idea, aDbkey) + TabListColumns.OrderBy(sqlSorts, "");
            BIdea.GetBindingDataIndex(aDbkey, sql);
            // Zeroing the row count makes SetDisplayDataCount see a mismatch and repaint even when
            // the new list has as many ideas as the old one. For example, with 120 rows before and
            // 120 ideas after, the counts would match and the old rows would stay drawn. With an
            // empty list, 0 equals 0 and no refresh is made.
            myDGV_idea.RowCount = 0;
            SetDisplayDataCount();
            // The rows now show other items: the selection and the edit panel follow the rows the
            // grid highlights.
            myDGV_idea_SelectionChanged(myDGV_idea, EventArgs.Empty);
            UpdateTabErrorInfo();
            // The strip, the header filter buttons and 筛选 show the filters in force, which an
            // account switch clears while the tab is hidden.
            SetSearchTabListFilters(BIdea.CurrentFilters, filterDisplayValueMaps);
            myDGV_idea.SetFilter(BIdea.FilterEnabled, BIdea.CurrentFilters.Keys);
            btFilter.Text = BIdea.FilterEnabled ? "隐藏筛选" : "筛选";
        }

        /// <summary>Shows as many rows as ideas are listed, and selected/listed, e.g. "3/120".</summary>
        public void SetDisplayDataCount()
        {
            // Adding dialogs put new uuids into the list and call this to show them.
            if (myDGV_idea.RowCount != BIdea.ideaIndexList.Count)
            {
                myDGV_idea.RowCount = BIdea.ideaIndexList.Count;
                myDGV_idea.Refresh();
            }
            // The selected count comes from the grid and the total from BIdea.ideaIndexList, so
            // both parts follow the list even before a repaint.
            lbCount.Text = myDGV_idea.Rows.GetRowCount(DataGridViewElementStates.Selected).ToString() + "/" + BIdea.ideaIndexList.Count.ToString();
        }

        /// <summary>Marks the idea tab when some idea has a local error.</summary>
        public void UpdateTabErrorInfo()
        {
            // With no user signed in the previous key stays, and it is used only if one was set
            // before.
            if (BUser.CurrentUser != null)
                aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            if (aDbkey == null || MyApplication.C_TabBar == null) { return; }
            // The flag is true when any idea under the key has a local state other than Succeed.
            bool error = BIdea.idHaveOtherLocalState(aDbkey, MelrorixEnum.ErrorCode.Succeed);
            // The mark is posted to the tab bar's thread, so this method can be called from a
            // worker.
            MyApplication.C_TabBar.BeginInvoke(new MyDelegate(() =>
            {
                MyApplication.C_TabBar.UpdateTabError(Melrorix.MyControl.MyControl.TabItem.Idea, error);
            }));
        }

        /// <summary>
        /// Posts the refresh of the search and filter tab strip to that control's thread.
        /// </summary>
        public void UpdateSearchAndFilterTabs()
        {
            tabSearchListControl1.BeginInvoke(new MyDelegate(() =>
            {
                tabSearchListControl1.UpdateSearchTabControls();
            }));
        }

        /// <summary>
        /// Shows the menu items that apply to the selected ideas and their errors.
        /// </summary>
        public void UpdateButtonState()
        {
            // With nothing selected or no key, the menu and error list keep their last state.
            if (selectedUuids == null || selectedUuids.Count == 0 || aDbkey == null) { return; }
            // Select all is hidden once every listed row is selected.
            bool aSelectAll = myDGV_idea.Rows.GetRowCount(DataGridViewElementStates.Selected) >= BIdea.ideaIndexList.Count;
            bool aPaste = MyApplication.EditModel != null && !MyApplication.EditModel.IsEmpty;
            // Delete applies when any selected idea is Default, Add or Update, that is, not yet
            // deleted. Restore applies when any is Add, Update or Delete, that is, changed
            // locally. For example, a selection holding only Default ideas enables delete and
            // disables restore.
            bool aDel = BIdea.isHaveTag(aDbkey, MelrorixEnum.OnlineType.Default, selectedUuids) || BIdea.isHaveTag(aDbkey, MelrorixEnum.OnlineType.Add, selectedUuids)
                || BIdea.isHaveTag(aDbkey, MelrorixEnum.OnlineType.Update, selectedUuids);
            bool aRecover = BIdea.isHaveTag(aDbkey, MelrorixEnum.OnlineType.Add, selectedUuids) || BIdea.isHaveTag(aDbkey, MelrorixEnum.OnlineType.Update, selectedUuids)
                || BIdea.isHaveTag(aDbkey, MelrorixEnum.OnlineType.Delete, selectedUuids);
            HashSet<int> errors = new HashSet<int>();
            // Error codes are read 500 uuids at a time. For example, 1200 selected uuids are read
            // as 500, 500 and 200, and the set merges the codes so each error is listed once.
            foreach (List<string> part in MyTools.splitStringList(selectedUuids, 500))
            {
                errors.UnionWith(BIdea.idHaveOtherLocalState(aDbkey, MelrorixEnum.ErrorCode.Succeed, part));
            }
            // The flags and codes are worked out on the calling thread; only the control changes
            // are posted.
            BeginInvoke(new MyDelegate(() =>
            {
                myErrorMessagecs_content.ListMessageClear();
                foreach (int state in errors)
                {
                    // A state of 0 is passed over, so it never shows in the error list.
                    if (state != 0) { myErrorMessagecs_content.ErrorMessageAdd((MelrorixEnum.ErrorCode)state); }
                }
                TSMI_Add.Visible = true;
                TSMI_All.Visible = !aSelectAll;
                TSMI_Copy.Visible = true;
                TSMI_Cut.Visible = true;
                TSMI_Paste.Visible = aPaste;
                TSMI_Del.Visible = aDel;
                button_delete.Enabled = aDel;
                TSMI_Recover.Visible = aRecover;
                button_restore.Enabled = aRecover;
                myErrorMessagecs_content.RefreshErrorMessage();
            }));
        }

        /// <summary>Adds an idea to the current group through the idea dialog.</summary>
        public void IdeaAdd()
        {
            // The dialog is disposed when the block ends, and Cancel returns without reloading.
            using (MyIdeaAdd form = new MyIdeaAdd())
            {
                if (form.ShowDialog(ParentForm) != DialogResult.OK) return;
            }
            Loading();
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            IdeaAdd();
        }

        private void TSMI_Add_Click(object sender, EventArgs e)
        {
            IdeaAdd();
        }

        /// <summary>
        /// The multi-add dialog follows the same pattern: reload only after OK.
        /// </summary>
        private void button_adds_Click(object sender, EventArgs e)
        {
            using (MyIdeaAdds form = new MyIdeaAdds())
            {
                if (form.ShowDialog(ParentForm) != DialogResult.OK) return;
            }
            Loading();
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            DeleteIdeas();
        }

        private void TSMI_Del_Click(object sender, EventArgs e)
        {
            DeleteIdeas();
        }

        private void button_restore_Click(object sender, EventArgs e)
        {
            RestoreIdeas();
        }

        private void TSMI_Recover_Click(object sender, EventArgs e)
        {
            RestoreIdeas();
        }

        private void TSMI_Cut_Click(object sender, EventArgs e)
        {
            PutOnClipboard(OperateType.Cut);
        }

        private void TSMI_Copy_Click(object sender, EventArgs e)
        {
            PutOnClipboard(OperateType.Copy);
        }

        private void TSMI_Paste_Click(object sender, EventArgs e)
        {
            // This is the same test that decides whether the paste item is visible, so Ctrl+V does
            // nothing when there is nothing to paste.
            if (MyApplication.EditModel == null || MyApplication.EditModel.IsEmpty) return;
            MyApplication.EditModel.myStateMessage = "粘贴物料...";
            MyApplication.EditModel.Paste(ParentForm);
            // After pasting, the reload goes through MyApplication rather than this tab's own
            // Loading.
            MyApplication.Loading();
        }

        private void TSMI_All_Click(object sender, EventArgs e)
        {
            // Selecting all raises the grid's SelectionChanged, which collects the uuids and
            // updates the panel and menus.
            myDGV_idea.SelectAll();
        }

        private void btn_Url_Click(object sender, EventArgs e)
        {
            // Unlike the prefix/suffix button, which returns silently, this one warns when nothing
            // is selected.
            if (selectedUuids == null || selectedUuids.Count == 0)
            {
                new MyMessageDialog(AppErrors.System_Title_Ask, AppErrors.MyAdvancedUrl_ChangeUrlPrompt, DialogType.WARNING, MessageBoxButtons.OK).Show(this);
                return;
            }
            MyAdvancedUrl url = new MyAdvancedUrl(selectedUuids, MelrorixEnum.AdvancedEditMaterialType.Idea);
            // The URL dialog is always treated as an edit in place, so the list is repainted
            // rather than reloaded.
            if (url.ShowDialog(ParentForm) == DialogResult.OK) AfterAdvancedEdit(false);
        }

        private void btn_PreSuf_Click(object sender, EventArgs e)
        {
            if (selectedUuids == null || selectedUuids.Count == 0) return;
            MyPreSuffix suffix = new MyPreSuffix(selectedUuids, MelrorixEnum.AdvancedEditMaterialType.Idea);
            // IsCopy from the dialog decides between reloading the list and repainting it.
            if (suffix.ShowDialog(ParentForm) == DialogResult.OK) AfterAdvancedEdit(suffix.IsCopy);
        }

        private void button_Replace_Click(object sender, EventArgs e)
        {
            if (selectedUuids == null || selectedUuids.Count == 0)
            {
                // The replace button tells the user when there is nothing selected to replace.
                new MyMessageDialog(AppErrors.System_Title_Pompt, "对不起,没有可替换的内容", DialogType.MESSAGE, MessageBoxButtons.OK).Show(this);
                return;
            }
            MyTextReplace replace = new MyTextReplace(selectedUuids, MelrorixEnum.AdvancedEditMaterialType.Idea);
            if (replace.ShowDialog(ParentForm) == DialogResult.OK) AfterAdvancedEdit(replace.IsCopy);
        }

        /// <summary>A copy adds rows, so the list is reloaded; an edit in place only repaints.</summary>
        private void AfterAdvancedEdit(bool isCopy)
        {
            // A copy adds new rows, so only a full Loading picks them up.
            if (isCopy)
            {
                Loading();
                return;
            }
            // The edited uuids are removed from BIdea.bindingDataKey under its lock, the same step
            // ChangeIdeas takes, before the panel, grid and menus are drawn again.
            lock (BIdea.bindingDataKey)
            {
                foreach (string uuid in selectedUuids) BIdea.bindingDataKey.Remove(uuid);
            }
            ShowSelectedIdea();
            Refresh();
            UpdateButtonState();
        }

        /// <summary>Folds the edit panel away or shows it again.</summary>
        private void button_zoom_Click(object sender, EventArgs e)
        {
            // The collapse control's state follows the panel's visibility, so the two always
            // agree.
            panel_info.Visible = !panel_info.Visible;
            bottomCollapsed1.State = panel_info.Visible ? Melrorix.MyControl.MyControl.CollaspedState.EXPAND : Melrorix.MyControl.MyControl.CollaspedState.COLLAPSED;
        }

        private void myDGV_idea_SelectionChanged(object sender, EventArgs e)
        {
            // selectedUuids is set first because the count, the panel and the menu state all read
            // it.
            selectedUuids = GetSelectedIdeauuids();
            SetDisplayDataCount();
            ShowSelectedIdea();
            UpdateButtonState();
            MultiSelected = false;
        }

        /// <summary>
        /// Fills the edit panel with the selected idea; with several selected the panel shows the
        /// first and takes edits for all of them.
        /// </summary>
        private void ShowSelectedIdea()
        {
            // The panel shows the first selected idea. idea stays null when nothing is selected or
            // the uuid is not found, and every box is then emptied.
            MIdea idea = selectedUuids.Count == 0 ? null : BIdea.GetIdeaByID(aDbkey, selectedUuids[0]);
            // Deleted ideas and an empty selection leave the panel disabled, so they cannot be
            // edited.
            panel_edit.Enabled = idea != null && idea.Tag != MelrorixEnum.OnlineType.Delete;
            tbTitle.Text = idea == null ? string.Empty : idea.Title;
            tbDes1.Text = idea == null ? string.Empty : idea.Description1;
            tbDes2.Text = idea == null ? string.Empty : idea.Description2;
            tbVisitUrl.Text = idea == null ? string.Empty : idea.VisitUrl;
            tbShowUrl.Text = idea == null ? string.Empty : idea.ShowUrl;
            tbMobileVisitUrl.Text = idea == null ? string.Empty : idea.MobileVisitUrl;
            tbMobileShowUrl.Text = idea == null ? string.Empty : idea.MobileShowUrl;
            lbIdeaStatus.Text = idea == null ? string.Empty : GetValue.StatusValue(idea.Status);
            comboBox_pause.Text = idea == null ? string.Empty : KeywordValue.PauseValue(idea.Pause);
            SetIdeaViewHtml();
        }

        /// <summary>Uuids of the selected rows, in row order.</summary>
        private List<string> GetSelectedIdeauuids()
        {
            // When every row is selected, the whole index list is copied instead of walking each
            // selected row.
            if (myDGV_idea.Rows.GetRowCount(DataGridViewElementStates.Selected) >= BIdea.ideaIndexList.Count)
            {
                return BIdea.ideaIndexList.ToList();
            }
            List<string> uuids = new List<string>();
            // The walk stops at -1, which means no more selected rows, or at the end of the list,
            // so grid rows past the list are skipped.
            for (int row = myDGV_idea.Rows.GetFirstRow(DataGridViewElementStates.Selected); row >= 0 && row < BIdea.ideaIndexList.Count;
                row = myDGV_idea.Rows.GetNextRow(row, DataGridViewElementStates.Selected))
            {
                uuids.Add(BIdea.ideaIndexList[row]);
            }
            return uuids;
        }

        /// <summary>Shows the online state and the local error of a row as icons.</summary>
        private void myDGV_idea_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null values and indexes outside the grid's rows, such as -1 for the header, are left
            // as they are.
            if (e.Value == null || e.RowIndex < 0 || e.RowIndex >= myDGV_idea.Rows.Count)
            {
                return;
            }
            switch (myDGV_idea.Columns[e.ColumnIndex].Name)
            {
                case "C_Img":
                    // The cell holds the online tag as a number, and it is shown as one of four
                    // icons.
                    MelrorixEnum.OnlineType tag = (MelrorixEnum.OnlineType)MyConvert.ToInt(e.Value);
                    e.Value = tag == MelrorixEnum.OnlineType.Add ? Properties.Resources.gridview_add
                        : tag == MelrorixEnum.OnlineType.Update ? Properties.Resources.gridview_update
                        : tag == MelrorixEnum.OnlineType.Delete ? Properties.Resources.gridview_delete
                        : Properties.Resources.gridview_none;
                    // Deleted rows are drawn grey and made read-only, so their cells cannot be
                    // edited in the grid.
                    myDGV_idea.Rows[e.RowIndex].DefaultCellStyle.ForeColor = tag == MelrorixEnum.OnlineType.Delete ? Color.Gray : Color.Black;
                    myDGV_idea.Rows[e.RowIndex].ReadOnly = tag == MelrorixEnum.OnlineType.Delete;
                    e.FormattingApplied = true;
                    break;
                case "C_LocalState":
                    MelrorixEnum.ErrorCode code = (MelrorixEnum.ErrorCode)MyConvert.ToInt(e.Value);
                    // The tooltip gives the message for the error code, while the cell shows only
                    // an icon.
                    myDGV_idea[e.ColumnIndex, e.RowIndex].ToolTipText = ErrorCodeMessage.GetMessage(code);
                    e.Value = code == MelrorixEnum.ErrorCode.Succeed ? Properties.Resources.gridview_none : Properties.Resources.gridview_error;
                    // Only rows with an error get the coral colour; a Succeed row keeps whatever
                    // colour it already has.
                    if (code != MelrorixEnum.ErrorCode.Succeed) myDGV_idea.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightCoral;
                    e.FormattingApplied = true;
                    break;
                case "C_Status":
                case "C_GroupStatus":
                    e.Value = GetValue.StatusValue(e.Value);
                    break;
                case "C_ShadowIdea":
                    // An empty shadow value stays blank instead of being turned into a status
                    // text.
                    if (e.Value.ToString() != string.Empty) e.Value = GetValue.StatusValue(e.Value);
                    break;
                case "C_Pause":
                    // A value that is already one of the two pause texts is shown as it is, not
                    // converted again.
                    if (e.Value.ToString() == AppSetting.KeywordPauseTrueString || e.Value.ToString() == AppSetting.KeywordPauseFalseString) break;
                    e.Value = KeywordValue.PauseValue(e.Value);
                    break;
            }
        }

        /// <summary>Delete removes, Ctrl+X/C/V cut, copy and paste.</summary>
        private void myDGV_idea_KeyDown(object sender, KeyEventArgs e)
        {
            // While a cell is being edited the keys go to the editor, not to these shortcuts.
            if (myDGV_idea.IsCurrentCellInEditMode) return;
            // Delete works only when the delete item is shown, which follows the same rule as in
            // UpdateButtonState. Any other key returns with Handled left false.
            if (e.KeyCode == Keys.Delete && TSMI_Del.Visible) DeleteIdeas();
            else if (e.Control && e.KeyCode == Keys.X) PutOnClipboard(OperateType.Cut);
            else if (e.Control && e.KeyCode == Keys.C) PutOnClipboard(OperateType.Copy);
            else if (e.Control && e.KeyCode == Keys.V) TSMI_Paste_Click(sender, e);
            else return;
            e.Handled = true;
        }

        /// <summary>Keeps the selected ideas for a later paste under another group.</summary>
        private void PutOnClipboard(OperateType type)
        {
            // An empty selection leaves the edit model as it was.
            if (selectedUuids == null || selectedUuids.Count == 0) return;
            // The operation and tab are set before the data, and UpdateButtonState then shows
            // Paste when the model is no longer empty.
            MyApplication.EditModel.OperateType = type;
            MyApplication.EditModel.EditType = Melrorix.MyControl.MyControl.TabItem.Idea;
            MyApplication.EditModel.SetDataValue(GetSelectedIdea());
            UpdateButtonState();
        }

        /// <summary>
        /// Ideas added here and not yet uploaded are removed; the others are marked deleted, so
        /// the upload deletes them on the platform.
        /// </summary>
        private void DeleteIdeas()
        {
            // Deleting asks for confirmation; restoring does not.
            if (selectedUuids == null || selectedUuids.Count == 0) return;
            MyMessageDialog ask = new MyMessageDialog(AppErrors.System_Title_Ask, "确定要删除选中的创意吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel);
            if (ask.ShowDialog(this) != DialogResult.OK) return;
            ChangeIdeas("数据删除中...", (ideas, removed, changed) =>
            {
                foreach (MIdea idea in ideas)
                {
                    // For example, a selection tagged Add, Update and Delete gives: the first idea
                    // is removed, the second is marked Delete, and the third is left as it is.
                    if (idea.Tag == MelrorixEnum.OnlineType.Add) removed.Add(idea.Ideauuid);
                    else if (idea.Tag != MelrorixEnum.OnlineType.Delete) changed.Add(idea);
                }
                if (changed.Count > 0) BIdea.UpdateStateByIDs(aDbkey, changed, MelrorixEnum.OnlineType.Delete, null);
            });
        }

        /// <summary>Puts the selected ideas back as downloaded; ideas added here are removed.</summary>
        private void RestoreIdeas()
        {
            if (selectedUuids == null || selectedUuids.Count == 0) return;
            ChangeIdeas("数据还原中...", (ideas, removed, changed) =>
            {
                foreach (MIdea idea in ideas)
                {
                    // Every idea not tagged Add goes to BIdea.Restore, including ideas that are
                    // already Default.
                    if (idea.Tag == MelrorixEnum.OnlineType.Add) removed.Add(idea.Ideauuid);
                    else changed.Add(idea);
                }
                if (changed.Count > 0) BIdea.Restore(aDbkey, changed, null);
            });
        }

        /// <summary>
        /// Runs change on the selected ideas behind a progress dialog, removes the ideas it lists,
        /// checks the repeats again and refreshes the groups' counts and nodes.
        /// </summary>
        private void ChangeIdeas(string message, Action<List<MIdea>, List<string>, List<MIdea>> change)
        {
            // The selection is copied, so the work runs on the uuids chosen when it started, even
            // if selectedUuids is replaced meanwhile.
            List<string> uuids = selectedUuids.ToList();
            iShowStateProgress = new ShowStateProgress(message, () =>
            {
                // The ideas are read before the change, so their groups and repeat tags are known
                // even for the ones that get removed.
                List<MIdea> ideas = BIdea.GetIdeaByIDs(aDbkey, uuids);
                List<string> removed = new List<string>();
                List<MIdea> changed = new List<MIdea>();
                change(ideas, removed, changed);
                if (removed.Count > 0) BIdea.DeleteById(aDbkey, removed.ToArray(), null);
                List<string> groups = ideas.Select(i => i.Groupuuid).Distinct().ToList();
                // Repeats are checked again in the touched groups for the repeat tags of every
                // idea involved.
                BIdea.DataValidation(aDbkey, groups.ToArray(), ideas.Select(i => i.RepeatTag.ToString()).Distinct().ToArray(), null, EValidationcolumn.RepeatTag);
                lock (BIdea.bindingDataKey)
                {
                    foreach (string uuid in uuids) BIdea.bindingDataKey.Remove(uuid);
                }
                // The state and tag counts, and the account tree nodes, are refreshed only for the
                // groups that were touched.
                BOther.UpdateLocalStateCount(aDbkey, groups);
                BOther.UpdateTagCount(aDbkey, groups);
                MyApplication.C_Account.NodesGroupUpdate(aDbkey, BAccount.CurrentAccount.Accountuuid, groups);
            });
            iShowStateProgress.ShowDialog(this);
            // The list is reloaded and the menus are reset after the progress dialog's ShowDialog
            // returns.
            Loading();
            UpdateButtonState();
        }

        /// <summary>
        /// Saves the edited text of the panel's boxes and of the grid's editor to the selected
        /// ideas; unchanged text is not saved.
        /// </summary>
        private void textBox_Leave(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // Only boxes tagged with an EType are saved, and once iEditOver is set, later leave
            // events are ignored until it is reset.
            if (textBox == null || iEditOver || !(textBox.Tag is IdeaUpdateValue.EType))
            {
                return;
            }
            // The grid's editor edits one idea only.
            if (textBox == editTextBox && selectedUuids.Count > 1)
            {
                iEditOver = true;
                return;
            }
            // The text is trimmed and passed through MyTools.ReplaceSpace before it is compared
            // and saved.
            string text = MyTools.ReplaceSpace(textBox.Text.Trim());
            // Only the panel's boxes compare against _tempTxt; the grid's editor always goes on to
            // save.
            if (textBox != editTextBox && _tempTxt == text)
            {
                iEditOver = true;
                return;
            }
            iEditOver = true;
            switch ((IdeaUpdateValue.EType)textBox.Tag)
            {
                case IdeaUpdateValue.EType.Title:
                case IdeaUpdateValue.EType.Des1:
                case IdeaUpdateValue.EType.Des2:
                    // Only the title and description cases record _tempTxt; the URL updaters also
                    // receive the box itself.
                    UpdateText((IdeaUpdateValue.EType)textBox.Tag, text);
                    _tempTxt = text;
                    break;
                case IdeaUpdateValue.EType.VisitUrl:
                    UpdateVisitUrl(text, textBox);
                    break;
                case IdeaUpdateValue.EType.ShowUrl:
                    UpdateShowUrl(text, textBox);
                    break;
                case IdeaUpdateValue.EType.MobileVisitUrl:
                    UpdateMobileVisitUrl(text, textBox);
                    break;
                case IdeaUpdateValue.EType.MobileShowUrl:
                    UpdateMobileShowUrl(text, textBox);
                    break;
            }
            recoverDispalyAfterEdit();
        }

        /// <summary>Sets the title or a description of the selected ideas, as UpdateShowUrl does the show url.</summary>
        private void UpdateText(IdeaUpdateValue.EType type, string text)
        {
            // The uuid array is taken before the loop and passed on to UpdateIdeaData.
            string[] selectUuidArray = selectedUuids.ToArray();
            List<MIdea> updateList = new List<MIdea>();
            HashSet<string> groupUuids = new HashSet<string>();
            HashSet<string> currentRepeatTag = new HashSet<string>();
            HashSet<string> nextRepeatTag = new HashSet<string>();
            foreach (MIdea idea in BIdea.GetIdeaByIDs(aDbkey, selectedUuids))
            {
                // Any type other than title or description 1 is treated as description 2.
                string old = type == IdeaUpdateValue.EType.Title ? idea.Title : type == IdeaUpdateValue.EType.Des1 ? idea.Description1 : idea.Description2;
                // An idea that already has this text is skipped, so it is neither marked changed
                // nor revalidated.
                if (text == old)
                {
                    continue;
                }
                // The old repeat tag is kept, so the ideas that repeated the old text are checked
                // again as well.
                currentRepeatTag.Add(idea.RepeatTag.ToString());
                switch (type)
                {
                    case IdeaUpdateValue.EType.Title:
                        idea.Title = text;
                        // The column tag compares against the backup, so typing the original value
                        // back resets it. For example, with a backup of "A", editing to "B" gives
                        // Changed, and then back to "A" gives UnChanged.
                        idea.TitleTag = idea.Title == idea.TitleBackup ? MelrorixEnum.ColumnState.UnChanged : MelrorixEnum.ColumnState.Changed;
                        break;
                    case IdeaUpdateValue.EType.Des1:
                        idea.Description1 = text;
                        idea.Description1Tag = idea.Description1 == idea.Description1Backup ? MelrorixEnum.ColumnState.UnChanged : MelrorixEnum.ColumnState.Changed;
                        break;
                    default:
                        idea.Description2 = text;
                        idea.Description2Tag = idea.Description2 == idea.Description2Backup ? MelrorixEnum.ColumnState.UnChanged : MelrorixEnum.ColumnState.Changed;
                        break;
                }
                // The repeat tag is recomputed from the group, title, both descriptions, show URL
                // and visit URL.
                idea.RepeatTag = IdeaValue.GetIdeaRepeatTag(idea.Groupuuid, idea.Title, idea.Description1, idea.Description2, idea.ShowUrl, idea.VisitUrl);
                // The idea is validated against the current account's domains, and the result is
                // stored as its local state.
                idea.LocalState = IdeaValue.Validate(idea, BAccount.CurrentAccount.domains);
                IdeaValue.GetTag(idea);
                groupUuids.Add(idea.Groupuuid);
                updateList.Add(idea);
                nextRepeatTag.Add(idea.RepeatTag.ToString());
            }
            UpdateIdeaData(selectUuidArray, updateList, new List<string>(groupUuids), new List<string>(currentRepeatTag), new List<string>(nextRepeatTag), EValidationcolumn.RepeatTag);
        }

        /// <summary>Traditional characters typed in the grid become simplified ones.</summary>
        private void gridtextBox_Changed(object sender, EventArgs e)
        {
            MyTextBox textBox = sender as MyTextBox;
            // Replacing Text moves the caret, so its position is saved and restored.
            int position = textBox.SelectionStart;
            textBox.Text = MyConvert.ConvertCHTToCHS(textBox.Text);
            textBox.SelectionStart = position;
        }

        private void comboBox_pause_SelectedValueChanged(object sender, EventArgs e)
        {
            MyItem item = ((ComboBox)sender).SelectedItem as MyItem;
            // A missing item or an item with a null value saves nothing.
            if (item == null || item.Value == null)
            {
                return;
            }
            UpdatePause(MyConvert.ToBool(item.Value));
            recoverDispalyAfterEdit();
        }

        /// <summary>Leaves the grid's edit and repaints the edited row.</summary>
        private void recoverDispalyAfterEdit()
        {
            // Any pending dirty mark on the current cell is cleared first.
            if (myDGV_idea.IsCurrentCellDirty)
            {
                myDGV_idea.NotifyCurrentCellDirty(false);
            }
            // With one row selected, the current cell is cleared and then set again around a
            // refresh, with the row reselected in between. With several rows selected this step is
            // skipped, and their selection stays as it is.
            if (selectedUuids.Count == 1 && myDGV_idea.CurrentCell != null)
            {
                int index = myDGV_idea.CurrentCell.RowIndex;
                DataGridViewCell currentCell = myDGV_idea.CurrentCell;
                myDGV_idea.CurrentCell = null;
                myDGV_idea.Rows[index].Selected = true;
                myDGV_idea.Refresh();
                myDGV_idea.CurrentCell = currentCell;
            }
        }
    }
}
