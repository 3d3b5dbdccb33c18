using System;
using System.IO;
using System.Security.AccessControl;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// Adds or removes the run-at-startup shortcut in the current user's Startup folder.
    /// </summary>
    public class LinkManager
    {
        private static LinkManager _link;
        /// <summary>
        /// Returns true after creating the shortcut and false after removing it, so the result
        /// matches the requested state. Any exception, such as a failed shortcut save or a denied
        /// delete, also returns false, so false alone does not show whether removal succeeded.
        /// </summary>
        public bool CreateAutoRun(bool b)
        {
            try
            {
                if (b)
                {
                    // The shortcut target is the executable in the application base directory, so
                    // it points to wherever the program was started from.
                    string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "talvatra.exe");
                    string lnkFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), "talvatra" + ".lnk");
                    this.CreateLink(strFile, lnkFile);
                    return true;
                }
                else 
                {
                    FileInfo lnkFileInfo = new FileInfo(MyShortcut.FileOf(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), "talvatra" + ".lnk")));
                    // The file that switching on wrote (under Mono the .desktop entry). FileInfo.Delete
                    // does not throw when the file is missing, so turning the option off twice still
                    // returns false without error.
                    lnkFileInfo.Delete();
                }
                return b;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Makes the desktop shortcut to the executable in the application base directory; returns
        /// whether it did.
        /// </summary>
        public bool CreateDeskTop()
        {
            try
            {
                string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "talvatra.exe");
                string lnkFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "talvatra" + ".lnk");
                this.CreateLink(strFile, lnkFile);
                return true;
            }
            catch
            {
                return false;
            }
        }
        private void CreateLink(string targetPath, string shellLink)
        {            
            // Writes a shortcut with no arguments whose working directory is the application base,
            // so relative paths resolve as they do when the program is started directly.
            MyShortcut myShortcut = new MyShortcut();

            // target file path
            myShortcut.Path = targetPath;

            // arguments to be passed to the target file path
            myShortcut.Arguments = "";

            // folder used when opening the target file
             myShortcut.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;

            // shortcut description
            myShortcut.Description = "talvatra";


            // finally, save the shortcut
            myShortcut.Save(shellLink);           
        }

        /// <summary>
        /// Lazily created shared instance. The null check has no lock, so it is meant to be used
        /// from the UI thread only.
        /// </summary>
        public static LinkManager Link
        {
            get 
            {
                if (_link == null)
                {
                    _link = new LinkManager();
                }
                return _link;
            }
        }
    }
}
