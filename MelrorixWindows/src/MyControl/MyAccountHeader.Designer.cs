namespace Melrorix.Windows.MyControl
{
    partial class MyAccountHeader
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
            this.btNameSort = new Melrorix.MyControl.MyButton();
            this.btDefaultSort = new Melrorix.MyControl.MyButton();
            this.myAccountHeader_top = new Melrorix.MyControl.MyAccountHeader();
            this.pbAscending2 = new System.Windows.Forms.PictureBox();
            this.pbAscending1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbAscending2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAscending1)).BeginInit();
            this.SuspendLayout();
            // 
            // btNameSort
            // 
            this.btNameSort.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(253)))), ((int)(((byte)(225)))));
            this.btNameSort.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(253)))), ((int)(((byte)(225)))));
            this.btNameSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNameSort.FlatAppearance.BorderSize = 0;
            this.btNameSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btNameSort.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btNameSort.Location = new System.Drawing.Point(106, 0);
            this.btNameSort.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(243)))), ((int)(((byte)(249)))));
            this.btNameSort.Name = "btNameSort";
            this.btNameSort.Size = new System.Drawing.Size(75, 23);
            this.btNameSort.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btNameSort.TabIndex = 3;
            this.btNameSort.Text = "按名称排序";
            this.btNameSort.UseVisualStyleBackColor = true;
            this.btNameSort.Click += new System.EventHandler(this.btNameSort_Click);
            // 
            // btDefaultSort
            // 
            this.btDefaultSort.AutoSize = true;
            this.btDefaultSort.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(253)))), ((int)(((byte)(225)))));
            this.btDefaultSort.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(253)))), ((int)(((byte)(225)))));
            this.btDefaultSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDefaultSort.FlatAppearance.BorderSize = 0;
            this.btDefaultSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDefaultSort.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btDefaultSort.Location = new System.Drawing.Point(9, 0);
            this.btDefaultSort.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(243)))), ((int)(((byte)(249)))));
            this.btDefaultSort.Name = "btDefaultSort";
            this.btDefaultSort.Size = new System.Drawing.Size(75, 23);
            this.btDefaultSort.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btDefaultSort.TabIndex = 2;
            this.btDefaultSort.Text = "默认排序";
            this.btDefaultSort.UseVisualStyleBackColor = true;
            this.btDefaultSort.Click += new System.EventHandler(this.btDefaultSort_Click);
            this.btDefaultSort.MouseHover += new System.EventHandler(this.btDefaultSort_MouseHover);
            // 
            // myAccountHeader_top
            // 
            this.myAccountHeader_top.AccountImage = null;
            this.myAccountHeader_top.AccountImageHeight = 12;
            this.myAccountHeader_top.AccountImageWidth = 12;
            this.myAccountHeader_top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myAccountHeader_top.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.myAccountHeader_top.Location = new System.Drawing.Point(0, 0);
            this.myAccountHeader_top.Margin = new System.Windows.Forms.Padding(0);
            this.myAccountHeader_top.Name = "myAccountHeader_top";
            this.myAccountHeader_top.Size = new System.Drawing.Size(217, 25);
            this.myAccountHeader_top.TabIndex = 1;
            // 
            // pbAscending2
            // 
            this.pbAscending2.BackColor = System.Drawing.Color.Transparent;
            this.pbAscending2.Location = new System.Drawing.Point(180, 3);
            this.pbAscending2.Name = "pbAscending2";
            this.pbAscending2.Size = new System.Drawing.Size(18, 18);
            this.pbAscending2.TabIndex = 5;
            this.pbAscending2.TabStop = false;
            // 
            // pbAscending1
            // 
            this.pbAscending1.BackColor = System.Drawing.Color.Transparent;
            this.pbAscending1.Image = global::Melrorix.Windows.Properties.Resources.acc_ascending;
            this.pbAscending1.Location = new System.Drawing.Point(78, 3);
            this.pbAscending1.Name = "pbAscending1";
            this.pbAscending1.Size = new System.Drawing.Size(18, 18);
            this.pbAscending1.TabIndex = 4;
            this.pbAscending1.TabStop = false;
            // 
            // MyAccountHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbAscending2);
            this.Controls.Add(this.pbAscending1);
            this.Controls.Add(this.btNameSort);
            this.Controls.Add(this.btDefaultSort);
            this.Controls.Add(this.myAccountHeader_top);
            this.Name = "MyAccountHeader";
            this.Size = new System.Drawing.Size(217, 25);
            ((System.ComponentModel.ISupportInitialize)(this.pbAscending2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAscending1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Melrorix.MyControl.MyAccountHeader myAccountHeader_top;
        private Melrorix.MyControl.MyButton btDefaultSort;
        private Melrorix.MyControl.MyButton btNameSort;
        private System.Windows.Forms.PictureBox pbAscending1;
        private System.Windows.Forms.PictureBox pbAscending2;
    }
}
