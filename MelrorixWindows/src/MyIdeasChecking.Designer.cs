namespace Melrorix.Windows
{
    partial class MyIdeasChecking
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

        private void InitializeComponent()
        {
            this.progressBar_jindu = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.label_checking_message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar_jindu
            // 
            this.progressBar_jindu.Location = new System.Drawing.Point(20, 100);
            this.progressBar_jindu.Name = "progressBar_jindu";
            this.progressBar_jindu.Size = new System.Drawing.Size(430, 10);
            this.progressBar_jindu.TabIndex = 1;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.WorkerReportsProgress = true;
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
            // MyIdeasChecking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 156);
            this.CloseButton = true;
            this.Controls.Add(this.label_checking_message);
            this.Controls.Add(this.progressBar_jindu);
            this.HeaderText = "验证信息";
            this.Icon = Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Name = "MyIdeasChecking";
            this.Text = "MyGroupAddsChecking";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MyIdeasChecking_FormClosed);
            this.Load += new System.EventHandler(this.MyGroupAddsChecking_Load);
            this.Controls.SetChildIndex(this.progressBar_jindu, 0);
            this.Controls.SetChildIndex(this.label_checking_message, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar progressBar_jindu;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Label label_checking_message;
    }
}
