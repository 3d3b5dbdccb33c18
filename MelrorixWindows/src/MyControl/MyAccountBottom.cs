/*
 * Shows a list of messages in a small bottom strip: the first message's title goes in a link
 * label, and the rest become items in a context menu that the arrow link opens. Assigning
 * MessageList rebuilds that menu. Hovering the first title shows its content as a tooltip.
 * Clicking the title or a menu item opens that message's ClickURL through OpenLink, which only
 * acts on absolute http or https addresses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl.MyControl;
using Melrorix.Windows.MyClass;
using Melrorix.Windows.Properties;
using Message = Melrorix.Windows.MyClass.Message;

namespace Melrorix.Windows.MyControl
{
    public partial class MyAccountBottom : UserControl
    {
        public MyAccountBottom()
        {
            InitializeComponent();
            // The renderer can only be set after InitializeComponent, because that call creates
            // the menu strip.
            this.contextMenuStrip_Message.Renderer = Melrorix.MyControl.MyControl.ToolStripRendererEx.GetInstance();
        }

        private List<Message> _messageList;
        /// <summary>
        /// The setter rebuilds the menu on every assignment, but the getter returns the same list,
        /// so changing that list in place does not update the display until the property is
        /// assigned again.
        /// </summary>
        public List<Message> MessageList
        {
            get
            {
                return this._messageList;
            }
            set
            {
                this._messageList = value;
                InitMessageMenu(this._messageList);
            }
        }

        /// <summary>
        /// Index 0 goes to the link label, so the menu starts at index 1. For example, three
        /// messages show list[0] as the title and add two items named MenuMessageItem1 and
        /// MenuMessageItem2. Each item keeps its URL in Tag, which messageMenu_Click reads back.
        /// </summary>
        private void InitMessageMenu(List<Message> list)
        {
            this.contextMenuStrip_Message.Items.Clear();
            // On null or empty input the menu is emptied, and the title text and the "new" marker
            // keep whatever they showed before.
            if (list == null || list.Count == 0) return;
            this.linkLabel_First.Text = list[0].Title;
            if (list[0].IsNew)
                this.label_New.Visible = true;
            else
                this.label_New.Visible = false;
            if (list.Count > 0)
            {
                for (int i = 1; i < list.Count; i++)
                {
                    ToolStripMenuItem menuItem = new ToolStripMenuItem();
                    menuItem.AutoToolTip = true;
                    menuItem.Margin = new Padding(0, 3, 0, 0);
                    menuItem.Name = "MenuMessageItem" + i;
                    menuItem.Size = new Size(178, 22);
                    menuItem.Text = list[i].Title;
                    menuItem.ToolTipText = list[i].Content;
                    if (list[i].IsNew)
                        menuItem.Image = Properties.Resources._new;
                    menuItem.Tag = list[i].ClickURL;
                    menuItem.Click += new EventHandler(this.messageMenu_Click);
                    this.contextMenuStrip_Message.Items.Add(menuItem);
                }
            }
        }

        private void linkLabel_First_MouseHover(object sender, EventArgs e)
        {
            // The guard covers hovers that happen before MessageList has been assigned.
            if (_messageList != null && _messageList.Count > 0)
                toolTip1.Show(_messageList[0].Content, this.linkLabel_First);
        }

        private void linkLabel_First_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_messageList != null && _messageList.Count > 0)
            {
                OpenLink(this._messageList[0].ClickURL);
            }
        }

        /// <summary>
        /// Anything that is not an absolute http or https URI, null included, is ignored without
        /// error, because TryCreate returns false for it. Otherwise the normalized AbsoluteUri is
        /// passed to Process.Start.
        /// </summary>
        private static void OpenLink(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }

        private void contextMenuStrip_Message_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void messageMenu_Click(object sender, EventArgs e)
        {
            var m = sender as ToolStripMenuItem;
            OpenLink(m.Tag as string);
        }

        private void linkLabel_More_Click(object sender, EventArgs e)
        {
            // myAccountBottom1 is docked at the top at (0,0), so the Y value is the negative menu
            // height. This puts the menu's bottom edge at the strip's top, so the menu opens
            // upward.
            this.contextMenuStrip_Message.Show(this.myAccountBottom1, this.myAccountBottom1.Location.X, this.myAccountBottom1.Location.Y - this.contextMenuStrip_Message.Height);
        }
    }
}
