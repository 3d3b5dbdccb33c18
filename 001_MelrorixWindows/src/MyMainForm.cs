using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Melrorix.MyControl;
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
