/*
 * Edits two lists of words, one per line: the left box feeds NegativeWords and the right box feeds
 * ExactNegativeWords. While the user types, KeyPress and TextChanged check the line at the caret
 * against its own box, against the other box and against the keywords stored for CurrentPlans. Any
 * problem writes a message to label1_Warning (left box) or label2_Warning (right box) and disables
 * OK. On OK the words are checked for special characters and a 40-byte limit, then merged into or
 * written over each plan's arrays, and the matching stored keywords are set to LocalState 0.
 * isSuccess carries the outcome to FormClosed, which turns it into DialogResult.
 */
using Melrorix.Language;
using Melrorix.MyControl;
using Melrorix.Windows.Properties;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Melrorix.Windows
{
    public partial class ShowKeywords : MyDialogForm
    {
        /// <summary>
        /// Built in the constructor from the current account ID. Every BKeyWord query and update in
        /// this form goes through this key.
        /// </summary>
        DBKey aDbkey;

        /// <summary>
        /// Becomes true only at the end of a completed button_ok_Click. ShowKeywords_FormClosed
        /// reads it to choose between OK and Cancel.
        /// </summary>
        bool isSuccess= false;

        /// <summary>
        /// Filled by getWords on OK. It is null when the left box holds no non-blank line.
        /// </summary>
        public string[] NegativeWords { get; set; }
        public string[] ExactNegativeWords { get; set; }
        
        /// <summary>
        /// The plans the words are applied to on OK and checked against while typing. With an empty
        /// list, OK changes no plan and KeyWordsContain always returns false.
        /// </summary>
        public List<MPlan> CurrentPlans { get; set; }

        Regex reg = new Regex("0");

        /// <summary>
        /// Per-box limit on lines. It is used by KeyPress, by TextChanged and by the counter labels
        /// that InitializeComponent builds.
        /// </summary>
        int NEGATIVEWORDS_COUNT = 100;

        public ShowKeywords()
        {

          // This must run before InitializeComponent. The designer code puts NEGATIVEWORDS_COUNT
          // into the counter label texts, so raising it afterwards would leave those labels
          // showing 100.
          if(RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(BAccount.CurrentAccount.AccountID,"deny_key_size_sample"))
          {
              NEGATIVEWORDS_COUNT = 200;
          }

            InitializeComponent();
            // Runs after InitializeComponent so its texts replace the designer's. The two counter
            // labels are not set here; they get their AppLanguage prefix on the first TextChanged.
            LanguageUpdate();
            aDbkey = new DBKey()
            {
                Type = DBType.Melrorix,
                Key = BAccount.CurrentAccount.AccountID.ToString()
            };

            // An auto-property with no initializer is still null inside the constructor, so this
            // always creates an empty list. A caller replaces it after construction.
            if (CurrentPlans == null)
            {
                CurrentPlans = new List<MPlan>();
            }
            // Both boxes share one paste handler, which compares the two boxes regardless of which
            // one received the paste.
            textBox_negativeWords.OnPaste += new EventHandler(textBox_negativeWords_OnPaste);
            textBox_exactNegativeWords.OnPaste += new EventHandler(textBox_negativeWords_OnPaste);
        }

        /// <summary>
        /// Takes each line of the right box and searches the left box's Lines for an equal string.
        /// For every match it disables OK and sets the warning for the box that raised the paste.
        /// For example, right lines ["a","b"] and left lines ["b"] give a match on "b". This
        /// handler never clears a warning; clearing is left to KeyPress and TextChanged.
        /// </summary>
        void textBox_negativeWords_OnPaste(object sender, EventArgs e)
        {
            if (textBox_exactNegativeWords.Lines != null && textBox_exactNegativeWords.Lines.Length > 0)
            {
                foreach (var word in textBox_exactNegativeWords.Lines)
                {
                    int index = Array.IndexOf<string>(textBox_negativeWords.Lines, word);
                    if (index > -1)
                    {
                        button_ok.Enabled = false;
                        var txt = sender as TextBox;
                        //这个语境中值已经存在，根据状态设置提示语
                        if (txt.Name == textBox_negativeWords.Name)
                        {
                            label1_Warning.Text = "右侧列表中该值已存在，请重新输入！";
                        }
                        else if (txt.Name == textBox_exactNegativeWords.Name)
                        {
                            label2_Warning.Text = "左侧列表中该值已存在，请重新输入！";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 界面控件显示文本的语言切换
        /// </summary>
        void LanguageUpdate()
        {
            HeaderText = AppLanguage.ShowKeywords_Head;
            label_NegativeWords_down.Text = AppLanguage.ShowKeywords_Label_NegativeWords_down;
            label_exactNegativeWords_down.Text = AppLanguage.ShowKeywords_Label_exactNegativeWords_down;
            button_ok.Text = AppLanguage.System_Button_Ok;
            button_cancel.Text = AppLanguage.System_Button_Close;
        }
       
        /// <summary>
        /// Closes without setting isSuccess, so FormClosed reports Cancel.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            MyTools.FormClose(this);
        }

        /// <summary>
        /// Returns true when any line in either box makes MyTools.KeyWordValidate return true. A
        /// true result stops button_ok_Click before anything is saved. The offending symbols are
        /// gathered by MyTools.GetKeyWordSymbol into one list per box and shown comma-joined in
        /// that box's warning label. Warnings are only set here, never cleared.
        /// </summary>
        bool ValidateKeyWord()
        {
            bool isHaveTo14up = false;
            bool isHaveUp14 = false;
            List<string> lessword = new List<string>();
            List<string> upword = new List<string>();

            foreach (var keyword in textBox_negativeWords.Lines)
            {
                if (MyTools.KeyWordValidate(keyword.Trim()))
                {
                    MyTools.GetKeyWordSymbol(lessword, keyword);
                    isHaveTo14up = true;
                }
            }
            foreach (var keyword in textBox_exactNegativeWords.Lines)
            {
                if (MyTools.KeyWordValidate(keyword.Trim()))
                {
                    MyTools.GetKeyWordSymbol(upword, keyword);
                    isHaveUp14 = true;
                }
            }
            if (isHaveTo14up)
            {
                label1_Warning.Text = "否定关键词含有特殊字符" + String.Join(",", lessword.ToArray());
            }
            
            if (isHaveUp14)
            {
                label2_Warning.Text = "精确否定关键词含有特殊字符" + String.Join(",", upword.ToArray());
            }
            if (isHaveTo14up || isHaveUp14)
            {
                return true;
            }
            return false;
        }
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (ValidateKeyWord())
            {
                return;
            }
            // getWords trims, drops blank lines and runs MyTools.ReplaceSpace, so the byte check
            // and the plans see normalized words.
            NegativeWords = getWords(textBox_negativeWords.Lines);
            ExactNegativeWords = getWords(textBox_exactNegativeWords.Lines);
            List<string> negWordOverForty = new List<string>();
            List<string> eWordOverForty = new List<string>();
            if (NegativeWords != null && NegativeWords.Length > 0)
            {
                foreach (var word in NegativeWords)
                {
                    // Length is measured in bytes of the system default encoding, not in
                    // characters. Where each Chinese character takes two bytes, 20 of them make 40
                    // bytes and pass, while 21 make 42 and are rejected.
                    var wordbytes = Encoding.Default.GetBytes(word);
                    if (wordbytes.Length > 40)
                    {
                        negWordOverForty.Add(word);
                    }
                }
            }
            if (ExactNegativeWords != null && ExactNegativeWords.Length > 0)
            {
                foreach (var word in ExactNegativeWords)
                {
                    var wordbytes = Encoding.Default.GetBytes(word);
                    if (wordbytes.Length > 40)
                    {
                        eWordOverForty.Add(word);
                    }
                }
            }
            if (negWordOverForty.Count > 0 || eWordOverForty.Count > 0)
            {
                // Builds one message with a line for each list that holds an over-long word. The
                // dialog then stays open so the user can edit.
                string ddtp = (negWordOverForty.Count > 0 ? "否定关键词中存在超长的关键词\r\n" : "") + (eWordOverForty.Count > 0 ? "精确否定关键词中存在超长的关键词\r\n" : "");
                new MyMessageDialog("提示",ddtp , DialogType.WARNING, MessageBoxButtons.OK).ShowDialog();
                return;
            } 
            if (CurrentPlans != null && CurrentPlans.Count > 0)
            {
                // With more than one plan, the dialog's words are appended to each plan's existing
                // arrays. With exactly one plan, that plan's arrays are replaced by the dialog's
                // lists, including by null when a box is empty.
                bool hasPlan = CurrentPlans.Count > 1;
                foreach (MPlan currentPlan in CurrentPlans)
                {
                    // Fetched before the plan's arrays are changed. The result goes to
                    // DissetNegwords once both arrays are updated.
                    List<MKeyWord> keywords = BKeyWord.GetNegKeywordsAll(aDbkey, NegativeWords, ExactNegativeWords, currentPlan.Planuuid);

                    // When both boxes are empty, the plan is left untouched and no stored keyword
                    // is changed.
                    if (NegativeWords != null || ExactNegativeWords != null)
                    {
                        int negcount = 0;
                        if (currentPlan.NegativeWords != null)
                        {
                            // Empty-string entries are stripped first so negcount matches what
                            // CopyTo copies. For example, existing ["a","","b"] plus new ["c"]
                            // gives nlist ["a","b"], an array of length 3 and the result
                            // ["a","b","c"].
                            List<string> nlist = new List<string>(currentPlan.NegativeWords);
                            nlist.RemoveAll(o => { return o.Equals(string.Empty); });
                            currentPlan.NegativeWords = nlist.ToArray();
                            negcount = nlist.Count;
                        }

                        int negwordc = NegativeWords == null ? 0 : NegativeWords.Length;
                        string[] _negwords = new string[negcount + negwordc];
                        if (hasPlan)
                        {
                            if (currentPlan.NegativeWords != null)
                                currentPlan.NegativeWords.CopyTo(_negwords, 0);
                            // If the left box is empty while there are several plans, the plan
                            // keeps its cleaned array and _negwords is discarded.
                            if (NegativeWords != null)
                            {
                                NegativeWords.CopyTo(_negwords, currentPlan.NegativeWords == null ? 0 : currentPlan.NegativeWords.Length);
                                currentPlan.NegativeWords = _negwords;
                            }

                        }
                        else
                            currentPlan.NegativeWords = NegativeWords;

                        // This block repeats the negative-word merge for the exact lists: strip
                        // empty entries, size the array, then append or replace depending on
                        // hasPlan.
                        int postexcount = 0;
                        if (currentPlan.ExactNegativeWords != null)
                        {
                            List<string> elist = new List<string>(currentPlan.ExactNegativeWords);
                            elist.RemoveAll(o => { return o.Equals(string.Empty); });
                            currentPlan.ExactNegativeWords = elist.ToArray();
                            postexcount = elist.Count;
                        }

                        int positexwordc = ExactNegativeWords == null ? 0 : ExactNegativeWords.Length;
                        string[] _posexwords = new string[postexcount + positexwordc];
                        if (hasPlan)
                        {
                            if (currentPlan.ExactNegativeWords != null)
                                currentPlan.ExactNegativeWords.CopyTo(_posexwords, 0);
                            if (ExactNegativeWords != null)
                            {
                                ExactNegativeWords.CopyTo(_posexwords, currentPlan.ExactNegativeWords == null ? 0 : currentPlan.ExactNegativeWords.Length);
                                currentPlan.ExactNegativeWords = _posexwords;
                            }


                        }
                        else
                        {
                            currentPlan.ExactNegativeWords = ExactNegativeWords;
                        }

                        //计划保存失效的否定关键词
                        DissetNegwords(keywords);
                    }
                }
            }
            // Set before FormClose so ShowKeywords_FormClosed, which runs during the close, sees
            // success.
            isSuccess = true;
            MyTools.FormClose(this);
        }

        //保存失效的否定关键词
        private void DissetNegwords(List<MKeyWord> negkeywords)
        {
            // Sets LocalState to 0 on every keyword passed in and saves them all in one
            // BKeyWord.Update call. An empty or null list skips the update.
            if (negkeywords == null || negkeywords.Count < 1) return;
            //将有效的否定关键词修改为失效
            foreach (MKeyWord keyword in negkeywords)
            {
                keyword.LocalState = 0;
            }
            BKeyWord.Update(aDbkey, negkeywords, null);
        }

        /// <summary>
        /// Trims each line, drops lines that are empty after trimming, applies
        /// MyTools.ReplaceSpace, joins the rest with '\n' and splits them again. For example, ["  x
        /// ", "   ", "y"] becomes "x\ny" and then ["x","y"]. A box with nothing but blanks returns
        /// null, which callers treat as "no words".
        /// </summary>
        string[] getWords(string[] lines)
        {
            string word = "";
            foreach (string item in lines)
            {
                if (!string.IsNullOrEmpty(item.Trim()))
                {
                    word += MyTools.ReplaceSpace(item.Trim()) + '\n';
                }
            }
            word = word.TrimEnd('\n');
            if (!string.IsNullOrEmpty(word))
            {
                return word.Split('\n');
            }
            return null;
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowKeywords_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The result comes only from isSuccess, so closing by any route other than a completed
            // OK gives Cancel.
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
        /// 限制用户输入数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox__KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter goes through the full line checks. Backspace and Delete (127) skip every check
            // so the user can always remove text. Any other character clears this box's warning
            // and is checked against the 40-byte limit.
            var textbox = sender as MyBaseTextBox;
            // Counts non-empty lines only. Comparing this count with Lines.Length further down
            // reveals blank lines.
            var strs = textbox.Text.Split(new string[] { "\r\n" },
                StringSplitOptions.RemoveEmptyEntries);
            string l = (strs.Length >= 0 ? strs.Length : 0).ToString();
            if (e.KeyChar == Convert.ToChar("\r"))
            {
                if (strs.Length > NEGATIVEWORDS_COUNT)
                {
                    e.Handled = true;
                    return;
                }
                // Enter is accepted only when the box has no blank line, including a trailing one.
                // "a\r\nb" gives 2 Lines and 2 entries, so Enter is allowed; "a\r\n" gives Lines
                // ["a",""] but one entry, so Enter is swallowed. This keeps the user from stacking
                // empty lines.
                if (l != "0"
                        && textbox.Lines.Length == strs.Length)
                {
                    // Wrapping with CRLF on both sides makes IndexOf match whole lines only, and
                    // wrapping the whole box the same way lets the first and last lines match too.
                    // For the text "ab\r\nab", the pattern "\r\nab\r\n" is found at 0 and at 4, so
                    // the line is a duplicate.
                    string sstrL = "\r\n" + getLine(textbox.Name) + "\r\n";
                    string sstrR = "";

                    // Runs one BKeyWord query per plan on every Enter. It is evaluated before the
                    // branch because both boxes use it.
                    var containRW = KeyWordsContain(sstrL);
                    if (textbox.Name == textBox_negativeWords.Name)
                    {
                        sstrR = "\r\n" + textBox_negativeWords.Text + "\r\n";
                        var allText = "\r\n" + textBox_exactNegativeWords.Text + "\r\n";
                        //验证本侧输入
                        if (sstrR.IndexOf(sstrL) != sstrR.LastIndexOf(sstrL))
                        {
                            button_ok.Enabled = false;
                            label1_Warning.Text = "列表中存在相同的值，请重新输入！";
                            // Swallowing Enter leaves the caret on the offending line, so the user
                            // corrects it before starting a new one.
                            e.Handled = true;
                            return;
                        }
                        //以本侧为基，判断另一侧
                        if (ValidateLContainsRWords())
                        {
                            button_ok.Enabled = false;
                            label1_Warning.Text = "右侧列表中该值已存在，请重新输入！";
                            e.Handled = true;
                            return;
                        }
                        //与计划内关键词进行判断

                        if (containRW)
                        {
                            button_ok.Enabled = false;
                            label1_Warning.Text = "该账户关键词中该值已存在，请重新输入！";
                            e.Handled = true;
                            return;
                        }
                    }
                    else if (textbox.Name == textBox_exactNegativeWords.Name)
                    {
                        sstrR = "\r\n" + textBox_exactNegativeWords.Text + "\r\n";
                        var allText = "\r\n" + textBox_negativeWords.Text + "\r\n";
                        if (sstrR.IndexOf(sstrL) != sstrR.LastIndexOf(sstrL))
                        {
                            button_ok.Enabled = false;
                            label2_Warning.Text = "列表中存在相同的值，请重新输入！";
                            e.Handled = true;
                            return;
                        }

                        if (ValidateRContainsLWords())
                        {
                            button_ok.Enabled = false;
                            label2_Warning.Text = "左侧列表中该值已存在，请重新输入！";
                            e.Handled = true;
                            return;
                        }
                        if (CurrentPlans != null)
                        {
                            if (containRW)
                            {
                                button_ok.Enabled = false;
                                label2_Warning.Text = "该计划关键词中该值已存在，请重新输入！";
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyChar != Convert.ToChar("\b") && e.KeyChar != (char)127)
            {
                #region//显示验证结果
                if (textbox.Name == textBox_negativeWords.Name)
                {
                    label1_Warning.Text = "";
                }
                else
                {
                    label2_Warning.Text = "";
                }
                // OK is enabled again only when neither box shows a warning.
                if (label1_Warning.Text == "" && label2_Warning.Text == "")
                {
                    button_ok.Enabled = true;
                }
                //限制输入大小
                string s = getLine(textbox.Name);
                int i = Convert.ToInt32(Encoding.Default.GetBytes(e.KeyChar.ToString()).Length);
                byte[] targetBytes = Encoding.Default.GetBytes(s);
                if (targetBytes.Length + i > 40)
                {
                    e.Handled = true;
                }
                #endregion
            }
        }

        /// <summary>
        /// 实时更新条数 实时查重   输入框上方显示验证结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            #region
            // Runs on every edit, including those made by paste and by code. It caps the line
            // count, refreshes the counter label, and rechecks the caret's line to set this box's
            // warning and the OK button.
            DateTime now = DateTime.Now;
            Console.WriteLine(now.ToLongDateString());
            var txt = sender as MyBaseTextBox;
            var strs = txt.Text.Split(new string[] { "\r\n" },
                StringSplitOptions.RemoveEmptyEntries);
            if (strs.Length > NEGATIVEWORDS_COUNT)
            {
                // Removes everything from the last CRLF onward, which drops the final line.
                // Setting Text raises TextChanged again, so a paste of 105 lines with a limit of
                // 100 keeps trimming one line per pass until it fits.
                txt.Text = txt.Text.Remove(txt.Text.LastIndexOf("\r\n"));
            }
            int j = 0;
            //实时更新计数
            foreach (var w in txt.Lines)
            {
                // The counter counts lines with any character, so a line of spaces counts, while a
                // fully empty line does not.
                if (!string.IsNullOrEmpty(w))
                {
                    j++;
                }
            }
            if (txt.Name == textBox_negativeWords.Name)
            {
                label_NegativeWords_top.Text = AppLanguage.ShowKeywords_Label_NegativeWords_top + j + "/" + NEGATIVEWORDS_COUNT;
            }
            else if (txt.Name == textBox_exactNegativeWords.Name)
            {
                label_exactNegativeWords_top.Text = AppLanguage.ShowKeywords_Label_exactNegativeWords_top + j + "/" + NEGATIVEWORDS_COUNT;
            }
            if (strs.Length > 0)
            {
                //判断插入值是否符合条件
                string sstrL = "\r\n" + getLine(txt.Name) + "\r\n";
                string sstrR = "";

                var containRW = KeyWordsContain(sstrL);

                if (txt.Name == textBox_negativeWords.Name)
                {
                    sstrR = "\r\n" + textBox_negativeWords.Text + "\r\n";
                    var allText = "\r\n" + textBox_exactNegativeWords.Text + "\r\n";
                    // In the left box a blank caret line never counts as a duplicate. The checks
                    // run in order — own list, other list, plan keywords — and only the first hit
                    // is shown.
                    if (sstrR.IndexOf(sstrL) != sstrR.LastIndexOf(sstrL) && (!string.IsNullOrEmpty(sstrL.Replace("\r\n", ""))))
                    {
                        button_ok.Enabled = false;
                        label1_Warning.Text = "列表中存在相同的值，请重新输入！";
                    }
                    else if (ValidateLContainsRWords())
                    {
                        button_ok.Enabled = false;
                        label1_Warning.Text = "右侧列表中该值已存在，请重新输入！";
                    }
                    else if (CurrentPlans != null && containRW != false)
                    {
                        button_ok.Enabled = false;
                        label1_Warning.Text = "该计划关键词中该值已存在，请重新输入！";
                    }
                    else
                    {
                        button_ok.Enabled = true;
                        label1_Warning.Text = "";
                    }
                }
                else if (txt.Name == textBox_exactNegativeWords.Name)
                {
                    sstrR = "\r\n" + textBox_exactNegativeWords.Text + "\r\n";
                    var allText = "\r\n" + textBox_negativeWords.Text + "\r\n";
                    if (sstrR.IndexOf(sstrL) != sstrR.LastIndexOf(sstrL))
                    {
                        button_ok.Enabled = false;
                        label2_Warning.Text = "列表中存在相同的值，请重新输入！";
                    }
                    else if (ValidateRContainsLWords())
                    {
                        button_ok.Enabled = false;
                        label2_Warning.Text = "左侧列表中该值已存在，请重新输入！";
                    }
                    else if (CurrentPlans != null && containRW != false)
                    {
                        button_ok.Enabled = false;
                        label2_Warning.Text = "该计划关键词中该值已存在，请重新输入！";
                    }
                    else
                    {
                        button_ok.Enabled = true;
                        label2_Warning.Text = "";
                    }
                }
            }
            else
            {
                // With an empty box, only this box's warning is cleared and OK is enabled.
                if (txt.Name == textBox_negativeWords.Name)
                {
                    button_ok.Enabled = true;
                    label1_Warning.Text = "";
                }
                else if (txt.Name == textBox_exactNegativeWords.Name)
                {
                    button_ok.Enabled = true;
                    label2_Warning.Text = "";
                }
            }
            Console.WriteLine(DateTime.Now.ToLongDateString());
            #endregion
        }

        //验证右侧是否包含左侧列表中存在的值
        bool ValidateRContainsLWords()
        {
            // Drops empty entries, then returns true when any right-box line also appears in the
            // left box.
            var leftW = new List<string>(textBox_negativeWords.Text.Split(new string[] { "\r\n" },
                StringSplitOptions.RemoveEmptyEntries));
            var rightW = new List<string>(textBox_exactNegativeWords.Text.Split(new string[] { "\r\n" },
                StringSplitOptions.RemoveEmptyEntries));
            return rightW.FindAll(a => { return leftW.Contains(a); }).Count > 0;
        }

        //验证左侧是否包含右侧列表中存在的值
        bool ValidateLContainsRWords()
        {
            // Uses Lines as they are, so empty lines also take part in this comparison.
            var leftW = new List<string>(textBox_negativeWords.Lines);
            var rightW = new List<string>(textBox_exactNegativeWords.Lines);
            return leftW.FindAll(a => { return rightW.Contains(a); }).Count > 0;
        }

        /// <summary>
        /// 获取当前所在行
        /// </summary>
        /// <returns></returns>
        string getLine(string name)
        {
            // Takes the text from the start of the caret's line up to the caret. LastIndexOf('\n')
            // plus 1 gives the line start, which is 0 when there is no newline before the caret.
            // For "ab\r\ncd" with the caret at 6, s is 4 and the result is "cd". Text after the
            // caret is ignored.
            int s = 0; string str = "";

            if (name == textBox_negativeWords.Name)
            {
                s = textBox_negativeWords.Text.Substring(0, textBox_negativeWords.SelectionStart).LastIndexOf('\n') + 1;
                str = textBox_negativeWords.Text.Substring(s, textBox_negativeWords.SelectionStart - s);
            }
            else if (name == textBox_exactNegativeWords.Name)
            {
                s = textBox_exactNegativeWords.Text.Substring(0, textBox_exactNegativeWords.SelectionStart).LastIndexOf('\n') + 1;
                str = textBox_exactNegativeWords.Text.Substring(s, textBox_exactNegativeWords.SelectionStart - s);
            }
            return MyTools.ReplaceSpace(str.Trim());
        }

        /// <summary>
        /// 清空本行
        /// </summary>
        void ClearLine(string name)
        {
            // Deletes from the start of the caret's line up to the caret and keeps the text after
            // it. The caret is then put back at the line start.
            int s = 0, i = 0;
            if (name == textBox_negativeWords.Name)
            {
                i = textBox_negativeWords.SelectionStart;
                s = textBox_negativeWords.Text.Substring(0, i).LastIndexOf('\n') + 1;
                textBox_negativeWords.Text = textBox_negativeWords.Text.Substring(0, s)
                + textBox_negativeWords.Text.Substring(i,
                textBox_negativeWords.Text.Length - i);
                textBox_negativeWords.SelectionStart = s;
            }
            else if (name == textBox_exactNegativeWords.Name)
            {
                i = textBox_exactNegativeWords.SelectionStart;
                s = textBox_exactNegativeWords.Text.Substring(0, i).LastIndexOf('\n') + 1;
                textBox_exactNegativeWords.Text = textBox_exactNegativeWords.Text.Substring(0, s)
                + textBox_exactNegativeWords.Text.Substring(i, textBox_exactNegativeWords.Text.Length - i);
                textBox_exactNegativeWords.SelectionStart = s;
            }

        }

        /// <summary>
        /// 计划关键词中是否包含插入值
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        bool KeyWordsContain(string word)
        {
            // Receives the CRLF-wrapped line built by its callers and asks BKeyWord for a count in
            // each plan. It stops at the first plan with a count above zero and returns false when
            // there are no plans.
            bool a = false;
            if (CurrentPlans != null && CurrentPlans.Count > 0)
            {
                foreach (var t in CurrentPlans)
                {
                    int i = BKeyWord.GetPlanKeywordsCount(aDbkey, word, t.Planuuid);
                    if (i > 0)
                    {
                        a = true;
                        break;
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// Shared by both boxes: Ctrl+A selects the whole box.
        /// </summary>
        private void textBox_negativeWords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                TextBox _sender = sender as TextBox;
                _sender.SelectAll();
            }
        }
    }
}
