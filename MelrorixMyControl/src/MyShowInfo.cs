using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// "Please wait" dialog: ShowDialog runs the given work on a worker thread while the dialog
    /// is up, closes it with DialogResult.Yes when the work is done and rethrows to the caller
    /// any exception the work threw. The work reaches the screen through Invoke (MyControlDelegate).
    /// </summary>
    public class MyShowInfo : MyDialogForm
    {
        public delegate void CallBackEventHandler();

        private readonly CallBackEventHandler callBack;
        private ExceptionDispatchInfo error;

        public MyShowInfo(CallBackEventHandler callBack)
        {
            this.callBack = callBack;
            HeaderText = "提示";
            ClientSize = new Size(260, 90);
            Label label = new Label();
            label.Text = "正在处理，请稍候...";
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Dock = DockStyle.Fill;
            Controls.Add(label);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Thread worker = new Thread(() =>
            {
                try
                {
                    if (callBack != null)
                        callBack();
                }
                catch (Exception ex)
                {
                    error = ExceptionDispatchInfo.Capture(ex);
                }
                BeginInvoke(new MethodInvoker(() =>
                {
                    DialogResult = error == null ? DialogResult.Yes : DialogResult.Abort;
                    Close();
                }));
            });
            worker.IsBackground = true;
            worker.Start();
        }

        public new DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            error = null;
            DialogResult result = owner == null ? base.ShowDialog() : base.ShowDialog(owner);
            if (error != null)
                error.Throw();
            return result;
        }
    }
}
