using System.Drawing;
using System.Windows.Forms;
using RENNOTIA.Model.Common;

namespace Melrorix.Windows.Recommend
{
    /// <summary>
    /// Asks for keyword recommendations with the filter's values.
    /// </summary>
    public delegate void MyKRQueryEventHandler(object sender, MyKRQueryArgs args);

    /// <summary>
    /// Shown over a recommendation list while its query runs: a running progress bar.
    /// </summary>
    public class ShowProcessBar : UserControl
    {
        private readonly ProgressBar progressBar = new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 30, Width = 200, Height = 16 };
        private readonly Label label_text = new Label { Text = "正在查询，请稍候……", AutoSize = true };

        public ShowProcessBar()
        {
            Controls.Add(progressBar);
            Controls.Add(label_text);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            progressBar.Location = new Point((Width - progressBar.Width) / 2, Height / 2 - progressBar.Height);
            label_text.Location = new Point((Width - label_text.Width) / 2, Height / 2 + 4);
        }
    }
}
