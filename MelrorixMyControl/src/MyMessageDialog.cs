/*
 * The constructor builds a fixed 340x150 dialog with an icon, a message label and a row of buttons
 * at the bottom right. The row comes from MessageBoxButtons through ButtonResults and ButtonText.
 * Each button carries its DialogResult, so a modal ShowDialog ends with that value. Enter and
 * Escape are mapped to a button through AcceptButton and CancelButton.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>Kind of message a MyMessageDialog shows; it picks the icon.</summary>
    public enum DialogType
    {
        /// <summary>
        /// Only QUESTION and WARNING have their own icon; MESSAGE and SUCCESS both get the
        /// information icon.
        /// </summary>
        MESSAGE,
        QUESTION,
        WARNING,
        SUCCESS
    }

    /// <summary>
    /// The program's message box: a title, an icon for its DialogType, the message and the
    /// buttons of a MessageBoxButtons value. ShowDialog returns the DialogResult of the button
    /// pressed (Cancel when closed from the title bar).
    /// </summary>
    public class MyMessageDialog : MyDialogForm
    {
        private readonly Label messageLabel = new Label();

        /// <summary>
        /// The message starts empty and can be set later through Message.
        /// </summary>
        public MyMessageDialog(string title, DialogType type)
            : this(title, string.Empty, type, MessageBoxButtons.OK)
        {
        }

        public MyMessageDialog(string title, string message, DialogType type)
            : this(title, message, type, MessageBoxButtons.OK)
        {
        }

        public MyMessageDialog(string title, string message, DialogType type, MessageBoxButtons buttons)
        {
            HeaderText = title;
            CloseButton = true;
            // Set before the layout below, which reads ClientSize to place the label and the
            // buttons.
            ClientSize = new Size(340, 150);

            PictureBox icon = new PictureBox();
            icon.Image = (type == DialogType.QUESTION ? SystemIcons.Question
                : type == DialogType.WARNING ? SystemIcons.Warning : SystemIcons.Information).ToBitmap();
            icon.SizeMode = PictureBoxSizeMode.CenterImage;
            // Everything is offset by HeaderHeight so it sits below the title strip.
            icon.Bounds = new Rectangle(16, HeaderHeight + 16, 40, 40);
            Controls.Add(icon);

            // Starts right of the 40-pixel icon; width 340-80 = 260, so it ends 16 pixels from the
            // right edge.
            messageLabel.Bounds = new Rectangle(64, HeaderHeight + 12, ClientSize.Width - 80, 64);
            messageLabel.TextAlign = ContentAlignment.MiddleLeft;
            messageLabel.Text = message;
            Controls.Add(messageLabel);

            DialogResult[] results = ButtonResults(buttons);
            // Each button takes an 80-pixel slot (72 wide plus an 8-pixel gap), right-aligned:
            // OKCancel gives x = 340-12-160 = 168, with buttons at 168 and 248, the last ending 20
            // pixels from the edge.
            int x = ClientSize.Width - 12 - results.Length * 80;
            foreach (DialogResult result in results)
            {
                MyButton button = new MyButton();
                button.Text = ButtonText(result);
                button.DialogResult = result;
                // A DialogResult closes only a box shown with ShowDialog; one shown with Show is closed here.
                button.Click += (s, e) => { if (!Modal) Close(); };
                button.Bounds = new Rectangle(x, ClientSize.Height - 36, 72, 24);
                Controls.Add(button);
                // Enter presses OK or Yes.
                if (result == DialogResult.OK || result == DialogResult.Yes)
                    AcceptButton = button;
                // Escape presses Cancel; YesNo has no Cancel, so No takes that role.
                // AbortRetryIgnore gets no Escape button.
                if (result == DialogResult.Cancel || (result == DialogResult.No && buttons == MessageBoxButtons.YesNo))
                    CancelButton = button;
                x += 80;
            }
        }

        /// <summary>The message text.</summary>
        public string Message
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        /// <summary>
        /// Buttons are ordered as in the standard message box; OK and any unlisted value give a
        /// single OK button.
        /// </summary>
        private static DialogResult[] ButtonResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        /// <summary>
        /// OK and any result not listed get the default caption.
        /// </summary>
        private static string ButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.Cancel: return "取消";
                case DialogResult.Abort: return "中止";
                case DialogResult.Retry: return "重试";
                case DialogResult.Ignore: return "忽略";
                case DialogResult.Yes: return "是";
                case DialogResult.No: return "否";
                default: return "确定";
            }
        }
    }
}
