using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl;
using Melrorix.MyControl.MyControl;
using Melrorix.Windows.MyClass;
using RENNOTIA.Bll;
using RENNOTIA.Model;

namespace Melrorix.Windows
{
    /// <summary>
    /// 主窗口: registers its controls in MyApplication, switches the tabs and joins every ribbon
    /// command to the dialog that does it.
    /// </summary>
    public partial class MyMainForm
    {
        public MyMainForm()
        {
            // MySearch reads C_MainForm while it is being built, and the tree's menu reads EditModel.
            MyApplication.C_MainForm = this;
            MyApplication.EditModel = new MyEdit();
            InitializeComponent();
            Ribbon = myRibbon;
            MyApplication.C_Account = myAccount;
            MyApplication.C_AccountHeader = myAccountHeader;
            MyApplication.C_AccountBottom = myAccountBottom;
            MyApplication.C_Search = mySearch;
            MyApplication.C_AccountSwitch = mySearch.AccountButton;
            MyApplication.C_TabBar = tabControlBar;
            MyApplication.TabPanl = panel_tab;
            MyApplication.C_Tab_Account = myTabAccount;
            MyApplication.C_Plan = myPlan;
            MyApplication.C_Group = myGroup;
            MyApplication.C_KeyWord = myKeyWord;
            MyApplication.C_Idea = myIdea;
            MyApplication.C_Extraidea = myExtraidea;
            MyApplication.SetTabContent_Click = SetTabContent;
            myAccount.OnSelectNode += C_Account_OnSelectNode;
            mySearch.OnSearchIndexChanged += (s, e, refresh) => MyApplication.Loading();

            FormClosing += MyMainForm_FormClosing;
            myRibbon.AccountManagementEvent += (s, e) => GetDownLoad(new MyAccountSelect());
            myRibbon.ImportNewEvent += (s, e) => Import("添加");
            myRibbon.ImportModifyEvent += (s, e) => Import("修改");
            myRibbon.ImportOtherEvent += (s, e) => Import("其他");
            myRibbon.ExportAccountEvent += (s, e) => OpenDialog(new MyExportAccount());
            myRibbon.ExportSummaryEvent += (s, e) => OpenDialog(new MyAccountSummary());
            myRibbon.ExportReportEvent += myRibbon_ExportReportEvent;
            myRibbon.AccountDownloadEvent += (s, e) => Download(BUser.CurrentUser);
            myRibbon.AccountUploadEvent += myRibbon_AccountUploadEvent;
            myRibbon.SyncQualityAndStatusEvent += (s, e) =>
            {
                OpenDialog(new MyKeyWordUpdateQuality());
                MyApplication.Loading();
            };
            myRibbon.PopulizeEvent += (s, e) => OpenDialog(new Popualize());
            myRibbon.KeywordRecommendEvent += (s, e) => OpenDialog(new MyKeyWordRecommend());
            myRibbon.KeywordGroupEvent += (s, e) => OpenDialog(new KeywordGroup());
            myRibbon.KeywordSearchEvent += (s, e) =>
            {
                if (OpenDialog(new SearchRepeatKeyword()) != DialogResult.OK) return;
                SetTabContent(TabItem.Keyword);
                // The search bar's condition "重复的关键词" lists the repeats the dialog's choices find.
                mySearch.SetCommboBoxSelected(MelrorixEnum.SearchConType.RepeatkeyWord);
            };
            // The report periods, with the same bounds as MyAccountReport's time choices.
            myRibbon.ReportYesterdayEvent += (s, e) => ShowReport(DateTime.Today.AddDays(-1), DateTime.Today.AddSeconds(-1));
            myRibbon.ReportLatest7DaysEvent += (s, e) => ShowReport(DateTime.Today.AddDays(-7), DateTime.Today.AddSeconds(-1));
            myRibbon.ReportLastWeekEvent += (s, e) =>
            {
                DateTime monday = MyAccountReport.LastWeekMonday(DateTime.Today);
                ShowReport(monday, monday.AddDays(6));
            };
            myRibbon.ReportCurrentMonthEvent += (s, e) => ShowReport(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), DateTime.Today.AddSeconds(-1));
            myRibbon.ReportLastMonthEvent += (s, e) =>
            {
                DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                ShowReport(first.AddMonths(-1), first.AddSeconds(-1));
            };
            // A period of one's own: MyAccountReport's time choice "自定义" and its two dates.
            myRibbon.ReportCustermizeEvent += (s, e) =>
            {
                using (MyAccountReport form = new MyAccountReport())
                    if (form.ShowDialog(this) == DialogResult.Yes) ShowReport(form.StartDate, form.EndDate);
            };
            myRibbon.ReportNotShowEvent += (s, e) => HideReportColumns(panel_tab);
            // 账户概览 shows the account tab; the ribbon hides its buttons itself.
            myRibbon.TabAccountActivitedEvent += (s, e) => SetTabContent(TabItem.Account);
        }

        private void MyMainForm_Load(object sender, EventArgs e)
        {
            OpenAccount();
        }

        /// <summary>
        /// Shows BUser.CurrentUser's account: its tree, the open tab and the search bar, which also
        /// sets the ribbon's state. SwitchAccount skips the account it shows already, so that is
        /// reset first and a downloaded account is read again.
        /// </summary>
        private void OpenAccount()
        {
            mySearch.AccountButton.CurAccountId = 0;
            if (BUser.CurrentUser != null && BUser.CurrentUser.AccountID != 0)
                mySearch.SwitchAccount();
            else
                mySearch.SetAccountInfo(BAccount.CurrentAccount = null);
        }

        private void tabControlBar_SelectedItemChanged(object sender, EventArgs e)
        {
            SetTabContent(tabControlBar.SelectedItem);
        }

        /// <summary>
        /// Shows the tab control of aItem and loads it. An item without a tab (Search: the account
        /// of the search bar changed) reloads the open tab.
        /// </summary>
        private void SetTabContent(TabItem aItem)
        {
            if (aItem < TabItem.Account || aItem > TabItem.Extraidea) aItem = MyApplication.GetTabItem;
            if (tabControlBar.SelectedItem != aItem)
            {
                // The tab bar's SelectedItemChanged comes back here with aItem.
                tabControlBar.SelectedItem = aItem;
                return;
            }
            MyApplication.GetTabItem = aItem;
            Control[] tabs = { myTabAccount, myPlan, myGroup, myKeyWord, myIdea, myExtraidea };
            int index = (int)aItem - 1;
            for (int i = 0; i < tabs.Length; i++)
                tabs[i].Visible = i == index;
            MyApplication.Loading();
        }

        private DialogResult OpenDialog(Form aForm)
        {
            using (aForm)
                return aForm.ShowDialog(this);
        }

        /// <summary>
        /// Account manager ("open" in it returns the chosen users): the last chosen account is
        /// opened, and downloaded when it has no local data yet.
        /// </summary>
        public void GetDownLoad(MyAccountSelect aSelect)
        {
            DialogResult result = OpenDialog(aSelect);
            // Accounts added or deleted in the manager; the current account is read again whole.
            BUser.LoadingUsers();
            if (result != DialogResult.OK || aSelect.Users == null || aSelect.Users.Count == 0)
            {
                OpenAccount();
                return;
            }
            BUser.CurrentUser = BUser.LoginUserDicsGet(aSelect.Users[aSelect.Users.Count - 1]);
            OpenAccount();
            if (BAccount.CurrentAccount == null)
                Download(BUser.CurrentUser);
        }

        /// <summary>
        /// MyDownInfo logs the user in and picks the plans; MyDownProgressbar downloads them.
        /// </summary>
        private void Download(MUser aUser)
        {
            if (aUser == null)
            {
                GetDownLoad(new MyAccountSelect());
                return;
            }
            DownLoadInfoEventArgs args;
            using (MyDownInfo info = new MyDownInfo(aUser))
            {
                if (info.ShowDialog(this) != DialogResult.OK || info.DownLoadEventArgs == null) return;
                args = info.DownLoadEventArgs;
            }
            bool openOther = false;
            using (MyDownProgressbar bar = new MyDownProgressbar(args.User, args.Ids, args.IsDeleteAccount, args.DataType, args.DtRange))
            {
                bar.DownType = args.Type;
                bar.DownCompleteEvent += (s, e) => BUser.CurrentUser = BUser.LoginUserDicsGet(e.UpdateUser);
                bar.OpenOtherAccountEvent += (s, e) => { openOther = true; bar.Close(); };
                bar.ShowDialog(this);
            }
            // A downloaded account is in use now: the search bar's account switch lists it.
            BUser.LoadingUsers();
            OpenAccount();
            if (openOther) GetDownLoad(new MyAccountSelect());
        }

        private void Import(string aOpType)
        {
            OpenDialog(new MyImportFrame(aOpType));
            OpenAccount();
        }

        /// <summary>
        /// MyCheck checks the local changes of the account; what passes is uploaded by MyUpload.
        /// Both are borderless pages: a dialog holds them, with the "发布更改" button MyCheck's
        /// result asks for, usable once the check has passed something or the account has changed.
        /// </summary>
        private void myRibbon_AccountUploadEvent(object sender, EventArgs e)
        {
            // Each account has a database of its own: all its plans.
            using (MyCheck check = new MyCheck(BPlan.GetPlanByAccountID(BUser.CurrentDBKey, BAccount.CurrentAccount.AccountID), BAccount.CurrentAccount) { TopLevel = false })
            using (MyDialogForm host = PageHost("上传更新", check, 40))
            {
                Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
                MyButton publish = new MyButton { Text = "发布更改", Enabled = false, Bounds = new Rectangle(check.Width - 88, 8, 72, 24) };
                bottom.Controls.Add(publish);
                host.Controls.Add(bottom);
                check.OnCheckFinished += (s, a) => publish.Enabled = check.passTotal > 0 || check.PassedAccount.Tag == MelrorixEnum.OnlineType.Update;
                publish.Click += (s, a) =>
                {
                    publish.Enabled = false;
                    MyUpload upload = new MyUpload(check.PassedPlan, check.PassedGroup, check.PassedKey, check.PassedIdea, check.PassedExtraIdea, check.PassedAccount);
                    upload.TopLevel = false;
                    upload.Dock = DockStyle.Fill;
                    host.Controls.Add(upload);
                    upload.BringToFront();
                    check.Hide();
                    upload.Show();
                };
                // Shown once the dialog is up: Mono's ShowDialog disables the forms already open,
                // the page among them, whose clicks then go to the dialog.
                host.Shown += (s, a) => check.Show();
                host.ShowDialog(this);
            }
            OpenAccount();
        }

        /// <summary>
        /// The system settings: MySetting is a borderless page, a dialog holds it and closes on its
        /// OnClosed (OK has written Setting.xml then). Its help list's 检查更新 and 使用许可协议
        /// open what the program has for them; an accepted update starts the updater once the
        /// dialog is closed (Mono's Application.Exit does not end the main loop from a dialog's).
        /// </summary>
        private void btSetting_Click(object sender, EventArgs e)
        {
            bool update = false;
            using (MySetting setting = new MySetting())
            using (MyDialogForm host = PageHost("系统设置", setting, 0))
            {
                setting.OnClosed += (s, a) => host.Close();
                setting.OnHelpUpdateClicked += (s, a) =>
                {
                    update = CheckNewVersion(host);
                    if (update) host.Close();
                };
                setting.OnHelpAgreementClicked += (s, a) =>
                {
                    using (ShowNoticeOfUse notice = new ShowNoticeOfUse())
                        notice.ShowDialog(host);
                };
                host.ShowDialog(this);
            }
            if (update) CheckUpdate();
        }

        /// <summary>A dialog with a close button holding aPage, and aBottom pixels below it.</summary>
        private static MyDialogForm PageHost(string aHeader, Control aPage, int aBottom)
        {
            MyDialogForm host = new MyDialogForm { HeaderText = aHeader, CloseButton = true };
            host.ClientSize = new Size(aPage.Width + 2, host.Padding.Top + aPage.Height + aBottom + 1);
            aPage.Dock = DockStyle.Fill;
            host.Controls.Add(aPage);
            return host;
        }

        /// <summary>
        /// 检查更新: the logo's check asked anew, with the updater's messages when the update server can't be
        /// reached or has nothing newer; true when a new version is there and the user takes it.
        /// </summary>
        private bool CheckNewVersion(IWin32Window aOwner)
        {
            config update = UpdateConfig.Loading(true);
            if (update == null)
                new MyMessageDialog("提示", "访问网络失败，请重试", DialogType.WARNING, MessageBoxButtons.OK).ShowDialog(aOwner);
            else if (!UpdateConfig.hasNewVersion(update, Setting.ReadConfig()))
                new MyMessageDialog("提示", "已是最新版本，不需要更新", DialogType.MESSAGE, MessageBoxButtons.OK).ShowDialog(aOwner);
            else
                return new MyMessageDialog("提示", "软件发现新的版本，请更新", DialogType.WARNING, MessageBoxButtons.OKCancel).ShowDialog(aOwner) == DialogResult.OK;
            return false;
        }

        /// <summary>
        /// MyAccountReport picks account, plans, period and kind (daily, summary, summary with the
        /// materials' properties); ReportBack downloads the report and saves it.
        /// </summary>
        private void myRibbon_ExportReportEvent(object sender, EventArgs e)
        {
            using (MyAccountReport form = new MyAccountReport())
            {
                if (form.ShowDialog(this) != DialogResult.Yes) return;
                ReportBack.Operate operate = !form.IsCollect ? ReportBack.Operate.ADay : form.IsMaterialProperty ? ReportBack.Operate.GroupAll : ReportBack.Operate.Group;
                OpenDialog(new ReportBack(form.aUserReport, operate, form.StartDate, form.EndDate, form.Planuuids, null));
            }
        }

        /// <summary>
        /// Downloads the current account's statistics report of the period into the tabs.
        /// </summary>
        private void ShowReport(DateTime aBegin, DateTime aEnd)
        {
            foreach (DataGridViewColumn column in hiddenReportColumns)
                column.Visible = true;
            hiddenReportColumns.Clear();
            OpenDialog(new ReportBack(BUser.LoginUserDicsGet(BUser.CurrentUser), ReportBack.Operate.Statistics, aBegin, aEnd, null, null));
            BAccount.CurrentAccount = BAccount.GetAccountByAccountId(BUser.CurrentDBKey, BUser.CurrentUser.AccountID);
            MyApplication.Loading();
        }

        /// <summary>The report figures' properties, as the tabs' grids bind them.</summary>
        private static readonly string[] ReportProperties = { "RImpression", "RClick", "RCost", "RCpc", "RCtr", "RAvgRank", "RTs" };

        /// <summary>Report columns hidden by "不显示统计报告"; a report period shows them again.</summary>
        private readonly List<DataGridViewColumn> hiddenReportColumns = new List<DataGridViewColumn>();

        /// <summary>Hides the shown report columns of every grid under aParent.</summary>
        private void HideReportColumns(Control aParent)
        {
            foreach (Control control in aParent.Controls)
            {
                DataGridView grid = control as DataGridView;
                if (grid != null)
                {
                    foreach (DataGridViewColumn column in grid.Columns)
                    {
                        if (!column.Visible || Array.IndexOf(ReportProperties, column.DataPropertyName) < 0) continue;
                        column.Visible = false;
                        hiddenReportColumns.Add(column);
                    }
                }
                HideReportColumns(control);
            }
        }
    }
}
