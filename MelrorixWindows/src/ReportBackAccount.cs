/*
 * Fetches the account's daily cost report for the two days before today and stores it as the
 * account's cost figures. GetLatestAccountBalance makes sure the stored user has a password,
 * showing a login dialog if not, and then starts a BackgroundWorker. On the worker thread,
 * DownAccountReport requests, saves and unzips the report. SaveReportDay then parses it and writes
 * the costs through BAccount.UpdateBalance. When the run ends, UpdateCompletedEvent fires and any
 * error appears in a warning dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Melrorix.MyControl;
using RENNOTIA.Model;
using RENNOTIA.API.Melrorix.ReportService;
using System.IO;
using RENNOTIA.Common;
using RENNOTIA.Bll;

namespace Melrorix.Windows
{
    public class ReportBackAccount
    {
        /// <summary>
        /// There is one worker per instance, so calling GetLatestAccountBalance again before
        /// UpdateCompletedEvent fires makes RunWorkerAsync throw InvalidOperationException.
        /// </summary>
        private BackgroundWorker worker = new BackgroundWorker();

        /// <summary>
        /// Its Key is the account ID of the user logged in at construction, and it stays that way
        /// even if aUserReport later changes through a re-login.
        /// </summary>
        DBKey aDbkey = new DBKey();
        DBKey targetDbKey;

        DateTime today;
        DateTime yestoday;
        DateTime beforeYestoday;

        public ReportBackAccount()
        {
            aDbkey.Type = DBType.Melrorix;
            aDbkey.Key = BUser.CurrentUser.AccountID.ToString();

            aUserReport = BUser.CurrentUser;

            // Captured once and never refreshed. yestoday and beforeYestoday are cut to midnight:
            // at 14:05 on day D they are D-1 00:00 and D-2 00:00.
            today = DateTime.Now;
            yestoday = today.AddDays(-1).Date;
            beforeYestoday = today.AddDays(-2).Date;

            worker.DoWork += new DoWorkEventHandler(backWorker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backWorker_RunWorkerCompleted);
        }

        public delegate void UpdateComletedEventHandler();

        public event UpdateComletedEventHandler UpdateCompletedEvent;

        /// <summary>
        /// Raised on every finish, whether the download succeeded or failed, before any error
        /// dialog appears.
        /// </summary>
        public virtual void OnUpdateCompleted()
        {
            if (UpdateCompletedEvent != null)
            {
                UpdateCompletedEvent();
            }
        }

        

        private DateTimePair iDateTimePair
        {
            get
            {
                DateTimePair dtp = new DateTimePair();
                dtp.BeginDate = BegintDate;
                dtp.EndDate = EndDate;
                return dtp;
            }
        }

        /// <summary>
        /// The user whose login details go to the report service; a confirmed login dialog replaces
        /// it.
        /// </summary>
        private MUser aUserReport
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
        /// Returns false only when a login dialog was needed and the user did not confirm it. True
        /// means the download was started, not that it succeeded.
        /// </summary>
        public bool GetLatestAccountBalance()
        {
            // An empty password counts as logged out. If the current user has the same Useruuid,
            // that object replaces the stored one before the dialog is built from its login
            // details.
            if (aUserReport == null || (aUserReport != null && string.IsNullOrEmpty(aUserReport.Password)))
            {
                //用户已退出
                if (BUser.CurrentUser != null && BUser.CurrentUser.Useruuid == aUserReport.Useruuid)
                {
                    aUserReport = BUser.CurrentUser;
                }
                MyUserLogin logUser = new MyUserLogin(BUser.LoginUserDicsGet(aUserReport));
                if (DialogResult.OK == logUser.ShowDialog())
                {
                    aUserReport = logUser.CurrentUser;
                    logUser.Dispose();
                }
                else
                {
                    // Cancelling starts nothing, so UpdateCompletedEvent is not raised.
                    return false;
                }

            }
            worker.RunWorkerAsync();
            return true;

        }


        /// <summary>
        /// 按天获取报告
        /// </summary>
        public ReportRequestType GetReportType(long[] ids, MelrorixEnum.ReportType reportType,DateTimePair dateRange)
        {
            ReportRequestType reportRequestType = null;
            reportRequestType = new ReportRequestType();
            // Only dateRange changes the request, so every call asks for the same five metrics.
            // Each *Specified flag marks its matching optional field as set.
            reportRequestType.statRangeSpecified = true;
            reportRequestType.performanceData = new string[] { "cost", "cpc", "click", "impression", "ctr" };
            reportRequestType.startDate = dateRange.BeginDate;
            reportRequestType.endDate = dateRange.EndDate;
            reportRequestType.idOnly = false;
            reportRequestType.idOnlySpecified = true;
            reportRequestType.format = 1;//文件格式
            reportRequestType.formatSpecified = true;
            reportRequestType.reportType = 1;
            reportRequestType.statIds = null;
            reportRequestType.statRange = 1;
            reportRequestType.unitOfTime = 1;
            reportRequestType.unitOfTimeSpecified = true;
            return reportRequestType;
        }

        private void backWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                DownAccountReport();
            }
            catch (Exception ex)
            {
                // Only the message survives. BackgroundWorker catches this exception and passes it
                // to backWorker_RunWorkerCompleted as e.Error.
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// BackgroundWorker raises this through the synchronization context captured by
        /// RunWorkerAsync, so when it is started from the UI thread, the dialog is shown there.
        /// </summary>
        private void backWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnUpdateCompleted();
            if (e.Error != null)
            {
                MyControlDelegate.MyMessageDialogShowDialog(MyApplication.C_Tab_Account, "提示", "刷新失败(" + e.Error.Message + ")", DialogType.WARNING, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 下载账户昨日、前日消费
        /// </summary>
        private void DownAccountReport()
        {
            //获取账户报告路径
            MelrorixEnum.ReportType reportType = MelrorixEnum.ReportType.Account;
            DateTimePair aDateTimePair = new DateTimePair();
            aDateTimePair.BeginDate = beforeYestoday;
            aDateTimePair.EndDate = yestoday;
            MyClass.MyReportService myReportService = new MyClass.MyReportService(BUser.LoginUserDicsGet(aUserReport));

            string fileNameCompress = string.Empty;
            string savedPath = string.Empty;
            string outputFilename = string.Empty;
            ReportRequestType rrt = GetReportType(null, reportType, aDateTimePair);
            // fileNameCompress is filled through ref. An empty path or name is a failure, and each
            // failing step below throws a MyException with its own error code.
            string reportPath = myReportService.GetReportFilePath(rrt, ref fileNameCompress);
            if (string.IsNullOrEmpty(reportPath) || string.IsNullOrEmpty(fileNameCompress))
            {
                throw new MyClass.MyException((int)MyClass.MyExceptionErrorCode.GET_REPORT_ERROR, MyClass.MyExceptionErrorCode.GetErrorMessage((long)MyClass.MyExceptionErrorCode.GET_REPORT_ERROR));
            }
            //保存账户报告文件
            reportPath = myReportService.SaveReportFile(reportPath, fileNameCompress, out savedPath);

            if (string.IsNullOrEmpty(reportPath))
            {
                throw new MyClass.MyException((int)MyClass.MyExceptionErrorCode.SAVED_REPORT_ERROR, MyClass.MyExceptionErrorCode.GetErrorMessage((long)MyClass.MyExceptionErrorCode.SAVED_REPORT_ERROR));
            }
            // The file is extracted into a folder named after the compressed file under the save
            // location. outputFilename receives the extracted file that SaveReportDay reads.
            string saveFolder = Path.Combine(savedPath, fileNameCompress);
            if (!MyZipCode.UnMakeGZipFile(reportPath, saveFolder, fileNameCompress, out outputFilename, true))//解压文件
            {
                throw new MyClass.MyException((int)MyClass.MyExceptionErrorCode.UNCOMPRESS_REPORT_ERROR, MyClass.MyExceptionErrorCode.GetErrorMessage((long)MyClass.MyExceptionErrorCode.UNCOMPRESS_REPORT_ERROR));
            }

            SaveReportDay(reportType, outputFilename, saveFolder);
        }

        /// <summary>
        /// 保存账户昨日、前日消费
        /// </summary>
        /// <param name="aReportType"></param>
        /// <param name="outputFilename"></param>
        /// <param name="aFolder"></param>
        private void SaveReportDay(MelrorixEnum.ReportType aReportType, string outputFilename, string aFolder)
        {

            //解析，并存储数据
            MyClass.ReadCSV readCSV = new MyClass.ReadCSV(aUserReport.AccountID, aUserReport.Name);
            List<MReportDay> reportAccountDayList = readCSV.GetReportAccountDay(outputFilename);



            // Only Accountuuid, taken from BAccount.CurrentAccount, and the cost fields are
            // filled. A day missing from the report leaves its field at its default value, and if
            // a day appears twice, the later row wins.
            MAccount aAccountTemp = new MAccount();
            aAccountTemp.Accountuuid = BAccount.CurrentAccount.Accountuuid;
            foreach (MReportDay aDay in reportAccountDayList)
            {
                if (aDay.RDateTime.Date == today)
                {
                    aAccountTemp.CostCurrent = aDay.RCost;
                }
                else if (aDay.RDateTime.Date == yestoday)
                {
                    aAccountTemp.CostYestoday = aDay.RCost;
                }
                else if (aDay.RDateTime.Date == beforeYestoday)
                {
                    aAccountTemp.CostBeforeYesterday = aDay.RCost;
                }
            }
            aAccountTemp.CostUpdateTime = DateTime.Now;
            BAccount.UpdateBalance(aDbkey, aAccountTemp);
        }
    }
}
