/*
 * Collects the settings for an account statistics report and hands them back through public
 * properties. Load fills the time-range list, sets both date pickers to the day before yesterday
 * through yesterday, and then calls Init, which fills the account list and loads that account's
 * plans into tv_Export. On OK, Setting resolves the chosen account's user and requires a
 * successful MyUserLogin dialog. It then gathers the selected plan ids and turns the time-range
 * choice into StartDate and EndDate, and closes with DialogResult.Yes. An older path
 * (GetOnlineReport, Dowork_Sum, DowordInvoke, GetReportType, ExportFile) fetches a gzipped report
 * from MyReportService, unpacks it and writes it out as a file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using RENNOTIA.Model;
using Melrorix.Present;
using RENNOTIA.Common;
using System.IO;
using RENNOTIA.Bll;
using Melrorix.Windows.MyClass;
using ReadCSV = Melrorix.Windows.MyClass.ReadCSV;
using Melrorix.Language;
using System.Data.SqlClient;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.ReportService;
using System.Xml.Serialization;
using Melrorix.Windows.MyControl;
using Melrorix.MyControl;

namespace Melrorix.Windows
{
    public partial class MyAccountReport : MyDialogForm
    {
        /// <summary>
        /// Created in MyAccountReport_Load, which runs before Init; Init needs it to fill
        /// cmb_Accounts.
        /// </summary>
        AccountPresenter _accPresenter;            
        /// <summary>
        /// Only GetOnlineReport assigns this field, and GetReportType reads its PlanIds for
        /// statIds. Setting declares a local of the same name, so Setting leaves this field
        /// untouched.
        /// </summary>
        MyExportTreeView.Model m;
        //
        MyMessageDialog m_Warning;
        /// <summary>
        /// This class only reads it, in GetOnlineReport, to take Name for the suggested file name.
        /// </summary>
        public MUser UserReport;//报表操作的用户
        /// <summary>
        /// SaveFile writes this buffer and then sets it to null; Dowork_Daily and Dowork_Contain
        /// replace it with a new empty builder.
        /// </summary>
        private StringBuilder sb;

        //以下是标题的全局变量作用于附加报表
        private string SaveText = string.Empty;
        /// <summary>
        /// This and the caption fields below are filled from AppLanguage by LanguageUpdate during
        /// construction.
        /// </summary>
        private string Describute = string.Empty;
        private string SubDays = string.Empty;
        private string AccountName = string.Empty;
        private string AccountBudget = string.Empty;
        private string AccountPutArea = string.Empty;
        private string AccountIPExclude = string.Empty;
        private string PlanName = string.Empty;
        private string PlanStatus = string.Empty;
        private string PlanPause = string.Empty;
        private string PlanBudget = string.Empty;
        private string PlanIsContentJoin = string.Empty;
        private string PlanNegativeKeyword = string.Empty;
        private string PlanPausePeriod = string.Empty;
        private string PlanBudgetOffLine = string.Empty;
        private string PlanShowprob = string.Empty;
        private string GroupName = string.Empty;
        private string GroupPause = string.Empty;
        private string GroupPrice = string.Empty;
        private string KeywordName = string.Empty;
        private string KeywordStatus = string.Empty;
        private string KeywordPause = string.Empty;
        private string KeywordQuality = string.Empty;
        private string KeywordMatchMethod = string.Empty;
        private string KeywordPrice = string.Empty;
        private string KeywordAccessUrl = string.Empty;
        private string IdeaName = string.Empty;
        private string IdeaDes1 = string.Empty;
        private string IdeaDes2 = string.Empty;
        private string IdeaPause = string.Empty;
        private string IdeaURL = string.Empty;
        private string IdeaShowURL = string.Empty;
        //

        public MyAccountReport()
        {

            // Must come before LanguageUpdate, because the labels and buttons whose Text it
            // overwrites are created here.
            InitializeComponent();
            LanguageUpdate();
        }
        private void MyAccountReport_Load(object sender, EventArgs e)
        {
            // The SelectedValueChanged handler is attached later, in Init, so selecting the first
            // item during this binding does not toggle the pickers.
            comboBox_Time.DataSource = CommonMethod.GetTime();
            _accPresenter = new AccountPresenter();
            tv_Export.IsCollapse = false;
            // One warning dialog is reused; GetOnlineReport and DowordInvoke set its Message
            // before each ShowDialog.
            m_Warning = new MyMessageDialog(AppErrors.System_Title_Warning, DialogType.WARNING);
            //昨天
            dateTimePicker2.Value = DateTime.Today.AddDays(-1);
            // End is set before start on purpose. With today the 10th, dateTimePicker2 becomes the
            // 9th, which passes its own "not after yesterday" check. dateTimePicker1 then becomes
            // the 8th, which is not later than the end. If the start were set first while the end
            // still held its designer value, which is earlier, the "start after end" box would pop
            // up.
            dateTimePicker1.Value = dateTimePicker2.Value.AddDays(-1);
            // Runs last so the pickers, just given their values, end up disabled.
            Init();
        }

        private void Init()
        {
            // The pickers stay disabled unless the time-range item with value 6 (custom range) is
            // selected.
            dateTimePicker1.Enabled = false;
            dateTimePicker2.Enabled = false;
            comboBox_Time.SelectedValueChanged += comboBox_Time_SelectedValueChanged;

            // The list is bound before SelectedIndexChanged is subscribed, so the binding itself
            // does not trigger a tree load.
            _accPresenter.ShowAccount(BUser.CurrentUsers).ShowDropdownlist(cmb_Accounts);

            cmb_Accounts.SelectedIndexChanged += new EventHandler(cmb_Accounts_SelectedIndexChanged);
            if (BUser.CurrentUser != null)
            {
                // This raises SelectedIndexChanged, and so Selectloading, only if the selected
                // index actually changes.
                cmb_Accounts.SelectedValue = BUser.CurrentUser.AccountID;
            }
            // Called directly so the tree is loaded even when no index change happened above.
            Selectloading();
        }

        void cmb_Accounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            Selectloading();
        }
        private void Selectloading()
        {
            // An item whose value is -1 leaves the tree unchanged.
            if (-1 == Convert.ToInt32(cmb_Accounts.SelectedValue))
            {
                return;
            }

            // AccountId is assigned before Loading is called, so the tree loads for the newly
            // chosen account.
            tv_Export.AccountId = cmb_Accounts.SelectedValue.MyToInt64();
            tv_Export.Loading();
        }

        private void comboBox_Time_SelectedValueChanged(object sender, EventArgs e)
        {
            // The items come from CommonMethod.GetTime and are cast to MyItem. Value 6 means
            // custom range here and also in Setting and GetReportType.
            MyItem item = (MyItem)comboBox_Time.SelectedItem;
            if (6 == Convert.ToInt32(item.Value))
            {
                this.dateTimePicker1.Enabled = true;
                this.dateTimePicker2.Enabled = true;
            }
            else
            {
                this.dateTimePicker1.Enabled = false;
                this.dateTimePicker2.Enabled = false;
            }
        }

        /// <summary>
        /// Replaces the designer's fixed Chinese texts with localized ones, then caches the export
        /// captions in fields.
        /// </summary>
        private void LanguageUpdate()
        {
            //PlanLanguage
            HeaderText = AppLanguage.MyAccountReport_Head;
            label_TimeRange.Text = AppLanguage.MyAccountReport_Label_TimeRange;
            label_DefineDate.Text = AppLanguage.MyAccountReport_Label_DefineDate;
            label_Begin.Text = AppLanguage.MyAccountReport_Label_Begin;
            label_End.Text = AppLanguage.MyAccountReport_Label_End;
            label_SelLocalAccount.Text = AppLanguage.MyAccountReport_Label_SelLocalAccount;
            RB_SelPlan_Group.Text = AppLanguage.MyAccountReport_Label_SelPlan_Group;
            radioButton_SubDays.Text = AppLanguage.MyAccountReport_RadioButton_SubDays;
            radioButton_Summary.Text = AppLanguage.MyAccountReport_RadioButton_Summary;
            checkBox_MaterialProperty.Text = AppLanguage.MyAccountReport_Checkbox_MaterialProperty;
            btn_Ok.Text = AppLanguage.System_Button_Ok;
            btn_cancel.Text = AppLanguage.System_Button_Cancel;

            Describute = AppLanguage.MyExport_Describute;
            SubDays = AppLanguage.MyExport_SubDays;
            AccountName = AppLanguage.MyExport_AccountName;
            AccountBudget = AppLanguage.MyExport_AccountBudget;
            AccountPutArea = AppLanguage.MyExport_AccountPutArea;
            AccountIPExclude = AppLanguage.MyExport_AccountIPExclude;
            PlanName = AppLanguage.MyExport_PlanName;
            PlanStatus = AppLanguage.MyExport_PlanStatus;
            PlanPause = AppLanguage.MyExport_PlanPause;
            PlanBudget = AppLanguage.MyExport_PlanBudget;
            PlanIsContentJoin = AppLanguage.MyExport_PlanIsContentJoin;
            PlanNegativeKeyword = AppLanguage.MyExport_PlanNegativeKeyword;
            PlanPausePeriod = AppLanguage.MyExport_PlanNegativeKeyword;
            PlanBudgetOffLine = AppLanguage.MyExport_PlanBudgetOffLine;
            PlanShowprob = AppLanguage.MyExport_PlanShowProb;
            GroupName = AppLanguage.MyExport_GroupName;
            GroupPause = AppLanguage.MyExport_GroupPause;
            GroupPrice = AppLanguage.MyExport_GroupPrice;
            KeywordName = AppLanguage.MyExport_KeywordName;
            KeywordStatus = AppLanguage.MyExport_KeywordStatus;
            KeywordPause = AppLanguage.MyExport_KeywordPause;
            KeywordQuality = AppLanguage.MyExport_KeywordQuality;
            KeywordMatchMethod = AppLanguage.MyExport_KeywordMatchMethod;
            KeywordPrice = AppLanguage.MyExport_KeywordPrice;
            KeywordAccessUrl = AppLanguage.MyExport_KeywordAccessUrl;
            IdeaName = AppLanguage.MyExport_IdeaName;
            IdeaDes1 = AppLanguage.MyExport_IdeaDes1;
            IdeaDes2 = AppLanguage.MyExport_IdeaDes2;
            IdeaPause = AppLanguage.MyExport_IdeaPause;
            IdeaURL = AppLanguage.MyExport_IdeaURL;
            IdeaShowURL = AppLanguage.MyExport_IdeaShowURL;
            
        }

        #region 导出账户报告按钮 取消
        /// <summary>
        /// Closes through MyTools.FormClose without setting DialogResult to Yes, so nothing is
        /// exported.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {            
                MyTools.FormClose(this);           
        }
        #endregion

        #region  确定导出账户报告
        private void btn_Ok_Click(object sender, EventArgs e)
        {           
                // All validation and result building happens in Setting. The form closes only if
                // every check there passes.
                Setting();
            
        }
        #endregion


        #region 设置获取报告的参数
        /// <summary>
        /// True in summary mode, which is the designer default. False after the daily radio button
        /// is chosen.
        /// </summary>
        public bool IsCollect
        {
            get 
            {
                return radioButton_Summary.Checked;
            }
        }
        public bool IsMaterialProperty
        {
            get 
            {
                return checkBox_MaterialProperty.Checked;            
            }
        }
        /// <summary>
        /// Set by Setting to the user returned by the login dialog. DowordInvoke builds its report
        /// service from it.
        /// </summary>
        public MUser aUserReport { get; set; }
        public DateTime StartDate
        {
            get;
            set;
        }
        public DateTime EndDate
        {
            get;
            set;
        }
        /// <summary>
        /// Null when "all accounts" is chosen. When plans are chosen, holds the selection from
        /// tv_Export, which Setting checks is non-empty.
        /// </summary>
        public List<string> Planuuids { get; set; }

        /// <summary>
        /// The Monday of the week before the day's week, weeks running Monday to Sunday: DayOfWeek
        /// counts Sunday as 0, so a Wednesday (3) goes back 2 + 7 days and a Sunday 6 + 7.
        /// </summary>
        public static DateTime LastWeekMonday(DateTime day)
        {
            // For a Monday (1): (1 + 6) % 7 = 0, so the result is exactly 7 days back, the
            // previous week's Monday. The time of day is dropped first, so the result is always
            // midnight.
            return day.Date.AddDays(-((Convert.ToInt32(day.DayOfWeek) + 6) % 7) - 7);
        }
        private void Setting()
        {
            // The account id comes from the combo's SelectedValue and is used to look up the
            // stored user for that account.
            long aid = cmb_Accounts.SelectedValue.MyToInt64();
            //存在一个切账户问题----
            aUserReport = BUser.GetUserByAccountId(aid);
            // No user for the account: return quietly and leave the form open.
            if (aUserReport == null)
            {
                return;
            }
            //选择账号同步当前账户时，一直使用编辑时本地账户(不使用刷新后的用户,目前还不知道怎么更新，考虑用当前账户替换本地账号)
            if (BUser.CurrentUser != null && BUser.CurrentUser.Useruuid == aUserReport.Useruuid)
            { 
                // For the currently signed-in account, use the logged-in instance kept by BUser
                // rather than the stored copy.
                aUserReport  = BUser.LoginUserDicsGet(BUser.CurrentUser);
            }

            MyUserLogin loginForm = new MyUserLogin(aUserReport);
            // The report proceeds only if this login dialog returns OK. Cancelling returns here
            // with the form still open.
            if (DialogResult.OK == loginForm.ShowDialog(this.Owner))
            {
                aUserReport = loginForm.CurrentUser;
                loginForm.Dispose();
            }
            else
            {
                return;
            }

            // Reset on every attempt so a list from an earlier try cannot carry over into an "all
            // accounts" export.
            Planuuids = null;
            if (RB_SelPlan_Group.Checked)
            {
                // This local shadows the field m, so GetReportType's field stays as it was.
                MyExportTreeView.Model  m = tv_Export.GetModel();
                Planuuids = m.Planuuids;
                // An empty plan selection shows a warning and keeps the form open.
                if (Planuuids.Count <= 0)
                {
                    MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Warning, AppErrors.MyAccountReport_SelPlanAndGroup_content, DialogType.WARNING, MessageBoxButtons.OK);
                    return;
                }
            }

            // Now is the fallback for any time-range value without a case below.
            StartDate = DateTime.Now;
            EndDate = DateTime.Now;
            MyItem m1 = (MyItem)comboBox_Time.SelectedItem;
            switch (Convert.ToInt32(m1.Value))
            {
                // Yesterday: with today the 10th, the range is the 9th 00:00:00 to the 9th
                // 23:59:59.
                case 2:
                    StartDate = DateTime.Today.AddDays(-1);
                    EndDate = DateTime.Today.AddSeconds(-1);
                    break;
                // The past seven full days: with today the 10th, the 3rd 00:00:00 to the 9th
                // 23:59:59.
                case 3:
                    StartDate = DateTime.Today.AddDays(-7);
                    EndDate = DateTime.Today.AddSeconds(-1);
                    break;
                // This month up to yesterday: with today the 10th, the 1st 00:00:00 to the 9th
                // 23:59:59.
                case 4:
                    StartDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    //当前日期减去一秒得到
                    EndDate = DateTime.Today.AddSeconds(-1);
                    break;
                // The whole previous month, from its 1st at 00:00:00 to one second before this
                // month's 1st.
                case 5:
                    StartDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
                    //当前日期减去一秒得到
                    EndDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddSeconds(-1);
                    break;
                case 6:
                    StartDate = dateTimePicker1.Value;
                    // An exact DateTime comparison, time of day included. Only an end value of
                    // exactly midnight today is turned into 23:59:59 yesterday.
                    if (DateTime.Today == dateTimePicker2.Value)
                    {
                        EndDate = DateTime.Today.AddSeconds(-1);
                    }
                    else
                    {
                        EndDate = dateTimePicker2.Value;
                    }

                    // The span is measured on the full TimeSpan. An end 366 days after the start
                    // is rejected, while exactly 365 days passes.
                    TimeSpan ts = EndDate - StartDate;
                    if (ts.TotalDays > 365)
                    {
                        MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Warning, "对不起，开始和结束日期的跨度不能超过一年，请您再次查询!", DialogType.WARNING, MessageBoxButtons.OK);
                        return;
                    }
                     break;
                // Last week, Monday to Sunday: with today a Wednesday, StartDate is the Monday 9
                // days earlier.
                case 7:
                    //上周
                    DateTime dayOfWeek = DateTime.Today;
                    // EndDate is six days after that Monday, at midnight of that week's Sunday.
                    StartDate = LastWeekMonday(dayOfWeek);
                    EndDate = StartDate.AddDays(6);
                    break;
            }
            // Yes, not OK, marks a completed setup. Close then ends the dialog with that result.
            DialogResult = DialogResult.Yes;
            Close();
        }
        #endregion

        #region 获取在线报表
        /// <summary>
        /// Flow: require a plan selection, download and unpack through Dowork_Sum, ask for a target
        /// path, then convert and write the file through ExportFile.
        /// </summary>
        [Obsolete]
        private void GetOnlineReport()
        {
            //获取用户选择的推广计划
            m = tv_Export.GetModel();
            if (m.Planuuids.Count <= 0)
            {
                MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Warning, AppErrors.MyAccountReport_SelPlanAndGroup_content, DialogType.WARNING, MessageBoxButtons.OK);
                return;
            }

            string zipfilename = string.Empty;
            // Returns the unpacked file's path, or an empty string when DowordInvoke gave up
            // before downloading.
            zipfilename = Dowork_Sum();

            if (string.IsNullOrEmpty(zipfilename))
            {
                MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Warning, "报表保存失败", DialogType.WARNING, MessageBoxButtons.OK);
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            if (radioButton_SubDays.Checked)
            {
                // The suggested name is the account name, the report kind and today's date as
                // yyyyMMdd.
                dlg.FileName = UserReport.Name + "_统计报告（分天）_" + DateTime.Now.ToString("yyyyMMdd");
            }
            else
            {
                dlg.FileName = UserReport.Name + "_统计报告(汇总)_" + DateTime.Now.ToString("yyyyMMdd");
            }

            // Each '.' becomes a full-width dot, so a dot in the account name is not read as the
            // start of an extension.
            dlg.FileName = dlg.FileName.Replace(".", "．");
            dlg.Filter = "CSV file|*.csv|Txt file|*.Txt";
            dlg.Title = "Save a file";
            dlg.AddExtension = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {


                try
                {
                    // IOException must be caught before the general Exception; C# rejects the
                    // reverse order.
                    ExportFile(zipfilename, dlg.FileName.ToString());
                    MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, "保存成功", DialogType.MESSAGE, MessageBoxButtons.OK);
                }
                catch (System.IO.IOException ex)
                {
                    m_Warning.Message = "文件访问错误:" + ex.Message + "\r\n请稍候再试";
                    m_Warning.ShowDialog(this);
                    return;
                }
                catch (Exception ex)
                {
                    m_Warning.Message = "未知错误:" + ex.Message + "\r\n请将错误内容发送给服务商";
                    m_Warning.ShowDialog(this);
                    return;
                }
            }

            // Reached after a successful save or a cancelled save dialog. The error branches
            // return earlier and keep the form open.
            MyTools.FormClose(this);
        }

        /// <summary>
        /// Reads the unpacked report as GB2312 text through ReadCSV and writes the result as
        /// UTF-16. It overwrites any existing file, since append is false. The account passed to
        /// ReadCSV is BUser.CurrentUser, not aUserReport.
        /// </summary>
        private void ExportFile(string innerFilename, string outterFilename)
        {
            //统计报告解析
            ReadCSV rc = new ReadCSV(BUser.CurrentUser.AccountID, BUser.CurrentUser.Name);
            //统计报告解析（解析压缩文件）
            StringBuilder sbt = rc.GetPlanReport(innerFilename, Encoding.GetEncoding("GB2312"), checkBox_MaterialProperty.Checked);
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(outterFilename, false, Encoding.Unicode))
            {
                sw.Write(sbt.ToString());
            }
        }
        [Obsolete]
        private void SaveFile(string path)
        {
            try
            {
                // On failure the user may choose Retry, which calls SaveFile again recursively
                // until it succeeds or Cancel is chosen.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path, false, Encoding.Unicode))
                {
                    sw.Write(sb.ToString());
                    MyMessageDialog md = new MyMessageDialog(AppErrors.System_Title_Warning, AppErrors.MyAccountReport_ExportSuccess_Content, DialogType.WARNING);
                    md.ShowDialog();
                    sb = null;
                }
            }
            catch (Exception ex)
            {
                if (System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n请关闭打开文件重试", "提示信息", MessageBoxButtons.RetryCancel) == DialogResult.Retry)
                {
                    SaveFile(path);
                }
            }
        }

        /// <summary>
        /// In daily mode the material-property box is disabled. Only Enabled changes; Checked keeps
        /// its value, and IsMaterialProperty reads Checked.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            checkBox_MaterialProperty.Enabled = false;
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            checkBox_MaterialProperty.Enabled = true;
        }
        /// <summary>
        /// 获取汇总报表并解压
        /// </summary>
        private string Dowork_Sum()
        {
            string outputFilename = string.Empty;

            // DowordInvoke reads controls and shows dialogs, so it runs on the UI thread. Invoke
            // waits for the delegate to finish, so outputFilename is set before the return.
            if (InvokeRequired)
            {
                Invoke(new DisplayHandler(delegate()
                {
                    outputFilename = DowordInvoke();
                }));
            }
            else
            {
                outputFilename = DowordInvoke();
            }

            return outputFilename;
        }
        /// <summary>
        /// InvoKe
        /// </summary>
        /// <returns></returns>
        string DowordInvoke()
        {
            string referenceFilename = string.Empty;
            // The service is built from the logged-in instance of the user chosen in Setting.
            MyReportService re = new MyReportService(BUser.LoginUserDicsGet(aUserReport));
            string message = string.Empty;
            // 调用服务上传并查询;
            string strType = re.GetReportFilePath(GetReportType(), ref referenceFilename);
            if (strType.Equals(string.Empty) || referenceFilename.Equals(string.Empty))
            {
                m_Warning.Message = "文件路径获取错误：" + message;
                m_Warning.ShowDialog(this);
                return string.Empty;
            }

            string retutnString = string.Empty;
            // Downloads the report, returns the path of the downloaded archive and puts a folder
            // path in retutnString.
            string zipfilename = re.SaveReportFile(strType, referenceFilename + ".csv", out retutnString);
            //错误消息提示
            if (string.IsNullOrEmpty(referenceFilename) || string.IsNullOrEmpty(strType))
            {
                MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, "下载报表文件错误", DialogType.MESSAGE, MessageBoxButtons.OK);

            }
            //解压文件
            string temp = Path.Combine(retutnString, referenceFilename);
            string outputFilename;
            if (!MyZipCode.UnMakeGZipFile(zipfilename, temp, referenceFilename, out outputFilename))
            {
                MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, "对不起，数据解压失败", DialogType.MESSAGE, MessageBoxButtons.OK);
            }
            return outputFilename;
        }
        /// <summary>
        /// 获取分天报表并解压
        /// </summary>
        [Obsolete]
        private void Dowork_Daily()
        {
            //导出账号-->
            sb = new StringBuilder();

        }
        /// <summary>
        /// 获取附加信息时报表并解压
        /// </summary>
        [Obsolete]
        private void Dowork_Contain()
        {
            //导出账号-->
            sb = new StringBuilder();
        }

        /// <summary>
        /// 获取报表请求ReportRequestType
        /// </summary>
        private ReportRequestType GetReportType()
        {
            // Uses the same date rules as Setting for values 2 to 6. There is no case 7 and no
            // one-year check, so those values keep Now for both ends.
            DateTime dtStart = DateTime.Now;
            DateTime dtEnd = DateTime.Now;
            MyItem item = (MyItem)comboBox_Time.SelectedItem;
            switch (Convert.ToInt32(item.Value))
            {
                case 2:
                    //昨天
                    dtStart = DateTime.Today.AddDays(-1);
                    dtEnd = DateTime.Today.AddSeconds(-1);
                    break;
                case 3:
                    //过去七天
                    dtStart = DateTime.Today.AddDays(-7);
                    dtEnd = DateTime.Today.AddSeconds(-1);
                    break;
                case 4:
                    dtStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    //当前日期减去一秒得到
                    dtEnd = DateTime.Today.AddSeconds(-1);
                    break;
                case 5:
                    dtStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
                    //当前日期减去一秒得到
                    dtEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddSeconds(-1);
                    break;
                case 6:
                    dtStart = dateTimePicker1.Value;
                    if (DateTime.Today == dateTimePicker2.Value)
                    {
                        dtEnd = DateTime.Today.AddSeconds(-1);
                    }
                    else
                    {
                        dtEnd = dateTimePicker2.Value;
                    }
                    break;
            }

            //判断分天还是汇总
            int timeUnit;
            // Daily mode sends unit-of-time 1 and summary mode sends 3; these codes go to the
            // report service unchanged.
            if (radioButton_SubDays.Checked)//分天 
            {
                timeUnit = 1;
            }
            else//汇总
            {
                timeUnit = 3;
            }
            // statIds comes from the field m, so GetOnlineReport must have filled it before this
            // runs. Each optional value is paired with its ...Specified flag set to true so that
            // it is sent.
            return new ReportRequestType()
            {
                statRangeSpecified = true,
                performanceData = new string[] { "cost", "cpc", "click", "impression", "ctr" },
                startDate = dtStart,
                endDate = dtEnd,
                idOnly = false,
                idOnlySpecified = true,
                format = 1,
                formatSpecified = true, //格式
                reportType = 2,
                statIds = m.PlanIds.ToArray(),
                statRange = 2,
                unitOfTime = timeUnit,
                unitOfTimeSpecified = true
            };
        }
        /// <summary>
        /// Parameterless delegate used to wrap the DowordInvoke call passed to Invoke.
        /// </summary>
        private delegate void DisplayHandler();
        #endregion

        #region 修改开始时间
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // A start later than the end is reset to one day before the end. That assignment
            // raises ValueChanged again, and the check then passes.
            if (dateTimePicker1.Value > dateTimePicker2.Value)
            {
                System.Windows.Forms.MessageBox.Show("开始时间不能晚于结束时间", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                dateTimePicker1.Value = dateTimePicker2.Value.AddDays(-1);
            }
        }
        #endregion

        #region 修改结束时间
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            // The end is capped at yesterday 00:00. Resetting it to the cap raises this handler
            // once more, and the check then passes.
            if (dateTimePicker2.Value > DateTime.Today.AddDays(-1))
            {
                System.Windows.Forms.MessageBox.Show("结束时间不能晚于昨日", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                dateTimePicker2.Value = DateTime.Today.AddDays(-1);
            }
        }
        #endregion

        #region 选择账户级别操作
        /// <summary>
        /// With "all accounts" chosen the plan tree is disabled, and Setting skips the plan check
        /// and leaves Planuuids null.
        /// </summary>
        private void RB_AllAccount_CheckedChanged(object sender, EventArgs e)
        {
            tv_Export.Enabled = false;
        }

        private void RB_SelPlan_Group_CheckedChanged(object sender, EventArgs e)
        {
            tv_Export.Enabled = true;
        }
        #endregion
    }
}
