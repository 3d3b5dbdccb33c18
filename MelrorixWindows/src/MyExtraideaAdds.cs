/*
 * Collects extra idea lines that are typed or pasted into a text box, along with a target choice:
 * either groups ticked in a tree, or plan and group names carried in each line. Load binds the
 * tree to the current account and shows the line counter. Each edit re-checks the line count
 * against maxExtraideaCount, which enables or disables Next and recolours the counter. On Next,
 * the input is checked for emptiness, for a 10000-line ceiling and, in tree mode, for at least one
 * ticked group. getInputLines then normalises the lines before they move on to the checking step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Melrorix.Language;
using Melrorix.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using Melrorix.Windows.MyControl;
using RENNOTIA.Common;

namespace Melrorix.Windows
{
    /// <summary>
    /// Input step of a two-step wizard. Next hides this dialog and opens MyExtraideasChecking with
    /// the parsed lines, the chosen targets and the replace flag, and ends with that dialog's result.
    /// </summary>
    public class MyExtraideaAdds : MyDialogForm
    {
        /// <summary>
        /// Set in Load and never cleared in this class, so after a dialog closes this still refers
        /// to it until another dialog loads.
        /// </summary>
        public static MyExtraideaAdds instance { get; set; }

        private DBKey aDbkey = null;
        /// <summary>
        /// Group ids passed to the checking step. They are filled on each Next click and are an
        /// empty list in named-target mode.
        /// </summary>
        private List<string> groupuuids;
        /// <summary>
        /// Per-batch line limit. It drives both the Next button's enabled state and the counter
        /// label, so the two stay in step.
        /// </summary>
        private int maxExtraideaCount = 5000;

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private MyButton button_cancel;
        private MyButton button_next;
        private Label label1;
        private Label label_Warning;
        private Panel mainPanel;
        private Panel panel2;
        private Label label_secondstep;
        private Label label_firststep;
        private Panel panel7;
        private Panel panel4;
        public MyBaseTextBox textBox_content;
        private TextBox textBox2;
        private TextBox textBox1;
        private Panel panel8;
        private Panel panel6;
        private Panel panel5;
        public CheckBox checkBox_ReplaceAll;
        private Panel panel3;
        private RadioButton radioButton_selectGroups;
        private RadioButton radioButton_withoutGroups;
        private Label label_ExtraideaTarget;
        private Panel panel9;
        private MyExportTreeView grpSelectionTreeView;
        private FlowLayoutPanel flpCurCount;
        private Label lbMaxCount;
        private Label lbMaxCountTip;

        public MyExtraideaAdds()
        {
            InitializeComponent();
        }

        private void MyExtraideaAdds_Load(object sender, EventArgs e)
        {
            aDbkey = new DBKey { Type = DBType.Melrorix, Key = BAccount.CurrentAccount.AccountID.ToString() };
            if (this.grpSelectionTreeView != null)
            {
                this.grpSelectionTreeView.AccountId = BAccount.CurrentAccount.AccountID;
                // AccountId is assigned before Loading is called, so the tree loads for the
                // current account.
                this.grpSelectionTreeView.Loading();
            }
            // The static instance points at the most recently loaded dialog.
            instance = this;

            // Runs once here so the counter reads "0/5000" before any typing, because an empty
            // text box has zero lines.
            UpdateExtraideasCount();
        }

        private void button_next_Click(object sender, EventArgs e)
        {
            // Clears any warning left by an earlier click before validating again.
            label_Warning.Text = string.Empty;
            // Whitespace-only input counts as empty: it only shows the warning and does not leave
            // the dialog.
            if (!string.IsNullOrEmpty(textBox_content.Text.Trim()))
            {
                // Counts lines as newline matches plus one on the trimmed text, so "a\nb\nc"
                // counts as 3. Blank lines in the middle still count, although getInputLines drops
                // them.
                if (System.Text.RegularExpressions.Regex.Matches(textBox_content.Text.Trim(), "\\n").Count + 1 > 10000)
                {
                    var messageDialog = new MyMessageDialog("提示", "输入超过10000行！", DialogType.WARNING, MessageBoxButtons.OK);
                    messageDialog.ShowDialog(this);
                    return;
                }

                if (radioButton_selectGroups.Checked)
                {
                    var grpData = this.grpSelectionTreeView.GetModel();
                    // Flattens the selected group ids of every plan into one list.
                    this.groupuuids = grpData.Groupuuids.Values.SelectMany(x => x).ToList();
                    // With no group ticked, the dialog stays open with a warning and nothing is
                    // sent on.
                    if (this.groupuuids.Count <= 0)
                    {
                        label_Warning.Text = "请选择推广组！";
                        return;
                    }
                }
                else
                {
                    // In named-target mode each line carries its own plan and group names, so no
                    // tree selection is sent.
                    this.groupuuids = new List<string>();
                }
                // Hiding first keeps this dialog out of view while the modal checking dialog runs.
                // Assigning its result to DialogResult closes this modal dialog unless that result
                // is None.
                this.Hide();
                DialogResult = new MyExtraideasChecking(grpSelectionTreeView.GetModel().Planuuids, groupuuids, getInputLines(), checkBox_ReplaceAll.Checked).ShowDialog(this);
            }
            else
            {
                label_Warning.Text = "您输入或导入的附加创意信息为空！";
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            MyTools.FormClose(this);
        }

        private void textBox_content_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A in the content box selects its whole text.
            if (e.Control && (e.KeyCode == Keys.A))
            {
                var input = sender as TextBox;
                input.SelectAll();
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            var textbox = sender as MyBaseTextBox;
            var currentPosition = textbox.SelectionStart;
            textbox.SelectionStart = currentPosition;
            // Lines.Length includes blank lines, so a trailing newline can push the count over the
            // limit and disable Next.
            button_next.Enabled = textBox_content.Text.Length > 0 && textBox_content.Lines.Length <= maxExtraideaCount;
            // Refreshes the counter after each edit, using the same Lines.Length figure that the
            // button check above uses.
            UpdateExtraideasCount();
        }

        private void rationButtonChanged(object sender, EventArgs e)
        {
            // The tree and its hint show only in tree mode; textBox1 holds the hint for the other
            // mode.
            panel6.Visible = textBox2.Visible = radioButton_selectGroups.Checked;
            textBox1.Visible = !radioButton_selectGroups.Checked;
        }

        /// <summary>
        /// Drops blank lines and turns separators into ♥. A tab wins over commas, and both
        /// full-width and ASCII commas split. In tree mode two empty leading fields keep the column
        /// positions of the named format: "a,b" becomes "♥♥a♥b".
        /// </summary>
        public List<string> getInputLines()
        {
            var lines = new List<string>();
            // Lines that are empty or only whitespace are skipped. Other lines are kept untrimmed,
            // so inner and edge spaces survive.
            foreach (var line in textBox_content.Lines)
                if (!string.IsNullOrEmpty(line.Trim()))
                    if (radioButton_selectGroups.Checked)
                        if (line.Contains("\t"))
                            lines.Add(line.Replace("\t", "♥").Insert(0, "♥♥"));
                        else
                            lines.Add(line.Replace("，", "♥").Replace(",", "♥").Insert(0, "♥♥"));
                    else
                        if (line.Contains("\t"))
                            lines.Add(line.Replace("\t", "♥"));
                        else
                            lines.Add(line.Replace("，", "♥").Replace(",", "♥"));
            // Example in named mode: "plan，group,text" becomes "plan♥group♥text", while "a\tb,c"
            // keeps its comma and gives "a♥b,c".
            return lines;
        }

        private void UpdateExtraideasCount()
        {
            // Shows, for example, "120/5000" in dark green. At 5001 lines it turns red, which is
            // the same point where Next is disabled.
            lbMaxCount.Text = $"{textBox_content.Lines.Length}/{maxExtraideaCount}";
            lbMaxCount.ForeColor = textBox_content.Lines.Length <= maxExtraideaCount ? System.Drawing.Color.DarkGreen : System.Drawing.Color.Red;
            // Rebuilds the tip from maxExtraideaCount, replacing the designer placeholder text.
            lbMaxCountTip.Text = $"（每次最多添加{maxExtraideaCount}条）";
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base form then
            // disposes its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: Load, the content box's TextChanged and KeyDown,
        /// both radio buttons to rationButtonChanged, and both buttons' Click handlers. The tree
        /// radio button starts checked, so tree mode is the default and textBox1 starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MyExtraideaAdds));
            this.panel1 = new Panel();
            this.label_Warning = new Label();
            this.label1 = new Label();
            this.button_cancel = new MyButton();
            this.button_next = new MyButton();
            this.mainPanel = new Panel();
            this.panel7 = new Panel();
            this.panel4 = new Panel();
            this.textBox_content = new MyBaseTextBox();
            this.textBox2 = new TextBox();
            this.textBox1 = new TextBox();
            this.panel8 = new Panel();
            this.panel6 = new Panel();
            this.grpSelectionTreeView = new MyExportTreeView();
            this.panel5 = new Panel();
            this.checkBox_ReplaceAll = new CheckBox();
            this.panel3 = new Panel();
            this.radioButton_selectGroups = new RadioButton();
            this.radioButton_withoutGroups = new RadioButton();
            this.label_ExtraideaTarget = new Label();
            this.panel9 = new Panel();
            this.panel2 = new Panel();
            this.label_secondstep = new Label();
            this.label_firststep = new Label();
            this.flpCurCount = new FlowLayoutPanel();
            this.lbMaxCount = new Label();
            this.lbMaxCountTip = new Label();
            this.panel1.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flpCurCount.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_Warning);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_next);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 477);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(897, 57);
            this.panel1.TabIndex = 2;
            // 
            // label_Warning
            // 
            this.label_Warning.AutoSize = true;
            this.label_Warning.BackColor = System.Drawing.Color.White;
            this.label_Warning.ForeColor = System.Drawing.Color.Red;
            this.label_Warning.Location = new System.Drawing.Point(26, 14);
            this.label_Warning.Name = "label_Warning";
            this.label_Warning.Size = new System.Drawing.Size(0, 12);
            this.label_Warning.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(207, 218, 225);
            this.label1.Location = new System.Drawing.Point(10, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(875, 1);
            this.label1.TabIndex = 17;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_cancel.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.button_cancel.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.button_cancel.Cursor = Cursors.Hand;
            this.button_cancel.Location = new System.Drawing.Point(465, 23);
            this.button_cancel.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.State = MyButtonState.Normal;
            this.button_cancel.TabIndex = 16;
            this.button_cancel.Text = "取 消";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new EventHandler(this.button_cancel_Click);
            // 
            // button_next
            // 
            this.button_next.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_next.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.button_next.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.button_next.Cursor = Cursors.Hand;
            this.button_next.Location = new System.Drawing.Point(358, 23);
            this.button_next.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.button_next.Name = "button_next";
            this.button_next.Size = new System.Drawing.Size(75, 23);
            this.button_next.State = MyButtonState.Normal;
            this.button_next.TabIndex = 13;
            this.button_next.Text = "下一步";
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new EventHandler(this.button_next_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mainPanel.Controls.Add(this.panel7);
            this.mainPanel.Controls.Add(this.panel2);
            this.mainPanel.Controls.Add(this.panel1);
            this.mainPanel.Font = new System.Drawing.Font("SimSun", 9F);
            this.mainPanel.Location = new System.Drawing.Point(2, 34);
            this.mainPanel.Margin = new Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(897, 534);
            this.mainPanel.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.panel4);
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Controls.Add(this.panel6);
            this.panel7.Controls.Add(this.panel5);
            this.panel7.Controls.Add(this.panel3);
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 47);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(897, 430);
            this.panel7.TabIndex = 16;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.textBox_content);
            this.panel4.Controls.Add(this.textBox2);
            this.panel4.Controls.Add(this.textBox1);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(395, 64);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(484, 339);
            this.panel4.TabIndex = 30;
            // 
            // textBox_content
            // 
            this.textBox_content.AcceptsTab = true;
            this.textBox_content.Dock = DockStyle.Fill;
            this.textBox_content.Location = new System.Drawing.Point(0, 159);
            this.textBox_content.MaxLength = 0;
            this.textBox_content.Multiline = true;
            this.textBox_content.Name = "textBox_content";
            this.textBox_content.ScrollBars = ScrollBars.Both;
            this.textBox_content.Size = new System.Drawing.Size(484, 180);
            this.textBox_content.TabIndex = 14;
            this.textBox_content.WordWrap = false;
            this.textBox_content.TextChanged += new EventHandler(this.textBox_TextChanged);
            this.textBox_content.KeyDown += new KeyEventHandler(this.textBox_content_KeyDown);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.White;
            this.textBox2.BorderStyle = BorderStyle.None;
            this.textBox2.Dock = DockStyle.Top;
            this.textBox2.ForeColor = System.Drawing.Color.Gray;
            this.textBox2.Location = new System.Drawing.Point(0, 69);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(484, 90);
            this.textBox2.TabIndex = 16;
            this.textBox2.Text = resources.GetString("textBox2.Text");
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Dock = DockStyle.Top;
            this.textBox1.ForeColor = System.Drawing.Color.Gray;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(484, 69);
            this.textBox1.TabIndex = 15;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            this.textBox1.Visible = false;
            // 
            // panel8
            // 
            this.panel8.Dock = DockStyle.Right;
            this.panel8.Location = new System.Drawing.Point(879, 64);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(18, 339);
            this.panel8.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.grpSelectionTreeView);
            this.panel6.Dock = DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(18, 64);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(377, 339);
            this.panel6.TabIndex = 32;
            // 
            // grpSelectionTreeView
            // 
            this.grpSelectionTreeView.AccountId = 0L;
            this.grpSelectionTreeView.IsCollapse = false;
            this.grpSelectionTreeView.Location = new System.Drawing.Point(0, 0);
            this.grpSelectionTreeView.MyUser = null;
            this.grpSelectionTreeView.Name = "grpSelectionTreeView";
            this.grpSelectionTreeView.Size = new System.Drawing.Size(360, 339);
            this.grpSelectionTreeView.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.flpCurCount);
            this.panel5.Controls.Add(this.checkBox_ReplaceAll);
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(18, 403);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(879, 27);
            this.panel5.TabIndex = 31;
            // 
            // checkBox_ReplaceAll
            // 
            this.checkBox_ReplaceAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox_ReplaceAll.AutoSize = true;
            this.checkBox_ReplaceAll.Location = new System.Drawing.Point(16, 3);
            this.checkBox_ReplaceAll.Name = "checkBox_ReplaceAll";
            this.checkBox_ReplaceAll.Size = new System.Drawing.Size(276, 16);
            this.checkBox_ReplaceAll.TabIndex = 17;
            this.checkBox_ReplaceAll.Text = "用这些附加创意替换目标推广组内所有附加创意";
            this.checkBox_ReplaceAll.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButton_selectGroups);
            this.panel3.Controls.Add(this.radioButton_withoutGroups);
            this.panel3.Controls.Add(this.label_ExtraideaTarget);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(18, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(879, 64);
            this.panel3.TabIndex = 28;
            // 
            // radioButton_selectGroups
            // 
            this.radioButton_selectGroups.AutoSize = true;
            this.radioButton_selectGroups.Checked = true;
            this.radioButton_selectGroups.Location = new System.Drawing.Point(9, 41);
            this.radioButton_selectGroups.Name = "radioButton_selectGroups";
            this.radioButton_selectGroups.Size = new System.Drawing.Size(143, 16);
            this.radioButton_selectGroups.TabIndex = 20;
            this.radioButton_selectGroups.TabStop = true;
            this.radioButton_selectGroups.Text = "选择推广计划、推广组";
            this.radioButton_selectGroups.UseVisualStyleBackColor = true;
            this.radioButton_selectGroups.CheckedChanged += new EventHandler(this.rationButtonChanged);
            // 
            // radioButton_withoutGroups
            // 
            this.radioButton_withoutGroups.AutoSize = true;
            this.radioButton_withoutGroups.Location = new System.Drawing.Point(265, 41);
            this.radioButton_withoutGroups.Name = "radioButton_withoutGroups";
            this.radioButton_withoutGroups.Size = new System.Drawing.Size(359, 16);
            this.radioButton_withoutGroups.TabIndex = 20;
            this.radioButton_withoutGroups.Text = "输入信息包含推广计划名称（第一项）、推广组名称（第二项）";
            this.radioButton_withoutGroups.UseVisualStyleBackColor = true;
            this.radioButton_withoutGroups.CheckedChanged += new EventHandler(this.rationButtonChanged);
            // 
            // label_ExtraideaTarget
            // 
            this.label_ExtraideaTarget.AutoSize = true;
            this.label_ExtraideaTarget.Font = new System.Drawing.Font("SimSun", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_ExtraideaTarget.Location = new System.Drawing.Point(1, 14);
            this.label_ExtraideaTarget.Name = "label_ExtraideaTarget";
            this.label_ExtraideaTarget.Size = new System.Drawing.Size(103, 15);
            this.label_ExtraideaTarget.TabIndex = 17;
            this.label_ExtraideaTarget.Text = "附加创意目标";
            // 
            // panel9
            // 
            this.panel9.Dock = DockStyle.Left;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(18, 430);
            this.panel9.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label_secondstep);
            this.panel2.Controls.Add(this.label_firststep);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(897, 47);
            this.panel2.TabIndex = 15;
            // 
            // label_secondstep
            // 
            this.label_secondstep.BackColor = System.Drawing.SystemColors.Control;
            this.label_secondstep.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_secondstep.ForeColor = System.Drawing.Color.White;
            this.label_secondstep.Image = Melrorix.Windows.Properties.Resources.Second_page2;
            this.label_secondstep.Location = new System.Drawing.Point(132, 10);
            this.label_secondstep.Name = "label_secondstep";
            this.label_secondstep.Size = new System.Drawing.Size(112, 29);
            this.label_secondstep.TabIndex = 6;
            this.label_secondstep.Text = "验证数据";
            this.label_secondstep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_firststep
            // 
            this.label_firststep.BackColor = System.Drawing.Color.Transparent;
            this.label_firststep.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_firststep.ForeColor = System.Drawing.Color.White;
            this.label_firststep.Image = Melrorix.Windows.Properties.Resources.first_page;
            this.label_firststep.Location = new System.Drawing.Point(10, 10);
            this.label_firststep.Name = "label_firststep";
            this.label_firststep.Size = new System.Drawing.Size(112, 29);
            this.label_firststep.TabIndex = 5;
            this.label_firststep.Text = "输入内容";
            this.label_firststep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flpCurCount
            // 
            this.flpCurCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.flpCurCount.AutoSize = true;
            this.flpCurCount.Controls.Add(this.lbMaxCount);
            this.flpCurCount.Controls.Add(this.lbMaxCountTip);
            this.flpCurCount.Location = new System.Drawing.Point(715, 6);
            this.flpCurCount.Name = "flpCurCount";
            this.flpCurCount.Size = new System.Drawing.Size(160, 17);
            this.flpCurCount.TabIndex = 35;
            // 
            // lbMaxCount
            // 
            this.lbMaxCount.AutoSize = true;
            this.lbMaxCount.ForeColor = System.Drawing.Color.Green;
            this.lbMaxCount.Location = new System.Drawing.Point(3, 0);
            this.lbMaxCount.Name = "lbMaxCount";
            this.lbMaxCount.Size = new System.Drawing.Size(23, 12);
            this.lbMaxCount.TabIndex = 31;
            this.lbMaxCount.Text = "0/0";
            // 
            // lbMaxCountTip
            // 
            this.lbMaxCountTip.AutoSize = true;
            this.lbMaxCountTip.Location = new System.Drawing.Point(32, 0);
            this.lbMaxCountTip.Name = "lbMaxCountTip";
            this.lbMaxCountTip.Size = new System.Drawing.Size(125, 12);
            this.lbMaxCountTip.TabIndex = 34;
            this.lbMaxCountTip.Text = "（每次最多添加{}条）";
            // 
            // MyExtraideaAdds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(903, 575);
            this.CloseButton = true;
            this.Controls.Add(this.mainPanel);
            this.HeaderText = "添加或更新多个创意";
            this.Icon = Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyExtraideaAdds";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加或更新多个创意";
            this.Load += new EventHandler(this.MyExtraideaAdds_Load);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.flpCurCount.ResumeLayout(false);
            this.flpCurCount.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
