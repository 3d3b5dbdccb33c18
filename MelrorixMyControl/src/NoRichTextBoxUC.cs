/*
 * Wraps a docked, borderless, multi-line TextBox with a vertical scroll bar and passes its text,
 * lines and caret position straight through. Its KeyPress and TextChanged come out again through
 * the two events with the user control as sender, and its KeyDown runs the control's own
 * OnKeyDown.
 */
using System;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Multi-line plain text area in a user control (no rich text formatting). Its key presses and
    /// text changes come out through OnKeyPress and OnTextChanged.
    /// </summary>
    public class NoRichTextBoxUC : UserControl
    {
        public delegate void OnKeyPressDelegate(object sender, KeyPressEventArgs e);

        private readonly TextBox textBox = new TextBox();

        public event OnKeyPressDelegate OnKeyPress;
        public event EventHandler OnTextChanged;

        public NoRichTextBoxUC()
        {
            textBox.Multiline = true;
            textBox.ScrollBars = ScrollBars.Vertical;
            textBox.BorderStyle = BorderStyle.None;
            textBox.Dock = DockStyle.Fill;
            // When nobody has subscribed, the key press or change is simply not passed on.
            textBox.KeyPress += (s, e) => { if (OnKeyPress != null) OnKeyPress(this, e); };
            textBox.TextChanged += (s, e) => { if (OnTextChanged != null) OnTextChanged(this, e); };
            // Raises this control's KeyDown with the inner box's arguments, so KeyDown handlers on
            // the control see keys typed in the box.
            textBox.KeyDown += (s, e) => base.OnKeyDown(e);
            Controls.Add(textBox);
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public string[] Lines
        {
            get { return textBox.Lines; }
            set { textBox.Lines = value; }
        }

        public int SelectionStart
        {
            get { return textBox.SelectionStart; }
            set { textBox.SelectionStart = value; }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // The inner box covers the whole control, so it takes the new colour to keep the look
            // in step.
            textBox.BackColor = BackColor;
        }
    }
}
