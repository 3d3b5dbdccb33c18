using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl;

namespace Melrorix.Windows
{
    /// <summary>
    /// Asks whether to go on replacing negative words when some cannot be replaced: shows the
    /// counts and the list of words that fail; OK continues, Cancel goes back.
    /// </summary>
    public class ReplaceNegsErrorDlg : MyDialogForm
    {
        public ReplaceNegsErrorDlg(string message, string errors)
        {
            HeaderText = "提示";
            CloseButton = true;
            ClientSize = new Size(420, 290);
            Label lbMessage = new Label();
            lbMessage.Text = message;
            lbMessage.Bounds = new Rectangle(16, HeaderHeight + 10, 388, 40);
            TextBox tbErrors = new TextBox();
            tbErrors.Multiline = true;
            tbErrors.ReadOnly = true;
            tbErrors.ScrollBars = ScrollBars.Vertical;
            tbErrors.Text = errors;
            tbErrors.Bounds = new Rectangle(16, lbMessage.Bottom + 6, 388, 170);
            MyButton ok = new MyButton();
            ok.Text = "继续";
            ok.DialogResult = DialogResult.OK;
            ok.Bounds = new Rectangle(248, ClientSize.Height - 34, 72, 24);
            MyButton cancel = new MyButton();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Bounds = new Rectangle(332, ClientSize.Height - 34, 72, 24);
            Controls.Add(lbMessage);
            Controls.Add(tbErrors);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
