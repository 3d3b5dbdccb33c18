using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyControl.Filter
{
    /// <summary>
    /// Text filter for a name column: a condition (等于, 不等于, 包含, 不包含) and the values, one
    /// per line. Confirm raises one filter keyed by ColName, named DBField, holding the lines.
    /// </summary>
    public class FilterNameTextPopupForm : FilterPopupForm
    {
        /// <summary>
        /// Parallel to Conditions: the text at index i selects the condition at index i, so both
        /// arrays must keep the same order and length.
        /// </summary>
        private static readonly string[] ConditionTexts = { "包含", "不包含", "等于", "不等于" };
        private static readonly ColumnSearchCondition[] Conditions =
        {
            ColumnSearchCondition.Like, ColumnSearchCondition.NotLike,
            ColumnSearchCondition.Equal, ColumnSearchCondition.Unequal
        };

        private readonly FilterMultiSelectType filterSettings;
        private readonly ComboBox cbCondition = new ComboBox();
        private readonly TextBox tbValues = new TextBox();

        public FilterNameTextPopupForm(EMAdvanceSearchType type, string filterDescription, FilterMultiSelectType filterSettings)
        {
            this.filterSettings = filterSettings;
            cbCondition.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCondition.Items.AddRange(ConditionTexts);
            // With no stored filter the form opens on 包含, which maps to Like.
            cbCondition.SelectedIndex = 0;
            cbCondition.Width = 160;
            tbValues.Multiline = true;
            tbValues.ScrollBars = ScrollBars.Vertical;
            tbValues.Size = new Size(160, 80);
            // The values box sits 6 pixels under the condition box, and the panel below is sized
            // to its bottom edge.
            tbValues.Top = cbCondition.Height + 6;
            Panel content = new Panel();
            content.Size = new Size(164, tbValues.Bottom + 2);
            content.Controls.Add(cbCondition);
            content.Controls.Add(tbValues);
            FilterPopupLayout.Build(this, filterDescription, content, btConfirm_Click);

            BCommon.ParameterType current = FilterPopupLayout.GetFilter(type, filterSettings.ColName);
            // Gives -1 for a stored condition that is not one of the four, for example a range
            // filter.
            int index = Array.IndexOf(Conditions, current.Condition);
            // An empty filter or an unknown condition leaves the defaults: 包含 and an empty box.
            if (current.listValue.Count > 0 && index >= 0)
            {
                cbCondition.SelectedIndex = index;
                List<string> lines = new List<string>();
                foreach (object value in current.listValue)
                    lines.Add(value.ToString());
                // One stored value per line, the same shape that confirm reads back.
                tbValues.Text = string.Join(Environment.NewLine, lines.ToArray());
            }
        }

        private void btConfirm_Click(object sender, EventArgs e)
        {
            FilterPopupLayout.HidePopup(this);
            BCommon.ParameterType param = new BCommon.ParameterType();
            param.Name = filterSettings.DBField;
            // SelectedIndex is always between 0 and 3: the list is DropDownList and starts at
            // index 0.
            param.Condition = Conditions[cbCondition.SelectedIndex];
            // Lines are trimmed and blank ones skipped, but duplicates are kept. If every line is
            // blank, the filter holds no values.
            foreach (string line in tbValues.Lines)
            {
                if (line.Trim().Length > 0)
                    param.listValue.Add(line.Trim());
            }
            Dictionary<string, BCommon.ParameterType> filters = new Dictionary<string, BCommon.ParameterType>();
            // Keyed by ColName, not DBField, because GetFilter looks the filter up again by
            // ColName when the form reopens.
            filters.Add(filterSettings.ColName, param);
            OnFilterConfirmed(new FilterEventArgs(filters, filterSettings.FieldMappings));
        }
    }

    /// <summary>
    /// Layout and filter lookup the written filter forms share: description on top, the form's
    /// own inputs, a splitter and the confirm and cancel buttons.
    /// </summary>
    internal static class FilterPopupLayout
    {
        public static void Build(FilterPopupForm form, string description, Control content, EventHandler confirm)
        {
            Label lbDescription = new Label();
            lbDescription.AutoSize = true;
            lbDescription.Text = description;
            lbDescription.Location = new Point(10, 12);
            content.Location = new Point(10, 35);
            Label lbSplitter = new Label();
            lbSplitter.BackColor = Color.FromArgb(208, 219, 225);
            // At least 164 wide so both buttons fit: confirm covers 10 to 85 and cancel 91 to 166.
            // With a 164-wide content the splitter runs from 10 to 174 and the form is 184 wide.
            lbSplitter.Bounds = new Rectangle(10, content.Bottom + 8, Math.Max(content.Width, 164), 1);
            MyButton btConfirm = new MyButton();
            btConfirm.Text = "确定";
            btConfirm.Bounds = new Rectangle(10, lbSplitter.Bottom + 8, 75, 23);
            btConfirm.Click += confirm;
            MyButton btCancel = new MyButton();
            btCancel.Text = "取消";
            btCancel.Bounds = new Rectangle(91, lbSplitter.Bottom + 8, 75, 23);
            // Cancel only hides the popup and raises no filter, so the stored filters stay as they
            // are.
            btCancel.Click += (s, e) => HidePopup(form);
            form.Controls.Add(lbDescription);
            form.Controls.Add(content);
            form.Controls.Add(lbSplitter);
            form.Controls.Add(btConfirm);
            form.Controls.Add(btCancel);
            // Leaves a 10-pixel margin right of the splitter and below the buttons.
            form.Size = new Size(lbSplitter.Right + 10, btConfirm.Bottom + 10);
        }

        public static void HidePopup(FilterPopupForm form)
        {
            // A form not shown inside a popup has nothing to hide.
            if (form.Popup != null)
                form.Popup.Visible = false;
        }

        /// <summary>
        /// The current filter of the column in the list the tab type names (the keyword list
        /// opens its forms as ConditionFilter, the extra-idea list as ExtraideaList); a fresh
        /// ParameterType when there is none.
        /// </summary>
        public static BCommon.ParameterType GetFilter(EMAdvanceSearchType type, string columnName)
        {
            Dictionary<string, BCommon.ParameterType> filters = null;
            // A tab type not listed here leaves filters null, so the caller gets a fresh
            // ParameterType.
            switch (type)
            {
                case EMAdvanceSearchType.Keyword:
                case EMAdvanceSearchType.ConditionFilter:
                    filters = BKeyWord.CurrentFilters; break;
                case EMAdvanceSearchType.Idea:
                    filters = BIdea.CurrentFilters; break;
                case EMAdvanceSearchType.Extraidea:
                case EMAdvanceSearchType.ExtraideaList:
                    filters = BExtraidea.CurrentFilters; break;
                case EMAdvanceSearchType.Group:
                    filters = BGroup.CurrentFilters; break;
                case EMAdvanceSearchType.Plan:
                    filters = BPlan.CurrentFilters; break;
            }
            // A column with no stored filter also gets a fresh ParameterType, never null.
            if (filters != null && filters.ContainsKey(columnName))
                return filters[columnName];
            return new BCommon.ParameterType();
        }
    }
}
