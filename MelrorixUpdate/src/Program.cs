/*
 * Starts the updater. It loads the update configuration and the local settings, reports a null
 * from either as a network failure, and reports "already up to date" when hasNewVersion is false.
 * When an update exists and needs the local database removed, the user must confirm a warning
 * first; DeleteDataBase then backs up and deletes the database folder. After that, hasRun enforces
 * a single instance before the update form runs. The process ends with Environment.Exit once the
 * form closes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Melrorix.Windows;
using Melrorix.Windows.MyClass;
using Line = Melrorix.Windows.MyClass;


namespace Melrorix.Update
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Line.config conf = Line.UpdateConfig.Loading();
            Config c = Setting.ReadConfig();
            // Either value missing ends the program after the message, without showing the form.
            if (conf == null || c == null)
            {
                MessageBox.Show("访问网络失败，请重试" , "提示",MessageBoxButtons.OK);
                return;
            }
            if (Line.UpdateConfig.hasNewVersion(conf, c))
            {
                if (Line.UpdateConfig.needDeleteDB(conf))
                {
                    if (MessageBox.Show("请注意：本次版本升级之后，会清除您的推广管家里尚未上传的物料修改信息。建议您先将修改好的物料上传或备份，再进行升级操作。", "警告",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // Short-circuit order: the instance check runs only after a successful
                        // database cleanup. Cancelling the warning skips both and falls through to
                        // Exit.
                        if (DeleteDataBase() && hasRun())
                        {
                            Application.Run(new MyUpdateMainForm());
                        }
                    }
                }
                else
                {
                    if (hasRun())
                    {
                        Application.Run(new MyUpdateMainForm());
                    }
                }
                // The window is closed: end here, as .NET ends background threads with Main. Mono waits for
                // the read waits that the download leaves (Update.AsyncReadCallback, up to 2 minutes each).
                Environment.Exit(0);
                return;

            }
            else
            {
                MessageBox.Show("已是最新版本，不需要更新", "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Creates a named mutex with initial ownership. createdNew is false when another process
        /// already holds that name. The retry dialog lets the user close it and try again; each OK
        /// recurses with a new Mutex, and Cancel returns false.
        /// </summary>
        private static bool hasRun()
        {
            bool result = true;
            Mutex mutex = new Mutex(true, "2921a201-f54f-4c9c-a647-bd3998232086",out result);
            if (!result)
            {
                RetryForm rf = new RetryForm();
                if (rf.ShowDialog() == DialogResult.OK) return hasRun();
                else return false;
            }
            return result;
        }

        /// <summary>
        /// Copies each top-level file of the database folder into the backup folder, overwriting
        /// older backups, then deletes the database folder recursively. A missing database folder
        /// counts as success with no message. Any exception shows a message and returns false,
        /// which stops the update in Main.
        /// </summary>
        private static bool DeleteDataBase()
        {
            try
            {

                string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                string dbPath = Path.Combine(folder, @"MelrorixEditor\DB\");
                string backPath = Path.Combine(folder, @"MelrorixEditor\DB_bak\");
                if (!Directory.Exists(dbPath)) return true;
                if (!Directory.Exists(backPath)) Directory.CreateDirectory(backPath);

                string[] fileNames = Directory.GetFiles(dbPath);
                if (fileNames != null)
                {
                    foreach (string fileName in fileNames)
                    {
                        string file = Path.GetFileName(fileName);
                        string filePath = Path.Combine(backPath, file);
                        File.Copy(fileName, filePath, true);
                    }
                }

                // Same path as dbPath. Subfolders are deleted here without having been copied.
                Directory.Delete(Path.Combine(folder, @"MelrorixEditor\DB\"), true);
                MessageBox.Show("数据库清理成功.");
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("数据库不需要清理." + e.Message);
                return false;
            }
        }

    }
}
