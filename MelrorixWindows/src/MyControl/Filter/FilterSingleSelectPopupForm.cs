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
    /// One radio button per FieldMappings key, after a 全部 one; confirm raises an Equal filter on
    /// the chosen key's value (no value when 全部 is chosen, which clears the column's filter).
    /// </summary>
    public class FilterSingleSelectPopupForm : FilterPopupForm
    {
        private readonly FilterMultiSelectType filterSettings;
        private readonly List<RadioButton> items = new List<RadioButton>();

        public FilterSingleSelectPopupForm(EMAdvanceSearchType type, string filterDescription, FilterMultiSelectType filterSettings)
        {
            this.filterSettings = filterSettings;
            BCommon.ParameterType current = FilterPopupLayout.GetFilter(type, filterSettings.ColName);
            Panel content = new Panel();
            RadioButton rbAll = new RadioButton();
            rbAll.AutoSize = true;
            rbAll.Text = "全部";
            // 全部 is checked only when the stored filter has no values.
            rbAll.Checked = current.listValue.Count == 0;
            content.Controls.Add(rbAll);
            int top = 24;
            foreach (string key in filterSettings.FieldMappings.Keys)
            {
                RadioButton rb = new RadioButton();
                rb.AutoSize = true;
                rb.Text = key;
                rb.Location = new Point(0, top);
                // A stored value that no key maps to leaves every button unchecked, including 全部.
                // Confirming then raises no value, just as 全部 does.
                rb.Checked = current.listValue.Contains(filterSettings.FieldMappings[key]);
                top += 24;
                items.Add(rb);
                content.Controls.Add(rb);
            }
            // One 24-pixel row for 全部 and one for each key.
            content.Size = new Size(164, top + 2);
            FilterPopupLayout.Build(this, filterDescription, content, btConfirm_Click);
        }

        private void btConfirm_Click(object sender, EventArgs e)
        {
            FilterPopupLayout.HidePopup(this);
            BCommon.ParameterType param = new BCommon.ParameterType();
            param.Name = filterSettings.DBField;
            param.Condition = ColumnSearchCondition.Equal;
            // 全部 is not in items, so choosing it adds no value. Radio buttons in one panel allow
            // at most one checked button.
            foreach (RadioButton rb in items)
            {
                if (rb.Checked)
                    param.listValue.Add(filterSettings.FieldMappings[rb.Text]);
            }
            Dictionary<string, BCommon.ParameterType> filters = new Dictionary<string, BCommon.ParameterType>();
            filters.Add(filterSettings.ColName, param);
            OnFilterConfirmed(new FilterEventArgs(filters, filterSettings.FieldMappings));
        }
    }
}
