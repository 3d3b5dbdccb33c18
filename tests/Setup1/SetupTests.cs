/*
 * Tests the setup program's step order and its install and complete actions, which read their
 * options from static StepFactory fields. The copy test builds a private install source and runs
 * Program.Install in a second AppDomain, so the installer sees that folder as its base. The
 * settings test runs Install and then Complete in the current domain, with the desktop folder
 * redirected into a temp root.
 */
extern alias setup;
using System;
using System.IO;
using Xunit;
using setup::Setup1;

namespace Tests.Setup1Tests
{
    public class SetupTests
    {
        [Theory]
        [InlineData(Step.Notice, Step.SelectInfo)]
        [InlineData(Step.SelectInfo, Step.Install)]
        [InlineData(Step.Install, Step.Complete)]
        public void Steps_FollowInOrder(Step step, Step next)
        {
            Assert.Equal(next, StepFactory.GetNextStep(step));
        }

        /// <summary>
        /// Setup1 installs what its own build holds: it runs in a copy of 002's output (with this
        /// assembly, to be called there), in an AppDomain based there.
        /// </summary>
        [Fact]
        public void Install_CopiesTheProgramWithItsSubfolders()
        {
            string root = Path.Combine(Path.GetTempPath(), "melrorix-setup-" + Guid.NewGuid().ToString("N"));
            string testDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            // From <repo>/<tests>/bin/Debug/net48, four ".." steps reach <repo>, and the name of
            // the test folder's parent supplies "Debug", so the setup output of the same
            // configuration is used.
            string build = Path.GetFullPath(Path.Combine(testDir, "..", "..", "..", "..", "Setup1", "bin", Path.GetFileName(Path.GetDirectoryName(testDir)), "net48"));
            foreach (string file in Directory.GetFiles(build, "*", SearchOption.AllDirectories))
            {
                // Dropping the build path and its separator keeps each file's relative path, so
                // subfolders are rebuilt under root/setup.
                string to = Path.Combine(root, "setup", file.Substring(build.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            // The test assembly sits beside the setup files because DoCallBack has to load
            // InstallInBase's type from the new domain's base folder.
            File.Copy(typeof(SetupTests).Assembly.Location, Path.Combine(root, "setup", "Tests.dll"));
            string installed = Path.Combine(root, "MelrorixEditor");
            AppDomain domain = AppDomain.CreateDomain("setup", null, new AppDomainSetup { ApplicationBase = Path.Combine(root, "setup") });
            try
            {
                // Static fields are per AppDomain, so the target path travels by SetData and is
                // assigned inside the callback.
                domain.SetData("to", installed);
                domain.DoCallBack(InstallInBase);
            }
            finally
            {
                // Unloading in finally releases the domain and its loaded files even when the
                // install throws.
                AppDomain.Unload(domain);
            }

            Assert.True(File.Exists(Path.Combine(installed, "talvatra.exe")));
            Assert.True(File.Exists(Path.Combine(installed, "DB", "Template", "批量新增.xls")));
            Assert.True(File.Exists(Path.Combine(installed, "Update.exe")));
            // The temp root is removed only after every check has passed.
            Directory.Delete(root, true);
        }

        static void InstallInBase()
        {
            StepFactory.SystemPath = (string)AppDomain.CurrentDomain.GetData("to");
            Program.Install();
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void InstallAndComplete_WriteProgramSettingsAndDesktopLink(bool autoRun)
        {
            string root = Path.Combine(Path.GetTempPath(), "melrorix-setup-" + Guid.NewGuid().ToString("N"));
            string desktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            // The desktop link is written under the folder this variable names, so pointing it
            // into root keeps the test off the real desktop; finally restores the old value.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(root, "Desktop"));
            StepFactory.SystemPath = Path.Combine(root, "MelrorixEditor");
            // Start menu and run are switched off, so the test covers only the settings file and
            // the desktop link.
            StepFactory.StarMenu = false;
            StepFactory.Run = false;
            StepFactory.AutoRun = autoRun;
            StepFactory.Language = "中文";
            try
            {
                Program.Install();
                Program.Complete();
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            }

            Assert.True(File.Exists(Path.Combine(StepFactory.SystemPath, "Setup1.exe")));
            string setting = File.ReadAllText(Path.Combine(StepFactory.SystemPath, "Setting.xml"));
            // The language chosen as "中文" is stored under its culture name.
            Assert.Contains("<Language>zh_CHS</Language>", setting);
            Assert.Contains(autoRun ? "<AutoRun>true</AutoRun>" : "<AutoRun>false</AutoRun>", setting);
            // The link file must name the executable inside the install folder.
            Assert.Contains(Path.Combine(StepFactory.SystemPath, "talvatra.exe"), File.ReadAllText(Path.Combine(root, "Desktop", "talvatra.desktop")));
            Directory.Delete(root, true);
        }
    }
}
