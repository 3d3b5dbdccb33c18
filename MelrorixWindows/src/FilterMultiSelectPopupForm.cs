/*
 * Shows a popup where the user ticks several values for one column filter. The constructor stores
 * the tab type, the description and the settings, then builds the controls. It then asks
 * GetFilterByTab for the column's current filter, which comes from the static CurrentFilters of
 * the business class chosen by tab type, and adds one checkbox per FieldMappings key. Confirm
 * hides the popup, turns the ticked boxes into an In condition keyed by ColName and raises
 * OnFilterConfirmed. Cancel only hides the popup. FilterMultiSelectType carries the column name,
 * the database field and the map from displayed text to stored value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Model;
using RENNOTIA.Bll;
using RENNOTIA.Common;

namespace Melrorix.Windows
{
    /// <summary>
    /// 多选小窗口
    /// </summary>
    public class FilterMultiSelectPopupForm : FilterPopupForm
    {
        private IContainer components = null;
        private Panel pnItems;
        private TableLayoutPanel tlpButtons;
        private Label label13;
        private FlowLayoutPanel flpButtons;
        private MyButton btConfirm;
        private MyButton btCancel;
        private Label lbDescription;
        private TableLayoutPanel tplMain;

        string filterDescription = string.Empty;
        /// <summary>
        /// Holds an empty default until the constructor replaces it with the caller's settings.
        /// </summary>
        FilterMultiSelectType filterSettings = new FilterMultiSelectType();
        /// <summary>
        /// Chooses which business class's CurrentFilters GetFilterByTab reads.
        /// </summary>
        EMAdvanceSearchType tabType = EMAdvanceSearchType.Keyword;

        /// <param name="type">搜索类型</param>
        /// <param name="filterDescription">筛选条件描述（名称）</param>
        /// <param name="filterSettings">筛选设置</param>
        public FilterMultiSelectPopupForm(EMAdvanceSearchType type, string filterDescription, FilterMultiSelectType filterSettings)
        {
            // These three fields must be set before InitializeFilterInformation runs, because it
            // reads filterSettings and tabType.
            this.filterDescription = filterDescription;
            this.filterSettings = filterSettings;
            tabType = type;

            InitializeComponent();
            // Set after InitializeComponent, which creates the label and writes its placeholder
            // text.
            this.lbDescription.Text = filterDescription;

            // Must follow InitializeComponent, since it adds the boxes to pnItems, which that
            // method creates.
            InitializeFilterInformation();
        }

        /// <summary>
        /// Adds one checkbox per FieldMappings key, stacked top to bottom. A box starts ticked when
        /// the column's current filter already holds that key's mapped value.
        /// </summary>
        private void InitializeFilterInformation()
        {
            // 获取当前此筛选项已选择项值集合
            BCommon.ParameterType pType = this.GetFilterByTab(filterSettings.ColName);

            // Starts as a real box so the height sum below still has a Height when FieldMappings
            // is empty. In that case the panel is 5 high.
            CheckBox tbTmp = new CheckBox();
            Point positionTmp = new Point(0, 0);
            foreach (string key in this.filterSettings.FieldMappings.Keys)
            {
                tbTmp = new CheckBox();
                tbTmp.AutoSize = true;
                // The text doubles as the FieldMappings key in btConfirm_Click, so it must stay
                // exactly equal to the key.
                tbTmp.Text = key;
                tbTmp.Location = positionTmp;

                // A box is ticked by the mapped stored value, not by the displayed key, appearing
                // in the current filter's list.
                tbTmp.Checked = pType.listValue.Contains(this.filterSettings.FieldMappings[tbTmp.Text]);
                // X stays 0 and Y grows by each box's height, so the boxes form one column in
                // FieldMappings key order.
                positionTmp = new Point(positionTmp.X, positionTmp.Y + tbTmp.Height);
                this.pnItems.Controls.Add(tbTmp);
            }
            // Every row is sized by the last box's height. Example: 3 boxes 24 high give 3 * 24 +
            // 5 = 77, and the form 177, leaving 100 for the description and buttons.
            this.pnItems.Height = this.filterSettings.FieldMappings.Count * tbTmp.Height + 5;
            this.Height = this.pnItems.Height + 100;
        }

        /// <summary>
        /// 通过指定的搜索类型获取搜索条件内容
        /// </summary>
        /// <param name="columnName">字段名称</param>
        /// <returns>搜索条件</returns>
        private BCommon.ParameterType GetFilterByTab(string columnName)
        {
            // Returned unchanged when the tab type has no case or the column has no current
            // filter, so no box is ticked.
            BCommon.ParameterType result = new BCommon.ParameterType();
            // Keyword and ConditionFilter share BKeyWord's filters, and Extraidea and
            // ExtraideaList share BExtraidea's.
            switch (tabType)
            {
                case EMAdvanceSearchType.Keyword:
                case EMAdvanceSearchType.ConditionFilter:
                    if (BKeyWord.CurrentFilters.ContainsKey(columnName))
                    {
                        result = BKeyWord.CurrentFilters[columnName];
                    }
                    break;
                case EMAdvanceSearchType.Idea:
                    if (BIdea.CurrentFilters.ContainsKey(columnName))
                    {
                        result = BIdea.CurrentFilters[columnName];
                    }
                    break;
                case EMAdvanceSearchType.Extraidea:
                case EMAdvanceSearchType.ExtraideaList:
                    if (BExtraidea.CurrentFilters.ContainsKey(columnName))
                    {
                        result = BExtraidea.CurrentFilters[columnName];
                    }
                    break;
                case EMAdvanceSearchType.Group:
                    if (BGroup.CurrentFilters.ContainsKey(columnName))
                    {
                        result = BGroup.CurrentFilters[columnName];
                    }
                    break;
                case EMAdvanceSearchType.Plan:
                    if (BPlan.CurrentFilters.ContainsKey(columnName))
                    {
                        result = BPlan.CurrentFilters[columnName];
                    }
                    break;
            }
            return result;
        }

        #region Events

        /// <summary>
        /// Hides the popup without raising the filter event, so the current filters stay as they
        /// were.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // With no Popup set, cancel does nothing at all.
            if (base.Popup != null)
            {
                base.Popup.Visible = false;
            }
        }

        #endregion


        /// <summary>
        /// Hides the popup, then raises the filter event; the event is raised even when Popup is
        /// null.
        /// </summary>
        private void btConfirm_Click(object sender, EventArgs e)
        {
            if (base.Popup != null)
            {
                base.Popup.Visible = false;
            }
            // Built fresh from the ticked boxes. With nothing ticked, an In condition with an
            // empty list is still raised. Two keys mapping to the same value add it twice.
            BCommon.ParameterType pType = new BCommon.ParameterType();
            // The database field name goes into Name, while ColName is used only as the dictionary
            // key below.
            pType.Name = this.filterSettings.DBField;

            // The condition is always In, a match against any of the collected values.
            pType.Condition = ColumnSearchCondition.In;
            // Only CheckBox controls count; anything else in pnItems is skipped.
            foreach (Control ctr in this.pnItems.Controls)
            {
                CheckBox ckTmp = ctr as CheckBox;
                if (ckTmp!=null && ckTmp.Checked)
                {
                    // Values are added in pnItems control order, which is the order the boxes were
                    // created.
                    pType.listValue.Add(this.filterSettings.FieldMappings[ckTmp.Text]);
                }
            }

            // The result is keyed by ColName, the same key GetFilterByTab reads, while DBField
            // goes into Name.
            Dictionary<string, BCommon.ParameterType> filters = new Dictionary<string, BCommon.ParameterType>();
            filters.Add(this.filterSettings.ColName, pType);
            // FieldMappings is passed on with the filter, so handlers can map stored values back
            // to displayed text.
            FilterEventArgs arg = new FilterEventArgs(filters, this.filterSettings.FieldMappings );
            OnFilterConfirmed(arg);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tplMain has three rows: 35 for the description, an autosized row for pnItems and 50 for
        /// the buttons, with 10-wide side columns around the middle column.
        /// </summary>
        private void InitializeComponent()
        {
            this.tplMain = new TableLayoutPanel();
            this.lbDescription = new Label();
            this.tlpButtons = new TableLayoutPanel();
            this.label13 = new Label();
            this.flpButtons = new FlowLayoutPanel();
            this.btConfirm = new MyButton();
            this.btCancel = new MyButton();
            this.pnItems = new Panel();
            this.tplMain.SuspendLayout();
            this.tlpButtons.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tplMain
            // 
            this.tplMain.AutoSize = true;
            this.tplMain.ColumnCount = 3;
            this.tplMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tplMain.ColumnStyles.Add(new ColumnStyle());
            this.tplMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tplMain.Controls.Add(this.lbDescription, 1, 0);
            this.tplMain.Controls.Add(this.tlpButtons, 1, 2);
            this.tplMain.Controls.Add(this.pnItems, 1, 1);
            this.tplMain.Dock = DockStyle.Fill;
            this.tplMain.Location = new Point(3, 3);
            this.tplMain.Margin = new Padding(0);
            this.tplMain.Name = "tplMain";
            this.tplMain.RowCount = 3;
            this.tplMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tplMain.RowStyles.Add(new RowStyle());
            this.tplMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tplMain.Size = new Size(183, 164);
            this.tplMain.TabIndex = 0;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.Location = new Point(10, 10);
            this.lbDescription.Margin = new Padding(0, 10, 0, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new Size(41, 12);
            this.lbDescription.TabIndex = 0;
            this.lbDescription.Text = "状态：";
            // 
            // tlpButtons
            // 
            this.tlpButtons.ColumnCount = 1;
            this.tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpButtons.Controls.Add(this.label13, 0, 0);
            this.tlpButtons.Controls.Add(this.flpButtons, 0, 1);
            this.tlpButtons.Dock = DockStyle.Fill;
            this.tlpButtons.Location = new Point(10, 35);
            this.tlpButtons.Margin = new Padding(0);
            this.tlpButtons.Name = "tlpButtons";
            this.tlpButtons.RowCount = 3;
            this.tlpButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tlpButtons.RowStyles.Add(new RowStyle());
            this.tlpButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tlpButtons.Size = new Size(163, 129);
            this.tlpButtons.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.BackColor = Color.FromArgb(208, 219, 225);
            this.label13.Dock = DockStyle.Top;
            this.label13.Font = new Font("SimSun", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new Point(3, 0);
            this.label13.Name = "label13";
            this.label13.Size = new Size(157, 1);
            this.label13.TabIndex = 25;
            // 
            // flpButtons
            // 
            this.flpButtons.Controls.Add(this.btConfirm);
            this.flpButtons.Controls.Add(this.btCancel);
            this.flpButtons.Dock = DockStyle.Fill;
            this.flpButtons.Location = new Point(0, 10);
            this.flpButtons.Margin = new Padding(0);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new Size(163, 30);
            this.flpButtons.TabIndex = 26;
            // 
            // btConfirm
            // 
            this.btConfirm.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.btConfirm.BorderColor = Color.FromArgb(172, 200, 221);
            this.btConfirm.Cursor = Cursors.Hand;
            this.btConfirm.Location = new Point(3, 3);
            this.btConfirm.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.btConfirm.Name = "btConfirm";
            this.btConfirm.Size = new Size(75, 23);
            this.btConfirm.State = MyButtonState.Normal;
            this.btConfirm.TabIndex = 27;
            this.btConfirm.Text = "确定";
            this.btConfirm.UseVisualStyleBackColor = true;
            this.btConfirm.Click += new EventHandler(this.btConfirm_Click);
            // 
            // btCancel
            // 
            this.btCancel.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.btCancel.BorderColor = Color.FromArgb(172, 200, 221);
            this.btCancel.Cursor = Cursors.Hand;
            this.btCancel.Location = new Point(84, 3);
            this.btCancel.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.State = MyButtonState.Normal;
            this.btCancel.TabIndex = 28;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            // 
            // pnItems
            // 
            this.pnItems.AutoSize = true;
            this.pnItems.Dock = DockStyle.Fill;
            this.pnItems.Location = new Point(10, 35);
            this.pnItems.Margin = new Padding(0);
            this.pnItems.Name = "pnItems";
            this.pnItems.Size = new Size(163, 1);
            this.pnItems.TabIndex = 2;
            // 
            // FilterMultiSelectPopupForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tplMain);
            this.Name = "FilterMultiSelectPopupForm";
            this.Size = new Size(189, 170);
            this.tplMain.ResumeLayout(false);
            this.tplMain.PerformLayout();
            this.tlpButtons.ResumeLayout(false);
            this.flpButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Column setup for the popup. FieldMappings maps each displayed text to the value stored in
    /// the filter.
    /// </summary>
    public class FilterMultiSelectType
    {
        public FilterMultiSelectType() { }
        /// <summary>
        /// The dictionary is kept by reference, so later changes by the caller show up in the
        /// popup. A null map would make InitializeFilterInformation throw.
        /// </summary>
        public FilterMultiSelectType(string colName, string dbField, Dictionary<string, string> fieldMappings)
        {
            this.colName = colName;
            this.dbField = dbField;
            this.fieldMappings = fieldMappings;
        }


        string colName = string.Empty;
        /// <summary>
        /// Used as the key into the business class's CurrentFilters and into the dictionary raised
        /// on confirm.
        /// </summary>
        public string ColName
        {
            get { return colName; }
            set { colName = value; }
        }

        string dbField = string.Empty;
        /// <summary>
        /// Written into ParameterType.Name of the confirmed filter.
        /// </summary>
        public string DBField
        {
            get { return dbField; }
            set { dbField = value; }
        }

        Dictionary<string, string> fieldMappings = new Dictionary<string, string>();
        /// <summary>
        /// Keys become checkbox texts and values become filter values. Because keys are unique, no
        /// two boxes share a text.
        /// </summary>
        public Dictionary<string, string> FieldMappings
        {
            get { return fieldMappings; }
            set { fieldMappings = value; }
        }
    }
}
