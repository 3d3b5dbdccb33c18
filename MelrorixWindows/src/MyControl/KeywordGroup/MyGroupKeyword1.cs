/*
 * Collects keywords one per line in the left text box and lets the user define group core words in
 * KeywordGroupItem1 rows stacked in panel_group, then GroupListKeyWord combines both into a list
 * of GKWord groups. Rows are created through Control_Add (three on Load), deleted through
 * Control_Remove and reordered by dragging, and the Mouse_* handlers rewrite each row's Index as
 * it moves. ControlIndex counts the rows and decides the add button's Tag and Location. Keyboard
 * input is filtered in KeyPress and trimmed in TextChanged, which also reports through
 * SetUsable_Click whether any keyword exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Melrorix.MyControl;
using Melrorix.Windows.MyControl.Group.Model;
using Melrorix.Windows.Properties;
using Melrorix.Language;
using System.Text.RegularExpressions;
using System.Text;

namespace Melrorix.Windows.MyControl.KeywordGroup
{
    public partial class MyGroupKeyword1 : UserControl
    {
        public delegate void SetUsable(bool value);

        /// <summary>
        /// Called from txt_Keyword_TextChanged with false when the box has no non-blank line and
        /// true otherwise; it is invoked without a null check, so it must be assigned before the
        /// text first changes.
        /// </summary>
        public SetUsable SetUsable_Click;
        // 正在添加Control的索引
        private int ControlIndex = 0;
        /// <summary>
        /// KeyPress rejects a keystroke when the caret's line, up to the caret, already contains
        /// any of these half-width or full-width punctuation characters.
        /// </summary>
        private Regex wordReg = new Regex(@"\||｜|\^|\$|\?|？|［|］|\[|\]|\{|｛|\}|｝|\\|＼|￥|,|，|；|;|@|＠|。|：|:|！|!|、|\?|'|‘|’|“|”|\x22|=|【|】|<|>|＜|＞|《|》|~|～|•");

        /// <summary>  
        /// 实现鼠标拖拽(当前鼠标位置)  
        /// </summary>  
        System.Drawing.Point mouse_offset;
        /// <summary>
        /// Height of one row slot, also used to place the add button below the rows and to turn a
        /// dragged row's Y into a 1-based position.
        /// </summary>
        private readonly int Control_Height = 28;
        
        public MyGroupKeyword1()
        {
            // LanguageUpdate runs after InitializeComponent so the localized texts replace the
            // designer's texts.
            this.InitializeComponent();
            LanguageUpdate();
        }

        private void LanguageUpdate()
        {
            label_first.Text = AppLanguage.MyGroupKeyword1_Label_InputContent;
            label_second.Text = AppLanguage.MyGroupKeyword1_Label_DivideKeyword;
            label_Show.Text = AppLanguage.MyGroupKeyword1_Label_Show;
            label_CoreKeyword.Text = AppLanguage.MyGroupKeyword1_Label_CoreKeyword;
            lbl_sort.Text = AppLanguage.MyGroupKeyword1_Label_sort;
            lbl_Prompt.Text = AppLanguage.MyGroupKeyword1_Label_Prompt;
            checkBox_onlygroup.Text = AppLanguage.MyGroupKeyword1_Checkbox_Onlygroup;
            button_addcontrol.Text = AppLanguage.MyGroupKeyword1_Button_addcontrol;
        }

        /// <summary>
        /// 返回分组集合
        /// </summary>
        /// <returns></returns>
        public List<GKWord> GroupListKeyWord()
        {
            // Builds one group per distinct non-empty core word, fills each with matching keywords
            // in priority order, and appends the leftovers as an ungrouped group.
            List<GKWord> groupName = new List<GKWord>();
            int i = 1;

            foreach (Control c in this.panel_group.Controls)
            {
                if (c.GetType() == typeof(KeywordGroupItem1))
                {
                    KeywordGroupItem1 item = (KeywordGroupItem1)c;
                    if (!string.IsNullOrEmpty(item.Value))
                    {
                        // Core words with the same text become one group, which keeps the
                        // smallest item Index among them.
                        GKWord group = groupName.Find(M => M.GroupName == item.Value);
                        if (group == null)
                        {
                            group = new GKWord();
                            group.GroupName = item.Value;
                            group.Index = item.Index;
                            groupName.Add(group);
                        }
                        else if (item.Index < group.Index)
                        {
                            group.Index = item.Index;
                        }
                    }
                }
            }

            // Groups are sorted by the KeywordGroupItem1.Index set by dragging, and Index is then
            // reassigned from 1 in that order.
            groupName.Sort((A, B) => A.Index.CompareTo(B.Index));
            foreach (GKWord g in groupName)
            {
                // Renumbers the sorted groups to 1, 2, 3…, so stored row indexes 2 and 5 become 1
                // and 2.
                g.Index = i++;
            }


            // Keywords are trimmed and deduplicated, so "a" and " a " give one entry; kws is the
            // pool that groups claim from, and allKws keeps whatever no group has matched.
            List<string> kws = new List<string>();
            List<string> allKws = new List<string>();
            foreach (string s in this.txt_Keyword.Lines)
            {
                if (!string.IsNullOrEmpty(s.Trim()) && !kws.Contains(s.Trim()))
                {
                    kws.Add(s.Trim());
                    allKws.Add(s.Trim());
                }
            }

            for (int index = 0; index < kws.Count; index++)
            {
                if (string.IsNullOrEmpty(kws[index]))
                {
                    kws.Remove(kws[index]);
                }
            }

            for (int index = 0; index < allKws.Count; index++)
            {
                if (string.IsNullOrEmpty(allKws[index]))
                {
                    allKws.Remove(allKws[index]);
                }
            }

            foreach (GKWord w in groupName)
            {
                if (!string.IsNullOrEmpty(w.GroupName))
                {
                    // Matching is a case-insensitive substring test with the core word escaped, so
                    // core word "shoe" matches "Red Shoes" and characters such as "." are literal.
                    Regex reg = new Regex(Regex.Escape(w.GroupName), RegexOptions.IgnoreCase);
                    int kIndex;
                    string kv;
                    for (kIndex = 0; kIndex < kws.Count; kIndex++)
                    {
                        kv = kws[kIndex];
                        if (!string.IsNullOrEmpty(kv) && reg.IsMatch(kv) && !w.ListKeyWord.Contains(kv))
                        {
                            w.ListKeyWord.Add(kv);

                            if (allKws.Contains(kv))
                            {
                                allKws.Remove(kv);
                            }
                            // With the checkbox checked, a claimed keyword leaves the pool so
                            // groups later in the order cannot take it; kIndex is stepped back
                            // because Remove shifts the next keyword into the current slot.
                            if (this.checkBox_onlygroup.Checked)
                            {
                                kws.Remove(kv);
                                kIndex--;
                            }
                        }
                    }
                }
            }

            // Keywords matched by no group are collected into one extra group appended after all
            // core-word groups.
            if (allKws.Count > 0)
            {
                GKWord g = new GKWord();
                g.GroupName = AppErrors.MyGroupKeyword1_UnGrouped_Var;
                g.ListKeyWord.AddRange(allKws);
                groupName.Add(g);
            }

            return groupName;
        }


        private void txt_Keyword_TextChanged(object sender, EventArgs e)
        {
            int maxNumber = 1000;
            int number = 0;

            // 限制单行文字的长度
            LimitWordLength();

            // Only non-blank lines are counted, so blank lines do not use up the 1000 limit.
            foreach (string s in this.txt_Keyword.Lines)
            {
                if (!string.IsNullOrEmpty(s.Trim()))
                {
                    ++number;
                }

            }

            this.label_Show.Text = string.Format(AppErrors.MyGroupKeyword1_PutKeyword_Var, number, maxNumber);

            if (number <= 0)
            {
                SetUsable_Click(false);
                return;
            }
            SetUsable_Click(true);

            // 限制行数为1000行
            if (number > maxNumber)
            {
                // Lines holds at least number entries, so copying the first 1000 is in range;
                // setting Lines fires TextChanged again and the recount then stays at or below
                // 1000.
                MessageBox.Show(string.Format(AppErrors.MyGroupKeyword1_MostKeyword_Var, maxNumber));
                string[] strs = new string[maxNumber];
                System.Array.Copy(this.txt_Keyword.Lines, strs, maxNumber);
                this.txt_Keyword.Lines = strs;
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Removes the hint bar from panel_container so the docked group panel fills the freed
            // space.
            this.panel_container.Controls.Remove(this.panel_message);
        }

        private void button_add_control_Click(object sender, EventArgs e)
        {
            Control_Add(this.button_addcontrol);
        }

        private void MyGroupKeyword1_Load(object sender, EventArgs e)
        {
            // The add button's Tag starts at "1", so the three rows get indexes 1, 2 and 3.
            for (int i = 0; i < 3; i++)
            {
                Control_Add(this.button_addcontrol);
            }
        }

        public class KeywordLength
        {
            public int LesserThan_5 { get; set; }
            public int Length_5To6 { get; set; }
            public int Length_7 { get; set; }
            public int Length_8 { get; set; }
            public int GreaterThan_8 { get; set; }
        }

        /// <summary>
        /// 移除控件
        /// </summary>
        /// <param name="item"></param>
        public void Control_Remove(Control item)
        {
            // Counts only KeywordGroupItem1 rows and refuses to delete the last remaining one.
            int number = 0;

            foreach (Control c in this.panel_group.Controls)
            {
                if (c.GetType() == typeof(KeywordGroupItem1))
                {
                    number++;
                }
            }

            if (number == 1)
            {
                // 不可以为空
                MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Warning, "分组核心词不可以为空", DialogType.WARNING, MessageBoxButtons.OK);
                return;
            }
            // The removed row is already out of Controls, so only the rows after it are shifted;
            // removing 2 from 1..4 turns 3 and 4 into 2 and 3.
            this.panel_group.Controls.Remove(item);
            if (item.GetType() == typeof(KeywordGroupItem1))
            {
                KeywordGroupItem1 item1 = item as KeywordGroupItem1;

                foreach (Control c in this.panel_group.Controls)
                {
                    if (c.GetType() == typeof(KeywordGroupItem1))
                    {
                        KeywordGroupItem1 t = (KeywordGroupItem1)c;
                        if (t.Index >= item1.Index)
                        {
                            t.Index -= 1;
                        }
                    }
                }
            }
            // Keeps ControlIndex equal to the row count before the add button is moved up one
            // slot.
            ControlIndex--;
            initializationControl();
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void initializationControl()
        {
            // Clamps every row Index into 1..Controls.Count-1; Controls also holds the add button,
            // so the upper bound equals the number of rows.
            foreach (Control c in this.panel_group.Controls)
            {
                if (c.GetType() == typeof(KeywordGroupItem1))
                {
                    KeywordGroupItem1 item1 = (KeywordGroupItem1)c;
                    if (item1.Index >= this.panel_group.Controls.Count)
                    {
                        item1.Index = this.panel_group.Controls.Count - 1;
                    }
                    else if (item1.Index <= 1)
                    {
                        item1.Index = 1;
                    }
                    else
                    {
                        item1.Index = item1.Index;
                    }
                }
            }
            // Tag carries the index a row added from the button will receive, one past the last
            // row.
            this.button_addcontrol.Tag = ControlIndex + 1;
            this.button_addcontrol.Location = new Point(0, ControlIndex * Control_Height);
        }

        /// <summary>
        /// 新增控件
        /// </summary>
        /// <param name="control"></param>
        public void Control_Add(Control control)
        {
            // Controls includes the add button, so adding stops once 10 rows exist.
            if (this.panel_group.Controls.Count > 10)
            {
                return;
            }

            KeywordGroupItem1 item1 = new KeywordGroupItem1();
            // Each row reports remove, insert, drag and text-leave back to this control; Add_Event
            // passes the row itself so the new row is inserted at that row's position.
            item1.Remove_Event += new KeywordGroupItem1.Method_Remove(Control_Remove);
            item1.Add_Event += new KeywordGroupItem1.Method_Add(Control_Add);
            item1.Mouse_Down_Event += new KeywordGroupItem1.Method_Mouse_Down(Mouse_Down_Event);
            item1.Mouse_Up_Event += new KeywordGroupItem1.Method_Mouse_Up(Mouse_Up_Event);
            item1.Mouse_Move_Event += new KeywordGroupItem1.Method_Mouse_Move(Mouse_Move_Event);
            item1.Textbox_Leave_Event += new KeywordGroupItem1.Method_Textbox_Leave(this.txt_Leave);
            item1.Height = Control_Height;
            item1.Width = this.panel_group.Size.Width;

            // Inserting from a row: the new row takes that row's index and every existing row at
            // or after it moves down one, so inserting at 2 among 1..3 turns 2 and 3 into 3 and 4.
            if (control.GetType() == typeof(KeywordGroupItem1))
            {
                KeywordGroupItem1 t = (KeywordGroupItem1)control;
                int index = t.Index;
                item1.Index = index;

                foreach (Control c in this.panel_group.Controls)
                {
                    if (c.GetType() == typeof(KeywordGroupItem1))
                    {
                        KeywordGroupItem1 item2 = (KeywordGroupItem1)c;
                        if (item2.Index >= index)
                        {
                            item2.Index += 1;
                        }
                    }
                }
            }
            else
            {
                // Adding from the button appends at the end; Tag is the string "1" at first and an
                // int afterwards, and Convert.ToInt32 accepts both.
                item1.Index = Convert.ToInt32(control.Tag);
            }

            this.panel_group.Controls.Add(item1);
            ControlIndex++;
            this.button_addcontrol.Tag = ControlIndex + 1;
            this.button_addcontrol.Location = new Point(0, ControlIndex * Control_Height);

        }

        private void txt_Leave(object sender,EventArgs e)
        {
            // Warns when another row already has the same core word; a row whose Index equals the
            // text box Tag is skipped so the box is not compared with its own row. The text is
            // kept and only the caret moves to its end.
            TextBox tb = (TextBox)sender;
            foreach (Control c in this.panel_group.Controls)
            {
                if (c.GetType() == typeof(KeywordGroupItem1))
                {
                    KeywordGroupItem1 index = (KeywordGroupItem1)c;
                    if (!string.IsNullOrEmpty(index.Value) && tb.Text.Equals(index.Value) && index.Index != Convert.ToInt32(tb.Tag))
                    {
                        MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Warning, "分组核心词不能重复", DialogType.WARNING, MessageBoxButtons.OK);
                        tb.SelectionStart = tb.Text.Length;
                        return;
                    }
                }
            }
        }

        private void Mouse_Down_Event(Control  c, Point e)
        {
            // Stores the pointer offset reported by the row and brings the row to the front so it
            // draws above the others while dragged.
            mouse_offset = new Point(e.X, e.Y);
            c.BringToFront();
        }

        private void Mouse_Up_Event(Control c, MouseEventArgs e)
        {
            // When the drag ends, the indexes are clamped and the add button is placed again.
            initializationControl();
        }

        private void Mouse_Move_Event(Control c, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // MousePosition is in screen coordinates; after adding the stored offset it is
                // converted to the panel's client space, and X is forced to 0 so rows only move
                // vertically.
                Point mouse = MousePosition;
                mouse.Offset(mouse_offset.X, mouse_offset.Y);

                mouse = c.Parent.PointToClient(mouse);
                mouse.X = 0;
                c.Location = mouse;

                if (c.GetType() == typeof(KeywordGroupItem1))
                {
                    KeywordGroupItem1 item = (KeywordGroupItem1)c;
                    int beforeIndex = item.Index;
                    // The new position follows the row's vertical centre: with a height of 28, Y =
                    // 45 gives (45 + 14) / 28 + 1 = 3.
                    int afterIndex = (c.Location.Y + Control_Height / 2) / Control_Height + 1;
                    if (beforeIndex == afterIndex)
                    {
                        return;
                    }
                    // 刷新循序
                    ReinstallIndex(item, beforeIndex, afterIndex);
                }
            }
        }

        /// <summary>
        /// Moves row ki from position index to position number and shifts the rows between them;
        /// moving 4 up to 2 turns rows 2 and 3 into 3 and 4, and moving 1 down to 3 turns rows 2
        /// and 3 into 1 and 2. The range tests exclude ki itself.
        /// </summary>
        private void ReinstallIndex(KeywordGroupItem1 ki, int index, int number)
        {
            // 拖动向上
            if (index > number)
            {
                foreach (Control c in this.panel_group.Controls)
                {
                    if (c.GetType() == typeof(KeywordGroupItem1))
                    {
                        KeywordGroupItem1 item = (KeywordGroupItem1)c;
                        if (item.Index >= number && item.Index < index)
                        {
                            item.Index += 1;
                        }
                    }

                }
            }
            else if (index < number)
            {
                foreach (Control c in this.panel_group.Controls)
                {
                    if (c.GetType() == typeof(KeywordGroupItem1))
                    {
                        KeywordGroupItem1 item = (KeywordGroupItem1)c;
                        if (item.Index <= number && item.Index > index)
                        {
                            item.Index -= 1;
                        }
                    }

                }
            }

            ki.Index = number;
        }

        private void checkBox_onlygroup_CheckedChanged(object sender, EventArgs e)
        {
            // The drag hint and priority note are shown only while the one-group-per-keyword
            // option is checked.
            if (this.checkBox_onlygroup.Checked)
            {
                this.lbl_Prompt.Visible = true;
                this.lbl_sort.Visible = true;
            }
            else
            {
                this.lbl_Prompt.Visible = false;
                this.lbl_sort.Visible = false;
            }
        }

        private void txt_Keyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)//这里是判断是否Ctrl+A是否被按下
            {

                // The sender is the keyword box, since this handler is attached only to
                // txt_Keyword.
                TextBox txtInput = sender as TextBox;

                txtInput.SelectAll();//如果被按下则全选

            }

        }

        /// <summary>
        /// Returns the caret's line from its start up to the caret; for text "ab\ncd" with the
        /// caret at 4, pos is 3 and the result is "c".
        /// </summary>
        string getLine(MyBaseTextBox box)
        {
            int pos = 0;
            string result = "";
            pos = box.Text.Substring(0, box.SelectionStart).LastIndexOf('\n') + 1;
            result = box.Text.Substring(pos, box.SelectionStart - pos);
            return result;
        }

        /// <summary>
        /// 限制单行文字的长度不可以超过40个字符
        /// </summary>
        private void LimitWordLength()
        {
            try
            {
                // Checks only the caret's line, measuring it in Encoding.Default bytes after
                // trimming brackets and double quotes from its ends.
                int iSelect = this.txt_Keyword.SelectionStart;

                int line = this.txt_Keyword.GetLineFromCharIndex(iSelect);

                List<string> strNewKeyWords = new List<string>(this.txt_Keyword.Lines);

                if (strNewKeyWords.Count == 0)
                {
                    return;
                }

                string s = strNewKeyWords[line].Trim(new char[] { '[', ']', '"' });

                int nBytes = Encoding.Default.GetBytes(s).Length;

                if (nBytes > 40)
                {
                    byte[] bsts = Encoding.Default.GetBytes(s);
                    byte[] temp = new byte[40];
                    Array.Copy(bsts, 0, temp, 0, 40);
                    // Keeps the first 40 bytes; a multi-byte character cut at the boundary can
                    // decode as '?', and any '?' at the ends is trimmed away.
                    strNewKeyWords[line] = Encoding.Default.GetString(temp).Trim(new char[] { '?' });
                    // Setting Text fires TextChanged again, which comes back here, but the
                    // shortened line is now within 40 bytes so the cycle ends.
                    this.txt_Keyword.Text = string.Join("\n", strNewKeyWords.ToArray());
                    int lineStrLen = 0;
                    for (int index = 0; index <= line; index++)
                    {
                        lineStrLen += strNewKeyWords[index].Length;
                    }
                    this.txt_Keyword.SelectionStart = lineStrLen + line;
                }
            }
            catch
            {

            }
        }

        private void txt_Keyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            MyBaseTextBox textbox = sender as MyBaseTextBox;

            string[] strs = textbox.Lines;

            // Enter is refused once the box has 1000 lines, and also when the caret's line is
            // blank up to the caret, so Enter cannot add empty lines.
            if (e.KeyChar == '\r')
            {
                if (strs.Length >= 1000)
                {
                    e.Handled = true;
                    return;
                }

                // 回车符型时空字符串
                if (getLine(textbox).Trim() == "")
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyChar != 8 && e.KeyChar != 127)
            {
                // 正则表达式匹配字符
                if (strs.Length > 1000)
                {
                    e.Handled = true;
                }

                // A keystroke is refused while the caret's line already contains a restricted
                // character.
                if (wordReg.IsMatch(getLine(textbox)))
                {
                    e.Handled = true;
                    return;
                }

                // Refuses a character when it would take the line before the caret past 40
                // Encoding.Default bytes; square brackets are left out of the count.
                string txt = getLine(textbox).Replace("[", "").Replace("]", "");
                int currBytes = Encoding.Default.GetBytes(e.KeyChar.ToString()).Length;
                byte[] currentByte = Encoding.Default.GetBytes(txt);
                if (currentByte.Length + currBytes > 40)
                {
                    e.Handled = true;
                }

            }



        }

    }
}
