/*
 * A user control that gathers keyword lines and turns them into ModelKeywordChecking entries
 * carrying plan and group names and, where they can be resolved, their uuids. Two radio buttons
 * choose the mode. In one mode every line is a bare keyword attached to the plan and group
 * selected in the combo boxes. In the other, each line names its own plan and group, and KeyWords
 * resolves those names with two batch lookups against the store identified by aDbkey. On load the
 * plan combo is filled with a placeholder at index 0, and each plan change refills the group combo
 * the same way; both try to preselect BPlan.CurrentPlan and BGroup.CurrentGroup. Every text change
 * raises NextEvent so the host can enable its next step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl;
using Melrorix.Present;
using Melrorix.Windows.MyClass;
using Melrorix.Language;
using RENNOTIA.Common;
using RENNOTIA.Bll;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// Wizard step for entering keywords to delete. A line is either a bare keyword for the plan
    /// and group chosen in the combo boxes, or "plan,group,keyword" split on ASCII comma,
    /// full-width comma or tab.
    /// </summary>
    public class MyKeyWordDeletes1 : UserControl
    {
        /// <summary>
        /// Both presenters are created once in the constructor and reused each time a combo box is
        /// refilled.
        /// </summary>
        PlanPresenter _planPresenter;
        GroupPresenter _groupPresenter;
        /// <summary>
        /// Passed to every BPlan and BGroup call in this control; it is set once in the constructor
        /// and never changed afterwards.
        /// </summary>
        DBKey aDbkey;

        private IContainer components = null;
        private Panel panel2;
        private Label Lbl_GroupTraget;
        private Panel panel1;
        private Label label_second;
        private Label label_first;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Panel panel3;
        private Label Lbl_PromotionGroup;
        private RadioButton Rb_Contain_Plan_Group;
        private RadioButton RB_PromotionPlan;
        private MyComboBox comboBox_groups;
        private MyComboBox comboBox_plan;
        private Label Lbl_PromotionGroupTarget;
        private Panel panel4;
        private Label label_Example;
        private Label label_message2;
        private Label label_message1;
        public MyBaseTextBox textBox_content;

        public MyKeyWordDeletes1()
        {
            // This must run before LanguageUpdate, because LanguageUpdate writes to labels that
            // InitializeComponent creates.
            InitializeComponent();

            _planPresenter = new PlanPresenter();
            _groupPresenter = new GroupPresenter();
            // InitializeComponent sets RB_PromotionPlan.Checked before it attaches the
            // CheckedChanged handler, so that handler never runs at construction; this call is
            // what puts the default-mode texts in place.
            LanguageUpdate();
            // The local Sqlite store is keyed by the current user's account id, so a logged-in
            // user must exist before this control is built.
            aDbkey = new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };

        }


        /// <summary>
        /// True when every line is a bare keyword for the plan and group picked in the combo boxes.
        /// </summary>
        public bool Promotion
        {
            get { return RB_PromotionPlan.Checked; }
        }
        /// <summary>
        /// 获取输入的关键词信息
        /// </summary>
        public List<ModelKeywordChecking> KeyWords
        {
            // A new list is built on every read, and the store is queried on every read too. For
            // example, the lines "PlanA,Group1,flowers" and "PlanA，Group2<tab>cars" give planNames
            // {PlanA} and groupNames {Group1, Group2}, and then two entries in input order.
            get
            {
                List<ModelKeywordChecking> list = new List<ModelKeywordChecking>();
                // Whitespace-only input yields an empty list.
                if (!string.IsNullOrEmpty(textBox_content.Text.Trim()))
                {
                    string[] lines = textBox_content.Lines;
                    // The sets remove repeated names, so each name is sent to the batch lookups
                    // only once.
                    HashSet<string> planNames = new HashSet<string>();
                    HashSet<string> groupNames = new HashSet<string>();
                    for (int i = 0; i < lines.Length; i++)
                    {
                        // The trimmed line is used only for the empty test. Fields are split from
                        // the untrimmed line, so spaces around a field stay part of the name that
                        // is looked up.
                        string line = lines[i].Trim();
                        if(string.IsNullOrEmpty(line))
                            continue;

                        // In combo-box mode no names are collected, so the lookups below run with
                        // empty name arrays.
                        if (RB_PromotionPlan.Checked) break;

                        // Split always returns at least one element, so the first field is always
                        // taken as a plan name.
                        string[] termName = lines[i].Split(',', '，', '\t');
                        if (termName.Length > 0)
                            planNames.Add(termName[0]);
                        if (termName.Length > 1)
                            groupNames.Add(termName[1]);
                    }

                    // All plan names are resolved in one batch, and the result is keyed by plan
                    // name.
                    Dictionary<string, MPlan> plans = BPlan.GetPlansByNames(aDbkey, new List<string>(planNames).ToArray());
                    // Gathers the uuids of the plans that were actually found; these limit the
                    // group lookup below.
                    var planuuids = new List<string>();
                    foreach (var item in plans.Keys)
                    {
                        planuuids.Add(plans[item].Planuuid);
                    }

                    // Only groups under the plans found are fetched. Each group name maps to a
                    // list because the same name can exist under several plans.
                    var groups = BGroup.GetGroupsByNames(aDbkey, new List<string>(groupNames).ToArray(), planuuids.ToArray());

                    // A second pass over the same lines, so the output keeps input order and has
                    // exactly one entry per non-empty line.
                    for (int i = 0; i < lines.Length; i++)
                    {
                        string line = lines[i].Trim();
                        if (string.IsNullOrEmpty(line))
                            continue;

                        // Every non-empty line adds an entry, even when its plan or group is not
                        // found; a uuid that cannot be resolved is simply not assigned.
                        ModelKeywordChecking key = new ModelKeywordChecking();
                        if (RB_PromotionPlan.Checked)
                        {
                            // The whole trimmed line becomes the keyword, so in this mode a line
                            // containing commas or tabs is still one keyword.
                            key.Keyword = line;
                            // When the placeholder is selected, the uuid taken here is empty;
                            // IsAvailable reports whether a real plan and group are chosen.
                            key.PlanUuid = MyTools.MyToString(comboBox_plan.SelectedValue);
                            key.PlanName = comboBox_plan.Text;
                            key.GroupUuid = MyTools.MyToString(comboBox_groups.SelectedValue);
                            key.GroupName = comboBox_groups.Text;
                        }
                        else
                        {
                            // Fields after the third are ignored; for example,
                            // "PlanA,Group1,flowers,extra" gives the keyword "flowers".
                            string[] cell = lines[i].Split(',', '，', '\t');
                            if (cell.Length > 0)
                                key.PlanName = cell[0];
                            if (cell.Length > 1)
                                key.GroupName = cell[1];
                            // With fewer than three fields Keyword is not assigned.
                            if (cell.Length > 2)
                                key.Keyword = cell[2];

                            // cell[0] always exists, so this key is never null. If the plan is not
                            // found, both uuids stay unset even when a group with that name
                            // exists.
                            if (plans.ContainsKey(key.PlanName))
                            {
                                key.PlanUuid = plans[key.PlanName].Planuuid;
                                // GroupName stays null when the line has only one field. The null
                                // check keeps ContainsKey from receiving a null key.
                                if (key.GroupName != null && groups.ContainsKey(key.GroupName))
                                {
                                    var g = groups[key.GroupName];
                                    if (g != null && g.Count > 0)
                                    {
                                        // The group must belong to the plan named on the same
                                        // line, not just share its name.
                                        var group = g.Find(p => p.Planuuid == key.PlanUuid);
                                        if (group != null)
                                            key.GroupUuid = group.Groupuuid;

                                    }
                                }
                            }
                        }

                        list.Add(key);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// True only when both combo boxes hold a real plan and a real group rather than the
        /// placeholder.
        /// </summary>
        public bool IsAvailable
        {
            get
            {
                // Index 0 is the placeholder added at load and -1 means no selection; both count
                // as nothing chosen.
                if (comboBox_plan.SelectedIndex <= 0)
                {
                    return false;
                }

                if (comboBox_groups.SelectedIndex <= 0)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Sets the texts for the combo-box mode; the two CheckedChanged handlers swap the message
        /// and example texts when the mode changes.
        /// </summary>
        private void LanguageUpdate()
        {
            label_first.Text = AppLanguage.MyKeyWordDeletes1_Label_first;
            label_second.Text = AppLanguage.MyKeyWordDeletes1_Label_second;
            Lbl_PromotionGroup.Text = AppLanguage.MyKeyWordDeletes1_Label_PromotionGroup;
            label_message1.Text = AppLanguage.MyKeyWordDeletes1_Label_Message1_1;
            label_message2.Text = AppLanguage.MyKeyWordDeletes1_Label_Format1;
            label_Example.Text = AppLanguage.MyKeyWordDeletes1_Label_Example1;
            RB_PromotionPlan.Text = AppLanguage.MyKeyWordDeletes1_RadioButton_PromotionPlan;
        }

        /// <summary>
        /// Wired to the Load event. With no logged-in user it returns early and both combo boxes
        /// stay empty.
        /// </summary>
        private void MyKeyWordAdds1_Load(object sender, EventArgs e)
        {
            if (BUser.CurrentUser == null)
                return;
            // Fetches the plans for the current user's uuid, using the account-keyed store.
            List<MPlan> listPlan = BPlan.GetPlanByAccountuuid(aDbkey,BUser.CurrentUser.Useruuid);
            //在列表最前插入一个虚拟的推广计划项，中文提示：请选择一个推广计划，同时显示在下拉框中
            MPlan _mplan = new MPlan();
            // The placeholder has an empty uuid, and the lookup below skips empty uuids, so it is
            // never matched as the current plan.
            _mplan.CpcPlanName = "请选择一个推广计划";
            _mplan.CpcPlanId = 0;
            _mplan.Planuuid = string.Empty;
            listPlan.Insert(0, _mplan);

            // The presenter binds the list, placeholder first, to comboBox_plan.
            _planPresenter.ShowPlan(listPlan).ShowDropDownView(comboBox_plan);
            if (BPlan.CurrentPlan != null)
            {
                // The Exists check guards the assignment below, since FindIndex returns -1 when
                // nothing matches.
                if (listPlan.Exists(mplan => !string.IsNullOrEmpty(mplan.Planuuid) ? mplan.Planuuid.Equals(BPlan.CurrentPlan.Planuuid) : false))
                {
                    // Changing SelectedIndex raises SelectedIndexChanged, which loads this plan's
                    // groups.
                    comboBox_plan.SelectedIndex = listPlan.FindIndex(mplan => !string.IsNullOrEmpty(mplan.Planuuid) ? mplan.Planuuid.Equals(BPlan.CurrentPlan.Planuuid) : false);
                }
            }
        }

        /// <summary>
        /// Runs on every plan change, including a change back to the placeholder. The group list is
        /// rebuilt each time, so groups from the previous plan never carry over.
        /// </summary>
        private void comboBox_plan_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (BUser.CurrentUser == null)
                return;
            // Picking the placeholder passes an empty uuid here.
            string Planuuid = comboBox_plan.SelectedValue.ToString();
            List<MGroup> listGroup = BGroup.GetGroupByPlanuuid(aDbkey, Planuuid);

            //将“请选择一个推广组”项插到列表头部
            MGroup _mgroup = new MGroup();
            _mgroup.GroupName = "请选择一个推广组";
            _mgroup.GroupID = 0;
            _mgroup.Groupuuid = string.Empty;
            // Placeholder at index 0, which IsAvailable treats as no group chosen.
            listGroup.Insert(0, _mgroup);

            // Binds the new group list, with its placeholder first, to comboBox_groups.
            _groupPresenter.ShowGroup(listGroup).ShowDropDownView(comboBox_groups);

            // The current group is preselected only if it appears among the groups just loaded for
            // this plan.
            if (BGroup.CurrentGroup != null)
             {
                if (listGroup.Exists(mgroup => !string.IsNullOrEmpty(mgroup.Groupuuid) ? mgroup.Groupuuid.Equals(BGroup.CurrentGroup.Groupuuid) : false))
                {
                    comboBox_groups.SelectedIndex = listGroup.FindIndex(mgroup => !string.IsNullOrEmpty(mgroup.Groupuuid) ? mgroup.Groupuuid.Equals(BGroup.CurrentGroup.Groupuuid) : false);
                }
             }
        }
        /// <summary>
        /// 定义委托
        /// </summary>
        public event DeleNextEvent NextEvent;

        /// <summary>
        /// Wired to TextChanged. Nothing is raised while no handler is subscribed.
        /// </summary>
        private void textBox_content_TextChanged(object sender, EventArgs e)
        {
            if (NextEvent != null)
            {
                // Next is enabled for any non-empty text, whitespace included.
                NextEventArgs ne = new NextEventArgs(textBox_content.Text.Length > 0);
                NextEvent(this, ne);
            }
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons at each switch, once for the button being
        /// unchecked and once for the button being checked. Acting only on the checked one means
        /// the texts and enabled states are set once per switch.
        /// </summary>
        private void RB_PromotionPlan_CheckedChanged(object sender, EventArgs e)
        {
            if (RB_PromotionPlan.Checked)
            {
                label_message1.Text = AppLanguage.MyKeyWordDeletes1_Label_Message1_1;
                label_message2.Text = AppLanguage.MyKeyWordDeletes1_Label_Format1;
                label_Example.Text = AppLanguage.MyKeyWordDeletes1_Label_Example1;
                comboBox_plan.Enabled = true;
                comboBox_groups.Enabled = true;
            } 
        }

        /// <summary>
        /// In this mode plan and group come from each line, so the combo boxes are disabled.
        /// </summary>
        private void Rb_Contain_Plan_Group_CheckedChanged(object sender, EventArgs e)
        {
            if (Rb_Contain_Plan_Group.Checked)
            {
                label_message1.Text = AppLanguage.MyKeyWordDeletes1_Label_Message1_2;
                label_message2.Text = AppLanguage.MyKeyWordDeletes1_Label_Format2;
                label_Example.Text = AppLanguage.MyKeyWordDeletes1_Label_Example2;
                comboBox_plan.Enabled = false;
                comboBox_groups.Enabled = false;
            } 
        }

        /// <summary>
        /// Wired to KeyDown on textBox_content, so the sender is that text box.
        /// </summary>
        private void textBox_content_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects all text in the multiline box.
            if (e.Control && e.KeyCode == Keys.A)
            {
                TextBox t = sender as TextBox;
                t.SelectAll();
            }
        }

        #region Designer
        /// <summary>
        /// Disposes the designer container and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and attaches every event handler this control uses.
        /// SuspendLayout and ResumeLayout bracket the work so layout runs once at the end instead
        /// of after each change.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.textBox_content = new Melrorix.MyControl.MyBaseTextBox();
            this.label_Example = new System.Windows.Forms.Label();
            this.label_message2 = new System.Windows.Forms.Label();
            this.label_message1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Lbl_PromotionGroup = new System.Windows.Forms.Label();
            this.Rb_Contain_Plan_Group = new System.Windows.Forms.RadioButton();
            this.RB_PromotionPlan = new System.Windows.Forms.RadioButton();
            this.comboBox_groups = new Melrorix.MyControl.MyComboBox();
            this.comboBox_plan = new Melrorix.MyControl.MyComboBox();
            this.Lbl_PromotionGroupTarget = new System.Windows.Forms.Label();
            this.Lbl_GroupTraget = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_second = new System.Windows.Forms.Label();
            this.label_first = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.Lbl_GroupTraget);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 47);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(560, 393);
            this.panel2.TabIndex = 14;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.textBox_content);
            this.panel4.Controls.Add(this.label_Example);
            this.panel4.Controls.Add(this.label_message2);
            this.panel4.Controls.Add(this.label_message1);
            this.panel4.Location = new System.Drawing.Point(30, 100);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(485, 278);
            this.panel4.TabIndex = 30;
            // 
            // textBox_content
            // 
            this.textBox_content.AcceptsTab = true;
            this.textBox_content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_content.Location = new System.Drawing.Point(0, 82);
            this.textBox_content.Multiline = true;
            this.textBox_content.Name = "textBox_content";
            this.textBox_content.Size = new System.Drawing.Size(485, 193);
            this.textBox_content.TabIndex = 33;
            this.textBox_content.TextChanged += new System.EventHandler(this.textBox_content_TextChanged);
            this.textBox_content.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_content_KeyDown);
            // 
            // label_Example
            // 
            this.label_Example.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Example.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Example.ForeColor = System.Drawing.Color.Gray;
            this.label_Example.Location = new System.Drawing.Point(0, 60);
            this.label_Example.Name = "label_Example";
            this.label_Example.Size = new System.Drawing.Size(485, 22);
            this.label_Example.TabIndex = 32;
            this.label_Example.Text = "例如:鲜花";
            this.label_Example.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_message2
            // 
            this.label_message2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_message2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_message2.ForeColor = System.Drawing.Color.Gray;
            this.label_message2.Location = new System.Drawing.Point(0, 36);
            this.label_message2.Name = "label_message2";
            this.label_message2.Size = new System.Drawing.Size(485, 24);
            this.label_message2.TabIndex = 31;
            this.label_message2.Text = "格式：关键词（必填）";
            this.label_message2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_message1
            // 
            this.label_message1.AutoSize = true;
            this.label_message1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_message1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_message1.ForeColor = System.Drawing.Color.Gray;
            this.label_message1.Location = new System.Drawing.Point(0, 0);
            this.label_message1.Name = "label_message1";
            this.label_message1.Size = new System.Drawing.Size(485, 36);
            this.label_message1.TabIndex = 30;
            this.label_message1.Text = "请按照以下格式每行输入一个关键词信息，各字段用Tab键或英文逗号隔开，也可从Excel复\r\n\r\n制并粘贴。";
            this.label_message1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.Lbl_PromotionGroup);
            this.panel3.Controls.Add(this.Rb_Contain_Plan_Group);
            this.panel3.Controls.Add(this.RB_PromotionPlan);
            this.panel3.Controls.Add(this.comboBox_groups);
            this.panel3.Controls.Add(this.comboBox_plan);
            this.panel3.Controls.Add(this.Lbl_PromotionGroupTarget);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(560, 79);
            this.panel3.TabIndex = 28;
            // 
            // Lbl_PromotionGroup
            // 
            this.Lbl_PromotionGroup.Location = new System.Drawing.Point(280, 36);
            this.Lbl_PromotionGroup.Name = "Lbl_PromotionGroup";
            this.Lbl_PromotionGroup.Size = new System.Drawing.Size(53, 12);
            this.Lbl_PromotionGroup.TabIndex = 22;
            this.Lbl_PromotionGroup.Text = "推广组：";
            this.Lbl_PromotionGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Rb_Contain_Plan_Group
            // 
            this.Rb_Contain_Plan_Group.Location = new System.Drawing.Point(30, 55);
            this.Rb_Contain_Plan_Group.Name = "Rb_Contain_Plan_Group";
            this.Rb_Contain_Plan_Group.Size = new System.Drawing.Size(359, 16);
            this.Rb_Contain_Plan_Group.TabIndex = 20;
            this.Rb_Contain_Plan_Group.Text = "输入信息包含推广计划名称（第一项）、推广组名称（第二项）";
            this.Rb_Contain_Plan_Group.UseVisualStyleBackColor = true;
            this.Rb_Contain_Plan_Group.CheckedChanged += new System.EventHandler(this.Rb_Contain_Plan_Group_CheckedChanged);
            // 
            // RB_PromotionPlan
            // 
            this.RB_PromotionPlan.Checked = true;
            this.RB_PromotionPlan.Location = new System.Drawing.Point(30, 31);
            this.RB_PromotionPlan.Name = "RB_PromotionPlan";
            this.RB_PromotionPlan.Size = new System.Drawing.Size(83, 16);
            this.RB_PromotionPlan.TabIndex = 21;
            this.RB_PromotionPlan.TabStop = true;
            this.RB_PromotionPlan.Text = "推广计划：";
            this.RB_PromotionPlan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RB_PromotionPlan.UseVisualStyleBackColor = true;
            this.RB_PromotionPlan.CheckedChanged += new System.EventHandler(this.RB_PromotionPlan_CheckedChanged);
            // 
            // comboBox_groups
            // 
            this.comboBox_groups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_groups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_groups.FormattingEnabled = true;
            this.comboBox_groups.Location = new System.Drawing.Point(336, 32);
            this.comboBox_groups.Name = "comboBox_groups";
            this.comboBox_groups.Size = new System.Drawing.Size(156, 20);
            this.comboBox_groups.TabIndex = 18;
            // 
            // comboBox_plan
            // 
            this.comboBox_plan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_plan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_plan.FormattingEnabled = true;
            this.comboBox_plan.Location = new System.Drawing.Point(116, 32);
            this.comboBox_plan.Name = "comboBox_plan";
            this.comboBox_plan.Size = new System.Drawing.Size(154, 20);
            this.comboBox_plan.TabIndex = 19;
            this.comboBox_plan.SelectedIndexChanged += new System.EventHandler(this.comboBox_plan_SelectedIndexChanged_1);
            // 
            // Lbl_PromotionGroupTarget
            // 
            this.Lbl_PromotionGroupTarget.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Lbl_PromotionGroupTarget.Location = new System.Drawing.Point(12, 8);
            this.Lbl_PromotionGroupTarget.Name = "Lbl_PromotionGroupTarget";
            this.Lbl_PromotionGroupTarget.Size = new System.Drawing.Size(87, 15);
            this.Lbl_PromotionGroupTarget.TabIndex = 17;
            this.Lbl_PromotionGroupTarget.Text = "关键词目标";
            // 
            // Lbl_GroupTraget
            // 
            this.Lbl_GroupTraget.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Lbl_GroupTraget.Location = new System.Drawing.Point(12, 81);
            this.Lbl_GroupTraget.Name = "Lbl_GroupTraget";
            this.Lbl_GroupTraget.Size = new System.Drawing.Size(87, 15);
            this.Lbl_GroupTraget.TabIndex = 9;
            this.Lbl_GroupTraget.Text = "关键词信息";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label_second);
            this.panel1.Controls.Add(this.label_first);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 47);
            this.panel1.TabIndex = 13;
            // 
            // label_second
            // 
            this.label_second.BackColor = System.Drawing.SystemColors.Control;
            this.label_second.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_second.ForeColor = System.Drawing.Color.White;
            this.label_second.Image = global::Melrorix.Windows.Properties.Resources.Second_page2;
            this.label_second.Location = new System.Drawing.Point(132, 10);
            this.label_second.Name = "label_second";
            this.label_second.Size = new System.Drawing.Size(112, 29);
            this.label_second.TabIndex = 6;
            this.label_second.Text = "验证数据";
            this.label_second.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_first
            // 
            this.label_first.BackColor = System.Drawing.Color.Transparent;
            this.label_first.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_first.ForeColor = System.Drawing.Color.White;
            this.label_first.Image = global::Melrorix.Windows.Properties.Resources.first_page;
            this.label_first.Location = new System.Drawing.Point(10, 10);
            this.label_first.Name = "label_first";
            this.label_first.Size = new System.Drawing.Size(112, 29);
            this.label_first.TabIndex = 5;
            this.label_first.Text = "输入内容";
            this.label_first.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "格式：关键词（必填），匹配方式，出价，访问URL，启用/暂停";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 482;
            // 
            // MyKeyWordDeletes1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "MyKeyWordDeletes1";
            this.Size = new System.Drawing.Size(560, 440);
            this.Load += new System.EventHandler(this.MyKeyWordAdds1_Load);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
