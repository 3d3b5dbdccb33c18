namespace Melrorix.Windows
{
    partial class ShowLogo
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer_hide = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker_update = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // timer_hide
            // 
            this.timer_hide.Interval = 10;
            this.timer_hide.Tick += new System.EventHandler(this.timer_hide_Tick);
            // 
            // backgroundWorker_update
            // 
            this.backgroundWorker_update.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_update_DoWork);
            this.backgroundWorker_update.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_update_RunWorkerCompleted);
            // 
            // ShowLogo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::Melrorix.Windows.Properties.Resources.starting3;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(533, 192);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximumSize = new System.Drawing.Size(1603, 860);
            this.Name = "ShowLogo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "talvatra";
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.ShowLogo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ShowLogo_Paint);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Timer timer_hide;
        private System.ComponentModel.BackgroundWorker backgroundWorker_update;
    }
}
