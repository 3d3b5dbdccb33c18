/*
 * Lists the extra ideas of the current account and search in the grid, and handles the tab's add,
 * delete, restore, cut, copy, paste and batch-edit commands. Loading builds the query from the
 * search conditions and the sort, lets BExtraidea fill its index list, and then refreshes the row
 * count, the edit panel, the menu state and the filter display. Selection changes go through the
 * same count, edit-panel and button-state steps. Delete and restore both run ChangeExtraideas,
 * which does the work behind a progress dialog and then reloads. aDbkey, selectedUuids and the
 * BExtraidea.bindingDataKey cache are shared by all of these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Melrorix.Language;
using Melrorix.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// The extra-idea tab's loading, its buttons and menu items (add, delete, restore, cut, copy,
    /// paste, select all), as the keyword and idea tabs have them.
    /// </summary>
    public partial class MyExtraidea
    {
        public MyExtraidea()
        {
            InitializeComponent();
            // Header clicks and filters restart the load through this timer.
            runWorkerAsyncTimer = new System.Threading.Timer(o => BeginInvoke(new MyDelegate(Loading)), null, Timeout.Infinite, Timeout.Infinite);
        }

        private void MyextraIdea_Load(object sender, EventArgs e)
        {
            // The two string arrays name columns by their grid names; the sets and the dictionary
            // passed before them are the same fields that the header filters use later.
            TabListColumns.Sort(myDGV_extraIdea, columnNameTextDic, nameColumnSet, needMapColumnSet, numberColumnSet,
                new[] { "C_Subchain1Name", "C_Subchain1Url", "C_Subchain2Name", "C_Subchain2Url", "C_Subchain3Name", "C_Subchain3Url",
                    "C_Subchain4Name", "C_Subchain4Url", "C_Subchain5Name", "C_Subchain5Url", "C_PicUrl", "C_PlanName", "C_GroupName" },
                new[] { "C_SubchainStatus", "C_PicStatus", "C_Pause", "C_Validity", "C_DeviceType" },
                new string[0]);
            // textBox_Leave tells the edited value by Tag.
            textBox_subchain1Name.Tag = ExtraideaUpdateValue.EType.Subchain1Name;
            textBox_subchain2Name.Tag = ExtraideaUpdateValue.EType.Subchain2Name;
            textBox_subchain3Name.Tag = ExtraideaUpdateValue.EType.Subchain3Name;
            textBox_subchain4Name.Tag = ExtraideaUpdateValue.EType.Subchain4Name;
            textBox_subchain5Name.Tag = ExtraideaUpdateValue.EType.Subchain5Name;
            textBox_subchain1Url.Tag = ExtraideaUpdateValue.EType.Subchain1Url;
            textBox_subchain2Url.Tag = ExtraideaUpdateValue.EType.Subchain2Url;
            textBox_subchain3Url.Tag = ExtraideaUpdateValue.EType.Subchain3Url;
            textBox_subchain4Url.Tag = ExtraideaUpdateValue.EType.Subchain4Url;
            textBox_subchain5Url.Tag = ExtraideaUpdateValue.EType.Subchain5Url;
            textBox_picUrl.Tag = ExtraideaUpdateValue.EType.PicUrl;
            // Items are only added when the box is empty, so running Load again does not list each
            // pause choice twice.
            if (comboBox_pause.Items.Count == 0)
            {
                comboBox_pause.Items.Add(new MyItem() { Value = false, Text = AppSetting.KeywordPauseFalseString });
                comboBox_pause.Items.Add(new MyItem() { Value = true, Text = AppSetting.KeywordPauseTrueString });
            }
        }

        /// <summary>
        /// Lists the extra ideas that the account tree and the search select, in the chosen order.
        /// </summary>
        public void Loading()
        {
            // Loading is reached from the timer and from other threads; it re-posts itself to the
            // UI thread and leaves, so the grid is only touched there.
            if (InvokeRequired)
            {
                BeginInvoke(new MyDelegate(Loading));
                return;
            }
            // With no user or no search control nothing is queried, and the grid keeps showing
            // whatever it showed before.
            if (BUser.CurrentUser == null || MyApplication.C_Search == null)
            {
                return;
            }
            // The key is rebuilt on every load, so an account switch takes effect on the next
            // load.
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            // The query is the search's where clause for extra ideas, followed by the order built
            // from sqlSorts with the "ei." table prefix, e.g. a sort on one column gives its ORDER
            // BY after the conditions.
            string sql = MyApplication.C_Search.Sqlwhere(EMAdvanceSearchType.Extraidea, aDbkey) + TabListColumns.OrderBy(sqlSorts, "ei.");
            BExtraidea.GetBindingDataIndex(aDbkey, sql);
            // Resetting to 0 makes SetDisplayDataCount see a different count and refresh: with 120
            // rows before and 120 after, the grid goes 0 then 120 and repaints; skipping the reset
            // would leave the old rows' cells on screen.
            myDGV_extraIdea.RowCount = 0;
            SetDisplayDataCount();
            // The rows now show other items: the selection and the edit panel follow the rows the
            // grid highlights.
            myDGV_extraIdea_SelectionChanged(myDGV_extraIdea, EventArgs.Empty);
            UpdateTabErrorInfo();
            // The strip, the header filter buttons and 筛选 show the filters in force, which an
            // account switch clears while the tab is hidden.
            SetSearchTabListFilters(BExtraidea.CurrentFilters, filterDisplayValueMaps);
            myDGV_extraIdea.SetFilter(BExtraidea.FilterEnabled, BExtraidea.CurrentFilters.Keys);
            btFilter.Text = BExtraidea.FilterEnabled ? "隐藏筛选" : "筛选";
        }

        /// <summary>Shows as many rows as extra ideas are listed, and selected/listed, e.g. "3/120".</summary>
        public void SetDisplayDataCount()
        {
            // Adding dialogs put new uuids into the list and call this to show them.
            if (myDGV_extraIdea.RowCount != BExtraidea.extraIdeaIndexList.Count)
            {
                myDGV_extraIdea.RowCount = BExtraidea.extraIdeaIndexList.Count;
                myDGV_extraIdea.Refresh();
            }
            // Example: 3 rows highlighted out of 120 listed shows "3/120".
            lbCount.Text = myDGV_extraIdea.Rows.GetRowCount(DataGridViewElementStates.Selected).ToString() + "/" + BExtraidea.extraIdeaIndexList.Count.ToString();
        }

        /// <summary>Marks the extra-idea tab when some extra idea has a local error.</summary>
        public void UpdateTabErrorInfo()
        {
            // Refreshing the key here lets the check run even when Loading has not yet run for
            // this account.
            if (BUser.CurrentUser != null)
                aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            if (aDbkey == null || MyApplication.C_TabBar == null) { return; }
            // This is true when any extra idea of the account has a local state other than
            // Succeed.
            bool error = BExtraidea.isHaveOtherLocalState(aDbkey, MelrorixEnum.ErrorCode.Succeed);
            // The result is posted to the tab bar's thread, so this method can be called from
            // worker threads.
            MyApplication.C_TabBar.BeginInvoke(new MyDelegate(() =>
            {
                MyApplication.C_TabBar.UpdateTabError(Melrorix.MyControl.MyControl.TabItem.Extraidea, error);
            }));
        }

        public void UpdateSearchAndFilterTabs()
        {
            // The refresh is posted to the search list's own thread, so callers on other threads
            // can use this.
            tabSearchListControl1.BeginInvoke(new MyDelegate(() =>
            {
                tabSearchListControl1.UpdateSearchTabControls();
            }));
        }

        /// <summary>
        /// Shows the menu items that apply to the selected extra ideas and their errors.
        /// </summary>
        public void UpdateButtonState()
        {
            // With nothing selected the method leaves early, so the menu items keep their previous
            // visibility.
            if (selectedUuids == null || selectedUuids.Count == 0 || aDbkey == null) { return; }
            // Select all is hidden once every listed row is selected, e.g. 120 of 120.
            bool aSelectAll = myDGV_extraIdea.Rows.GetRowCount(DataGridViewElementStates.Selected) >= BExtraidea.extraIdeaIndexList.Count;
            bool aPaste = MyApplication.EditModel != null && !MyApplication.EditModel.IsEmpty;
            // Delete is offered when some selected item is unchanged, added or updated; a
            // selection that is only marked deleted gets no delete.
            bool aDel = BExtraidea.isHaveTag(aDbkey, MelrorixEnum.OnlineType.Default, selectedUuids) || BExtraidea.isHaveTag(aDbkey, MelrorixEnum.OnlineType.Add, selectedUuids)
                || BExtraidea.isHaveTag(aDbkey, MelrorixEnum.OnlineType.Update, selectedUuids);
            // Restore is offered when some selected item carries a local change: added, updated or
            // deleted.
            bool aRecover = BExtraidea.isHaveTag(aDbkey, MelrorixEnum.OnlineType.Add, selectedUuids) || BExtraidea.isHaveTag(aDbkey, MelrorixEnum.OnlineType.Update, selectedUuids)
                || BExtraidea.isHaveTag(aDbkey, MelrorixEnum.OnlineType.Delete, selectedUuids);
            HashSet<int> errors = new HashSet<int>();
            // The uuids are queried part by part, and the error codes of every part are merged
            // into one set, so each code is shown once.
            foreach (List<string> part in MyTools.splitStringList(selectedUuids, 500))
            {
                errors.UnionWith(BExtraidea.isHaveOtherLocalState(aDbkey, MelrorixEnum.ErrorCode.Succeed, part));
            }
            // The error list and the menu are changed on the UI thread, after the queries above.
            BeginInvoke(new MyDelegate(() =>
            {
                myErrorMessagecs_content.ListMessageClear();
                foreach (int state in errors)
                {
                    // A state of 0 adds no message.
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

        /// <summary>Adds an extra idea to the current group through its dialog.</summary>
        public void ExtraideaAdd()
        {
            using (MyExtraideaAdd form = new MyExtraideaAdd())
            {
                // The dialog is disposed either way; the list reloads only after OK.
                if (form.ShowDialog(ParentForm) != DialogResult.OK) return;
            }
            Loading();
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            ExtraideaAdd();
        }

        private void TSMI_Add_Click(object sender, EventArgs e)
        {
            ExtraideaAdd();
        }

        private void button_adds_Click(object sender, EventArgs e)
        {
            using (MyExtraideaAdds form = new MyExtraideaAdds())
            {
                if (form.ShowDialog(ParentForm) != DialogResult.OK) return;
            }
            Loading();
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            DeleteExtraideas();
        }

        private void TSMI_Del_Click(object sender, EventArgs e)
        {
            DeleteExtraideas();
        }

        private void button_restore_Click(object sender, EventArgs e)
        {
            RestoreExtraideas();
        }

        private void TSMI_Recover_Click(object sender, EventArgs e)
        {
            RestoreExtraideas();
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
            // With nothing cut or copied, paste does nothing.
            if (MyApplication.EditModel == null || MyApplication.EditModel.IsEmpty) return;
            MyApplication.EditModel.myStateMessage = "粘贴物料...";
            MyApplication.EditModel.Paste(ParentForm);
            // Reloading goes through MyApplication and not through this tab's Loading.
            MyApplication.Loading();
        }

        private void TSMI_All_Click(object sender, EventArgs e)
        {
            myDGV_extraIdea.SelectAll();
        }

        private void btn_Url_Click(object sender, EventArgs e)
        {
            // Without a selection the URL dialog is not opened; a warning is shown instead.
            if (selectedUuids == null || selectedUuids.Count == 0)
            {
                new MyMessageDialog(AppErrors.System_Title_Ask, AppErrors.MyAdvancedUrl_ChangeUrlPrompt, DialogType.WARNING, MessageBoxButtons.OK).Show(this);
                return;
            }
            MyAdvancedUrl url = new MyAdvancedUrl(selectedUuids, MelrorixEnum.AdvancedEditMaterialType.Extraidea);
            // URL edits change items in place, so false is passed and only the cache and the view
            // are refreshed.
            if (url.ShowDialog(ParentForm) == DialogResult.OK) AfterAdvancedEdit(false);
        }

        private void btn_PreSuf_Click(object sender, EventArgs e)
        {
            if (selectedUuids == null || selectedUuids.Count == 0) return;
            MyPreSuffix suffix = new MyPreSuffix(selectedUuids, MelrorixEnum.AdvancedEditMaterialType.Extraidea);
            if (suffix.ShowDialog(ParentForm) == DialogResult.OK) AfterAdvancedEdit(suffix.IsCopy);
        }

        private void button_Replace_Click(object sender, EventArgs e)
        {
            if (selectedUuids == null || selectedUuids.Count == 0)
            {
                new MyMessageDialog(AppErrors.System_Title_Pompt, "对不起,没有可替换的内容", DialogType.MESSAGE, MessageBoxButtons.OK).Show(this);
                return;
            }
            MyTextReplace replace = new MyTextReplace(selectedUuids, MelrorixEnum.AdvancedEditMaterialType.Extraidea);
            if (replace.ShowDialog(ParentForm) == DialogResult.OK) AfterAdvancedEdit(replace.IsCopy);
        }

        /// <summary>A copy adds rows, so the list is reloaded; an edit in place only repaints.</summary>
        private void AfterAdvancedEdit(bool isCopy)
        {
            if (isCopy)
            {
                Loading();
                return;
            }
            // Dropping the edited uuids from the cache makes the grid read them again from the
            // database on repaint; the lock is the same one that ChangeExtraideas takes on this
            // cache.
            lock (BExtraidea.bindingDataKey)
            {
                foreach (string uuid in selectedUuids) BExtraidea.bindingDataKey.Remove(uuid);
            }
            SetTableEditAreaAfterSelectChange();
            Refresh();
            UpdateButtonState();
        }

        private void myDGV_extraIdea_SelectionChanged(object sender, EventArgs e)
        {
            // Loading also calls this handler directly, so these steps run after every reload as
            // well as after every selection change.
            SetDisplayDataCount();
            SetTableEditAreaAfterSelectChange();
            UpdateButtonState();
            MultiSelected = false;
        }

        /// <summary>Delete removes, Ctrl+X/C/V cut, copy and paste.</summary>
        private void myDGV_extraIdea_KeyDown(object sender, KeyEventArgs e)
        {
            // While a cell is being edited, the keys belong to its text box.
            if (myDGV_extraIdea.IsCurrentCellInEditMode) return;
            // Delete follows the menu's rule and only acts when the delete item is shown.
            if (e.KeyCode == Keys.Delete && TSMI_Del.Visible) DeleteExtraideas();
            else if (e.Control && e.KeyCode == Keys.X) PutOnClipboard(OperateType.Cut);
            else if (e.Control && e.KeyCode == Keys.C) PutOnClipboard(OperateType.Copy);
            else if (e.Control && e.KeyCode == Keys.V) TSMI_Paste_Click(sender, e);
            else return;
            // Only the handled keys are marked handled; all other keys return before this line and
            // reach the grid unchanged.
            e.Handled = true;
        }

        /// <summary>Keeps the selected extra ideas for a later paste under another group.</summary>
        private void PutOnClipboard(OperateType type)
        {
            if (selectedUuids == null || selectedUuids.Count == 0) return;
            // The type and tab are recorded first, so a later paste knows what it holds and where
            // it came from.
            MyApplication.EditModel.OperateType = type;
            MyApplication.EditModel.EditType = Melrorix.MyControl.MyControl.TabItem.Extraidea;
            // The extra ideas are read from the database now, so the paste uses them as they are
            // at cut or copy time.
            MyApplication.EditModel.SetDataValue(BExtraidea.GetExtraideaByIDs(aDbkey, selectedUuids.ToList()));
            UpdateButtonState();
        }

        /// <summary>
        /// Extra ideas added here and not yet uploaded are removed; the others are marked
        /// deleted, so the upload deletes them on the platform.
        /// </summary>
        private void DeleteExtraideas()
        {
            if (selectedUuids == null || selectedUuids.Count == 0) return;
            MyMessageDialog ask = new MyMessageDialog(AppErrors.System_Title_Ask, "确定要删除选中的附加创意吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel);
            if (ask.ShowDialog(this) != DialogResult.OK) return;
            // Example: selecting an added, an updated and a deleted item removes the first from
            // the database, marks the second deleted and leaves the third as it is.
            ChangeExtraideas("数据删除中...", (extraideas, removed, changed) =>
            {
                foreach (MExtraidea x in extraideas)
                {
                    if (x.Tag == MelrorixEnum.OnlineType.Add) removed.Add(x.Extraideauuid);
                    else if (x.Tag != MelrorixEnum.OnlineType.Delete) changed.Add(x);
                }
                if (changed.Count > 0) BExtraidea.UpdateStateByIDs(aDbkey, changed, MelrorixEnum.OnlineType.Delete, null);
            });
        }

        /// <summary>Puts the selected extra ideas back as downloaded; ones added here are removed.</summary>
        private void RestoreExtraideas()
        {
            if (selectedUuids == null || selectedUuids.Count == 0) return;
            ChangeExtraideas("数据还原中...", (extraideas, removed, changed) =>
            {
                foreach (MExtraidea x in extraideas)
                {
                    if (x.Tag == MelrorixEnum.OnlineType.Add) removed.Add(x.Extraideauuid);
                    else
                    {
                        // BExtraidea.Restore stores them as given: they take back what was downloaded.
                        x.Tag = MelrorixEnum.OnlineType.Default;
                        x.Pause = x.PauseBackup;
                        x.PauseTag = MelrorixEnum.ColumnState.UnChanged;
                        changed.Add(x);
                    }
                }
                if (changed.Count > 0) BExtraidea.Restore(aDbkey, changed);
            });
        }

        /// <summary>
        /// Runs change on the selected extra ideas behind a progress dialog, removes the ones it
        /// lists, validates the groups again and refreshes their counts and nodes.
        /// </summary>
        private void ChangeExtraideas(string message, Action<List<MExtraidea>, List<string>, List<MExtraidea>> change)
        {
            // The uuids are copied on the UI thread before the work starts, because the reload
            // afterwards replaces the selection.
            List<string> uuids = selectedUuids.ToList();
            iShowStateProgress = new ShowStateProgress(message, () =>
            {
                // All of the following steps run inside the progress dialog's work.
                List<MExtraidea> extraideas = BExtraidea.GetExtraideaByIDs(aDbkey, uuids);
                List<string> removed = new List<string>();
                List<MExtraidea> changed = new List<MExtraidea>();
                change(extraideas, removed, changed);
                if (removed.Count > 0) BExtraidea.DeleteById(aDbkey, removed.ToArray());
                // Only the groups of the touched items are validated again and have their counts
                // and tree nodes refreshed.
                List<string> groups = extraideas.Select(x => x.Groupuuid).Distinct().ToList();
                // Each touched group is validated again for both the PC and the mobile device
                // types.
                BExtraidea.DataValidation(aDbkey, groups.ToArray(), MelrorixEnum.DeviceType.Pc, MelrorixEnum.DeviceType.Mobile);
                lock (BExtraidea.bindingDataKey)
                {
                    // Every selected uuid is dropped from the cache, including the ones that were
                    // deleted, so no row shows stale data.
                    foreach (string uuid in uuids) BExtraidea.bindingDataKey.Remove(uuid);
                }
                BOther.UpdateLocalStateCount(aDbkey, groups);
                BOther.UpdateTagCount(aDbkey, groups);
                MyApplication.C_Account.NodesGroupUpdate(aDbkey, BAccount.CurrentAccount.Accountuuid, groups);
            });
            // The dialog is modal, so the list reloads only after the work has finished.
            iShowStateProgress.ShowDialog(this);
            Loading();
            UpdateButtonState();
        }
    }
}
