/*
 * A row control showing one keyword and its sequence number, where the user picks a promotion plan
 * and then a group under it. On Load it builds a database key from AccountId. It then loads that
 * account's plans, with a placeholder plan placed first, into the plan combo box. Each plan change
 * reloads the group combo box with that plan's groups, headed by a placeholder group named after
 * the keyword. AccountId must be set before the control loads, and Label_keyword before a plan is
 * chosen.
 */
using Melrorix.Present;
using RENNOTIA.Bll;
using RENNOTIA.BizConstants;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.Model;
using Melrorix.Windows.MyControl.Group.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.Language;

namespace Melrorix.Windows.MyControl.Group
{
    public partial class KeywordGroupItem3 : UserControl
    {
        /// <summary>
        /// Copy of the keyword text, used as the name of the placeholder group.
        /// </summary>
        private string showgroupname;
        /// <summary>
        /// Null until the Load handler runs; Loading and the plan-change handler both depend on it.
        /// </summary>
        private DBKey aDbkey;
        private PlanPresenter _planPresenter;
        private GroupPresenter _groupPresenter;
        public KeywordGroupItem3()
        {
            InitializeComponent();
            #region  数据绑定
            _planPresenter = new PlanPresenter();
             _groupPresenter = new GroupPresenter();
            #endregion

        }

        private void LanguageUpdate()
        {
            label_Plan.Text = AppLanguage.KeywordGroupItem3_Label_Plan;
            label_Group.Text = AppLanguage.KeywordGroupItem3_Label_Group;
        }

        /// <summary>
        /// 序号，从 1 开始
        /// </summary>
        public int Index
        {
            // Parses the displayed number back, so the designer default "01" reads as 1.
            get { return Convert.ToInt32(label_Num.Text); }
            set
            {
                // With a value of 3 this shows "03", and the next line moves the row to y = 2 ×
                // Height, which is 52 at the designer height of 26, so rows stack without overlap.
                this.label_Num.Text = value.ToString("00");
                this.Location = new Point(0, (value - 1) * Height);
            }
        }

        /// <summary>
        /// 选中的计划
        /// </summary>
        public MPlan GetComboBox_Plan_ID
        {
            get
            {
                // The selected item is cast directly, so this is null when nothing is selected.
                return (MPlan)comboBox_Plan.SelectedItem;
            }
        }

        /// <summary>
        /// 选中的组
        /// </summary>
        public MGroup GetComboBox_Group_ID
        {
            get
            {
                return (MGroup)comboBox_Group.SelectedItem;
            }
        }

        /// <summary>
        /// 原始关键词
        /// </summary>
        public string Label_keyword
        {
            get
            {
                return lbl_keyword.Text;
            }
            set
            {
                lbl_keyword.Text = value;
                // Keeps the placeholder group name in step with the keyword.
                showgroupname = lbl_keyword.Text;
            }
        }

        /// <summary>
        /// 有关关键词 指针
        /// </summary>
        public GKWord GetGKWord { get; set; }

        public long AccountId { get; set; }
        public delegate void Method_Add(GKWord item);

        public Method_Add Add_Event;
        private long index_pid = -1;

        /// <summary>
        /// Used as the GroupID of the placeholder group.
        /// </summary>
        private long index_groupid = -1;

        private void KeywordGroupItem3_Load(object sender, EventArgs e)
        {
            aDbkey = new DBKey()
            {
                Type = DBType.Melrorix,
                Key = AccountId.ToString()
            };

            Loading();
        }

        public void Loading()
        {
            #region Comboview_Group
            // An empty list clears the group choices until a plan is selected.
            comboBox_Group.DataSource = new List<MGroup>();
            #endregion
            #region    comboview_Plan


            MAccount maccount = RENNOTIA.Bll.BAccount.GetAccountByAccountId(aDbkey, AccountId);
            List<MPlan> plans = RENNOTIA.Bll.BPlan.GetPlanByAccountuuid(aDbkey, maccount.Accountuuid);
            //新建计划
            MPlan newplan = new MPlan();
            newplan.CpcPlanId = -1;
            newplan.Planuuid = string.Empty;
            newplan.CpcPlanName = "新建推广计划_分组";
            // The placeholder plan has id -1 and an empty uuid and is inserted at index 0, so it
            // heads the list.
            plans.Insert(0, newplan);
            _planPresenter.ShowPlan(plans)
                .ShowDropDownView(this.comboBox_Plan);
            #endregion
        }

        /// <summary>
        /// 切换推广计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Plan_SelectedValueChanged(object sender, EventArgs e)
        {
            // The selected value is passed on as the plan uuid for the group lookup.
            string code = comboBox_Plan.SelectedValue.MyToString();
            List<MGroup> groups = BGroup.GetGroupByPlanuuid(aDbkey, code);

            //将 复制文字 设置进去
            MGroup group = new MGroup();
            group.GroupID = index_groupid;
            group.Groupuuid = string.Empty;
            group.GroupName = showgroupname;
            // The keyword-named placeholder goes first, so it heads the group list.
            groups.Insert(0, group);


            _groupPresenter.ShowGroup(groups)
                .ShowDropDownView(this.comboBox_Group);
        }
    }
}
