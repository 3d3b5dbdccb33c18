using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyControl.Filter
{
    /// <summary>
    /// Report range filter for a rate shown in percent (the click rate): the bounds are typed in
    /// percent and filtered as fractions (5 % is 0.05), which is how the lists compare the rate.
    /// </summary>
    public class FilterReportRangePopupForm2 : FilterPopupForm
    {
        private readonly FilterMultiSelectType filterSettings;
        private readonly TextBox tbLow;
        private readonly TextBox tbHigh;

        public FilterReportRangePopupForm2(EMAdvanceSearchType type, string filterDescription, FilterMultiSelectType filterSettings)
        {
            this.filterSettings = filterSettings;
            Panel content = FilterRange.CreateInputs("%", out tbLow, out tbHigh);
            FilterPopupLayout.Build(this, filterDescription, content, btConfirm_Click);
            FilterRange.Fill(FilterPopupLayout.GetFilter(type, filterSettings.ColName), tbLow, tbHigh, 100);
        }

        private void btConfirm_Click(object sender, EventArgs e)
        {
            FilterPopupLayout.HidePopup(this);
            Dictionary<string, BCommon.ParameterType> filters = new Dictionary<string, BCommon.ParameterType>();
            filters.Add(filterSettings.ColName, FilterRange.ToParameter(filterSettings.DBField, tbLow.Text, tbHigh.Text, 100));
            OnFilterConfirmed(new FilterEventArgs(filters, filterSettings.FieldMappings));
        }
    }
}
