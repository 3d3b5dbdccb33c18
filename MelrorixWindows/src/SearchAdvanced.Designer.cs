using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl;

namespace Melrorix.Windows
{
    partial class SearchAdvanced
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.textBox_temp_name = new MyBaseTextBox();
            this.Lbl_ModelName = new Label();
            this.comboBox_temp = new MyComboBox();
            this.Lbl_SelectModel = new Label();
            this.button_temp_delete = new MyButton();
            this.button_temp_add = new MyButton();
            this.panel_search = new Panel();
            this.groupBox1 = new GroupBox();
            this.button_cancel = new MyButton();
            this.button_ok = new MyButton();
            this.mainPanel = new Panel();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox_temp_name);
            this.panel1.Controls.Add(this.Lbl_ModelName);
            this.panel1.Controls.Add(this.comboBox_temp);
            this.panel1.Controls.Add(this.Lbl_SelectModel);
            this.panel1.Controls.Add(this.button_temp_delete);
            this.panel1.Controls.Add(this.button_temp_add);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(549, 103);
            this.panel1.TabIndex = 1;
            // 
            // textBox_temp_name
            // 
            this.textBox_temp_name.Location = new Point(87, 69);
            this.textBox_temp_name.Name = "textBox_temp_name";
            this.textBox_temp_name.Size = new Size(456, 21);
            this.textBox_temp_name.TabIndex = 4;
            // 
            // Lbl_ModelName
            // 
            this.Lbl_ModelName.AutoSize = true;
            this.Lbl_ModelName.Location = new Point(18, 73);
            this.Lbl_ModelName.Name = "Lbl_ModelName";
            this.Lbl_ModelName.Size = new Size(65, 12);
            this.Lbl_ModelName.TabIndex = 3;
            this.Lbl_ModelName.Text = "模板名称：";
            // 
            // comboBox_temp
            // 
            this.comboBox_temp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_temp.FlatStyle = FlatStyle.Flat;
            this.comboBox_temp.FormattingEnabled = true;
            this.comboBox_temp.Items.AddRange(new object[] { "临时模板" });
            this.comboBox_temp.Location = new Point(88, 43);
            this.comboBox_temp.Name = "comboBox_temp";
            this.comboBox_temp.Size = new Size(176, 20);
            this.comboBox_temp.TabIndex = 2;
            // 
            // Lbl_SelectModel
            // 
            this.Lbl_SelectModel.AutoSize = true;
            this.Lbl_SelectModel.Location = new Point(15, 47);
            this.Lbl_SelectModel.Name = "Lbl_SelectModel";
            this.Lbl_SelectModel.Size = new Size(65, 12);
            this.Lbl_SelectModel.TabIndex = 1;
            this.Lbl_SelectModel.Text = "选择模板：";
            // 
            // button_temp_delete
            // 
            this.button_temp_delete.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.button_temp_delete.BorderColor = Color.FromArgb(172, 200, 221);
            this.button_temp_delete.Cursor = Cursors.Hand;
            this.button_temp_delete.FlatAppearance.BorderSize = 0;
            this.button_temp_delete.FlatStyle = FlatStyle.Flat;
            this.button_temp_delete.Image = Properties.Resources.selecttemp;
            this.button_temp_delete.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_temp_delete.Location = new Point(141, 12);
            this.button_temp_delete.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.button_temp_delete.Name = "button_temp_delete";
            this.button_temp_delete.Size = new Size(114, 23);
            this.button_temp_delete.State = MyButtonState.Normal;
            this.button_temp_delete.TabIndex = 0;
            this.button_temp_delete.Text = " 删除当前模板";
            this.button_temp_delete.TextAlign = ContentAlignment.MiddleRight;
            this.button_temp_delete.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.button_temp_delete.UseVisualStyleBackColor = true;
            // 
            // button_temp_add
            // 
            this.button_temp_add.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.button_temp_add.BorderColor = Color.FromArgb(172, 200, 221);
            this.button_temp_add.Cursor = Cursors.Hand;
            this.button_temp_add.FlatAppearance.BorderSize = 0;
            this.button_temp_add.FlatStyle = FlatStyle.Flat;
            this.button_temp_add.Image = Properties.Resources.selecttempadd;
            this.button_temp_add.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_temp_add.Location = new Point(12, 12);
            this.button_temp_add.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.button_temp_add.Name = "button_temp_add";
            this.button_temp_add.Size = new Size(114, 23);
            this.button_temp_add.State = MyButtonState.Normal;
            this.button_temp_add.TabIndex = 0;
            this.button_temp_add.Text = " 新增搜索模板";
            this.button_temp_add.TextAlign = ContentAlignment.MiddleRight;
            this.button_temp_add.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.button_temp_add.UseVisualStyleBackColor = true;
            // 
            // panel_search
            // 
            this.panel_search.AutoScroll = true;
            this.panel_search.Dock = DockStyle.Fill;
            this.panel_search.Location = new Point(0, 103);
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new Size(549, 312);
            this.panel_search.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_cancel);
            this.groupBox1.Controls.Add(this.button_ok);
            this.groupBox1.Dock = DockStyle.Bottom;
            this.groupBox1.Location = new Point(0, 415);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(549, 47);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // button_cancel
            // 
            this.button_cancel.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.button_cancel.BorderColor = Color.FromArgb(172, 200, 221);
            this.button_cancel.Cursor = Cursors.Hand;
            this.button_cancel.Location = new Point(459, 12);
            this.button_cancel.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(75, 23);
            this.button_cancel.State = MyButtonState.Normal;
            this.button_cancel.TabIndex = 0;
            this.button_cancel.Text = "取 消";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            this.button_ok.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.button_ok.BorderColor = Color.FromArgb(172, 200, 221);
            this.button_ok.Cursor = Cursors.Hand;
            this.button_ok.Location = new Point(362, 12);
            this.button_ok.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(75, 23);
            this.button_ok.State = MyButtonState.Normal;
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "确 定";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = Color.White;
            this.mainPanel.Controls.Add(this.panel_search);
            this.mainPanel.Controls.Add(this.groupBox1);
            this.mainPanel.Controls.Add(this.panel1);
            this.mainPanel.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.mainPanel.Location = new Point(1, 31);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new Size(549, 462);
            this.mainPanel.TabIndex = 1;
            // 
            // SearchAdvanced
            // 
            this.Icon = Properties.Resources.melrorix_ico;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(553, 495);
            this.Controls.Add(this.mainPanel);
            this.HeaderText = "高级搜素";
            this.Margin = new Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchAdvanced";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "高级搜素";
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MyButton button_temp_add;
        private Panel panel1;
        private MyButton button_temp_delete;
        private MyComboBox comboBox_temp;
        private Label Lbl_SelectModel;
        private Panel panel_search;
        private GroupBox groupBox1;
        private MyButton button_cancel;
        private MyButton button_ok;
        private Label Lbl_ModelName;
        private MyBaseTextBox textBox_temp_name;
        private Panel mainPanel;
    }
}
