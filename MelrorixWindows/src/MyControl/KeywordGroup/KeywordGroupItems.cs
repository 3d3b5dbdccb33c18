using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melrorix.Windows.MyControl.Group.Model;

namespace Melrorix.Windows.MyControl.KeywordGroup
{
    /// <summary>
    /// One core-word row of the keyword grouping's first step: its number, the core word, add and
    /// remove buttons; dragging the number moves the row (MyGroupKeyword1 renumbers the rows).
    /// </summary>
    public class KeywordGroupItem1 : UserControl
    {
        public delegate void Method_Remove(Control item);
        public delegate void Method_Add(Control item);
        public delegate void Method_Mouse_Down(Control c, Point e);
        public delegate void Method_Mouse_Up(Control c, MouseEventArgs e);
        public delegate void Method_Mouse_Move(Control c, MouseEventArgs e);
        public delegate void Method_Textbox_Leave(object sender, EventArgs e);

        public event Method_Remove Remove_Event;
        public event Method_Add Add_Event;
        public event Method_Mouse_Down Mouse_Down_Event;
        public event Method_Mouse_Up Mouse_Up_Event;
        public event Method_Mouse_Move Mouse_Move_Event;
        public event Method_Textbox_Leave Textbox_Leave_Event;

        private readonly Label label_index = new Label { Location = new Point(0, 6), Size = new Size(30, 20), Cursor = Cursors.SizeAll, TextAlign = ContentAlignment.MiddleCenter };
        private readonly TextBox textBox_value = new TextBox { Location = new Point(34, 4), Width = 160 };
        private readonly Button button_add = new Button { Text = "+", Location = new Point(200, 3), Size = new Size(24, 23) };
        private readonly Button button_remove = new Button { Text = "-", Location = new Point(228, 3), Size = new Size(24, 23) };
        private int index;

        public KeywordGroupItem1()
        {
            Controls.AddRange(new Control[] { label_index, textBox_value, button_add, button_remove });
            button_add.Click += (s, e) => { if (Add_Event != null) Add_Event(this); };
            button_remove.Click += (s, e) => { if (Remove_Event != null) Remove_Event(this); };
            textBox_value.Leave += (s, e) => { if (Textbox_Leave_Event != null) Textbox_Leave_Event(s, e); };
            label_index.MouseDown += (s, e) => { if (Mouse_Down_Event != null) Mouse_Down_Event(this, new Point(-e.X - label_index.Left, -e.Y - label_index.Top)); };
            label_index.MouseUp += (s, e) => { if (Mouse_Up_Event != null) Mouse_Up_Event(this, e); };
            label_index.MouseMove += (s, e) => { if (Mouse_Move_Event != null) Mouse_Move_Event(this, e); };
        }

        /// <summary>The row's 1-based place; it also sets where the row stands and the text box's Tag.</summary>
        public int Index
        {
            get { return index; }
            set
            {
                index = value;
                label_index.Text = value.ToString();
                textBox_value.Tag = value;
                Top = (value - 1) * Height;
            }
        }

        /// <summary>The core word entered.</summary>
        public string Value
        {
            get { return textBox_value.Text.Trim(); }
        }
    }

    /// <summary>
    /// One group row of the keyword grouping's second step: the group's name and keywords; the
    /// keywords checked in its list can be moved to another group through its menu.
    /// </summary>
    public class KeywordGroupItem2 : UserControl
    {
        public delegate void MethodControlHide(KeywordGroupItem2 control);
        public delegate void MethodMenuItem(string groupname, List<string> keys);

        public event MethodControlHide ControlHide_Click;
        public event MethodMenuItem MenuItem_Chick;

        private readonly CheckBox checkBox_use = new CheckBox { Location = new Point(4, 8), Size = new Size(16, 16), Checked = true, Visible = false };
        private readonly Label label_name = new Label { Location = new Point(24, 9), AutoSize = true, Cursor = Cursors.Hand };
        private readonly Button button_move = new Button { Text = "移动到", Location = new Point(260, 4), Size = new Size(60, 23) };
        private readonly CheckedListBox list_keys = new CheckedListBox { Location = new Point(24, 32), Size = new Size(300, 120), Visible = false, CheckOnClick = true };
        private readonly ContextMenuStrip menu_groups = new ContextMenuStrip();
        private string groupName = string.Empty;

        public KeywordGroupItem2()
        {
            Controls.AddRange(new Control[] { checkBox_use, label_name, button_move, list_keys });
            label_name.Click += (s, e) => ThisShow = !ThisShow;
            button_move.Click += (s, e) => menu_groups.Show(button_move, new Point(0, button_move.Height));
        }

        public int Index { get; set; }

        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; ShowName(); }
        }

        /// <summary>Whether the row's keyword list is open; opening it closes the others.</summary>
        public bool ThisShow
        {
            get { return list_keys.Visible; }
            set
            {
                list_keys.Visible = value;
                Height = value ? 160 : 35;
                if (value && ControlHide_Click != null) ControlHide_Click(this);
            }
        }

        /// <summary>Shows the box that decides whether the group is kept when saving (the ungrouped row).</summary>
        public void SetVisible(bool visible)
        {
            checkBox_use.Visible = visible;
            checkBox_use.Checked = !visible;
        }

        public void AddKeys(List<string> keys)
        {
            foreach (string key in keys)
            {
                if (!list_keys.Items.Contains(key)) list_keys.Items.Add(key);
            }
            ShowName();
        }

        /// <summary>The other groups, as the targets of the move menu.</summary>
        public void SetMenuKey(List<GKWord> groups)
        {
            menu_groups.Items.Clear();
            foreach (GKWord g in groups.Where(g => g.GroupName != groupName))
            {
                string target = g.GroupName;
                menu_groups.Items.Add(target, null, (s, e) => MoveChecked(target));
            }
        }

        private void MoveChecked(string target)
        {
            List<string> keys = list_keys.CheckedItems.Cast<string>().ToList();
            if (keys.Count == 0) return;
            foreach (string key in keys) list_keys.Items.Remove(key);
            ShowName();
            if (MenuItem_Chick != null) MenuItem_Chick(target, keys);
        }

        private void ShowName()
        {
            label_name.Text = string.Format("{0}（{1}）", groupName, list_keys.Items.Count);
        }

        /// <summary>The group and all its keywords.</summary>
        public GKWord GetGKWord()
        {
            return new GKWord { Index = Index, GroupName = groupName, ListKeyWord = list_keys.Items.Cast<string>().ToList() };
        }

        /// <summary>The group if it is kept when saving, else null.</summary>
        public GKWord GetGKWordUse()
        {
            if (checkBox_use.Visible && !checkBox_use.Checked) return null;
            return GetGKWord();
        }
    }
}
