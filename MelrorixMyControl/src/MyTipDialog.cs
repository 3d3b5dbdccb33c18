/*
 * Builds a borderless drop-down whose single item hosts a pale yellow panel, with the bold title
 * at (8, 8) and the message at (8, 30) wrapped at 360 pixels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Small pop-up tip with a bold title over a message, shown at a screen point with
    /// Show(Point); it closes when the user clicks elsewhere.
    /// </summary>
    public class MyTipDialog : ToolStripDropDown
    {
        public MyTipDialog(string title, string message)
        {
            Panel panel = new Panel();
            panel.BackColor = Color.FromArgb(255, 255, 225);
            panel.Padding = new Padding(8);
            Label titleLabel = new Label();
            titleLabel.Text = title;
            titleLabel.Font = new Font(Control.DefaultFont, FontStyle.Bold);
            titleLabel.AutoSize = true;
            titleLabel.Location = new Point(8, 8);
            Label messageLabel = new Label();
            messageLabel.Text = message;
            messageLabel.AutoSize = true;
            messageLabel.MaximumSize = new Size(360, 0);
            messageLabel.Location = new Point(8, 30);
            panel.Controls.Add(titleLabel);
            panel.Controls.Add(messageLabel);
            // Width is the wider of the title and the wrapped message plus 8 pixels on each side;
            // height is the 30-pixel title row, the message and 8 below, so a 26-pixel message
            // gives 64.
            panel.Size = new Size(
                System.Math.Max(titleLabel.PreferredWidth, messageLabel.GetPreferredSize(new Size(360, 0)).Width) + 16,
                30 + messageLabel.GetPreferredSize(new Size(360, 0)).Height + 8);
            // Zero margins and padding make the drop-down exactly the panel's size.
            ToolStripControlHost host = new ToolStripControlHost(panel);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            Padding = Padding.Empty;
            Items.Add(host);
        }
    }
}
