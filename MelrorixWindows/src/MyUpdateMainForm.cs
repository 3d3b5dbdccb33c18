using System;
using System.Windows.Forms;
using Melrorix.Windows.MyClass;

namespace Melrorix.Windows
{
    /// <summary>
    /// 升级 主窗口
    /// </summary>
    public partial class MyUpdateMainForm : Melrorix.MyControl.MyDialogForm
    {

        public MyUpdateMainForm()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {

            config _config = UpdateConfig.Loading();
            Config _sconfig = Melrorix.Windows.MyClass.Setting.ReadConfig();
            UpdateConfig.hasNewVersion(_config, _sconfig);

            // Controls are filled only when both versions are set after hasNewVersion. Otherwise
            // designer defaults stay.
            if (UpdateConfig.version != null && UpdateConfig.local != null)
            {
                string newversion = UpdateConfig.version.VersionCode;
                string oldversion = UpdateConfig.local.VersionCode;

                // A multiline TextBox breaks lines only on "\r\n", so bare "\n" is widened: "a\nb"
                // becomes "a\r\nb". Text already containing "\r" is shown unchanged.
                this.textBox_Desc.Text = UpdateConfig.version.VersionMessage.Contains("\r") ? UpdateConfig.version.VersionMessage : UpdateConfig.version.VersionMessage.Replace("\n", "\r\n");
                this.labelNewVersion.Text = "最新版本:" + newversion.ToString();
                this.labelOldVersion.Text = "当前版本:" + oldversion.ToString();
                // Any difference in the strings, not an ordering, offers Install.
                if (newversion != oldversion)
                {
                    labelShow.Image = Properties.Resources.jpg_update;
                    this.myButton_Install.Visible = true;
                    this.myButton_Cancel.Visible = true;
                    this.myButton_OK.Visible = false;
                }
                else
                {
                    labelShow.Image = Properties.Resources.VersionIsNew;
                    this.myButton_Install.Visible = false;
                    this.myButton_Cancel.Visible = false;
                    this.myButton_OK.Visible = true;
                }
            }
        }

        private void myButton_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void myButton_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void _update_SuccessEvent(System.Object sender, EventArgs args)
        {
            // Invoke runs the body on the thread owning the form's handle and waits for it. The
            // string argument is unused.
            Invoke(new Action<string>(x =>
            {
                this.myButton_Cancel.Visible = false;
                this.myButton_Install.Text = "完成";
                this.myButton_Install.Name = "Success";
            }), "");
        }
        public void _update_ErrorEvent(System.Object sender, EventArgs args)
        {
            Invoke(new Action<string>(x =>
            {
                this.myButton_Install.Visible = false;
                this.myButton_Cancel.Text = "关闭";
            }), "");
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://service.example/xbfw/guanjia_help.html");
        }
        private void myButton_Install_Click(object sender, EventArgs e)
        {
#if UPDATER
            StartUpdate();
#else
            if (myButton_Install.Name == "Success") Close();
            else MyApplication.C_MainForm.CheckUpdate();
#endif
        }

    }
}
