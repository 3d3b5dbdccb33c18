/*
 * Drives MyTextBox, MyMessageDialog and MyDataGirdView through their protected event methods,
 * which small subclasses make callable, so no real keyboard or mouse is involved. The text box
 * theory puts the caret at the end of the text and feeds one key, then checks whether the box let
 * it through. The dialog test clicks a button once the dialog is shown and checks what ShowDialog
 * returns. The grid test lays out a shown form, sends a mouse down near the right edge of the
 * header and watches FilterClicked.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melrorix.MyControl;
using Melrorix.MyControl.MyControl;
using Xunit;

namespace Tests.MelrorixMyControl
{
    public class MyControlTests
    {
        /// <summary>
        /// Makes the protected OnKeyPress callable, so a key can be fed to the box directly.
        /// </summary>
        private class KeyTextBox : MyTextBox
        {
            /// <summary>
            /// Returns true when the box's handler left Handled false, meaning the key was
            /// accepted.
            /// </summary>
            public bool Press(char c)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return !e.Handled;
            }
        }

        /// <summary>
        /// Makes OnMouseDown callable, to send a single left click at a point in grid coordinates.
        /// </summary>
        private class ClickGrid : MyDataGirdView
        {
            public void MouseDownAt(Point point)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
            }
        }

        /// <summary>
        /// Allows up to three digits, optionally a dot with one or two decimals, optionally inside
        /// &lt; and &gt;. Adding '4' to "12.3" gives "12.34", which matches; adding '5' to "12.34"
        /// would give three decimals, which does not.
        /// </summary>
        private const string PriceFormat = @"^(?:\<){0,1}\d{0,3}(?:|(?:\.)|(?:\.\d{1,2}))(?:\>){0,1}$";

        /// <summary>
        /// Each row gives the type, the format, the starting text, the key and whether it should
        /// pass. A second dot in a number and a space in a URL are refused, while backspace passes.
        /// </summary>
        [Theory]
        [InlineData(MyTextBox.ValidataType.数字型, "", "1.2", '.', false)]
        [InlineData(MyTextBox.ValidataType.数字型, "", "12", '\b', true)]
        [InlineData(MyTextBox.ValidataType.URL, "", "http://a", ' ', false)]
        [InlineData(MyTextBox.ValidataType.None, PriceFormat, "12.3", '4', true)]
        [InlineData(MyTextBox.ValidataType.None, PriceFormat, "12.34", '5', false)]
        public void TextBoxRefusesKeysThatBreakItsRule(MyTextBox.ValidataType type, string format, string text, char key, bool accepted)
        {
            using (KeyTextBox box = new KeyTextBox { ValidataFormat = type, Format = format, Text = text })
            {
                // The caret is placed at the end so the key counts as appended to the text.
                box.SelectionStart = text.Length;
                Assert.Equal(accepted, box.Press(key));
            }
        }

        [Theory]
        [InlineData(MessageBoxButtons.YesNo, DialogResult.No)]
        public void MessageDialogReturnsThePressedButton(MessageBoxButtons buttons, DialogResult pressed)
        {
            using (MyMessageDialog dialog = new MyMessageDialog("提示", "内容", DialogType.QUESTION, buttons))
            {
                // Single fails if the dialog has no button, or several buttons, with the wanted
                // result.
                Button button = dialog.Controls.OfType<Button>().Single(b => b.DialogResult == pressed);
                // The click is posted after Shown, so it runs inside the modal loop that
                // ShowDialog starts; a click made before ShowDialog would not end that call.
                dialog.Shown += (s, e) => dialog.BeginInvoke((MethodInvoker)button.PerformClick);
                Assert.Equal(pressed, dialog.ShowDialog());
            }
        }

        /// <summary>
        /// The filter glyph is expected 8 px inside the header's right edge but not 60 px in, and
        /// no click raises the event while the filter is off.
        /// </summary>
        [Theory]
        [InlineData(true, 8, true)]
        [InlineData(true, 60, false)]
        [InlineData(false, 8, false)]
        public void GridHeaderFilterButtonRaisesFilterClicked(bool filterOn, int fromRight, bool raised)
        {
            using (Form form = new Form { Size = new Size(400, 300) })
            using (ClickGrid grid = new ClickGrid { Dock = DockStyle.Fill })
            {
                grid.Columns.Add("C_Status", "状态");
                grid.Columns[0].Width = 120;
                form.Controls.Add(grid);
                // The form is shown and DoEvents is run first, so the header cell has real
                // on-screen bounds before it is measured.
                form.Show();
                Application.DoEvents();
                grid.SetFilter(filterOn);
                // Stays -1 unless the event fires, so the assertion can tell "not raised" apart
                // from column 0.
                int clicked = -1;
                grid.FilterClicked += (s, e) => clicked = e.ColumnIndex;

                // Row -1 is the column header; the click lands at its vertical middle, fromRight
                // pixels left of its right edge.
                Rectangle header = grid.GetCellDisplayRectangle(0, -1, false);
                grid.MouseDownAt(new Point(header.Right - fromRight, header.Top + header.Height / 2));

                Assert.Equal(raised ? 0 : -1, clicked);
            }
        }
    }
}
