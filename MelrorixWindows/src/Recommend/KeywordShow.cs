/*
 * Shows a list of recommended keywords in a grid, lets the user check rows to delete them or
 * change their price, and then saves every remaining keyword as a new local keyword. The caller's
 * list is kept by reference and edited in place; after each change, LoadData rebinds the grid to
 * it. Check boxes in the grid are bound to each item's Checked property, which the selection,
 * delete and edit paths read back. The form's Load event must run before LoadData, because
 * LoadData reads the plan and group that Load fetches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using RENNOTIA.Common;
using static RENNOTIA.Model.MelrorixEnum;

namespace Melrorix.Windows.Recommend
{
    /// <summary>
    ///  关键词价格预览窗口
    /// </summary>
    public partial class KeywordShow : MyDialogForm
    {
        #region Private Field

        /// <summary>
        /// Same list instance the caller passed in, so deletions and price edits here are visible
        /// to the caller too.
        /// </summary>
        private List<KRResultType> _keywordsToAdd;

        /// <summary>
        /// Selects the current account's local store; every BPlan, BGroup and BKeyWord call here
        /// receives it.
        /// </summary>
        DBKey aDBKey;

        /// <summary>
        /// Looked up only from the first keyword, so every row is shown under this one plan and
        /// group.
        /// </summary>
        private MPlan _plan;
        private MGroup _group;

        #endregion Private Field

        #region Constructor

        public KeywordShow(List<KRResultType> keywordsToAdd)
        {
            InitializeComponent();

            _keywordsToAdd = keywordsToAdd;

            // 初始化 DBKey
            aDBKey = new DBKey
                         {
                             Type = DBType.Melrorix,
                             Key = BUser.CurrentUser.AccountID.ToString()
                         };
        }

        #endregion Constructor

        #region Private Method

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel solid border in a single color on all four sides of panel2.
            ControlPaint.DrawBorder(e.Graphics, panel2.ClientRectangle, Color.FromArgb(233, 219, 193),
                                    1, ButtonBorderStyle.Solid,
                                    Color.FromArgb(233, 219, 193), 1, ButtonBorderStyle.Solid,
                                    Color.FromArgb(233, 219, 193), 1, ButtonBorderStyle.Solid,
                                    Color.FromArgb(233, 219, 193), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeywordShow_Load(object sender, EventArgs e)
        {
            // Indexes element 0, so the list must hold at least one keyword when the form loads.
            _plan = BPlan.GetPlanByID(aDBKey, _keywordsToAdd[0].Planuuid);
            _group = BGroup.GetGroupByID(aDBKey, _keywordsToAdd[0].Groupuuid);
            LoadData();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            label_planName.Text = _plan.CpcPlanName;
            label_groupName.Text = _group.GroupName;

            if (this._keywordsToAdd != null && this._keywordsToAdd.Count > 0)
            {
                // Clearing first makes the grid rebind to the same list instance after its
                // contents were changed in place; reassigning the same reference alone would not
                // redraw the rows.
                this.myDataGirdView1.DataSource = null;
                this.myDataGirdView1.DataSource = _keywordsToAdd;
            }
            else
            {
                this.myDataGirdView1.DataSource = null;
            }
            Refresh();
        }

        /// <summary>
        /// 获取选定的关键词
        /// </summary>
        /// <returns></returns>
        private List<KRResultType> GetSelectedKeywords()
        {
            List<KRResultType> list = new List<KRResultType>();
            foreach (KRResultType item in _keywordsToAdd)
            {
                // Checked is set through the bound check-box column, either by clicking a row or
                // by the select-all box.
                if (item.Checked)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_All_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in myDataGirdView1.Rows)
            {
                // Writing the cell value pushes it through the binding into each item's Checked,
                // which GetSelectedKeywords and the delete handler read.
                item.Cells["Column_check"].Value = checkBox_All.Checked;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myButton_delete_Click(object sender, EventArgs e)
        {
            // Checked items are gathered first and removed in a second loop, because removing from
            // a List while enumerating it throws InvalidOperationException.
            List<KRResultType> tempList = new List<KRResultType>();
            foreach (KRResultType item in _keywordsToAdd)
            {
                if (item.Checked)
                {
                    tempList.Add(item);
                }
            }

            foreach (KRResultType item in tempList)
            {
                _keywordsToAdd.Remove(item);
            }

            LoadData();
        }

        /// <summary>
        /// 编辑价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myButton_edit_Click(object sender, EventArgs e)
        {
            List<KRResultType> tempList = GetSelectedKeywords();

            if (tempList != null && tempList.Count > 0)
            {
                KeywordPriceEdit dialog = new KeywordPriceEdit();
                dialog.KeywordToUpdate = tempList;

                if (DialogResult.OK == dialog.ShowDialog())
                {
                    // 更新
                    foreach (KRResultType item in dialog.KeywordToUpdate)
                    {
                        // Matches on Word, and Find returns only the first match, so if two
                        // entries share a word, only the first gets the new values; only
                        // IsGroupPrice and Price are copied back.
                        if (_keywordsToAdd.Exists(kr => kr.Word.Equals(item.Word)))
                        {
                            KRResultType keyword = _keywordsToAdd.Find(kr => kr.Word.Equals(item.Word));
                            keyword.IsGroupPrice = item.IsGroupPrice;
                            keyword.Price = item.Price;
                        }
                    }

                    LoadData();
                }
            }
        }

        /// <summary>
        /// 单元格点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myDataGirdView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string columnName = this.myDataGirdView1.Columns[e.ColumnIndex].Name;
            switch (columnName)
            {
                case "Column_check":
                    // The handler is detached while the box is unchecked, so clearing it does not
                    // run checkBox_All_CheckedChanged and uncheck every row; any manual row click
                    // simply drops the select-all state.
                    checkBox_All.CheckedChanged -= new EventHandler(checkBox_All_CheckedChanged);
                    checkBox_All.Checked = false;
                    checkBox_All.CheckedChanged += new EventHandler(checkBox_All_CheckedChanged);
                    break;
            }
        }

        private void myDataGirdView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string columnName = this.myDataGirdView1.Columns[e.ColumnIndex].Name;
            switch (columnName)
            {
                // These columns are bound to uuid properties, but the display text is replaced
                // with the names of the single loaded plan and group.
                case "Column_plan":
                    e.Value = _plan.CpcPlanName;
                    break;
                case "Column_group":
                    e.Value = _group.GroupName;
                    break;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myButton_Save_Click(object sender, EventArgs e)
        {
            // Every keyword still in the list is saved, whether checked or not; the check boxes
            // only drive delete and price edit.
            List<MKeyWord> insertList = new List<MKeyWord>();

            // 选择的关键词全部加入队列
            foreach (KRResultType item in _keywordsToAdd)
            {
                // Each record starts marked for online addition with CpcId 0, and its backup
                // fields equal the current values with every column tag UnChanged, so nothing
                // shows as a pending change.
                insertList.Add(new MKeyWord
                {
                    KeyWorduuid = BKeyWord.NewUUID(aDBKey), // NewKeyWordID
                    CpcId = 0, // 0表示没有关键词ID
                    Planuuid = item.Planuuid,
                    CpcPlanId = item.PlanId,
                    Groupuuid = item.Groupuuid,
                    GroupID = item.GroupId,
                    UpdateTime = DateTime.Now,
                    Tag = OnlineType.Add,
                    LocalState = ErrorCode.Succeed,
                    CreateTime = DateTime.Now,
                    MatchType = item.MatchType,
                    Pause = false,
                    Cpc = item.Word,
                    IsGroupPrice = item.IsGroupPrice,
                    Price = item.Price,
                    MatchTypeBackup = item.MatchType,
                    MatchTypeTag = ColumnState.UnChanged,
                    PauseBackup = false,
                    PauseTag = ColumnState.UnChanged,
                    PriceBackup = item.Price,
                    PriceTag = ColumnState.UnChanged,
                });
            }

            // 插入            
            BKeyWord.Insert(aDBKey, insertList, null);

            // The dialog closes right after the insert, without setting a DialogResult.
            Close();
        }

        #endregion Private Method


    }
}
