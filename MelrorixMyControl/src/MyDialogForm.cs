/*
 * A form without the system frame that paints its own title strip and a 1-pixel outline in
 * OnPaint. Padding reserves the strip's height and the outline so docked children stay clear of
 * both. OnLayout keeps the close label at the top-right corner. Mouse down in the strip records
 * the grab point, mouse move shifts the window by the cursor's offset from it, and mouse up ends
 * the drag. Derived dialogs place their own controls below HeaderHeight.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Borderless dialog with the program's own title bar: HeaderText on a blue strip, a close
    /// button on it when CloseButton is set (closing with Cancel), dragging the strip moves the
    /// window.
    /// </summary>
    public class MyDialogForm : Form
    {
        /// <summary>
        /// Protected so derived dialogs can lay out their controls under the title strip.
        /// </summary>
        protected const int HeaderHeight = 28;
        private static readonly Color HeaderColor = Color.FromArgb(51, 139, 210);
        private string headerText = string.Empty;
        private bool closeButton;
        private Point dragStart;
        private bool dragging;
        private readonly Label closeLabel = new Label();

        public MyDialogForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            BackColor = Color.White;
            // Docked children are laid out inside this padding, so they never cover the strip or
            // the outline.
            Padding = new Padding(1, HeaderHeight, 1, 1);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);

            closeLabel.Text = "×";
            closeLabel.ForeColor = Color.White;
            closeLabel.BackColor = HeaderColor;
            closeLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 28x26 and placed at y=1, so the label sits inside the strip without covering the
            // outline.
            closeLabel.Size = new Size(HeaderHeight, HeaderHeight - 2);
            closeLabel.Cursor = Cursors.Hand;
            closeLabel.Visible = false;
            closeLabel.Click += (s, e) =>
            {
                // Setting DialogResult already ends a modal dialog; Close also covers a form
                // opened with Show.
                DialogResult = DialogResult.Cancel;
                Close();
            };
            Controls.Add(closeLabel);
        }

        /// <summary>Title shown in the title bar.</summary>
        [DefaultValue("")]
        public string HeaderText
        {
            get { return headerText; }
            set
            {
                headerText = value ?? string.Empty;
                // Form.Text is kept equal to the title; only the strip is invalidated, since
                // nothing else shows it.
                Text = headerText;
                Invalidate(new Rectangle(0, 0, Width, HeaderHeight));
            }
        }

        /// <summary>Whether the title bar shows a close button.</summary>
        [DefaultValue(false)]
        public bool CloseButton
        {
            get { return closeButton; }
            set
            {
                closeButton = value;
                closeLabel.Visible = value;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // Recomputed on every layout so the button follows resizes, e.g. client width 340
            // gives x = 340-28-1 = 311. BringToFront keeps it above controls that derived dialogs
            // add later.
            closeLabel.Location = new Point(ClientSize.Width - closeLabel.Width - 1, 1);
            closeLabel.BringToFront();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle header = new Rectangle(0, 0, ClientSize.Width, HeaderHeight);
            using (SolidBrush brush = new SolidBrush(HeaderColor))
                e.Graphics.FillRectangle(brush, header);
            // Indents the title 8 pixels from the left edge of the strip.
            header.X = 8;
            TextRenderer.DrawText(e.Graphics, headerText, Font, header, Color.White,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            using (Pen pen = new Pen(HeaderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a left press inside the strip starts a drag; presses on child controls such as
            // the close label go to those controls, not to the form.
            if (e.Button == MouseButtons.Left && e.Y < HeaderHeight)
            {
                dragging = true;
                dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
                Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing any button ends a drag.
            dragging = false;
        }
    }
}
