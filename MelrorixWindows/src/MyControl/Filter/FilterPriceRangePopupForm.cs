using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyControl.Filter
{
    /// <summary>
    /// Keyword price filter: a price range (lower and upper box, either may stay empty) and which
    /// price the keyword uses (its own, 0, or its group's, 1). Confirm raises the range under
    /// ColName and the price mode under C_IsGroupPrice, where the keyword list reads it.
    /// </summary>
    public class FilterPriceRangePopupForm : FilterPopupForm
    {
        /// <summary>
        /// The mode is stored under this column key but named IsGroupPrice, so it can be looked up
        /// like any other column filter.
        /// </summary>
        private const string GroupPriceColumn = "C_IsGroupPrice";
        private readonly FilterMultiSelectType filterSettings;
        private readonly TextBox tbLowPrice;
        private readonly TextBox tbHighPrice;
        private readonly CheckBox ckKeywordPrice = new CheckBox();
        private readonly CheckBox ckGroupPrice = new CheckBox();

        public FilterPriceRangePopupForm(EMAdvanceSearchType type, string filterDescription, FilterMultiSelectType filterSettings)
        {
            this.filterSettings = filterSettings;
            // An empty unit gives the plain "-至-" label and no unit after the upper box.
            Panel content = FilterRange.CreateInputs(string.Empty, out tbLowPrice, out tbHighPrice);
            ckKeywordPrice.Text = "使用关键词出价";
            ckKeywordPrice.AutoSize = true;
            ckKeywordPrice.Location = new Point(0, 30);
            ckGroupPrice.Text = "使用组出价";
            ckGroupPrice.AutoSize = true;
            ckGroupPrice.Location = new Point(0, 54);
            content.Controls.Add(ckKeywordPrice);
            content.Controls.Add(ckGroupPrice);
            content.Height = 78;
            FilterPopupLayout.Build(this, filterDescription, content, btConfirm_Click);

            // Scale 1: prices are stored as typed, with no percentage conversion.
            FilterRange.Fill(FilterPopupLayout.GetFilter(type, filterSettings.ColName), tbLowPrice, tbHighPrice, 1);
            BCommon.ParameterType mode = FilterPopupLayout.GetFilter(type, GroupPriceColumn);
            // Matched as strings, the same form the confirm handler writes.
            ckKeywordPrice.Checked = mode.listValue.Contains("0");
            ckGroupPrice.Checked = mode.listValue.Contains("1");
        }

        private void btConfirm_Click(object sender, EventArgs e)
        {
            FilterPopupLayout.HidePopup(this);
            Dictionary<string, BCommon.ParameterType> filters = new Dictionary<string, BCommon.ParameterType>();
            filters.Add(filterSettings.ColName, FilterRange.ToParameter(filterSettings.DBField, tbLowPrice.Text, tbHighPrice.Text, 1));
            BCommon.ParameterType mode = new BCommon.ParameterType();
            mode.Name = "IsGroupPrice";
            // Both boxes checked gives In {"0", "1"}. Neither checked gives a mode with no values.
            mode.Condition = ColumnSearchCondition.In;
            if (ckKeywordPrice.Checked)
                mode.listValue.Add("0");
            if (ckGroupPrice.Checked)
                mode.listValue.Add("1");
            // Both entries are always raised, even when the range is empty.
            filters.Add(GroupPriceColumn, mode);
            OnFilterConfirmed(new FilterEventArgs(filters, filterSettings.FieldMappings));
        }
    }

    /// <summary>
    /// The "low -至- high" boxes of the range filters and the filter they give: both bounds
    /// make a range (Xes), one bound a ">=" (MoreOrEq) or "<=" (LessOrEq) filter, none an empty
    /// filter that clears the column. Typed values are divided by scale (100 for a percentage).
    /// </summary>
    internal static class FilterRange
    {
        /// <summary>
        /// Up to 12 integer digits and up to 2 decimals. Because every part is optional, "" and "."
        /// also match, so a box can be cleared. "." then counts as empty in Value.
        /// </summary>
        private static readonly Regex Number = new Regex(@"^\d{0,12}(\.\d{0,2})?$");

        public static Panel CreateInputs(string unit, out TextBox low, out TextBox high)
        {
            Panel panel = new Panel();
            low = NumberBox(new Point(0, 2));
            Label to = new Label();
            // The unit comes before "-至-" and again after the upper box, as in "元-至-" … "元".
            to.Text = unit + "-至-";
            to.AutoSize = true;
            to.Location = new Point(64, 6);
            high = NumberBox(new Point(100, 2));
            panel.Controls.Add(low);
            panel.Controls.Add(to);
            panel.Controls.Add(high);
            if (unit.Length > 0)
            {
                Label tail = new Label();
                tail.Text = unit;
                tail.AutoSize = true;
                // Right after the upper box, which spans 100 to 160.
                tail.Location = new Point(162, 6);
                panel.Controls.Add(tail);
            }
            panel.Size = new Size(180, 28);
            return panel;
        }

        /// <summary>A box that keeps only a number with at most two decimals.</summary>
        private static TextBox NumberBox(Point location)
        {
            TextBox box = new TextBox();
            box.Location = location;
            box.Width = 60;
            // The last accepted text of this box, captured per box. It starts empty.
            string valid = string.Empty;
            box.TextChanged += (s, e) =>
            {
                if (Number.IsMatch(box.Text))
                {
                    valid = box.Text;
                    return;
                }
                // Puts the caret back one place, where the rejected character went in, and clamps
                // it to the restored text.
                int caret = Math.Max(0, box.SelectionStart - 1);
                // Setting Text raises TextChanged again. The restored text matches the regex, so
                // the handler returns without looping. Pasted text that does not match is rejected
                // whole.
                box.Text = valid;
                box.SelectionStart = Math.Min(caret, valid.Length);
            };
            return box;
        }

        public static void Fill(BCommon.ParameterType current, TextBox low, TextBox high, double scale)
        {
            // A two-value Xes fills both boxes.
            if (current.Condition == ColumnSearchCondition.Xes && current.listValue.Count == 2)
            {
                low.Text = Show(current.listValue[0], scale);
                high.Text = Show(current.listValue[1], scale);
            }
            else if (current.listValue.Count == 1)
            {
                // A single value goes to the upper box only for LessOrEq. Any other condition puts
                // it in the lower box. Any other value count leaves both boxes empty.
                if (current.Condition == ColumnSearchCondition.LessOrEq)
                    high.Text = Show(current.listValue[0], scale);
                else
                    low.Text = Show(current.listValue[0], scale);
            }
        }

        private static string Show(object value, double scale)
        {
            double d;
            // A stored value that does not parse shows as an empty box.
            if (!double.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return string.Empty;
            // Rounded to 2 decimals so the text passes the box's regex. For example, 0.125 with
            // scale 100 shows as 12.5.
            return Math.Round(d * scale, 2).ToString(CultureInfo.InvariantCulture);
        }

        public static BCommon.ParameterType ToParameter(string name, string low, string high, double scale)
        {
            BCommon.ParameterType param = new BCommon.ParameterType();
            param.Name = name;
            string lowValue = Value(low, scale);
            string highValue = Value(high, scale);
            // Both bounds give Xes with [low, high] in that order, which is the order Fill reads
            // them back.
            if (lowValue != null && highValue != null)
            {
                param.Condition = ColumnSearchCondition.Xes;
                param.listValue.Add(lowValue);
                param.listValue.Add(highValue);
            }
            else if (lowValue != null)
            {
                param.Condition = ColumnSearchCondition.MoreOrEq;
                param.listValue.Add(lowValue);
            }
            else if (highValue != null)
            {
                param.Condition = ColumnSearchCondition.LessOrEq;
                param.listValue.Add(highValue);
            }
            // With neither bound set, the filter has no condition set and no values.
            return param;
        }

        /// <summary>The typed number divided by scale, or null when nothing usable was typed.</summary>
        private static string Value(string text, double scale)
        {
            double d;
            // An empty box or a lone "." gives null, which means no bound.
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return null;
            // For example, "12.5" with scale 100 is stored as "0.125".
            return (d / scale).ToString(CultureInfo.InvariantCulture);
        }
    }
}
