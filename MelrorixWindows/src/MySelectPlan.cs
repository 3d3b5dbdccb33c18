/*
 * Shows the plans of one account in a tree and reports which of them to publish. On load, it
 * builds a key from the account given to the constructor, fetches that account's plans, trims them
 * to 300 and hands them to a presenter that fills the tree. SelectedPlans then returns either
 * every kept plan or only those with a checked tree node.
 */
using System;
using Melrorix.MyControl;
using System.Collections.Generic;
using System.Windows.Forms;
using Melrorix.Present;
using Melrorix.Language;
using RENNOTIA.Model;
using RENNOTIA.Bll;

namespace Melrorix.Windows
{
    public partial class MySelectPlan : Form
    {
        #region 私有变量
        private DBKey aDbkey;
        MAccount _account;
        PlanPresenter _planPresenter;
        List<MPlan> _plans;
        #endregion
        #region 初始化
        public MySelectPlan()
        {
            InitializeComponent();
        }

        private void LanguageUpdate()
        {
            label_title.Text =AppLanguage.MySelectPlan_Groupbox_SelMaterial;//物料选择
            radioButton_PublishAll.Text = AppLanguage.MySelectPlan_Radiobutton_PublishAll;
            radioButton_PublishSelected.Text = AppLanguage.MySelectPlan_Radiobutton_Selected;
        }
        
        public MySelectPlan(MAccount account)
        {
            InitializeComponent();
            _account = account;

            _planPresenter = new PlanPresenter();
        } 
        #endregion
        private void MySelectPlan_Load(object sender, EventArgs e)
        {
            aDbkey = new DBKey()
            {
                Type = DBType.Melrorix,
                Key = _account.AccountID.ToString()
            };
            _plans = BPlan.GetPlanByAccountuuid(aDbkey, _account.Accountuuid);
            // Longer lists are cut in place: 450 plans lose the last 150 through RemoveRange(300,
            // 150), and a modal warning appears before the tree is filled.
            if (_plans.Count > 300)
            {
                _plans.RemoveRange(300,_plans.Count-300);
                MyMessageDialog dialog = new MyMessageDialog(AppErrors.System_Title_Pompt,AppErrors.MySelectPlan_Show100_Content,
                    DialogType.WARNING, MessageBoxButtons.OK);
                dialog.ShowDialog();
            }
            _planPresenter.ShowPlan(_plans).ShowTreeViewView(treeView_Plans);
            // Texts are localised only here, after the tree is built.
            LanguageUpdate();

        }
        /// <summary>
        /// 上传哪些计划
        /// </summary>
        public List<MPlan> SelectedPlans
        {
            get
            {
                // Publish-all mode returns the same list instance loaded in Load, already capped
                // at 300.
                if (radioButton_PublishAll.Checked)
                {
                    return _plans;
                }
                else
                {
                    return _plans.FindAll(model =>
                        {
                            // Only top-level nodes are scanned, so a checked child node never
                            // selects a plan.
                            foreach (TreeNode treeNode in treeView_Plans.Nodes)
                            {
                                if (treeNode.Checked)
                                {
                                    // The second underscore-separated part of a node's name is
                                    // compared with the plan's uuid text; a node named "P_123"
                                    // matches a plan whose Planuuid prints as "123".
                                    if (model.Planuuid.ToString() == treeNode.Name.Split('_')[1])
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                }
                            }
                            return false;
                        });
                }
            }
        }

        private void radioButton_PublishSelected_CheckedChanged(object sender, EventArgs e)
        {
            // Checkboxes appear only in selective mode, which is the only mode where SelectedPlans
            // reads them.
            treeView_Plans.CheckBoxes = radioButton_PublishSelected.Checked;
        }
    }
}
