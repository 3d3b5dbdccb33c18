using System;
using System.Windows.Forms;
using RENNOTIA.Bll;

// The tests reach the internal checks, exports and uploaders of MyClass.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace Melrorix.Windows
{
    static class Program
    {
        /// <summary>
        /// The logo checks for a new version, loads the local users and readies the local
        /// databases (they come into being on first use); then the user logs in (a first start adds
        /// an account) and the main window opens.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MyMainForm mainForm = new MyMainForm();
            using (ShowLogo logo = new ShowLogo())
            {
                if (logo.ShowDialog() == DialogResult.OK)
                {
                    // The update was accepted: the updater replaces the program.
                    mainForm.CheckUpdate();
                    return;
                }
            }
            if (BUser.CurrentUser == null)
            {
                using (MyAccountAdd add = new MyAccountAdd())
                    add.ShowDialog();
                BUser.LoadingUsers();
                BUpdateDB.InitializeUUIDGenerator();
            }
            if (BUser.CurrentUser != null)
            {
                using (MyUserLogin login = new MyUserLogin(BUser.LoginUserDicsGet(BUser.CurrentUser)))
                {
                    if (login.ShowDialog() != DialogResult.OK)
                        return;
                }
            }
            Application.Run(mainForm);
        }
    }
}
