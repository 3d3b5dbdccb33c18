/*
 * Shows a borderless splash window while a background worker loads local users, compares the
 * update configuration with the local configuration, validates the database and loads account and
 * city data. When the worker finishes, the UI thread reads its result, asks the user about a new
 * version if one exists, and on acceptance raises UpdateEvent and sets DialogResult to OK;
 * otherwise the Cancel set in the constructor stays. In every case the hide timer then fades the
 * window and closes it.
 */
using System;
using Melrorix.MyControl;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RENNOTIA.Bll;
using Melrorix.Windows.MyClass;
using Setting = Melrorix.Windows.MyClass.Setting;
using Melrorix.Windows.MyClass.UpdateDB;

namespace Melrorix.Windows
{
    public partial class ShowLogo : Form
    {
        /// <summary>
        /// Outcome of the version check, passed from the worker to the completion handler through
        /// e.Result.
        /// </summary>
        public enum UpdateType
        {
            None,
            Update,
            /// <summary>
            /// A newer version exists that needUpdate reports as required; the dialog offers only
            /// OK.
            /// </summary>
            NeedUpdate
        }

        // 指示要显示的圆弧宽度
        private int arcWidth = 15;
        // 指示要显示的圆弧高度
        private int arcHeight = 15;

        /// <summary>
        /// 窗口控件更新事件
        /// </summary>
        public event EventHandler UpdateEvent;

        #region 构造函数及公共属性
        /// <summary>
        /// 启动界面窗体构造函数
        /// </summary>
        public ShowLogo()
        {
            InitializeComponent();
            // Stays Cancel unless the user accepts an update, so callers can treat OK as a request
            // to update.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 类事件

        /// <summary>
        /// 启动界面逐渐淡出，结束后关闭并显示父窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_hide_Tick(object sender, EventArgs e)
        {
            // Ticks every 10 ms: from full opacity, 13 ticks leave 0.61, the 14th brings it to
            // 0.58, and the 15th closes the window instead of fading further.
            if (this.Opacity > 0.6)
            {
                this.Opacity = this.Opacity -= 0.03;
            }
            else
            {
                this.Close();
                if (ParentForm != null)
                {
                    ParentForm.Visible = true;
                }
            }
        }

        #endregion

        #region 事件

        private void ShowLogo_Load(object sender, EventArgs e)
        {
            // Runs the loading work off the UI thread so the splash can paint while it runs.
            backgroundWorker_update.RunWorkerAsync();
        }

        private void backgroundWorker_update_DoWork(object sender, DoWorkEventArgs e)
        {
            //加载本地用户
            BUser.LoadingUsers();

            // Default result, kept when either configuration fails to load or no newer version is
            // found.
            e.Result = UpdateType.None;

            //检查是否更新
            config updateConfig = UpdateConfig.Loading();
            Config myConfig = Setting.ReadConfig();
            if (updateConfig != null && myConfig != null)
            {
                if (UpdateConfig.hasNewVersion(updateConfig, myConfig))
                {
                    if (UpdateConfig.needUpdate(updateConfig, myConfig))
                    {
                        e.Result = UpdateType.NeedUpdate;
                    }
                    else
                    {
                        e.Result = UpdateType.Update;
                    }
                }
            }

            //初始化数据库
            UpdateDBHelper updateDBHelper = new UpdateDBHelper();
            // Database preparation runs after the version check, so it happens even when an update
            // will be offered.
            updateDBHelper.Validate();
            BUpdateDB.InitializeUUIDGenerator();
            // The saved accounts' sample types and the platform's city list, as after a download.
            UpdateConfig.LoadingSmallAccount();
            UpdateConfig.LoadingCityCode();
        }

        private void backgroundWorker_update_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool updateResult = false;
            // If DoWork threw, reading e.Result would throw, so an error is treated as no update
            // and the splash still fades out.
            UpdateType updateType = e.Error == null ? (UpdateType)e.Result : UpdateType.None;
            switch (updateType)
            {
                case UpdateType.Update:
                    MyMessageDialog myDiaglog = new MyMessageDialog("提示", "软件发现新的版本，请更新", DialogType.WARNING, MessageBoxButtons.OKCancel);
                    if (myDiaglog.ShowDialog() == DialogResult.OK)
                    {
                        updateResult = true;
                    }
                    break;
                case UpdateType.NeedUpdate:
                    myDiaglog = new MyMessageDialog("提示", "软件发现新的版本，请更新", DialogType.WARNING, MessageBoxButtons.OK);
                    if (myDiaglog.ShowDialog() == DialogResult.OK)
                    {
                        updateResult = true;
                    }
                    break;
            }
            if (updateResult)
            {
                if (this.UpdateEvent != null)
                {
                    this.UpdateEvent(this, new EventArgs());
                }
                this.DialogResult = DialogResult.OK;
            }
            // Enabled on every path, including declined updates and worker errors, so the window
            // closes in each case.
            timer_hide.Enabled = true;
        }

        void label1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void ShowLogo_Paint(object sender, PaintEventArgs e)
        {
            //使用Graphics对象
            using (Pen mypen = new Pen(Color.White, 5))
            {
                using (GraphicsPath formGP = new GraphicsPath())
                {
                    // Four quarter arcs of 15 by 15 pixels, clockwise from the top-left corner,
                    // trace a rounded rectangle along the window edge.
                    formGP.AddArc(new Rectangle(0, 0, arcWidth, arcHeight), 180, 90);
                    formGP.AddArc(new Rectangle(this.Width - arcWidth, 0, arcWidth, arcHeight), 270, 90);
                    formGP.AddArc(new Rectangle(this.Width - arcWidth, this.Height - arcHeight, arcWidth, arcHeight), 0, 90);
                    formGP.AddArc(new Rectangle(0, this.Height - arcHeight, arcWidth, arcHeight), 90, 90);
                    formGP.CloseFigure();
                    // The pen is white, the form's TransparencyKey, so the stroked outline becomes
                    // see-through and rounds the visible corners.
                    e.Graphics.DrawPath(mypen, formGP);
                }
                // The same white pen along the last pixel row makes the bottom edge transparent as
                // well.
                e.Graphics.DrawLine(mypen, 0, this.Height - 1, this.Width, this.Height - 1);
            }
        }

        private void DrawVersion(Graphics graph)
        {
            SolidBrush shadowBrush = new SolidBrush(Color.Gray);
            SolidBrush fontBrush = new SolidBrush(Color.White);
            Point fontPoint = new Point(392, 55);
            Point shadowPoint = new Point(fontPoint.X + 2, fontPoint.Y + 2);

            string version = string.Empty;
            // Reads the configured version through Invoke, which runs the lambda on the UI thread
            // and blocks until it returns.
            this.Invoke(new MyControlDelegate.DisplayHandler(() =>
            {
                version = Setting.ConfigInfo.VersionCode;
            }));

            if (!string.IsNullOrEmpty(version))
            {
                string[] versions = version.Split(".".ToCharArray());
                if (versions != null && versions.Length >= 2)
                {
                    version = versions[0] + "." + versions[1];
                }
            }
            Font headerFont = new Font("SimSun", 20, FontStyle.Regular);
            // The gray copy goes 2 pixels right and down first, then the white text on top at
            // (392, 55), giving a drop shadow.
            graph.DrawString(version, headerFont, shadowBrush, shadowPoint);
            graph.DrawString(version, headerFont, fontBrush, fontPoint);
        }

        #endregion
    }
}
