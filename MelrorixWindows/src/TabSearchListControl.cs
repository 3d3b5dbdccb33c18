using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.Windows
{
    /// <summary>
    /// The strip above a tab's list that shows the search and the filters in force, one label per
    /// filter ("column: value"), with the search first.
    /// </summary>
    public class TabSearchListControl : UserControl
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = true, AutoSize = true };
        private Dictionary<string, string> filters = new Dictionary<string, string>();

        public TabSearchListControl()
        {
            AutoSize = true;
            Controls.Add(panel);
            ShowNameTextDic = new Dictionary<string, string>();
            SearchCondition = string.Empty;
            SearchText = string.Empty;
        }

        /// <summary>How the search matches (shown before its text).</summary>
        public string SearchCondition { get; set; }

        /// <summary>The search text; empty when there is no search.</summary>
        public string SearchText { get; set; }

        /// <summary>Shown names of the filtered columns, by column name.</summary>
        public Dictionary<string, string> ShowNameTextDic { get; set; }

        /// <summary>Shows these filters (column name → shown value).</summary>
        public void UpdateFilters(Dictionary<string, string> newFilters)
        {
            filters = newFilters ?? new Dictionary<string, string>();
            UpdateSearchTabControls();
        }

        public void ClearFilters()
        {
            filters = new Dictionary<string, string>();
            UpdateSearchTabControls();
        }

        /// <summary>Redraws the labels from the search and the filters.</summary>
        public void UpdateSearchTabControls()
        {
            panel.SuspendLayout();
            panel.Controls.Clear();
            if (!string.IsNullOrEmpty(SearchText))
            {
                panel.Controls.Add(NewLabel(("搜索 " + SearchCondition).Trim() + "：" + SearchText));
            }
            foreach (KeyValuePair<string, string> f in filters)
            {
                string name;
                if (ShowNameTextDic == null || !ShowNameTextDic.TryGetValue(f.Key, out name)) name = f.Key;
                panel.Controls.Add(NewLabel(name + "：" + f.Value));
            }
            panel.ResumeLayout();
            Visible = panel.Controls.Count > 0;
        }

        /// <summary>Forgets the search and the filters.</summary>
        public void ClearUi()
        {
            SearchText = string.Empty;
            SearchCondition = string.Empty;
            ClearFilters();
        }

        /// <summary>Drawn the compatible way: under Mono, TextRenderer leaves a bordered label's text out.</summary>
        private static Label NewLabel(string text)
        {
            return new Label { Text = text, AutoSize = true, BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(2), Padding = new Padding(2), UseCompatibleTextRendering = true };
        }
    }
}
