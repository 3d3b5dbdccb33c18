/*
 * Shows a fixed-size dialog that saves a set of keyword groupings into one account's plans and
 * groups, creating any plan or group that does not exist yet. The caller fills list (through
 * SetList) before the form loads, because Load builds one row per grouping from it and fills the
 * account combo. aDbkey is shared by every data call, and its Key follows the account combo. On
 * save, the current user is first switched to the chosen account's user. Then either SetSamePlan
 * (the top plan and group combos) or DifferentPlan (each row's own choice) creates records,
 * inserts keywords through AddKeyword, runs repeat-tag validation and appends the new nodes to the
 * account tree.
 */
using System;
using Melrorix.MyControl;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.Bll;
using Melrorix.Present;
using Melrorix.Windows.MyControl.Group.Model;
using Melrorix.Windows.MyControl.Group;
using static RENNOTIA.Model.MelrorixEnum;
using Melrorix.Windows.MyControl.KeywordGroup;
using Melrorix.Language;

namespace Melrorix.Windows
{
    public class KeywordGroup2 : Melrorix.MyControl.MyDialogForm
    {
        /// <summary>
        /// Database key passed to every BPlan, BGroup, BKeyWord and BAccount call in this form; its
        /// Key holds the account id as a string.
        /// </summary>
        DBKey aDbkey;
        /// <summary>
        /// Id given to the placeholder group entry and compared with a row's plan and group ids to
        /// mean "create new".
        /// </summary>
        long index_none = -1;
        /// <summary>
        /// Repeat tags of every keyword inserted by AddKeyword, sent to BKeyWord.DataValidation
        /// after each grouping is handled.
        /// </summary>
        HashSet<string> bRepTags = new HashSet<string>();
        /// <summary>
        /// Uuids of every group that received a keyword, sent together with bRepTags to
        /// BKeyWord.DataValidation.
        /// </summary>
        HashSet<string> groupuuids = new HashSet<string>();
        public MyGroupKeyword1 KeyGroup1 = new MyGroupKeyword1();
        private PlanPresenter _planPresenter;
        private GroupPresenter _groupPresenter;
        /// <summary>
        /// Keyword groupings to save. AddGroupKeyItems reads this list on Load and reverses it in
        /// place, and SetSamePlan walks it in that reversed order.
        /// </summary>
        public List<GKWord> list = new List<GKWord>();
        bool iscreate = false;
        /// <summary>
        /// Number given to the next row built by AddMethod; AddGroupKeyItems sets it and counts it
        /// down.
        /// </summary>
        private int ControlIndex;
        /// <summary>
        /// InitializeComponent must run before LanguageUpdate, because LanguageUpdate writes into
        /// the labels and buttons it creates.
        /// </summary>
        public KeywordGroup2()
        {
            InitializeComponent();
            LanguageUpdate();
            _planPresenter = new PlanPresenter();
            _groupPresenter = new GroupPresenter();
            aDbkey = new DBKey();
            aDbkey.Type = DBType.Melrorix;
            // The database key starts on the current account and is moved to the chosen account
            // when the account combo changes.
            aDbkey.Key = BUser.CurrentUser.AccountID.ToString();
        }

        /// <summary>
        /// 语言替换
        /// </summary>
        private void LanguageUpdate()
        {
            this.HeaderText = AppLanguage.KeywordGroup2_Head; 
            this.label_SelAccount.Text = AppLanguage.KeywordGroup2_Label_SelAccount; 
            this.label_MustSaveSameAccount.Text = AppLanguage.KeywordGroup2_Label_MustSaveSameAccount; 
            this.Rb_SamePlan.Text = AppLanguage.KeywordGroup2_RadioButton_SamePlan;
            this.Rb_DiffPlan.Text = AppLanguage.KeywordGroup2_RadioButton_DiffPlan;
            this.btn_Save.Text = AppLanguage.System_Button_Ok;
            this.btn_Cancel.Text = AppLanguage.System_Button_Cancel;
        }
        /// <summary>
        /// The account is selected before AddGroupKeyItems runs, so each row built by AddMethod
        /// reads the selected account id from comboBox_Account.
        /// </summary>
        private void KeywordGroup2_Load(object sender, EventArgs e)
        {
            Melrorix.Present.AccountPresenter p = new Present.AccountPresenter();
            // The presenter call returns an object whose ShowDropdownlist binds the accounts of
            // BUser.CurrentUsers to the combo.
            p.ShowAccount(BUser.CurrentUsers)
                   .ShowDropdownlist(comboBox_Account); 
            comboBox_Account.SelectedValue = BUser.CurrentUser.AccountID;
            AddGroupKeyItems();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            MyTools.FormClose(this);
        }

        /// <summary>
        /// Runs each time the selected account changes: it points aDbkey at that account, reloads
        /// the plan list and makes every existing row reload for it.
        /// </summary>
        private void comboBox_Account_SelectedValueChanged(object sender, EventArgs e)
        {
            // The group list is cleared before the plans are loaded, so no groups from the old
            // account stay in it.
            comboBox_Group.DataSource = new List<MGroup>();
            string AccountID = comboBox_Account.SelectedValue.ToString();
            // Every later data call in this form, including both save paths, now uses the chosen
            // account's database key.
            aDbkey.Key = AccountID;
            List<MPlan> listPlan = BPlan.GetPlanByAccountID(aDbkey, MyTools.MyToInt64(AccountID));
            MPlan model = new MPlan();
            model.CpcPlanId = -1;
            model.Planuuid = string.Empty;
            // The caption shown for the placeholder plan; SetSamePlan uses the combo text as the
            // new plan's name, so a plan created from this entry takes this caption.
            model.CpcPlanName = "新建推广计划_分组";
            // The placeholder plan with id -1 and empty uuid is always at index 0, and both save
            // paths treat it as "create a new plan".
            listPlan.Insert(0, model);
            // When this changes the plan combo's selected value,
            // comboBox_Plan_SelectedValueChanged refills the group combo for that plan.
            _planPresenter.ShowPlan(listPlan).ShowDropDownView(this.comboBox_Plan);
            // Only KeywordGroupItem3 rows are touched; any other control in the panel is skipped.
            foreach (Control c in panel_Container.Controls)
            {
                if (c.GetType() == typeof(KeywordGroupItem3))
                {
                    KeywordGroupItem3 l = (KeywordGroupItem3)c;
                    // Each grouping row reloads its own plan and group lists for the newly chosen
                    // account.
                    l.AccountId = MyTools.MyToInt64(comboBox_Account.SelectedValue);
                    l.Loading();
                }
            }
        }
  
        /// <summary>
        /// Refills the group combo for the selected plan. With the placeholder plan selected,
        /// Planuuid is empty, so the lookup runs with an empty uuid and the placeholder group is
        /// still added at the top.
        /// </summary>
        private void comboBox_Plan_SelectedValueChanged(object sender, EventArgs e)
        {
            // MyTools.MyToString turns the selected value into a string without a direct ToString
            // call on it.
            string Planuuid = MyTools.MyToString(comboBox_Plan.SelectedValue);
            List<MGroup> listGroup = BGroup.GetGroupByPlanuuid(aDbkey, Planuuid);
            MGroup model = new MGroup();
            model.GroupID = index_none;
            model.Groupuuid = string.Empty;
            model.GroupName = "各分组分别建为推广组";
            // The placeholder group with id -1 and empty uuid is inserted at the top of each
            // plan's group list.
            listGroup.Insert(0, model);
            _groupPresenter.ShowGroup(listGroup).ShowDropDownView(this.comboBox_Group);
        }

        /// <summary>
        /// Exposes the same list field; setting it after Load does not rebuild the rows, because
        /// only AddGroupKeyItems reads the list to build them.
        /// </summary>
        public List<GKWord> SetList
        {
            get { return list; }
            set { list = value; }
        }

        public bool IsShowCreate
        {
            get { return iscreate; }
            set { iscreate = value; }
        }

        /// <summary>
        /// The radio buttons are exclusive, so this handler runs both when Rb_DiffPlan is checked
        /// and when it is unchecked, which is when the panel is hidden again.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (Rb_DiffPlan.Checked)
            {
                this.panel_Container.Show();
                // Size is fixed by setting min and max, so the user cannot resize; the taller
                // height makes room for the per-group panel.
                SetSize(new Size(480, 460));
            }
            else
            {
                this.panel_Container.Hide();
                SetSize(new Size(480, 210)); 
            }
        }

        /// <summary>
        /// Starts in single-plan layout (short form, panel hidden) to match Rb_SamePlan, which the
        /// designer sets as checked.
        /// </summary>
        private void AddGroupKeyItems()
        {
            SetSize(new Size(480, 210));
            this.panel_Container.Hide();
            // The list is reversed in place, so the caller's list order changes too; items are
            // docked Top, so each new control sits above the previous one and the panel shows them
            // in the original order again.
            list.Reverse();
            // Index counts down from list.Count to 1 as items are added, so after the reverse the
            // first original group gets index 1.
            ControlIndex = list.Count;
            // Old rows are removed first, so calling this again does not leave duplicate rows.
            this.panel_Container.Controls.Clear();
            // Example: list A, B, C becomes C, B, A and ControlIndex starts at 3, so C gets 3, B
            // gets 2 and A gets 1; with Top docking, A ends up at the top of the panel.
            foreach (GKWord c in list)
            {
                AddMethod(c);
                ControlIndex--;
            }
        }

        /// <summary>
        /// Sets Size, MaximumSize and MinimumSize to the same value, which fixes the form at that
        /// size.
        /// </summary>
        private void SetSize(Size aSize)
        {
            this.Size = aSize;
            this.MaximumSize = aSize;
            this.MinimumSize = aSize;
        }
        /// <summary>
        /// Fires on both check and uncheck of Rb_SamePlan, so the combos follow its state either
        /// way.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // The shared plan and group selectors can be used only in single-plan mode.
            this.comboBox_Plan.Enabled = this.comboBox_Group.Enabled = this.Rb_SamePlan.Checked;
        }

        /// <summary>
        /// Builds one grouping row for the current account, labels it with the grouping's name and
        /// adds it to the panel. Top docking stacks each new row above the earlier ones.
        /// </summary>
        public void AddMethod(GKWord c)
        {
            KeywordGroupItem3 item = new KeywordGroupItem3();
            item.AccountId = MyTools.MyToInt64(this.comboBox_Account.SelectedValue);
            item.Index = ControlIndex;
            item.Label_keyword = c.GroupName;
            item.Dock = DockStyle.Top;
            // DifferentPlan later reads this grouping back from the row for the new group's name
            // and for the keywords to insert.
            item.GetGKWord = c;
            this.panel_Container.Controls.Add(item);
        }

        /// <summary>
        /// 保存到推广管家
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            //根据选择的账户切换当前账户
            string AccountId = MyTools.MyToString(comboBox_Account.SelectedValue);
            // The account's uuid is compared with the current user's Useruuid, and the current
            // user is switched to that account's user before saving.
            string Useruuid = BAccount.GetAccountByAccountId(aDbkey, MyTools.MyToInt64(AccountId)).Accountuuid;
            // The switch happens before either save path runs, because both read
            // BUser.CurrentUser.AccountID to look up the account they save under.
            if (BUser.CurrentUser == null || BUser.CurrentUser.Useruuid != Useruuid)
            {
                //切换到登录
                BUser.CurrentUser = BUser.GetModelByUseruuid(Useruuid);
            }

            #region 保存新建推广组
            // The radio choice picks the path: one plan and group from the top combos, or each
            // row's own plan and group.
            if (Rb_SamePlan.Checked == true)
            {
                //统一保存到一个推广计划
                SetSamePlan();
            }
            else
            {
                //统一保存到不同推广计划和推广组
                DifferentPlan();
            }
            #endregion

            // The message box is modal, so the form waits for it to close before the tree reload
            // and close.
            MyMessageDialog form = new MyMessageDialog(AppErrors.System_Title_Pompt, AppErrors.KeywordGroup2_ExportSuccess_Content, DialogType.WARNING);
            form.ShowDialog();
            // A short pause after the message box closes, before the account tree reloads.
            System.Threading.Thread.Sleep(20);
            MyApplication.Loading();
            // DialogResult is set before the form closes, so the caller that opened the dialog
            // sees OK after a save.
            this.DialogResult = DialogResult.OK;
            MyTools.FormClose(this);
        }

        /// <summary>
        /// 统一保存到不同推广计划和推广组
        /// </summary>
        /// <returns></returns>
        private long DifferentPlan() 
        {
            long planid = 0;
            MPlan model = null;
            MGroup group = null;
            // Distinct plan and group uuids touched by the rows, collected for the account-tree
            // update after the loop.
            List<string> nodes_planuuid = new List<string>();
            List<string> nodes_groupuuid = new List<string>();

            //查找一次账户就好
            MAccount ModelAccount = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
            // Rows are read in Controls order, which is the order they were added. Example: for
            // list A, B, C the rows are handled as C, B, A.
            foreach (Control item in panel_Container.Controls)
            {
                if (item.GetType() == typeof(KeywordGroupItem3))
                {
                    KeywordGroupItem3 aKeywordGroupItem3 = (KeywordGroupItem3)item;
                    //推广计划id
                    long aPlanId = MyTools.MyToInt64(aKeywordGroupItem3.GetComboBox_Plan_ID.CpcPlanId);
                    //推广计划uuid
                    string Planuuid = aKeywordGroupItem3.GetComboBox_Plan_ID.Planuuid;
                    //推广计划名称
                    string planname = aKeywordGroupItem3.GetComboBox_Plan_ID.CpcPlanName;
                    //查找和选择的推广计划相同的名称
                    List<MPlan> ListPlanModel = BPlan.GetPlansByName(aDbkey, new string[] { planname });
                    // model is declared outside the loop and is reset for each row, so when no plan
                    // matches the name, no plan from the previous row carries over.
                    model = null;
                    // When several stored plans share the name, the first one returned is used.
                    if (ListPlanModel != null && ListPlanModel.Count > 0) { model = ListPlanModel[0]; }

                    #region 新建推广计划
                    // A new plan is created only when the row picked the "new plan" entry (id -1)
                    // and no stored plan has that name; otherwise the plan found by name is used,
                    // even if a different existing plan was picked in the row.
                    if (aPlanId == index_none && model == null)
                    {
                        // A new plan gets CpcPlanId 0, a fresh uuid and Tag Add, and it belongs to
                        // the account looked up from the current user.
                        model = new MPlan();
                        model.AccountID = ModelAccount.AccountID;
                        model.Accountuuid = ModelAccount.Accountuuid;
                        model.CpcPlanId = 0;
                        model.Planuuid = BPlan.NewUUID(aDbkey);
                        model.CpcPlanName = planname;
                        model.JoinUnion = true;
                        model.Tag = OnlineType.Add;
                        model.CreateTime = DateTime.Now;
                        model.UpdateTime = DateTime.Now;
                        model.LocalState = ErrorCode.Succeed;
                        BPlan.Insert(aDbkey, model);
                    }
                    // The plan id and uuid from the matched or created plan replace the row's
                    // selection, and new groups and keywords are tied to these values.
                    aPlanId = model.CpcPlanId;
                    Planuuid = model.Planuuid;
                    #endregion

                    #region 推广组
                    string groupname = string.Empty;
                    // The group id comes from the row's group combo; the placeholder entry carries
                    // index_none.
                    long aGroupId = MyTools.MyToInt64(aKeywordGroupItem3.GetComboBox_Group_ID.GroupID);
                    groupname = aKeywordGroupItem3.GetComboBox_Group_ID.GroupName;

                    //推广组不存在
                    if (aGroupId == index_none)
                    {
                        // For a new group the name comes from the keyword grouping, not the combo
                        // text, which at this point holds the placeholder entry's caption.
                        groupname = aKeywordGroupItem3.GetGKWord.GroupName;
                        //该推广计划下创建该名称的推广组
                        group = new MGroup();
                        // The new group is tied to the plan resolved above, not to the plan id
                        // first read from the row.
                        group.CpcPlanId = aPlanId;
                        group.Planuuid = Planuuid ;
                        group.GroupID = 0;
                        group.Groupuuid = BGroup.NewUUID(aDbkey);
                        group.GroupName = groupname;
                        group.MaxPrice = 0;
                        group.Tag = OnlineType.Add;

                        // A group is still inserted when its name already exists; it is only
                        // marked Group_Name_Exist so validation can show the clash.
                        List<MGroup> ls = BGroup.GetSameNameGroups(aDbkey, group);
                        if (ls.Count>0)
                        {
                            group.LocalState = ErrorCode.GroupNameRepeat;
                        }
                        else
                        {
                            group.LocalState = ErrorCode.Succeed;
                        }

                        group.CreateTime = DateTime.Now;
                        group.UpdateTime = DateTime.Now;   
                        BGroup.Insert(aDbkey, group, null);
                    }
                    else
                    {
                        // For an existing group it is looked up by id, and this row's keywords are
                        // added to it.
                        group = BGroup.GetGroupByGroupId(aDbkey, aGroupId);
                    }
                    #endregion

                    #region 添加关键词
                    // Empty or null keyword strings are skipped, so a grouping with only blanks
                    // inserts no keywords but still gets its group.
                    foreach (string s in aKeywordGroupItem3.GetGKWord.ListKeyWord)
                    {
                        if (!string.IsNullOrEmpty(s)) { AddKeyword(group, aPlanId,  s); }
                    }
                    #endregion

                    //有效性检查
                    BKeyWord.DataValidation(aDbkey, new List<string>(groupuuids).ToArray(), new string[0], new List<string>(bRepTags).ToArray(),
                        new EValidationcolumn[] { EValidationcolumn.RepeatTag });

                    //同步到账户树
                    if (!nodes_planuuid.Contains(group.Planuuid)) { nodes_planuuid.Add(group.Planuuid); }
                    // Each plan and group uuid is added only once, even when several rows share a
                    // plan or group.
                    if (!nodes_groupuuid.Contains(group.Groupuuid)) { nodes_groupuuid.Add(group.Groupuuid); }
                }
            }

            // Plan nodes are added before group nodes so the tree has parents for the new groups;
            // the group append is keyed by plan uuids.
            MyApplication.C_Account.NodesPlanAppend(aDbkey, ModelAccount.Accountuuid, nodes_planuuid);
            MyApplication.C_Account.NodesGroupAppend(aDbkey, ModelAccount.Accountuuid, nodes_planuuid);
            // Group nodes are then refreshed by group uuid for every group that was created or
            // reused.
            MyApplication.C_Account.NodesGroupUpdate(aDbkey, ModelAccount.Accountuuid, nodes_groupuuid);

            // Runs after all appends, once the tree holds the new nodes.
            MyApplication.C_Account.SelectNode();

            return planid;
        }

        /// <summary>
        /// 统一保存到一个推广计划
        /// </summary>
        /// <returns></returns>
        private long SetSamePlan()
        {
            long planid = 0;
            MPlan model = null;
            MGroup group = null;
            //推广计划
            string Planuuid = MyTools.MyToString(comboBox_Plan.SelectedValue);
            //推广组
            string Groupuuid = MyTools.MyToString(comboBox_Group.SelectedValue);

            //查找一次账户就好
            MAccount ModelAccount = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);

            #region 新建推广计划

            // The plan name is the combo text; a new plan is created only when the selected value
            // (the uuid) is empty, which is the placeholder entry.
            string planname = comboBox_Plan.Text;
            //推广计划
            if (string.IsNullOrEmpty(Planuuid))
            {

                //没有选推广计划
                if (model == null)
                {
                    // A new plan gets CpcPlanId 0, a fresh uuid and Tag Add, under the account
                    // looked up from the current user.
                    model = new MPlan();
                    model.AccountID = ModelAccount.AccountID;
                    model.Accountuuid = ModelAccount.Accountuuid;
                    model.CpcPlanId = 0;
                    model.Planuuid = BPlan.NewUUID(aDbkey);
                    model.CpcPlanName = planname;
                    model.JoinUnion = true;
                    model.Tag = OnlineType.Add;
                    model.CreateTime = DateTime.Now;
                    model.UpdateTime = DateTime.Now;
                    model.LocalState = ErrorCode.Succeed;
                    BPlan.Insert(aDbkey, model);
                }
            }
            else
            {
                // An existing plan is loaded by its uuid.
                model = BPlan.GetPlanByID(aDbkey, Planuuid);
            }
            // model must be non-null here; it comes either from the insert above or from the
            // lookup by uuid.
            Planuuid = model.Planuuid; 
            #endregion

            #region 推广组
            string groupname = string.Empty;
            //推广组            
            foreach (var k in list)
            {
                // The group name is reset to the combo text on each pass and is replaced by the
                // grouping's own name only when a new group is created.
                groupname = comboBox_Group.Text;
                //推广组不存在 
                if (string.IsNullOrEmpty(Groupuuid))
                {
                    // Example: with the placeholder group selected and groupings A and B, two new
                    // groups named A and B are created in the chosen plan.
                    groupname = k.GroupName;

                    //没有选推广组，才创建推广组
                    group = new MGroup();
                    // The group carries the plan's id and uuid from model, whether that plan was
                    // new or existing.
                    group.CpcPlanId = model.CpcPlanId;
                    group.Planuuid = Planuuid ;
                    group.GroupID = 0;
                    group.Groupuuid = BGroup.NewUUID(aDbkey);
                    group.GroupName = groupname;
                    group.MaxPrice = 0;
                    group.Tag = OnlineType.Add;

                    List<MGroup> ls = BGroup.GetSameNameGroups(aDbkey, group);
                    if (ls.Count>0)
                    {
                        group.LocalState = ErrorCode.GroupNameRepeat;
                    }
                    else
                    {
                        group.LocalState = ErrorCode.Succeed;
                    }
              
                    group.CreateTime = DateTime.Now;
                    group.UpdateTime = DateTime.Now; 
                    BGroup.Insert(aDbkey, group, null);
                }
                else
                {
                    // With an existing group selected, every grouping's keywords go into that one
                    // group; it is looked up again on each pass.
                    group = BGroup.GetGroupByID(aDbkey, Groupuuid);
                }

                #region 添加关键词
                // Blank keyword strings are skipped.
                foreach (string s in k.ListKeyWord)
                {
                    if (!string.IsNullOrEmpty(s)) { AddKeyword(group, model.CpcPlanId, s); }
                }
                #endregion

                //有效性检查
                BKeyWord.DataValidation(aDbkey, new List<string>(groupuuids).ToArray(), new string[0], new List<string>(bRepTags).ToArray(),
                    new EValidationcolumn[] { EValidationcolumn.RepeatTag });
            }


            // The tree is updated once after the loop, with the one plan used by every grouping.
            MyApplication.C_Account.NodesPlanAppend(aDbkey, ModelAccount.Accountuuid, new List<string>() { model.Planuuid });
            // Only the last group handled is passed to the tree; if list is empty, group stays
            // null here.
            MyApplication.C_Account.NodesGroupAppend(aDbkey, ModelAccount.Accountuuid, new List<string>() { group.Planuuid });
            MyApplication.C_Account.NodesGroupUpdate(aDbkey, ModelAccount.Accountuuid, new List<string>() { group.Groupuuid });

            MyApplication.C_Account.SelectNode();
            #endregion

            return planid;
        }

        /// <summary>
        /// 添加关键词
        /// </summary>
        private void AddKeyword(MGroup modelGroup, long aPlanID, string s)
        {
            // Builds one exact-match keyword in the given group and plan, priced from the group.
            // It computes its repeat tag from the group uuid and keyword text, inserts it and
            // records the tag and group uuid for later validation.
            MKeyWord modelKeyword = new MKeyWord();
            modelKeyword.Cpc = s;
            modelKeyword.KeyWorduuid = BKeyWord.NewUUID(aDbkey);
            modelKeyword.CreateTime = DateTime.Now;
            modelKeyword.GroupID = modelGroup.GroupID;
            modelKeyword.Groupuuid = modelGroup.Groupuuid;
            modelKeyword.LocalState = ErrorCode.Succeed;
            // Every keyword added here uses the exact match type.
            modelKeyword.MatchType = MatchType.Exacet;
            modelKeyword.CpcPlanId = aPlanID;
            modelKeyword.Planuuid = modelGroup.Planuuid;
            // The keyword takes its price from the group and is marked as using the group price;
            // new groups get MaxPrice 0.
            modelKeyword.Price = modelGroup.MaxPrice;
            modelKeyword.IsGroupPrice = true;
            modelKeyword.Tag = OnlineType.Add;
            modelKeyword.UpdateTime = DateTime.Now;
            //计算关键词的重复标记
            modelKeyword.RepeatTag = RENNOTIA.Bll.ModelService.KeywordValue.GetKeywordRepeatTag(modelKeyword.Groupuuid, modelKeyword.Cpc);
            // The repeat tag is set before the insert, so the stored keyword carries it.
            BKeyWord.Insert(aDbkey, modelKeyword, null);           
            // The tag and group uuid are saved into form-level sets that are never cleared, so
            // later validation calls also cover groups from earlier rows.
            bRepTags.Add(modelKeyword.RepeatTag.ToString());
            groupuuids.Add(modelKeyword.Groupuuid);
        }

        /// <summary>
        /// Wired to SelectedIndexChanged in the designer but does nothing; account changes are
        /// handled in comboBox_Account_SelectedValueChanged.
        /// </summary>
        private void comboBox_Account_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #region 生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label_SelAccount;
        private Melrorix.MyControl.MyComboBox comboBox_Account;
        private System.Windows.Forms.Label label_MustSaveSameAccount;
        private System.Windows.Forms.RadioButton Rb_SamePlan;
        private Melrorix.MyControl.MyComboBox comboBox_Plan;
        private System.Windows.Forms.Label label3;
        private Melrorix.MyControl.MyComboBox comboBox_Group;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton Rb_DiffPlan;
        private Melrorix.MyControl.MyButton btn_Save;
        private Melrorix.MyControl.MyButton btn_Cancel;
        private System.Windows.Forms.Panel panel_Container;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(true) and when a
            // container exists, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_SelAccount = new System.Windows.Forms.Label();
            this.comboBox_Account = new Melrorix.MyControl.MyComboBox();
            this.label_MustSaveSameAccount = new System.Windows.Forms.Label();
            this.Rb_SamePlan = new System.Windows.Forms.RadioButton();
            this.comboBox_Plan = new Melrorix.MyControl.MyComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_Group = new Melrorix.MyControl.MyComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Rb_DiffPlan = new System.Windows.Forms.RadioButton();
            this.btn_Save = new Melrorix.MyControl.MyButton();
            this.btn_Cancel = new Melrorix.MyControl.MyButton();
            this.panel_Container = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_SelAccount
            // 
            this.label_SelAccount.Location = new System.Drawing.Point(3, 42);
            this.label_SelAccount.Name = "label_SelAccount";
            this.label_SelAccount.Size = new System.Drawing.Size(76, 20);
            this.label_SelAccount.TabIndex = 0;
            this.label_SelAccount.Text = "选择账户：";
            this.label_SelAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_Account
            // 
            this.comboBox_Account.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Account.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_Account.FormattingEnabled = true;
            this.comboBox_Account.Location = new System.Drawing.Point(80, 42);
            this.comboBox_Account.Margin = new System.Windows.Forms.Padding(4, 200, 0, 0);
            this.comboBox_Account.Name = "comboBox_Account";
            this.comboBox_Account.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBox_Account.Size = new System.Drawing.Size(163, 20);
            this.comboBox_Account.TabIndex = 1;
            this.comboBox_Account.SelectedIndexChanged += new System.EventHandler(this.comboBox_Account_SelectedIndexChanged);
            this.comboBox_Account.SelectedValueChanged += new System.EventHandler(this.comboBox_Account_SelectedValueChanged);
            // 
            // label_MustSaveSameAccount
            // 
            this.label_MustSaveSameAccount.Location = new System.Drawing.Point(311, 41);
            this.label_MustSaveSameAccount.Name = "label_MustSaveSameAccount";
            this.label_MustSaveSameAccount.Size = new System.Drawing.Size(167, 20);
            this.label_MustSaveSameAccount.TabIndex = 2;
            this.label_MustSaveSameAccount.Text = "(必须保存在同一账户下)";
            this.label_MustSaveSameAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Rb_SamePlan
            // 
            this.Rb_SamePlan.AutoSize = true;
            this.Rb_SamePlan.Checked = true;
            this.Rb_SamePlan.Location = new System.Drawing.Point(14, 73);
            this.Rb_SamePlan.Name = "Rb_SamePlan";
            this.Rb_SamePlan.Size = new System.Drawing.Size(191, 16);
            this.Rb_SamePlan.TabIndex = 3;
            this.Rb_SamePlan.TabStop = true;
            this.Rb_SamePlan.Text = "将所有分组保存到同一推广计划";
            this.Rb_SamePlan.UseVisualStyleBackColor = true;
            this.Rb_SamePlan.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // comboBox_Plan
            // 
            this.comboBox_Plan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Plan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_Plan.FormattingEnabled = true;
            this.comboBox_Plan.Location = new System.Drawing.Point(80, 101);
            this.comboBox_Plan.Name = "comboBox_Plan";
            this.comboBox_Plan.Size = new System.Drawing.Size(162, 20);
            this.comboBox_Plan.TabIndex = 4;
            this.comboBox_Plan.SelectedValueChanged += new System.EventHandler(this.comboBox_Plan_SelectedValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "推广计划：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_Group
            // 
            this.comboBox_Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Group.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_Group.FormattingEnabled = true;
            this.comboBox_Group.Location = new System.Drawing.Point(312, 101);
            this.comboBox_Group.Name = "comboBox_Group";
            this.comboBox_Group.Size = new System.Drawing.Size(149, 20);
            this.comboBox_Group.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(248, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 20);
            this.label4.TabIndex = 5;
            this.label4.Text = "推广组：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Rb_DiffPlan
            // 
            this.Rb_DiffPlan.AutoSize = true;
            this.Rb_DiffPlan.Location = new System.Drawing.Point(14, 137);
            this.Rb_DiffPlan.Name = "Rb_DiffPlan";
            this.Rb_DiffPlan.Size = new System.Drawing.Size(239, 16);
            this.Rb_DiffPlan.TabIndex = 3;
            this.Rb_DiffPlan.Text = "将所有分组保存到不同推广计划或推广组";
            this.Rb_DiffPlan.UseVisualStyleBackColor = true;
            this.Rb_DiffPlan.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Save.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_Save.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Save.Location = new System.Drawing.Point(160, 426);
            this.btn_Save.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_Save.TabIndex = 6;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.Location = new System.Drawing.Point(253, 426);
            this.btn_Cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_Cancel.TabIndex = 6;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // panel_Container
            // 
            this.panel_Container.Location = new System.Drawing.Point(14, 164);
            this.panel_Container.Name = "panel_Container";
            this.panel_Container.Size = new System.Drawing.Size(453, 246);
            this.panel_Container.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(219)))), ((int)(((byte)(225)))));
            this.label2.Location = new System.Drawing.Point(19, 416);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(456, 1);
            this.label2.TabIndex = 25;
            // 
            // KeywordGroup2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.CloseButton = true;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox_Group);
            this.Controls.Add(this.comboBox_Plan);
            this.Controls.Add(this.Rb_DiffPlan);
            this.Controls.Add(this.Rb_SamePlan);
            this.Controls.Add(this.label_MustSaveSameAccount);
            this.Controls.Add(this.comboBox_Account);
            this.Controls.Add(this.label_SelAccount);
            this.Controls.Add(this.panel_Container);
            this.HeaderText = "关键词分组";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeywordGroup2";
            this.ShowIcon = false;
            this.Text = "关键词分组";
            this.Load += new System.EventHandler(this.KeywordGroup2_Load);
            this.Controls.SetChildIndex(this.panel_Container, 0);
            this.Controls.SetChildIndex(this.label_SelAccount, 0);
            this.Controls.SetChildIndex(this.comboBox_Account, 0);
            this.Controls.SetChildIndex(this.label_MustSaveSameAccount, 0);
            this.Controls.SetChildIndex(this.Rb_SamePlan, 0);
            this.Controls.SetChildIndex(this.Rb_DiffPlan, 0);
            this.Controls.SetChildIndex(this.comboBox_Plan, 0);
            this.Controls.SetChildIndex(this.comboBox_Group, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.btn_Save, 0);
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
