using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl;

namespace Melrorix.Windows.MyControl.Filter
{
    /// <summary>
    /// Tells the user that a list shows at most six filters and that the newest one was dropped.
    /// </summary>
    public class FilterMoreTip : MyDialogForm
    {
        public FilterMoreTip()
        {
            HeaderText = "提示";
            CloseButton = true;
            ClientSize = new Size(300, 130);
            Label message = new Label();
            message.Text = "最多只能设置6个筛选条件，超出的筛选条件将不会生效。";
            message.Bounds = new Rectangle(16, HeaderHeight + 12, 268, 48);
            MyButton ok = new MyButton();
            ok.Text = "确定";
            ok.DialogResult = DialogResult.OK;
            ok.Bounds = new Rectangle(212, ClientSize.Height - 34, 72, 24);
            Controls.Add(message);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
