/*
 * A Windows Forms user control that draws a two-tab ribbon bar and turns clicks on its buttons and
 * drop-down menu items into public events for the hosting form. InitializeComponent builds the
 * layout. It wires every ribbon button's Click to Button_Click and every menu item's Click to
 * MenuItem_Click. These two dispatchers compare the sender's Name against each known control and
 * raise the matching event when it has subscribers. Three ribbon buttons open a context menu
 * instead of raising an event, mark themselves selected, and are unselected again by a shared
 * Closing handler. The tab buttons show or hide the command row and raise their own events, while
 * DisableRibbonButtons and EnableRibbonButtons let the host switch the command buttons off and on.
 */
using Melrorix.MyControl;
using Melrorix.MyControl.Ribbon;
using Melrorix.Windows.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RENNOTIA.Common;

namespace Melrorix.Windows.MyControl
{
    public class MyRibbon : System.Windows.Forms.UserControl
    {
        public MyRibbon()
        {
            InitializeComponent();

            // The three menus are created inside InitializeComponent, so the custom renderer can
            // only be assigned after that call. Each menu gets its own renderer instance built on
            // MyContextStripColors.
            menuImport.Renderer = new MyContextStripRenderer();
            menuExport.Renderer = new MyContextStripRenderer();
            menuReport.Renderer = new MyContextStripRenderer();
        }

        /// <summary>
        /// Backing delegate for AccountManagementEvent; it is null until a handler is added, which
        /// is why every raise site checks for null first. All events below follow this same
        /// pattern: explicit add and remove accessors combine into or strip from a private delegate
        /// field, and the dispatch methods invoke that field directly.
        /// </summary>
        private System.EventHandler accountManagementHandler;
        /// <summary>
        /// 账户管理
        /// </summary>
        [Category("自定义-账户管理"), Description("账户管理")]
        public event EventHandler AccountManagementEvent
        {
            // Delegate.Combine with a null field returns just the new handler; adding the same
            // handler twice makes it run twice per click.
            add { accountManagementHandler = (EventHandler)Delegate.Combine(accountManagementHandler, value); }
            // Delegate.Remove drops the last matching occurrence; removing a handler that was
            // never added leaves the field unchanged, and removing the only one sets the field
            // back to null.
            remove { accountManagementHandler = (EventHandler)Delegate.Remove(accountManagementHandler, value); }
        }

        /// <summary>
        /// Raised from MenuItem_Click when importNew in menuImport is clicked, with that menu item
        /// as sender.
        /// </summary>
        private System.EventHandler importNewHandler;
        /// <summary>
        /// 物料-》新增物料
        /// </summary>
        [Category("自定义-导入"), Description("新增物料")]
        public event EventHandler ImportNewEvent
        {
            add { importNewHandler = (EventHandler)Delegate.Combine(importNewHandler, value); }
            remove { importNewHandler = (EventHandler)Delegate.Remove(importNewHandler, value); }
        }

        private System.EventHandler importModifyHandler;
        /// <summary>
        /// 物料-》修改物料
        /// </summary>
        [Category("自定义-导入"), Description("修改物料")]
        public event EventHandler ImportModifyEvent
        {
            add { importModifyHandler = (EventHandler)Delegate.Combine(importModifyHandler, value); }
            remove { importModifyHandler = (EventHandler)Delegate.Remove(importModifyHandler, value); }
        }

        private System.EventHandler importOtherHandler;
        /// <summary>
        /// 物料-》从其他平台导入物料
        /// </summary>
        [Category("自定义-导入"), Description("从其他平台导入物料")]
        public event EventHandler ImportOtherEvent
        {
            add { importOtherHandler = (EventHandler)Delegate.Combine(importOtherHandler, value); }
            remove { importOtherHandler = (EventHandler)Delegate.Remove(importOtherHandler, value); }
        }

        /// <summary>
        /// The importBackup item is hidden in InitializeComponent, so the menu offers no way to
        /// raise this event.
        /// </summary>
        private System.EventHandler importBackupHandler;
        /// <summary>
        /// 物料-》导入账户备份
        /// </summary>
        [Category("自定义-导入"), Description("导入账户备份")]
        public event EventHandler ImportBackupEvent
        {
            add { importBackupHandler = (EventHandler)Delegate.Combine(importBackupHandler, value); }
            remove { importBackupHandler = (EventHandler)Delegate.Remove(importBackupHandler, value); }
        }

        /// <summary>
        /// Raised from MenuItem_Click for exportAccount in menuExport; the sender is the
        /// ToolStripMenuItem, not the ribbon button that opened the menu.
        /// </summary>
        private System.EventHandler exportAccountHandler;
        /// <summary>
        /// 物料-》导出本地账户信息
        /// </summary>
        [Category("自定义-导出"), Description("导出本地账户信息")]
        public event EventHandler ExportAccountEvent
        {
            add { exportAccountHandler = (EventHandler)Delegate.Combine(exportAccountHandler, value); }
            remove { exportAccountHandler = (EventHandler)Delegate.Remove(exportAccountHandler, value); }
        }

        private System.EventHandler exportSummaryHandler;
        /// <summary>
        /// 物料-》导出账户摘要
        /// </summary>
        [Category("自定义-导出"), Description("导出账户摘要")]
        public event EventHandler ExportSummaryEvent
        {
            add { exportSummaryHandler = (EventHandler)Delegate.Combine(exportSummaryHandler, value); }
            remove { exportSummaryHandler = (EventHandler)Delegate.Remove(exportSummaryHandler, value); }
        }

        private System.EventHandler exportReportHandler;
        /// <summary>
        /// 物料-》导出账户统计报告
        /// </summary>
        [Category("自定义-导出"), Description("导出账户统计报告")]
        public event EventHandler ExportReportEvent
        {
            add { exportReportHandler = (EventHandler)Delegate.Combine(exportReportHandler, value); }
            remove { exportReportHandler = (EventHandler)Delegate.Remove(exportReportHandler, value); }
        }

        /// <summary>
        /// Like the import backup event, its menu item exportBackup starts hidden.
        /// </summary>
        private System.EventHandler exportBackupHandler;
        /// <summary>
        /// 物料-》导出备份账户
        /// </summary>
        [Category("自定义-导出"), Description("导出备份账户")]
        public event EventHandler ExportBackupEvent
        {
            add { exportBackupHandler = (EventHandler)Delegate.Combine(exportBackupHandler, value); }
            remove { exportBackupHandler = (EventHandler)Delegate.Remove(exportBackupHandler, value); }
        }

        /// <summary>
        /// Raised straight from Button_Click when rbDownload is clicked; the sender passed on is
        /// the MyRibbonButton itself.
        /// </summary>
        private System.EventHandler accountDownloadHandler;
        /// <summary>
        /// 账户下载
        /// </summary>
        [Category("自定义-账户下载"), Description("账户下载")]
        public event EventHandler AccountDownloadEvent
        {
            add { accountDownloadHandler = (EventHandler)Delegate.Combine(accountDownloadHandler, value); }
            remove { accountDownloadHandler = (EventHandler)Delegate.Remove(accountDownloadHandler, value); }
        }

        private System.EventHandler accountUploadHandler;
        /// <summary>
        /// 上传更新
        /// </summary>
        [Category("自定义-上传更新"), Description("上传更新")]
        public event EventHandler AccountUploadEvent
        {
            add { accountUploadHandler = (EventHandler)Delegate.Combine(accountUploadHandler, value); }
            remove { accountUploadHandler = (EventHandler)Delegate.Remove(accountUploadHandler, value); }
        }

        private System.EventHandler syncQualityAndStatusHandler;
        /// <summary>
        /// 更新状态质量度
        /// </summary>
        [Category("自定义-更新状态质量度"), Description("更新状态质量度")]
        public event EventHandler SyncQualityAndStatusEvent
        {
            add { syncQualityAndStatusHandler = (EventHandler)Delegate.Combine(syncQualityAndStatusHandler, value); }
            remove { syncQualityAndStatusHandler = (EventHandler)Delegate.Remove(syncQualityAndStatusHandler, value); }
        }

        private System.EventHandler populizeHandler;
        /// <summary>
        /// 推广实况
        /// </summary>
        [Category("自定义-推广实况"), Description("推广实况")]
        public event EventHandler PopulizeEvent
        {
            add { populizeHandler = (EventHandler)Delegate.Combine(populizeHandler, value); }
            remove { populizeHandler = (EventHandler)Delegate.Remove(populizeHandler, value); }
        }

        private System.EventHandler keywordRecommendHandler;
        /// <summary>
        /// 关键词推荐
        /// </summary>
        [Category("自定义-关键词推荐"), Description("关键词推荐")]
        public event EventHandler KeywordRecommendEvent
        {
            add { keywordRecommendHandler = (EventHandler)Delegate.Combine(keywordRecommendHandler, value); }
            remove { keywordRecommendHandler = (EventHandler)Delegate.Remove(keywordRecommendHandler, value); }
        }

        private System.EventHandler keywordGroupHandler;
        /// <summary>
        /// 关键词分组
        /// </summary>
        [Category("自定义-关键词分组"), Description("关键词分组")]
        public event EventHandler KeywordGroupEvent
        {
            add { keywordGroupHandler = (EventHandler)Delegate.Combine(keywordGroupHandler, value); }
            remove { keywordGroupHandler = (EventHandler)Delegate.Remove(keywordGroupHandler, value); }
        }

        private System.EventHandler keywordSearchHandler;
        /// <summary>
        /// 查找关键词
        /// </summary>
        [Category("自定义-查找关键词"), Description("查找关键词")]
        public event EventHandler KeywordSearchEvent
        {
            add { keywordSearchHandler = (EventHandler)Delegate.Combine(keywordSearchHandler, value); }
            remove { keywordSearchHandler = (EventHandler)Delegate.Remove(keywordSearchHandler, value); }
        }

        private System.EventHandler negwordsAdvancedEditHandler;
        /// <summary>
        /// 否词高级编辑
        /// </summary>
        [Category("自定义-否词高级编辑"), Description("否词高级编辑")]
        public event EventHandler NegwordsAdvancedEditEvent
        {
            add { negwordsAdvancedEditHandler = (EventHandler)Delegate.Combine(negwordsAdvancedEditHandler, value); }
            remove { negwordsAdvancedEditHandler = (EventHandler)Delegate.Remove(negwordsAdvancedEditHandler, value); }
        }

        /// <summary>
        /// The seven report events are raised from MenuItem_Click by the items of menuReport, which
        /// rbReportSummary opens.
        /// </summary>
        private System.EventHandler reportNotShowHandler;
        /// <summary>
        /// 不显示统计报告
        /// </summary>
        [Category("自定义-统计报告"), Description("不显示统计报告")]
        public event EventHandler ReportNotShowEvent
        {
            add { reportNotShowHandler = (EventHandler)Delegate.Combine(reportNotShowHandler, value); }
            remove { reportNotShowHandler = (EventHandler)Delegate.Remove(reportNotShowHandler, value); }
        }

        private System.EventHandler reportYesterdayHandler;
        /// <summary>
        /// 昨日
        /// </summary>
        [Category("自定义-统计报告"), Description("昨日")]
        public event EventHandler ReportYesterdayEvent
        {
            add { reportYesterdayHandler = (EventHandler)Delegate.Combine(reportYesterdayHandler, value); }
            remove { reportYesterdayHandler = (EventHandler)Delegate.Remove(reportYesterdayHandler, value); }
        }

        private System.EventHandler reportLatest7DaysHandler;
        /// <summary>
        /// 最近7天
        /// </summary>
        [Category("自定义-统计报告"), Description("最近7天")]
        public event EventHandler ReportLatest7DaysEvent
        {
            add { reportLatest7DaysHandler = (EventHandler)Delegate.Combine(reportLatest7DaysHandler, value); }
            remove { reportLatest7DaysHandler = (EventHandler)Delegate.Remove(reportLatest7DaysHandler, value); }
        }

        private System.EventHandler reportLastWeekHandler;
        /// <summary>
        /// 上周
        /// </summary>
        [Category("自定义-统计报告"), Description("上周")]
        public event EventHandler ReportLastWeekEvent
        {
            add { reportLastWeekHandler = (EventHandler)Delegate.Combine(reportLastWeekHandler, value); }
            remove { reportLastWeekHandler = (EventHandler)Delegate.Remove(reportLastWeekHandler, value); }
        }

        private System.EventHandler reportCurrentMonthHandler;
        /// <summary>
        /// 本月
        /// </summary>
        [Category("自定义-统计报告"), Description("本月")]
        public event EventHandler ReportCurrentMonthEvent
        {
            add { reportCurrentMonthHandler = (EventHandler)Delegate.Combine(reportCurrentMonthHandler, value); }
            remove { reportCurrentMonthHandler = (EventHandler)Delegate.Remove(reportCurrentMonthHandler, value); }
        }

        private System.EventHandler reportLastMonthHandler;
        /// <summary>
        /// 上月
        /// </summary>
        [Category("自定义-统计报告"), Description("上月")]
        public event EventHandler ReportLastMonthEvent
        {
            add { reportLastMonthHandler = (EventHandler)Delegate.Combine(reportLastMonthHandler, value); }
            remove { reportLastMonthHandler = (EventHandler)Delegate.Remove(reportLastMonthHandler, value); }
        }

        private System.EventHandler reportCustermizeHandler;
        /// <summary>
        /// 自定义
        /// </summary>
        [Category("自定义-统计报告"), Description("自定义")]
        public event EventHandler ReportCustermizeEvent
        {
            add { reportCustermizeHandler = (EventHandler)Delegate.Combine(reportCustermizeHandler, value); }
            remove { reportCustermizeHandler = (EventHandler)Delegate.Remove(reportCustermizeHandler, value); }
        }

        /// <summary>
        /// Raised by rbTabAccount_Click after the command row has been hidden and the tab colours
        /// swapped, so subscribers see the new tab state.
        /// </summary>
        private System.EventHandler tabAccountActivitedHandler;
        /// <summary>
        /// 账户管理
        /// </summary>
        [Category("自定义-账户管理Tab"), Description("账户管理Tab")]
        public event EventHandler TabAccountActivitedEvent
        {
            add { tabAccountActivitedHandler = (System.EventHandler)System.Delegate.Combine(tabAccountActivitedHandler, value); }
            remove { tabAccountActivitedHandler = (System.EventHandler)System.Delegate.Remove(tabAccountActivitedHandler, value); }
        }

        /// <summary>
        /// Raised by rbTabSearch_Click after pSearch has been made visible again, with the tab
        /// button as sender.
        /// </summary>
        private System.EventHandler tabSearchActivitedHandler;
        /// <summary>
        /// 搜索推广
        /// </summary>
        [Category("自定义-搜索推广Tab"), Description("搜索推广Tab")]
        public event EventHandler TabSearchActivitedEvent
        {
            add { tabSearchActivitedHandler = (System.EventHandler)System.Delegate.Combine(tabSearchActivitedHandler, value); }
            remove { tabSearchActivitedHandler = (System.EventHandler)System.Delegate.Remove(tabSearchActivitedHandler, value); }
        }

        /// <summary>
        /// Shared Click handler for all eleven ribbon buttons. It tells them apart by comparing the
        /// sender's Name with each button field's Name, as set in InitializeComponent. If two
        /// buttons had the same Name, both would go down the first matching branch. Plain buttons
        /// with no subscriber do nothing.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            // The cast relies on only MyRibbonButton controls being wired to this handler; any
            // other sender would give null here.
            MyRibbonButton btn = sender as MyRibbonButton;
            if (btn.Name == rbAccountManager.Name)
            {
                if (accountManagementHandler != null)
                {
                    accountManagementHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == rbImport.Name)
            {
                // The menu is placed in this control's coordinates. The button's X lines up
                // because flpSearch and pSearch both sit at X 0, and this.Height puts the menu
                // just below the ribbon's bottom edge. With the designer location of rbImport, X
                // is 69, so the menu opens 69 pixels from the left edge.
                menuImport.Show(this, btn.Location.X, this.Height);
                // Selected keeps the button highlighted while its menu is open; menuImport_Closing
                // clears it again.
                btn.Selected = true;
            }
            else if (btn.Name == rbExport.Name)
            {
                menuExport.Show(this, btn.Location.X, this.Height);
                btn.Selected = true;
            }
            else if (btn.Name == rbDownload.Name)
            {
                // These branches raise their event directly, with the clicked button as sender and
                // a new empty EventArgs.
                if (accountDownloadHandler != null)
                {
                    accountDownloadHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == rbUpload.Name)
            {
                if (accountUploadHandler != null)
                {
                    accountUploadHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == rbSync.Name)
            {
                if (syncQualityAndStatusHandler != null)
                {
                    syncQualityAndStatusHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == rbPopulize.Name)
            {
                if (populizeHandler != null)
                {
                    populizeHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == rbRecommend.Name)
            {
                if (keywordRecommendHandler != null)
                {
                    keywordRecommendHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == rbKeywordGroup.Name)
            {
                if (keywordGroupHandler != null)
                {
                    keywordGroupHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == rbKeywordSearch.Name)
            {
                if (keywordSearchHandler != null)
                {
                    keywordSearchHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == rbReportSummary.Name)
            {
                // Same pattern as import and export: rbReportSummary opens menuReport rather than
                // raising an event itself.
                menuReport.Show(this, btn.Location.X, this.Height);
                btn.Selected = true;
            }
        }

        /// <summary>
        /// Attached to the Closing event of all three menus, not only menuImport. It unselects all
        /// three drop-down buttons at once, so it needs no record of which button opened the menu
        /// that is closing.
        /// </summary>
        private void menuImport_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            rbImport.Selected = false;
            rbExport.Selected = false;
            rbReportSummary.Selected = false;
        }

        /// <summary>
        /// Shared Click handler for every item in the three context menus, dispatched by Name like
        /// Button_Click. The three if-chains are independent, so each click is tested against all
        /// of them. Every item has a distinct Name, so at most one branch matches in total.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            // Only ToolStripMenuItem senders are wired to this handler, so the cast is expected to
            // succeed.
            ToolStripMenuItem btn = sender as ToolStripMenuItem;
            if (btn.Name == importNew.Name)
            {
                if (importNewHandler != null)
                {
                    importNewHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == importModify.Name)
            {
                if (importModifyHandler != null)
                {
                    importModifyHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == importOther.Name)
            {
                if (importOtherHandler != null)
                {
                    importOtherHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == importBackup.Name)
            {
                if (importBackupHandler != null)
                {
                    importBackupHandler(btn, new EventArgs());
                }
            }

            // Export items. A new chain starts here, so an import match above still runs these
            // comparisons.
            if (btn.Name == exportAccount.Name)
            {
                if (exportAccountHandler != null)
                {
                    exportAccountHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == exportSummary.Name)
            {
                if (exportSummaryHandler != null)
                {
                    exportSummaryHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == exportReport.Name)
            {
                if (exportReportHandler != null)
                {
                    exportReportHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == exportBackup.Name)
            {
                if (exportBackupHandler != null)
                {
                    exportBackupHandler(btn, new EventArgs());
                }
            }

            // Report period items from menuReport.
            if (btn.Name == reportNotShow.Name)
            {
                if (reportNotShowHandler != null)
                {
                    reportNotShowHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == reportYesterday.Name)
            {
                if (reportYesterdayHandler != null)
                {
                    reportYesterdayHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == reportLast7Days.Name)
            {
                if (reportLatest7DaysHandler != null)
                {
                    reportLatest7DaysHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == reportLastWeek.Name)
            {
                if (reportLastWeekHandler != null)
                {
                    reportLastWeekHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == reportCurrentMonth.Name)
            {
                if (reportCurrentMonthHandler != null)
                {
                    reportCurrentMonthHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == reportLastMonth.Name)
            {
                if (reportLastMonthHandler != null)
                {
                    reportLastMonthHandler(btn, new EventArgs());
                }
            }
            else if (btn.Name == reportCustomize.Name)
            {
                if (reportCustermizeHandler != null)
                {
                    reportCustermizeHandler(btn, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Turns off the ten command buttons. rbAccountManager is not in this list, so it stays
        /// usable while the others are disabled; the two tab buttons are also untouched.
        /// </summary>
        public void DisableRibbonButtons()
        {
            rbImport.Enabled = false;
            rbExport.Enabled = false;
            rbDownload.Enabled = false;
            rbUpload.Enabled = false;
            rbSync.Enabled = false;
            rbPopulize.Enabled = false;
            rbRecommend.Enabled = false;
            rbKeywordGroup.Enabled = false;
            rbKeywordSearch.Enabled = false;
            rbReportSummary.Enabled = false;
        }

        /// <summary>
        /// Reverses DisableRibbonButtons and also sets rbAccountManager, so after this call all
        /// eleven ribbon buttons are enabled.
        /// </summary>
        public void EnableRibbonButtons()
        {
            rbAccountManager.Enabled = true;
            rbImport.Enabled = true;
            rbExport.Enabled = true;
            rbDownload.Enabled = true;
            rbUpload.Enabled = true;
            rbSync.Enabled = true;
            rbPopulize.Enabled = true;
            rbRecommend.Enabled = true;
            rbKeywordGroup.Enabled = true;
            rbKeywordSearch.Enabled = true;
            rbReportSummary.Enabled = true;
        }

        /// <summary>
        /// Switches to the search tab. It shows the command row, gives this tab the active colour
        /// and the other tab the inactive one, then notifies subscribers with the tab button as
        /// sender.
        /// </summary>
        private void rbTabSearch_Click(object sender, EventArgs e)
        {
            // pSearch holds flpSearch and with it every ribbon button, so hiding or showing it
            // toggles the whole command row.
            this.pSearch.Visible = true;
            this.rbTabSearch.BackColor = MyColor.RibbonTabNorth;
            this.rbTabAccount.BackColor = MyColor.RibbonContentNorth;
            if (tabSearchActivitedHandler != null)
            {
                tabSearchActivitedHandler(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Mirror of rbTabSearch_Click: hides the command row and swaps the two tab colours the
        /// other way.
        /// </summary>
        private void rbTabAccount_Click(object sender, EventArgs e)
        {
            this.pSearch.Visible = false;
            this.rbTabSearch.BackColor = MyColor.RibbonContentNorth;
            this.rbTabAccount.BackColor = MyColor.RibbonTabNorth;
            if (tabAccountActivitedHandler != null)
            {
                tabAccountActivitedHandler(sender, new EventArgs());
            }
        }

        #region 设置右键菜单tsmi颜色 不带阴影

        /// <summary>
        /// Professional renderer whose only change is the colour table below; the constructor
        /// attaches one to each menu.
        /// </summary>
        private class MyContextStripRenderer : ToolStripProfessionalRenderer
        {
            public MyContextStripRenderer() : base(new MyContextStripColors()) { }
        }

        /// <summary>
        /// Overrides three colours of the standard professional table; every colour not overridden
        /// keeps the base value.
        /// </summary>
        private class MyContextStripColors : ProfessionalColorTable
        {
            /// <summary>
            /// The highlighted item background uses the same colour as its border below, so a
            /// selected item shows no separate outline.
            /// </summary>
            public override Color MenuItemSelected
            {
                get
                {
                    return MyColor.RibbonMenuBackground;
                }
            }

            public override Color MenuItemBorder
            {
                get
                {
                    return MyColor.RibbonMenuBackground;
                }
            }

            /// <summary>
            /// A transparent outer border removes the frame drawn around the whole drop-down.
            /// </summary>
            public override Color MenuBorder
            {
                get
                {
                    return Color.Transparent;
                }
            }
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the three ContextMenuStrips, which were created with it as their
            // container and are not in Controls, so this call is what disposes them; child
            // controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The ribbon docks three panels to the top, added in the order
        /// pSearch, pSplit, pTab. WinForms docks the last added control first, so pTab takes the
        /// top 25 pixels, the 1-pixel pSplit sits at Y 25, and pSearch starts at Y 26, matching
        /// their set locations. SuspendLayout and ResumeLayout bracket the setup so layout runs
        /// once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pTab = new System.Windows.Forms.Panel();
            rbTabSearch = new System.Windows.Forms.Button();
            rbTabAccount = new System.Windows.Forms.Button();
            pSplit = new System.Windows.Forms.Panel();
            pSearch = new System.Windows.Forms.Panel();
            flpSearch = new System.Windows.Forms.FlowLayoutPanel();
            rbAccountManager = new Melrorix.MyControl.Ribbon.MyRibbonButton();
            rbImport = new Melrorix.MyControl.Ribbon.MyRibbonButton();
            rbExport = new Melrorix.MyControl.Ribbon.MyRibbonButton();
            rbDownload = new Melrorix.MyControl.Ribbon.MyRibbonButton();
            rbUpload = new Melrorix.MyControl.Ribbon.MyRibbonButton();
            rbSync = new Melrorix.MyControl.Ribbon.MyRibbonButton();
            rbPopulize = new Melrorix.MyControl.Ribbon.MyRibbonButton();
            rbRecommend = new Melrorix.MyControl.Ribbon.MyRibbonButton();
            rbKeywordGroup = new Melrorix.MyControl.Ribbon.MyRibbonButton();
            rbKeywordSearch = new Melrorix.MyControl.Ribbon.MyRibbonButton();
            rbReportSummary = new Melrorix.MyControl.Ribbon.MyRibbonButton();
            menuImport = new System.Windows.Forms.ContextMenuStrip(components);
            importNew = new System.Windows.Forms.ToolStripMenuItem();
            importModify = new System.Windows.Forms.ToolStripMenuItem();
            importOther = new System.Windows.Forms.ToolStripMenuItem();
            importBackup = new System.Windows.Forms.ToolStripMenuItem();
            menuExport = new System.Windows.Forms.ContextMenuStrip(components);
            exportAccount = new System.Windows.Forms.ToolStripMenuItem();
            exportSummary = new System.Windows.Forms.ToolStripMenuItem();
            exportReport = new System.Windows.Forms.ToolStripMenuItem();
            exportBackup = new System.Windows.Forms.ToolStripMenuItem();
            menuReport = new System.Windows.Forms.ContextMenuStrip(components);
            reportNotShow = new System.Windows.Forms.ToolStripMenuItem();
            reportYesterday = new System.Windows.Forms.ToolStripMenuItem();
            reportLast7Days = new System.Windows.Forms.ToolStripMenuItem();
            reportLastWeek = new System.Windows.Forms.ToolStripMenuItem();
            reportCurrentMonth = new System.Windows.Forms.ToolStripMenuItem();
            reportLastMonth = new System.Windows.Forms.ToolStripMenuItem();
            reportCustomize = new System.Windows.Forms.ToolStripMenuItem();
            this.pTab.SuspendLayout();
            this.pSearch.SuspendLayout();
            this.flpSearch.SuspendLayout();
            this.menuImport.SuspendLayout();
            this.menuExport.SuspendLayout();
            this.menuReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // pTab
            // 
            this.pTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(166)))), ((int)(((byte)(241)))));
            this.pTab.Controls.Add(this.rbTabSearch);
            this.pTab.Controls.Add(this.rbTabAccount);
            this.pTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTab.Location = new System.Drawing.Point(0, 0);
            this.pTab.Margin = new System.Windows.Forms.Padding(0);
            this.pTab.Name = "pTab";
            this.pTab.Size = new System.Drawing.Size(900, 25);
            this.pTab.TabIndex = 0;
            // 
            // rbTabSearch
            // 
            this.rbTabSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(189)))), ((int)(((byte)(255)))));
            this.rbTabSearch.FlatAppearance.BorderSize = 0;
            this.rbTabSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(189)))), ((int)(((byte)(255)))));
            this.rbTabSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(189)))), ((int)(((byte)(255)))));
            this.rbTabSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbTabSearch.ForeColor = System.Drawing.Color.White;
            this.rbTabSearch.Location = new System.Drawing.Point(120, 0);
            this.rbTabSearch.Margin = new System.Windows.Forms.Padding(0);
            this.rbTabSearch.Name = "rbTabSearch";
            this.rbTabSearch.Size = new System.Drawing.Size(120, 25);
            this.rbTabSearch.TabIndex = 1;
            this.rbTabSearch.Text = "搜索推广";
            this.rbTabSearch.UseVisualStyleBackColor = false;
            this.rbTabSearch.Click += new System.EventHandler(this.rbTabSearch_Click);
            // 
            // rbTabAccount
            // 
            this.rbTabAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(166)))), ((int)(((byte)(241)))));
            this.rbTabAccount.FlatAppearance.BorderSize = 0;
            this.rbTabAccount.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(189)))), ((int)(((byte)(255)))));
            this.rbTabAccount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(189)))), ((int)(((byte)(255)))));
            this.rbTabAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbTabAccount.ForeColor = System.Drawing.Color.White;
            this.rbTabAccount.Location = new System.Drawing.Point(0, 0);
            this.rbTabAccount.Margin = new System.Windows.Forms.Padding(0);
            this.rbTabAccount.Name = "rbTabAccount";
            this.rbTabAccount.Size = new System.Drawing.Size(120, 25);
            this.rbTabAccount.TabIndex = 0;
            this.rbTabAccount.Text = "账户概览";
            this.rbTabAccount.UseVisualStyleBackColor = false;
            this.rbTabAccount.Click += new System.EventHandler(this.rbTabAccount_Click);
            // 
            // pSplit
            // 
            this.pSplit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(175)))), ((int)(((byte)(244)))));
            this.pSplit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSplit.Location = new System.Drawing.Point(0, 25);
            this.pSplit.Margin = new System.Windows.Forms.Padding(0);
            this.pSplit.Name = "pSplit";
            this.pSplit.Size = new System.Drawing.Size(900, 1);
            this.pSplit.TabIndex = 1;
            // 
            // pSearch
            // 
            this.pSearch.AutoSize = true;
            this.pSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(166)))), ((int)(((byte)(241)))));
            this.pSearch.Controls.Add(this.flpSearch);
            this.pSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSearch.Location = new System.Drawing.Point(0, 26);
            this.pSearch.Margin = new System.Windows.Forms.Padding(0);
            this.pSearch.Name = "pSearch";
            this.pSearch.Size = new System.Drawing.Size(900, 66);
            this.pSearch.TabIndex = 2;
            // 
            // flpSearch
            // 
            this.flpSearch.AutoSize = true;
            this.flpSearch.Controls.Add(this.rbAccountManager);
            this.flpSearch.Controls.Add(this.rbImport);
            this.flpSearch.Controls.Add(this.rbExport);
            this.flpSearch.Controls.Add(this.rbDownload);
            this.flpSearch.Controls.Add(this.rbUpload);
            this.flpSearch.Controls.Add(this.rbSync);
            this.flpSearch.Controls.Add(this.rbPopulize);
            this.flpSearch.Controls.Add(this.rbRecommend);
            this.flpSearch.Controls.Add(this.rbKeywordGroup);
            this.flpSearch.Controls.Add(this.rbKeywordSearch);
            this.flpSearch.Controls.Add(this.rbReportSummary);
            this.flpSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSearch.Location = new System.Drawing.Point(0, 0);
            this.flpSearch.Margin = new System.Windows.Forms.Padding(0);
            this.flpSearch.Name = "flpSearch";
            this.flpSearch.Size = new System.Drawing.Size(900, 66);
            this.flpSearch.TabIndex = 1;
            // 
            // rbAccountManager
            // 
            this.rbAccountManager.BorderColor = System.Drawing.Color.White;
            this.rbAccountManager.BorderWidth = 0;
            this.rbAccountManager.HasDropDownList = false;
            this.rbAccountManager.Image = Melrorix.Windows.Properties.Resources.account_manage;
            this.rbAccountManager.Location = new System.Drawing.Point(3, 3);
            this.rbAccountManager.MouseClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbAccountManager.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbAccountManager.Name = "rbAccountManager";
            this.rbAccountManager.Selected = false;
            this.rbAccountManager.Size = new System.Drawing.Size(60, 60);
            this.rbAccountManager.State = Melrorix.MyControl.MyButtonState.Normal;
            this.rbAccountManager.TabIndex = 1;
            this.rbAccountManager.Text = "账户管理";
            this.rbAccountManager.TextImageOffset = 0;
            this.rbAccountManager.Click += new System.EventHandler(this.Button_Click);
            // 
            // rbImport
            // 
            this.rbImport.BorderColor = System.Drawing.Color.White;
            this.rbImport.BorderWidth = 0;
            this.rbImport.HasDropDownList = true;
            this.rbImport.Image = Melrorix.Windows.Properties.Resources.account_import;
            this.rbImport.Location = new System.Drawing.Point(69, 3);
            this.rbImport.MouseClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbImport.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbImport.Name = "rbImport";
            this.rbImport.Selected = false;
            this.rbImport.Size = new System.Drawing.Size(40, 60);
            this.rbImport.State = Melrorix.MyControl.MyButtonState.Normal;
            this.rbImport.TabIndex = 2;
            this.rbImport.Text = "导入";
            this.rbImport.TextImageOffset = 0;
            this.rbImport.Click += new System.EventHandler(this.Button_Click);
            // 
            // rbExport
            // 
            this.rbExport.BorderColor = System.Drawing.Color.White;
            this.rbExport.BorderWidth = 0;
            this.rbExport.HasDropDownList = true;
            this.rbExport.Image = Melrorix.Windows.Properties.Resources.account_export;
            this.rbExport.Location = new System.Drawing.Point(115, 3);
            this.rbExport.MouseClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbExport.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbExport.Name = "rbExport";
            this.rbExport.Selected = false;
            this.rbExport.Size = new System.Drawing.Size(40, 60);
            this.rbExport.State = Melrorix.MyControl.MyButtonState.Normal;
            this.rbExport.TabIndex = 3;
            this.rbExport.Text = "导出";
            this.rbExport.TextImageOffset = 0;
            this.rbExport.Click += new System.EventHandler(this.Button_Click);
            // 
            // rbDownload
            // 
            this.rbDownload.BorderColor = System.Drawing.Color.White;
            this.rbDownload.BorderWidth = 0;
            this.rbDownload.HasDropDownList = false;
            this.rbDownload.Image = Melrorix.Windows.Properties.Resources.account_download;
            this.rbDownload.Location = new System.Drawing.Point(161, 3);
            this.rbDownload.MouseClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbDownload.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbDownload.Name = "rbDownload";
            this.rbDownload.Selected = false;
            this.rbDownload.Size = new System.Drawing.Size(60, 60);
            this.rbDownload.State = Melrorix.MyControl.MyButtonState.Normal;
            this.rbDownload.TabIndex = 4;
            this.rbDownload.Text = "账户下载";
            this.rbDownload.TextImageOffset = 0;
            this.rbDownload.Click += new System.EventHandler(this.Button_Click);
            // 
            // rbUpload
            // 
            this.rbUpload.BorderColor = System.Drawing.Color.White;
            this.rbUpload.BorderWidth = 0;
            this.rbUpload.HasDropDownList = false;
            this.rbUpload.Image = Melrorix.Windows.Properties.Resources.account_upload;
            this.rbUpload.Location = new System.Drawing.Point(227, 3);
            this.rbUpload.MouseClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbUpload.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbUpload.Name = "rbUpload";
            this.rbUpload.Selected = false;
            this.rbUpload.Size = new System.Drawing.Size(60, 60);
            this.rbUpload.State = Melrorix.MyControl.MyButtonState.Normal;
            this.rbUpload.TabIndex = 5;
            this.rbUpload.Text = "上传更新";
            this.rbUpload.TextImageOffset = 0;
            this.rbUpload.Click += new System.EventHandler(this.Button_Click);
            // 
            // rbSync
            // 
            this.rbSync.BorderColor = System.Drawing.Color.White;
            this.rbSync.BorderWidth = 0;
            this.rbSync.HasDropDownList = false;
            this.rbSync.Image = Melrorix.Windows.Properties.Resources.account_sync;
            this.rbSync.Location = new System.Drawing.Point(293, 3);
            this.rbSync.MouseClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbSync.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbSync.Name = "rbSync";
            this.rbSync.Selected = false;
            this.rbSync.Size = new System.Drawing.Size(96, 60);
            this.rbSync.State = Melrorix.MyControl.MyButtonState.Normal;
            this.rbSync.TabIndex = 6;
            this.rbSync.Text = "更新状态质量度";
            this.rbSync.TextImageOffset = 0;
            this.rbSync.Click += new System.EventHandler(this.Button_Click);
            // 
            // rbPopulize
            // 
            this.rbPopulize.BorderColor = System.Drawing.Color.White;
            this.rbPopulize.BorderWidth = 0;
            this.rbPopulize.HasDropDownList = false;
            this.rbPopulize.Image = Melrorix.Windows.Properties.Resources.tool_publish_status;
            this.rbPopulize.Location = new System.Drawing.Point(395, 3);
            this.rbPopulize.MouseClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbPopulize.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbPopulize.Name = "rbPopulize";
            this.rbPopulize.Selected = false;
            this.rbPopulize.Size = new System.Drawing.Size(60, 60);
            this.rbPopulize.State = Melrorix.MyControl.MyButtonState.Normal;
            this.rbPopulize.TabIndex = 7;
            this.rbPopulize.Text = "推广实况";
            this.rbPopulize.TextImageOffset = 0;
            this.rbPopulize.Click += new System.EventHandler(this.Button_Click);
            // 
            // rbRecommend
            // 
            this.rbRecommend.BorderColor = System.Drawing.Color.White;
            this.rbRecommend.BorderWidth = 0;
            this.rbRecommend.HasDropDownList = false;
            this.rbRecommend.Image = Melrorix.Windows.Properties.Resources.tool_keyword_recommand;
            this.rbRecommend.Location = new System.Drawing.Point(461, 3);
            this.rbRecommend.MouseClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbRecommend.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbRecommend.Name = "rbRecommend";
            this.rbRecommend.Selected = false;
            this.rbRecommend.Size = new System.Drawing.Size(66, 60);
            this.rbRecommend.State = Melrorix.MyControl.MyButtonState.Normal;
            this.rbRecommend.TabIndex = 8;
            this.rbRecommend.Text = "关键词推荐";
            this.rbRecommend.TextImageOffset = 0;
            this.rbRecommend.Click += new System.EventHandler(this.Button_Click);
            // 
            // rbKeywordGroup
            // 
            this.rbKeywordGroup.BorderColor = System.Drawing.Color.White;
            this.rbKeywordGroup.BorderWidth = 0;
            this.rbKeywordGroup.HasDropDownList = false;
            this.rbKeywordGroup.Image = Melrorix.Windows.Properties.Resources.tool_keyword_group;
            this.rbKeywordGroup.Location = new System.Drawing.Point(533, 3);
            this.rbKeywordGroup.MouseClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbKeywordGroup.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbKeywordGroup.Name = "rbKeywordGroup";
            this.rbKeywordGroup.Selected = false;
            this.rbKeywordGroup.Size = new System.Drawing.Size(70, 60);
            this.rbKeywordGroup.State = Melrorix.MyControl.MyButtonState.Normal;
            this.rbKeywordGroup.TabIndex = 9;
            this.rbKeywordGroup.Text = "关键词分组";
            this.rbKeywordGroup.TextImageOffset = 0;
            this.rbKeywordGroup.Click += new System.EventHandler(this.Button_Click);
            // 
            // rbKeywordSearch
            // 
            this.rbKeywordSearch.BorderColor = System.Drawing.Color.White;
            this.rbKeywordSearch.BorderWidth = 0;
            this.rbKeywordSearch.HasDropDownList = false;
            this.rbKeywordSearch.Image = Melrorix.Windows.Properties.Resources.tool_keyword_repeat;
            this.rbKeywordSearch.Location = new System.Drawing.Point(609, 3);
            this.rbKeywordSearch.MouseClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbKeywordSearch.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbKeywordSearch.Name = "rbKeywordSearch";
            this.rbKeywordSearch.Selected = false;
            this.rbKeywordSearch.Size = new System.Drawing.Size(95, 60);
            this.rbKeywordSearch.State = Melrorix.MyControl.MyButtonState.Normal;
            this.rbKeywordSearch.TabIndex = 10;
            this.rbKeywordSearch.Text = "查找重复关键词";
            this.rbKeywordSearch.TextImageOffset = 0;
            this.rbKeywordSearch.Click += new System.EventHandler(this.Button_Click);
            // 
            // rbReportSummary
            // 
            this.rbReportSummary.BorderColor = System.Drawing.Color.White;
            this.rbReportSummary.BorderWidth = 0;
            this.rbReportSummary.HasDropDownList = true;
            this.rbReportSummary.Image = Melrorix.Windows.Properties.Resources.report_summary;
            this.rbReportSummary.Location = new System.Drawing.Point(710, 3);
            this.rbReportSummary.MouseClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbReportSummary.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.rbReportSummary.Name = "rbReportSummary";
            this.rbReportSummary.Selected = false;
            this.rbReportSummary.Size = new System.Drawing.Size(84, 60);
            this.rbReportSummary.State = Melrorix.MyControl.MyButtonState.Normal;
            this.rbReportSummary.TabIndex = 11;
            this.rbReportSummary.Text = "查看统计报告";
            this.rbReportSummary.TextImageOffset = 0;
            this.rbReportSummary.Click += new System.EventHandler(this.Button_Click);
            // 
            // menuImport
            // 
            this.menuImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.menuImport.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.menuImport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importNew,
            this.importModify,
            this.importOther,
            this.importBackup});
            this.menuImport.Name = "contextMenuStrip1";
            this.menuImport.ShowImageMargin = false;
            this.menuImport.Size = new System.Drawing.Size(167, 104);
            this.menuImport.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.menuImport_Closing);
            // 
            // importNew
            // 
            this.importNew.AutoToolTip = true;
            this.importNew.ForeColor = System.Drawing.Color.White;
            this.importNew.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.importNew.Name = "importNew";
            this.importNew.Size = new System.Drawing.Size(166, 22);
            this.importNew.Text = "新增物料";
            this.importNew.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // importModify
            // 
            this.importModify.AutoToolTip = true;
            this.importModify.ForeColor = System.Drawing.Color.White;
            this.importModify.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.importModify.Name = "importModify";
            this.importModify.Size = new System.Drawing.Size(166, 22);
            this.importModify.Text = "修改物料";
            this.importModify.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // importOther
            // 
            this.importOther.AutoToolTip = true;
            this.importOther.ForeColor = System.Drawing.Color.White;
            this.importOther.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.importOther.Name = "importOther";
            this.importOther.Size = new System.Drawing.Size(166, 22);
            this.importOther.Text = "从其他平台导入物料";
            this.importOther.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // importBackup
            // 
            this.importBackup.AutoToolTip = true;
            this.importBackup.ForeColor = System.Drawing.Color.White;
            this.importBackup.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.importBackup.Name = "importBackup";
            this.importBackup.Size = new System.Drawing.Size(166, 22);
            this.importBackup.Text = "导入账户备份";
            this.importBackup.Visible = false;
            this.importBackup.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // menuExport
            // 
            this.menuExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.menuExport.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.menuExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportAccount,
            this.exportSummary,
            this.exportReport,
            this.exportBackup});
            this.menuExport.Name = "contextMenuStrip1";
            this.menuExport.ShowImageMargin = false;
            this.menuExport.Size = new System.Drawing.Size(154, 104);
            this.menuExport.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.menuImport_Closing);
            // 
            // exportAccount
            // 
            this.exportAccount.AutoToolTip = true;
            this.exportAccount.ForeColor = System.Drawing.Color.White;
            this.exportAccount.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.exportAccount.Name = "exportAccount";
            this.exportAccount.Size = new System.Drawing.Size(153, 22);
            this.exportAccount.Text = "导出本地账户信息";
            this.exportAccount.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // exportSummary
            // 
            this.exportSummary.AutoToolTip = true;
            this.exportSummary.ForeColor = System.Drawing.Color.White;
            this.exportSummary.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.exportSummary.Name = "exportSummary";
            this.exportSummary.Size = new System.Drawing.Size(153, 22);
            this.exportSummary.Text = "导出账户摘要";
            this.exportSummary.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // exportReport
            // 
            this.exportReport.AutoToolTip = true;
            this.exportReport.ForeColor = System.Drawing.Color.White;
            this.exportReport.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.exportReport.Name = "exportReport";
            this.exportReport.Size = new System.Drawing.Size(153, 22);
            this.exportReport.Text = "导出账户统计报告";
            this.exportReport.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // exportBackup
            // 
            this.exportBackup.AutoToolTip = true;
            this.exportBackup.ForeColor = System.Drawing.Color.White;
            this.exportBackup.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.exportBackup.Name = "exportBackup";
            this.exportBackup.Size = new System.Drawing.Size(153, 22);
            this.exportBackup.Text = "导出账户备份";
            this.exportBackup.Visible = false;
            this.exportBackup.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // menuReport
            // 
            this.menuReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(139)))), ((int)(((byte)(210)))));
            this.menuReport.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.menuReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reportNotShow,
            this.reportYesterday,
            this.reportLast7Days,
            this.reportLastWeek,
            this.reportCurrentMonth,
            this.reportLastMonth,
            this.reportCustomize});
            this.menuReport.Name = "contextMenuStrip1";
            this.menuReport.ShowImageMargin = false;
            this.menuReport.Size = new System.Drawing.Size(141, 170);
            this.menuReport.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.menuImport_Closing);
            // 
            // reportNotShow
            // 
            this.reportNotShow.AutoToolTip = true;
            this.reportNotShow.ForeColor = System.Drawing.Color.White;
            this.reportNotShow.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.reportNotShow.Name = "reportNotShow";
            this.reportNotShow.Size = new System.Drawing.Size(140, 22);
            this.reportNotShow.Text = "不显示统计报告";
            this.reportNotShow.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // reportYesterday
            // 
            this.reportYesterday.AutoToolTip = true;
            this.reportYesterday.ForeColor = System.Drawing.Color.White;
            this.reportYesterday.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.reportYesterday.Name = "reportYesterday";
            this.reportYesterday.Size = new System.Drawing.Size(140, 22);
            this.reportYesterday.Text = "昨日";
            this.reportYesterday.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // reportLast7Days
            // 
            this.reportLast7Days.AutoToolTip = true;
            this.reportLast7Days.ForeColor = System.Drawing.Color.White;
            this.reportLast7Days.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.reportLast7Days.Name = "reportLast7Days";
            this.reportLast7Days.Size = new System.Drawing.Size(140, 22);
            this.reportLast7Days.Text = "最近7天";
            this.reportLast7Days.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // reportLastWeek
            // 
            this.reportLastWeek.AutoToolTip = true;
            this.reportLastWeek.ForeColor = System.Drawing.Color.White;
            this.reportLastWeek.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.reportLastWeek.Name = "reportLastWeek";
            this.reportLastWeek.Size = new System.Drawing.Size(140, 22);
            this.reportLastWeek.Text = "上周";
            this.reportLastWeek.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // reportCurrentMonth
            // 
            this.reportCurrentMonth.ForeColor = System.Drawing.Color.White;
            this.reportCurrentMonth.Name = "reportCurrentMonth";
            this.reportCurrentMonth.Size = new System.Drawing.Size(140, 22);
            this.reportCurrentMonth.Text = "本月";
            this.reportCurrentMonth.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // reportLastMonth
            // 
            this.reportLastMonth.ForeColor = System.Drawing.Color.White;
            this.reportLastMonth.Name = "reportLastMonth";
            this.reportLastMonth.Size = new System.Drawing.Size(140, 22);
            this.reportLastMonth.Text = "上月";
            this.reportLastMonth.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // reportCustomize
            // 
            this.reportCustomize.ForeColor = System.Drawing.Color.White;
            this.reportCustomize.Name = "reportCustomize";
            this.reportCustomize.Size = new System.Drawing.Size(140, 22);
            this.reportCustomize.Text = "自定义";
            this.reportCustomize.Click += new System.EventHandler(this.MenuItem_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pSearch);
            this.Controls.Add(this.pSplit);
            this.Controls.Add(this.pTab);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MyRibbon";
            this.Size = new System.Drawing.Size(900, 116);
            this.pTab.ResumeLayout(false);
            this.pSearch.ResumeLayout(false);
            this.pSearch.PerformLayout();
            this.flpSearch.ResumeLayout(false);
            this.menuImport.ResumeLayout(false);
            this.menuExport.ResumeLayout(false);
            this.menuReport.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();



        }

        /// <summary>
        /// Created first in InitializeComponent and passed to each ContextMenuStrip constructor, so
        /// that Dispose can release the menus.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Top strip holding the two tab buttons, rbTabAccount at X 0 and rbTabSearch at X 120,
        /// each 120 by 25 pixels.
        /// </summary>
        private System.Windows.Forms.Panel pTab;
        private System.Windows.Forms.Button rbTabAccount;
        private System.Windows.Forms.Button rbTabSearch;
        /// <summary>
        /// One-pixel line docked between the tab strip and the command row.
        /// </summary>
        private System.Windows.Forms.Panel pSplit;
        private System.Windows.Forms.Panel pSearch;
        /// <summary>
        /// Flow panel that lays out the eleven ribbon buttons left to right, in the order they are
        /// added.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpSearch;
        private Melrorix.MyControl.Ribbon.MyRibbonButton rbAccountManager;
        private Melrorix.MyControl.Ribbon.MyRibbonButton rbImport;
        private Melrorix.MyControl.Ribbon.MyRibbonButton rbExport;
        private Melrorix.MyControl.Ribbon.MyRibbonButton rbDownload;
        private Melrorix.MyControl.Ribbon.MyRibbonButton rbUpload;
        private Melrorix.MyControl.Ribbon.MyRibbonButton rbSync;
        private Melrorix.MyControl.Ribbon.MyRibbonButton rbPopulize;
        private Melrorix.MyControl.Ribbon.MyRibbonButton rbRecommend;
        private Melrorix.MyControl.Ribbon.MyRibbonButton rbKeywordGroup;
        private Melrorix.MyControl.Ribbon.MyRibbonButton rbKeywordSearch;
        private Melrorix.MyControl.Ribbon.MyRibbonButton rbReportSummary;
        /// <summary>
        /// Opened under rbImport by Button_Click; its Closing event goes to menuImport_Closing.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip menuImport;
        private System.Windows.Forms.ToolStripMenuItem importNew;
        private System.Windows.Forms.ToolStripMenuItem importModify;
        private System.Windows.Forms.ToolStripMenuItem importOther;
        /// <summary>
        /// Hidden when built, so it never appears in menuImport.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem importBackup;
        /// <summary>
        /// Opened under rbExport; it shares menuImport_Closing.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip menuExport;
        private System.Windows.Forms.ToolStripMenuItem exportAccount;
        private System.Windows.Forms.ToolStripMenuItem exportSummary;
        private System.Windows.Forms.ToolStripMenuItem exportReport;
        /// <summary>
        /// Also hidden when built, so menuExport shows only three items.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem exportBackup;
        /// <summary>
        /// Opened under rbReportSummary; it holds the seven report period items and also closes
        /// through menuImport_Closing.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip menuReport;
        private System.Windows.Forms.ToolStripMenuItem reportNotShow;
        private System.Windows.Forms.ToolStripMenuItem reportYesterday;
        private System.Windows.Forms.ToolStripMenuItem reportLast7Days;
        private System.Windows.Forms.ToolStripMenuItem reportLastWeek;
        private System.Windows.Forms.ToolStripMenuItem reportCurrentMonth;
        private System.Windows.Forms.ToolStripMenuItem reportLastMonth;
        private System.Windows.Forms.ToolStripMenuItem reportCustomize;

        #endregion
    }
}
