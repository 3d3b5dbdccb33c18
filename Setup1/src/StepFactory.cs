/*
 * Holds the installer's choices in static fields that SelectForm sets and the finishing step
 * reads, and gives the step order. GetNextStep returns the page after a given step, and DriveAlive
 * checks that SystemPath starts with a drive letter whose drive is ready and has room. WriteConfig
 * does the finishing work: it creates the Start Menu folder, calls LinkManager.Link.CreateDeskTop,
 * saves settings through WriteSystemConfig, then optionally starts the installed program. All
 * state is shared and static, so the values present when WriteConfig runs are the ones applied.
 */
using System;
using System.IO;
using System.Diagnostics;
using Melrorix.Windows.MyClass;
using System.Text.RegularExpressions;


namespace Setup1
{
    public class StepFactory
    {
        public static string SystemPath = @"C:\Program Files\MelrorixEditor";

        public static bool DeskTop = true;

        public static bool StarMenu = true;

        public static bool TaskBar = true;

        public static string Language = "";

        public static bool Run = true;

        public static bool AutoRun = true;

        public static bool InstallComplete = false;

        /// <summary>
        /// Accepts only a letter, colon and backslash at the start; DriveAlive lowercases the path
        /// first, so C:\ matches but a relative or \\server path does not.
        /// </summary>
        public static Regex reg = new Regex("^[a-z]:\\\\");

        public static Step GetNextStep(Step step)
        {
            // Every case below assigns, so this initial value is never returned unchanged.
            Step tempStep = Step.SelectInfo;

            
           switch (step)
           {
               case Step.Notice:
                   tempStep = Step.SelectInfo;
                   break;
               case Step.SelectInfo:
                   tempStep = Step.Install;
                   break;
               case Step.Install:
                   tempStep = Step.Complete;
                   break;
               // Complete and any unlisted value lead back to SelectInfo.
               default:
                   tempStep = Step.SelectInfo;
                   break;
           }

           return tempStep;

        }

        public static bool DriveAlive()
        {
            bool retVal = false;


            string path = SystemPath.ToLower();
            if (reg.IsMatch(path))
            {
                DriveInfo info = new DriveInfo(SystemPath.Substring(0, 1));
                // Free space is compared in whole megabytes after integer division: 45.9 MB counts
                // as 45 and passes, 44.9 MB counts as 44 and fails.
                if (info.IsReady && info.AvailableFreeSpace / 1024 / 1024 > 44)
                {
                    retVal = true;
                }
            }
            
            return retVal;
        }

        public static void WriteSystemConfig()
        {
            // Reads the stored configuration first, so fields other than AutoRun and Language keep
            // the values ReadConfig returned.
            Config config = Setting.ReadConfig();
            config.AutoRun = AutoRun;

            // Only the exact string 中文 selects zh_CHS; the empty default and any other value give
            // en_US.
            if (Language == "中文")
            {
                config.Language = LanguageType.zh_CHS;
            }
            else
            {
                config.Language = LanguageType.en_US;
            }

            Setting.WriteConfig(config);
        }

        public static void WriteConfig()
        {
            if (StarMenu)
            {
                // Environment.SpecialFolder.Programs is the current user's Start Menu Programs
                // folder; the subfolder is created only when missing.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + @"\搜狗推广管家";
                DirectoryInfo dirInfo = new DirectoryInfo(path);
                if (!dirInfo.Exists)
                {
                    dirInfo.Create();
                }
            }

            // AutoRun stays on only if the user chose it and the shortcut was created here.
            // WriteSystemConfig must run afterwards so that it stores this value.
            if (DeskTop || StarMenu || AutoRun || TaskBar)
            {
                AutoRun = LinkManager.Link.CreateDeskTop() && AutoRun;
            }

            WriteSystemConfig();

            // Runs last, after the configuration has been written.
            if (Run)
            {
                Process p = new Process();
                p.StartInfo.UseShellExecute = true;
                // The executable is expected directly under SystemPath; under Mono it is started
                // through the mono runtime, as MyMainForm.CheckUpdate starts the updater.
                p.StartInfo.FileName = Path.Combine(SystemPath, "talvatra.exe");
                if (Type.GetType("Mono.Runtime") != null)
                {
                    // The path is quoted so a SystemPath containing spaces, like the default under
                    // Program Files, reaches mono as one argument.
                    p.StartInfo.Arguments = "\"" + p.StartInfo.FileName + "\"";
                    p.StartInfo.FileName = "mono";
                }
                p.Start();
            }
        }
    }
}
