/*
 * A user control with a link label filling it and a 20-pixel arrow button docked at its right. A
 * click on the label only raises ShowAccountAll. A click on the arrow rebuilds a context menu from
 * BUser.CurrentUsers each time, ticks the entry whose AccountID equals CurAccountId, and shows the
 * menu under the control; choosing an entry raises AccountSelectedChanged with that user. The
 * control itself never changes CurAccountId or LabelAccountText, so the owner must set both after
 * handling the event if the tick and the shown name are to follow the switch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RENNOTIA.Bll;
using RENNOTIA.Model;

namespace Melrorix.MyControl
{
    public delegate void AccountSelectedChangedEventHandler(object sender, AccountSelectChangedEventArgs e);

    /// <summary>The user picked in an AccountSelectButton's list.</summary>
    public class AccountSelectChangedEventArgs : EventArgs
    {
        public AccountSelectChangedEventArgs(MUser selectedUser)
        {
            SelectedUser = selectedUser;
        }

        public MUser SelectedUser { get; private set; }
    }

    /// <summary>
    /// Account switch of the search bar: shows the current account (LabelAccountText); clicking
    /// the name raises ShowAccountAll, clicking the arrow lists the logged-in users
    /// (BUser.CurrentUsers) and picking one raises AccountSelectedChanged. CurAccountId is the
    /// account its owner last switched to.
    /// </summary>
    public class AccountSelectButton : UserControl
    {
        private readonly LinkLabel nameLabel = new LinkLabel();
        private readonly MyButton arrowButton = new MyButton();
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        public event AccountSelectedChangedEventHandler AccountSelectedChanged;
        public event EventHandler ShowAccountAll;

        public AccountSelectButton()
        {
            arrowButton.Text = "▼";
            arrowButton.Dock = DockStyle.Right;
            arrowButton.Width = 20;
            arrowButton.Click += (s, e) => ShowUsers();
            nameLabel.Dock = DockStyle.Fill;
            nameLabel.TextAlign = ContentAlignment.MiddleLeft;
            nameLabel.LinkBehavior = LinkBehavior.HoverUnderline;
            nameLabel.LinkClicked += (s, e) => { if (ShowAccountAll != null) ShowAccountAll(this, EventArgs.Empty); };
            menu.Renderer = MyControl.ToolStripRendererEx.GetInstance();
            // The label is added before the arrow so that docking lays out the arrow first, taking
            // its strip at the right before the Fill label takes what is left; with the order
            // swapped the label would cover the button.
            Controls.Add(nameLabel);
            Controls.Add(arrowButton);
        }

        public string LabelAccountText
        {
            get { return nameLabel.Text; }
            set { nameLabel.Text = value; }
        }

        public long CurAccountId { get; set; }

        private void ShowUsers()
        {
            // Clearing and refilling on every open keeps the menu in step with users who logged in
            // or out since the last open.
            menu.Items.Clear();
            if (BUser.CurrentUsers != null)
            {
                foreach (MUser user in BUser.CurrentUsers)
                {
                    // Each handler captures its own copy of the loop variable, so each item raises
                    // the user it shows.
                    MUser picked = user;
                    ToolStripMenuItem item = new ToolStripMenuItem(user.Name);
                    // With CurAccountId left at its default of 0, no entry is ticked unless some
                    // user's AccountID is 0.
                    item.Checked = user.AccountID == CurAccountId;
                    item.Click += (s, e) =>
                    {
                        if (AccountSelectedChanged != null)
                            AccountSelectedChanged(this, new AccountSelectChangedEventArgs(picked));
                    };
                    menu.Items.Add(item);
                }
            }
            // The point is in this control's coordinates, so the menu opens at its bottom-left
            // corner.
            menu.Show(this, new Point(0, Height));
        }
    }
}
