/*
 * Shows one shadow extra idea read-only. The constructor stores the idea and InitializeComponent
 * builds a fixed layout with two status text boxes, five hidden subchain links and a picture box.
 * The Load handler fills these from the idea, and the close button closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Model;
using RENNOTIA.Bll;
using RENNOTIA.Common;

namespace Melrorix.Windows
{
    /// <summary>
    /// Read-only dialog for one MExtraShadowIdea; every field is filled once, in the Load handler.
    /// </summary>
    public class MyExtraShadowIdeaView : MyDialogForm
    {
        private IContainer components = null;
        private MyButton btCloseShadowView;
        private Label label_line;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label3;
        private Label label4;
        private TextBox tbExtraIdeaPicStatus;
        private Label label5;
        private PictureBox pbExtraIdeaPic;
        private FlowLayoutPanel flpSubchains;
        private TextBox tbExtraIdeaSubchainStatus;
        private LinkLabel lSubchain1;
        private LinkLabel lSubchain2;
        private LinkLabel lSubchain3;
        private LinkLabel lSubchain4;
        private LinkLabel lSubchain5;

        /// <summary>
        /// Replaced by the constructor, so the empty default is never displayed.
        /// </summary>
        MExtraShadowIdea shIdea = new MExtraShadowIdea();

        public MyExtraShadowIdeaView(MExtraShadowIdea shIdea)
        {
            // Stored before InitializeComponent wires the Load handler, so that handler always
            // sees the passed idea rather than the field's default instance.
            this.shIdea = shIdea;
            InitializeComponent();
        }

        #region Events

        private void btCloseShadowView_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MyExtraShadowIdeaView_Load(object sender, EventArgs e)
        {
            // StatusValue turns each stored status into the text shown in its box.
            tbExtraIdeaPicStatus.Text = RENNOTIA.Model.ModelService.GetValue.StatusValue(shIdea.PicStatus);
            tbExtraIdeaSubchainStatus.Text = RENNOTIA.Model.ModelService.GetValue.StatusValue(shIdea.SubchainStatus);
            // Only the first picture is shown; PicList must hold at least one entry or the index
            // throws.
            pbExtraIdeaPic.Image = MyPicUtils.GetImage(BAccount.getLocalPath(shIdea.PicList[0].Pic));
            // Counts from 1 so that each case number matches the numbered label it fills.
            int wordIndex = 1;
            // All five labels start hidden. With three sub-links only lSubchain1 to 3 appear, and
            // entries past the fifth match no case and are skipped.
            foreach (MExtraShadowIdeaSubchain subchain in shIdea.SubchainList)
            {
                switch(wordIndex)
                {
                    case 1:
                        lSubchain1.Text = subchain.Name;
                        lSubchain1.Visible = true;
                        break;
                    case 2:
                        lSubchain2.Text = subchain.Name;
                        lSubchain2.Visible = true;
                        break;
                    case 3:
                        lSubchain3.Text = subchain.Name;
                        lSubchain3.Visible = true;
                        break;
                    case 4:
                        lSubchain4.Text = subchain.Name;
                        lSubchain4.Visible = true;
                        break;
                    case 5:
                        lSubchain5.Text = subchain.Name;
                        lSubchain5.Visible = true;
                        break;
                }
                wordIndex++;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows alternate between 8-high spacers and 30-high content rows, with captions in the
        /// 160-wide column and values in the 349-wide column. In the flow panel, lSubchain5 starts
        /// a second line at Y 12.
        /// </summary>
        private void InitializeComponent()
        {
            this.btCloseShadowView = new MyButton();
            this.label_line = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tbExtraIdeaPicStatus = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.pbExtraIdeaPic = new PictureBox();
            this.flpSubchains = new FlowLayoutPanel();
            this.lSubchain1 = new LinkLabel();
            this.lSubchain2 = new LinkLabel();
            this.lSubchain3 = new LinkLabel();
            this.lSubchain4 = new LinkLabel();
            this.lSubchain5 = new LinkLabel();
            this.label5 = new Label();
            this.label1 = new Label();
            this.tbExtraIdeaSubchainStatus = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pbExtraIdeaPic)).BeginInit();
            this.flpSubchains.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCloseShadowView
            // 
            this.btCloseShadowView.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.btCloseShadowView.BorderColor = Color.FromArgb(172, 200, 221);
            this.btCloseShadowView.Cursor = Cursors.Hand;
            this.btCloseShadowView.Location = new Point(220, 331);
            this.btCloseShadowView.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.btCloseShadowView.Name = "btCloseShadowView";
            this.btCloseShadowView.Size = new Size(75, 23);
            this.btCloseShadowView.State = MyButtonState.Normal;
            this.btCloseShadowView.TabIndex = 18;
            this.btCloseShadowView.Text = "关闭";
            this.btCloseShadowView.UseVisualStyleBackColor = true;
            this.btCloseShadowView.Click += new EventHandler(this.btCloseShadowView_Click);
            // 
            // label_line
            // 
            this.label_line.BackColor = Color.FromArgb(207, 218, 225);
            this.label_line.Location = new Point(0, 317);
            this.label_line.Name = "label_line";
            this.label_line.Size = new Size(516, 1);
            this.label_line.TabIndex = 17;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 349F));
            this.tableLayoutPanel1.Controls.Add(this.tbExtraIdeaPicStatus, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.pbExtraIdeaPic, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.flpSubchains, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbExtraIdeaSubchainStatus, 3, 1);
            this.tableLayoutPanel1.Location = new Point(2, 37);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(514, 259);
            this.tableLayoutPanel1.TabIndex = 19;
            // 
            // tbExtraIdeaPicStatus
            // 
            this.tbExtraIdeaPicStatus.BorderStyle = BorderStyle.None;
            this.tbExtraIdeaPicStatus.Dock = DockStyle.Fill;
            this.tbExtraIdeaPicStatus.Location = new Point(178, 49);
            this.tbExtraIdeaPicStatus.Name = "tbExtraIdeaPicStatus";
            this.tbExtraIdeaPicStatus.Size = new Size(343, 14);
            this.tbExtraIdeaPicStatus.TabIndex = 4;
            this.tbExtraIdeaPicStatus.Text = "图片状态";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("SimSun", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label4.Location = new Point(18, 122);
            this.label4.Name = "label4";
            this.label4.Size = new Size(122, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "影子附加创意图片：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("SimSun", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label3.Location = new Point(18, 84);
            this.label3.Name = "label3";
            this.label3.Size = new Size(122, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "影子附加创意子链：";
            // 
            // pbExtraIdeaPic
            // 
            this.pbExtraIdeaPic.Dock = DockStyle.Left;
            this.pbExtraIdeaPic.Location = new Point(178, 125);
            this.pbExtraIdeaPic.Name = "pbExtraIdeaPic";
            this.pbExtraIdeaPic.Size = new Size(100, 131);
            this.pbExtraIdeaPic.TabIndex = 9;
            this.pbExtraIdeaPic.TabStop = false;
            // 
            // flpSubchains
            // 
            this.flpSubchains.AutoSize = true;
            this.flpSubchains.Controls.Add(this.lSubchain1);
            this.flpSubchains.Controls.Add(this.lSubchain2);
            this.flpSubchains.Controls.Add(this.lSubchain3);
            this.flpSubchains.Controls.Add(this.lSubchain4);
            this.flpSubchains.Controls.Add(this.lSubchain5);
            this.flpSubchains.Dock = DockStyle.Fill;
            this.flpSubchains.Location = new Point(175, 84);
            this.flpSubchains.Margin = new Padding(0);
            this.flpSubchains.Name = "flpSubchains";
            this.flpSubchains.Size = new Size(349, 30);
            this.flpSubchains.TabIndex = 10;
            // 
            // lSubchain1
            // 
            this.lSubchain1.AutoSize = true;
            this.lSubchain1.Location = new Point(3, 0);
            this.lSubchain1.Name = "lSubchain1";
            this.lSubchain1.Size = new Size(65, 12);
            this.lSubchain1.TabIndex = 0;
            this.lSubchain1.TabStop = true;
            this.lSubchain1.Text = "linkLabel1";
            this.lSubchain1.Visible = false;
            // 
            // lSubchain2
            // 
            this.lSubchain2.AutoSize = true;
            this.lSubchain2.Location = new Point(74, 0);
            this.lSubchain2.Name = "lSubchain2";
            this.lSubchain2.Size = new Size(65, 12);
            this.lSubchain2.TabIndex = 1;
            this.lSubchain2.TabStop = true;
            this.lSubchain2.Text = "linkLabel2";
            this.lSubchain2.Visible = false;
            // 
            // lSubchain3
            // 
            this.lSubchain3.AutoSize = true;
            this.lSubchain3.Location = new Point(145, 0);
            this.lSubchain3.Name = "lSubchain3";
            this.lSubchain3.Size = new Size(65, 12);
            this.lSubchain3.TabIndex = 2;
            this.lSubchain3.TabStop = true;
            this.lSubchain3.Text = "linkLabel3";
            this.lSubchain3.Visible = false;
            // 
            // lSubchain4
            // 
            this.lSubchain4.AutoSize = true;
            this.lSubchain4.Location = new Point(216, 0);
            this.lSubchain4.Name = "lSubchain4";
            this.lSubchain4.Size = new Size(65, 12);
            this.lSubchain4.TabIndex = 3;
            this.lSubchain4.TabStop = true;
            this.lSubchain4.Text = "linkLabel4";
            this.lSubchain4.Visible = false;
            // 
            // lSubchain5
            // 
            this.lSubchain5.AutoSize = true;
            this.lSubchain5.Location = new Point(3, 12);
            this.lSubchain5.Name = "lSubchain5";
            this.lSubchain5.Size = new Size(65, 12);
            this.lSubchain5.TabIndex = 4;
            this.lSubchain5.TabStop = true;
            this.lSubchain5.Text = "linkLabel5";
            this.lSubchain5.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("SimSun", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label5.Location = new Point(18, 8);
            this.label5.Name = "label5";
            this.label5.Size = new Size(148, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "影子附加创意子链状态：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("SimSun", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label1.Location = new Point(18, 46);
            this.label1.Name = "label1";
            this.label1.Size = new Size(148, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "影子附加创意图片状态：";
            // 
            // tbExtraIdeaSubchainStatus
            // 
            this.tbExtraIdeaSubchainStatus.BorderStyle = BorderStyle.None;
            this.tbExtraIdeaSubchainStatus.Dock = DockStyle.Fill;
            this.tbExtraIdeaSubchainStatus.Location = new Point(178, 11);
            this.tbExtraIdeaSubchainStatus.Name = "tbExtraIdeaSubchainStatus";
            this.tbExtraIdeaSubchainStatus.Size = new Size(343, 14);
            this.tbExtraIdeaSubchainStatus.TabIndex = 12;
            this.tbExtraIdeaSubchainStatus.Text = "子链状态";
            // 
            // MyExtraShadowIdeaView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(516, 370);
            this.CloseButton = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btCloseShadowView);
            this.Controls.Add(this.label_line);
            this.HeaderText = "影子附加创意";
            this.Name = "MyExtraShadowIdeaView";
            this.Text = "影子附加创意";
            this.Load += new EventHandler(this.MyExtraShadowIdeaView_Load);
            this.Controls.SetChildIndex(this.label_line, 0);
            this.Controls.SetChildIndex(this.btCloseShadowView, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.pbExtraIdeaPic)).EndInit();
            this.flpSubchains.ResumeLayout(false);
            this.flpSubchains.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
