namespace Melrorix.Windows
{
    partial class MyExtraideasChecking
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.label_checking_message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(20, 100);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(430, 10);
            this.progressBar.TabIndex = 1;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // label_checking_message
            // 
            this.label_checking_message.AutoSize = true;
            this.label_checking_message.Location = new System.Drawing.Point(22, 68);
            this.label_checking_message.Name = "label_checking_message";
            this.label_checking_message.Size = new System.Drawing.Size(53, 12);
            this.label_checking_message.TabIndex = 2;
            this.label_checking_message.Text = "验证进度";
            // 
            // MyExtraideasChecking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 156);
            this.CloseButton = true;
            this.Controls.Add(this.label_checking_message);
            this.Controls.Add(this.progressBar);
            this.HeaderText = "验证信息";
            this.Icon = Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Name = "MyExtraideasChecking";
            this.Text = "MyGroupAddsChecking";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MyExtraideasChecking_FormClosed);
            this.Load += new System.EventHandler(this.MyGroupAddsChecking_Load);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.label_checking_message, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Label label_checking_message;
    }
}
