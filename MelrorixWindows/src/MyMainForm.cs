using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Melrorix.MyControl;
using Melrorix.Windows.MyClass;
using Melrorix.Windows.MyControl;

namespace Melrorix.Windows
{
    /// <summary>
    /// 主窗口: holds the ribbon, the account tree and the tabs (see MyApplication). Here stand the
    /// members the other screens call on it.
    /// </summary>
    public partial class MyMainForm : Form
    {
        /// <summary>
        /// The folder the program is installed in; the previews load their pictures and styles from it.
        /// </summary>
        public static readonly string INSTALL_DIRECTORY = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>The ribbon whose commands need an account.</summary>
        public MyRibbon Ribbon { get; set; }

        /// <summary>No account is open: the commands that work on one are disabled.</summary>
        public void AccountEmptyMenuState()
        {
            if (Ribbon != null) Ribbon.DisableRibbonButtons();
        }

        /// <summary>An account is open: its commands are enabled.</summary>
        public void AccountNoEmptyMenuState()
        {
            if (Ribbon != null) Ribbon.EnableRibbonButtons();
        }

        /// <summary>A node of the account tree was selected: the active tab shows its items.</summary>
        public void C_Account_OnSelectNode(MyTreeNode.MelrorixType type)
        {
            MyApplication.Loading();
        }

        /// <summary>
        /// Closing the window does what the settings' close choice says: quit, minimize, or ask
        /// with MyCloseForm, whose "don't remind me again" keeps the answer as the choice.
        /// </summary>
        private void MyMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            Config config = Setting.ConfigInfo;
            bool exit = config.CloseType == Setting.radio_Close;
            if (!exit && config.CloseType != Setting.radio_Min)
            {
                using (MyCloseForm ask = new MyCloseForm())
                {
                    if (ask.ShowDialog(this) != DialogResult.OK) { e.Cancel = true; return; }
                    exit = ask.ExitSystem;
                    if (ask.ExitAsk)
                    {
                        config.CloseType = exit ? Setting.radio_Close : Setting.radio_Min;
                        Setting.WriteConfig(config);
                    }
                }
            }
            if (exit) return;
            // There is no tray icon: the window is minimized.
            e.Cancel = true;
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Installs the new version: starts the updater (Update.exe beside the program) and
        /// closes the program so that its files can be replaced.
        /// </summary>
        public void CheckUpdate()
        {
            string updater = Path.Combine(INSTALL_DIRECTORY, "Update.exe");
            if (!File.Exists(updater)) return;
            // Under Mono an .exe is started through the mono runtime.
            if (Type.GetType("Mono.Runtime") != null)
                Process.Start("mono", "\"" + updater + "\"");
            else
                Process.Start(updater);
            Application.Exit();
        }
    }
}
