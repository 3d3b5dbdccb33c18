/*
 * Shows a dialog where the user picks regions in a three-level checkable tree (area group,
 * province, and city when the account passes the "region_city" check) or chooses to use the
 * account's own regions. The caller sets Values before showing the form. The Load handler builds
 * the tree and ticks the nodes found in Values. On OK, Values is replaced with the chosen codes,
 * or with the account's regions, and isSuccess is set; FormClosed turns isSuccess into the
 * DialogResult. The "all regions" checkbox and the tree keep each other in sync through the
 * AfterCheck and Click handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melrorix.MyControl;
using Melrorix.Language;
using RENNOTIA.Model;
using RENNOTIA.Common;

namespace Melrorix.Windows
{
    public partial class ShowRegions : MyDialogForm
    {
        /// <summary>
        /// Region codes read when the tree is built and written on OK. It must be non-null before
        /// the form loads, because ShowRegions_Load calls Contains on it.
        /// </summary>
        public int[] Values { get; set; }

        /// <summary>
        /// Set only on a completed OK; ShowRegions_FormClosed maps it to DialogResult.OK, and
        /// anything else to Cancel.
        /// </summary>
        private bool isSuccess = false;
        public bool IsAccountRegions { get; set; }
        public bool UseAccountArea=false;
        /// <summary>
        /// Identifies the current account's data; used only to look up the account's regions in the
        /// OK handler.
        /// </summary>
        DBKey aDbkey;

        private string accountArea = "该账户推广地区为：";

        public ShowRegions()
        {
            // LanguageUpdate runs before the header assignments below, so this constructor's
            // header text replaces the one it sets.
            InitializeComponent();
            LanguageUpdate();
            this.panel_Radio_Account.Visible = false;
            radio_plan.Visible = false;
            // The account option is hidden here, so plan mode is forced and the list panel gets a
            // fixed height in place of docking space.
            panel_List_Plan.Height = 380;
            radio_plan.Checked = true;
            this.HeaderText = "账户投放地区";
            this.Text = "账户投放地区";
            aDbkey = new DBKey
            {
                Type = DBType.Melrorix,
                Key = RENNOTIA.Bll.BUser.CurrentUser.AccountID.ToString()
            };
        }
        public ShowRegions(bool IsUsePlan)
        {
            InitializeComponent();
            LanguageUpdate();
            // Ticking a radio button raises radio_CheckedChanged, which shows or hides the region
            // list to match.
            if (IsUsePlan) radio_plan.Checked = true;
            else radio_Account.Checked = true;
            // The first focus goes to the ticked button: a radio button that takes the focus is ticked.
            ActiveControl = IsUsePlan ? radio_plan : radio_Account;

            aDbkey = new DBKey
            {
                Type = DBType.Melrorix,
                Key = RENNOTIA.Bll.BUser.CurrentUser.AccountID.ToString()
            };
        }

        #region 语言包更新
        /// <summary>
        /// 语言包更新
        /// </summary>
        private void LanguageUpdate()
        {
            //title
            HeaderText = AppLanguage.ShowRegions;
            button_ok.Text = AppLanguage.Btn_Ok;
            button_cancel.Text = AppLanguage.System_Button_Close;
        }
        #endregion


        /// <summary>
        /// A null array leaves Values unchanged; any other array replaces it by reference.
        /// </summary>
        private void SetValues(Panel panel, int[] array)
        {
            if (array == null)
                return;

            Values = array;
        }
        //提交
        private void button_ok_Click(object sender, EventArgs e)
        {
            // With no current user the dialog stays open and isSuccess stays false.
            if (RENNOTIA.Bll.BUser.CurrentUser == null) return;
            label_Warning.Text = "";
          
            if (radio_plan.Checked)
            {
                //获取所有选中地区
                List<int> checkedReg = getAllCheckedReg();

                if (checkedReg.Count == 0)
                {
                    label_Warning.Text = "请至少选择一个地区";
                    return;
                }
                // Sorting gives callers the codes in ascending order, e.g. [310, 110] becomes
                // [110, 310].
                checkedReg.Sort();
                Values = checkedReg.ToArray();
            }
            else if (radio_Account.Checked)
            {
                // If the lookup returns null, Values keeps what it held before, but UseAccountArea
                // is still set.
                MAccount mAccount = RENNOTIA.Bll.BAccount.GetAccountByAccountId(aDbkey,RENNOTIA.Bll.BUser.CurrentUser.AccountID);
                if (mAccount != null)
                {
                    Values = mAccount.Regions;
                    
                }
                UseAccountArea = true;
            }

            this.isSuccess = true;
            // Records which mode was chosen, so callers can tell account regions from a plan
            // selection.
            this.IsAccountRegions = this.radio_Account.Checked;
            MyTools.FormClose(this);
        }


        //取消
        private void button_cancel_Click(object sender, EventArgs e)
        {
            MyTools.FormClose(this);
        }

        private void ShowRegions_Load(object sender, EventArgs e)
        {
            // The Tag values 1 to 8 on the area nodes are the ParentID values used just below to
            // find each area's provinces.
            this.treeView_region.Nodes.Add("华北地区（" + string.Join("，", RegionService.huabei) + "）").Tag =1;
            this.treeView_region.Nodes.Add("东北地区（" + string.Join("，", RegionService.dongbei) + "）").Tag =2;
            this.treeView_region.Nodes.Add("华东地区（" + string.Join("，", RegionService.huadong) + "）").Tag =3;
            this.treeView_region.Nodes.Add("华中地区（" + string.Join("，", RegionService.huazhong) + "）").Tag =4;
            this.treeView_region.Nodes.Add("华南地区（" + string.Join("，", RegionService.huanan) + "）").Tag =5;
            this.treeView_region.Nodes.Add("西南地区（" + string.Join("，", RegionService.xinan) + "）").Tag =6;
            this.treeView_region.Nodes.Add("西北地区（" + string.Join("，", RegionService.xibei) + "）").Tag =7;
            this.treeView_region.Nodes.Add("港澳台及其他地区（" + string.Join("，", RegionService.qita) + "）").Tag =8;

            foreach (TreeNode root in this.treeView_region.Nodes)
            {
                int currentId = (int)root.Tag;
                List<ModelRegion> regionCollections = RegionService.Regions.ModelRegions.FindAll(r => r.ParentID == currentId);
                if (regionCollections == null)
                {
                    continue;
                }
                foreach (ModelRegion province in regionCollections)
                {
                    // A province's Tag holds its region code; getAllCheckedReg reads that code
                    // back when the province has no city children.
                    TreeNode provinceRoot = root.Nodes.Add(province.Name);
                    provinceRoot.Tag = province.Code;
                    if (Values.Contains(province.Code))
                    {
                        provinceRoot.Checked = true;
                        // Ticking a province also ticks its area node. Each Checked assignment
                        // raises AfterCheck, which recomputes the all-regions checkbox.
                        provinceRoot.Parent.Checked = true;
                        if (!provinceRoot.Parent.IsExpanded)
                        {
                            provinceRoot.Parent.Expand();
                        }
                    }
                    // Cities are added only when this check passes; otherwise provinces are
                    // leaves, and their own codes are what get collected on OK.
                    if (RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(RENNOTIA.Bll.BUser.CurrentUser.AccountID, "region_city"))
                    {
                        List<ModelRegion> cities = RegionService.Regions.ModelRegions.FindAll(r => r.ParentID == province.Code);//City
                        if (cities != null)
                        {
                            foreach (ModelRegion city in cities)
                            {
                                TreeNode cityNode = provinceRoot.Nodes.Add(city.Name);
                                cityNode.Tag = city.Code;
                                // The name is given a trailing 市 when it lacks one before the
                                // lookup, e.g. "X" is looked up as "X市".
                                var temp = city.Name.EndsWith("市") ? city.Name : city.Name + "市";
                                if (RegionService.shenghui.Contains(temp))
                                {
                                    cityNode.NodeFont = new Font(this.Font, FontStyle.Bold);
                                }
                                // A city is ticked when its own code is in Values, or when its
                                // province's code is, so a saved province expands to all its
                                // cities.
                                if (Values.Contains(city.Code) || Values.Contains((int)cityNode.Parent.Tag))
                                {
                                    cityNode.Checked = true;
                                    cityNode.Parent.Checked = true;
                                    if (!cityNode.Parent.IsExpanded)
                                    {
                                        cityNode.Parent.Expand();
                                    }
                                    if (!cityNode.Parent.Parent.IsExpanded)
                                    {
                                        cityNode.Parent.Parent.Expand();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The checkbox reacts to Click, not CheckedChanged, so setting Checked here does not
            // cascade; the tree is updated explicitly.
            if (Values.Contains(RegionService.ALL_REG))
            {
                this.checkBox_allreg.Checked = true;
                changeTreeNodeState(this.checkBox_allreg.Checked);
            }
        }

        private void ShowRegions_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (isSuccess)
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.Cancel;
        }

        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = sender as RadioButton;
            // The radio buttons sit in separate panels, so WinForms does not group them; each
            // handler unticks the other by hand.
            if (radio.Checked)
            {
                if (radio.Name == this.radio_Account.Name)
                {
                    
                    this.radio_plan.Checked = false;
                    panel_List_Plan.Hide();
                    
                }
                else if (radio.Name == this.radio_plan.Name)
                {

                    this.radio_Account.Checked = false;
                    panel_List_Plan.Show();
                }
            }
        }

        private void treeView_region_MouseClick(object sender, TreeViewEventArgs e)
        {
            var isCheckAll = true;
            // Only the top-level area nodes are tested, so the checkbox is ticked exactly when
            // every area node is ticked, whatever their children show.
            if (treeView_region.Nodes.Cast<TreeNode>().Any(node => !node.Checked))
            {
                isCheckAll = false;
            }
            // Setting Checked in code raises no Click, so this does not call changeTreeNodeState
            // again.
            this.checkBox_allreg.Checked = isCheckAll;
        }

        private void checkBox_allreg_CheckedChanged(object sender, EventArgs e)
        {
            changeTreeNodeState(this.checkBox_allreg.Checked);
        }

        /// <summary>
        /// Each assignment raises AfterCheck, which recomputes the checkbox. While ticking all
        /// nodes it reads false until the last area node is ticked, so it ends up matching the
        /// state.
        /// </summary>
        private void changeTreeNodeState(bool state)
        {
            foreach (TreeNode node in this.treeView_region.Nodes)
            {
                node.Checked = state;
                if (node.Nodes!=null)
                {
                    foreach (TreeNode node2 in node.Nodes)
                    {
                        node2.Checked = state;
                        if (node2.Nodes!=null)
                        {
                            foreach (TreeNode node3 in node2.Nodes)
                            {
                                node3.Checked = state;
                            }
                        }
                    }
                }
            }
        }

        private List<int> getAllCheckedReg()
        {
            List<int> checkedReg = new List<int>();

            // When the checkbox is ticked, its Tag (1, set in the designer) is the only value
            // returned, and the tree is not read.
            if (checkBox_allreg.Checked)
            {
                checkedReg.Add((int)checkBox_allreg.Tag);
                return checkedReg;
            }

            foreach (TreeNode node in this.treeView_region.Nodes)
            {
                foreach(TreeNode node2 in node.Nodes)
                {
                    // A province with no cities adds its own code. A province with cities adds
                    // only its ticked cities' codes, and area nodes never add a code.
                    if (node2.Nodes == null || node2.Nodes.Count == 0)
                    {
                        if (node2.Checked)
                        {
                            checkedReg.Add((int)node2.Tag);
                        }
                    } 
                    else
                    {
                        foreach (TreeNode node3 in node2.Nodes)
                        {
                            if (node3.Checked)
                            {
                                checkedReg.Add((int)node3.Tag);
                            }
                        }
                    }

                }
                

            }
            return checkedReg;
        }

        
    }
}
