/*
 * Builds a small fixed-size prompt whose two buttons end it with a DialogResult: OK asks to check
 * again, Cancel gives up the upgrade.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.Update
{
    /// <summary>
    /// 推广管家仍在运行时的提示：关闭后点“重试”再次检查，点“取消”放弃升级
    /// </summary>
    public class RetryForm : Form
    {
        public RetryForm()
        {
            Text = "提示";
            ClientSize = new Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Controls.Add(new Label { Text = "程序正在运行，请关闭后点击“重试”。", Location = new Point(15, 20), Size = new Size(290, 30) });
            // Setting DialogResult on each button makes a click close the form with that result,
            // so no click handler is needed.
            Button retry = new Button { Text = "重试", DialogResult = DialogResult.OK, Location = new Point(70, 70) };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(175, 70) };
            Controls.Add(retry);
            Controls.Add(cancel);
            // Enter acts as retry and Escape as cancel.
            AcceptButton = retry;
            CancelButton = cancel;
        }
    }
}
