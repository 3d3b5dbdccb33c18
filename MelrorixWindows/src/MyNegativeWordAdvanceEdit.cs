/*
 * Lists the negative keywords of plans in a grid, lets the user tick rows into a queue, and
 * deletes or edits the queued words. The constructor builds selectedDataTable, keyed by plan uuid
 * plus word, fills the grid with one search and installs a checkbox header. Cell clicks, the
 * header checkbox and the selection handler all add rows to or remove rows from that one shared
 * table, so ticked rows stay queued even after a later search rebinds the grid. Delete turns the
 * queue into a plan-to-word dictionary through Dt2Dic for the business layer, and modify passes
 * the queue and a cached word table to UpdateNegativeWords. After a confirmed delete or edit the
 * grid is queried again and the plan views are refreshed through UpdatePlanState.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Melrorix.MyControl;
using Melrorix.MyControl.MyControl;

using RENNOTIA.Common;

namespace Melrorix.Windows
{
    /// <summary>否定关键词删除
    /// 
    /// </summary>
    public partial class MyNegativeWordAdvanceEdit : Melrorix.MyControl.MyDialogForm
    {
        /// <summary>最初的查询框提示文本
        /// 
        /// </summary>
        private const string origiSearchText = "输入要查询的否定关键词";

        /// <summary>
        /// Account database key, built once in the constructor and passed to every business-layer
        /// call in this form.
        /// </summary>
        RENNOTIA.Model.DBKey key;

        private static object lockpad = new object();
        //已选择的计划
        System.Data.DataTable selectedDataTable = new DataTable();

        /// <summary>
        /// When true, the next DataBindingComplete ticks the header checkbox through SelectAll and
        /// sets this back to false, so it acts for a single bind only.
        /// </summary>
        bool isFirstClick = false; //是不是第一次点击搜索按钮

        [DllImport("user32.dll ")]
        private static extern bool LockWindowUpdate(IntPtr handle);

        /// <summary>
        /// Decides whether a text search covers only the currently selected plans or all plans; a
        /// search with an empty box uses the selected plans either way.
        /// </summary>
        bool isSearchSelectedPlans = true;

        /// <summary>
        /// Negative-word table handed to UpdateNegativeWords; an empty table means not loaded yet,
        /// so modify fetches it lazily, and it is reset to empty after a confirmed delete or edit.
        /// </summary>
        DataTable AllNegwordsTable = new DataTable();

        /// <summary>
        /// Cleared on the first mouse press in the search box, so the hint is wiped once and text
        /// typed later is kept.
        /// </summary>
        bool isFirst = true; //查询框是否仍显示提示文本

        public MyNegativeWordAdvanceEdit(bool searchSelectedPlans)
        {
            // Must run first, because the search and the header setup below use the grid, the text
            // box and the buttons it creates.
            InitializeComponent();

            key = new RENNOTIA.Model.DBKey() { Type = RENNOTIA.Model.DBType.Melrorix, Key = RENNOTIA.Bll.BAccount.CurrentAccount.AccountID.ToString() };

            isSearchSelectedPlans = searchSelectedPlans;

            // Column names come from the EPlan member names so that they match the grid columns'
            // DataPropertyName values Planuuid, NegativeWords and CpcPlanName; the literal fourth
            // name matches C_WordType's DataPropertyName.
            selectedDataTable.Columns.Add(RENNOTIA.Model.EPlan.Planuuid.ToString());
            selectedDataTable.Columns.Add(RENNOTIA.Model.EPlan.NegativeWords.ToString());
            selectedDataTable.Columns.Add(RENNOTIA.Model.EPlan.CpcPlanName.ToString());
            selectedDataTable.Columns.Add("类型");
            // The composite key lets Rows.Contains with a two-element array find a queued pair:
            // ticking the same word in the same plan twice queues one row, while the same word in
            // two plans gives two rows.
            selectedDataTable.PrimaryKey = new System.Data.DataColumn[2] { selectedDataTable.Columns[RENNOTIA.Model.EPlan.Planuuid.ToString()], selectedDataTable.Columns[RENNOTIA.Model.EPlan.NegativeWords.ToString()] };
            // Runs while the box still holds the hint text, so it takes the no-filter branch and
            // loads the words of the selected plans.
            btSearch_Click(this, new EventArgs());

            // The header cell is installed after the first bind, so btSearch_Click's header reset
            // finds no MyDataGridViewCheckBoxHeaderCell on that first call and skips it.
            AddFullSelect();//创造checkbox头
        }

        

        private void myButtonModify_Click(object sender, EventArgs e)
        {
            // With nothing queued the editor is not opened and only a warning is shown.
            if (selectedDataTable != null && selectedDataTable.Rows.Count == 0)
            {
                new MyMessageDialog("提示", "请选择否定关键词!", Melrorix.MyControl.DialogType.WARNING, System.Windows.Forms.MessageBoxButtons.OK).ShowDialog(this);
                return;
            }
            // Fetched while empty, then reused until a confirmed edit empties it again.
            if (AllNegwordsTable.Rows.Count <= 0)
            {
                // Loaded with null in place of a uuid list, while the search passes the selected
                // plan uuids.
                AllNegwordsTable = RENNOTIA.Bll.BPlan.GetNegativeDataTablebyUuids(key, null);
            }

            // After OK, the dialog's ResUpdatesPlan holds the per-plan settings that are saved
            // below.
            UpdateNegativeWords AddOrUpdataNegativeWord = new UpdateNegativeWords(selectedDataTable, AllNegwordsTable);
            // Only on OK: save each changed plan's words as the plan tab does, select the plans
            // listed here again, re-query so the grid is rebound, then refresh the plan views, then
            // drop the queued rows, whose grid ticks the rebind has already reset. On cancel the
            // selection is kept.
            if (AddOrUpdataNegativeWord.ShowDialog() == DialogResult.OK)
            {
                List<string> planuuids = MyApplication.C_Plan.GetSelectedUuids();
                foreach (RENNOTIA.Model.Common.PlanUpdateValue value in AddOrUpdataNegativeWord.ResUpdatesPlan)
                {
                    MyApplication.C_Plan.UpdateSetting(value);
                }
                MyApplication.C_Plan.PlanSelect(planuuids);
                btSearch_Click(sender, e);
                UpdatePlanState();
                selectedDataTable.Clear();
                AllNegwordsTable = new DataTable();
            }
        }

        /// <summary>
        /// Fires for a content click in any column; the header row has index -1 and is ignored.
        /// </summary>
        private void myDGV_Negative_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (myDGV_Negative.Rows.Count == 0)
            {
                return;
            }

            DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)myDGV_Negative.Rows[e.RowIndex].Cells["C_Select"];
            // EditedFormattedValue includes the click still being edited, whereas Value would hold
            // the old state; clicking an unticked box gives true here. A content click in another
            // column re-applies the row's current tick, which the guarded add and remove below
            // leave unchanged.
            bool selected = Convert.ToBoolean(checkCell.EditedFormattedValue);
            string PlanUuid = myDGV_Negative.Rows[e.RowIndex].Cells["C_Planuuid"].Value.ToString();
            if (selected)//选中
            {
                checkCell.Value = true;
                DataRow Row = selectedDataTable.NewRow();
                myDGV_Negative.Rows[e.RowIndex].Cells["C_Select"].Value = true;
                Row["Planuuid"] = PlanUuid;
                Row["CpcPlanName"] = myDGV_Negative.Rows[e.RowIndex].Cells["C_CpcPlanName"].Value.ToString();
                Row["NegativeWords"] = myDGV_Negative.Rows[e.RowIndex].Cells["C_NegativeWord"].Value.ToString();
                Row["类型"] = myDGV_Negative.Rows[e.RowIndex].Cells["C_WordType"].Value.ToString();
                // The guard keeps a second row with the same (plan, word) key out; Rows.Add would
                // throw a ConstraintException on a duplicate primary key.
                if (!selectedDataTable.Rows.Contains(new object[] { Row["Planuuid"], Row["NegativeWords"] }))
                    selectedDataTable.Rows.Add(Row);
            }
            else//取消选中
            {
                checkCell.Value = false;
                myDGV_Negative.Rows[e.RowIndex].Cells["C_Select"].Value = false;
                string NegativeWord = myDGV_Negative.Rows[e.RowIndex].Cells["C_NegativeWord"].Value.ToString();
                if (selectedDataTable.Rows.Contains(new object[] { PlanUuid, NegativeWord }))
                {
                    // Single quotes are doubled so the filter expression parses: a word ab'c
                    // becomes 'ab''c'. Because the pair is the primary key, at most one row
                    // matches.
                    DataRow[] drs = selectedDataTable.Select("Planuuid='" + PlanUuid.Replace("'", "''") + "' and NegativeWords='" + NegativeWord.Replace("'", "''") + "'");
                    if (drs != null)
                    {
                        foreach (DataRow dr in drs)
                        {
                            selectedDataTable.Rows.Remove(dr);
                        }
                    }
                }
            }
        }

        /// <summary>将通过uuis查询出来的否定关键词从dt转为Dictionary 2层
        /// 
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, bool>> Dt2Dic(System.Data.DataTable dt)
        {
            // Groups rows as plan uuid to word to flag. The flag is true only when the type column
            // equals "否定关键词" exactly, and the first row for a word in a plan wins. Rows
            // (p1,a,"否定关键词"), (p1,b,other), (p2,a,"否定关键词") give {p1:{a:true,b:false},
            // p2:{a:true}}; an empty table gives an empty dictionary.
            var result = new Dictionary<string, Dictionary<string, bool>>();
            int len = dt.Rows.Count;
            for (int x = 0; x < len; x++)
            {
                string PlanUuid = dt.Rows[x][RENNOTIA.Model.EPlan.Planuuid.ToString()].ToString();
                if (!result.ContainsKey(PlanUuid))
                {
                    result.Add(PlanUuid, new Dictionary<string, bool>());
                }

                string NegativeWord = dt.Rows[x][RENNOTIA.Model.EPlan.NegativeWords.ToString()].ToString();
                bool wordType = dt.Rows[x]["类型"].ToString().Equals("否定关键词");
                if (!result[PlanUuid].ContainsKey(NegativeWord))
                {
                    result[PlanUuid].Add(NegativeWord, wordType);
                }
            }
            return result;
        }



        private void myButtonDelete_Click(object sender, EventArgs e)
        {
            if (selectedDataTable != null && selectedDataTable.Rows.Count == 0)
            {
                new MyMessageDialog("提示", "请选择否定关键词!", Melrorix.MyControl.DialogType.WARNING, System.Windows.Forms.MessageBoxButtons.OK).ShowDialog(this);
                return;
            }

            // The deletion runs only after this OK/Cancel confirmation; on Cancel the queue and
            // the grid stay as they are.
            MyMessageDialog dlg = new MyMessageDialog(string.Empty, "确定删除选中的否定关键词么？\n删除操作不可恢复",Melrorix.MyControl.DialogType.WARNING, System.Windows.Forms.MessageBoxButtons.OKCancel);
            if (dlg.ShowDialog() == DialogResult.OK)       //确定删除选中的关键词
            {
                int count = selectedDataTable.Rows.Count;
                if (count > 0)
                {
                    // Each queued row becomes one plan-to-word entry, so the deletion covers
                    // queued rows from earlier searches too, not just the rows shown now.
                    var wordsDict =Dt2Dic(selectedDataTable);
                    RENNOTIA.Bll.BPlan.DeleteNegatives(key, wordsDict);
                }
                
                //重新查询
                btSearch_Click(sender, e);
                // Called after the new search so that the plan views are refreshed once the
                // deleted words are gone.
                UpdatePlanState();
                // The queued rows are dropped only when the deletion was confirmed.
                selectedDataTable.Clear();
                AllNegwordsTable = new DataTable();
            }
            // Reached on both OK and Cancel.
            dlg.Close();
        }
        /// <summary>
        /// Replaces the hint with an empty box only on the first press; later presses leave the
        /// text alone.
        /// </summary>
        private void SearchTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (isFirst == true)//清空内容
            {
                isFirst = false;
                SearchTextBox.Text = "";
            }
        }

        private void btTabSearchClose_Click(object sender, EventArgs e)
        {
            // Closes the dialog without touching the queue or any plan data.
            this.Close();//关闭窗体
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            // Read again on each search, so a change to the plan selection elsewhere shows up in
            // the next query.
            var Planuuids = MyApplication.C_Plan.GetSelectedUuids();//计划ids
            //如果没有搜索框的文字,则显示全部否表
            System.Data.DataTable searchedTable = new System.Data.DataTable();
            // An empty box or the untouched hint text counts as no filter.
            if (string.IsNullOrEmpty(SearchTextBox.Text) || SearchTextBox.Text == origiSearchText)
            {
                searchedTable = RENNOTIA.Bll.BPlan.GetNegativeDataTablebyUuids(key, Planuuids);// lsit<->table  否定词名称，计划，uuids
                myDGV_Negative.DataSource = searchedTable;  
            }
            else
            {
                // The precise flag simply mirrors the checkbox state and is passed on to the
                // business layer.
                bool precise = false;
                if (cbSearch.Checked)
                {
                    precise = true;
                }
                else
                {
                    precise = false;
                }
                // Only text searches look at isSearchSelectedPlans; GetAllNegativeDatable receives
                // no uuid list.
                if (isSearchSelectedPlans)
                {
                    searchedTable = RENNOTIA.Bll.BPlan.GetNegativebyUuids(key, SearchTextBox.Text, precise, Planuuids);
                }
                else
                {
                    searchedTable = RENNOTIA.Bll.BPlan.GetAllNegativeDatable(key, SearchTextBox.Text, precise);
                }
                myDGV_Negative.DataSource = searchedTable;

            }
            // Delete and modify are enabled only when the result has rows, so an empty result
            // cannot start either action.
            if (searchedTable.Rows.Count == 0)
            {
                myButtonDelete.Enabled = false;
                myButtonModify.Enabled = false;
            }
            else
            {
                myButtonDelete.Enabled = true;
                myButtonModify.Enabled = true;
            }
            // New rows arrive unticked after the rebind, so the header tick is cleared to match
            // them.
            MyDataGridViewCheckBoxHeaderCell ab = myDGV_Negative.Columns[0].HeaderCell as MyDataGridViewCheckBoxHeaderCell;
            if (ab != null)
            {
                ab.AllChecked = false;//去掉锁头选中 ,默认不选中
            }
        }

        /// <summary>
        /// 全选,修改搜索界面表格中的checkbox列
        /// </summary>
        private void SelectAll()
        {
            // Has an effect only after AddFullSelect has replaced the first column's header cell;
            // before that the cast gives null.
            MyDataGridViewCheckBoxHeaderCell ckBox = myDGV_Negative.Columns[0].HeaderCell as MyDataGridViewCheckBoxHeaderCell;
            if (ckBox != null)
            {
                ckBox.AllChecked = true;//全选,选中
            }
        }




        private void myDGV_Negative_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs on every rebind, but only a bind that follows setting isFirstClick leads to
            // SelectAll.
            if (isFirstClick)//由是不是点击了搜索按钮
            {
                isFirstClick = false;
                SelectAll();
            }
        }


        /// <summary>修改关键词,删除否定关键词的计划显示的状态
        /// 大小计划状态(actName,adGroupName,keyword是否包含否定关键词的状态,错误类型等.
        /// </summary>
        public void UpdatePlanState()
        {
            // The selected plans are read here, not passed in, so the refresh covers whatever is
            // selected when this runs.
            System.Collections.Generic.List<string> planuuids = MyApplication.C_Plan.GetSelectedUuids();
            // The shared dictionary is changed under a lock on itself, so code taking the same
            // lock does not see it while entries are being removed; the entries are cleared before
            // the refresh below is posted.
            lock (RENNOTIA.Bll.BPlan.bindingDataKey)
            {
                foreach (string uu in planuuids)
                {
                    if (RENNOTIA.Bll.BPlan.bindingDataKey.ContainsKey(uu))//清除状态()
                    {
                        RENNOTIA.Bll.BPlan.bindingDataKey.Remove(uu);
                    }
                }
            }
            // BeginInvoke posts the plan view refresh to the plan control's UI thread and returns
            // at once, so the account tree update below can run before it.
            var result = MyApplication.C_Plan.BeginInvoke(new MyDelegate(delegate()//更新正事计划界面
            {
                MyApplication.C_Plan.PlanSelect(planuuids);
                MyApplication.C_Plan.UpdateTabErrorInfo();
                MyApplication.C_Plan.UpdateButtonState();
            }));

            {//更新 左边Flect
                // The account is looked up through BUser.CurrentUser.AccountID, while the
                // constructor's key uses BAccount.CurrentAccount.AccountID.
                RENNOTIA.Model.MAccount account = RENNOTIA.Bll.BAccount.GetAccountByAccountId(key, RENNOTIA.Bll.BUser.CurrentUser.AccountID);
                MyApplication.C_Account.NodesPlanUpdate(key, account.Accountuuid, new List<string>(planuuids));
            }
        }

        #region CheckBox

        /// <summary>
        /// 给datagridview添加表头checkbox事件
        /// </summary>
        public void AddFullSelect()
        {
            // The header cell's click event is routed to ckBox_CheckedChanged; an empty Value
            // keeps the header free of text.
            MyDataGridViewCheckBoxHeaderCell ckBox = new MyDataGridViewCheckBoxHeaderCell();
            ckBox.Value = string.Empty;
            ckBox.OnCheckBoxClicked += new MyDataGridViewCheckBoxHeaderCell.CheckBoxClickedHandler(ckBox_CheckedChanged);
            // The grid must already have its columns, which is why the constructor calls this
            // after InitializeComponent.
            myDGV_Negative.Columns[0].HeaderCell = ckBox;
        }

        /// <summary>
        /// 表头的checkbox单击事件
        /// </summary>
        /// <param name="state"></param>
        void ckBox_CheckedChanged(bool state)
        {
            // Sets every grid row to the header state and mirrors it in the queue; queued rows
            // from earlier searches that are not in the grid are left alone by an untick.
            if (myDGV_Negative.Rows.Count > 0)
            {
                for (int i = 0; i < myDGV_Negative.Rows.Count; i++)
                {
                    myDGV_Negative.Rows[i].Cells["C_Select"].Value = state;
                    string PlanUuid = myDGV_Negative.Rows[i].Cells["C_Planuuid"].Value.ToString();
                    string NegativeWord = myDGV_Negative.Rows[i].Cells["C_NegativeWord"].Value.ToString();
                    if (state)
                    {
                        DataRow Row = selectedDataTable.NewRow();
                        Row["Planuuid"] = PlanUuid;
                        Row["CpcPlanName"] = myDGV_Negative.Rows[i].Cells["C_CpcPlanName"].Value.ToString();
                        Row["NegativeWords"] = NegativeWord;
                        Row["类型"] = myDGV_Negative.Rows[i].Cells["C_WordType"].Value.ToString();

                        // The same composite-key guard as for single clicks, so ticking all after
                        // some rows were already queued adds only the missing pairs.
                        if (!selectedDataTable.Rows.Contains(new object[] { PlanUuid, NegativeWord }))
                            selectedDataTable.Rows.Add(Row);
                    }
                    else
                    {
                        if (selectedDataTable.Rows.Contains(new object[] { PlanUuid, NegativeWord }))
                        {
                            DataRow[] drs = selectedDataTable.Select("Planuuid='" + PlanUuid.Replace("'", "''") + "' and NegativeWords='" + NegativeWord.Replace("'", "''") + "'");
                            if (drs != null)
                            {
                                foreach (DataRow dr in drs)
                                {
                                    selectedDataTable.Rows.Remove(dr);
                                }
                            }
                        }
                    }
                }

            }
            // Commits any cell still being edited so that the grid holds the values set in the
            // loop.
            myDGV_Negative.EndEdit();

        }
        #endregion

        #region Datagridviewextend
        //键盘,鼠标选择事件
        private void myDgv_NegativeWords_SelectionChanged(object sender, EventArgs e)
        {
            // The tick of the selected row just clicked or moved to is inverted, not simply set:
            // unticked it is ticked and queued, ticked it is unticked and removed from the queue.
            // Rows already in a selection that ctrl or shift extends keep theirs.
            int selectedCount = myDGV_Negative.SelectedRows.Count;
            if (selectedCount > 0)
            {
                for (int i = 0; i < selectedCount; i++)
                {
                    if (myDGV_Negative.SelectedRows[i] != myDGV_Negative.CurrentRow) continue;
                    DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)myDGV_Negative.SelectedRows[i].Cells["C_Select"];
                    // The state is read before it is inverted, so an unticked row takes the branch
                    // that ticks it.
                    bool selected = Convert.ToBoolean(checkCell.EditedFormattedValue);
                    string PlanUuid = myDGV_Negative.SelectedRows[i].Cells["C_Planuuid"].Value.ToString();
                    if (!selected)//选中
                    {
                        checkCell.Value = true;
                        DataRow Row = selectedDataTable.NewRow();
                        myDGV_Negative.SelectedRows[i].Cells["C_Select"].Value = true;
                        Row["Planuuid"] = PlanUuid;
                        Row["CpcPlanName"] = myDGV_Negative.SelectedRows[i].Cells["C_CpcPlanName"].Value.ToString();
                        Row["NegativeWords"] = myDGV_Negative.SelectedRows[i].Cells["C_NegativeWord"].Value.ToString();
                        Row["类型"] = myDGV_Negative.SelectedRows[i].Cells["C_WordType"].Value.ToString();
                        if (!selectedDataTable.Rows.Contains(new object[] { Row["Planuuid"], Row["NegativeWords"] }))
                            selectedDataTable.Rows.Add(Row);
                    }
                    else//取消选中
                    {
                        checkCell.Value = false;
                        myDGV_Negative.SelectedRows[i].Cells["C_Select"].Value = false;
                        string NegativeWord = myDGV_Negative.SelectedRows[i].Cells["C_NegativeWord"].Value.ToString();
                        if (selectedDataTable.Rows.Contains(new object[] { PlanUuid, NegativeWord }))
                        {
                            DataRow[] drs = selectedDataTable.Select("Planuuid='" + PlanUuid.Replace("'", "''") + "' and NegativeWords='" + NegativeWord.Replace("'", "''") + "'");
                            if (drs != null)
                            {
                                foreach (DataRow dr in drs)
                                {
                                    selectedDataTable.Rows.Remove(dr);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void myDgv_NegativeWords_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click runs the same inversion on the row clicked.
            myDgv_NegativeWords_SelectionChanged(sender, e);
        }
        #endregion

    }
}
