/*
 * Downloads daily statistics reports for one user and date range on background threads, stores
 * them in the local report database, and then exports them to a CSV or TXT file, refreshes the
 * stored report days, or simply closes, depending on the chosen operation. On load the form
 * settles the database key and user, then starts one thread per report type, or only the account
 * report for OutLine. Each thread runs DownReport, which requests the report, fetches and saves
 * the file, unzips it, parses it and inserts the rows. Progress rows and progress-bar steps reach
 * the UI through AddMessage. A shared counter tracks running downloads, and the thread that drops
 * it to zero calls CompleteEvent, which switches the dialog to its generating layout and starts
 * the final step. Cancel sets a flag the workers poll and aborts live threads; closing with Yes
 * runs the caller's callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.Log;
using RENNOTIA.Bll;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.AccountService;
using RENNOTIA.API.Melrorix.ReportService;
using Melrorix.Language;
using Melrorix.Windows.MyClass;
using MyException = Melrorix.Windows.MyClass.MyException;

namespace Melrorix.Windows
{
    /// <summary>
    /// 统计报告下载的界面
    /// </summary>
    public partial class ReportBack :  Melrorix.MyControl.MyDialogForm
    {
        /// <summary>
        /// Callback run from the FormClosed handler, only when the dialog closed with
        /// DialogResult.Yes.
        /// </summary>
        public delegate void CompleteCallBackEvent();

        /// <summary>
        /// ADay, Group and GroupAll end in a file export, each through a different BReportDay
        /// writer; Statistics ends in BReportDay.UpdateReportDay; OutLine downloads only the
        /// account report, hides cancel and close, and closes itself.
        /// </summary>
        public enum Operate
        {
            ADay,Group ,GroupAll,Statistics,OutLine
        }

        /// <summary>
        /// Number of DownReport calls in flight, shared by all worker threads and changed only
        /// through Interlocked.
        /// </summary>
        int ThreadNum;
        /// <summary>
        /// Set by the cancel button; workers check it between steps and stop early without touching
        /// the counter.
        /// </summary>
        bool IsCancel;

        CompleteCallBackEvent CompleteCallBack = null;

        /// <summary>
        /// Static, so the first-save check is serialized across every ReportBack instance, not just
        /// the threads of one form.
        /// </summary>
        private static object lockobj = new object();

        /// <summary>
        /// Builds a new pair from the two date properties on every read.
        /// </summary>
        private DateTimePair iDateTimePair
        {
            get { return new DateTimePair { BeginDate = this.BegintDate, EndDate = this.EndDate }; }
        }
        private RENNOTIA.Model.MUser aUserReport
        {
            get;
            set;
        }

        private DateTime BegintDate
        {
            get;
            set;
        }

        private DateTime EndDate
        {
            get;
            set;
        }

        /// <summary>
        /// Key for all report reads and writes; it is settled in the Load handler from targetDbKey.
        /// </summary>
        DBKey aDbkey;
        DBKey targetDbKey;
        private Operate aOperate
        {
            get;
            set;
        }

        /// <summary>
        /// One thread per report type plus aThreadCreate for the final export or update; they are
        /// kept so the cancel handler can abort whichever are still alive.
        /// </summary>
        Thread aThreadAccount;
        Thread aThreadPlan;
        Thread aThreadGroup;
        Thread aThreadKeyword;
        Thread aThreadIdea;
        Thread aThreadCreate;

        /// <summary>
        /// Null selects every plan when exporting.
        /// </summary>
        private List<string> Planuuids
        {
            get;
            set;
        }

        /// <summary>
        /// Filled only on OutLine failures, so a caller that gets DialogResult.No can read the
        /// reason through OutLineErrorMessage.
        /// </summary>
        string outLineErrorMesage = string.Empty;

        public string OutLineErrorMessage 
        { 
            get 
            { 
                return this.outLineErrorMesage; 
            } 
        }
        /// <summary>
        /// 是否首次保存
        /// </summary>
        bool isFirst = true;

        /// <summary>
        /// 报告界面构造函数
        /// </summary>
        public ReportBack()
        {
            // Only lays out the controls; no user, dates or key are set, so the parameterized
            // constructor is the one that prepares a download.
            this.InitializeComponent();
        }


        /// <summary>
        ///  报告界面构造函数
        /// </summary>
        /// <param name="aUser">需要下载报告的用户</param>
        /// <param name="aBeginDate">报告开始日期</param>
        /// <param name="aEndDate">报告结束日期</param>
        /// <param name="aPlanuuids">选择要导出的计划列表</param>
        /// <param name="aCompleteCallBackEvent">处理完成后的消息回调</param>
        /// <param name="aOperate">处理方式</param>
        public ReportBack(MUser aUser, Operate aOperate, DateTime aBeginDate, DateTime aEndDate, List<string> aPlanuuids, CompleteCallBackEvent aCompleteCallBackEvent) : this()
        {
            // aUser is dereferenced here, so this constructor needs a non-null user.
            this.targetDbKey = new DBKey { Type = DBType.Melrorix, Key = aUser.AccountID.ToString() };

            this.aUserReport = aUser;
            this.aOperate = aOperate;
            this.BegintDate = aBeginDate;
            this.EndDate = aEndDate;
            this.Planuuids = aPlanuuids;
            this.CompleteCallBack = aCompleteCallBackEvent;

            // Marks a report download as running; the FormClosed handler clears it again.
            MyApplication.ReportDown = true;
            
            // OutLine runs unattended: no cancel button and no close button, so it ends only by
            // its own success or failure.
            if (this.aOperate == Operate.OutLine)
            {
                this.btn_cancel.Visible = false;
                this.CloseButton = false;
            }
        }


        /// <summary>
        /// 窗体显示时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReportBack_Load(object sender, EventArgs e)
        {
            // Whether or not the current account matches, the key ends up holding the report
            // user's AccountID, since a differing key is replaced by targetDbKey.
            this.aDbkey = new DBKey { Type = DBType.Melrorix, Key = BAccount.CurrentAccount.AccountID.ToString() };
            if (this.aDbkey.Key != this.targetDbKey.Key)
            {
                this.aDbkey = this.targetDbKey;
            }

            // With no user given, a login dialog supplies one; if it is not confirmed the form
            // closes before any thread starts.
            if (this.aUserReport == null)
            {
                if (BUser.CurrentUser != null && BUser.CurrentUser.Useruuid == this.aUserReport.Useruuid)
                {
                    this.aUserReport = BUser.CurrentUser;
                }

                MyUserLogin aMyUserLogin = new MyUserLogin(BUser.LoginUserDicsGet(this.aUserReport));
                if (DialogResult.OK == aMyUserLogin.ShowDialog(this.Owner))
                {
                    this.aUserReport = aMyUserLogin.CurrentUser;
                    aMyUserLogin.Dispose();
                }
                else
                {
                    this.Close();
                    return;
                }
            }

            this.label_message.Text = string.Format("正在下载({0})统计报告", this.aUserReport.Name);

            // Blocks style because AddProgressBar advances the bar step by step during download;
            // CreateReportSeting later switches to Marquee.
            this.progressBar_down.Style = ProgressBarStyle.Blocks;
           ReportDown();
        }

        /// <summary>
        /// 统计报告下载完成
        /// </summary>
        void CreateReportSeting()
        {
            // Switches the dialog from download to generating mode: the message grid and cancel
            // button go away, the window is fixed at 450x150, and the marquee bar shows work
            // without a known length.
            this.HeaderText = "正在生成统计报告";

            this.label_message.Text = string.Format("正在生成({0})统计报告", this.aUserReport.Name);
            this.btn_cancel.Visible = false;
            this.dgv_message.Visible = false;

            this.MaximumSize = new Size(450, 150);
            this.MinimumSize = new Size(450, 150);
            this.Size = new Size(450, 150);
            this.CloseButton = false;
            this.progressBar_down.Style = ProgressBarStyle.Marquee;
        }

        #region 报表下载、创建
        /// <summary>
        /// 后台线程下载五个统计报告
        /// </summary>
        void ReportDown()
        {
            // The account report is always fetched; every thread uses STA apartment state and gets
            // its report type as the start argument that DownReport casts back.
            this.aThreadAccount = new Thread(new ParameterizedThreadStart( DownReport));
            this.aThreadAccount.SetApartmentState(ApartmentState.STA);
            this.aThreadAccount.Start(MelrorixEnum.ReportType.Account);
            #region 线程下载
            // Four more report types are fetched only when the result is exported or updated,
            // giving five concurrent downloads.
            if (this.aOperate != Operate.OutLine)
            {
                this.aThreadPlan = new Thread(new ParameterizedThreadStart(DownReport));
                this.aThreadPlan.SetApartmentState(ApartmentState.STA);
                this.aThreadPlan.Start(MelrorixEnum.ReportType.Plan);
                this.aThreadGroup = new Thread(new ParameterizedThreadStart(DownReport));
                this.aThreadGroup.SetApartmentState(ApartmentState.STA);
                this.aThreadGroup.Start(MelrorixEnum.ReportType.Group);

                this.aThreadKeyword = new Thread(new ParameterizedThreadStart(DownReport));
                this.aThreadKeyword.SetApartmentState(ApartmentState.STA);
                this.aThreadKeyword.Start(MelrorixEnum.ReportType.Keyword);
                this.aThreadIdea = new Thread(new ParameterizedThreadStart(DownReport));
                this.aThreadIdea.SetApartmentState(ApartmentState.STA);
                this.aThreadIdea.Start(MelrorixEnum.ReportType.Idea);
            }

            #endregion

        }

        /// <summary>
        /// 查找报表，如果有，则下载并保存，如果没有则生成后下载
        /// </summary>
        /// <param name="obj"></param>
        public void DownReport(object obj)
        {
            // Each thread counts itself on entry; the decrement at the end decides which thread
            // goes on to CompleteEvent.
            Interlocked.Increment(ref ThreadNum);

        RetryDown:
            if (this.IsCancel)
            {
                return;
            }
            // obj must be a boxed MelrorixEnum.ReportType, as passed by ReportDown.
            MelrorixEnum.ReportType reportType = (MelrorixEnum.ReportType)obj;
            
            DateTimePair aRptDate = new DateTimePair();
            aRptDate.BeginDate = this.BegintDate;
            aRptDate.EndDate = this.EndDate;

            // A fresh service object is built on each attempt, from the login dictionary of the
            // report user.
            MyReportService aCreateReport = new MyReportService(RENNOTIA.Bll.BUser.LoginUserDicsGet(this.aUserReport));

            try
            {
                #region
                string fileName = string.Empty;
                string fileID = string.Empty;
                string folder = string.Empty;
                string filename = string.Empty;
                
                string url = string.Empty;
                ReportRequestType aReportRequest = aCreateReport.GetReportType(null, reportType, aRptDate);
                AddMessage(reportType, "正在发送创建报告请求");

                // fileName is filled through ref; an empty URL or name aborts this type with error
                // 1025000.
                url = aCreateReport.GetReportFilePath(aReportRequest, ref fileName);
                AddMessage(reportType, "准备下载报告");
                if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(fileName))
                {
                    throw new MyException(1025000, MyExceptionErrorCode.GetErrorMessage(1025000L));
                }

                // The returned value replaces url and is passed to the unzip step; fileID comes
                // back through the out parameter.
                url = aCreateReport.SaveReportFile(url, fileName, out fileID);
                AddMessage(reportType, "等待报告生成");
                if (string.IsNullOrEmpty(url))
                {
                    throw new MyException(2025001, MyExceptionErrorCode.GetErrorMessage(2025001L));
                }

                // The unzip target is fileID/fileName, a relative path; SaveReportDay deletes this
                // folder after a successful insert.
                folder = System.IO.Path.Combine(fileID, fileName);

                // The unzip reports the extracted file through filename, which is what
                // SaveReportDay parses.
                if (!MyZipCode.UnMakeGZipFile(url, folder,fileName,out filename,true))
                {
                    throw new MyException(2025002, MyExceptionErrorCode.GetErrorMessage(2025002L));
                }

                //第一次保存，就删除相应类型的报告
                lock (lockobj)
                {
                    // Checked and cleared inside the lock, so among the concurrent threads only
                    // one calls DeleteAll for aDbkey, and it does so before its own insert.
                    if (this.isFirst)
                    {
                        this.isFirst = false;
                        BReportDay.DeleteAll(this.aDbkey, null);
                    }
                }
                // SaveReportDay throws MyException on a failed insert, which the catch below
                // handles like any other failed step.
                SaveReportDay(reportType, filename, folder);
                #endregion
            }
            catch (ThreadAbortException ex)
            {
                // Raised in this thread when the cancel handler aborts it.
                MyLog.Windows.Print.Error("多线程错误：", ex);

                if (this.aOperate == Operate.OutLine)
                {
                    this.outLineErrorMesage = ex.Message;
                    this.MyDelegateBeginEvent(delegate
                    {
                        this.DialogResult = DialogResult.No;
                        this.Close();
                    });

                }
                    // Returns without decrementing ThreadNum, so CompleteEvent is not reached.
                    return;
            }
            catch (MyException me)
            {
                MyLog.Windows.Print.Error("生成报表错误：", me);

                // Error 1025008 starts the whole download again for the same report type by
                // jumping back to the start of this method, without counting the thread again.
                if (1025008.Equals(me.ErrorCode))
                {
                    goto RetryDown;
                }
                else
                {
                    // Any other error code is shown as a row in the message grid for this report
                    // type.
                    AddMessage(reportType, me.Message);
                }


                // OutLine has no cancel button, so a failure closes the dialog itself with No and
                // leaves the reason for the caller.
                if (this.aOperate == Operate.OutLine)
                {
                    this.outLineErrorMesage = me.Message;
                    this.MyDelegateBeginEvent(delegate
                    {
                        this.DialogResult = DialogResult.No;
                        this.Close();
                    });

                }

                // Leaving without the decrement keeps ThreadNum above zero, so a single failed
                // type stops export or update for the whole form.
                return;
            }
            // Decrement returns the new value, so exactly one thread sees zero; with five threads,
            // the fifth to finish runs CompleteEvent.
            if (Interlocked.Decrement(ref ThreadNum) == 0)
            {
                CompleteEvent();
            }
        }

        /// <summary>
        /// 保存报告到数据库
        /// </summary>
        /// <param name="aReportType"></param>
        /// <param name="outputFilename"></param>
        /// <param name="aFolder"></param>
        private void SaveReportDay(MelrorixEnum.ReportType aReportType, string outputFilename, string aFolder)
        {
            // Skips parsing and inserting once cancel was pressed.
            if (this.IsCancel)
            {
                return;
            }
            bool isSuccess = false;
            AddMessage(aReportType, "正在保存报告");
            // The parser is built from the report user's account ID and name.
            Melrorix.Windows.MyClass.ReadCSV iReadCSV = new Melrorix.Windows.MyClass.ReadCSV(this.aUserReport.AccountID, this.aUserReport.Name);
            List<MReportDay> iReports = new List<MReportDay>();

            // Each type has its own parser; Searchword and unknown types leave the list empty, so
            // an empty insert follows.
            switch (aReportType)
            {
                case MelrorixEnum.ReportType.Account:
                    iReports = iReadCSV.GetReportAccountDay(outputFilename);
                    break;
                case MelrorixEnum.ReportType.Plan:
                    iReports = iReadCSV.GetReportPlanDay(outputFilename);
                    break;
                case MelrorixEnum.ReportType.Group:
                    iReports = iReadCSV.GetReportGroupDay(outputFilename);
                    break;
                case MelrorixEnum.ReportType.Idea:
                    iReports = iReadCSV.GetReportIdeaDay(outputFilename);
                    break;
                case MelrorixEnum.ReportType.Keyword:
                    iReports = iReadCSV.GetReportKeywordDay(outputFilename);
                    break;
                case MelrorixEnum.ReportType.Searchword:
                    break;
                default:
                    break;
            }

            // Checked again because parsing can take long; a cancel during parsing skips the
            // insert.
            if (this.IsCancel)
            {
                return;
            }

            isSuccess = BReportDay.InsertBoolean(this.aDbkey, iReports, null);

            if (isSuccess)
            {
                try
                {
                    // Folder removal errors are swallowed, so a locked leftover folder does not
                    // turn a successful save into a failure.
                    System.IO.Directory.Delete(aFolder, true);
                }
                catch
                { 
                }
                AddMessage(aReportType, "保存报告成功");
            }
            else
            {
                // As the other failed steps: DownReport shows the message and this report type
                // does not count as done, so nothing is exported or updated without it.
                throw new MyException(2025001, "保存报告失败");
            }
        }

        /// <summary>
        /// Runs on the worker that finished last, or again from WriteReport when the user retries a
        /// failed save.
        /// </summary>
        private void CompleteEvent()
        {
            // Only the finishing thread that brings the counter to zero calls this method and
            // continues into export or update.
            if (0.Equals(ThreadNum))
            {
                // Brings the form back if it was sent to the background, then shows the generating
                // layout before choosing the final step.
                this.MyDelegateEvent(() =>
                    {
                        this.MyShow(true);
                        this.CreateReportSeting();
                    });

                this.MyDelegateBeginEvent(delegate
                {
                    // Fills the bar to Maximum; AddProgressBar stops one step short so only
                    // completion reaches the end.
                    this.progressBar_down.Value = this.progressBar_down.Maximum;

                    if (this.aOperate == Operate.OutLine)
                    {
                        #region
                        // A cancel that came during download ends here without closing with Yes.
                        if (this.IsCancel)
                        {
                            return;
                        }
                        this.MyDelegateEvent(() =>
                        {
                            this.MyShow(true);
                        });
                        this.MyDelegateBeginEvent(() =>
                            {
                                this.DialogResult = DialogResult.Yes;
                                this.Close();
                            });
                        #endregion
                    }
                    else if (this.aOperate == Operate.Statistics)
                    {
                        this.aThreadCreate = new Thread(new ParameterizedThreadStart(UpdateReport));
                        this.aThreadCreate.Start(null);
                    }
                    else
                    {
                        #region
                        // The remaining operations export a file; the save dialog runs on the UI
                        // thread through MyDelegateBeginEvent.
                        SaveFileDialog dialog = new SaveFileDialog();
                        switch (this.aOperate)
                        {
                            case Operate.ADay:
                                // Suggested name is user name, report kind and today's date in
                                // yyyyMMdd; Group and GroupAll share the same name.
                                dialog.FileName = this.aUserReport.Name + "_统计报告（分天）_" + DateTime.Now.ToString("yyyyMMdd");
                                break;
                            case Operate.Group:
                                dialog.FileName = this.aUserReport.Name + "_统计报告(汇总)_" + DateTime.Now.ToString("yyyyMMdd");
                                break;
                            case Operate.GroupAll:
                                dialog.FileName = this.aUserReport.Name + "_统计报告(汇总)_" + DateTime.Now.ToString("yyyyMMdd");
                                break;
                            default:
                                break;
                        }

                        // Dots become full-width dots so a user name such as A.B is not taken as
                        // an extension: A.B_… becomes A．B_….
                        dialog.FileName = dialog.FileName.Replace(".", "．");
                        // Filter index 1 is CSV, index 2 is TXT; WriteReport picks the format from
                        // the final file name.
                        dialog.Filter = "CSV file|*.csv|Txt file|*.Txt";
                        dialog.Title = "Save a file";
                        dialog.AddExtension = true;

                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            string settingsFilename = dialog.FileName.ToString();

                            // The chosen path is passed as the thread argument; WriteReport reads
                            // it back with ToString.
                            this.aThreadCreate = new Thread(new ParameterizedThreadStart(WriteReport));
                            this.aThreadCreate.Start(settingsFilename);
                        }
                        else
                        {
                            // Closing the save dialog without a path closes the report dialog with
                            // No, so the completion callback does not run.
                            this.MyDelegateBeginEvent(delegate
                            {
                                this.DialogResult = DialogResult.No;
                                this.Close();
                            });
                        }
                        #endregion
                    }
                });
            }
        }

        /// <summary>
        /// 生成CSV文件
        /// </summary>
        /// <param name="obj">文件保存路径</param>
        private void WriteReport(object obj)
        {
            // Runs on aThreadCreate; a cancel before it starts writes nothing.
            if (this.IsCancel)
            {
                return;
            }
            string filename = obj.ToString();
            // Only plans matching the selected uuids are exported, every plan when Planuuids is null
            // (the whole account). Their CpcPlanId values are what the writers filter on.
            List<MPlan> iPlans = BPlan.GetPlanByUuids(this.aDbkey, this.Planuuids);
            // Stays empty when no plans are found; the writers receive it either way.
            List<string> planids = new List<string>();

            if (iPlans != null && iPlans.Count > 0)
            {
                iPlans.ForEach(delegate(MPlan p) 
                {
                    planids.Add(p.CpcPlanId.ToString());
                });
            }

            try
            {
                // Overwrites any existing file (append false) using the system default ANSI
                // encoding.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(filename, false, Encoding.Default))
                {
                    // Zero is the format used for every name not ending in txt, so .csv names keep
                    // it.
                    MelrorixEnum.EnumWriteType iEnumWriteType = 0;
                    // Case-insensitive check, so .TXT, .Txt and .txt all select the TXT format.
                    if (filename.EndsWith("txt", true, null))
                    {
                        iEnumWriteType = MelrorixEnum.EnumWriteType.TXT;
                    }

                    // Statistics and OutLine never reach this method, so the default does nothing.
                    switch (this.aOperate)
                    {
                        case Operate.ADay:
                            BReportDay.WriteTypeDay(this.aDbkey, this.BegintDate, this.EndDate, planids, sw, iEnumWriteType);
                            break;
                        case Operate.Group:
                            BReportDay.WriteTypeSumarize(this.aDbkey, this.aUserReport.Name, this.BegintDate, this.EndDate, planids, sw, iEnumWriteType);
                            break;
                        case Operate.GroupAll:
                            BReportDay.WriteTypeSumarizeAll(this.aDbkey, this.aUserReport.Name, this.BegintDate, this.EndDate, planids, sw, iEnumWriteType);
                            break;
                        default:
                            break;
                    }
                }

                // Runs after the using block, so the file is closed before success is reported.
                this.MyDelegateEvent(() =>
                    {
                        this.MyShow(true);
                    });

                // Success message first, then close with Yes, which lets the FormClosed handler
                // run the completion callback.
                this.MyDelegateBeginEvent(() =>
                    {
                        MyControlDelegate.MyMessageDialogShowDialog(MyApplication.C_Tab_Account, AppErrors.System_Title_Pompt, "统计报告生成成功", DialogType.WARNING, MessageBoxButtons.OK);
                        this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                        this.Close();
                    });
            }
            catch (System.Exception e)
            {
                // Any write error, such as a locked file or a bad path, offers the user a new file
                // name.
                DialogResult dr = MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, e.Message + "\r\n重新设置保存文件名", DialogType.WARNING, MessageBoxButtons.YesNo);
                if (DialogResult.Yes == dr)
                {
                    // ThreadNum is still zero, so CompleteEvent passes its check again and reopens
                    // the save dialog.
                    this.CompleteEvent();
                }
                else
                {
                    this.MyDelegateBeginEvent(() =>
                        {
                            this.DialogResult = System.Windows.Forms.DialogResult.No;
                            this.Close();
                        });
                }
            }


        }

        /// <summary>
        /// Runs on aThreadCreate for the Statistics operation after all downloads have finished.
        /// </summary>
        private void UpdateReport(object obj)
        {
            // The update runs before the cancel check, so a cancel during the update does not stop
            // it and only skips closing with Yes.
            BReportDay.UpdateReportDay(this.aDbkey, this.BegintDate, this.EndDate);
            if (this.IsCancel)
            {
                return;
            }
            this.MyDelegateEvent(() =>
                {
                    this.MyShow(true);
                });

            this.MyDelegateBeginEvent(() =>
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                    this.Close();
                });
        }

        /// <summary>
        /// Called once per AddMessage, from any thread; reading and changing the value happen
        /// inside the UI-thread delegate.
        /// </summary>
        private void AddProgressBar()
        {
            this.MyDelegateBeginEvent(() =>
            {
                // Caps the bar at Maximum-1, which is 19 with the designer value of 20. A fully
                // successful type adds five steps (three in DownReport, two in SaveReportDay), so
                // five types would add 25 and the bar waits at 19 until CompleteEvent fills it;
                // OutLine adds only five.
                if (this.progressBar_down.Value < (this.progressBar_down.Maximum-1))
                {
                    this.progressBar_down.Value += 1 ;
                }
            });
        }

        /// <summary>
        /// Safe to call from worker threads: the grid row and the progress step are both marshaled
        /// to the UI thread.
        /// </summary>
        private void AddMessage(MelrorixEnum.ReportType aReportType,string aMessage)
        {
            // After cancel neither a row nor a progress step is added.
            if (this.IsCancel)
            {
                return;
            }
            this.MyDelegateBeginEvent(() =>
                            {
                                // Maps the type to a display name; an unknown type gives an empty
                                // name, so the row shows only the date range and the message.
                                string iTypeName = string.Empty;
                                switch (aReportType)
                                {
                                    case MelrorixEnum.ReportType.Account:
                                        iTypeName = "账户报告";
                                        break;
                                    case MelrorixEnum.ReportType.Plan:
                                        iTypeName = "计划报告";
                                        break;
                                    case MelrorixEnum.ReportType.Group:
                                        iTypeName = "组报告";
                                        break;
                                    case MelrorixEnum.ReportType.Idea:
                                        iTypeName = "创意报告";
                                        break;
                                    case MelrorixEnum.ReportType.Keyword:
                                        iTypeName = "关键词报告";
                                        break;
                                    case MelrorixEnum.ReportType.Searchword:
                                        iTypeName = "搜索关键词报告";
                                        break;
                                    default:
                                        break;
                                }
                                // In custom date formats "/" is the culture's date separator, so
                                // the range may not show slashes on every system.
                                iTypeName = iTypeName + "(" + this.BegintDate.ToString("yyyy/MM/dd") + "~" + this.EndDate.ToString("yyyy/MM/dd") + ")";

                                iTypeName += aMessage;

                                // One row per message; the grid's single column holds the whole
                                // text.
                                this.dgv_message.Rows.Add(new object[] { iTypeName });
                            });

            // Called outside the delegate, so every non-cancelled message advances the bar once.
            this.AddProgressBar();
        }
        #endregion

        #region
        /// <summary>
        /// 点击后台处理按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_Ok_Click(object sender, EventArgs e)
        {
            // Hides the dialog and lets the tab bar message bring it back: clicking it calls
            // MyShow.
            MyApplication.C_TabBar.MessageText = "报告下载中";
            MyApplication.C_TabBar.TabMessage_Click = MyShow;
            this.Visible = false;
            this.Refresh();
        }

        /// <summary>
        /// 窗体显示
        /// </summary>
        /// <param name="obj"></param>
        void MyShow(object obj)
        {
            // Clears the tab bar message first so it no longer points to a dialog that is visible
            // again.
            MyControlDelegate.MyDelegateBeginEvent(MyApplication.C_TabBar, () =>
            {
                MyApplication.C_TabBar.MessageClear();
            });
            this.MyDelegateEvent(() =>
                {
                    this.Visible = true;
                    this.Refresh();
                });
        }

        /// <summary>
        /// Cancel按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_cancel_Click(object sender, EventArgs e)
        {
            // Set before the aborts so any worker that still reaches a check returns early.
            this.IsCancel = true;

            // Each live thread gets a ThreadAbortException, which DownReport catches and logs.
            if (this.aThreadAccount != null && this.aThreadAccount.IsAlive)
            {
                this.aThreadAccount.Abort();
            }
            if (this.aThreadPlan != null && this.aThreadPlan.IsAlive)
            {
                this.aThreadPlan.Abort();
            }
            if (this.aThreadGroup != null && this.aThreadGroup.IsAlive)
            {
                this.aThreadGroup.Abort();
            }
            if (this.aThreadKeyword != null && this.aThreadKeyword.IsAlive)
            {
                this.aThreadKeyword.Abort();
            }
            if (this.aThreadIdea != null && this.aThreadIdea.IsAlive)
            {
                this.aThreadIdea.Abort();
            }

            if (this.aThreadCreate != null && this.aThreadCreate.IsAlive)
            {
                this.aThreadCreate.Abort();
            }

            GC.Collect();
            // Closing with No means the FormClosed handler skips the completion callback.
            this.DialogResult = System.Windows.Forms.DialogResult.No;
            this.Close();
        }

        private void ReportBack_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Queued through MyDelegateBeginEvent; clears the running flag set in the constructor
            // whatever the result.
            this.MyDelegateBeginEvent(delegate
            {
                MyApplication.ReportDown = false;

                // Only a dialog closed with Yes runs the callback: OutLine success, a finished
                // update or a written file.
                if (System.Windows.Forms.DialogResult.Yes == this.DialogResult)
                {
                    if (this.CompleteCallBack != null)
                    {
                        this.CompleteCallBack();
                    }
                }
            });
        }

        #endregion

    }
}
