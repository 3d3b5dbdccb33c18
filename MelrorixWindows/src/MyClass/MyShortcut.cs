using System;
using System.IO;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// 快捷方式：Windows下写.lnk文件；Mono下写freedesktop的.desktop启动项
    /// </summary>
    public class MyShortcut
    {
        public string Path { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// The file that Save writes for the shortcut path: on Windows the path itself, otherwise the .desktop entry.
        /// </summary>
        public static string FileOf(string shellLink)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                return shellLink;
            // Mono names no Startup folder (the path comes without a folder); its freedesktop
            // equivalent is ~/.config/autostart.
            string folder = System.IO.Path.GetDirectoryName(shellLink);
            if (string.IsNullOrEmpty(folder))
                folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "autostart");
            return System.IO.Path.Combine(folder, System.IO.Path.GetFileNameWithoutExtension(shellLink) + ".desktop");
        }

        public void Save(string shellLink)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                dynamic shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell"));
                dynamic link = shell.CreateShortcut(shellLink);
                link.TargetPath = Path;
                link.Arguments = Arguments;
                link.WorkingDirectory = WorkingDirectory;
                link.Description = Description;
                link.Save();
                return;
            }
            string file = FileOf(shellLink);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            File.WriteAllText(file,
                "[Desktop Entry]\nType=Application\nName=" + Description + "\nExec=mono \"" + Path + "\" " + Arguments +
                "\nPath=" + WorkingDirectory + "\n");
        }
    }
}
