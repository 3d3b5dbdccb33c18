/*
 * Shows the read-only license text in a dialog, replaces the title and button caption with
 * localized strings from AppLanguage right after the designer setup, closes on OK, and opens links
 * clicked in the text.
 */
using System;
using System.Windows.Forms;

using Melrorix.Language;
using Melrorix.MyControl;
using System.Threading;
using Melrorix.Windows.MyClass;

namespace Melrorix.Windows
{
    public partial class ShowNoticeOfUse : MyDialogForm
    {
        public ShowNoticeOfUse()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized strings overwrite the designer's
            // fixed title and caption.
            this.LanguageUpdate();
        }

        private void LanguageUpdate()
        {
            this.HeaderText = AppLanguage.ShowNoticeOfUse_Title_Head;
            this.button_ok.Text = AppLanguage.ShowNoticeOfUse_Button_ok;
        }



        /// <summary>
        /// 点击确定关闭窗口
        /// </summary>
        /// <param name="sender">触发该事件的对象</param>
        /// <param name="e">事件参数</param>
        private void button_ok_Click(object sender, EventArgs e)
        {
            while (this.Opacity > 20)
            {
                this.Opacity -= 10;
                System.Threading.Thread.Sleep(100);
            }
            this.Close();
        }

        #region 用户使用协议超链接
        /// <summary>
        /// 点击协议中的超链接，打开对应网址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void richTextBox_License_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Process.Start hands the link text to the shell, which opens it with the default
            // handler, such as the browser for a web address.
            System.Diagnostics.Process.Start(e.LinkText);
        }

        #endregion
    }
}
