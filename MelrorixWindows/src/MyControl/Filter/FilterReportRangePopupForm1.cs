/*
 * A two-box popup that lets the user filter one report column by a numeric range. The constructor
 * stores the column settings and tab type, then fills the boxes from the filter already saved in
 * the matching tab's store. Every keystroke goes through ValidatePrice, and invalid text is put
 * back to the last accepted text. On confirm, the non-empty bounds are completed by ConvertPrice
 * and packed into a single ParameterType under the column's ColName, and the result is raised
 * through OnFilterConfirmed. Cancel only hides the popup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using RENNOTIA.Bll;
using static RENNOTIA.Bll.BCommon;
using RENNOTIA.Model;
using Melrorix.MyControl;
using Melrorix.Windows.MyControl.Filter;
using Melrorix.Language;

namespace Melrorix.Windows.MyControl.Filter
{
    public class FilterReportRangePopupForm1 : FilterPopupForm
    {
        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.TableLayoutPanel tlpBottom;
        private System.Windows.Forms.Label lbSplitter;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private MyButton btConfirm;
        private MyButton btCancel;
        private System.Windows.Forms.FlowLayoutPanel flpItems;
        private MyBaseTextBox tbLowPrice;
        private System.Windows.Forms.TextBox textBox1;
        private MyBaseTextBox tbHighPrice;
        #endregion

        #region Private variable
        /// <summary>
        /// Text shown in lbDescription, copied in only when the control loads.
        /// </summary>
        String filterDescription = String.Empty;
        /// <summary>
        /// Supplies ColName, which keys both the filter lookup and the result and selects the
        /// validation rules; DBField, which names the parameter; and FieldMappings, which are
        /// passed on with the event.
        /// </summary>
        FilterMultiSelectType filterSettings = new FilterMultiSelectType(); 
        /// <summary>
        /// 价格控件的最大位数
        /// </summary>
        private int maxPriceBits = 20;
        /// <summary>
        /// 匹配整型Regex
        /// </summary>
        private Regex regIntegarPrice = new Regex(@"^[0-9]+$");
        /// <summary>
        /// 匹配浮点Regex
        /// </summary>
        private Regex regFloatPrice = new Regex(@"^[.0-9]+$");
        /// <summary>
        /// Last text that passed ValidatePrice for each box. Both start empty, so an invalid first
        /// keystroke clears the box.
        /// </summary>
        private string lowPriceBackup = String.Empty;
        private string highPriceBackup = String.Empty;
        /// <summary>
        /// Chooses which store GetFilterByTab reads; the constructor always overwrites this
        /// default.
        /// </summary>
        private EMAdvanceSearchType tabType = EMAdvanceSearchType.Keyword;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="type"></param>
        /// <param name="filterDescription"></param>
        /// <param name="filterSettings"></param>
        public FilterReportRangePopupForm1(EMAdvanceSearchType type, String filterDescription, FilterMultiSelectType filterSettings)
        {
            // The boxes must exist before InitializeFilterInformation writes their Text.
            // filterSettings must also be set first, because each write raises TextChanged, and
            // ValidatePrice reads filterSettings.ColName.
            InitializeComponent();
            this.filterDescription = filterDescription;
            this.filterSettings = filterSettings;
            this.tabType = type;
            // Stored values pass through the TextChanged check like typed ones. A saved value that
            // fails ValidatePrice leaves its box empty.
            InitializeFilterInformation();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeFilterInformation()
        {
            // An absent filter comes back as a fresh ParameterType, so neither box is filled in
            // that case.
            ParameterType param = GetFilterByTab(filterSettings.ColName);
            // Two stored values are read back in the order they are written on confirm: lower
            // bound first, upper bound second.
            if (param.listValue.Count == 2)
            {
                // For example, a stored list of "10" and "50" puts 10 in the low box and 50 in the
                // high box.
                tbLowPrice.Text = param.listValue[0].ToString();
                tbHighPrice.Text = param.listValue[1].ToString();
            }
            else if (param.listValue.Count == 1)
            {
                // A single value fills the upper box only for Less_Than; any other condition fills
                // the lower box.
                if (param.Condition == ColumnSearchCondition.LessOrEq)
                {
                    tbHighPrice.Text = param.listValue[0].ToString();
                }
                else
                {
                    tbLowPrice.Text = param.listValue[0].ToString();
                }
            }
        }

        /// <summary>
        /// Looks up the current filter for this column in the store that matches the tab type. If
        /// the column has no filter, or the tab type has no case, an empty ParameterType is
        /// returned.
        /// </summary>
        private ParameterType GetFilterByTab(String columnName)
        {
            // A fresh instance stands in for a missing filter so callers can test listValue.Count
            // without a null check.
            ParameterType param = new ParameterType();
            switch (tabType)
            {
                case EMAdvanceSearchType.Keyword:
                    if (BKeyWord.CurrentFilters.ContainsKey(columnName))
                    {
                        param = BKeyWord.CurrentFilters[columnName];
                    }
                    break;
                case EMAdvanceSearchType.Idea:
                    if (BIdea.CurrentFilters.ContainsKey(columnName))
                    {
                        param = BIdea.CurrentFilters[columnName];
                    }
                    break;
                case EMAdvanceSearchType.Extraidea:
                    if (BExtraidea.CurrentFilters.ContainsKey(columnName))
                    {
                        param = BExtraidea.CurrentFilters[columnName];
                    }
                    break;
                case EMAdvanceSearchType.Group:
                    if (BGroup.CurrentFilters.ContainsKey(columnName))
                    {
                        param = BGroup.CurrentFilters[columnName];
                    }
                    break;
                case EMAdvanceSearchType.Plan:
                    if (BPlan.CurrentFilters.ContainsKey(columnName))
                    {
                        param = BPlan.CurrentFilters[columnName];
                    }
                    break;
            }
            return param;
        }
        #region Event Handler
        /// <summary>
        /// The popup is hidden before the filter is raised. An empty lower box gives Less_Than on
        /// the upper value, an empty upper box gives Large_Than on the lower value, and two filled
        /// boxes give Range with the lower value first.
        /// </summary>
        private void btConfirm_Click(object sender, EventArgs e)
        {
            if (Popup != null)
            {
                Popup.Visible = false;
            }

            // The dictionary always carries exactly one entry, this column's parameter.
            Dictionary<String, ParameterType> filterHandler = new Dictionary<String, ParameterType>();
            ParameterType param = new ParameterType();
            param.Name = filterSettings.DBField;
            // With both boxes empty, a ParameterType with only Name set is still sent under this
            // column.
            if (!String.IsNullOrEmpty(tbLowPrice.Text) || !String.IsNullOrEmpty(tbHighPrice.Text))
            {
                // Only the high box is filled. For example, "5." becomes LessOrEq with "5.0".
                if (String.IsNullOrEmpty(tbLowPrice.Text))
                {
                    param.Condition = ColumnSearchCondition.LessOrEq;
                    String highPrice = ConvertPrice(tbHighPrice.Text);
                    // A bound that ConvertPrice turns into empty, such as ".", is left out, so the
                    // list may hold fewer values than the condition expects.
                    if (!String.IsNullOrEmpty(highPrice))
                    {
                        param.listValue.Add(highPrice);
                    }
                }
                else if (String.IsNullOrEmpty(tbHighPrice.Text))
                {
                    // Only the low box is filled. For example, ".5" becomes MoreOrEq with "0.5".
                    param.Condition = ColumnSearchCondition.MoreOrEq;
                    string lowPrice = ConvertPrice(tbLowPrice.Text);
                    if (!String.IsNullOrEmpty(lowPrice))
                    {
                        param.listValue.Add(lowPrice);
                    }
                }
                else
                {
                    // Both boxes are filled. For example, "1" and "20" give Xes with "1" then
                    // "20", the same order InitializeFilterInformation reads back.
                    param.Condition = ColumnSearchCondition.Xes;
                    String highPrice = ConvertPrice(tbHighPrice.Text);
                    string lowPrice = ConvertPrice(tbLowPrice.Text);
                    if (!String.IsNullOrEmpty(lowPrice))
                    {
                        param.listValue.Add(ConvertPrice(tbLowPrice.Text));
                    }
                    if (!String.IsNullOrEmpty(highPrice))
                    {
                        param.listValue.Add(ConvertPrice(tbHighPrice.Text));
                    }
                }
            }
            // The filter is keyed by ColName, the same key GetFilterByTab reads, while the
            // parameter itself carries DBField as its Name.
            filterHandler.Add(filterSettings.ColName, param);
            // FieldMappings travel with the filter unchanged. This popup never reads them.
            FilterEventArgs e1 = new FilterEventArgs(filterHandler, filterSettings.FieldMappings);
            OnFilterConfirmed(e1);
        }

        /// <summary>
        /// Hides the popup without raising any event. Text typed in the boxes stays where it is.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            if (Popup != null)
            {
                Popup.Visible = false;
            }
        }

        private void FilterReportRangePopupForm1_Load(object sender, EventArgs e)
        {
            lbDescription.Text = filterDescription;
        }

        /// <summary>
        /// Typing is kept only while the text passes ValidatePrice; otherwise the last valid text
        /// is put back. Writing Text raises this handler again, but the restored text is valid, so
        /// it settles after one more pass. The caret position is saved first so it does not jump to
        /// the start when Text is reassigned.
        /// </summary>
        private void tbLowPrice_TextChanged(object sender, EventArgs e)
        {
            int selectionStart = tbLowPrice.SelectionStart;
            if (ValidatePrice(tbLowPrice.Text))
            {
                lowPriceBackup = tbLowPrice.Text;
            }

            // This assignment is what rejects an invalid keystroke, e.g. "12.345" in a cost column
            // reverts to "12.34".
            tbLowPrice.Text = lowPriceBackup;
            tbLowPrice.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Completes a partly typed decimal: ".5" becomes "0.5", "5." becomes "5.0" and a lone "."
        /// becomes empty. Text without a dot is returned as it is.
        /// </summary>
        private string ConvertPrice(string price)
        {
            // Runs only on confirm, not while typing, so the boxes can hold partial forms such as
            // "5." until then.
            if (price.Contains("."))
            {
                // Cost-type columns allow at most one dot. Columns without a rule can hold more,
                // and "1.2.3" falls through unchanged because its first two parts are non-empty.
                string[] po = price.Split('.');
                // Split on a text with one dot always gives two parts, so po[1] exists here.
                if (String.IsNullOrEmpty(po[0]) && String.IsNullOrEmpty(po[1]))
                {
                    price = String.Empty;
                }
                else if (String.IsNullOrEmpty(po[0]))
                {
                    price = "0" + price;
                }
                else if (String.IsNullOrEmpty(po[1]))
                {
                    price = price + "0";
                }
            }
            return price;
        }
        /// <summary>
        /// 验证价格
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        private bool ValidatePrice(String price)
        {
            // Empty is always accepted, so the user can clear a box and leave that bound open.
            if (String.IsNullOrEmpty(price))
            {
                return true;
            }
            else if (filterSettings.ColName.Equals("C_RImpression") || filterSettings.ColName.Equals("C_RClick"))
            {
                if (!regIntegarPrice.IsMatch(price))
                {
                    return false;
                }
            }
            else if (filterSettings.ColName.Equals("C_RCost") || filterSettings.ColName.Equals("C_RCpc") || filterSettings.ColName.Equals("C_RCtr"))
            {
                // The pattern lets through several dots, so the part count below is still needed:
                // "1.2.3" splits into three parts and is refused.
                if (!regFloatPrice.IsMatch(price))
                {
                    return false;
                }
                if (price.Contains("."))
                {
                    String[] po = price.Split('.');
                    // At most two decimal places are allowed. "12.34" passes, "12.345" is refused,
                    // and "12." passes because its second part is empty.
                    if (!String.IsNullOrEmpty(po[1]) && po[1].Length > 2)
                    {
                        return false;
                    }
                    if (po.Length > 2)
                    {
                        return false;
                    }
                }
            }
            // The length cap applies to every column. For any ColName outside the listed ones, it
            // is the only check, so 21 characters are refused there too.
            if (price.Length > maxPriceBits)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors tbLowPrice_TextChanged, using highPriceBackup so each box reverts to its own
        /// last valid text.
        /// </summary>
        private void tbHighPrice_TextChanged(object sender, EventArgs e)
        {
            int selectionStart = tbHighPrice.SelectionStart;
            if (ValidatePrice(tbHighPrice.Text))
            {
                highPriceBackup = tbHighPrice.Text;
            }
            // A rejected keystroke reverts here. For example, typing "a" after "30" in a click
            // column restores "30".
            tbHighPrice.Text = highPriceBackup;
            tbHighPrice.SelectionStart = selectionStart;
        }


        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Disposes the components container when one exists, then lets the base control release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row layout: the description, then the low box, the read-only textBox1
        /// separator and the high box, then a splitter line above the confirm and cancel buttons.
        /// The TextChanged, Click and Load handlers are wired here, which is why the constructor
        /// must call this first.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lbDescription = new System.Windows.Forms.Label();
            this.tlpBottom = new System.Windows.Forms.TableLayoutPanel();
            this.lbSplitter = new System.Windows.Forms.Label();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btConfirm = new MyButton();
            this.btCancel = new MyButton();
            this.flpItems = new System.Windows.Forms.FlowLayoutPanel();
            this.tbLowPrice = new MyBaseTextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tbHighPrice = new MyBaseTextBox();
            this.tlpMain.SuspendLayout();
            this.tlpBottom.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.flpItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpMain.Controls.Add(this.lbDescription, 1, 0);
            this.tlpMain.Controls.Add(this.tlpBottom, 1, 2);
            this.tlpMain.Controls.Add(this.flpItems, 1, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(3, 3);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.Size = new System.Drawing.Size(184, 121);
            this.tlpMain.TabIndex = 0;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.Location = new System.Drawing.Point(10, 15);
            this.lbDescription.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(41, 12);
            this.lbDescription.TabIndex = 0;
            this.lbDescription.Text = "label1";
            // 
            // tlpBottom
            // 
            this.tlpBottom.ColumnCount = 1;
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBottom.Controls.Add(this.lbSplitter, 0, 0);
            this.tlpBottom.Controls.Add(this.flpButtons, 0, 1);
            this.tlpBottom.Location = new System.Drawing.Point(10, 71);
            this.tlpBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBottom.Name = "tlpBottom";
            this.tlpBottom.RowCount = 3;
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpBottom.Size = new System.Drawing.Size(164, 50);
            this.tlpBottom.TabIndex = 1;
            // 
            // lbSplitter
            // 
            this.lbSplitter.BackColor = System.Drawing.Color.FromArgb(208, 219, 225);
            this.lbSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbSplitter.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSplitter.Location = new System.Drawing.Point(3, 0);
            this.lbSplitter.Name = "lbSplitter";
            this.lbSplitter.Size = new System.Drawing.Size(158, 1);
            this.lbSplitter.TabIndex = 27;
            // 
            // flpButtons
            // 
            this.flpButtons.Controls.Add(this.btConfirm);
            this.flpButtons.Controls.Add(this.btCancel);
            this.flpButtons.Location = new System.Drawing.Point(0, 10);
            this.flpButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(164, 30);
            this.flpButtons.TabIndex = 28;
            // 
            // btConfirm
            // 
            this.btConfirm.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btConfirm.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btConfirm.Location = new System.Drawing.Point(3, 3);
            this.btConfirm.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btConfirm.Name = "btConfirm";
            this.btConfirm.Size = new System.Drawing.Size(75, 23);
            this.btConfirm.State = MyButtonState.Normal;
            this.btConfirm.TabIndex = 0;
            this.btConfirm.Text = "确认";
            this.btConfirm.UseVisualStyleBackColor = true;
            this.btConfirm.Click += new System.EventHandler(this.btConfirm_Click);
            // 
            // btCancel
            // 
            this.btCancel.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btCancel.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancel.Location = new System.Drawing.Point(84, 3);
            this.btCancel.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.State = MyButtonState.Normal;
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // flpItems
            // 
            this.flpItems.Controls.Add(this.tbLowPrice);
            this.flpItems.Controls.Add(this.textBox1);
            this.flpItems.Controls.Add(this.tbHighPrice);
            this.flpItems.Location = new System.Drawing.Point(10, 40);
            this.flpItems.Margin = new System.Windows.Forms.Padding(0);
            this.flpItems.Name = "flpItems";
            this.flpItems.Size = new System.Drawing.Size(164, 31);
            this.flpItems.TabIndex = 2;
            // 
            // tbLowPrice
            // 
            this.tbLowPrice.Location = new System.Drawing.Point(3, 3);
            this.tbLowPrice.Name = "tbLowPrice";
            this.tbLowPrice.Size = new System.Drawing.Size(50, 21);
            this.tbLowPrice.TabIndex = 3;
            this.tbLowPrice.TextChanged += new System.EventHandler(this.tbLowPrice_TextChanged);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(59, 6);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 6, 0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(26, 14);
            this.textBox1.TabIndex = 4;
            this.textBox1.Text = "-至-";
            // 
            // tbHighPrice
            // 
            this.tbHighPrice.Location = new System.Drawing.Point(88, 3);
            this.tbHighPrice.Name = "tbHighPrice";
            this.tbHighPrice.Size = new System.Drawing.Size(50, 21);
            this.tbHighPrice.TabIndex = 5;
            this.tbHighPrice.TextChanged += new System.EventHandler(this.tbHighPrice_TextChanged);
            // 
            // FilterReportRangePopupForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "FilterReportRangePopupForm1";
            this.Size = new System.Drawing.Size(190, 127);
            this.Load += new System.EventHandler(this.FilterReportRangePopupForm1_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpBottom.ResumeLayout(false);
            this.flpButtons.ResumeLayout(false);
            this.flpItems.ResumeLayout(false);
            this.flpItems.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
