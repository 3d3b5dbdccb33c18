/*
 * Raises OnPaste once per paste, whether it comes as a WM_PASTE message (for example from the
 * context menu) or from Ctrl+V or Shift+Insert. Either way the event is raised after the text is
 * already in the box.
 */
using System;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Plain text box that tells when text has been pasted into it (OnPaste, raised after the
    /// paste).
    /// </summary>
    public class MyBaseTextBox : TextBox
    {
        private const int WM_PASTE = 0x0302;

        public event EventHandler OnPaste;

        private bool pasting;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PASTE && !pasting)
                RaisePaste();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
            {
                // While pasting is set, WndProc ignores the WM_PASTE that Paste() produces, so the
                // key path reports the paste once, below.
                pasting = true;
                Paste();
                pasting = false;
                RaisePaste();
                // Returning true keeps the key from reaching the base handling, which would paste
                // a second time.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void RaisePaste()
        {
            if (OnPaste != null)
                OnPaste(this, EventArgs.Empty);
        }
    }
}
