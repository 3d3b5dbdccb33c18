using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// Quality levels of a keyword, as the quality column holds them.
    /// </summary>
    public enum QualityLabel
    {
        INCOMPLETE = -1,
        BAD = 1,
        NORMAL = 2,
        GOOD = 3,
        EXCELLENT = 4,
        OUTSTANDING = 5
    }

    /// <summary>
    /// The keyword tab's state shared by its pieces.
    /// </summary>
    public partial class MyKeyWord
    {
        /// <summary>The local database of the current account.</summary>
        private DBKey aDbkey;
        /// <summary>Uuids of the selected rows.</summary>
        private List<string> selectedUuids = new List<string>();
        /// <summary>The list's sort, and the direction the next header click sorts in.</summary>
        private List<SqlSort> sqlSorts = new List<SqlSort>();
        private Order tempOrder = Order.Asc;
        /// <summary>The text box of the grid cell being edited.</summary>
        private MyTextBox editTextBox;
        /// <summary>Whether the grid's editing controls still need their handlers attached.</summary>
        private bool iEventCombox = true;
        private bool iEventTextBox = true;
        /// <summary>The progress dialog of a long update.</summary>
        private ShowStateProgress iShowStateProgress;
        /// <summary>Restarts the list's background load.</summary>
        private System.Threading.Timer runWorkerAsyncTimer;
        /// <summary>Row of the last right click (-1: none).</summary>
        private int rightClickRowIndex = -1;
        /// <summary>Whether several rows are selected.</summary>
        private bool MultiSelected;
        /// <summary>Header text of each column, by column name.</summary>
        private Dictionary<string, string> columnNameTextDic = new Dictionary<string, string>();
        /// <summary>Shown in an edit box when the selected keywords differ in it.</summary>
        private string iDifferent = "<多个值>";
        /// <summary>The match types the match-type box lists.</summary>
        private int matchTypeCount = 3;
        /// <summary>Uuids are read in lists of this many.</summary>
        private int batchCount = 500;
        /// <summary>Progress text of an update: done, total.</summary>
        private string aUpdateMess = "正在更新 {0}/{1}";
        /// <summary>Whether the report columns are shown.</summary>
        private bool isShowReport;
        /// <summary>Cached price of the first selected keyword (999999: none).</summary>
        private double _keyPrice = 999999;
        /// <summary>Shown values of the filtered columns' codes, by column name.</summary>
        static Dictionary<string, Dictionary<string, string>> filterDisplayValueMaps = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>The header cell whose filter is open.</summary>
        private MyDataGridViewAutoFilterColumnHeaderCell curHeaderCell;
        /// <summary>Columns filtered by name text (lower case), by a value that needs mapping, and by number; by header text.</summary>
        private HashSet<string> nameColumnSet = new HashSet<string>();
        private HashSet<string> needMapColumnSet = new HashSet<string>();
        private HashSet<string> numberColumnSet = new HashSet<string>();
        /// <summary>Warns of a value out of range.</summary>
        private MyMessageDialog m_Warning = new MyMessageDialog(Melrorix.Language.AppErrors.System_Title_Warning, DialogType.WARNING);

        /// <summary>
        /// 上次更新的类型和值
        /// </summary>
        public class UpdateValue
        {
            public enum EType
            {
                Cpc,
                Url,
                MobileVisitUrl,
                Price,
                Pause,
                MatchType,
                IsGroupPrice
            }

            public EType Type { get; set; }

            public object Value { get; set; }

            public System.Collections.Hashtable KeywordIDs { get; set; }
        }

        private delegate void DisplayHandler();

        private static string btnState = "MyKeyWord.BtnStateLock";
    }
}
