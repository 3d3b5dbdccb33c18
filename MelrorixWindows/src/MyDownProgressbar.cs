/*
 * Shows a modal dialog that downloads one account's data on a worker thread and reports each stage
 * through a progress bar, a status line and five counter labels. Load refuses to start if BUser
 * already marks the account as downloading. Otherwise it sets that mark and starts ThreadStart,
 * which passes the auth header, account key and plan IDs to BAccountDown.BeginDownLoadFile. Every
 * notice comes back through down_AsyncDownCallback, which moves the bar forward, writes the stage
 * text, and at the end calls DownOver for success or FailOver for failure.
 * BAccountDown.StartCancel, the static getFileStatusTimes counter and BUser's download marks are
 * shared beyond this instance. DownOver, FormClosing and FormClosed clear the mark, while cancel,
 * failure and an early close can raise StartCancel and abort the worker.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Model;
using RENNOTIA.API.Melrorix;
using RENNOTIA.Bll;
using Melrorix.Language;
using System.Threading;
using RENNOTIA.Model.Common;
using RENNOTIA.Common;
using RENNOTIA.Log;
using Melrorix.Windows.MyClass;

namespace Melrorix.Windows
{
    /// <summary>
    /// Meant to be shown modally by a caller, which can tell success by DialogResult (OK only after
    /// DownOver) or by subscribing to DownCompleteEvent before the dialog loads.
    /// </summary>
    public class MyDownProgressbar : MyDialogForm
    {
        /// <summary>
        /// 下载完毕事件
        /// </summary>
        public event EventHandler<RENNOTIA.Model.Common.MyAccountDownloadArgs> DownCompleteEvent;

        /// <summary>
        /// Raised only by butto_Account's click, with empty EventArgs. InitializeComponent creates
        /// that button with Visible set to false.
        /// </summary>
        public event EventHandler OpenOtherAccountEvent;

        /// <summary>
        /// Copied from the constructor argument. FormClosed uses it to look the user up again when
        /// removing the download mark.
        /// </summary>
        long iAccountID;

        /// <summary>
        /// Name from the constructor argument; the header text is built from the same value.
        /// </summary>
        string iAcoountName;

        /// <summary>
        /// Handed to BeginDownLoadFile as an array, so it must not be null by the time ThreadStart
        /// calls ToArray on it.
        /// </summary>
        private List<long> PlanIds;
        /// <summary>
        /// 下载参数
        /// </summary>
        private bool _isDownAll = true;


        /// <summary>
        /// Replaced by the constructor's dType. Its IsReportDown decides whether dtRange is copied
        /// and whether ThreadStart attaches the report completion handler.
        /// </summary>
        private DataDownLoadType dataDownLoadType = new DataDownLoadType();

        /// <summary>
        /// Stays an empty pair unless the constructor copies a range in. Only
        /// down_CompleteCallBackEvent reads it.
        /// </summary>
        private DateTimePair dtRange = new DateTimePair();

        /// <summary>
        /// 下载参数
        /// </summary>
        public DataDownLoadType DataDownLoadType
        {
            get { return dataDownLoadType; }
            // Setting this after construction does not copy dtRange, which happens only in the
            // constructor. The worker reads the value only when ThreadStart runs.
            set { dataDownLoadType = value; }
        }


        /// <summary>
        /// aModelUser must not be null. The instance kept in aModelUser is the one looked up
        /// through BUser.LoginUserDicsGet, while the ID and name are read from the argument.
        /// </summary>
        public MyDownProgressbar(MUser aModelUser, List<long> planids, bool isDownAll, DataDownLoadType dType, DateTimePair dtRange)
        {
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            // Checked before InitializeComponent, so a null user throws before any control is
            // created.
            if (aModelUser == null)
            {
                throw new Exception("对不起用户不能为空");
            }

            InitializeComponent();

            this.aModelUser = BUser.LoginUserDicsGet(aModelUser);
            // Read from the argument rather than from the looked-up instance, so FormClosed can
            // find the user even if the cached instance differs.
            this.iAccountID = aModelUser.AccountID;
            this.iAcoountName = aModelUser.Name;
            this.PlanIds = planids;
            // Stays Cancel unless DownOver finishes and sets it to OK, so callers can tell success
            // from any other way of closing.
            this.DialogResult = DialogResult.Cancel;
            // Overrides the "数据下载进度" header set by InitializeComponent, which has already run at
            // this point.
            base.HeaderText = "当前下载账户:" + aModelUser.Name;

            this._isDownAll = isDownAll;
            dataDownLoadType = dType;
            // getFileStatusTimes is static, so it is set back to 0 here so that the
            // file-generation offset does not carry over from an earlier dialog.
            getFileStatusTimes = 0;

            // dtRange is copied only for report downloads; otherwise the field keeps its empty
            // default.
            if (dType.IsReportDown)
                this.dtRange = dtRange;
        }

        public MelrorixEnum.DataDown DownType { get; set; }

        #region 界面控件的初始化

        private Label label_Plan;
        private Label label_Group;
        private Label label_Keyword;
        private Label label_Idea;
        private Label label_ExtraIdea;
        private ProgressBar progressBar;
        private MyButton button_Cancel;
        private MyButton butto_Account;
        private Panel panel_Labels;

        /// <summary>
        /// Inside panel_Labels the Top-docked children stack in reverse of their Add order.
        /// flowLayoutPanel1, added last, sits at the top, followed by Plan, Group, Idea, ExtraIdea
        /// and Keyword, which matches their Location values. progressBar keeps the default Maximum
        /// of 100, so Download_Progress_Callback's scaled value reads directly as a percentage.
        /// Load, FormClosing and FormClosed are wired to this form here.
        /// </summary>
        void InitializeComponent()
        {
            this.label_Plan = new System.Windows.Forms.Label();
            this.label_Group = new System.Windows.Forms.Label();
            this.label_Keyword = new System.Windows.Forms.Label();
            this.label_Idea = new System.Windows.Forms.Label();
            this.label_ExtraIdea = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.button_Cancel = new Melrorix.MyControl.MyButton();
            this.butto_Account = new Melrorix.MyControl.MyButton();
            this.panel_Labels = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label_state_info = new System.Windows.Forms.Label();
            this.label_state = new System.Windows.Forms.Label();
            this.lbProgress = new System.Windows.Forms.Label();
            this.panel_Labels.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // label_Plan
            //
            this.label_Plan.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Plan.Location = new System.Drawing.Point(0, 25);
            this.label_Plan.Name = "label_Plan";
            this.label_Plan.Size = new System.Drawing.Size(328, 24);
            this.label_Plan.TabIndex = 1;
            this.label_Plan.Text = "已下载的推广计划:0";
            this.label_Plan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_Group
            //
            this.label_Group.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Group.Location = new System.Drawing.Point(0, 49);
            this.label_Group.Name = "label_Group";
            this.label_Group.Size = new System.Drawing.Size(328, 24);
            this.label_Group.TabIndex = 2;
            this.label_Group.Text = "已下载的推广组:0";
            this.label_Group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_Keyword
            //
            this.label_Keyword.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Keyword.Location = new System.Drawing.Point(0, 121);
            this.label_Keyword.Name = "label_Keyword";
            this.label_Keyword.Size = new System.Drawing.Size(328, 24);
            this.label_Keyword.TabIndex = 4;
            this.label_Keyword.Text = "已下载的关键词:0";
            this.label_Keyword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_Idea
            //
            this.label_Idea.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Idea.Location = new System.Drawing.Point(0, 73);
            this.label_Idea.Name = "label_Idea";
            this.label_Idea.Size = new System.Drawing.Size(328, 24);
            this.label_Idea.TabIndex = 3;
            this.label_Idea.Text = "已下载的创意:0";
            this.label_Idea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_ExtraIdea
            //
            this.label_ExtraIdea.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_ExtraIdea.Location = new System.Drawing.Point(0, 97);
            this.label_ExtraIdea.Name = "label_ExtraIdea";
            this.label_ExtraIdea.Size = new System.Drawing.Size(328, 24);
            this.label_ExtraIdea.TabIndex = 5;
            this.label_ExtraIdea.Text = "已下载的附加创意:0";
            this.label_ExtraIdea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // progressBar
            //
            this.progressBar.Location = new System.Drawing.Point(8, 217);
            this.progressBar.MarqueeAnimationSpeed = 50;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(290, 22);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 5;
            //
            // button_Cancel
            //
            this.button_Cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Cancel.Location = new System.Drawing.Point(129, 257);
            this.button_Cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(79, 23);
            this.button_Cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_Cancel.TabIndex = 8;
            this.button_Cancel.Text = "退出";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);

            //
            // butto_Account
            //
            this.butto_Account.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.butto_Account.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.butto_Account.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butto_Account.Location = new System.Drawing.Point(12, 267);
            this.butto_Account.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.butto_Account.Name = "butto_Account";
            this.butto_Account.Size = new System.Drawing.Size(79, 23);
            this.butto_Account.State = Melrorix.MyControl.MyButtonState.Normal;
            this.butto_Account.TabIndex = 9;
            this.butto_Account.Text = "打开其他账户";
            this.butto_Account.UseVisualStyleBackColor = true;
            this.butto_Account.Visible = false;
            this.butto_Account.Click += new System.EventHandler(this.butto_Account_Click);

            //
            // panel_Labels
            //
            this.panel_Labels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Labels.Controls.Add(this.label_Keyword);
            this.panel_Labels.Controls.Add(this.label_ExtraIdea);
            this.panel_Labels.Controls.Add(this.label_Idea);
            this.panel_Labels.Controls.Add(this.label_Group);
            this.panel_Labels.Controls.Add(this.label_Plan);
            this.panel_Labels.Controls.Add(this.flowLayoutPanel1);
            this.panel_Labels.Location = new System.Drawing.Point(8, 45);
            this.panel_Labels.Name = "panel_Labels";
            this.panel_Labels.Size = new System.Drawing.Size(328, 153);
            this.panel_Labels.TabIndex = 4;
            //
            // flowLayoutPanel1
            //
            this.flowLayoutPanel1.Controls.Add(this.label_state_info);
            this.flowLayoutPanel1.Controls.Add(this.label_state);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(328, 25);
            this.flowLayoutPanel1.TabIndex = 7;
            //
            // label_state_info
            //
            this.label_state_info.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_state_info.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_state_info.Location = new System.Drawing.Point(0, 0);
            this.label_state_info.Margin = new System.Windows.Forms.Padding(0);
            this.label_state_info.Name = "label_state_info";
            this.label_state_info.Size = new System.Drawing.Size(103, 25);
            this.label_state_info.TabIndex = 1;
            this.label_state_info.Text = "整账户下载状态:";
            this.label_state_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_state
            //
            this.label_state.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_state.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Bold);
            this.label_state.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(120)))), ((int)(((byte)(172)))));
            this.label_state.Location = new System.Drawing.Point(103, 0);
            this.label_state.Margin = new System.Windows.Forms.Padding(0);
            this.label_state.Name = "label_state";
            this.label_state.Size = new System.Drawing.Size(225, 25);
            this.label_state.TabIndex = 2;
            this.label_state.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbProgress
            //
            this.lbProgress.AutoSize = true;
            this.lbProgress.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Bold);
            this.lbProgress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(120)))), ((int)(((byte)(172)))));
            this.lbProgress.Location = new System.Drawing.Point(299, 221);
            this.lbProgress.Margin = new System.Windows.Forms.Padding(0);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(23, 14);
            this.lbProgress.TabIndex = 6;
            this.lbProgress.Text = "0%";
            //
            // MyDownProgressbar
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(342, 298);
            this.CloseButton = true;
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.panel_Labels);
            this.Controls.Add(this.butto_Account);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.progressBar);
            this.HeaderText = "数据下载进度";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyDownProgressbar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "数据下载进度";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MyDownProgressbar_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MyDownProgressbar_FormClosed);
            this.Load += new System.EventHandler(this.MyDownProgressbar_Load);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.butto_Account, 0);
            this.Controls.SetChildIndex(this.panel_Labels, 0);
            this.Controls.SetChildIndex(this.lbProgress, 0);
            this.panel_Labels.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        /// <summary>
        /// Only one download per account may run at a time: if the account is already marked as
        /// downloading, the dialog hides itself and shows a message, and no thread is started.
        /// </summary>
        private void MyDownProgressbar_Load(object sender, EventArgs e)
        {
            if (BUser.GetDownUserDics(aModelUser))
            {
                this.Hide();
                this.Refresh();
                MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, "该账户正在下载,不能重新下载", DialogType.MESSAGE, MessageBoxButtons.OK);
                return;
            }

            // The account is marked as downloading before the worker thread starts; DownOver,
            // FormClosed and FormClosing each remove that mark again.
            BUser.DownUserDicsAdd(aModelUser);

            // With isCancel false, a later close by the title-bar X goes through FormClosing's
            // cleanup, which cancels the worker and removes the mark.
            this.isCancel = false;
            // IsBackground is not set, so this is a foreground thread. Once ThreadStart returns it
            // ends, and the ThreadState.Running checks elsewhere then see false.
            aThread = new Thread(new ThreadStart(ThreadStart));
            aThread.Start();
        }
        /// <summary>
        /// Read by FailOver, the cancel button, FormClosing and FormClosed to decide whether to
        /// abort the worker.
        /// </summary>
        Thread aThread;

        /// <summary>
        /// Runs on the worker thread. StartCancel is a static flag on BAccountDown shared by every
        /// download: it is cleared to 0 here and set to 1 by cancel and failure.
        /// </summary>
        private void ThreadStart()
        {
            // A value of 1 tells FormClosing that a download has begun and must be cancelled if
            // the form is closed early.
            _startDown = 1;
            BAccountDown.StartCancel = 0;
            BAccountDown a = new BAccountDown();
            // Attached before BeginDownLoadFile, so every notice raised from that call onward
            // reaches down_AsyncDownCallback.
            a.AsyncDownCallback += down_AsyncDownCallback;
            // The DBKey's Key is the account ID as a decimal string, e.g. 12345 becomes "12345".
            a.BeginDownLoadFile(
                new MyAuthHeader(this.aModelUser),
                new DBKey() { Type = DBType.Melrorix, Key = aModelUser.AccountID + "" },
                this.PlanIds.ToArray(),
                _isDownAll, aModelUser.Useruuid, aModelUser.Company,
                dataDownLoadType);//用户
            // The completion handler is attached only after BeginDownLoadFile has been called, and
            // only when a report download was requested.
            if (dataDownLoadType.IsReportDown)
            {
                a.CompleteCallBackEvent += new EventHandler(down_CompleteCallBackEvent);
            }
        }

        /// <summary>
        /// Opens the statistics report for the date range that was stored in the constructor when
        /// IsReportDown was set.
        /// </summary>
        void down_CompleteCallBackEvent(object sender, EventArgs e)
        {
            // The download raises this event off the UI thread, so the report form is created
            // through BeginInvoke.
            this.BeginInvoke(new MyControlDelegate.DisplayHandler(() =>
            {
                // The report is built for the user found through BUser.CurrentUser, not for the
                // account that was downloaded.
                ReportBack r = new ReportBack(BUser.LoginUserDicsGet(BUser.CurrentUser),
                          ReportBack.Operate.Statistics, dtRange.BeginDate,
                          dtRange.EndDate, null, null);
                // Modal over the progress dialog, so the user returns to it after closing the
                // report.
                r.ShowDialog(this);
            }));
        }


        /// <summary>
        /// 下载回调
        /// </summary>
        void down_AsyncDownCallback(MyResHeader aMyResHeader, AsyncDownEventArgs aResult)
        {
            // Notices that come after the dialog has closed (cancel, failure) find no window.
            if (!this.IsHandleCreated) return;
            // Every stage ends with End; the download as a whole ends with Complete, which
            // finishes the download (DownOver's DialogResult closes the dialog).
            if (aResult.State == EnumState.End && aResult.ProgressType == EnumProgressType.Complete)
            {
                // The flags are reset before DownOver, so FormClosing, when the success
                // DialogResult closes the form, neither raises StartCancel nor aborts the worker.
                _startDown = 0;
                BAccountDown.StartCancel = 0;
                DownOver();
                // These reloads run after DownOver returns, which is after the user has dismissed
                // the success message.
                UpdateConfig.LoadingSmallAccount();
                UpdateConfig.LoadingCityCode();
                return;
            }
            // A failure in any stage reaches FailOver here, before the bar or any label changes.
            if (aResult.State == EnumState.Failed)
            {
                FailOver();
                return;
            }

            // The bar runs on a 0–1000 scale: each stage's enum value is its position, e.g. 900
            // for the network stage, 1000 for overall success.
            int rap = (int)aResult.ProgressType;
            // While the server builds the account file, every Loading callback adds 3 to
            // getFileStatusTimes, so the bar creeps forward from the stage's base value instead of
            // standing still.
            if (aResult.ProgressType == EnumProgressType.整账户数据生成1001114)
            {
                rap = (int)aResult.ProgressType + getFileStatusTimes;
                // The creeping value is held at 899 whenever it would reach 901 or more, e.g. a
                // base of 890 plus 12 gives 902, which is shown as 899.
                if (rap - 1 >= 900)
                {
                    rap = 899;
                }
            }
            // Runs for every notice that is neither a failure nor the final Complete, before the
            // stage text is chosen.
            Download_Progress_Callback(rap, 1000);

            // Stages that only report a status return straight after writing label_state; the save
            // stages and the success stages break, so the code after the switch is kept for them.
            switch (aResult.ProgressType)
            {
                case EnumProgressType.下载成功90911:                    
                    if (aResult.State == EnumState.Failed)
                    {
                        FailOver();
                        return;
                    }
                    break;
                // Any notice for this stage is treated as a failure, whatever its state.
                case EnumProgressType.网络连接900:
                    Account_Insert_Callback("网络连接异常");
                    FailOver();

                    return;
                case EnumProgressType.账户下载请求900911:
                    switch (aResult.State)
                    {
                        case EnumState.Start:
                            Account_Insert_Callback("请求下载");
                            break;
                        case EnumState.Failed:
                            Account_Insert_Callback("请求下载失败");
                            FailOver();
                            break;
                        case EnumState.Success:
                            Account_Insert_Callback("请求下载成功");
                            break;
                    }

                    return;
                // Start, Success and Updating all leave the dialog running; only the Updating case
                // advances the creeping offset.
                case EnumProgressType.整账户数据生成1001114:
                    switch (aResult.State)
                    {
                        case EnumState.Start:
                            Account_Insert_Callback("文件生成中");
                            break;
                        case EnumState.Failed:
                            Account_Insert_Callback("文件生成失败");
                            FailOver();
                            break;
                        case EnumState.Success:
                            Account_Insert_Callback("文件生成成功");
                            break;
                        case EnumState.Updating:
                            Account_Insert_Callback("文件生成中");
                            // The bar was already drawn before this increment, so the increase
                            // shows up at the next notice. With a base B, the first Updating
                            // notice draws B, the second B+3 and the third B+6.
                            getFileStatusTimes = getFileStatusTimes + 3;
                            break;
                    }
                    return;
                case EnumProgressType.获取文件1001114900:
                    switch (aResult.State)
                    {
                        case EnumState.Start:
                            Account_Insert_Callback("获取文件");
                            break;
                        case EnumState.Success:
                            Account_Insert_Callback("获取文件成功");
                            break;
                        case EnumState.Failed:
                            Account_Insert_Callback("获取文件失败");
                            FailOver();
                            break;
                    }

                    return;
                case EnumProgressType.下载整账户数据1001114901:
                    long file_size = 0;
                    switch (aResult.State)
                    {
                        case EnumState.Start:
                            Account_Insert_Callback("下载文件");
                            break;
                        case EnumState.Failed:
                            Account_Insert_Callback("下载文件失败");
                            FailOver();
                            break;
                        case EnumState.Success:
                            // For the file download stage the payload is the byte count so far,
                            // unboxed as long and turned into a readable size string.
                            file_size = (long)aResult.Data;
                            Account_Insert_Callback("下载成功 " + MyTools.GetFileSizeStr(file_size));
                            break;
                        case EnumState.Updating:
                            // The unboxing cast needs Data to be a boxed long; a boxed int would
                            // throw InvalidCastException.
                            file_size = (long)aResult.Data;
                            Account_Insert_Callback("下载中 " + MyTools.GetFileSizeStr(file_size));
                            break;
                    }
                    return;
                case EnumProgressType.另存为整账户数据压缩包1001114930:
                    switch (aResult.State)
                    {
                        case EnumState.Updating:
                        case EnumState.Start:
                            Account_Insert_Callback("解压中");
                            break;
                        case EnumState.Failed:
                            Account_Insert_Callback("解压失败");
                            FailOver();
                            break;
                        case EnumState.Success:
                            Account_Insert_Callback("解压成功");
                            break;
                    }

                    return;
                case EnumProgressType.导入账户数据1001114940:
                    switch (aResult.State)
                    {
                        case EnumState.Updating:
                        case EnumState.Start:
                            Account_Insert_Callback("获取解压文件");
                            break;
                        case EnumState.Failed:
                            Account_Insert_Callback("获取解压文件失败");
                            FailOver();
                            break;
                        case EnumState.Success:
                            Account_Insert_Callback("获取解压文件成功");
                            break;
                    }

                    return;
                // In each parsing stage, Start, Updating and Success all show the same text, so
                // only a failure changes what the user sees.
                case EnumProgressType.解析账号950:
                    switch (aResult.State)
                    {
                        case EnumState.Updating:
                        case EnumState.Start:
                        case EnumState.Success:
                            Account_Insert_Callback("解析账号数据");
                            break;
                        case EnumState.Failed:
                            Account_Insert_Callback("解析账号数据异常");
                            FailOver();
                            break;
                    }

                    return;
                case EnumProgressType.解析推广计划960:
                    switch (aResult.State)
                    {
                        case EnumState.Updating:
                        case EnumState.Start:
                        case EnumState.Success:
                            Account_Insert_Callback("解析推广计划数据");

                            break;
                        case EnumState.Failed:
                            Account_Insert_Callback("解析推广计划数据失败");
                            FailOver();

                            break;
                    }

                    return;
                case EnumProgressType.解析推广组970:
                    switch (aResult.State)
                    {
                        case EnumState.Updating:
                        case EnumState.Start:
                        case EnumState.Success:
                            Account_Insert_Callback("解析推广组数据");
                            break;
                        case EnumState.Failed:
                            Account_Insert_Callback("解析推广组数据失败");
                            FailOver();
                            break;
                    }

                    return;
                case EnumProgressType.解析创意981:
                    switch (aResult.State)
                    {
                        case EnumState.Updating:
                        case EnumState.Start:
                        case EnumState.Success:
                            Account_Insert_Callback("解析创意数据");
                            break;
                        case EnumState.Failed:
                            Account_Insert_Callback("解析创意数据失败");
                            FailOver();
                            break;
                    }

                    return;
                case EnumProgressType.解析附加创意982:

                    switch (aResult.State)
                    {
                        case EnumState.Updating:
                        case EnumState.Start:
                        case EnumState.Success:
                            Account_Insert_Callback("解析附加创意数据");
                            break;
                        case EnumState.Failed:
                            Account_Insert_Callback("解析附加创意数据失败");
                            FailOver();
                            break;
                    }

                    return;
                case EnumProgressType.解析关键词991:
                    switch (aResult.State)
                    {
                        case EnumState.Updating:
                        case EnumState.Success:
                        case EnumState.Start:
                            Account_Insert_Callback("解析关键词数据");
                            break;
                        case EnumState.Failed:
                            Account_Insert_Callback("解析关键词数据失败");
                            FailOver();
                            break;
                    }

                    return;
                case EnumProgressType.删除历史数据955:
                    switch (aResult.State)
                    {
                        case EnumState.Start:
                            Account_Insert_Callback("删除历史数据");
                            break;
                        case EnumState.Failed:
                            Account_Insert_Callback("删除历史数据失败");
                            FailOver();
                            break;
                        case EnumState.Success:
                            Account_Insert_Callback("删除历史数据成功");
                            break;
                    }
                    break;
                // For the save stages, Start writes label_state directly, and Updating moves only
                // the matching counter label, leaving the status text as it was.
                case EnumProgressType.保存计划961:

                    switch (aResult.State)
                    {
                        case EnumState.Start:
                            MyControlDelegate.Control_Text(label_state, "保存计划");
                            break;
                        case EnumState.Failed:
                            FailOver();
                            break;
                        case EnumState.Updating:
                            // For save stages the Loading payload carries the current and total
                            // counts; only the current count reaches the label.
                            MyAsyncCallbackModel model_plan = (MyAsyncCallbackModel)aResult.Data;
                            Plan_Insert_Callback(model_plan.CurrentNumber, model_plan.Totality);
                            break;
                    }
                    break;
                case EnumProgressType.保存推广组971:

                    switch (aResult.State)
                    {
                        case EnumState.Start:
                            MyControlDelegate.Control_Text(label_state, "保存推广组");
                            break;
                        case EnumState.Failed:
                            FailOver();
                            break;
                        case EnumState.Updating:
                            MyAsyncCallbackModel model_group = (MyAsyncCallbackModel)aResult.Data;
                            Group_Insert_Callback(model_group.CurrentNumber, model_group.Totality);
                            break;
                    }
                    break;
                case EnumProgressType.保存创意981:

                    switch (aResult.State)
                    {
                        case EnumState.Start:
                            MyControlDelegate.Control_Text(label_state, "保存创意");
                            break;
                        case EnumState.Failed:
                            FailOver();
                            break;
                        case EnumState.Updating:
                            MyAsyncCallbackModel model_idea = (MyAsyncCallbackModel)aResult.Data;
                            Idea_Insert_Callback(model_idea.CurrentNumber, model_idea.Totality);
                            break;
                    }
                    break;
                case EnumProgressType.保存附加创意982:

                    switch (aResult.State)
                    {
                        case EnumState.Start:
                            MyControlDelegate.Control_Text(label_state, "保存附加创意");

                            break;
                        case EnumState.Failed:
                            FailOver();
                            break;
                        case EnumState.Updating:
                            MyAsyncCallbackModel model_extraidea = (MyAsyncCallbackModel)aResult.Data;
                            ExtraIdea_Insert_Callback(model_extraidea.CurrentNumber, model_extraidea.Totality);
                            break;
                    }

                    break;
                case EnumProgressType.保存关键词999:

                    switch (aResult.State)
                    {
                        case EnumState.Start:
                            MyControlDelegate.Control_Text(label_state, "保存关键词");

                            break;
                        case EnumState.Failed:
                            FailOver();
                            break;
                        case EnumState.Updating:
                            MyAsyncCallbackModel model_Keyword = (MyAsyncCallbackModel)aResult.Data;
                            Keyword_Insert_Callback(model_Keyword.CurrentNumber, model_Keyword.Totality);
                            break;
                    }


                    break;

                // _startDown is reset before the state is checked, so it goes back to 0 on success
                // and on failure alike.
                case EnumProgressType.下载成功1000:
                    _startDown = 0;
                    switch (aResult.State)
                    {
                        case EnumState.Success:
                            DownOver();
                            break;
                        case EnumState.Failed:
                            FailOver();
                            break;
                        default:
                            break;
                    }
                    // Runs whatever the final state is, including Error.
                    UpdateConfig.LoadingSmallAccount();
                    UpdateConfig.LoadingCityCode();
                    break;
            }

        }


        /// <summary>
        /// 下载进度回调
        /// </summary>
        void Download_Progress_Callback(int aCurrent, int aTotal)
        {
            // Scales a 0–1000 position onto the bar's Maximum, e.g. 450 of 1000 with a Maximum of
            // 100 gives 45, shown as "45%".
            int p = aCurrent * this.progressBar.Maximum / aTotal;
            // The bar only moves forward: a callback with a lower value than the one shown leaves
            // the bar and the percentage unchanged.
            int progress = progressBar.Value > p ? progressBar.Value : p;
            // The label is written before the bar, and both get the same forward-only value. The
            // only caller passes aTotal = 1000, so this division never divides by zero. Integer
            // division truncates: 899 of 1000 on a Maximum of 100 gives 89.
            MyControlDelegate.Lable_Text(lbProgress, progress + "%");
            MyControlDelegate.ProgressBar_Value(progressBar, progress);

        }

        /// <summary>
        /// 账户操作回调
        /// </summary>
        void Account_Insert_Callback(String message)
        {
            string data = message;
            MyControlDelegate.Control_Text(label_state, data);
        }

        /// <summary>
        /// 计划操作回调
        /// </summary>
        void Plan_Insert_Callback(int aCurrent, int aTotal)
        {
            string data = "已下载的推广计划:" + aCurrent;
            MyControlDelegate.Control_Text(label_Plan, data);
        }

        /// <summary>
        /// 组操作回调
        /// </summary>
        void Group_Insert_Callback(int aCurrent, int aTotal)
        {
            string data = "已下载的推广组:" + aCurrent;
            MyControlDelegate.Control_Text(label_Group, data);
        }

        /// <summary>
        /// 关键字操作回调
        /// </summary>
        void Keyword_Insert_Callback(int aCurrent, int aTotal)
        {
            string data = "已下载的关键词:" + aCurrent;
            MyControlDelegate.Control_Text(label_Keyword, data);
        }

        /// <summary>
        /// 创意入库回调
        /// </summary>
        void Idea_Insert_Callback(int aCurrent, int aTotal)
        {
            string data = "已下载的创意:" + aCurrent;
            MyControlDelegate.Control_Text(label_Idea, data);
        }

        /// <summary>
        /// 附加创意入库回调
        /// </summary>
        void ExtraIdea_Insert_Callback(int aCurrent, int aTotal)
        {
            string data = "已下载的附加创意:" + aCurrent;
            MyControlDelegate.Control_Text(label_ExtraIdea, data);
        }

        /// <summary>
        /// 下载完成
        /// </summary>
        void DownOver()
        {
            // Set first, so the close triggered by the DialogResult below skips FormClosing's
            // abort and second removal.
            isCancel = true;
            // The mark is removed before the user record is updated, so the account can be
            // downloaded again even if the update throws.
            BUser.DownUserDicsRemove(aModelUser);
            #region 更新内存user对象使用参数
            // The Use flag is set both on the cached user and on a fresh copy looked up by
            // Useruuid, and only that copy is written back through BUser.Update.
            aModelUser.Use = MelrorixEnum.UseType.Yes;
            MUser update_user = BUser.GetModelByUseruuid(aModelUser.Useruuid);
            update_user.Use = MelrorixEnum.UseType.Yes;
            BUser.Update(update_user, null);
            #endregion
            // The success message and DownCompleteEvent run on the UI thread, and Invoke blocks
            // the worker until the user closes the message.
            Invoke(new MyDelegate(() =>
            {
                button_Cancel.Text = "关闭";
                // The message title is the account name. Showing it with this as owner keeps it
                // modal over the progress dialog.
                MyMessageDialog d = new MyMessageDialog(aModelUser.Name, AppErrors.MyDownProgressbar_DownLoadSuccess_Content, DialogType.WARNING, MessageBoxButtons.OK);
                d.ShowDialog(this);
                // The event fires only when someone has subscribed, and it still runs inside the
                // same Invoke, so the worker waits for the handlers too.
                if (this.DownCompleteEvent != null)
                    this.DownCompleteEvent(this, new MyAccountDownloadArgs() { UpdateUser = update_user });

            }));
            // Set only after Invoke returns, so the dialog closes after the message and the
            // DownCompleteEvent handlers have finished.
            this.DialogResult = DialogResult.OK;

            return;
        }

        /// <summary>
        /// The failure message is shown modally on the calling thread. Only when it returns OK is
        /// the shared cancel flag set, the worker thread aborted and the form closed.
        /// </summary>
        void FailOver()
        {
            MyMessageDialog fail_dialog = new MyMessageDialog("下载失败", "下载失败，请尝试重新下载！", DialogType.WARNING, MessageBoxButtons.OK);

            // Shown without an owner. Any result other than OK leaves the download state and the
            // form as they were.
            if (DialogResult.OK == fail_dialog.ShowDialog())
            {
                BAccountDown.StartCancel = 1;
                if (aThread != null)
                {
                    aThread.Abort();
                }
                // The close is queued on the UI thread. isCancel is not set here, so the resulting
                // FormClosing still runs its own cleanup and removes the download mark.
                this.BeginInvoke(new MyDelegate(() =>
                {
                    MyTools.FormClose(this);
                }));

                return;
            }
        }


        private void MyDownProgressbar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // If no worker thread exists or it is no longer running, the download counts as
            // finished, which keeps the FormClosing path from doing the removal again.
            if (aThread == null || aThread.ThreadState != ThreadState.Running)
            {//已经下载完的情况下
                isCancel = true;
            }

            // The download mark is found again by account ID instead of through the stored user
            // object.
            BUser.DownUserDicsRemove(BUser.GetUserByAccountId(iAccountID));
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // The question is shown over the dialog's Owner, not over this form.
            MyMessageDialog aMyMessageDialog = new MyMessageDialog(AppErrors.System_Title_Ask,
                "取消下载任务将会下载停止，并保留已经成功下载的信息。确定要取消下载吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel);
            // Once the user confirms, the shared cancel flag is set before the thread is aborted,
            // and the abort happens only while the thread is still running.
            if (DialogResult.OK == aMyMessageDialog.ShowDialog(this.Owner))
            {
                BAccountDown.StartCancel = 1;
                if (aThread != null && aThread.ThreadState == ThreadState.Running)
                {
                    aThread.Abort();
                }
                // isCancel is still false here, so if FormClose closes the form, FormClosing
                // raises the flag again and removes the download mark.
                MyTools.FormClose(this);

            }
        }

        /// <summary>
        /// 打开其他账户按钮
        /// </summary>
        private void butto_Account_Click(object sender, EventArgs e)
        {
            if (this.OpenOtherAccountEvent != null)
            {
                this.OpenOtherAccountEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// This field is static, so it is shared by every instance of the dialog.
        /// </summary>
        static Int32 getFileStatusTimes;
        public bool IsDeleteAccount = false;

        /// <summary>
        /// The instance returned by BUser.LoginUserDicsGet. Load and DownOver use it as the key for
        /// the download mark, and ThreadStart builds the auth header and account key from it.
        /// </summary>
        MUser aModelUser;
        /// <summary>
        /// Set to 1 by ThreadStart, and back to 0 by the Complete notice and by the 下载成功1000 stage.
        /// FormClosing raises the cancel flag only while it is 1.
        /// </summary>
        int _startDown = 0;//0未开始，1开始
        /// <summary>
        /// Load sets it to false; DownOver and FormClosed set it to true.
        /// </summary>
        bool isCancel = false; //true 取消或者下载完成  false 直接点叉形按钮



        /// <summary>
        /// 关闭中
        /// </summary>
        private void MyDownProgressbar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // isCancel is true after a cancel or a finished download, and in that case the mark
            // has already been handled; any other close, such as the title-bar X, removes it here.
            if (this.isCancel)
            {
                return;
            }
            // Only a download that has begun and not yet finished gets the shared cancel flag and
            // an abort. Before ThreadStart runs, just the mark is removed.
            if (_startDown == 1)
            {
                BAccountDown.StartCancel = 1;
                if (aThread != null && aThread.ThreadState == ThreadState.Running)
                {
                    aThread.Abort();
                }
            }
            // The user is found by account ID, as in FormClosed, which runs after this handler and
            // removes the same mark once more.
            BUser.DownUserDicsRemove(BUser.GetUserByAccountId(this.aModelUser.AccountID));
        }





        private delegate void ShowUploadInfoHandler();
        /// <summary>
        /// label_state receives every stage message through Account_Insert_Callback or
        /// Control_Text, and lbProgress the forward-only percentage.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label_state_info;
        private Label label_state;
        private Label lbProgress;
    }
}
