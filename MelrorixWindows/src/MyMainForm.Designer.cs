namespace Melrorix.Windows
{
    partial class MyMainForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.myRibbon = new Melrorix.Windows.MyControl.MyRibbon();
            this.btSetting = new System.Windows.Forms.Button();
            this.panel_left = new System.Windows.Forms.Panel();
            this.myAccount = new Melrorix.Windows.MyControl.MyAccount();
            this.myAccountHeader = new Melrorix.Windows.MyControl.MyAccountHeader();
            this.myAccountBottom = new Melrorix.Windows.MyControl.MyAccountBottom();
            this.mySearch = new Melrorix.Windows.MyControl.MySearch();
            this.tabControlBar = new Melrorix.MyControl.MyControl.TabControlBar();
            this.panel_tab = new System.Windows.Forms.Panel();
            this.myTabAccount = new Melrorix.Windows.MyControl.MyTabAccount();
            this.myPlan = new Melrorix.Windows.MyControl.MyPlan();
            this.myGroup = new Melrorix.Windows.MyControl.MyGroup();
            this.myKeyWord = new Melrorix.Windows.MyControl.MyKeyWord();
            this.myIdea = new Melrorix.Windows.MyControl.MyIdea();
            this.myExtraidea = new Melrorix.Windows.MyControl.MyExtraidea();
            this.panel_left.SuspendLayout();
            this.panel_tab.SuspendLayout();
            this.SuspendLayout();
            // 
            // myRibbon
            // 
            this.myRibbon.Dock = System.Windows.Forms.DockStyle.Top;
            this.myRibbon.Name = "myRibbon";
            this.myRibbon.Controls.Add(this.btSetting);
            this.btSetting.BringToFront();
            // 
            // btSetting: the system settings (MySetting), at the right end of the ribbon's tab row, in its tabs' style
            // 
            this.btSetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btSetting.BackColor = System.Drawing.Color.FromArgb(68, 166, 241);
            this.btSetting.FlatAppearance.BorderSize = 0;
            this.btSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(96, 189, 255);
            this.btSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSetting.ForeColor = System.Drawing.Color.White;
            this.btSetting.Bounds = new System.Drawing.Rectangle(this.myRibbon.Width - 60, 0, 60, 25);
            this.btSetting.Name = "btSetting";
            this.btSetting.Text = "设置";
            this.btSetting.UseVisualStyleBackColor = false;
            this.btSetting.Click += new System.EventHandler(this.btSetting_Click);
            // 
            // panel_left
            // 
            this.panel_left.Controls.Add(this.myAccount);
            this.panel_left.Controls.Add(this.myAccountHeader);
            this.panel_left.Controls.Add(this.myAccountBottom);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(233, 600);
            this.myAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myAccount.Name = "myAccount";
            this.myAccountHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.myAccountHeader.Name = "myAccountHeader";
            this.myAccountBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myAccountBottom.Name = "myAccountBottom";
            // 
            // mySearch
            // 
            this.mySearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.mySearch.Name = "mySearch";
            // 
            // tabControlBar
            // 
            this.tabControlBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlBar.Name = "tabControlBar";
            this.tabControlBar.SelectedItemChanged += new System.EventHandler(this.tabControlBar_SelectedItemChanged);
            // 
            // panel_tab: one tab control at a time is visible (SetTabContent)
            // 
            this.panel_tab.Controls.Add(this.myTabAccount);
            this.panel_tab.Controls.Add(this.myPlan);
            this.panel_tab.Controls.Add(this.myGroup);
            this.panel_tab.Controls.Add(this.myKeyWord);
            this.panel_tab.Controls.Add(this.myIdea);
            this.panel_tab.Controls.Add(this.myExtraidea);
            this.panel_tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_tab.Name = "panel_tab";
            this.myTabAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPlan.Visible = false;
            this.myGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroup.Visible = false;
            this.myKeyWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myKeyWord.Visible = false;
            this.myIdea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myIdea.Visible = false;
            this.myExtraidea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myExtraidea.Visible = false;
            // 
            // MyMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 716);
            this.Controls.Add(this.panel_tab);
            this.Controls.Add(this.tabControlBar);
            this.Controls.Add(this.mySearch);
            this.Controls.Add(this.panel_left);
            this.Controls.Add(this.myRibbon);
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Name = "MyMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "talvatra";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MyMainForm_Load);
            this.panel_left.ResumeLayout(false);
            this.panel_tab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Melrorix.Windows.MyControl.MyRibbon myRibbon;
        private System.Windows.Forms.Button btSetting;
        private System.Windows.Forms.Panel panel_left;
        private Melrorix.Windows.MyControl.MyAccount myAccount;
        private Melrorix.Windows.MyControl.MyAccountHeader myAccountHeader;
        private Melrorix.Windows.MyControl.MyAccountBottom myAccountBottom;
        private Melrorix.Windows.MyControl.MySearch mySearch;
        private Melrorix.MyControl.MyControl.TabControlBar tabControlBar;
        private System.Windows.Forms.Panel panel_tab;
        private Melrorix.Windows.MyControl.MyTabAccount myTabAccount;
        private Melrorix.Windows.MyControl.MyPlan myPlan;
        private Melrorix.Windows.MyControl.MyGroup myGroup;
        private Melrorix.Windows.MyControl.MyKeyWord myKeyWord;
        private Melrorix.Windows.MyControl.MyIdea myIdea;
        private Melrorix.Windows.MyControl.MyExtraidea myExtraidea;
    }
}
