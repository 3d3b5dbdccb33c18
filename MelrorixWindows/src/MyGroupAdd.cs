/*
 * Dialog that creates a new promotion group under a chosen plan of the current user's account. On
 * load it builds the database key from the user's account ID, fills the plan drop-down and
 * preselects the current plan; picking a plan loads that plan's groups for the duplicate-name
 * check and the 1000-group limit. While typing, the name is held to a byte budget and the price to
 * digits and one dot, with messages shown in label_Warning. Either save button runs Add, which
 * validates, builds MyModelGroup, inserts it and refreshes the group grid's count before the
 * dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Melrorix.Language;
using RENNOTIA.Common;

using RENNOTIA.Bll;
using RENNOTIA.Model;
using Melrorix.MyControl;
using static RENNOTIA.Model.MelrorixEnum;
using Melrorix.Present;

namespace Melrorix.Windows
{
    public partial class MyGroupAdd : MyDialogForm
    {
        #region  Field

        private MyMainForm mainform;

        PlanPresenter _planPresenter;
        /// <summary>
        /// Groups of the plan selected in the combo box, reloaded on each selection change and used
        /// by the name Leave handler to detect duplicates.
        /// </summary>
        List<MGroup> list = new List<MGroup>();
        string nameLabel = "";
        //推广组名称的最大字符数 ，此值可能会变化
        int nameLen = 30;
        /// <summary>
        /// Set only after a successful save through the continue button, so it is false after a
        /// plain save or cancel.
        /// </summary>
        public bool Continue;
        DBKey aDbkey;
        /// <summary>
        /// Group built by Add and handed to BGroup.Insert; TextChanged also writes the typed name
        /// into it so the Leave validation sees the current text.
        /// </summary>
        public MGroup MyModelGroup;
        List<MPlan> List;
        Regex reg = new Regex(@"^\d+.?\d*$");
        #endregion

        #region 初始化
        /// <summary>
        /// Shows both save buttons; use the other constructor to hide the continue button.
        /// </summary>
        public MyGroupAdd()
        {
            InitializeComponent();
            //初始化pesenter
            _planPresenter = new PlanPresenter();

            MyModelGroup = new MGroup();
            LanguageUpdate();
            // Captured after LanguageUpdate, so it holds the localized remaining-bytes template
            // that TextChanged rewrites.
            nameLabel = label_name_lenght.Text;
        }

        public MyGroupAdd(bool continueVisible)
        {
            InitializeComponent();
            //初始化pesenter
            _planPresenter = new PlanPresenter();

            MyModelGroup = new MGroup();
            LanguageUpdate();
            nameLabel = label_name_lenght.Text;
            // Passing false hides the button that saves and sets Continue.
            btn_Continue.Visible = continueVisible;

        }
        #region 语言更新
        private void LanguageUpdate()
        {
            this.HeaderText = AppLanguage.MyGroupAdd;
            Lbl_PromotionPlan.Text = AppLanguage.MyGroupAdd_Promotion_Plan;
            Lbl_GroupName.Text = AppLanguage.MyGroupAdd_GroupName;
            Lbl_MostPrice.Text = AppLanguage.MyGroupAdd_MostPrice;

            Lbl_PromotionPlan.Text = AppLanguage.MyGroupAdd_Label_PromotionPlan;
            Lbl_GroupName.Text = AppLanguage.MyGroupAdd_Label_GroupName;
            Lbl_MostPrice.Text = AppLanguage.MyGroupAdd_Label_MostPrice;
            label_name_lenght.Text = AppLanguage.MyGroupAdd_Label_name_lenght;

            btn_Continue.Text = AppLanguage.MyGroupAdd_Button_Continue;
            Btn_SaveGroup.Text = AppLanguage.MyGroupAdd_Button_SaveGroup;
            Btn_Cancel.Text = AppLanguage.System_Button_Cancel;

        }
        #endregion

        /// <summary>
        /// Load runs after the constructor, so Owner is set by the time it runs; the dialog must be
        /// shown with a MyMainForm owner or the cast throws.
        /// </summary>
        private void MyGroupAdd_Load(object sender, EventArgs e)
        {

            this.mainform = (MyMainForm)this.Owner;


            // With no logged-in user, aDbkey stays null and the plan list stays empty.
            if (BUser.CurrentUser == null) return;
            aDbkey = new DBKey
            {
                Type = DBType.Melrorix,
                Key = BUser.CurrentUser.AccountID.ToString()
            };



            var account = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
            List<MPlan> planAll = BPlan.GetPlanByAccountuuid(aDbkey, account.Accountuuid);
            #region mvp
            this._planPresenter.ShowPlan(planAll).ShowDropDownView(comboBox_plan);

            #endregion

            if (BPlan.CurrentPlan != null)
            {
                if (planAll.Exists((MPlan plan) => plan.Planuuid.Equals(BPlan.CurrentPlan.Planuuid)))
                {
                    // The index comes from planAll, so this preselection relies on the presenter
                    // listing plans in the same order as planAll.
                    comboBox_plan.SelectedIndex = planAll.FindIndex(plan => plan.Planuuid.Equals(BPlan.CurrentPlan.Planuuid));
                }
            }

        }

        #endregion

        /// <summary>
        /// The dialog closes with OK only when Add succeeds; on failure it stays open with the
        /// reason in label_Warning.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (Add())
            {
                this.DialogResult = DialogResult.OK;
                MyTools.FormClose(this);
            }
        }

        private void btn_Continue_Click(object sender, EventArgs e)
        {
            if (Add())
            {
                Continue = true;
                this.DialogResult = DialogResult.OK;
                MyTools.FormClose(this);
            }
        }

        /// <summary>
        /// Checks run in order: user present, name not blank, price not blank, the selected plan
        /// exists and is not marked deleted, then model validation, then any leftover warning. The
        /// first failure writes its message and returns false without touching storage.
        /// </summary>
        private bool Add()
        {

            if (BUser.CurrentUser == null) return false;
            if (textBox_cpcGrpName.Text.Trim().Equals(string.Empty))
            {
                label_Warning.Text = "请输入推广组名称";
                return false;
            }
            if (textBox_maxPrice.Text.Trim().Equals(string.Empty))
            {
                label_Warning.Text = "请输入推广组出价";
                return false;
            }
            // An empty or missing selection gives a plan ID that GetPlanByID cannot find, which
            // leads to the choose-a-plan message.
            string planID = MyTools.MyToString(comboBox_plan.SelectedValue);
            var planInfo = BPlan.GetPlanByID(aDbkey, planID);
            if (planInfo == null)
            {
                label_Warning.Text = "请选择推广计划";
                return false;
            }
            if (planInfo != null && planInfo.Tag == OnlineType.Delete)
            {
                label_Warning.Text = "推广计划已删除";
                return false;
            }
            MyModelGroup.CpcPlanId = planInfo.CpcPlanId;
            MyModelGroup.Planuuid = planID;
            // A fresh UUID is drawn on every call, so a retry after a failed check gets a new
            // identifier.
            MyModelGroup.Groupuuid = BGroup.NewUUID(aDbkey);
            MyModelGroup.GroupName = MyTools.ReplaceSpace(textBox_cpcGrpName.Text.Trim());
            // The price box accepts only digits and one dot, so the text here is a plain decimal
            // such as "0.5".
            MyModelGroup.MaxPrice = MyTools.MyToDouble(textBox_maxPrice.Text.Trim());

            MyModelGroup.Status = StatusAll.None;
            MyModelGroup.LocalState = ErrorCode.Succeed;
            MyModelGroup.Tag = OnlineType.Add;
            MyModelGroup.CreateTime = DateTime.Now;
            MyModelGroup.UpdateTime = DateTime.Now;
            // Each backup is set equal to its current value and tagged UnChanged, so the new group
            // starts with no pending column edits; only Tag = Add marks it as new.
            MyModelGroup.ExactNegativeWordsBackup = MyModelGroup.ExactNegativeWords;
            MyModelGroup.ExactNegativeWordsTag = ColumnState.UnChanged;

            MyModelGroup.GroupNameBackup = MyModelGroup.GroupName;
            MyModelGroup.GroupNameTag = ColumnState.UnChanged;

            MyModelGroup.MaxPriceBackup = MyModelGroup.MaxPrice;
            MyModelGroup.MaxPriceTag = ColumnState.UnChanged;

            MyModelGroup.NegativeWordsBackup = MyModelGroup.NegativeWords;
            MyModelGroup.NegativeWordsTag = ColumnState.UnChanged;

            MyModelGroup.PauseBackup = MyModelGroup.Pause;
            MyModelGroup.PauseTag = ColumnState.UnChanged;

            MyModelGroup.RepeatTag = RENNOTIA.Bll.ModelService.GroupValue.GetGroupRepeatTag(MyModelGroup.Planuuid, MyModelGroup.GroupName);

            ErrorCode errorCode = RENNOTIA.Bll.ModelService.GroupValue.Validate(MyModelGroup);
            if (errorCode != ErrorCode.Succeed)
            {
                label_Warning.Text = ErrorCodeMessage.GetMessage(errorCode);
                return false;
            }
            if (label_Warning.Text.Trim().Length > 0)//一定要加此判断，不然会两次提示同名
                return false;

            //这里处理BUG20671
            var fenzuList = BGroup.GetSameNameGroups(aDbkey, MyModelGroup);
            // When another group in this plan already has the name, the new group is flagged
            // GroupNameRepeat, and the first match is flagged too if it is itself still an unsent
            // local Add.
            if (fenzuList.Count > 0)
            {
                MyModelGroup.LocalState = ErrorCode.GroupNameRepeat;
                var model = BGroup.GetGroupsByName(aDbkey, new string[] { MyModelGroup.GroupName }, MyModelGroup.Planuuid)[0];
                if (OnlineType.Add == model.Tag)
                {
                    model.LocalState = ErrorCode.GroupNameRepeat;
                    BGroup.Update(aDbkey, model, null);
                }
            }

            // The group becomes the current group before it is inserted.
            BGroup.CurrentGroup = MyModelGroup;
            BGroup.Insert(aDbkey, MyModelGroup, null);
            if (BGroup.groupIndexList != null)
            {
                lock (BGroup.groupIndexList)
                {
                    // New groups go to the front of the shared index list; the lock guards the
                    // list against other threads using it.
                    BGroup.groupIndexList.Insert(0, MyModelGroup.Groupuuid);
                }

                // The count refresh is posted to the grid's UI thread and skipped if the grid has
                // no window handle yet.
                if (MyApplication.C_Group.myDGV_group.IsHandleCreated)
                {
                    MyApplication.C_Group.myDGV_group.BeginInvoke(new MyDelegate(() =>
                    {
                        MyApplication.C_Group.SetDisplayDataCount();
                    }));
                }
            }

            return true;
        }

        /// <summary>
        /// Closes without setting DialogResult, so Continue stays false and nothing is saved.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            MyTools.FormClose(this);

        }

        /// <summary>
        /// Fills the two boxes from MyModelGroup; the price gets two decimals, so 1.5 shows as
        /// "1.50".
        /// </summary>
        private void GetGroupInfo()
        {
            //推广组名称         
            if (MyModelGroup == null) return;

            textBox_cpcGrpName.Text = MyModelGroup.GroupName;
            textBox_maxPrice.Text = MyModelGroup.MaxPrice.ToString("0.00");

        }

        /// <summary>
        /// 推广组名称输入计数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_cpcGrpName_TextChanged(object sender, EventArgs e)
        {
            // Counts bytes rather than characters, so in a two-byte encoding 12 Chinese characters
            // use 24 of the 30 bytes and the label shows 6.
            byte[] inputbyte = Encoding.Default.GetBytes(textBox_cpcGrpName.Text);

            //得到输入的总字节数
            int inputbytelen = inputbyte.Length;

            //输入不超过30个字节时
            if (inputbytelen <= nameLen)
            {
                // Only the literal "30" in the template is replaced, so a localized template must
                // contain that text for the count to show.
                label_name_lenght.Text = nameLabel.Replace("30", (nameLen - inputbytelen).ToString());
            }
            else
            {
                //输入是否>30个字节，然后转换成字符串 2个字母才变成一个汉子
                textBox_cpcGrpName.Text = Encoding.Default.GetString(inputbyte, 0, nameLen);
            }
            MyModelGroup.GroupName = textBox_cpcGrpName.Text;
        }

        /// <summary>
        /// 当输入总字节数超过30个字节的时候  禁止输入
        /// 输入时 输入框中的内容转成GB2312字节 最大长度设置为30 
        /// 就可以做到已输入的资料和要输入的资料 的总长度超过30个字节的时候 防止输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_cpcGrpName_KeyPress(object sender, KeyPressEventArgs e)
        {
            int inputed_len = Encoding.Default.GetBytes(textBox_cpcGrpName.Text).Length;
            inputed_len += Encoding.Default.GetBytes(e.KeyChar.ToString()).Length;
            // Backspace (8) and character 127 are always let through so the user can shorten a
            // full name; for example 29 bytes plus a two-byte character gives 31 and is blocked.
            if (inputed_len > nameLen && e.KeyChar != (char)08 && e.KeyChar != (char)127)
            {
                e.Handled = true;
            }
        }

        private void textBox_maxPrice_Leave(object sender, EventArgs e)
        {
        }

        private void textBox_cpcGrpName_Leave(object sender, EventArgs e)
        {
            #region 判断长度
            // Uses the name stored by TextChanged, since MyModelGroup holds the latest text.
            ErrorCode errorCode = RENNOTIA.Bll.ModelService.GroupValue.Validate(MyModelGroup);
            if (errorCode != ErrorCode.Succeed)
            {
                label_Warning.Text = ErrorCodeMessage.GetMessage(errorCode);
            }
            #endregion

            var groupName = textBox_cpcGrpName.Text;
            if (textBox_cpcGrpName.Text.Trim().Equals(string.Empty))
            {
                label_Warning.Text = "请输入推广组名称";
                return;
            }

            bool isChanges = true;
            #region 验证推广组名称是否已经存在
            // Matches the untrimmed name exactly against groups of the selected plan; a match
            // leaves the warning set, which then blocks Add.
            if (!string.IsNullOrEmpty(groupName))
            {
                foreach (var tmpModel in list)
                {
                    if (groupName == tmpModel.GroupName)
                    {
                        label_Warning.Text = AppErrors.MyGroupAdd_PleaseChangePlanName_Ver;
                        isChanges = false;
                        break;
                    }
                }
            }
            #endregion

            // A unique, non-blank name clears label_Warning.
            if (isChanges)
            {
                label_Warning.Text = "";
            }
        }

        /// <summary>
        /// 选择推广计划触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_plan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the plan's groups on every selection, including the preselection made in
            // Load.
            string planId = this.comboBox_plan.SelectedValue.ToString();

            list = BGroup.GetGroupByPlanuuid(aDbkey, planId);
            // A plan with 1000 or more groups disables both save buttons until another plan is
            // chosen.
            if (list.Count >= 1000)
            {
                label_Warning.Text = AppErrors.MyGroupAdd_CanCreateGroupInPlan_Ver;
                //锁定按钮为不可编辑框
                btn_Continue.Enabled = false;
                Btn_SaveGroup.Enabled = false;
            }
            else
            {
                label_Warning.Text = "";
                btn_Continue.Enabled = true;
                Btn_SaveGroup.Enabled = true;
            }
        }
        /// <summary>
        /// 价格框的输入提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_maxPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.' and backspace get through; every other key is swallowed.
            if (e.KeyChar < '0'
                || e.KeyChar > '9')
            {
                if (e.KeyChar != '.'
                    && e.KeyChar != (char)08)
                {
                    e.Handled = true;
                    return;
                }
            }

            // A second dot is rejected, so after "12." another '.' is ignored.
            if (e.KeyChar == '.' && textBox_maxPrice.Text.Contains("."))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Entering either box clears the warning, so an old message does not block the next Add.
        /// </summary>
        private void textBox_maxPrice_Enter(object sender, EventArgs e)
        {
            label_Warning.Text = "";
        }

        private void textBox_cpcGrpName_Enter(object sender, EventArgs e)
        {
            label_Warning.Text = "";
        }
    }
}
