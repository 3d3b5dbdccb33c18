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

        [Fact]
        public void Install_CopiesTheProgramWithItsSubfolders()
        {
            StepFactory.SystemPath = Path.Combine(Path.GetTempPath(), "melrorix-setup-" + Guid.NewGuid().ToString("N"));
            Program.Install();

            Assert.True(File.Exists(Path.Combine(StepFactory.SystemPath, "talvatra.exe")));
            Assert.True(File.Exists(Path.Combine(StepFactory.SystemPath, "DB", "Template", "批量新增.xls")));
            Directory.Delete(StepFactory.SystemPath, true);
        }

        [Fact]
        public void InstallAndComplete_WriteProgramSettingsAndDesktopLink()
        {
            string root = Path.Combine(Path.GetTempPath(), "melrorix-setup-" + Guid.NewGuid().ToString("N"));
            string desktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(root, "Desktop"));
            StepFactory.SystemPath = Path.Combine(root, "MelrorixEditor");
            StepFactory.StarMenu = false;
            StepFactory.Run = false;
            StepFactory.AutoRun = true;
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
            Assert.Contains("<Language>zh_CHS</Language>", setting);
            Assert.Contains("<AutoRun>true</AutoRun>", setting);
            Assert.Contains(Path.Combine(StepFactory.SystemPath, "talvatra.exe"), File.ReadAllText(Path.Combine(root, "Desktop", "talvatra.desktop")));
            Directory.Delete(root, true);
        }
    }
}
