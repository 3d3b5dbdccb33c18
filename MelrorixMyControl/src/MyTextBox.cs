using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Text box that refuses keystrokes which would make its text break its rule: the kind set by
    /// ValidataFormat and, when set, the regular expression in Format (matched against the text
    /// as it would read after the keystroke, so patterns must accept partly typed input). Text
    /// set by code is not checked. It takes BackColorEnter while it has the focus.
    /// </summary>
    public class MyTextBox : MyBaseTextBox
    {
        /// <summary>Kind of text the box accepts.</summary>
        public enum ValidataType
        {
            /// <summary>Any text.</summary>
            None,
            /// <summary>A number: digits with at most one decimal point.</summary>
            数字型,
            /// <summary>An address: no white space.</summary>
            URL
        }

        private static readonly Regex NumberRegex = new Regex(@"^\d*\.?\d*$");
        private static readonly Regex UrlRegex = new Regex(@"^\S*$");

        private Color backColorLeave;
        private bool entered;

        public MyTextBox()
        {
        }

        public MyTextBox(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>Regular expression the whole text must match; empty means no pattern.</summary>
        [DefaultValue("")]
        public string Format { get; set; } = string.Empty;

        [DefaultValue(null)]
        public string FormatOut { get; set; }

        /// <summary>Text put back when the box is left empty; null leaves it empty.</summary>
        [DefaultValue(null)]
        public string DefaultValue { get; set; }

        public Color BackColorEnter { get; set; } = Color.FromArgb(180, 220, 255);

        [DefaultValue(ValidataType.None)]
        public ValidataType ValidataFormat { get; set; }

        /// <summary>Whether text would be accepted by this box's rule.</summary>
        private bool IsValid(string text)
        {
            if (ValidataFormat == ValidataType.数字型 && !NumberRegex.IsMatch(text))
                return false;
            if (ValidataFormat == ValidataType.URL && !UrlRegex.IsMatch(text))
                return false;
            return string.IsNullOrEmpty(Format) || Regex.IsMatch(text, Format);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                string text = Text ?? string.Empty;
                int start = Math.Min(SelectionStart, text.Length);
                int length = Math.Min(SelectionLength, text.Length - start);
                string next = text.Substring(0, start) + e.KeyChar + text.Substring(start + length);
                if (!IsValid(next))
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            if (!entered && !BackColorEnter.IsEmpty)
            {
                backColorLeave = BackColor;
                BackColor = BackColorEnter;
                entered = true;
            }
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (entered)
            {
                BackColor = backColorLeave;
                entered = false;
            }
            if (DefaultValue != null && Text.Length == 0)
                Text = DefaultValue;
            base.OnLeave(e);
        }
    }
}
