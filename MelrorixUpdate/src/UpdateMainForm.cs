/*
 * Drives the install button of the updater's main window: the first call starts a background
 * download and install, and a later call after success optionally relaunches talvatra.exe and
 * closes.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Melrorix.Windows
{
    /// <summary>
    /// 升级程序里的“安装”：在升级主窗口里下载并安装新版本，完成后关闭（可选重新启动推广管家）
    /// </summary>
    public partial class MyUpdateMainForm
    {
        private Melrorix.Update.Update.Update _update;

        private void StartUpdate()
        {
            if (_update != null)
            {
                // Until the button's Name is Success, further clicks do nothing, so the install is
                // never started twice.
                if (myButton_Install.Name != "Success") return;
                string exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "talvatra.exe");
                if (_update.ReStar && File.Exists(exe)) Process.Start(exe);
                Close();
                return;
            }
            _update = new Melrorix.Update.Update.Update();
            _update.SuccessEvent += _update_SuccessEvent;
            _update.ErrorEvent += _update_ErrorEvent;
            panel1.Controls.Clear();
            panel1.Controls.Add(_update);
            // The background thread keeps the window responsive; results come back through
            // SuccessEvent and ErrorEvent.
            new Thread(_update.DownloadInstall) { IsBackground = true }.Start();
        }
    }
}
