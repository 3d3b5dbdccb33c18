/*
 * Shows the keyword tab's list and runs its commands. The constructor sets up the shared state.
 * Loading builds SQL from the advanced search and the current sort, has BKeyWord rebuild its uuid
 * index and resets the virtual grid. CellValueNeeded then fills cells on demand from the
 * BKeyWord.bindingDataKey row cache, reading the database on a miss. Delete and restore both go
 * through ChangeKeywords, which works in batches behind a progress dialog, drops the touched uuids
 * from that cache and reloads. Cut and copy fill MyApplication.EditModel, and paste reads it back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Melrorix.Language;
using Melrorix.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// The keyword tab's loading, its buttons and menu items (add, delete, restore, cut, copy,
    /// paste, select all) and the grid's virtual rows.
    /// </summary>
    public partial class MyKeyWord
    {
        public MyKeyWord()
        {
            // Must run first, because every line after it uses the designer's controls.
            InitializeComponent();
            // Header clicks and filters restart the load through this timer.
            runWorkerAsyncTimer = new System.Threading.Timer(o => BeginInvoke(new MyDelegate(Loading)), null, Timeout.Infinite, Timeout.Infinite);
            TabListColumns.Sort(myDGV_keywords, columnNameTextDic, nameColumnSet, needMapColumnSet, numberColumnSet,
                new[] { "C_Cpc", "C_destinationUrl", "C_MobileVisitUrl", "C_GroupName", "C_PlanName" },
                new[] { "C_Status", "C_Pause", "C_CpcQuality", "C_CpcMobileQuality", "C_MatchType", "C_GroupStatus", "C_IsShow" },
                new[] { "C_RImpression", "C_RClick", "C_RCost", "C_RCpc", "C_RAvgRank", "C_RTs", "C_RCtr" });
            // textBox_Leave and comboBox_SelectionChangeCommitted tell the edited value by Tag.
            textBox_cpc.Tag = UpdateValue.EType.Cpc;
            textBox_destinationUrl.Tag = UpdateValue.EType.Url;
            textBox_MobileVisitUrl.Tag = UpdateValue.EType.MobileVisitUrl;
            textBox_price.Tag = UpdateValue.EType.Price;
            comboBox_pause.Tag = UpdateValue.EType.Pause;
            comboBox_matchType.Tag = UpdateValue.EType.MatchType;
            // Each item keeps the stored value in Value and the shown text in Text; the false item
            // is added first, so it sits at index 0.
            comboBox_pause.Items.Add(new MyItem() { Value = false, Text = AppSetting.KeywordPauseFalseString });
            comboBox_pause.Items.Add(new MyItem() { Value = true, Text = AppSetting.KeywordPauseTrueString });
            // The match-type values are the enum cast to int; the three items match matchTypeCount
            // (3).
            comboBox_matchType.Items.Add(new MyItem() { Value = (int)MelrorixEnum.MatchType.Exacet, Text = AppSetting.KeywordMatchTypeString0 });
            comboBox_matchType.Items.Add(new MyItem() { Value = (int)MelrorixEnum.MatchType.Widely, Text = AppSetting.KeywordMatchTypeString1 });
            comboBox_matchType.Items.Add(new MyItem() { Value = (int)MelrorixEnum.MatchType.Group, Text = AppSetting.KeywordMatchTypeString2 });
        }

        /// <summary>
        /// Lists the keywords that the account tree and the search select, in the chosen order.
        /// </summary>
        public void Loading()
        {
            // Loading can be reached from other threads, so it re-posts itself to the UI thread
            // and returns; the grid and labels are only touched on that thread.
            if (InvokeRequired)
            {
                BeginInvoke(new MyDelegate(Loading));
                return;
            }
            // With no user or no search control there is nothing to query, and the grid is left as
            // it was.
            if (BUser.CurrentUser == null || MyApplication.C_Search == null)
            {
                return;
            }
            // The key is rebuilt from the current account on every load, so an account switch
            // takes effect here; the handlers below all use this key.
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            // The search supplies the WHERE part and the sort list supplies ORDER BY, with its
            // columns qualified by "k.".
            string sql = MyApplication.C_Search.Sqlwhere(EMAdvanceSearchType.Keyword, aDbkey) + TabListColumns.OrderBy(sqlSorts, "k.");
            // Runs the query into BKeyWord's index; the row count that follows is read from
            // BKeyWord.keywordIndexList.
            BKeyWord.GetBindingDataIndex(aDbkey, sql);
            // Zeroing first makes SetDisplayDataCount see a change and refresh even when the count
            // stays the same (e.g. 120 before and after), so cells are asked for again. An empty
            // result leaves 0 and no refresh.
            myDGV_keywords.RowCount = 0;
            SetDisplayDataCount();
            UpdateTabErrorInfo();
            // The strip shows the filters in force, which an account switch clears while the tab is hidden.
            SetSearchTabListFilters(BKeyWord.CurrentFilters, filterDisplayValueMaps);
        }

        /// <summary>Shows as many rows as keywords are listed, and selected/listed, e.g. "3/120".</summary>
        public void SetDisplayDataCount()
        {
            // Adding dialogs put new uuids into the list and call this to show them.
            if (myDGV_keywords.RowCount != BKeyWord.keywordIndexList.Count)
            {
                myDGV_keywords.RowCount = BKeyWord.keywordIndexList.Count;
                myDGV_keywords.Refresh();
            }
            // Counts selected rows, not cells.
            lbCount.Text = myDGV_keywords.Rows.GetRowCount(DataGridViewElementStates.Selected).ToString() + "/" + BKeyWord.keywordIndexList.Count.ToString();
        }

        /// <summary>Adds keywords to the current group through the keyword dialog.</summary>
        public void KeywordAdd()
        {
            // The using block disposes the dialog; a result other than OK returns before the
            // reload.
            using (MyKeywordAdd form = new MyKeywordAdd())
            {
                if (form.ShowDialog(ParentForm) != DialogResult.OK) return;
            }
            Loading();
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            KeywordAdd();
        }

        private void TSMI_Add_Click(object sender, EventArgs e)
        {
            KeywordAdd();
        }

        private void button_adds_Click(object sender, EventArgs e)
        {
            using (MyKeyWordAdds form = new MyKeyWordAdds())
            {
                if (form.ShowDialog(ParentForm) != DialogResult.OK) return;
            }
            Loading();
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            DeleteKeywords();
        }

        private void TSMI_Del_Click(object sender, EventArgs e)
        {
            DeleteKeywords();
        }

        private void button_restore_Click(object sender, EventArgs e)
        {
            RestoreKeywords();
        }

        private void TSMI_Recover_Click(object sender, EventArgs e)
        {
            RestoreKeywords();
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
            // Reloads through MyApplication rather than only this tab.
            MyApplication.Loading();
        }

        private void TSMI_All_Click(object sender, EventArgs e)
        {
            myDGV_keywords.SelectAll();
        }

        private void btn_PreSuf_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected; unlike Replace, it shows no message.
            if (selectedUuids == null || selectedUuids.Count == 0) return;
            MyPreSuffix suffix = new MyPreSuffix(selectedUuids, MelrorixEnum.AdvancedEditMaterialType.Keyword);
            // IsCopy picks between a full reload and a repaint in AfterAdvancedEdit.
            if (suffix.ShowDialog(ParentForm) == DialogResult.OK) AfterAdvancedEdit(suffix.IsCopy);
        }

        private void button_Replace_Click(object sender, EventArgs e)
        {
            if (selectedUuids == null || selectedUuids.Count == 0)
            {
                new MyMessageDialog(AppErrors.System_Title_Pompt, "对不起,没有可替换的内容", DialogType.MESSAGE, MessageBoxButtons.OK).Show(this);
                return;
            }
            MyTextReplace replace = new MyTextReplace(selectedUuids, MelrorixEnum.AdvancedEditMaterialType.Keyword);
            if (replace.ShowDialog(ParentForm) == DialogResult.OK) AfterAdvancedEdit(replace.IsCopy);
        }

        /// <summary>A copy adds rows, so the list is reloaded; an edit in place only repaints.</summary>
        private void AfterAdvancedEdit(bool isCopy)
        {
            // A copy adds uuids that the current index does not hold, so only a reload shows them.
            if (isCopy)
            {
                Loading();
                return;
            }
            // An edit in place keeps the same rows, so the edit area and the painted cells are
            // refreshed instead.
            SetTableEditAreaAfterSelectChange();
            Refresh();
            UpdateButtonState();
        }

        /// <summary>Delete removes, Ctrl+X/C/V cut, copy and paste.</summary>
        private void myDGV_keywords_KeyDown(object sender, KeyEventArgs e)
        {
            // While a cell is being edited, the keys belong to its text box, so Delete or Ctrl+C
            // act on the text and not on the rows.
            if (myDGV_keywords.IsCurrentCellInEditMode) return;
            // Each shortcut runs only if its menu item is visible, so a key cannot do what the
            // menu hides. Paste has no such check and relies on the EditModel test in
            // TSMI_Paste_Click.
            if (e.KeyCode == Keys.Delete && TSMI_Del.Visible) DeleteKeywords();
            else if (e.Control && e.KeyCode == Keys.X && TSMI_Cut.Visible) PutOnClipboard(OperateType.Cut);
            else if (e.Control && e.KeyCode == Keys.C && TSMI_Copy.Visible) PutOnClipboard(OperateType.Copy);
            else if (e.Control && e.KeyCode == Keys.V) TSMI_Paste_Click(sender, e);
            else return;
            // Reached only when a shortcut ran; any other key returns earlier and stays with the
            // grid.
            e.Handled = true;
        }

        /// <summary>Keeps the selected keywords for a later paste under another group.</summary>
        private void PutOnClipboard(OperateType type)
        {
            if (selectedUuids == null || selectedUuids.Count == 0) return;
            MyApplication.EditModel.OperateType = type;
            // Marks the data as keywords to be pasted under a group.
            MyApplication.EditModel.EditType = Melrorix.MyControl.MyControl.TabItem.Group;
            MyApplication.EditModel.SetDataValue(BKeyWord.GetKeywordByKeyworduuids(aDbkey, selectedUuids.ToList()));
            // The button states are updated so the new clipboard content can be pasted.
            UpdateButtonState();
        }

        /// <summary>
        /// Keywords added here and not yet uploaded are removed; the others are marked deleted,
        /// so the upload deletes them on the platform.
        /// </summary>
        private void DeleteKeywords()
        {
            if (selectedUuids == null || selectedUuids.Count == 0) return;
            // Only delete asks for confirmation; restore runs at once.
            MyMessageDialog ask = new MyMessageDialog(AppErrors.System_Title_Ask, "确定要删除选中的关键词吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel);
            if (ask.ShowDialog(this) != DialogResult.OK) return;
            // The callback gets one batch and sorts it into uuids to remove outright and keywords
            // to update.
            ChangeKeywords("数据删除中...", (keywords, removed, changed) =>
            {
                foreach (MKeyWord k in keywords)
                {
                    // A keyword tagged Add is removed outright. One already tagged Delete is
                    // skipped, so it is not marked twice. Every other keyword is marked Delete
                    // with one call per batch.
                    if (k.Tag == MelrorixEnum.OnlineType.Add) removed.Add(k.KeyWorduuid);
                    else if (k.Tag != MelrorixEnum.OnlineType.Delete) changed.Add(k);
                }
                if (changed.Count > 0) BKeyWord.UpdateStateByIDs(aDbkey, changed, MelrorixEnum.OnlineType.Delete, null);
            });
        }

        /// <summary>
        /// Puts the selected keywords back as they were downloaded; keywords added here are
        /// removed.
        /// </summary>
        private void RestoreKeywords()
        {
            if (selectedUuids == null || selectedUuids.Count == 0) return;
            ChangeKeywords("数据还原中...", (keywords, removed, changed) =>
            {
                foreach (MKeyWord k in keywords)
                {
                    // Unlike delete, keywords already tagged Delete are restored too.
                    if (k.Tag == MelrorixEnum.OnlineType.Add) removed.Add(k.KeyWorduuid);
                    else changed.Add(k);
                }
                if (changed.Count > 0) BKeyWord.Restore(aDbkey, changed, null);
            });
        }

        /// <summary>
        /// Runs change on the selected keywords in batches behind a progress dialog, removes the
        /// keywords it lists, checks the repeats again and refreshes the groups' counts and nodes.
        /// </summary>
        private void ChangeKeywords(string message, Action<List<MKeyWord>, List<string>, List<MKeyWord>> change)
        {
            // The selection is copied on the UI thread, so the work uses a fixed list even if the
            // selection changes.
            List<string> uuids = selectedUuids.ToList();
            // ShowDialog below shows the dialog modally; the reload runs only after it closes.
            iShowStateProgress = new ShowStateProgress(message, () =>
            {
                HashSet<string> groupUuids = new HashSet<string>();
                // Batches are sized by batchCount (500).
                foreach (List<string> part in MyTools.splitStringList(uuids, batchCount))
                {
                    List<MKeyWord> keywords = BKeyWord.GetListDeleteByIndex(aDbkey, part.ToArray());
                    List<string> removed = new List<string>();
                    List<MKeyWord> changed = new List<MKeyWord>();
                    // The callback fills removed and changed and updates the changed keywords
                    // itself; the removal happens here, afterwards.
                    change(keywords, removed, changed);
                    if (removed.Count > 0) BKeyWord.DeleteById(aDbkey, removed.ToArray(), null);
                    List<string> groups = keywords.Select(k => k.Groupuuid).Distinct().ToList();
                    // The repeat check is limited to this batch's groups and repeat tags.
                    BKeyWord.DataValidation(aDbkey, groups.ToArray(), keywords.Select(k => k.RepeatTag.ToString()).Distinct().ToArray(), null, EValidationcolumn.RepeatTag);
                    // Groups are collected across batches, so their counts and tree nodes are
                    // updated once, after the last batch.
                    groupUuids.UnionWith(groups);
                    // The same lock guards the writes in CellValueNeeded. Dropping the uuids makes
                    // the grid read those rows again.
                    lock (BKeyWord.bindingDataKey)
                    {
                        foreach (string uuid in part) BKeyWord.bindingDataKey.Remove(uuid);
                    }
                }
                List<string> groupList = groupUuids.ToList();
                BOther.UpdateLocalStateCount(aDbkey, groupList);
                BOther.UpdateTagCount(aDbkey, groupList);
                MyApplication.C_Account.NodesGroupUpdate(aDbkey, BAccount.CurrentAccount.Accountuuid, groupList);
            });
            iShowStateProgress.ShowDialog(this);
            // Reloading rebuilds the index, so removed keywords leave the grid.
            Loading();
            UpdateButtonState();
        }

        /// <summary>
        /// Virtual mode: a row's values come from the cached row of its uuid, read from the
        /// database on a miss.
        /// </summary>
        private void myDGV_keywords_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid can ask for a row past the index while the index and RowCount differ; such
            // cells stay blank.
            if (e.RowIndex >= myDGV_keywords.RowCount || e.RowIndex > BKeyWord.keywordIndexList.Count - 1)
            {
                return;
            }
            string uuid = BKeyWord.keywordIndexList[e.RowIndex];
            DataRow row = null;
            // On a miss the row is read from the database and cached, even when nothing was found
            // and it is null, so a missing uuid is not queried again on every paint.
            if (!BKeyWord.bindingDataKey.TryGetValue(uuid, out row))
            {
                DataTable table = BKeyWord.GetTableALL(aDbkey, null, new string[] { uuid });
                if (table != null && table.Rows.Count > 0)
                {
                    row = table.Rows[0];
                }
                lock (BKeyWord.bindingDataKey)
                {
                    BKeyWord.bindingDataKey[uuid] = row;
                }
            }
            // Cells are matched to table columns by DataPropertyName; a column the table lacks
            // stays empty.
            string column = myDGV_keywords.Columns[e.ColumnIndex].DataPropertyName;
            if (row == null || !row.Table.Columns.Contains(column))
            {
                return;
            }
            e.Value = row[column].ToString();
            // The edit icon shows only when exactly one keyword is selected and this cell is
            // selected.
            bool editIcon = selectedUuids != null && selectedUuids.Count == 1 && myDGV_keywords[e.ColumnIndex, e.RowIndex].Selected;
            MyDataGridViewTextAndImageCell cell = myDGV_keywords[e.ColumnIndex, e.RowIndex] as MyDataGridViewTextAndImageCell;
            if (cell != null)
            {
                // Only these three text columns and the Pause and MatchType drop-downs show the
                // icon.
                switch (column)
                {
                    case "Price":
                    case "VisitUrl":
                    case "MobileVisitUrl":
                        cell.ShowImage = editIcon;
                        break;
                }
            }
            MyDataGridViewImageDropDownCell dropDown = myDGV_keywords[e.ColumnIndex, e.RowIndex] as MyDataGridViewImageDropDownCell;
            if (dropDown != null && (column == "Pause" || column == "MatchType"))
            {
                dropDown.ShowImage = editIcon;
            }
            // The row's font style comes from its Tag; the font is 12 pixels and is created anew
            // for each cell request.
            if (row.Table.Columns.Contains("Tag"))
            {
                MelrorixEnum.OnlineType tag = (MelrorixEnum.OnlineType)MyConvert.ToInt(row["Tag"]);
                myDGV_keywords.Rows[e.RowIndex].DefaultCellStyle.Font = new Font("宋体", 12f, MyClass.Common.GetTreeViewFontStyle(tag), GraphicsUnit.Pixel);
            }
        }
    }
}
