/*
 * Provides a dialog with two tabs for the negative and exact negative keywords of promotion plans.
 * The add tab checks each line as it is typed and pasted: it looks for duplicates in its own box,
 * overlap with the other box, and matches among plan keywords through BKeyWord, disabling the OK
 * button and showing a warning. button_ok_Click then normalises the lines, rejects any over 40
 * bytes, and writes them into every MPlan in CurrentPlans. The search tab fills a grid from BPlan,
 * keeps the ticked rows in selectedDataTable, and modifies or deletes them. isSuccess, set only by
 * a completed OK, decides the DialogResult when the form closes.
 */
#region Using System
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
#endregion

#region Using Reference
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using Melrorix.Language;
using Melrorix.MyControl;
using System.Runtime.InteropServices;
using RENNOTIA.Log;
using System.Text.RegularExpressions;
using System.Linq;
using Melrorix.MyControl.MyControl;
#endregion

namespace Melrorix.Windows
{
    /// <summary>
    /// Both text boxes share one set of KeyPress, TextChanged, KeyDown and paste handlers, which
    /// tell the boxes apart by comparing control Name values. The negative box reports through
    /// label1_Warning and the exact box through label2_Warning, and btAddOk stays disabled while a
    /// check fails.
    /// </summary>
    public class MyNegativeWordsDlg : MyDialogForm
    {
        #region Private Field
        /// <summary>
        /// 所有推广计划对应的否定关键词
        /// </summary>
        private System.Data.DataTable AllNegwordsTable = new System.Data.DataTable();

        /// <summary>
        /// 设置 或 添加 否定关键词
        /// </summary>
        private DBKey key = new DBKey()
        {
            Type = DBType.Melrorix,
            Key = BAccount.CurrentAccount.AccountID.ToString(),
        };
            
        /// <summary>
        ///  操作是否成功 
        /// </summary>
        private bool isSuccess = false;

        /// <summary>
        /// 计划共享的否定关键词
        /// </summary>
        private List<string> shareNegative = new List<string>();

        /// <summary>
        /// 计划共享的精确否定关键词
        /// </summary>
        private List<string> shareExactNegative = new List<string>();

        /// <summary>
        /// Set on the first switch to the search tab and consumed by the next DataBindingComplete,
        /// so every row is ticked once when the grid is first filled.
        /// </summary>
        private bool isFirstClick = false;

        /// <summary>
        /// The per-box line limit. The constructor raises it to 200 for accounts that
        /// isSmallAccount matches, and KeyPress, TextChanged and the counter labels all read it.
        /// </summary>
        private int NEGATIVEWORDS_COUNT = 100;//否定关键词数量

        /// <summary>
        /// Equals the designer's initial SearchTextBox text, so btSearch_Click treats the untouched
        /// placeholder like an empty search and loads words without a text filter.
        /// </summary>
        private const string origiSearchText = "输入要查询的否定关键词";

        private Regex reg = new Regex("0");

        #region 查询否定关键词
        /// <summary>
        /// Mirrors the ticked grid rows. The primary key on (Planuuid, NegativeWords) lets
        /// Rows.Contains stop the same plan and word from being added twice, and the table is
        /// cleared after a modify or delete.
        /// </summary>
        private DataTable selectedDataTable=new DataTable();//全选时，所有选中的SelectedDataTable
        /// <summary>
        /// One tooltip instance, shown and hidden by the pb_ShowTips mouse handlers.
        /// </summary>
        System.Windows.Forms.ToolTip tips = new ToolTip();

        #endregion
        /// <summary>
        /// Makes SearchTextBox_MouseDown clear the placeholder text only on the first click, so
        /// later clicks keep what the user typed.
        /// </summary>
        private bool isFirst = true;
        /// <summary>
        /// Separate from isFirst; guards the search tab's first-view select-all so it runs only
        /// once.
        /// </summary>
        private bool isfirst = true;

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel ptabButtons;
        private Melrorix.MyControl.MyControl.TabControlBarBackGround tabControlBarBackGround1;
        private Melrorix.MyControl.MyControl.UpLoadTabButton tbbtAdd;
        private Melrorix.MyControl.MyControl.UpLoadTabButton tbbtSearch;
        private Melrorix.MyControl.MyTabControl tabControlNegativeWords;
        private System.Windows.Forms.TabPage tabPageAdd;
        private System.Windows.Forms.TabPage tabPageSearch;
        private System.Windows.Forms.Panel pPageAdd;
        private System.Windows.Forms.PictureBox pb_ShowTips;
        private Melrorix.MyControl.MyControl.MyCheckBox cb_ReplaceAll;
        private System.Windows.Forms.Label label2_Warning;
        private System.Windows.Forms.Label label1_Warning;
        private Melrorix.MyControl.MyButton button_cancel;
        private Melrorix.MyControl.MyButton btAddOk;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label label_exactNegativeWords_down;
        public Melrorix.MyControl.MyBaseTextBox textBox_exactNegativeWords;
        private System.Windows.Forms.Label label_exactNegativeWords_top;
        public System.Windows.Forms.Label label_NegativeWords_down;
        private System.Windows.Forms.Label label_NegativeWords_top;
        public Melrorix.MyControl.MyBaseTextBox textBox_negativeWords;
        private System.Windows.Forms.TextBox tbAddNotification;
        private System.Windows.Forms.Panel pPageSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private Melrorix.MyControl.MyControl.MyCheckBox cbSearch;
        private Melrorix.MyControl.MyButton myButtonModify;
        private Melrorix.MyControl.MyComboBox ComboBox_Condition;
        private Melrorix.MyControl.MyTextBox SearchTextBox;
        private Melrorix.MyControl.MyButton myButtonDelete;
        private System.Windows.Forms.DataGridView myDGV_Negative;
        private Melrorix.MyControl.MyButton btSearch;
        private System.Windows.Forms.DataGridViewCheckBoxColumn C_Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Planuuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_NegativeWord;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_CpcPlanName;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_WordType;
        private Melrorix.MyControl.MyButton btTabSearchClose;
        #endregion

        #region Constructor
        public MyNegativeWordsDlg()
        {
            // The limit is raised before InitializeComponent and LanguageUpdate because
            // LanguageUpdate writes NEGATIVEWORDS_COUNT into the exact-words counter label.
            if (RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(BAccount.CurrentAccount.AccountID,"deny_key_size_sample"))
            {
                NEGATIVEWORDS_COUNT = 200;
            }
            InitializeComponent();
            LanguageUpdate();

            key.Key = BAccount.CurrentAccount.AccountID.ToString();
            // Starts the plan list as empty rather than null, so the plan loops and the
            // KeyWordsContain checks work when no plans are assigned; a caller may still replace
            // the list.
            if (CurrentPlans == null)
            {
                CurrentPlans = new List<MPlan>();
            }
            // Both boxes use the same paste check, and it always compares the exact box's lines
            // against the negative box's lines, whichever box was pasted into.
            this.textBox_negativeWords.OnPaste += new EventHandler(textBox_negativeWords_OnPaste);
            textBox_exactNegativeWords.OnPaste += new EventHandler(textBox_negativeWords_OnPaste);
            #region 查询否词
            // The item order matters: btSearch_Click reads SelectedIndex 0 as "search the selected
            // plans" and 1 as "search all plans".
            ComboBox_Condition.Items.Add(new MyItem() { Text = "已选计划中查询" });
            ComboBox_Condition.Items.Add(new MyItem() { Text = "全部计划中查询" });
            ComboBox_Condition.Text = "已选计划中查询";
            // These column names match the grid columns' DataPropertyName values, the names Dt2Dic
            // reads and the names used in the Select filter strings.
            selectedDataTable.Columns.Add(EPlan.Planuuid.ToString());
            selectedDataTable.Columns.Add(EPlan.NegativeWords.ToString());
            selectedDataTable.Columns.Add(EPlan.CpcPlanName.ToString());
            selectedDataTable.Columns.Add("类型");
            // The composite key makes a (plan, word) pair unique, so the same word in two plans
            // counts as two selections.
            selectedDataTable.PrimaryKey = new DataColumn[] { selectedDataTable.Columns[EPlan.Planuuid.ToString()], selectedDataTable.Columns[EPlan.NegativeWords.ToString()] };
            // Needs the grid built by InitializeComponent, because it replaces the header cell of
            // column 0 with a check-box header.
            AddFullSelect();


            #endregion

        }
        #endregion

        #region Public Property
        /// <summary>
        /// 否定关键词内容
        /// </summary>
        public string[] NegativeWords { get; set; }

        /// <summary>
        /// 精确否定关键词内容
        /// </summary>
        public string[] ExactNegativeWords { get; set; }

        /// <summary>
        /// 当前操作的推广计划
        /// </summary>
        public List<MPlan> CurrentPlans { get; set; }

        /// <summary>
        /// A 与 B 共享的否定关键词
        /// </summary>
        public List<string> SharedNegative
        {
            // Holds the words shared by the edited plans. button_ok_Click compares them with the
            // edited text to detect changes and passes them to UpdateOpertion as the "before" set.
            get { return shareNegative; }
            set { shareNegative = value; }
        }

        /// <summary>
        /// A 与 B 共享的精确否定关键词
        /// </summary>
        public List<string> SharedExcatNegative
        {
            // The exact-word counterpart of SharedNegative, used the same way for the exact list.
            get { return shareExactNegative; }
            set { shareExactNegative = value; }
        }
        #endregion

        #region Private Method
        /// <summary>
        /// 粘贴按钮是否触发错误input_panel
        /// </summary>
        private void textBox_negativeWords_OnPaste(object sender, EventArgs e)
        {
            // For each line in the exact box, looks it up among the negative box's lines with
            // Array.BinarySearch, which returns a non-negative index when it finds the item. A hit
            // disables OK and writes a warning to the label of the box that received the paste.
            if (textBox_exactNegativeWords.Lines != null && textBox_exactNegativeWords.Lines.Length > 0)
            {
                int n;
                foreach (var item in textBox_exactNegativeWords.Lines)
                {
                    n = Array.BinarySearch(textBox_negativeWords.Lines, item);
                    if (n > -1)
                    {
                        btAddOk.Enabled = false;
                        // The sender's Name picks the label: the negative box gets the "value
                        // already in the right list" warning and the exact box gets the "value
                        // already in the left list" warning.
                        TextBox sd = sender as TextBox;
                        if (sd.Name == textBox_negativeWords.Name)
                        {
                            label1_Warning.Text = "右侧列表中该值已存在，请重新输入！";
                        }
                        else if (sd.Name == textBox_exactNegativeWords.Name)
                        {
                            label2_Warning.Text = "左侧列表中该值已存在，请重新输入！";
                        }

                    }
                }
            }
        }


        /// <summary>
        /// Fills the header, labels and buttons from AppLanguage. Only the exact-words top label
        /// gets the initial "0/limit" counter here; the negative label gets its counter at the
        /// first TextChanged.
        /// </summary>
        private void LanguageUpdate()
        {
            HeaderText = Melrorix.Language.AppLanguage.ShowKeywords_Head;
            label_NegativeWords_top.Text = Melrorix.Language.AppLanguage.ShowKeywords_Label_NegativeWords_top;
            label_exactNegativeWords_top.Text = Melrorix.Language.AppLanguage.ShowKeywords_Label_exactNegativeWords_top+"0/" + NEGATIVEWORDS_COUNT;
            label_NegativeWords_down.Text = Melrorix.Language.AppLanguage.ShowKeywords_Label_NegativeWords_down;
            label_exactNegativeWords_down.Text = Melrorix.Language.AppLanguage.ShowKeywords_Label_exactNegativeWords_down;

            btAddOk.Text = Melrorix.Language.AppLanguage.System_Button_Ok;
            button_cancel.Text = Melrorix.Language.AppLanguage.System_Button_Close;
        }

        /// <summary>
        /// Closes without setting isSuccess, so MyNegativeWordsDlg_FormClosed reports Cancel.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            MyTools.FormClose(this);
        }

        /// <summary>
        /// Returns true when any trimmed line in either box passes MyTools.KeyWordValidate, which
        /// the warnings treat as containing special characters. The matching symbols are gathered
        /// by GetKeyWordSymbol, joined with commas and shown per box, and a true result makes
        /// button_ok_Click stop.
        /// </summary>
        private bool ValidateKeyWord()
        {
            bool word = false;
            bool word1 = false;
            List<string> list1 = new List<string>();
            List<string> list2 = new List<string>();
            foreach (var item in textBox_negativeWords.Lines)
            {
                if (MyTools.KeyWordValidate(item.Trim()))
                {
                    MyTools.GetKeyWordSymbol(list1, item);
                    word = true;
                }
            }
            foreach (var item1 in textBox_exactNegativeWords.Lines)
            {
                if (MyTools.KeyWordValidate(item1.Trim()))
                {
                    MyTools.GetKeyWordSymbol(list2, item1);
                    word1 = true;
                }
            }
            if (word)
            {
                label1_Warning.Text = "否定关键词含有特殊字符" + (string.Join(",", list1.ToArray()));
            }
            if (word1)
            {
                label2_Warning.Text = "精确否定关键词含有特殊字符" + (string.Join(",", list2.ToArray()));
            }
            // False means both boxes passed, which lets button_ok_Click continue.
            if (word == false && word1 == false)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Trims every line, drops blank ones, applies ReplaceSpace, then joins with '\n' and
        /// splits again. For example, {" a ", "", "b"} becomes two entries built from "a" and "b".
        /// It returns null when no line survives, so NegativeWords and ExactNegativeWords can be
        /// null.
        /// </summary>
        private string[] getWords(string[] lines)
        {
            string str = "";
            foreach (var line in lines)
            {
                if (!string.IsNullOrEmpty(line.Trim()))
                {
                    str += MyTools.ReplaceSpace(line.Trim()) + '\n';
                }

            }
            // Removes the '\n' left after the last kept line so Split does not produce a trailing
            // empty entry.
            str = str.TrimEnd(new char[] { '\n' });
            if (!string.IsNullOrEmpty(str))
            {
                return str.Split(new char[] { '\n' });
            }
            return null;
        }

        /// <summary>
        /// Marks every keyword's LocalState as Succeed and saves them with BKeyWord.Update. It does
        /// nothing for a null or empty list.
        /// </summary>
        private void DissetNegwords(List<MKeyWord> negkeywords)
        {
            if (negkeywords == null || negkeywords.Count < 1)
            {
                return;
            }
            foreach (var item in negkeywords)
            {
                item.LocalState = RENNOTIA.Model.MelrorixEnum.ErrorCode.Succeed;
            }
            BKeyWord.Update(key, negkeywords, null);
        }

        /// <summary>
        /// Applies the change between the shared words before editing (SharedBFUpdates) and after
        /// editing (SharedAFUpdates) to one plan's full list in res. Words in both lists are left
        /// alone, words only in "before" are removed from res, and words only in "after" are added.
        /// It returns true when res was replaced.
        /// </summary>
        private bool UpdateOpertion(List<string> SharedBFUpdates, string[] SharedAFUpdates, ref string[] res)
        {
            bool op;
            HashSet<string> out1 = new HashSet<string>();
            HashSet<string> in2 = new HashSet<string>();
            HashSet<string> dels = new HashSet<string>();
            HashSet<string> set;
            // A null or empty plan list starts from an empty set, so additions still apply.
            if (res == null || res.Length <= 0)
            {
                set = new HashSet<string>();
            }
            else
            {
                set = new HashSet<string>(res);
            }

            int bendlen = (SharedBFUpdates == null ? 0 : SharedBFUpdates.Count);
            int bstartlen = (SharedAFUpdates == null ? 0 : SharedAFUpdates.Length);
            // Both sides are non-empty: split them into kept words (dels), removed words (out1)
            // and added words (in2). Example: before {a,b} and after {b,c} give dels {b}, out1 {a}
            // and in2 {c}, so a plan holding {a,b,x} becomes {b,x,c}, in HashSet order.
            if (bendlen != 0 && bstartlen != 0)
            {
                out1 = new HashSet<string>(SharedBFUpdates);
                dels = new HashSet<string>(SharedBFUpdates);
                in2 = new HashSet<string>(SharedAFUpdates);
                dels.IntersectWith(in2);
                out1.ExceptWith(dels);
                in2.ExceptWith(dels);
                // When nothing was added or removed, res is left untouched and the method returns
                // false.
                if (out1.Count != 0 || in2.Count != 0)
                {
                    op = false;
                    set.ExceptWith(out1);
                    set.UnionWith(in2);
                    // Empty strings are dropped so a blank entry never counts as a word.
                    set.Remove(string.Empty);
                    if (set.Count > 0)
                    {
                        res = new string[set.Count];
                        set.CopyTo(res);
                    }
                    else
                    {
                        // An emptied list becomes a single empty string rather than a zero-length
                        // array.
                        res = new string[] { "" };
                    }
                }
                else
                {
                    op = true;
                }
            }
            else if (bendlen == 0 && bstartlen == 0)
            {
                op = true;
            }
            else
            {
                op = false;
                // Only one side is non-empty: every old shared word was removed, or every new word
                // was added. For example, before {a} and after empty take a out of the plan's
                // list.
                if (bendlen != 0)
                {
                    out1 = new HashSet<string>(SharedBFUpdates);
                    set.ExceptWith(out1);
                }
                else
                {
                    in2 = new HashSet<string>(SharedAFUpdates);
                    set.UnionWith(in2);
                }
                set.Remove(string.Empty);
                if (set.Count > 0)
                {
                    res = new string[set.Count];
                    set.CopyTo(res);
                }
                else
                {
                    res = new string[] { "" };
                }

            }
            // op is true only in the no-change paths, so the result is true exactly when res was
            // reassigned.
            return !op;
        }
        #region "确定"按钮
        private void button_ok_Click(object sender, EventArgs e)
        {
            // The warnings were already written by ValidateKeyWord; the dialog stays open for
            // correction.
            if (ValidateKeyWord())
            {
                return;
            }
            this.NegativeWords = getWords(textBox_negativeWords.Lines);
            this.ExactNegativeWords = getWords(textBox_exactNegativeWords.Lines);

            // NegsArrayCompare checks the edited lists against the shared lists. If neither
            // changed and replace-all is unticked, there is nothing to write, and the dialog
            // closes as Cancel because isSuccess stays false.
            bool sameneg = RENNOTIA.Common.MyTools.NegsArrayCompare(shareNegative.ToArray(), NegativeWords);
            bool sameexact = RENNOTIA.Common.MyTools.NegsArrayCompare(shareExactNegative.ToArray(), ExactNegativeWords);
            if (sameneg && sameexact && this.cb_ReplaceAll.Checked==false)
            {
                MyTools.FormClose(this);
                return;
            }


            // Collects words whose Encoding.Default byte length exceeds 40. KeyPress uses the same
            // encoding and the same limit, so multi-byte characters use more of the budget.
            List<string> wordsOverlong = new List<string>();
            List<string> exwordsOverlong = new List<string>();
            //判断输入的否定关键词或精确否定关键词是否超过了40byte
            if (NegativeWords!=null&&NegativeWords.Length>0)
            {
                foreach (var item in NegativeWords)
                {
                    byte[] overLong = Encoding.Default.GetBytes(item.ToString());
                    if (overLong.Length>40)
                    {
                        wordsOverlong.Add(item);
                    }
                }
            }
            if (ExactNegativeWords != null && ExactNegativeWords.Length > 0)
            {
                foreach (var item in ExactNegativeWords)
                {
                    byte[] overLong = Encoding.Default.GetBytes(item.ToString());
                    if (overLong.Length > 40)
                    {
                        exwordsOverlong.Add(item);
                    }
                }
            }
            //超长关键词提示
            if (wordsOverlong.Count>0||exwordsOverlong.Count>0)
            {
                string notips;
                notips = wordsOverlong.Count > 0 ? "否定关键词中存在超长的关键词\r\n" : "";
                notips+= exwordsOverlong.Count > 0 ? "精确否定关键词中存在超长的关键词\r\n" : "";
                MyMessageDialog dlg = new MyMessageDialog("提示", notips, DialogType.WARNING, MessageBoxButtons.OK);
                dlg.ShowDialog();
                return;
            }
            // With no plans, only the NegativeWords and ExactNegativeWords properties are set
            // before the dialog closes with OK.
            bool UpOrAd = CurrentPlans != null && CurrentPlans.Count > 0;
            if (UpOrAd)
            {
                //批量选择 并且 未选择覆盖
                bool status = CurrentPlans.Count > 1 && !this.cb_ReplaceAll.Checked;
                //如果是批量修改(0交集)，得到具体的交集
                foreach (var plan in CurrentPlans)
                {
                    // The keyword list is fetched for each plan before its lists change, and
                    // DissetNegwords saves it at the end of that plan's pass.
                    List<MKeyWord> overrideKeywordlist = BKeyWord.GetNegKeywordsAll(key, NegativeWords, ExactNegativeWords, plan.Planuuid);
                    // The negative list is touched only when it differs from the shared list or
                    // replace-all is ticked, so an unchanged list keeps the plan's own extra
                    // words.
                    if ((!sameneg) || this.cb_ReplaceAll.Checked)
                    {
                        if (status)
                        {
                            // The plan's array is passed by ref. UpdateOpertion either leaves it
                            // as it is or swaps in a new merged array, which is then assigned
                            // back.
                            string[] resave = plan.NegativeWords;
                            UpdateOpertion(shareNegative, NegativeWords, ref resave);
                            plan.NegativeWords = resave;
                        }
                        else
                        {
                            plan.NegativeWords = NegativeWords;
                        }
                    }

                    // The same rule applied to the exact list, compared against the shared exact
                    // words.
                    if ((!sameexact) || this.cb_ReplaceAll.Checked)
                    {
                        if (status) //如果是修改(0交集)，得到具体的交集
                        {
                            string[] resaveexact = plan.ExactNegativeWords;
                            UpdateOpertion(shareExactNegative, ExactNegativeWords, ref resaveexact);
                            plan.ExactNegativeWords = resaveexact;
                        }
                        else
                        {
                            plan.ExactNegativeWords = ExactNegativeWords;
                        }
                    }
                    // Runs for every plan, whether or not its lists were rewritten.
                    DissetNegwords(overrideKeywordlist);

                }
            }
            // The only place isSuccess becomes true, which makes the closing handler return OK.
            isSuccess = true;
            MyTools.FormClose(this);
        }

        #endregion
        /// <summary>
        /// Maps isSuccess to DialogResult for every close path: the buttons, the FormClose calls
        /// and Close().
        /// </summary>
        private void MyNegativeWordsDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (isSuccess)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Splits both boxes on CRLF, dropping empty parts, and returns true if any exact word also
        /// appears in the negative box. It checks the whole text, so any overlap anywhere keeps the
        /// warning on.
        /// </summary>
        private bool ValidateRContainsLWords()
        {
            List<string> leftW = new List<string>(textBox_negativeWords.Text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            List<string> rightW = new List<string>(textBox_exactNegativeWords.Text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            return rightW.FindAll(delegate(string s) {
                return leftW.Contains(s);
            }).Count > 0 ? true : false;
        }

        /// <summary>
        /// The reverse check, from negative words to exact words. It uses Lines directly, so unlike
        /// ValidateRContainsLWords the empty lines are not removed first.
        /// </summary>
        private bool ValidateLContainsRWords()
        {
            List<string> leftW = new List<string>(textBox_negativeWords.Lines);
            List<string> rightW = new List<string>(textBox_exactNegativeWords.Lines);
            return leftW.FindAll(delegate(string s) {
                return rightW.Contains(s);
            }).Count > 0?true:false;
        }

        /// <summary>
        /// Returns the caret's line from its start up to the caret, trimmed and passed through
        /// ReplaceSpace. For example, with text "ab\r\ncd" and the caret at 6, the last '\n' before
        /// the caret is at 3, so the text from index 4 for 2 characters is "cd". An unknown name
        /// yields an empty line.
        /// </summary>
        private string getLine(string name)
        {
            int firstindex = 0;
            string temp = "";
            if (name == textBox_negativeWords.Name)
            {
                firstindex = textBox_negativeWords.Text.Substring(0, textBox_negativeWords.SelectionStart).LastIndexOf('\n') + 1;
                temp = textBox_negativeWords.Text.Substring(firstindex, textBox_negativeWords.SelectionStart - firstindex).ToString();
                
            }
            else if (name == textBox_exactNegativeWords.Name)
            {
                firstindex = textBox_exactNegativeWords.Text.Substring(0, textBox_exactNegativeWords.SelectionStart).LastIndexOf('\n') + 1;
                temp = textBox_exactNegativeWords.Text.Substring(firstindex, textBox_exactNegativeWords.SelectionStart - firstindex).ToString();
            }
            return MyTools.ReplaceSpace(temp.Trim());
        }

        /// <summary>
        /// Collects the uuids of CurrentPlans and asks BKeyWord how many plan keywords match the
        /// word. It returns true for any count above zero and false when there are no plans.
        /// </summary>
        private bool KeyWordsContain(string word)
        {
            bool isValidatedByKeyword = false;

            if (CurrentPlans != null && CurrentPlans.Count > 0)
            {
                List<string> planuuids = new List<string>();
                foreach (MPlan plan in CurrentPlans)
                {
                    planuuids.Add(plan.Planuuid);
                }

                int num = BKeyWord.GetPlansKeywordsCounts(key, word, planuuids);
                if (num > 0)
                {
                    isValidatedByKeyword = true;
                }
            }

            return isValidatedByKeyword;
        }

        /// <summary>
        /// Handles Enter by checking the line just finished, and handles other keys except
        /// backspace (8) and delete (127) by clearing this box's warning and enforcing the 40-byte
        /// cap. Setting e.Handled discards the key.
        /// </summary>
        private void textBox_negativeWords_KeyPress(object sender, KeyPressEventArgs e)
        {
            MyBaseTextBox dd = sender as MyBaseTextBox;
            string[] lines = dd.Text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string count = (lines.Length >= 0 ? lines.Length : 0).ToString();
            if (e.KeyChar == '\r')
            {
                // Enter is refused only when the count of non-empty lines is strictly above the
                // limit.
                if (lines.Length > NEGATIVEWORDS_COUNT)
                {
                    e.Handled = true;
                    return;
                }
                // Lines keeps empty lines while the split drops them, so the two counts differ
                // when the box has a blank line. Enter is therefore allowed only for a non-empty
                // box with no blank lines.
                if (count != "0" && dd.Lines.Length == lines.Length)
                {
                    // Wrapping both the line and the whole text in CRLF makes the search match
                    // whole lines only. For "a\r\nb\r\na", "\r\na\r\n" is found at 0 and again at
                    // 6, so IndexOf differs from LastIndexOf and the line is a duplicate.
                    string value = "\r\n" + getLine(dd.Name) + "\r\n";
                    string tempval = "";
                    // Queries plan keywords before the box-specific checks, so this BKeyWord call
                    // runs on every accepted Enter even when an earlier check fails.
                    bool isValidByKeyword = KeyWordsContain(getLine(dd.Name));
                    if (dd.Name == textBox_negativeWords.Name)
                    {
                        tempval = "\r\n" + textBox_negativeWords.Text + "\r\n";
                        if (tempval.IndexOf(value) != tempval.LastIndexOf(value))
                        {
                            btAddOk.Enabled = false;
                            label1_Warning.Text = "列表中存在相同的值，请重新输入！";
                            e.Handled = true;
                            return;
                        }
                        else if (ValidateLContainsRWords())
                        {
                            btAddOk.Enabled = false;
                            label1_Warning.Text = "右侧列表中该值已存在，请重新输入！";
                            e.Handled = true;
                            return;
                        }
                        else if (isValidByKeyword)
                        {
                            btAddOk.Enabled = false;
                            label1_Warning.Text = "该账户关键词中该值已存在，请重新输入！";
                            e.Handled = true;
                            return;
                        }
                    }
                    else if (dd.Name == textBox_exactNegativeWords.Name)
                    {
                        tempval = "\r\n" + textBox_exactNegativeWords.Text + "\r\n";
                        if (tempval.IndexOf(value) != tempval.LastIndexOf(value))
                        {
                            btAddOk.Enabled = false;
                            label2_Warning.Text = "列表中存在相同的值，请重新输入！";
                            e.Handled = true;
                            return;
                        }
                        else if (ValidateRContainsLWords())
                        {
                            btAddOk.Enabled = false;
                            label2_Warning.Text = "左侧列表中该值已存在，请重新输入！";
                            e.Handled = true;
                            return;
                        }
                        else if (CurrentPlans != null )
                        {
                            if (isValidByKeyword)
                            {
                                btAddOk.Enabled = false;
                                label2_Warning.Text = "该计划关键词中该值已存在，请重新输入！";
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Enter in an empty box, or in one with a blank line, is discarded so no empty
                    // line is added.
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyChar != 8 && e.KeyChar != 127)
            {
                if (dd.Name == textBox_negativeWords.Name)
                {
                    label1_Warning.Text = "";
                }
                else
                {
                    label2_Warning.Text = "";
                }
                // OK is re-enabled only when neither box shows a warning.
                if (label1_Warning.Text == "" && label2_Warning.Text == "")
                {
                    btAddOk.Enabled = true;
                }

                // Counts the bytes before the caret on this line plus the new character's bytes.
                // For example, 39 bytes already typed plus a 2-byte character gives 41, which is
                // over 40, so the key is dropped; text after the caret is not counted.
                string curless40 = getLine(dd.Name);
                int count2 = System.Text.Encoding.Default.GetBytes(e.KeyChar.ToString()).Length;
                byte[] less = System.Text.Encoding.Default.GetBytes(curless40);
                if (less.Length + count2 > 40)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Re-runs the Enter checks on every text change, pasted text included, and updates the
        /// "count/limit" label. Passing checks clear this box's warning and re-enable OK.
        /// </summary>
        private void textBox_negativeWords_TextChanged(object sender, EventArgs e)
        {
            MyBaseTextBox dd = sender as MyBaseTextBox;
            string[] lines = dd.Text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Past the limit, everything from the last CRLF onward is cut. Assigning Text raises
            // this handler again, which recounts the trimmed text.
            if (lines.Length > NEGATIVEWORDS_COUNT)
            {
                dd.Text = dd.Text.Remove(dd.Text.LastIndexOf("\r\n"));
            }
            // Counts only non-empty lines, so blank lines do not use up the limit shown on the
            // label.
            int curline = 0;
            foreach (string line in dd.Lines)
            {
                if (!string.IsNullOrEmpty(line))
                {
                    curline++;
                }
            }
            if (dd.Name == textBox_negativeWords.Name)
            {
                label_NegativeWords_top.Text = Melrorix.Language.AppLanguage.ShowKeywords_Label_NegativeWords_top + curline + "/" + NEGATIVEWORDS_COUNT;
            }
            else if (dd.Name == textBox_exactNegativeWords.Name)
            {
                label_exactNegativeWords_top.Text = Melrorix.Language.AppLanguage.ShowKeywords_Label_exactNegativeWords_top + curline + "/" + NEGATIVEWORDS_COUNT;
            }

            if (lines.Length > 0)
            {
                string value = "\r\n" + getLine(dd.Name) + "\r\n";
                string tempval = "";
                bool isValidByKeyword = KeyWordsContain(getLine(dd.Name));
                if (dd.Name == textBox_negativeWords.Name)
                {
                    tempval = "\r\n" + textBox_negativeWords.Text + "\r\n";
                    // The extra condition skips the duplicate warning when the caret's line is
                    // empty; the exact box below has no such exception.
                    if (tempval.IndexOf(value) != tempval.LastIndexOf(value)&&!string.IsNullOrEmpty(value.Replace("\r\n","")))
                    {
                        btAddOk.Enabled = false;
                        label1_Warning.Text = "列表中存在相同的值，请重新输入！";
                        return;
                    }
                    else if (ValidateLContainsRWords())
                    {
                        btAddOk.Enabled = false;
                        label1_Warning.Text = "右侧列表中该值已存在，请重新输入！";
                        return;
                    }
                    else if (CurrentPlans != null)
                    {
                        if (isValidByKeyword)
                        {
                            btAddOk.Enabled = false;
                            label1_Warning.Text = "该计划关键词中该值已存在，请重新输入！";
                            return;
                        }
                    }
                    btAddOk.Enabled = true;
                    label1_Warning.Text = "";
                    return;
                }
                else if (dd.Name == textBox_exactNegativeWords.Name)
                {
                    tempval = "\r\n" + textBox_exactNegativeWords.Text + "\r\n";
                    if (tempval.IndexOf(value) != tempval.LastIndexOf(value))
                    {
                        btAddOk.Enabled = false;
                        label2_Warning.Text = "列表中存在相同的值，请重新输入！";
                        return;
                    }
                    else if (ValidateRContainsLWords())
                    {
                        btAddOk.Enabled = false;
                        label2_Warning.Text = "左侧列表中该值已存在，请重新输入！";
                        return;
                    }
                    else if (CurrentPlans != null )
                    {
                        if (isValidByKeyword)
                        {
                            btAddOk.Enabled = false;
                            label2_Warning.Text = "该计划关键词中该值已存在，请重新输入！";
                            return;
                        }
                    }
                    btAddOk.Enabled = true;
                    label2_Warning.Text = "";
                    return;
                }
            }
            else
            {
                if (dd.Name == textBox_negativeWords.Name)
                {
                    btAddOk.Enabled = true;
                    label1_Warning.Text = "";
                    return;
                }
                else if (dd.Name == textBox_exactNegativeWords.Name)
                {
                    btAddOk.Enabled = true;
                    label2_Warning.Text = "";
                    return;
                }
            }
        }

        /// <summary>
        /// Makes Ctrl+A select the whole text of whichever box sent the key.
        /// </summary>
        private void textBox_negativeWords_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                TextBox a = sender as TextBox;
                a.SelectAll();
            }
        }

        /// <summary>
        /// The tooltip is placed 7 pixels right of and 3 pixels above the picture box, in form
        /// coordinates, and explains that edits only touch the shared part unless replace-all is
        /// ticked.
        /// </summary>
        private void pb_ShowTips_MouseEnter(object sender, EventArgs e)
        {
            string tips1 = "输入框为所选计划否词和精确否词的公共部分，\r\n修改不会影响非公共部分；\r\n如果需要覆盖所选计划内全部否词和精确否词，\r\n请选择“全部替换所有数据”。";
            Point pa = new Point(pb_ShowTips.Location.X + 7, pb_ShowTips.Location.Y - 3);
            tips.Show(tips1, this, pa);

          
        }

        /// <summary>
        /// Hides the tooltip shown by MouseEnter and writes a log line.
        /// </summary>
        private void pb_ShowTips_MouseLeave(object sender, EventArgs e)
        {
            tips.Hide(this);
            MyLog.Windows.Print.Info("enter leave");
        }


        /// <summary>
        /// Changing the search scope reruns the search at once. Modify and delete also call this to
        /// refresh the grid.
        /// </summary>
        private void ComboBox_Condition_SelectedIndexChanged(object sender, EventArgs e)
        {
            btSearch_Click(sender, e);
        }

        /// <summary>
        /// Needs at least one ticked row. The table of every plan's negative words is fetched once,
        /// with a null uuid list, and then reused. The UpdateNegativeWords results are applied per
        /// plan through C_Plan.UpdateSetting, after which the grid is refreshed and the selection
        /// cleared.
        /// </summary>
        private void myButtonModify_Click(object sender, EventArgs e)
        {
            if (selectedDataTable != null && selectedDataTable.Rows.Count == 0)
            {
                MyMessageDialog dg = new MyMessageDialog("提示", "请选择否定关键词!", DialogType.WARNING, MessageBoxButtons.OK);
                dg.ShowDialog(this);
            }
            else
            {
                if (AllNegwordsTable.Rows.Count <= 0)
                {
                    //获取所有计划的否定关键词
                    AllNegwordsTable = BPlan.GetNegativeDataTablebyUuids(key, null);
                }

                UpdateNegativeWords updateF = new UpdateNegativeWords(selectedDataTable, AllNegwordsTable);
                if (updateF.ShowDialog() == DialogResult.OK)
                {
                    List<PlanUpdateValue> updates = updateF.ResUpdatesPlan;
                    foreach (PlanUpdateValue value in updates)
                    {
                        MyApplication.C_Plan.UpdateSetting(value);
                    }
                    ComboBox_Condition_SelectedIndexChanged(this, e);
                    selectedDataTable.Clear();
                }
            }

        }

        /// <summary>
        /// Keeps selectedDataTable in step with a clicked check box; header clicks (row -1) are
        /// ignored. EditedFormattedValue is read because the cell's Value is not yet committed
        /// while the click is being handled.
        /// </summary>
        private void myDGV_Negative_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewCheckBoxCell chk = myDGV_Negative.Rows[e.RowIndex].Cells["C_Select"] as DataGridViewCheckBoxCell;
            bool check = Convert.ToBoolean(chk.EditedFormattedValue);
            string Planuuid = myDGV_Negative.Rows[e.RowIndex].Cells["C_Planuuid"].Value.ToString();
            if (check)
            {
                chk.Value = true;
                DataRow newrow = selectedDataTable.NewRow();
                myDGV_Negative.Rows[e.RowIndex].Cells["C_Select"].Value = true;
                newrow["Planuuid"] = Planuuid;
                newrow["CpcPlanName"] = myDGV_Negative.Rows[e.RowIndex].Cells["C_CpcPlanName"].Value.ToString();
                newrow["NegativeWords"] = myDGV_Negative.Rows[e.RowIndex].Cells["C_NegativeWord"].Value.ToString();
                newrow["类型"] = myDGV_Negative.Rows[e.RowIndex].Cells["C_WordType"].Value.ToString();
                // The (Planuuid, NegativeWords) key check stops a row that is ticked twice from
                // being added twice.
                if (!selectedDataTable.Rows.Contains(new object[] {newrow["Planuuid"], newrow["NegativeWords"]}))
                {
                    selectedDataTable.Rows.Add(newrow);
                }

            }
            else
            {
                chk.Value = false;
                myDGV_Negative.Rows[e.RowIndex].Cells["C_Select"].Value = false;
                string NegativeWord = myDGV_Negative.Rows[e.RowIndex].Cells["C_NegativeWord"].Value.ToString();
                if (selectedDataTable.Rows.Contains(new object[]{Planuuid, NegativeWord}))
                {
                    // Single quotes are doubled because DataTable filter strings quote values with
                    // them; a word like it's is matched as 'it''s'.
                    DataRow[] rows = selectedDataTable.Select("Planuuid='" + Planuuid.Replace("'", "''") + "' and NegativeWords='" + NegativeWord.Replace("'", "''") + "'");
                    if (rows != null)
                    {
                        int rowstype = rows.Length;
                        for (int i = 0; i < rowstype; i++)
                        {
                            selectedDataTable.Rows.Remove(rows[i]);
                        }
                    }
                }

            }
        }



        #region 输出键名键值关键词 格式

        /// <summary>
        /// 输出键名键值关键词 格式
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, bool>> Dt2Dic(DataTable dt)
        {
            // Groups rows by plan uuid into word-to-bool maps, where true means the type column
            // equals the negative-keyword type text and false means any other type. When a word
            // repeats within a plan, the first row is kept. BPlan.DeleteNegatives takes this
            // shape.
            Dictionary<string, Dictionary<string, bool>> dicTemp = new Dictionary<string, Dictionary<string, bool>>();
            int l = dt.Rows.Count;
            for (int i = 0; i < l; i++)
            {
                string plan = dt.Rows[i][EPlan.Planuuid.ToString()].ToString();
                if (!dicTemp.ContainsKey(plan))
                {
                    dicTemp.Add(plan, new Dictionary<string, bool>());
                }
                string negative = dt.Rows[i][EPlan.NegativeWords.ToString()].ToString();
                bool res = dt.Rows[i]["类型"].ToString().Equals("否定关键词");
                if (!dicTemp[plan].ContainsKey(negative))
                {
                    dicTemp[plan].Add(negative, res);
                }
            }

            return dicTemp;
        }
        #endregion

        #region 删除否定关键词

        /// <summary>
        /// 删除否定关键词 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myButtonDelete_Click(object sender, EventArgs e)
        {
            // Asks for confirmation and then deletes all ticked words at once. The grid is
            // refreshed and UpdatePlanState reloads the selected plans. The selection is cleared
            // whether or not the user confirms.
            if (selectedDataTable != null && selectedDataTable.Rows.Count == 0)
            {
                MyMessageDialog dg = new MyMessageDialog("提示", "请选择否定关键词!", DialogType.WARNING, MessageBoxButtons.OK);
                dg.ShowDialog(this);
            }
            else
            {
                MyMessageDialog msg = new MyMessageDialog(string.Empty, "确定删除选中的否定关键词么？\n删除操作不可恢复", DialogType.WARNING, MessageBoxButtons.OKCancel);
                if (msg.ShowDialog() == DialogResult.OK)
                {
                    int count = selectedDataTable.Rows.Count;
                    if (count > 0)
                    {
                        Dictionary<string, Dictionary<string, bool>> Deltable = Dt2Dic(selectedDataTable);
                        BPlan.DeleteNegatives(key, Deltable);
                    }
                    ComboBox_Condition_SelectedIndexChanged(this, e);
                    UpdatePlanState();
                }
                msg.Close();
                selectedDataTable.Clear();
            }

        }

        #endregion


        /// <summary>
        /// Clears the placeholder on the first mouse down only; isFirst is never reset.
        /// </summary>
        private void SearchTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (isFirst)
            {
                isFirst = false;
                SearchTextBox.Text="";
            }
        }
        #region 查询否定关键词


        /// <summary>
        /// Native Win32 call that stops or resumes painting of a window; the wrapper below handles
        /// a missing library.
        /// </summary>
        [DllImport("user32.dll ", EntryPoint = "LockWindowUpdate")]
        static extern bool LockWindowUpdateNative(IntPtr handle);

        /// <summary>
        /// Stops redrawing of a window while a tab is switched; a redraw optimisation only, so
        /// where user32 is missing (Mono) it does nothing.
        /// </summary>
        private static bool LockWindowUpdate(IntPtr handle)
        {
            try
            {
                return LockWindowUpdateNative(handle);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }
        /// <summary>
        /// Closes the form directly; isSuccess is unchanged, so the result is Cancel.
        /// </summary>
        private void btTabSearchClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 添加否定关键词


        private static object lockpad = new object();

        /// <summary>
        /// Resets both tab buttons, marks the sender as selected, and queues the page switch with
        /// BeginInvoke so it runs after this click handler returns. Painting is locked around the
        /// switch. Opening the add tab reloads negatives through C_Plan.LoadNegatives, and the
        /// first opening of the search tab sets isFirstClick.
        /// </summary>
        private void tbbtTabButton_Click(object sender, EventArgs e)
        {

            tbbtAdd.State = TabControlButtonState.normal;
            tbbtSearch.State = TabControlButtonState.normal;
            UpLoadTabButton ub = (UpLoadTabButton)sender;
            ub.State = TabControlButtonState.Switch;
            if (ub.Name == tbbtAdd.Name)
            {
                this.tabControlNegativeWords.BeginInvoke(new MyControlDelegate.DisplayHandler(delegate
                {
                    LockWindowUpdate(this.tabControlNegativeWords.Handle);
                    this.tabControlNegativeWords.SelectedTab = tabPageAdd;
                    LockWindowUpdate(IntPtr.Zero);

                    MyApplication.C_Plan.LoadNegatives(this);
                }), null);
            }
            else if (ub.Name == tbbtSearch.Name)
            {
                this.tabControlNegativeWords.BeginInvoke(new MyControlDelegate.DisplayHandler(delegate
                {
                    LockWindowUpdate(this.tabControlNegativeWords.Handle);
                    if (isfirst)
                    {
                        isfirst = false;
                        isFirstClick = true;
                    }
                    this.tabControlNegativeWords.SelectedTab = tabPageSearch;
                    LockWindowUpdate(IntPtr.Zero);
                }), null);
            }
            // The colours are set right away, before the queued switch runs; the selected button
            // uses ControlLightLight text.
            if (tbbtAdd.State == TabControlButtonState.normal)
            {
                tbbtAdd.ForeColor = SystemColors.ControlText;
            }
            else
            {
                tbbtAdd.ForeColor = SystemColors.ControlLightLight;
            }
            if (tbbtSearch.State == TabControlButtonState.normal)
            {
                tbbtSearch.ForeColor = SystemColors.ControlText;
            }
            else
            {
                tbbtSearch.ForeColor = SystemColors.ControlLightLight;
            }

        }

        /// <summary>
        /// Builds the plan uuid filter from the combo: index 0 uses the currently selected plans
        /// and index 1 leaves the list empty. An empty or placeholder search loads by uuid, and any
        /// other text searches with the "exact match" check box. If the index is neither 0 nor 1
        /// with search text present, d stays an empty table.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            List<MPlan> selectedPlans = MyApplication.C_Plan.GetSelectedPlan();
            List<String> seleUuids = new List<string>();
            DataTable d = new DataTable();
            switch (ComboBox_Condition.SelectedIndex)
            {
                case 0:
                    foreach (MPlan mp in selectedPlans)
                    {
                        seleUuids.Add(mp.Planuuid);
                    }
                    break;
                case 1:
                    break;

            }
            bool isLoding = string.IsNullOrEmpty(SearchTextBox.Text) || SearchTextBox.Text == origiSearchText;
            if (isLoding)
            {
                d = BPlan.GetNegativeDataTablebyUuids(key, seleUuids);
                myDGV_Negative.DataSource = d;
            }
            else
            {
                bool isExCat = false;
                if (cbSearch.Checked)
                {
                    isExCat = true;
                }
                else
                {
                    isExCat = false;
                }
                switch (ComboBox_Condition.SelectedIndex)
                {
                    case 0:
                        d = BPlan.GetNegativebyUuids(key, SearchTextBox.Text, isExCat, seleUuids);
                        break;
                    case 1:
                        d = BPlan.GetAllNegativeDatable(key, SearchTextBox.Text, isExCat);
                        break;
                }
                myDGV_Negative.DataSource = d;
            }
            //结果中无select列
            if (d.Rows.Count == 0)
            {
                myButtonDelete.Enabled = false;
                myButtonModify.Enabled = false;
            }
            else
            {
                myButtonDelete.Enabled = true;
                myButtonModify.Enabled = true;
            }
            MyDataGridViewCheckBoxHeaderCell cbHeader = this.myDGV_Negative.Columns[0].HeaderCell as MyDataGridViewCheckBoxHeaderCell;
            if (cbHeader != null)
            {
                cbHeader.AllChecked = false;
            }

        }

        /// <summary>
        /// Ticks the header check box; only the header cell's state is set here.
        /// </summary>
        private void SelectAll()
        {
            MyDataGridViewCheckBoxHeaderCell cbHeader = this.myDGV_Negative.Columns[0].HeaderCell as MyDataGridViewCheckBoxHeaderCell;
            if (cbHeader != null)
            {
                cbHeader.AllChecked = true;

            }
        }

        /// <summary>
        /// Runs once after the search tab's first opening, because isFirstClick is cleared before
        /// SelectAll.
        /// </summary>
        private void myDGV_Negative_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (isFirstClick)
            {
                isFirstClick = false;
                SelectAll();
            }

        }
        

        /// <summary>
        /// 添加全选模块
        /// </summary>
        public void AddFullSelect()
        {
            // Must run after InitializeComponent so that column 0 exists. Header clicks go to
            // ckBox_CheckedChanged.
            MyDataGridViewCheckBoxHeaderCell cbHeader = new MyDataGridViewCheckBoxHeaderCell();
            cbHeader.Value = string.Empty;
            cbHeader.OnCheckBoxClicked += ckBox_CheckedChanged;
            
            this.myDGV_Negative.Columns[0].HeaderCell = cbHeader;
        }



        /// <summary>
        /// Applies the header state to every grid row and adds or removes each row in
        /// selectedDataTable. EndEdit at the end commits the cell values just written.
        /// </summary>
        private void ckBox_CheckedChanged(bool state)
        {
            if (this.myDGV_Negative.Rows.Count > 0)
            {
                for (int i = 0; i < this.myDGV_Negative.Rows.Count; i++)
                {
                    this.myDGV_Negative.Rows[i].Cells["C_Select"].Value = state;
                    string Planuuid = this.myDGV_Negative.Rows[i].Cells["C_Planuuid"].Value.ToString();
                    string NegativeWord = this.myDGV_Negative.Rows[i].Cells["C_NegativeWord"].Value.ToString();
                    if (state)
                    {
                        DataRow newrow = this.selectedDataTable.NewRow();
                        newrow["Planuuid"] = Planuuid;
                        newrow["CpcPlanName"] = this.myDGV_Negative.Rows[i].Cells["C_CpcPlanName"].Value.ToString();
                        newrow["NegativeWords"] = NegativeWord;
                        newrow["类型"] = this.myDGV_Negative.Rows[i].Cells["C_WordType"].Value.ToString();
                        if (!selectedDataTable.Rows.Contains(new object[] { Planuuid, NegativeWord }))
                        {
                            selectedDataTable.Rows.Add(newrow);
                        }

                    }
                    else
                    {
                        if (selectedDataTable.Rows.Contains(new object[] { Planuuid, NegativeWord }))
                        {
                            DataRow[] rows = this.selectedDataTable.Select("Planuuid='" + Planuuid.Replace("'", "''") + "' and NegativeWords='" + NegativeWord.Replace("'", "''") + "'");
                            if (rows != null)
                            {
                                int rowstype = rows.Length;
                                for (int j = 0; j < rowstype; j++)
                                {
                                    this.selectedDataTable.Rows.Remove(rows[j]);
                                }
                            }
                        }


                    }
                }
            }
            this.myDGV_Negative.EndEdit();
        }

        /// <summary>
        /// 立刻更新推广计划数据
        /// </summary>
        public static void UpdatePlanState()
        {
            // Removes the selected plans' uuids from BPlan.bindingDataKey while holding that
            // object's monitor, which is released in finally even if Remove throws. It then queues
            // PlanSelect on the plan control with BeginInvoke so the plans are selected again.
            List<MPlan> selectedPlans = MyApplication.C_Plan.GetSelectedPlan();
            List<String> seleUuids = new List<string>();
            foreach (MPlan mp in selectedPlans)
            {
                seleUuids.Add(mp.Planuuid);
            }
            System.Threading.Monitor.Enter(BPlan.bindingDataKey);
            try
            {
                foreach (string item in seleUuids)
                {
                    BPlan.bindingDataKey.Remove(item);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(BPlan.bindingDataKey);
            }
            MyApplication.C_Plan.BeginInvoke(new MyDelegate(delegate
            {
                MyApplication.C_Plan.PlanSelect(seleUuids);
            }));
        }

        #endregion
        #endregion


        #region 否定关键词结果中行的选中或者取消选中

        /// <summary>
        /// Among the selected rows, only the current row is handled. Its tick is flipped from the
        /// edited value and selectedDataTable is updated the same way as in the cell-click handler.
        /// </summary>
        private void myDgv_NegativeWords_SelectionChanged(object sender, EventArgs e)
        {
            int rowcount = myDGV_Negative.SelectedRows.Count;
            if (rowcount > 0)
            {
                for (int i = 0; i < rowcount; i++)
                {
                    if (myDGV_Negative.SelectedRows[i] != myDGV_Negative.CurrentRow) continue;
                    DataGridViewCheckBoxCell chk = myDGV_Negative.SelectedRows[i].Cells["C_Select"] as DataGridViewCheckBoxCell;
                    bool check = Convert.ToBoolean(chk.EditedFormattedValue);
                    string Planuuid = myDGV_Negative.SelectedRows[i].Cells["C_Planuuid"].Value.ToString();
                    if (!check)
                    {
                        chk.Value = true;
                        DataRow newrow = selectedDataTable.NewRow();
                        myDGV_Negative.SelectedRows[i].Cells["C_Select"].Value = true;
                        newrow["Planuuid"] = Planuuid;
                        newrow["CpcPlanName"] = myDGV_Negative.SelectedRows[i].Cells["C_CpcPlanName"].Value.ToString();
                        newrow["NegativeWords"] = myDGV_Negative.SelectedRows[i].Cells["C_NegativeWord"].Value.ToString();
                        newrow["类型"] = myDGV_Negative.SelectedRows[i].Cells["C_WordType"].Value.ToString();
                        if (!selectedDataTable.Rows.Contains(new object[] { newrow["Planuuid"], newrow["NegativeWords"] }))
                        {

                            selectedDataTable.Rows.Add(newrow);
                        }

                    }
                    else
                    {
                        chk.Value = false;
                        myDGV_Negative.SelectedRows[i].Cells["C_Select"].Value = false;
                        string NegativeWord = myDGV_Negative.SelectedRows[i].Cells["C_NegativeWord"].Value.ToString();
                        if (selectedDataTable.Rows.Contains(new object[]{Planuuid, NegativeWord}))
                        {

                            DataRow[] rows = selectedDataTable.Select("Planuuid='" + Planuuid.Replace("'", "''") + "' and NegativeWords='" + NegativeWord.Replace("'", "''") + "'");
                            if (rows != null)
                            {
                                int rowstype = rows.Length;
                                for (int j = 0; j < rowstype; j++)
                                {
                                    selectedDataTable.Rows.Remove(rows[j]);
                                }
                            }
                        }


                    }
                }
            }
        }

        /// <summary>
        /// A double-click flips the tick of the current row through the selection handler.
        /// </summary>
        private void myDgv_NegativeWords_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            myDgv_NegativeWords_SelectionChanged(sender, e);
        }
        #endregion
        #endregion

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the two tab pages under a row of custom tab buttons and wires the handlers. The
        /// grid's DataPropertyName values match selectedDataTable's columns, and C_Select uses 1
        /// and 0 as its true and false values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabControlNegativeWords = new Melrorix.MyControl.MyTabControl();
            this.tabPageAdd = new System.Windows.Forms.TabPage();
            this.pPageAdd = new System.Windows.Forms.Panel();
            this.pb_ShowTips = new System.Windows.Forms.PictureBox();
            this.cb_ReplaceAll = new Melrorix.MyControl.MyControl.MyCheckBox(this.components);
            this.button_cancel = new Melrorix.MyControl.MyButton();
            this.label2_Warning = new System.Windows.Forms.Label();
            this.label1_Warning = new System.Windows.Forms.Label();
            this.btAddOk = new Melrorix.MyControl.MyButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label_exactNegativeWords_down = new System.Windows.Forms.Label();
            this.textBox_exactNegativeWords = new Melrorix.MyControl.MyBaseTextBox();
            this.label_exactNegativeWords_top = new System.Windows.Forms.Label();
            this.label_NegativeWords_down = new System.Windows.Forms.Label();
            this.label_NegativeWords_top = new System.Windows.Forms.Label();
            this.textBox_negativeWords = new Melrorix.MyControl.MyBaseTextBox();
            this.tbAddNotification = new System.Windows.Forms.TextBox();
            this.tabPageSearch = new System.Windows.Forms.TabPage();
            this.pPageSearch = new System.Windows.Forms.Panel();
            this.myDGV_Negative = new System.Windows.Forms.DataGridView();
            this.C_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.C_Planuuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_NegativeWord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_CpcPlanName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_WordType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btSearch = new Melrorix.MyControl.MyButton();
            this.cbSearch = new Melrorix.MyControl.MyControl.MyCheckBox(this.components);
            this.myButtonModify = new Melrorix.MyControl.MyButton();
            this.ComboBox_Condition = new Melrorix.MyControl.MyComboBox();
            this.SearchTextBox = new Melrorix.MyControl.MyTextBox(this.components);
            this.myButtonDelete = new Melrorix.MyControl.MyButton();
            this.label1 = new System.Windows.Forms.Label();
            this.ptabButtons = new System.Windows.Forms.Panel();
            this.tbbtSearch = new Melrorix.MyControl.MyControl.UpLoadTabButton();
            this.tbbtAdd = new Melrorix.MyControl.MyControl.UpLoadTabButton();
            this.tabControlBarBackGround1 = new Melrorix.MyControl.MyControl.TabControlBarBackGround();
            this.btTabSearchClose = new Melrorix.MyControl.MyButton();
            this.tlpMain.SuspendLayout();
            this.tabControlNegativeWords.SuspendLayout();
            this.tabPageAdd.SuspendLayout();
            this.pPageAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_ShowTips)).BeginInit();
            this.tabPageSearch.SuspendLayout();
            this.pPageSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myDGV_Negative)).BeginInit();
            this.panel1.SuspendLayout();
            this.ptabButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tabControlNegativeWords, 0, 1);
            this.tlpMain.Controls.Add(this.ptabButtons, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 34);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(580, 466);
            this.tlpMain.TabIndex = 2;
            // 
            // tabControlNegativeWords
            // 
            this.tabControlNegativeWords.Controls.Add(this.tabPageAdd);
            this.tabControlNegativeWords.Controls.Add(this.tabPageSearch);
            this.tabControlNegativeWords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlNegativeWords.ItemSize = new System.Drawing.Size(102, 1);
            this.tabControlNegativeWords.Location = new System.Drawing.Point(0, 35);
            this.tabControlNegativeWords.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlNegativeWords.Name = "tabControlNegativeWords";
            this.tabControlNegativeWords.Padding = new System.Drawing.Point(0, 0);
            this.tabControlNegativeWords.SelectedIndex = 0;
            this.tabControlNegativeWords.Size = new System.Drawing.Size(580, 431);
            this.tabControlNegativeWords.TabIndex = 3;
            // 
            // tabPageAdd
            // 
            this.tabPageAdd.Controls.Add(this.pPageAdd);
            this.tabPageAdd.Location = new System.Drawing.Point(4, 5);
            this.tabPageAdd.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageAdd.Name = "tabPageAdd";
            this.tabPageAdd.Size = new System.Drawing.Size(572, 422);
            this.tabPageAdd.TabIndex = 0;
            this.tabPageAdd.Text = "tabPage1";
            this.tabPageAdd.UseVisualStyleBackColor = true;
            // 
            // pPageAdd
            // 
            this.pPageAdd.Controls.Add(this.pb_ShowTips);
            this.pPageAdd.Controls.Add(this.button_cancel);
            this.pPageAdd.Controls.Add(this.btAddOk);
            this.pPageAdd.Controls.Add(this.cb_ReplaceAll);
            this.pPageAdd.Controls.Add(this.label2_Warning);
            this.pPageAdd.Controls.Add(this.label1_Warning);
            this.pPageAdd.Controls.Add(this.label13);
            this.pPageAdd.Controls.Add(this.label_exactNegativeWords_down);
            this.pPageAdd.Controls.Add(this.textBox_exactNegativeWords);
            this.pPageAdd.Controls.Add(this.label_exactNegativeWords_top);
            this.pPageAdd.Controls.Add(this.label_NegativeWords_down);
            this.pPageAdd.Controls.Add(this.label_NegativeWords_top);
            this.pPageAdd.Controls.Add(this.textBox_negativeWords);
            this.pPageAdd.Controls.Add(this.tbAddNotification);
            this.pPageAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPageAdd.Location = new System.Drawing.Point(0, 0);
            this.pPageAdd.Margin = new System.Windows.Forms.Padding(0);
            this.pPageAdd.Name = "pPageAdd";
            this.pPageAdd.Size = new System.Drawing.Size(572, 422);
            this.pPageAdd.TabIndex = 2;
            // 
            // pb_ShowTips
            // 
            this.pb_ShowTips.Image = global::Melrorix.Windows.Properties.Resources.AuditFailed;
            this.pb_ShowTips.Location = new System.Drawing.Point(141, 356);
            this.pb_ShowTips.Name = "pb_ShowTips";
            this.pb_ShowTips.Size = new System.Drawing.Size(18, 21);
            this.pb_ShowTips.TabIndex = 35;
            this.pb_ShowTips.TabStop = false;
            this.pb_ShowTips.MouseEnter += new System.EventHandler(this.pb_ShowTips_MouseEnter);
            this.pb_ShowTips.MouseLeave += new System.EventHandler(this.pb_ShowTips_MouseLeave);
            // 
            // cb_ReplaceAll
            // 
            this.cb_ReplaceAll.AChilds = null;
            this.cb_ReplaceAll.AParent = null;
            this.cb_ReplaceAll.AutoSize = true;
            this.cb_ReplaceAll.Location = new System.Drawing.Point(20, 357);
            this.cb_ReplaceAll.Name = "cb_ReplaceAll";
            this.cb_ReplaceAll.Size = new System.Drawing.Size(120, 16);
            this.cb_ReplaceAll.SkipParent = false;
            this.cb_ReplaceAll.TabIndex = 34;
            this.cb_ReplaceAll.Text = "全部替换所有数据";
            this.cb_ReplaceAll.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            this.button_cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancel.Location = new System.Drawing.Point(286, 394);
            this.button_cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.State = Melrorix.MyControl.MyButtonState.normal;
            this.button_cancel.TabIndex = 31;
            this.button_cancel.Text = "关 闭";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // label2_Warning
            // 
            this.label2_Warning.AutoSize = true;
            this.label2_Warning.Location = new System.Drawing.Point(300, 383);
            this.label2_Warning.Name = "label2_Warning";
            this.label2_Warning.Size = new System.Drawing.Size(0, 12);
            this.label2_Warning.TabIndex = 33;
            // 
            // label1_Warning
            // 
            this.label1_Warning.AutoSize = true;
            this.label1_Warning.Location = new System.Drawing.Point(20, 383);
            this.label1_Warning.Name = "label1_Warning";
            this.label1_Warning.Size = new System.Drawing.Size(0, 12);
            this.label1_Warning.TabIndex = 32;
            // 
            // btAddOk
            // 
            this.btAddOk.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btAddOk.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btAddOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAddOk.Location = new System.Drawing.Point(176, 394);
            this.btAddOk.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btAddOk.Name = "btAddOk";
            this.btAddOk.Size = new System.Drawing.Size(72, 23);
            this.btAddOk.State = Melrorix.MyControl.MyButtonState.normal;
            this.btAddOk.TabIndex = 30;
            this.btAddOk.Text = "确 定 ";
            this.btAddOk.UseVisualStyleBackColor = true;
            this.btAddOk.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(219)))), ((int)(((byte)(225)))));
            this.label13.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(20, 383);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(532, 1);
            this.label13.TabIndex = 29;
            // 
            // label_exactNegativeWords_down
            // 
            this.label_exactNegativeWords_down.AutoSize = true;
            this.label_exactNegativeWords_down.BackColor = System.Drawing.Color.Transparent;
            this.label_exactNegativeWords_down.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_exactNegativeWords_down.ForeColor = System.Drawing.Color.Black;
            this.label_exactNegativeWords_down.Location = new System.Drawing.Point(300, 323);
            this.label_exactNegativeWords_down.Name = "label_exactNegativeWords_down";
            this.label_exactNegativeWords_down.Size = new System.Drawing.Size(245, 24);
            this.label_exactNegativeWords_down.TabIndex = 28;
            this.label_exactNegativeWords_down.Text = "当网民的查询词与精确否定关键词完全一致时\r\n您的推广信息将不会展现";
            this.label_exactNegativeWords_down.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_exactNegativeWords
            // 
            this.textBox_exactNegativeWords.Location = new System.Drawing.Point(300, 88);
            this.textBox_exactNegativeWords.Multiline = true;
            this.textBox_exactNegativeWords.Name = "textBox_exactNegativeWords";
            this.textBox_exactNegativeWords.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_exactNegativeWords.Size = new System.Drawing.Size(250, 229);
            this.textBox_exactNegativeWords.TabIndex = 27;
            this.textBox_exactNegativeWords.Text = "  ";
            this.textBox_exactNegativeWords.TextChanged += new System.EventHandler(this.textBox_negativeWords_TextChanged);
            this.textBox_exactNegativeWords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_negativeWords_KeyDown);
            this.textBox_exactNegativeWords.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_negativeWords_KeyPress);
            // 
            // label_exactNegativeWords_top
            // 
            this.label_exactNegativeWords_top.AutoSize = true;
            this.label_exactNegativeWords_top.Location = new System.Drawing.Point(300, 68);
            this.label_exactNegativeWords_top.Name = "label_exactNegativeWords_top";
            this.label_exactNegativeWords_top.Size = new System.Drawing.Size(0, 12);
            this.label_exactNegativeWords_top.TabIndex = 26;
            // 
            // label_NegativeWords_down
            // 
            this.label_NegativeWords_down.AutoSize = true;
            this.label_NegativeWords_down.BackColor = System.Drawing.Color.Transparent;
            this.label_NegativeWords_down.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_NegativeWords_down.ForeColor = System.Drawing.Color.Black;
            this.label_NegativeWords_down.Location = new System.Drawing.Point(20, 323);
            this.label_NegativeWords_down.Name = "label_NegativeWords_down";
            this.label_NegativeWords_down.Size = new System.Drawing.Size(209, 24);
            this.label_NegativeWords_down.TabIndex = 25;
            this.label_NegativeWords_down.Text = "当网民的查询词完全包含否定关键词时\r\n您的推广信息将不会展现";
            this.label_NegativeWords_down.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_NegativeWords_top
            // 
            this.label_NegativeWords_top.AutoSize = true;
            this.label_NegativeWords_top.Location = new System.Drawing.Point(20, 68);
            this.label_NegativeWords_top.Name = "label_NegativeWords_top";
            this.label_NegativeWords_top.Size = new System.Drawing.Size(0, 12);
            this.label_NegativeWords_top.TabIndex = 24;
            // 
            // textBox_negativeWords
            // 
            this.textBox_negativeWords.Location = new System.Drawing.Point(20, 88);
            this.textBox_negativeWords.Multiline = true;
            this.textBox_negativeWords.Name = "textBox_negativeWords";
            this.textBox_negativeWords.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_negativeWords.Size = new System.Drawing.Size(250, 229);
            this.textBox_negativeWords.TabIndex = 19;
            this.textBox_negativeWords.Text = "1212121212121212121212121212121212121212";
            this.textBox_negativeWords.TextChanged += new System.EventHandler(this.textBox_negativeWords_TextChanged);
            this.textBox_negativeWords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_negativeWords_KeyDown);
            this.textBox_negativeWords.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_negativeWords_KeyPress);
            // 
            // tbAddNotification
            // 
            this.tbAddNotification.BackColor = System.Drawing.Color.White;
            this.tbAddNotification.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbAddNotification.Enabled = false;
            this.tbAddNotification.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.tbAddNotification.Location = new System.Drawing.Point(20, 0);
            this.tbAddNotification.Multiline = true;
            this.tbAddNotification.Name = "tbAddNotification";
            this.tbAddNotification.ReadOnly = true;
            this.tbAddNotification.Size = new System.Drawing.Size(530, 56);
            this.tbAddNotification.TabIndex = 8;
            this.tbAddNotification.Text = "\r\n否定关键词，精确否定关键词，只对设置了广泛匹配的关键词生效。\r\n\r\n一个词一行，每个词限40个字节，最多100个。\r\n";
            // 
            // tabPageSearch
            // 
            this.tabPageSearch.Controls.Add(this.pPageSearch);
            this.tabPageSearch.Location = new System.Drawing.Point(4, 5);
            this.tabPageSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageSearch.Name = "tabPageSearch";
            this.tabPageSearch.Size = new System.Drawing.Size(572, 422);
            this.tabPageSearch.TabIndex = 1;
            this.tabPageSearch.Text = "tabPage1";
            this.tabPageSearch.UseVisualStyleBackColor = true;
            // 
            // pPageSearch
            // 
            this.pPageSearch.Controls.Add(this.myDGV_Negative);
            this.pPageSearch.Controls.Add(this.panel1);
            this.pPageSearch.Controls.Add(this.btTabSearchClose);
            this.pPageSearch.Controls.Add(this.label1);
            this.pPageSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPageSearch.Location = new System.Drawing.Point(0, 0);
            this.pPageSearch.Margin = new System.Windows.Forms.Padding(0);
            this.pPageSearch.Name = "pPageSearch";
            this.pPageSearch.Size = new System.Drawing.Size(572, 422);
            this.pPageSearch.TabIndex = 0;
            // 
            // myDGV_Negative
            // 
            this.myDGV_Negative.AllowUserToAddRows = false;
            this.myDGV_Negative.BackgroundColor = System.Drawing.Color.White;
            this.myDGV_Negative.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.myDGV_Negative.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Select,
            this.C_Planuuid,
            this.C_NegativeWord,
            this.C_CpcPlanName,
            this.C_WordType});
            this.myDGV_Negative.Location = new System.Drawing.Point(8, 49);
            this.myDGV_Negative.Name = "myDGV_Negative";
            this.myDGV_Negative.RowHeadersVisible = false;
            this.myDGV_Negative.RowTemplate.Height = 23;
            this.myDGV_Negative.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.myDGV_Negative.ShowEditingIcon = false;
            this.myDGV_Negative.Size = new System.Drawing.Size(554, 312);
            this.myDGV_Negative.TabIndex = 34;
            this.myDGV_Negative.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.myDGV_Negative_CellContentClick);
            this.myDGV_Negative.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.myDGV_Negative_DataBindingComplete);
            // 
            // C_Select
            // 
            this.C_Select.FalseValue = 0;
            this.C_Select.HeaderText = "";
            this.C_Select.Name = "C_Select";
            this.C_Select.TrueValue = 1;
            this.C_Select.Width = 20;
            // 
            // C_Planuuid
            // 
            this.C_Planuuid.DataPropertyName = "Planuuid";
            this.C_Planuuid.HeaderText = "Planuuid";
            this.C_Planuuid.Name = "C_Planuuid";
            this.C_Planuuid.ReadOnly = true;
            this.C_Planuuid.Visible = false;
            // 
            // C_NegativeWord
            // 
            this.C_NegativeWord.DataPropertyName = "NegativeWords";
            this.C_NegativeWord.HeaderText = "否定关键词";
            this.C_NegativeWord.Name = "C_NegativeWord";
            this.C_NegativeWord.ReadOnly = true;
            this.C_NegativeWord.Width = 180;
            // 
            // C_CpcPlanName
            // 
            this.C_CpcPlanName.DataPropertyName = "CpcPlanName";
            this.C_CpcPlanName.HeaderText = "推广计划";
            this.C_CpcPlanName.Name = "C_CpcPlanName";
            this.C_CpcPlanName.ReadOnly = true;
            this.C_CpcPlanName.Width = 200;
            // 
            // C_WordType
            // 
            this.C_WordType.DataPropertyName = "类型";
            this.C_WordType.HeaderText = "类型";
            this.C_WordType.Name = "C_WordType";
            this.C_WordType.ReadOnly = true;
            this.C_WordType.Width = 140;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btSearch);
            this.panel1.Controls.Add(this.cbSearch);
            this.panel1.Controls.Add(this.myButtonModify);
            this.panel1.Controls.Add(this.ComboBox_Condition);
            this.panel1.Controls.Add(this.SearchTextBox);
            this.panel1.Controls.Add(this.myButtonDelete);
            this.panel1.Location = new System.Drawing.Point(8, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(554, 29);
            this.panel1.TabIndex = 33;
            // 
            // btSearch
            // 
            this.btSearch.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btSearch.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearch.Location = new System.Drawing.Point(410, 3);
            this.btSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btSearch.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(60, 22);
            this.btSearch.State = Melrorix.MyControl.MyButtonState.normal;
            this.btSearch.TabIndex = 6;
            this.btSearch.Text = "查询";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // cbSearch
            // 
            this.cbSearch.AChilds = null;
            this.cbSearch.AParent = null;
            this.cbSearch.AutoSize = true;
            this.cbSearch.Location = new System.Drawing.Point(480, 6);
            this.cbSearch.Name = "cbSearch";
            this.cbSearch.Size = new System.Drawing.Size(72, 16);
            this.cbSearch.SkipParent = false;
            this.cbSearch.TabIndex = 5;
            this.cbSearch.Text = "精确查找";
            this.cbSearch.UseVisualStyleBackColor = true;
            // 
            // myButtonModify
            // 
            this.myButtonModify.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.myButtonModify.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.myButtonModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButtonModify.Image = global::Melrorix.Windows.Properties.Resources.gridview_update;
            this.myButtonModify.Location = new System.Drawing.Point(70, 3);
            this.myButtonModify.Margin = new System.Windows.Forms.Padding(0);
            this.myButtonModify.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.myButtonModify.Name = "myButtonModify";
            this.myButtonModify.Size = new System.Drawing.Size(60, 22);
            this.myButtonModify.State = Melrorix.MyControl.MyButtonState.normal;
            this.myButtonModify.TabIndex = 4;
            this.myButtonModify.Text = " 修改";
            this.myButtonModify.UseVisualStyleBackColor = true;
            this.myButtonModify.Click += new System.EventHandler(this.myButtonModify_Click);
            // 
            // ComboBox_Condition
            // 
            this.ComboBox_Condition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ComboBox_Condition.DropDownHeight = 20;
            this.ComboBox_Condition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Condition.ForeColor = System.Drawing.Color.Black;
            this.ComboBox_Condition.FormattingEnabled = true;
            this.ComboBox_Condition.IntegralHeight = false;
            this.ComboBox_Condition.ItemHeight = 16;
            this.ComboBox_Condition.Location = new System.Drawing.Point(140, 4);
            this.ComboBox_Condition.Margin = new System.Windows.Forms.Padding(0);
            this.ComboBox_Condition.Name = "ComboBox_Condition";
            this.ComboBox_Condition.Size = new System.Drawing.Size(100, 22);
            this.ComboBox_Condition.TabIndex = 3;
            this.ComboBox_Condition.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Condition_SelectedIndexChanged);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.SearchTextBox.DefaultValue = null;
            this.SearchTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.SearchTextBox.Format = "";
            this.SearchTextBox.FormatOut = null;
            this.SearchTextBox.Location = new System.Drawing.Point(250, 4);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(150, 21);
            this.SearchTextBox.TabIndex = 2;
            this.SearchTextBox.Text = "输入要查询的否定关键词";
            this.SearchTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SearchTextBox_MouseDown);
            // 
            // myButtonDelete
            // 
            this.myButtonDelete.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.myButtonDelete.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.myButtonDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButtonDelete.Image = global::Melrorix.Windows.Properties.Resources.gridview_delete;
            this.myButtonDelete.Location = new System.Drawing.Point(0, 3);
            this.myButtonDelete.Margin = new System.Windows.Forms.Padding(0);
            this.myButtonDelete.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.myButtonDelete.Name = "myButtonDelete";
            this.myButtonDelete.Size = new System.Drawing.Size(60, 22);
            this.myButtonDelete.State = Melrorix.MyControl.MyButtonState.normal;
            this.myButtonDelete.TabIndex = 0;
            this.myButtonDelete.Text = " 删除";
            this.myButtonDelete.UseVisualStyleBackColor = true;
            this.myButtonDelete.Click += new System.EventHandler(this.myButtonDelete_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(219)))), ((int)(((byte)(225)))));
            this.label1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(20, 375);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(532, 1);
            this.label1.TabIndex = 30;
            // 
            // ptabButtons
            // 
            this.ptabButtons.Controls.Add(this.tbbtSearch);
            this.ptabButtons.Controls.Add(this.tbbtAdd);
            this.ptabButtons.Controls.Add(this.tabControlBarBackGround1);
            this.ptabButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ptabButtons.Location = new System.Drawing.Point(0, 0);
            this.ptabButtons.Margin = new System.Windows.Forms.Padding(0);
            this.ptabButtons.Name = "ptabButtons";
            this.ptabButtons.Size = new System.Drawing.Size(580, 35);
            this.ptabButtons.TabIndex = 0;
            // 
            // tbbtSearch
            // 
            this.tbbtSearch.BorderAnchor = System.Windows.Forms.AnchorStyles.Right;
            this.tbbtSearch.BottomColor = System.Drawing.Color.White;
            this.tbbtSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbbtSearch.Font = new System.Drawing.Font("SimSun", 9.75F, System.Drawing.FontStyle.Bold);
            this.tbbtSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbbtSearch.Location = new System.Drawing.Point(145, 0);
            this.tbbtSearch.Name = "tbbtSearch";
            this.tbbtSearch.Size = new System.Drawing.Size(145, 35);
            this.tbbtSearch.State = Melrorix.MyControl.MyControl.TabControlButtonState.normal;
            this.tbbtSearch.TabIndex = 3;
            this.tbbtSearch.Text = "查询否定关键词";
            this.tbbtSearch.Click += new System.EventHandler(this.tbbtTabButton_Click);
            // 
            // tbbtAdd
            // 
            this.tbbtAdd.BorderAnchor = System.Windows.Forms.AnchorStyles.Right;
            this.tbbtAdd.BottomColor = System.Drawing.Color.White;
            this.tbbtAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbbtAdd.Font = new System.Drawing.Font("SimSun", 9.75F, System.Drawing.FontStyle.Bold);
            this.tbbtAdd.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbbtAdd.Location = new System.Drawing.Point(0, 0);
            this.tbbtAdd.Name = "tbbtAdd";
            this.tbbtAdd.Size = new System.Drawing.Size(145, 35);
            this.tbbtAdd.State = Melrorix.MyControl.MyControl.TabControlButtonState.Switch;
            this.tbbtAdd.TabIndex = 2;
            this.tbbtAdd.Text = "添加否定关键词";
            this.tbbtAdd.Click += new System.EventHandler(this.tbbtTabButton_Click);
            // 
            // tabControlBarBackGround1
            // 
            this.tabControlBarBackGround1.BottomColor = System.Drawing.Color.White;
            this.tabControlBarBackGround1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlBarBackGround1.DrawBorder = true;
            this.tabControlBarBackGround1.Location = new System.Drawing.Point(0, 0);
            this.tabControlBarBackGround1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlBarBackGround1.Name = "tabControlBarBackGround1";
            this.tabControlBarBackGround1.Size = new System.Drawing.Size(580, 35);
            this.tabControlBarBackGround1.TabIndex = 1;
            this.tabControlBarBackGround1.Text = "tabControlBarBackGround1";
            // 
            // btTabSearchClose
            // 
            this.btTabSearchClose.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btTabSearchClose.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btTabSearchClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btTabSearchClose.Location = new System.Drawing.Point(249, 392);
            this.btTabSearchClose.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btTabSearchClose.Name = "btTabSearchClose";
            this.btTabSearchClose.Size = new System.Drawing.Size(75, 23);
            this.btTabSearchClose.State = Melrorix.MyControl.MyButtonState.normal;
            this.btTabSearchClose.TabIndex = 32;
            this.btTabSearchClose.Text = "关 闭";
            this.btTabSearchClose.UseVisualStyleBackColor = true;
            this.btTabSearchClose.Click += new System.EventHandler(this.btTabSearchClose_Click);
            // 
            // MyNegativeWordsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 502);
            this.CloseButton = true;
            this.Controls.Add(this.tlpMain);
            this.HeaderText = "否定关键词设定";
            this.Name = "MyNegativeWordsDlg";
            this.Text = "MyNegativeWords";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MyNegativeWordsDlg_FormClosed);
            this.Controls.SetChildIndex(this.tlpMain, 0);
            this.tlpMain.ResumeLayout(false);
            this.tabControlNegativeWords.ResumeLayout(false);
            this.tabPageAdd.ResumeLayout(false);
            this.pPageAdd.ResumeLayout(false);
            this.pPageAdd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_ShowTips)).EndInit();
            this.tabPageSearch.ResumeLayout(false);
            this.pPageSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myDGV_Negative)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ptabButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
