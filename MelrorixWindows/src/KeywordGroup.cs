using System;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.Language;
using Melrorix.MyControl;
using Melrorix.Windows.MyControl.KeywordGroup;

namespace Melrorix.Windows
{
    /// <summary>
    /// 关键词分组: page one (MyGroupKeyword1) takes the keywords and the core words, page two
    /// (MyGroupKeyword2) shows the groups, exports them or saves them to an account (KeywordGroup2).
    /// Next is usable once page one holds a keyword; on page two it goes back.
    /// </summary>
    public class KeywordGroup : MyDialogForm
    {
        private readonly MyGroupKeyword1 page1 = new MyGroupKeyword1();
        private readonly MyGroupKeyword2 page2 = new MyGroupKeyword2();
        private readonly MyButton button_next = new MyButton();

        public KeywordGroup()
        {
            HeaderText = AppLanguage.KeywordGroup_Head;
            CloseButton = true;
            ClientSize = new Size(670, HeaderHeight + 424 + 41);
            page1.Dock = DockStyle.Fill;
            page2.Dock = DockStyle.Fill;
            page2.Visible = false;
            Panel bottom = new Panel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 40;
            button_next.Text = AppLanguage.Btn_Down;
            button_next.Bounds = new Rectangle(ClientSize.Width - 170, 8, 72, 24);
            button_next.Enabled = false;
            button_next.Click += button_next_Click;
            MyButton cancel = new MyButton();
            cancel.Text = AppLanguage.Btn_Cancel;
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Bounds = new Rectangle(ClientSize.Width - 88, 8, 72, 24);
            bottom.Controls.AddRange(new Control[] { button_next, cancel });
            // page one calls this on every change of its keyword box.
            page1.SetUsable_Click = value => button_next.Enabled = value;
            Controls.AddRange(new Control[] { page1, page2, bottom });
            CancelButton = cancel;
        }

        private void button_next_Click(object sender, EventArgs e)
        {
            if (page1.Visible)
            {
                page2.SetGroupKeys(page1.GroupListKeyWord());
                button_next.Text = AppLanguage.Btn_Up;
            }
            else
            {
                button_next.Text = AppLanguage.Btn_Down;
            }
            page2.Visible = page1.Visible;
            page1.Visible = !page2.Visible;
        }
    }
}
