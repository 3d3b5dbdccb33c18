/*
 * A borderless wait window that shows a message and can run a callback on a BackgroundWorker.
 * ShowMessge stores the callbacks and sets the label. On the UI thread it then starts the worker
 * if that worker is idle, and shows the window modally. Because ShowDialog blocks, the caller
 * returns only after the window closes, either through HideMessage or when the worker completes.
 * Progress reports replace the label text. IsShow is only ever set to true, so each instance shows
 * its dialog at most once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.Windows
{
    /// <summary>
    /// 本地提示状态进度条
    /// </summary>
    public class TabShowStateProgress : Form
    {
        /// <summary>
        /// The signature for both the background job and the completion callback: no arguments and
        /// no result.
        /// </summary>
        public delegate void CallBackEvent();

        private Form iParentControl = null;
        private CallBackEvent iDoWork = null;
        private CallBackEvent iRunWorkerCompleted = null;
        /// <summary>
        /// Set in ThisShowDialog and never cleared; a later ShowMessge on the same instance can
        /// start the worker but will not show the window again.
        /// </summary>
        private bool IsShow;
        public string MessageText { get; set; }

        public TabShowStateProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 转圈加载
        /// </summary>
        public TabShowStateProgress(Form aParentControl)
            : this()
        {
            iParentControl = aParentControl;
        }

        /// <summary>
        /// 显示转圈加载动画
        /// </summary>
        public void ShowMessge(String aMessage)
        {
            ShowMessge(aMessage, null);
        }

        /// <summary>
        /// 显示转圈加载动画，并且执行一次后台工作线程
        /// </summary>
        /// <param name="aDoWork">后台执行的工作</param>
        public void ShowMessge(String aMessage, CallBackEvent aDoWork)
        {
            ShowMessge(aMessage, aDoWork, null);
        }

        /// <summary>
        /// 显示转圈加载动画，并且执行一次后台工作线程
        /// </summary>
        /// <param name="aRunWorkerCompleted">执行完成事件</param>
        public void ShowMessge(String aMessage, CallBackEvent aDoWork, CallBackEvent aRunWorkerCompleted)
        {
            // Each call replaces the stored callbacks; a worker already running reads iDoWork when
            // DoWork starts.
            MessageText = aMessage;
            iDoWork = aDoWork;
            iRunWorkerCompleted = aRunWorkerCompleted;
            MyControlDelegate.Control_Text(label_message, aMessage);
            //“刷新”control,使新值在对control进行绘制前被正确计算。 
            MyControlDelegate.Control_Refresh(this);

            //执行动作
            if (this.InvokeRequired)
            {
                // Marshals onto the thread that owns the form so that the modal window belongs to
                // the UI thread.
                this.Invoke(new MyControlDelegate.DisplayHandler(() =>
                {
                    ThisShowDialog();
                }));
            }
            else
            {
                ThisShowDialog();
            }
        }

        private void ThisShowDialog()
        {
            // The worker starts before ShowDialog because ShowDialog blocks. If the worker is
            // still busy, the new job is not started or queued.
            if ((iDoWork != null) && (!backgroundWorker.IsBusy))
            {
                backgroundWorker.RunWorkerAsync();//启动后台线程
            }
            if (!IsShow)
            {
                IsShow = true;
                if (iParentControl == null)
                {
                    //以阻塞方式显示一个窗口（在用户关闭这个窗口之前，不会返回）
                    this.ShowDialog();
                }
                else
                {
                    //以阻塞方式显示一个窗口（在用户关闭这个窗口之前，不会返回）
                    this.ShowDialog(iParentControl);
                }
            }
        }

        /// <summary>
        /// 关闭转圈加载动画
        /// </summary>
        public void HideMessage()
        {
            // Closing can be requested from any thread; this also ends the blocking ShowDialog in
            // ThisShowDialog.
            if (this.InvokeRequired)
            {
                this.Invoke(new MyControlDelegate.DisplayHandler(() =>
                {
                    MyHide();
                }));
            }
            else
            {
                MyHide();
            }
        }

        /// <summary>
        /// 激活后台线程已更新用户界面
        /// </summary>
        public void ReportProgress(Int32 percentProgress, object userState)
        {
            // Calls made before the window is first shown are dropped.
            if (IsShow)
            {
                // The percentage is passed on, but the ProgressChanged handler only uses
                // userState.
                backgroundWorker.ReportProgress(percentProgress, userState);
            }
        }

        /// <summary>
        /// 获取或设置要为此进度条控件显示的范围。
        /// </summary>
        /// <param name="aMaximum"></param>
        public void SetMaxNumber(int aMaximum)
        {
            MyControlDelegate.ProgressBar_Maximum(progressBar_state, aMaximum);
        }

        #region 线程处理处理

        /// <summary>
        /// Runs on a worker thread, so iDoWork should reach controls only through MyControlDelegate
        /// or ReportProgress.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (iDoWork != null)
            {
                iDoWork();
            }
        }

        /// <summary>
        /// When the job succeeds, the caller's completion callback runs first, and the wait window
        /// closes only after it returns. When the job fails, the window closes and the error is shown.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A null completion callback skips straight to closing the window.
            if ((e.Error == null) && (iRunWorkerCompleted != null))
            {
                iRunWorkerCompleted();
            }
            //执行动作
            if (this.InvokeRequired)
            {
                this.Invoke(new MyControlDelegate.DisplayHandler(() =>
                {
                    MyHide();
                }));
            }
            else
            {
                MyHide();
            }
            // The error box is shown after the window has closed, using the form's caption as its
            // title.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MyHide()
        {
            this.Close();
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState becomes the new label text; the percentage does not move
            // progressBar_state.
            MyControlDelegate.Control_Text(label_message, e.UserState);
        }

        #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar_state;
        private System.Windows.Forms.Label label_message;
        private System.ComponentModel.BackgroundWorker backgroundWorker;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// White is both BackColor and TransparencyKey, so the background is see-through and the
        /// label text stays visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar_state = new System.Windows.Forms.ProgressBar();
            this.label_message = new System.Windows.Forms.Label();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBar_state
            // 
            this.progressBar_state.Location = new System.Drawing.Point(17, 69);
            this.progressBar_state.Name = "progressBar_state";
            this.progressBar_state.Size = new System.Drawing.Size(288, 13);
            this.progressBar_state.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar_state.TabIndex = 0;
            this.progressBar_state.Visible = false;
            // 
            // label_message
            // 
            this.label_message.AutoSize = true;
            this.label_message.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_message.Location = new System.Drawing.Point(79, 46);
            this.label_message.Name = "label_message";
            this.label_message.Size = new System.Drawing.Size(169, 20);
            this.label_message.TabIndex = 1;
            this.label_message.Text = "正在加载数据……";
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // TabShowStateProgress
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(321, 100);
            this.Controls.Add(this.label_message);
            this.Controls.Add(this.progressBar_state);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Name = "TabShowStateProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请稍候...";
            this.TransparencyKey = System.Drawing.Color.White;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
