using System.Drawing;
using System.Windows.Forms;
using RENNOTIA.Common;

namespace Melrorix.Windows
{
    /// <summary>
    /// The one enlarged preview of a list picture that follows the mouse over a picture cell:
    /// LoadImage sets the picture, Show/Hide and Location place the borderless window,
    /// ClearImage drops the picture.
    /// </summary>
    public static class HoverZoom
    {
        private static Form window;
        private static PictureBox picture;

        private static Form Window
        {
            get
            {
                if (window == null || window.IsDisposed)
                {
                    window = new PreviewForm();
                    window.FormBorderStyle = FormBorderStyle.None;
                    window.ShowInTaskbar = false;
                    window.StartPosition = FormStartPosition.Manual;
                    window.TopMost = true;
                    window.BackColor = Color.White;
                    window.Padding = new Padding(1);
                    picture = new PictureBox();
                    picture.Dock = DockStyle.Fill;
                    picture.SizeMode = PictureBoxSizeMode.Zoom;
                    window.Controls.Add(picture);
                    window.Size = new Size(200, 200);
                }
                return window;
            }
        }

        /// <summary>A window that does not take the focus from the list when it appears.</summary>
        private class PreviewForm : Form
        {
            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }
        }

        public static Point Location
        {
            get { return Window.Location; }
            set { Window.Location = value; }
        }

        public static void LoadImage(string path)
        {
            Form form = Window;
            Image image = MyPicUtils.GetImage(path);
            picture.Image = image;
            if (image != null)
                form.Size = new Size(image.Width + 2, image.Height + 2);
        }

        public static void Show()
        {
            Window.Show();
        }

        public static void Hide()
        {
            Window.Hide();
        }

        public static void ClearImage()
        {
            if (window == null)
                return;
            if (picture.Image != null)
            {
                Image old = picture.Image;
                picture.Image = null;
                old.Dispose();
            }
        }
    }
}
