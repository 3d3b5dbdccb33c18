using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// The idea tab's state shared by its pieces.
    /// </summary>
    public partial class MyIdea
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
        /// <summary>Shown values of the filtered columns' codes, by column name.</summary>
        private Dictionary<string, Dictionary<string, string>> filterDisplayValueMaps = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>The header cell whose filter is open.</summary>
        private MyDataGridViewAutoFilterColumnHeaderCell curHeaderCell;
        /// <summary>Columns filtered by name text, by a value that needs mapping, and by number.</summary>
        private HashSet<string> nameColumnSet = new HashSet<string>();
        private HashSet<string> needMapColumnSet = new HashSet<string>();
        private HashSet<string> numberColumnSet = new HashSet<string>();
        /// <summary>Above this many items an update runs in a progress dialog; also the width of the edit panel's labels.</summary>
        private const int MaxCountShowMessage = 80;
        /// <summary>Progress text of an update: done, total.</summary>
        private string aUpdateMess = "正在更新 {0}/{1}";
        /// <summary>The text box each wildcard button inserts into, and the one being edited.</summary>
        private Dictionary<MyButton, TextBox> textboxWildcardMapping = new Dictionary<MyButton, TextBox>();
        private TextBox curEditingTextbox;
        /// <summary>The label that counts each text box's characters.</summary>
        private Dictionary<TextBox, Label> textboxWordCountMapping = new Dictionary<TextBox, Label>();
        /// <summary>Whether an edit has ended, and the text a box had on entering.</summary>
        private bool iEditOver = false;
        private string _tempTxt = string.Empty;
        /// <summary>The preview's HTML.</summary>
        private string iIdeaHtmlView = string.Empty;
    }
}
