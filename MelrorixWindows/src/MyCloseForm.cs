/*
 * Modal close-confirmation dialog that asks whether to minimize to the system tray or exit the
 * program. The OK and Cancel buttons set DialogResult and close the form. ExitSystem and ExitAsk
 * expose the chosen option and the checkbox state for reading afterwards.
 */
using Melrorix.MyControl;

namespace Melrorix.Windows
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MyCloseForm : MyDialogForm
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Label label3;
        private CheckBox checkBox1;
        private MyButton myButton1;
        private MyButton myButton2;


        public MyCloseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is false by default, because radioButton1 starts checked and both radio buttons sit
        /// in the same container, so only one can be checked.
        /// </summary>
        public bool ExitSystem => radioButton2.Checked;

        /// <summary>
        /// This mirrors checkBox1, which starts unchecked.
        /// </summary>
        public bool ExitAsk => checkBox1.Checked;

        private void myButton2_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return this value.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void myButton1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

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
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            radioButton1 = new System.Windows.Forms.RadioButton();
            radioButton2 = new System.Windows.Forms.RadioButton();
            label3 = new System.Windows.Forms.Label();
            checkBox1 = new System.Windows.Forms.CheckBox();
            myButton1 = new Melrorix.MyControl.MyButton();
            myButton2 = new Melrorix.MyControl.MyButton();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Image = global::Melrorix.Windows.Properties.Resources.icon_warning;
            label1.Location = new System.Drawing.Point(21, 62);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 51);
            label1.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(130, 58);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(161, 12);
            label2.TabIndex = 2;
            label2.Text = "您点击了关闭按钮，您是想：";
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            radioButton1.Location = new System.Drawing.Point(130, 83);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(203, 16);
            radioButton1.TabIndex = 3;
            radioButton1.TabStop = true;
            radioButton1.Text = "最小化到系统托盘区，不退出程序";
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new System.Drawing.Point(130, 112);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(71, 16);
            radioButton2.TabIndex = 4;
            radioButton2.TabStop = true;
            radioButton2.Text = "退出程序";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.FromArgb(208, 219, 225);
            label3.Location = new System.Drawing.Point(12, 142);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(361, 1);
            label3.TabIndex = 5;
            // 
            // myButton1
            // 
            myButton1.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            myButton1.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            myButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            myButton1.Location = new System.Drawing.Point(205, 155);
            myButton1.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            myButton1.Name = "myButton1";
            myButton1.Size = new System.Drawing.Size(75, 23);
            myButton1.State = Melrorix.MyControl.MyButtonState.Normal;
            myButton1.TabIndex = 6;
            myButton1.Text = "确定";
            myButton1.UseVisualStyleBackColor = true;
            myButton1.Click += new System.EventHandler(myButton1_Click);
            // 
            // myButton2
            // 
            myButton2.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            myButton2.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            myButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            myButton2.Location = new System.Drawing.Point(297, 155);
            myButton2.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            myButton2.Name = "myButton2";
            myButton2.Size = new System.Drawing.Size(75, 23);
            myButton2.State = Melrorix.MyControl.MyButtonState.Normal;
            myButton2.TabIndex = 7;
            myButton2.Text = "取消";
            myButton2.UseVisualStyleBackColor = true;
            myButton2.Click += new System.EventHandler(myButton2_Click);
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new System.Drawing.Point(23, 162);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(72, 16);
            checkBox1.TabIndex = 8;
            checkBox1.Text = "不再提醒";
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // MyCloseForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(385, 192);
            CloseButton = true;
            Controls.Add(checkBox1);
            Controls.Add(myButton2);
            Controls.Add(myButton1);
            Controls.Add(label3);
            Controls.Add(radioButton2);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(radioButton1);
            HeaderText = "关闭提示";
            Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            Name = "MyCloseForm";
            Text = "关闭提示";
            Controls.SetChildIndex(radioButton1, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(radioButton2, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(myButton1, 0);
            Controls.SetChildIndex(myButton2, 0);
            Controls.SetChildIndex(checkBox1, 0);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
