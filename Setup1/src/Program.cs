/*
 * Runs the installer as a loop over wizard steps: a notice box, the SelectForm page, the file copy
 * and a closing question, with StepFactory.GetNextStep picking each step after the first.
 * StepFactory's static members carry the choices between steps. SystemPath is set before the loop
 * and Install sets InstallComplete. Complete hands every choice to a second application domain
 * based in the install folder, which writes the configuration and shortcuts there.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Setup1
{
    public static class Program
    {
        /// <summary>
        /// 安装向导：按StepFactory.GetNextStep的顺序走完 须知、选择、安装、完成
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            StepFactory.SystemPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Programs", "MelrorixEditor");
            // The loop has no exit condition of its own. It ends only through a return in the
            // switch: a refused notice, an abandoned selection page, or after Complete.
            for (Step step = Step.Notice; ; step = StepFactory.GetNextStep(step))
            {
                switch (step)
                {
                    case Step.Notice:
                        if (MessageBox.Show("欢迎安装本程序。点击“确定”继续。", "安装向导", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
                        break;
                    case Step.SelectInfo:
                        if (!SelectInfo()) return;
                        break;
                    case Step.Install:
                        Install();
                        break;
                    case Step.Complete:
                        // Run must be set before Complete, which copies it into the array it
                        // passes on.
                        StepFactory.Run = MessageBox.Show("安装完成。是否立即运行本程序？", "安装向导", MessageBoxButtons.YesNo) == DialogResult.Yes;
                        Complete();
                        return;
                }
            }
        }

        /// <summary>
        /// 选择安装目录和快捷方式的页：SelectForm放在向导窗口里，点“安装”进入下一步
        /// </summary>
        static bool SelectInfo()
        {
            // Not a modal dialog: a modal loop would disable the SelectForm inside it.
            bool chosen = false;
            Form wizard = new Form { Text = "安装向导", ClientSize = new Size(420, 280), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, StartPosition = FormStartPosition.CenterScreen };
            Button next = new Button { Text = "安装", Location = new Point(330, 248) };
            // Only this button sets chosen. Closing the window from its title bar leaves chosen
            // false, and Main then stops.
            next.Click += (sender, e) => { chosen = true; wizard.Close(); };
            wizard.Controls.Add(next);
            // TopLevel = false lets a form sit inside another as a child control, and a child form
            // stays hidden unless Visible is set.
            wizard.Controls.Add(new SelectForm { TopLevel = false, Visible = true });
            wizard.AcceptButton = next;
            Application.Run(wizard);
            return chosen;
        }

        /// <summary>
        /// 把安装程序所在目录里的程序文件（连同子目录，如DB\Template）复制到安装目录
        /// </summary>
        public static void Install()
        {
            // TrimEnd drops the trailing separator that BaseDirectory carries, so from.Length + 1
            // below skips exactly one separator. For example, from C:\Setup and the file
            // C:\Setup\DB\Template\a.db give DB\Template\a.db.
            string from = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(StepFactory.SystemPath, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                // true overwrites files left by an earlier install instead of throwing.
                File.Copy(file, to, true);
            }
            // This is reached only when every copy succeeded, because a failing copy throws out of
            // Install first.
            StepFactory.InstallComplete = true;
        }

        /// <summary>
        /// 在安装目录里写配置和快捷方式（StepFactory.WriteConfig），如同从安装目录运行：
        /// Setting和LinkManager都以程序目录为准。
        /// </summary>
        public static void Complete()
        {
            AppDomain installed = AppDomain.CreateDomain("MelrorixEditor", null, new AppDomainSetup { ApplicationBase = StepFactory.SystemPath });
            // Static fields are separate in each application domain, so the new domain starts with
            // its own StepFactory. The choices travel as one array, and WriteConfig must read them
            // back in this index order.
            installed.SetData("choice", new object[] { StepFactory.SystemPath, StepFactory.DeskTop, StepFactory.StarMenu, StepFactory.TaskBar, StepFactory.Language, StepFactory.Run, StepFactory.AutoRun });
            installed.DoCallBack(WriteConfig);
            AppDomain.Unload(installed);
        }

        static void WriteConfig()
        {
            // Indexes 0 to 6 must match the array built in Complete. An entry of another type
            // makes its cast throw InvalidCastException.
            object[] c = (object[])AppDomain.CurrentDomain.GetData("choice");
            StepFactory.SystemPath = (string)c[0];
            StepFactory.DeskTop = (bool)c[1];
            StepFactory.StarMenu = (bool)c[2];
            StepFactory.TaskBar = (bool)c[3];
            StepFactory.Language = (string)c[4];
            StepFactory.Run = (bool)c[5];
            StepFactory.AutoRun = (bool)c[6];
            StepFactory.WriteConfig();
        }
    }
}
