/*
 * Fills a list with the current account's domains and preselects the first. OK or a double-click
 * copies the selected item's text into URLStr and closes with OK; Cancel or Esc closes with Cancel
 * and leaves URLStr empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Bll;

namespace Melrorix.Windows
{
    /// <summary>
    /// Lets the user pick one of the URLs bound to the current account; URLStr is the choice
    /// after OK.
    /// </summary>
    public class MyURLChoose : MyDialogForm
    {
        private readonly ListBox lbUrls = new ListBox();

        public MyURLChoose()
        {
            HeaderText = "选择URL";
            CloseButton = true;
            ClientSize = new Size(360, 250);
            lbUrls.Bounds = new Rectangle(12, HeaderHeight + 10, 336, 160);
            // With no current account or no domains the list stays empty, so OK and double-click
            // do nothing and only Cancel closes.
            if (BAccount.CurrentAccount != null && BAccount.CurrentAccount.domains != null)
                lbUrls.Items.AddRange(BAccount.CurrentAccount.domains);
            if (lbUrls.Items.Count > 0)
                lbUrls.SelectedIndex = 0;
            lbUrls.DoubleClick += (s, e) => Choose();
            MyButton ok = new MyButton();
            ok.Text = "确定";
            ok.Bounds = new Rectangle(188, ClientSize.Height - 34, 72, 24);
            ok.Click += (s, e) => Choose();
            MyButton cancel = new MyButton();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            // This DialogResult closes the modal dialog as Cancel without a handler; CancelButton
            // below maps Esc to the same button.
            cancel.Bounds = new Rectangle(276, ClientSize.Height - 34, 72, 24);
            Controls.Add(lbUrls);
            Controls.Add(ok);
            Controls.Add(cancel);
            CancelButton = cancel;
        }

        /// <summary>The chosen URL; empty until one is chosen.</summary>
        public string URLStr { get; private set; } = string.Empty;

        private void Choose()
        {
            // With nothing selected the dialog stays open and URLStr keeps its value.
            if (lbUrls.SelectedItem == null)
                return;
            URLStr = lbUrls.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
