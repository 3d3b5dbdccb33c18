using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.MyControl.MyControl
{
    /// <summary>
    /// The main window's tab bar: one TabControlButton per content tab. Clicking a tab (or setting
    /// SelectedItem) puts that tab Down and every other tab back to Normal, then raises
    /// SelectedItemChanged. A tab whose list holds local errors is captioned in red
    /// (UpdateTabError). On the right it can show a message (MessageText); clicking the message
    /// calls TabMessage_Click, and MessageClear removes both.
    /// </summary>
    public class TabControlBar : TabControlBarBackGround
    {
        private static readonly TabItem[] Tabs = { TabItem.Account, TabItem.Plan, TabItem.Group, TabItem.Keyword, TabItem.Idea, TabItem.Extraidea };
        private static readonly string[] Captions = { "账户", "推广计划", "推广单元", "关键词", "创意", "附加创意" };

        private readonly Dictionary<TabItem, TabControlButton> buttons = new Dictionary<TabItem, TabControlButton>();
        private readonly LinkLabel messageLabel = new LinkLabel();
        private TabItem selectedItem = TabItem.None;

        public event EventHandler SelectedItemChanged;

        public TabControlBar()
        {
            DrawBorder = true;
            Height = 30;
            messageLabel.Dock = DockStyle.Right;
            messageLabel.AutoSize = true;
            messageLabel.TextAlign = ContentAlignment.MiddleRight;
            messageLabel.BackColor = Color.Transparent;
            messageLabel.Visible = false;
            messageLabel.LinkClicked += (s, e) =>
            {
                if (TabMessage_Click != null)
                    TabMessage_Click(MessageText);
            };
            Controls.Add(messageLabel);

            for (int i = Tabs.Length - 1; i >= 0; i--)
            {
                TabControlButton button = new TabControlButton();
                button.Text = Captions[i];
                button.Tag = Tabs[i];
                button.Width = 90;
                button.Dock = DockStyle.Left;
                button.BorderAnchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                button.Click += (s, e) => SelectedItem = (TabItem)((Control)s).Tag;
                buttons.Add(Tabs[i], button);
                Controls.Add(button);
            }
            SelectedItem = TabItem.Account;
        }

        /// <summary>The open tab.</summary>
        public TabItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (selectedItem == value)
                    return;
                selectedItem = value;
                foreach (KeyValuePair<TabItem, TabControlButton> pair in buttons)
                    pair.Value.State = pair.Key == value ? TabControlButtonState.Down : TabControlButtonState.Normal;
                if (SelectedItemChanged != null)
                    SelectedItemChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Marks or clears a tab as holding local errors.</summary>
        public void UpdateTabError(TabItem item, bool hasError)
        {
            TabControlButton button;
            if (!buttons.TryGetValue(item, out button))
                return;
            button.ForeColor = hasError ? Color.Red : ForeColor;
        }

        /// <summary>Message shown at the right of the bar; empty hides it.</summary>
        public string MessageText
        {
            get { return messageLabel.Text; }
            set
            {
                messageLabel.Text = value ?? string.Empty;
                messageLabel.Visible = messageLabel.Text.Length > 0;
            }
        }

        /// <summary>Called with MessageText when the user clicks the message.</summary>
        public Action<object> TabMessage_Click { get; set; }

        public void MessageClear()
        {
            MessageText = string.Empty;
            TabMessage_Click = null;
        }
    }
}
