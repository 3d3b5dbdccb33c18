/*
 * Holds the width, header text and visible flag for one list column; MyPagedListView's ShowHeader
 * reads the text and width of each entry to build its ListView columns, in list order.
 */
namespace Melrorix.Windows.MyControl
{
    public class ColumnHeaderDTO
    {
        private int _headerWidth;
        private string _headerText;
        private bool _columnVisible;

        /// <summary>
        /// All three values are stored as given, with no range or null checks.
        /// </summary>
        public ColumnHeaderDTO(int headerWidth, string headerText, bool columnVisible)
        {
            _headerWidth = headerWidth;
            _headerText = headerText;
            _columnVisible = columnVisible;
        }

        public int HeaderWidth
        {
            get { return _headerWidth; }
            set { _headerWidth = value; }
        }

        public string HeaderText
        {
            get { return _headerText; }
            set { _headerText = value; }
        }

        public bool ColumnVisible
        {
            get { return _columnVisible; }
            set { _columnVisible = value; }
        }
    }
}
