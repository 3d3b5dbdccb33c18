/*
 * Hosts the settings panel: a row of custom tab buttons above a tab control whose own tab strip is
 * shrunk to one pixel, so the buttons do the switching. On load it reads the saved Config and
 * checks the radio button whose Name equals the stored ReportType or CloseType, and fills the help
 * grid from the keys of helpItems. OK copies the selected tab's controls back into the shared
 * Config, stores the auto-run result and writes it. Help-row clicks and closing are passed to the
 * host only as events. Renaming a radio button or tab button control breaks these name-based
 * mappings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl.MyControl;
using Melrorix.Windows.MyClass;
using Melrorix.Windows;
using System.Collections.Generic;
using System.Web;
namespace Melrorix.Windows
{
    /// <summary>
    /// MySetting is system setting class
    /// </summary>
    public partial class MySetting : UserControl
    {

        /// <summary>
        /// define off getNews event
        /// </summary>
        public event EventHandler OnHelpNewsClicked;
        /// <summary>
        /// raise getNews event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void ClickHelpNews(object sender, EventArgs e)
        {
            // Each Click* raiser checks for subscribers first, so with no handler attached a click
            // does nothing; sender and e are passed on unchanged, so subscribers get the grid and
            // its cell args.
            if (this.OnHelpNewsClicked != null)
                this.OnHelpNewsClicked(sender, e);
        }

        /// <summary>
        /// define  In system setting to show suggestion form event
        /// </summary>
        public event EventHandler OnHelpSuggestionsClicked;
        /// <summary>
        /// raise In system setting to show suggestion form event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void ClickHelpSuggetions(object sender, EventArgs e)
        {
            // Raised for the help row keyed as SettingHelpItems.Suggestions.
            if (this.OnHelpSuggestionsClicked != null)
                this.OnHelpSuggestionsClicked(sender, e);
        }

        /// <summary>
        /// define off update event
        /// </summary>
        public event EventHandler OnHelpUpdateClicked;
        /// <summary>
        /// raise off update event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void ClickHelpUpdate(object sender, EventArgs e)
        {
            // Raised for the help row keyed as SettingHelpItems.Updates.
            if (this.OnHelpUpdateClicked != null)
                this.OnHelpUpdateClicked(sender, e);
        }
        
        /// <summary>
        /// define  about event
        /// </summary>
        public event EventHandler OnHelpAboutClicked;
        /// <summary>
        /// raise about event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void ClickHelpAbout(object sender, EventArgs e)
        {
            // Raised for the help row keyed as SettingHelpItems.About.
            if (this.OnHelpAboutClicked != null)
                this.OnHelpAboutClicked(sender, e);
        }

        /// <summary>
        /// Mysetting closed event
        /// </summary>
        public event EventHandler OnClosed;
        /// <summary>
        /// method to raise Mysetting closed event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void CloseMySettingPopup(object sender, EventArgs e)
        {
            // Every way out of the panel ends here: both cancel buttons, the help close button, a
            // click on the report page, and OK once the config has been written.
            if (this.OnClosed != null)
                this.OnClosed(sender, e);
        }

        /// <summary>
        /// define off agreement event
        /// </summary>
        public event EventHandler OnHelpAgreementClicked;
        /// <summary>
        /// raise off agreement event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void ClickHelpAgreement(object sender, EventArgs e)
        {
            // Raised for the help row keyed as SettingHelpItems.Agreement.
            if (this.OnHelpAgreementClicked != null)
                this.OnHelpAgreementClicked(sender, e);
        }

        /// <summary>
        /// Holds the background color of the row under the mouse so CellMouseLeave can restore it;
        /// it keeps only one value, which works because enter and leave come in pairs.
        /// </summary>
        Color colorTmp = Color.White;
        /// <summary>
        /// Maps each help row's display text to the action it triggers; the text is both what the
        /// grid shows and the lookup key on click.
        /// </summary>
        Dictionary<string, SettingHelpItems> helpItems = new Dictionary<string, SettingHelpItems>();

        /// <summary>
        /// MySetting 构造函数
        /// </summary>
        public MySetting()
        {
            // Must run first: LanguageUpdate and the dictionary setup below touch controls that
            // only exist after InitializeComponent.
            InitializeComponent();
            LanguageUpdate();
            // Keys here must stay free of leading and trailing spaces, because the click handler
            // trims the cell text before looking it up.
            helpItems = new Dictionary<string, SettingHelpItems>();
            helpItems.Add("最新动态", SettingHelpItems.News);
            helpItems.Add("建议与反馈", SettingHelpItems.Suggestions);
            helpItems.Add("检查更新", SettingHelpItems.Updates);
            helpItems.Add("使用许可协议", SettingHelpItems.Agreement);
            helpItems.Add("关于搜狗推广管家", SettingHelpItems.About);
        }

        /// <summary>
        /// 更新语言包
        /// </summary>
        private void LanguageUpdate()
        {
            // Replaces the designer texts with strings from the language pack; the help list is
            // not covered here, since its text comes from the helpItems keys.
            this.tabControl_Basic.Text = Melrorix.Language.AppLanguage.MySetting_TabControl_Basic;
            this.tabControl_Help.Text = Melrorix.Language.AppLanguage.MySetting_TabControl_Help;
            this.tabControl_Report.Text = Melrorix.Language.AppLanguage.MySetting_TabControl_Report;
            this.label_SystemSetting.Text = Melrorix.Language.AppLanguage.MySetting_Label_SystemSetting;

            this.label_CloseMainPanel.Text = Melrorix.Language.AppLanguage.MySetting_Label_CloseMainPanel;
            this.radio_Min.Text = Melrorix.Language.AppLanguage.MySetting_Radiobutton_Min;
            this.radio_Close.Text = Melrorix.Language.AppLanguage.MySetting_Radiobutton_Close;
            this.radio_Show.Text = Melrorix.Language.AppLanguage.MySetting_Radiobutton_Show;

            this.checkBox_AutoRun.Text = Melrorix.Language.AppLanguage.MySetting_Checkbox_AutoRun;
            this.checkBox_AutoUpdate.Text = Melrorix.Language.AppLanguage.MySetting_Checkbox_AutoUpdate;

            this.btBasicOk.Text = Melrorix.Language.AppLanguage.System_Button_Ok;
            this.btBasicCancel.Text = Melrorix.Language.AppLanguage.System_Button_Cancel;

            this.radio_Week.Text = Melrorix.Language.AppLanguage.MySetting_Radiobutton_Week;
            this.radio_Month.Text = Melrorix.Language.AppLanguage.MySetting_Radiobutton_Month;
            this.radio_LaterMonthToday.Text = Melrorix.Language.AppLanguage.MySetting_Radiobutton_LaterMonthToday;
            this.radio_MonthToday.Text = Melrorix.Language.AppLanguage.MySetting_Radiobutton_MonthToday;
            this.radio_UserDefined.Text = Melrorix.Language.AppLanguage.MySetting_Radiobutton_UserDefined;

            this.label_Range.Text = Melrorix.Language.AppLanguage.MySetting_Label_Range;
            this.label_SaveTimeRange.Text = Melrorix.Language.AppLanguage.MySetting_Label_SaveTimeRange;
            this.label_Explain.Text = Melrorix.Language.AppLanguage.MySetting_Label_Explain;
            this.label_Des1.Text = Melrorix.Language.AppLanguage.MySetting_Label_Des1;
            this.label_Des2.Text = Melrorix.Language.AppLanguage.MySetting_Label_Des2;
        }

        /// <summary>
        /// 读取设置信息，并显示在系统设置的相应位置
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void MySetting_Load(object sender, EventArgs e)
        {
            // Runs on the Load event, after the constructor, so the controls already hold their
            // designer defaults (last 7 days, minimize to tray, auto update on, 30 days).
            Melrorix.Windows.MyClass.Config config = Melrorix.Windows.MyClass.Setting.ReadConfig();
            // With an empty ReportType the report radios keep their defaults and reportDays is
            // left at 30.
            if (!string.IsNullOrEmpty(config.ReportType))
            {
                // Stored values are control Names, so the comparison is against each radio's Name,
                // not its localized Text.
                if (this.radio_Week.Name == config.ReportType)
                {
                    this.radio_Week.Checked = true;
                }
                else if (this.radio_Month.Name == config.ReportType)
                {
                    this.radio_Month.Checked = true;
                }
                else if (this.radio_MonthToday.Name == config.ReportType)
                {
                    this.radio_MonthToday.Checked = true;
                }
                else if (this.radio_LaterMonthToday.Name == config.ReportType)
                {
                    this.radio_LaterMonthToday.Checked = true;
                }
                else if (this.radio_UserDefined.Name == config.ReportType)
                {
                    this.radio_UserDefined.Checked = true;
                    // The day count is only editable in user-defined mode; the CheckedChanged
                    // handler keeps this in step later on.
                    this.reportDays.Enabled = true;
                }
                // Set for any non-empty ReportType, even one that matched no radio; the value must
                // lie in the 1 to 366 range of reportDays, or the NumericUpDown setter throws.
                this.reportDays.Value = (decimal)config.ReportDays;
            }
            if (!string.IsNullOrEmpty(config.CloseType))
            {
                if (this.radio_Min.Name == config.CloseType)
                {
                    this.radio_Min.Checked = true;
                }
                else if (this.radio_Close.Name == config.CloseType)
                {
                    this.radio_Close.Checked = true;
                }
                else if (this.radio_Show.Name == config.CloseType)
                {
                    this.radio_Show.Checked = true;
                }
            }

            // Both checkboxes are always taken from the config, overriding the designer's checked
            // default for auto update.
            this.checkBox_AutoRun.Checked = config.AutoRun;
            this.checkBox_AutoUpdate.Checked = config.AutoUpdate;

            // One column named "items" matches the DataPropertyName of the grid's items column, so
            // the table binds to it; the hidden id column gets no data.
            System.Data.DataTable dt = new System.Data.DataTable("SettingHelp");
            dt.Columns.Add("items", typeof(string));
            foreach (KeyValuePair<string, SettingHelpItems> item in helpItems)
            {
                System.Data.DataRow dRow = dt.NewRow();
                // The leading space only pads the text visually; CellClick trims it off again
                // before the dictionary lookup.
                dRow["items"] = " "+item.Key;
                dt.Rows.Add(dRow);
            }
            // Binding happens on each Load, so reloading the control rebuilds the list from
            // helpItems.
            this.myDGV_Help.DataSource = dt;
            
        }

        /// <summary>
        /// colse mysetting formform
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.CloseMySettingPopup(sender, e);
        }

        /// <summary>
        /// switch TabControl
        /// </summary>
        /// <param name="sender">tabcontrol button</param>
        /// <param name="e">eventargs</param>
        private void tabControl_Click(object sender, EventArgs e)
        {
            // Clear every pressed button first, then press the sender, so only one button ever
            // shows as pressed.
            this.restroeTab();
            TabControlButton tb = sender as TabControlButton;
            tb.State = TabControlButtonState.Down;
            // The cases are the designer Names of the three buttons; a button with any other Name
            // only changes its pressed state.
            switch (tb.Name)
            {
                case "tabControl_Basic":
                    // Changing SelectedTab raises SelectedIndexChanged, which resets and presses
                    // the matching button again, so both paths end in the same state.
                    this.tabControl1.SelectedTab = this.tabPageBasicSetting;
                    break;
                case "tabControl_Help":
                    this.tabControl1.SelectedTab = this.tabPageHelp;
                    break;
                case "tabControl_Report":
                    this.tabControl1.SelectedTab = this.tabPageReportSetting;
                    break;
            }

        }

        /// <summary>
        /// restroe tabcontrol when other tabcontrol is selected
        /// </summary>
        private void restroeTab()
        {
            // Only buttons in the Down state are reset; the others keep whatever state they have.
            if (this.tabControl_Report.State == TabControlButtonState.Down)
                this.tabControl_Report.State = TabControlButtonState.Default;
            if (this.tabControl_Basic.State == TabControlButtonState.Down)
                this.tabControl_Basic.State = TabControlButtonState.Default;
            if (this.tabControl_Help.State == TabControlButtonState.Down)
                this.tabControl_Help.State = TabControlButtonState.Default;
        }

        /// <summary>
        /// save mysetting information and close form
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void button_Ok_Click(object sender, EventArgs e)
        {
            // Edits go onto the object from Setting.ConfigInfo, and that same object is then
            // handed to Setting.WriteConfig.
            Config config = Melrorix.Windows.MyClass.Setting.ConfigInfo;
            // Only the fields shown on the visible tab are taken from the controls; fields
            // belonging to the other tab keep their values from ConfigInfo.
            if (this.tabControl1.SelectedTab.Name == this.tabPageBasicSetting.Name)
            {
                // Convert.ToInt32 on a decimal rounds, but reportDays has no decimal places, so
                // the value is the displayed whole number, between 1 and 366.
                config.ReportDays = Convert.ToInt32(this.reportDays.Value);
                if (this.radio_Min.Checked)
                {
                    config.CloseType = this.radio_Min.Name;
                }
                else if (this.radio_Close.Checked)
                {
                    config.CloseType = this.radio_Close.Name;
                }
                else if (this.radio_Show.Checked)
                {
                    config.CloseType = this.radio_Show.Name;
                }

                config.AutoRun = this.checkBox_AutoRun.Checked;
                config.AutoUpdate = this.checkBox_AutoUpdate.Checked;
            }
            // A plain if, not else-if, but the two tab checks cannot both be true, so at most one
            // block runs.
            if (this.tabControl1.SelectedTab.Name == this.tabPageReportSetting.Name)
            {
                if (this.radio_Week.Checked)
                {
                    config.ReportType = this.radio_Week.Name;
                }
                else if (this.radio_Month.Checked)
                {
                    config.ReportType = this.radio_Month.Name;
                }
                else if (this.radio_LaterMonthToday.Checked)
                {
                    config.ReportType = this.radio_LaterMonthToday.Name;
                }
                else if (this.radio_MonthToday.Checked)
                {
                    config.ReportType = this.radio_MonthToday.Name;
                }
                else if (this.radio_UserDefined.Checked)
                {
                    config.ReportType = this.radio_UserDefined.Name;
                    // Only the user-defined choice stores a day count here; the fixed ranges leave
                    // ReportDays unchanged in this block.
                    config.ReportDays = (int)reportDays.Value;
                }
            }
            // The saved AutoRun is whatever CreateAutoRun returns, not the checkbox state; for
            // example, a checked box with a false result is saved as false.
            if (this.WriteToReg(config.AutoRun))
            {
                config.AutoRun = true;
            }
            else
            {
                config.AutoRun = false;
            }
            // Writing comes before closing, so listeners to OnClosed see the config already saved.
            Setting.WriteConfig(config);
            this.CloseMySettingPopup(sender, e);
        }

        /// <summary>
        /// Fires both when this radio is chosen and when it is cleared by choosing a sibling in the
        /// same page, so reportDays tracks the user-defined choice both ways.
        /// </summary>
        private void radio_UserDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radio_UserDefined.Checked == true)
            {
                this.reportDays.Enabled = true;
            }
            else
            {
                this.reportDays.Enabled = false;
            }
        }

        /// <summary>
        /// 开机启动设置
        /// </summary>
        /// <param name="b">自动启动标志</param>
        private bool WriteToReg(bool b)
        {
            // Runs on every OK, whichever tab is open, with the current AutoRun value; the result
            // is returned as given.
            bool res = LinkManager.Link.CreateAutoRun(b);
            return res;
        }

        /// <summary>
        /// tabcontorl selecte index changed
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the button bar in step with the tab control whatever changed the selection,
            // including the SelectedTab assignments in tabControl_Click.
            restroeTab();
            if (this.tabControl1.SelectedTab == tabPageReportSetting)
            {
                this.tabControl_Report.State = TabControlButtonState.Down;
            }
            else if (this.tabControl1.SelectedTab == tabPageBasicSetting)
            {
                this.tabControl_Basic.State = TabControlButtonState.Down;
            }
            else if (this.tabControl1.SelectedTab == tabPageHelp)
            {
                this.tabControl_Help.State = TabControlButtonState.Down;
            }
        }

        /// <summary>
        /// datagridview cell mouse enter event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">mouse's infomation</param>
        private void myDGV_Help_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row; headers are hidden, but the guard keeps such
            // events from indexing Rows.
            if (e.RowIndex >= 0)
            {
                colorTmp = myDGV_Help.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                // The hover color is the same one the row template uses for selection, so hovered
                // and selected rows look alike.
                this.myDGV_Help.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(203, 231, 255);
                // The cursor is set on the whole user control, not the grid, and is reset in
                // CellMouseLeave.
                this.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// datagridview cell mouse leave event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">mouse's infomation</param>
        private void myDGV_Help_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Restores the color saved on enter; if enter was skipped for this row, the last
                // saved color is used instead.
                this.myDGV_Help.Rows[e.RowIndex].DefaultCellStyle.BackColor = colorTmp;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// datagridview item click
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">mouse's info</param>
        private void myDGV_Help_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Trim undoes the padding space added in MySetting_Load, so the text matches a
                // helpItems key exactly.
                string item = this.myDGV_Help.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim();
                // The indexer needs the text to be a key; every row comes from helpItems, so each
                // bound row's text is one.
                switch (helpItems[item])
                {
                    case SettingHelpItems.News:
                        ClickHelpNews(sender, e);
                        break;
                    case SettingHelpItems.Suggestions:
                        ClickHelpSuggetions(sender, e);
                        break;
                    case SettingHelpItems.Updates:
                        ClickHelpUpdate(sender, e);
                        break;
                    case SettingHelpItems.Agreement:
                        ClickHelpAgreement(sender, e);
                        break;
                    case SettingHelpItems.About:
                        ClickHelpAbout(sender, e);
                        break;
                }
            }
        }

        /// <summary>
        /// setting help items
        /// </summary>
        private enum SettingHelpItems
        {
            /// <summary>
            /// The numbers are explicit, but in this code the members serve only as switch labels
            /// and dictionary values.
            /// </summary>
            News = 1,
            Suggestions = 2,
            Updates = 3,
            Agreement = 4,
            About = 5
        }
    }
}
