/*
 * A two-step dialog for adding or updating several groups under named plans. The first page
 * (myGroupAdds1) produces a MyModels with add and update lists and plan names. A checking dialog
 * may replace that set, and the second page (myGroupAdds2) shows it. The next button toggles
 * between the pages, and modelall carries the set from the next click to the finish click, so
 * finish relies on next having run first. On finish, missing plans are created, add entries become
 * new group records and update entries are loaded and marked, then the main window's group index,
 * grid count and account tree are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.Windows.MyControl;
using Melrorix.MyControl;
using RENNOTIA.Model;
using static RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Bll.ModelService;
using Melrorix.Language;

namespace Melrorix.Windows
{
    public class MyGroupAdds : MyDialogForm
    {
        /// <summary>
        /// Built once in the constructor from the current account id and passed to every BPlan,
        /// BGroup and BAccount call in this form.
        /// </summary>
        DBKey aDbkey;
        /// <summary>
        /// 上一页下一页判断，true是下一页
        /// </summary>
        bool iUpOrDown = false;
        /// <summary>
        /// Null until the first forward click of the next button; Succeed_OnCilck and the finish
        /// handler both dereference it.
        /// </summary>
        MyModels modelall;

        private System.ComponentModel.IContainer components = null;
        private Panel panel_top;
        private Panel panel_bottom;
        private MyButton Btn_Sueecccd;
        private MyButton Btn_Cancel;
        private MyButton Btn_next;
        private SplitContainer splitContainer_content;
        private MyGroupAdds1 myGroupAdds1;
        private MyGroupAdds2 myGroupAdds2;
        private Label label_line;

        /// <summary>
        /// Starts on page one with page two collapsed and the finish button hidden; page callbacks
        /// are wired here so the child controls can drive the bottom buttons.
        /// </summary>
        public MyGroupAdds()
        {
            InitializeComponent();
            splitContainer_content.Panel1Collapsed = false;
            splitContainer_content.Panel2Collapsed = true;
            myGroupAdds1.NextOnCilck = new MyGroupAdds1.EventNextOnCilck(NextOnCilck);
            myGroupAdds1.TextChanged += new EventHandler(myGroupAdds1_TextChanged);
            myGroupAdds2.Succeed_OnCilck = new MyGroupAdds2.EventSucceedOnCilck(Succeed_OnCilck);
            Btn_Sueecccd.Visible = false;
            // Requires BAccount.CurrentAccount to be set before the form is created; the key does
            // not change for the dialog's lifetime.
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BAccount.CurrentAccount.AccountID.ToString() };
        }

        /// <summary>
        /// Blocks moving on when page one reports more groups than its maximum; e.g. with
        /// MaxGroupCount 100, a count of 101 disables next while exactly 100 still allows it.
        /// </summary>
        void myGroupAdds1_TextChanged(object sender, EventArgs e)
        {
            if(myGroupAdds1.AddGroupOut>myGroupAdds1.MaxGroupCount)
            {
                Btn_next.Enabled = false;
            }
            else
            {
                Btn_next.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the localized strings into the header and the three bottom buttons.
        /// </summary>
        private void LanguageUpdate()
        {
            this.HeaderText = AppLanguage.MyGroupAdds;
            Btn_Cancel.Text = AppLanguage.System_Button_Cancel;
            Btn_next.Text = AppLanguage.System_Button_Down;
            Btn_Sueecccd.Text = AppLanguage.System_Button_Finish;
        }

        /// <summary>
        /// Lets page one set the next button directly; this and the count check in
        /// myGroupAdds1_TextChanged both write Enabled, so whichever runs last decides.
        /// </summary>
        void NextOnCilck(bool aEnabled)
        {
            Btn_next.Enabled = aEnabled;
        }

        /// <summary>
        /// Page two's callback can only change the finish button when there is something to save;
        /// with both lists empty it stays as the next click left it.
        /// </summary>
        void Succeed_OnCilck(bool aEnabled)
        {
            if (modelall.AddList.Count > 0 || modelall.UpdateList.Count > 0)
            {
                Btn_Sueecccd.Enabled = aEnabled;
            }
        }

        /// <summary>
        /// 取消按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            // The caller sees No here and OK only after a completed finish.
            this.DialogResult = DialogResult.No;
            MyTools.FormClose(this);
        }

        /// <summary>
        /// 下一步按钮单击事件。
        /// 先判断输入数据合法性，通过则添加界面数据到数据集合，并显示数据集合。
        /// 若修改为上一步，则跟下一步功能刚好相反。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_next_Click(object sender, EventArgs e)
        {
            // True means page two is showing, so this click goes back to page one and hides finish
            // again.
            if (iUpOrDown)//上一步
            {
                splitContainer_content.Panel1Collapsed = false;
                splitContainer_content.Panel2Collapsed = true;
                Btn_next.Text = AppLanguage.Btn_Down;
                iUpOrDown = false;
                Btn_Sueecccd.Visible = false;
            }
            else//下一步
            {
                splitContainer_content.Panel1Collapsed = true;
                splitContainer_content.Panel2Collapsed = false;
                //显示合法数据
                modelall = myGroupAdds1.GetModels();
                MyGroupAddsChecking aMyGroupAddsChecking = new MyGroupAddsChecking(modelall);
                // Any result other than OK from the checking dialog keeps the unchecked set from
                // page one.
                if (aMyGroupAddsChecking.ShowDialog(this) == DialogResult.OK)
                {
                    modelall = aMyGroupAddsChecking.Models;
                }
                this.Show();
                myGroupAdds2.SetModels(modelall);
                Btn_next.Text = AppLanguage.Btn_Up;
                iUpOrDown = true;
                Btn_Sueecccd.Visible = true;
                // Nothing to add or update, so finish is disabled; this handler never sets it back
                // to enabled.
                if (modelall.AddList.Count == 0 && modelall.UpdateList.Count == 0)
                {
                    Btn_Sueecccd.Enabled = false;
                }
                Btn_Sueecccd.Visible = true;
            }
        }

        private void MyGroupAdds_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// 完成按钮单击事件。
        /// 获取数据集合并提交到界面。完成按钮只有在开启界面后启动。
        /// 获取集合数据为：将界面数据加入到数据集合里，然后获取数据集合数据。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_sueecccd_Click(object sender, EventArgs e)
        {
            // Without a current user the click does nothing and the dialog stays open.
            if (BUser.CurrentUser == null) { return; }

            List<MGroup> tAddGroup = new List<MGroup>();
            List<MGroup> tUpdateGroup = new List<MGroup>();

            List<MPlan> tGetPlans = new List<MPlan>();
            MPlan tMplan = new MPlan();

            // Plans must exist before groups are built, because the group loops below resolve
            // missing plan uuids by name and rely on plans inserted here.
            foreach (string aMPlanName in modelall.PlanNames)
            {
                tMplan = new MPlan();
                // Only the first match by name is used.
                tGetPlans = BPlan.GetPlansByName(aDbkey, new[] { aMPlanName });
                if (tGetPlans != null && tGetPlans.Count > 0)
                {
                    tMplan = tGetPlans[0];
                }
                else
                {
                    // A plan not found by name is created locally with zero ids, budget and price,
                    // tagged Add, and inserted at once.
                    tMplan.AccountID = BUser.CurrentUser.AccountID;
                    MAccount aaccount = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
                    tMplan.Accountuuid = aaccount.Accountuuid;
                    tMplan.CpcPlanId = 0;
                    tMplan.CpcPlanName = aMPlanName;
                    tMplan.Budget = 0;
                    tMplan.JoinUnion = true;
                    tMplan.UntionPrice = 0;
                    tMplan.Tag = OnlineType.Add;
                    tMplan.Status = StatusAll.None;
                    tMplan.CreateTime = DateTime.Now;
                    tMplan.UpdateTime = DateTime.Now;
                    // A name clash found here only marks LocalState; the plan is still inserted.
                    if (BPlan.GetSameNamePlans(aDbkey, tMplan).Count > 0)
                    {
                        tMplan.LocalState = ErrorCode.PlanNameRepeat;
                    }
                    else
                    {
                        tMplan.LocalState = ErrorCode.Succeed;
                    }
                    // A new plan inherits the account's regions when it has none, and gets an
                    // empty schedule rather than GetScheduleType's full week.
                    if (tMplan.Regions == null&&aaccount!=null) { tMplan.Regions = aaccount.Regions; }
                    if (tMplan.Schedule == null) { tMplan.Schedule = new List<MPlan.MSchedule>(); }
                    tMplan.Planuuid = BPlan.NewUUID(aDbkey);
                    BPlan.Insert(aDbkey, tMplan);
                    // After several new plans, CurrentPlan ends as the last one created.
                    BPlan.CurrentPlan = tMplan;
                }
            }

            // Uuid lists for the tree refresh, each kept free of duplicates by the Contains
            // checks.
            List<String> tAddNodePlanUuids = new List<string>();
            List<String> tUpdateNodePlanUuids = new List<string>();
            List<String> tUpdateNodeGroupUuids = new List<string>();
            //add
            foreach (MyModel aModel in modelall.AddList)//将集合数据增加到数据库中
            {
                // An entry without a plan uuid takes the first plan with its name; if none is
                // found the uuid stays empty.
                if (string.IsNullOrEmpty(aModel.Planuuid))
                {
                    tGetPlans = BPlan.GetPlansByName(aDbkey, new[] { aModel.PlanName });
                    if (tGetPlans != null && tGetPlans.Count > 0)
                    {
                        aModel.Planuuid = tGetPlans[0].Planuuid;
                        aModel.PlanId = tGetPlans[0].CpcPlanId;
                    }

                }
                MGroup aMGroup = new MGroup();

                // Every added group gets a fresh uuid, Tag Add and LocalState Succeed; unlike
                // updates, no GroupValue.Validate call is made here.
                aMGroup.Groupuuid = BGroup.NewUUID(aDbkey);
                aMGroup.Planuuid = aModel.Planuuid;
                aMGroup.CpcPlanId = aModel.PlanId;
                aMGroup.GroupName = aModel.GroupName;
                aMGroup.MaxPrice = aModel.Price;
                aMGroup.Pause = aModel.Pause;
                aMGroup.CpcPlanId = aModel.PlanId;
                aMGroup.Status = StatusAll.None;
                aMGroup.LocalState = ErrorCode.Succeed;
                aMGroup.Tag = OnlineType.Add;
                aMGroup.CreateTime = DateTime.Now;
                aMGroup.UpdateTime = DateTime.Now;
                // The repeat tag is derived from the plan uuid and group name.
                aMGroup.RepeatTag = GroupValue.GetGroupRepeatTag(aModel.Planuuid, aModel.GroupName);
                tAddGroup.Add(aMGroup);
                if (!tAddNodePlanUuids.Contains(aMGroup.Planuuid)) { tAddNodePlanUuids.Add(aMGroup.Planuuid); }
            }

            foreach (MyModel aModel in modelall.UpdateList)
            {
                if (string.IsNullOrEmpty(aModel.Planuuid))
                {
                    tGetPlans = BPlan.GetPlansByName(aDbkey, new[] { aModel.PlanName });
                    if (tGetPlans != null && tGetPlans.Count > 0)
                    {
                        aModel.Planuuid = tGetPlans[0].Planuuid;
                        aModel.PlanId = tGetPlans[0].CpcPlanId;
                    }

                }
                // Updates start from the stored group and overwrite only name, price and pause.
                MGroup aMGroup = BGroup.GetGroupByID(aDbkey, aModel.Groupuuid);
                aMGroup.GroupName = aModel.GroupName;
                aMGroup.MaxPrice = aModel.Price;
                aMGroup.Pause = aModel.Pause;
                aMGroup.Groupuuid = aModel.Groupuuid;
                // Column tags compare against the backup values; e.g. MaxPriceBackup 1.5 and new
                // price 2.0 gives Changed, while an unchanged 1.5 gives UnChanged.
                if (aMGroup.MaxPriceBackup.Equals(aMGroup.MaxPrice))
                {
                    aMGroup.MaxPriceTag = ColumnState.UnChanged;
                }
                else
                {
                    aMGroup.MaxPriceTag = ColumnState.Changed;
                }
                if (aMGroup.PauseBackup.Equals(aMGroup.Pause))
                {
                    aMGroup.PauseTag = ColumnState.UnChanged;
                }
                else
                {
                    aMGroup.PauseTag = ColumnState.Changed;
                }
                // A group still pending as Add keeps that tag instead of becoming Update.
                if (aMGroup.Tag != OnlineType.Add)
                {
                    aMGroup.Tag = OnlineType.Update;
                }

                // Only a failing result overwrites LocalState; a success leaves the earlier state
                // in place.
                ErrorCode aErrorCode = GroupValue.Validate(aMGroup);
                if (aErrorCode != ErrorCode.Succeed)
                {
                    aMGroup.LocalState = aErrorCode;
                }
                BGroup.bindingDataKey.Remove(aMGroup.Groupuuid);

                tUpdateGroup.Add(aMGroup);
                if (!tUpdateNodeGroupUuids.Contains(aMGroup.Groupuuid)) { tUpdateNodeGroupUuids.Add(aMGroup.Groupuuid); }
                if (!tUpdateNodePlanUuids.Contains(aMGroup.Planuuid)) { tUpdateNodePlanUuids.Add(aMGroup.Planuuid); }
            }

            // All additions go in one insert call, then all changes in one update call.
            BGroup.Insert(aDbkey, tAddGroup, null);
            BGroup.Update(aDbkey, tUpdateGroup, null);

            //修改主窗口数据
            //界面数据增加到主控页面的注意事项：
            //1、由于是增加了多个推广组，所以在把数据添加进入索引的时候，要插入到List的最前面，
            //2、但是索引和界面的推广组并不是一样的，索引记录的是操作后的所有的推广组，而界面记录的只是用户选择的计划下的cpc推广组，暂时从索引第一个开始判断。
            if (tAddGroup.Count>0 && BGroup.groupIndexList != null)
            {
                #region 增加界面数据
                // Each insert at index 0 reverses the order; adding A, B, C leaves the index
                // starting C, B, A.
                foreach (MGroup aGroup in tAddGroup)
                {
                    BGroup.groupIndexList.Insert(0, aGroup.Groupuuid); 
                }
                // The count refresh is marshalled to the grid's thread and skipped if its handle
                // does not exist yet.
                if(MyApplication.C_Group.myDGV_group.IsHandleCreated)
                {
                    MyApplication.C_Group.myDGV_group.Invoke(new MyDelegate(delegate() { MyApplication.C_Group.SetDisplayDataCount(); }));
                }
                #endregion
            }

            // Tree refresh: plan nodes are appended under the account, group nodes under the plans
            // that received additions, and updated group nodes are refreshed.
            MAccount aMAccount = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
            MyApplication.C_Account.NodesPlanAppend(aDbkey, aMAccount.Accountuuid, tAddNodePlanUuids);
            MyApplication.C_Account.NodesGroupAppend(aDbkey, BUser.CurrentUser.Useruuid, tAddNodePlanUuids);
            MyApplication.C_Account.NodesGroupUpdate(aDbkey, BUser.CurrentUser.Useruuid, tUpdateNodeGroupUuids);

            MyApplication.C_Account.SelectNode();
            MyApplication.C_Account.ExpendLeftPlan();

            // OK tells the caller that data was written.
            this.DialogResult = DialogResult.OK;
            MyTools.FormClose(this);
        }

        /// <summary>
        /// 返回一周每天全天的投放时段
        /// </summary>
        /// <returns></returns>
        public List<MPlan.MSchedule> GetScheduleType()
        {
            // One entry per weekday 1 to 7, each covering hours 0 to 24, seven entries in all.
            List<MPlan.MSchedule> aList = new List<MPlan.MSchedule>();
            for (int aWeekday = 1;  aWeekday <= 7; aWeekday++)
            {
                MPlan.MSchedule aMSchedule = null;
                aMSchedule = new MPlan.MSchedule();
                aMSchedule.WeekDay = aWeekday;
                aMSchedule.StartHour = 0;
                aMSchedule.EndHour = 24;
                aList.Add(aMSchedule);
            }
            return aList;
        }

        /// <summary>
        /// Standard designer disposal of the components container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Page one sits in the split container's first panel and page two in the second; the
        /// collapse flags set elsewhere show one at a time. Next starts disabled until page one
        /// enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_top = new Panel();
            this.splitContainer_content = new SplitContainer();
            this.myGroupAdds1 = new MyGroupAdds1();
            this.myGroupAdds2 = new MyGroupAdds2();
            this.panel_bottom = new Panel();
            this.label_line = new Label();
            this.Btn_Sueecccd = new MyButton();
            this.Btn_Cancel = new MyButton();
            this.Btn_next = new MyButton();
            this.panel_top.SuspendLayout();
            this.splitContainer_content.Panel1.SuspendLayout();
            this.splitContainer_content.Panel2.SuspendLayout();
            this.splitContainer_content.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.splitContainer_content);
            this.panel_top.Location = new Point(1, 34);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(440, 498);
            this.panel_top.TabIndex = 0;
            // 
            // splitContainer_content
            // 
            this.splitContainer_content.Dock = DockStyle.Fill;
            this.splitContainer_content.Location = new Point(0, 0);
            this.splitContainer_content.Name = "splitContainer_content";
            this.splitContainer_content.Orientation = Orientation.Horizontal;
            this.splitContainer_content.Panel1.Controls.Add(this.myGroupAdds1);
            this.splitContainer_content.Panel2.Controls.Add(this.myGroupAdds2);
            this.splitContainer_content.Size = new Size(440, 498);
            this.splitContainer_content.SplitterDistance = 232;
            this.splitContainer_content.TabIndex = 0;
            // 
            // myGroupAdds1
            // 
            this.myGroupAdds1.BackColor = Color.Transparent;
            this.myGroupAdds1.Dock = DockStyle.Fill;
            this.myGroupAdds1.Location = new Point(0, 0);
            this.myGroupAdds1.Name = "myGroupAdds1";
            this.myGroupAdds1.Size = new Size(440, 232);
            this.myGroupAdds1.TabIndex = 0;
            // 
            // myGroupAdds2
            // 
            this.myGroupAdds2.BackColor = Color.Transparent;
            this.myGroupAdds2.Dock = DockStyle.Fill;
            this.myGroupAdds2.Location = new Point(0, 0);
            this.myGroupAdds2.Name = "myGroupAdds2";
            this.myGroupAdds2.Size = new Size(440, 262);
            this.myGroupAdds2.TabIndex = 0;
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.label_line);
            this.panel_bottom.Controls.Add(this.Btn_Sueecccd);
            this.panel_bottom.Controls.Add(this.Btn_Cancel);
            this.panel_bottom.Controls.Add(this.Btn_next);
            this.panel_bottom.Location = new Point(1, 537);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new Size(440, 60);
            this.panel_bottom.TabIndex = 1;
            // 
            // label_line
            // 
            this.label_line.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label_line.BackColor = Color.FromArgb(207, 218, 225);
            this.label_line.Location = new Point(14, 6);
            this.label_line.Name = "label_line";
            this.label_line.Size = new Size(413, 1);
            this.label_line.TabIndex = 19;
            // 
            // Btn_Sueecccd
            // 
            this.Btn_Sueecccd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Btn_Sueecccd.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.Btn_Sueecccd.BorderColor = Color.FromArgb(172, 200, 221);
            this.Btn_Sueecccd.Cursor = Cursors.Hand;
            this.Btn_Sueecccd.Location = new Point(264, 16);
            this.Btn_Sueecccd.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.Btn_Sueecccd.Name = "Btn_Sueecccd";
            this.Btn_Sueecccd.Size = new Size(75, 23);
            this.Btn_Sueecccd.State = MyButtonState.Normal;
            this.Btn_Sueecccd.TabIndex = 15;
            this.Btn_Sueecccd.Text = "完 成";
            this.Btn_Sueecccd.UseVisualStyleBackColor = true;
            this.Btn_Sueecccd.Visible = false;
            this.Btn_Sueecccd.Click += new EventHandler(this.button_sueecccd_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Btn_Cancel.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.Btn_Cancel.BorderColor = Color.FromArgb(172, 200, 221);
            this.Btn_Cancel.Cursor = Cursors.Hand;
            this.Btn_Cancel.Location = new Point(183, 16);
            this.Btn_Cancel.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new Size(75, 23);
            this.Btn_Cancel.State = MyButtonState.Normal;
            this.Btn_Cancel.TabIndex = 16;
            this.Btn_Cancel.Text = "取 消";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new EventHandler(this.button_cancel_Click);
            // 
            // Btn_next
            // 
            this.Btn_next.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Btn_next.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.Btn_next.BorderColor = Color.FromArgb(172, 200, 221);
            this.Btn_next.Cursor = Cursors.Hand;
            this.Btn_next.Enabled = false;
            this.Btn_next.Location = new Point(102, 16);
            this.Btn_next.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.Btn_next.Name = "Btn_next";
            this.Btn_next.Size = new Size(75, 23);
            this.Btn_next.State = MyButtonState.Normal;
            this.Btn_next.TabIndex = 13;
            this.Btn_next.Text = "下一步";
            this.Btn_next.UseVisualStyleBackColor = true;
            this.Btn_next.Click += new EventHandler(this.button_next_Click);
            // 
            // MyGroupAdds
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(442, 600);
            this.CloseButton = true;
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.panel_bottom);
            this.HeaderText = "添加或更新多个推广组";
            this.Icon = Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyGroupAdds";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加或更新多个推广组";
            this.FormClosed += new FormClosedEventHandler(this.MyGroupAdds_FormClosed);
            this.Controls.SetChildIndex(this.panel_bottom, 0);
            this.Controls.SetChildIndex(this.panel_top, 0);
            this.panel_top.ResumeLayout(false);
            this.splitContainer_content.Panel1.ResumeLayout(false);
            this.splitContainer_content.Panel2.ResumeLayout(false);
            this.splitContainer_content.ResumeLayout(false);
            this.panel_bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The constructor creates all four lists, so none is null on a new instance.
        /// </summary>
        public class MyModels
        {
            public MyModels()
            {
                AddList = new List<MyModel>();
                UpdateList = new List<MyModel>();
                Errors = new List<MyModel>();
                PlanNames = new List<string>();
            }
            public List<string> PlanNames { get; set; }
            public List<MyModel> AddList { get; set; }
            public List<MyModel> UpdateList { get; set; }
            public List<MyModel> Errors { get; set; }
        }

        /// <summary>
        /// One row to add or update, with its own validation in Viladate.
        /// </summary>
        public class MyModel
        {
            /// <summary>
            /// Inclusive length limits for plan names (characters) and group names
            /// (MyValidata.StrLength).
            /// </summary>
            private int iplanlengthmin = 1;
            private int iplanlengthmax = 36;
            private int igrouplengthmin = 1;
            private int igrouplengthmax = 30;

            public string Planuuid { get; set; }
            public long PlanId { get; set; }

            public string PlanName { get; set; }
            public string Groupuuid { get; set; }
            public string GroupName { get; set; }
            public bool Pause { get; set; }

            public double Price { get; set; }
            public bool IsTrue { get; set; }

            /// <summary>
            /// Display text for the pause flag, taken from AppSetting.
            /// </summary>
            public string PauseStr
            {
                get
                {
                    return !Pause ? AppSetting.GroupPauseFalseString : AppSetting.GroupPauseTrueString;
                }
            }

            public bool IsUpdate { get; set; }
            /// <summary>
            /// The first failed check from the latest Viladate call, or Succeed.
            /// </summary>
            public Error ErrorType { get; set; }

            /// <summary>
            /// 错误类型
            /// </summary>
            public enum Error
            {
                /// <summary>
                /// 无错误，成功
                /// </summary>
                Succeed,
                /// <summary>
                /// 计划为空
                /// </summary>
                PlanIsNull,
                /// <summary>
                /// 计划长度不正确，输入时会屏蔽
                /// </summary>
                PlanLengthError,
                /// <summary>
                /// 推广组名为空
                /// </summary>
                GroupIsNull,
                /// <summary>
                /// 推广组长度不正确，输入时会屏蔽
                /// </summary>
                GroupLengthError,
                /// <summary>
                /// 推广组已存在
                /// </summary>
                GroupExists,
                /// <summary>
                /// 出价不为数字或不为正数
                /// </summary>
                PriceError

            }

            /// <summary>
            /// Resets to success, then stops at the first failure in this order: plan empty, plan
            /// length, group empty, group length, price.
            /// </summary>
            public void Viladate()
            {
                IsTrue = true;

                ErrorType = Error.Succeed;

                #region 判断计划错误
                if (string.IsNullOrEmpty(PlanName))
                {
                    IsTrue = false;
                    ErrorType = Error.PlanIsNull;
                    return;
                }
                // Uses the string's character count; a 37-character plan name gives
                // PlanLengthError.
                if (PlanName.Length < iplanlengthmin || PlanName.Length > iplanlengthmax)
                {
                    IsTrue = false;
                    ErrorType = Error.PlanLengthError;
                    return;
                }
                #endregion

                #region 判断推广组错误
                if (string.IsNullOrEmpty(GroupName)) { IsTrue = false; ErrorType = Error.GroupIsNull; return; }
                if (MyValidata.StrLength(GroupName) < igrouplengthmin || MyValidata.StrLength(GroupName) > igrouplengthmax) { IsTrue = false; ErrorType = Error.GroupLengthError; return; }
                // Price must be above 0 and at most 999.99; 0 and 1000 fail, 999.99 passes. As the
                // last check, it needs no return.
                if (Price <= 0 || Price > 999.99) { IsTrue = false; ErrorType = Error.PriceError; }
                #endregion
            }
        }
    }
}
