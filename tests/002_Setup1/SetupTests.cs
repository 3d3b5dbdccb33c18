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
        public void InstallAndComplete_WriteProgramSettingsAndStartupLink()
        {
            string root = Path.Combine(Path.GetTempPath(), "melrorix-setup-" + Guid.NewGuid().ToString("N"));
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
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
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            }

            Assert.True(File.Exists(Path.Combine(StepFactory.SystemPath, "Setup1.exe")));
            string setting = File.ReadAllText(Path.Combine(StepFactory.SystemPath, "Setting.xml"));
            Assert.Contains("<Language>zh_CHS</Language>", setting);
            Assert.Contains("<AutoRun>true</AutoRun>", setting);
            Assert.Contains(Path.Combine(StepFactory.SystemPath, "talvatra.exe"), File.ReadAllText(Path.Combine(root, "config", "autostart", "talvatra.desktop")));
            Directory.Delete(root, true);
        }
    }
}
