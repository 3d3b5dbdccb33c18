using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// What the list tabs (plans, keywords, ideas, extra ideas) share about their grids: the
    /// header text of each column for the filter tabs, and the sort of the list's query.
    /// </summary>
    internal static class TabListColumns
    {
        /// <summary>
        /// Records each column's header text by column name, and puts the header texts of the
        /// name/url columns (lower case), of the columns whose codes are shown as text, and of the
        /// number columns into their sets, as the filter tabs look them up.
        /// </summary>
        public static void Sort(DataGridView grid, Dictionary<string, string> texts, HashSet<string> names, HashSet<string> maps, HashSet<string> numbers,
            string[] nameColumns, string[] mapColumns, string[] numberColumns)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                texts[column.Name] = column.HeaderText;
                if (nameColumns.Contains(column.Name)) names.Add(column.HeaderText.ToLower());
                if (mapColumns.Contains(column.Name)) maps.Add(column.HeaderText);
                if (numberColumns.Contains(column.Name)) numbers.Add(column.HeaderText);
            }
        }

        /// <summary>" order by a.X Desc, ..." for the list's query (a sort by a sub-select, in brackets, takes no alias); empty without a sort.</summary>
        public static string OrderBy(List<SqlSort> sorts, string alias)
        {
            if (sorts == null || sorts.Count == 0) return string.Empty;
            return " order by " + string.Join(", ", sorts.Select(s => (s.ColumnName.StartsWith("(") ? "" : alias) + s.ColumnName + " " + s.Order.ToString()).ToArray());
        }
    }
}
