/*
 * Checks three parts of the updater assembly, reached through the extern alias: the version
 * comparison that decides whether an update is offered, the update dialog closing when its install
 * button is clicked after a successful update, and unpacking a package into the install folder.
 * The install test copies the test output into a fresh temp folder and runs the updater in a
 * separate AppDomain based there, so its clearing and unpacking touch only the copy. The outer
 * test checks the files only after the domain is unloaded.
 */
extern alias updater;
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using Xunit;
using updater::Melrorix.Windows.MyClass;

namespace Tests.MelrorixUpdate
{
    public class UpdateTests
    {
        /// <summary>
        /// A null installed version counts as differing, so an update is offered in that case too.
        /// </summary>
        [Theory]
        [InlineData("1.0.0", "2.0.0", true)]
        [InlineData("2.0.0", "2.0.0", false)]
        [InlineData(null, "2.0.0", true)]
        public void VersionCheck_OffersUpdateOnlyWhenServedVersionDiffers(string installed, string served, bool expected)
        {
            config served_ = new config();
            served_.versions.Add(new OSVersion { VersionCode = served, UpdateUrl = "http://127.0.0.1/melrorix.cab" });

            Assert.Equal(expected, UpdateConfig.hasNewVersion(served_, new Config { VersionCode = installed }));
        }

        [Fact]
        public void FinishAfterASuccessfulUpdateClosesTheProgramsUpdateDialog()
        {
            using (var form = new global::Melrorix.Windows.MyUpdateMainForm())
            {
                bool closed = false;
                form.FormClosed += (s, e) => closed = true;
                // Reading Handle creates the window without showing the form.
                IntPtr created = form.Handle;
                form._update_SuccessEvent(null, EventArgs.Empty);
                // The click handler is private, so it is invoked by reflection with a null sender.
                form.GetType().GetMethod("myButton_Install_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.True(closed);
            }
        }

        /// <summary>
        /// The updater unpacks into its own folder, clearing it first; so it runs in a copy of
        /// this folder, in an AppDomain based there.
        /// </summary>
        [Fact]
        public void Install_UnpacksPackageIntoInstallFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "melrorix-update-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(file, Path.Combine(root, Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(root, "Setting.xml"), "<Config />");
            AppDomain domain = AppDomain.CreateDomain("installed", null, new AppDomainSetup { ApplicationBase = root });
            try
            {
                domain.DoCallBack(InstallInBase);
            }
            finally
            {
                AppDomain.Unload(domain);
            }

            // The expected layout: ReadMe.txt at the root, LocalData.dll moved under DB, the
            // settings file kept, and the package gone from Temp.
            Assert.Equal("new", File.ReadAllText(Path.Combine(root, "ReadMe.txt")));
            Assert.Equal("db", File.ReadAllText(Path.Combine(root, "DB", "LocalData.dll")));
            Assert.True(File.Exists(Path.Combine(root, "Setting.xml")));
            Assert.False(File.Exists(Path.Combine(root, "Temp", "melrorix.cab")));
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Runs inside the new domain, where BaseDirectory is the copied folder. It writes a
        /// two-entry zip into Temp and calls the private InstallFile with it, turning a false
        /// result into an exception so the outer test fails.
        /// </summary>
        static void InstallInBase()
        {
            string temp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");
            Directory.CreateDirectory(temp);
            string cab = Path.Combine(temp, "melrorix.cab");
            using (ZipArchive zip = ZipFile.Open(cab, ZipArchiveMode.Create))
            {
                using (StreamWriter w = new StreamWriter(zip.CreateEntry("ReadMe.txt").Open())) w.Write("new");
                using (StreamWriter w = new StreamWriter(zip.CreateEntry("LocalData.dll").Open())) w.Write("db");
            }
            var update = new updater::Melrorix.Update.Update.Update();
            MethodInfo install = update.GetType().GetMethod("InstallFile", BindingFlags.NonPublic | BindingFlags.Instance);
            if (!(bool)install.Invoke(update, new object[] { cab, temp })) throw new InvalidOperationException("install failed");
        }
    }
}
