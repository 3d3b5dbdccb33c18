namespace Melrorix.Windows
{
    partial class MyExtraideaPreview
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
            this.pcPreviewPanel = new System.Windows.Forms.Panel();
            this.webBrowser_pcNormalStyle = new System.Windows.Forms.WebBrowser();
            this.webBrowser_pcCoreStyle = new System.Windows.Forms.WebBrowser();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.mobilePreviewPanel = new System.Windows.Forms.Panel();
            this.webBrowser_mobileStyle = new System.Windows.Forms.WebBrowser();
            this.label28 = new System.Windows.Forms.Label();
            this.pcPreviewPanel.SuspendLayout();
            this.mobilePreviewPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcPreviewPanel
            // 
            this.pcPreviewPanel.Controls.Add(this.webBrowser_pcNormalStyle);
            this.pcPreviewPanel.Controls.Add(this.webBrowser_pcCoreStyle);
            this.pcPreviewPanel.Controls.Add(this.label26);
            this.pcPreviewPanel.Controls.Add(this.label25);
            this.pcPreviewPanel.Location = new System.Drawing.Point(12, 65);
            this.pcPreviewPanel.Name = "pcPreviewPanel";
            this.pcPreviewPanel.Size = new System.Drawing.Size(556, 367);
            this.pcPreviewPanel.TabIndex = 35;
            // 
            // webBrowser_pcNormalStyle
            // 
            this.webBrowser_pcNormalStyle.AllowWebBrowserDrop = false;
            this.webBrowser_pcNormalStyle.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser_pcNormalStyle.Location = new System.Drawing.Point(5, 217);
            this.webBrowser_pcNormalStyle.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_pcNormalStyle.Name = "webBrowser_pcNormalStyle";
            this.webBrowser_pcNormalStyle.ScrollBarsEnabled = false;
            this.webBrowser_pcNormalStyle.Size = new System.Drawing.Size(545, 141);
            this.webBrowser_pcNormalStyle.TabIndex = 32;
            // 
            // webBrowser_pcCoreStyle
            // 
            this.webBrowser_pcCoreStyle.AllowWebBrowserDrop = false;
            this.webBrowser_pcCoreStyle.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser_pcCoreStyle.Location = new System.Drawing.Point(5, 33);
            this.webBrowser_pcCoreStyle.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_pcCoreStyle.Name = "webBrowser_pcCoreStyle";
            this.webBrowser_pcCoreStyle.ScrollBarsEnabled = false;
            this.webBrowser_pcCoreStyle.Size = new System.Drawing.Size(545, 141);
            this.webBrowser_pcCoreStyle.TabIndex = 33;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(3, 189);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(83, 12);
            this.label26.TabIndex = 30;
            this.label26.Text = "普通样式预览";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(-1, 8);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(122, 12);
            this.label25.TabIndex = 31;
            this.label25.Text = "核心商业词样式预览";
            // 
            // mobilePreviewPanel
            // 
            this.mobilePreviewPanel.Controls.Add(this.webBrowser_mobileStyle);
            this.mobilePreviewPanel.Controls.Add(this.label28);
            this.mobilePreviewPanel.Location = new System.Drawing.Point(12, 65);
            this.mobilePreviewPanel.Name = "mobilePreviewPanel";
            this.mobilePreviewPanel.Size = new System.Drawing.Size(285, 367);
            this.mobilePreviewPanel.TabIndex = 36;
            this.mobilePreviewPanel.Visible = false;
            // 
            // webBrowser_mobileStyle
            // 
            this.webBrowser_mobileStyle.AllowWebBrowserDrop = false;
            this.webBrowser_mobileStyle.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser_mobileStyle.Location = new System.Drawing.Point(12, 50);
            this.webBrowser_mobileStyle.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_mobileStyle.Name = "webBrowser_mobileStyle";
            this.webBrowser_mobileStyle.ScrollBarsEnabled = false;
            this.webBrowser_mobileStyle.Size = new System.Drawing.Size(260, 260);
            this.webBrowser_mobileStyle.TabIndex = 33;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(-1, 8);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(83, 12);
            this.label28.TabIndex = 31;
            this.label28.Text = "移动皇冠预览";
            // 
            // MyExtraideaPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(582, 464);
            this.CloseButton = true;
            this.Controls.Add(this.mobilePreviewPanel);
            this.Controls.Add(this.pcPreviewPanel);
            this.HeaderText = "附加创意预览";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.MaximumSize = new System.Drawing.Size(960, 680);
            this.Name = "MyExtraideaPreview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "附加创意预览";
            this.Controls.SetChildIndex(this.pcPreviewPanel, 0);
            this.Controls.SetChildIndex(this.mobilePreviewPanel, 0);
            this.pcPreviewPanel.ResumeLayout(false);
            this.pcPreviewPanel.PerformLayout();
            this.mobilePreviewPanel.ResumeLayout(false);
            this.mobilePreviewPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pcPreviewPanel;
        private System.Windows.Forms.WebBrowser webBrowser_pcNormalStyle;
        private System.Windows.Forms.WebBrowser webBrowser_pcCoreStyle;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel mobilePreviewPanel;
        private System.Windows.Forms.WebBrowser webBrowser_mobileStyle;
        private System.Windows.Forms.Label label28;
    }
}
