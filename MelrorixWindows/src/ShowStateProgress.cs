/*
 * Shows a wait dialog with a marquee progress bar and a message, and runs a caller-supplied
 * callback on a BackgroundWorker once the form is shown. The constructors chain, each adding one
 * piece: the message, the work callback, then the completion callback. When the work ends, an
 * error goes to a message box; otherwise the completion callback runs. The form closes either way.
 * While the work runs, ReportProgress can replace the message text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Melrorix.MyControl;

namespace Melrorix.Windows
{
    /// <summary>
    /// 显示状态进度条(不带任何按钮控制)。
    /// </summary>
    public partial class ShowStateProgress : MyDialogForm
    {
        /// <summary>
        /// 窗体消息文本。如：正在与服务器通讯中……
        /// </summary>
        public string MessageText { get; set; }

        public delegate void CallBackEvent();

        private CallBackEvent iDoWork = null;

        private CallBackEvent iRunWorkerCompleted = null;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShowStateProgress()
        {
            InitializeComponent();
            // Hides the close button that InitializeComponent turned on.
            this.CloseButton = false;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aMessage">消息文本</param>
        public ShowStateProgress(string aMessage)
            : this()
        {
            MessageText = aMessage;
            label_message.Text = aMessage;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aMessage">消息文本</param>
        /// <param name="aDoWork">耗时操作</param>
        public ShowStateProgress(string aMessage, CallBackEvent aDoWork)
            : this(aMessage)
        {
            // Without this callback, the Shown handler never starts the worker, so the form does
            // not close itself.
            this.iDoWork = aDoWork;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aMessage">消息文本</param>
        /// <param name="aDoWork">耗时操作</param>
        /// <param name="aRunWorkerCompleted">完成任务时调用</param>
        public ShowStateProgress(string aMessage, CallBackEvent aDoWork, CallBackEvent aRunWorkerCompleted)
            : this(aMessage, aDoWork)
        {
            this.iRunWorkerCompleted = aRunWorkerCompleted;
        }
        #endregion

        #region 异步线程

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (iDoWork != null)
            {
                iDoWork();
            }
        }

        /// <summary>
        /// Runs after DoWork ends, on the thread that started the worker. On success the completion
        /// callback runs before Close.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // A caller of ShowDialog gets Abort back when the work failed.
                this.DialogResult = DialogResult.Abort;
                MessageBox.Show(this, e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (iRunWorkerCompleted != null)
            {
                iRunWorkerCompleted();
            }
            this.Close();
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only userState reaches the label; this handler does not read percentProgress.
            MyControlDelegate.Control_Text(label_message, e.UserState);
        }

        /// <summary>
        /// 异步线程报告当前操作的进度.
        /// </summary>
        /// <param name="percentProgress"></param>
        /// <param name="userState"></param>
        public void ReportProgress(int percentProgress, object userState)
        {
            // Reports are forwarded only while the worker is running; at other times they are
            // dropped.
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.ReportProgress(percentProgress, userState);
            }
        }

        public void SetMaxNumber(int aMaximum)
        {
            MyControlDelegate.ProgressBar_Maximum(progressBar_state, aMaximum);
        }

        private void ShowStateProgress_Shown(object sender, EventArgs e)
        {
            // Starting only when the worker is idle avoids the InvalidOperationException that
            // RunWorkerAsync throws on a busy worker. The handle check means the form really
            // exists.
            if (iDoWork != null && !backgroundWorker.IsBusy && this.IsHandleCreated)
            {
                backgroundWorker.RunWorkerAsync();
            }
        }
        #endregion
    }
}
