/*
 * Shows the outcome of checking imported ad group rows. The rows are split into groups to add,
 * groups to update and ignored groups with a reason, and each kind has a collapsible section; new
 * plan names are listed above them. SetModels is the entry point: it fills the plan grid, binds
 * the three lists, writes the counts into the section headers and calls Succeed_OnCilck(true) when
 * anything can be added or updated. Two separate sets of flags drive expansion. The header-text
 * clicks use NewGroup and DonotGroup, and the small icon labels use addOpen, updateOpen, errorOpen
 * and clickIndex through SetContent. SetModels updates only the first set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.Language;
using Melrorix.MyControl;

namespace Melrorix.Windows.MyControl
{
    public partial class MyGroupAdds2 : UserControl
    {
        /// <summary>
        /// Header format strings with a {0} slot for the count. LanguageUpdate builds them, so it
        /// must run before SetModels formats them; for example, 3 items give "...[3]".
        /// </summary>
        private String iNewGroup = string.Empty;
        private String iGroupUpdate = string.Empty;
        private String iGroupError = string.Empty;
        public List<MyGroupAdds.MyModel> List = new List<MyGroupAdds.MyModel>();
        /// <summary>
        /// Tracks whether the add section is expanded, for Lbl_newgroup_Click. DonotGroup does the
        /// same for the error section, and SetModels resets both.
        /// </summary>
        private bool NewGroup = true;
        /// <summary>
        /// Callback that reports whether the caller may go on. The code calls it without a null
        /// check, so it must be assigned before SetModels runs with non-empty add or update lists.
        /// </summary>
        public delegate void EventSucceedOnCilck(bool next);
        public EventSucceedOnCilck Succeed_OnCilck;
        private bool DonotGroup = false;
        /// <summary>
        /// Expansion state for the icon toggles. It starts with only the add section open, which
        /// matches the designer, where panel_add is visible with the minus icon.
        /// </summary>
        private bool addOpen = true;
        /// <summary>
        /// Which section SetContent applies: 0 is add, 1 is update, 2 is error.
        /// </summary>
        private int clickIndex = 0;
        private bool updateOpen =false;
        private bool errorOpen =false;

        public MyGroupAdds2()
        {
            InitializeComponent();
            // The plan grid is filled with Rows.Add, not a data source. In virtual mode the grid
            // would ask CellValueNeeded for unbound cell values instead of showing the added ones.
            dataGridView_planname.VirtualMode = false;
            // Keeps binding from adding a column per model property, so only the designer columns
            // mapped by DataPropertyName appear.
            DGV_content.AutoGenerateColumns = false;
            myDGV_Group_Update.AutoGenerateColumns = false;
            DGV_content_error.AutoGenerateColumns = false;
            
            LanguageUpdate();
            // The error section starts hidden; SetModels shows it only when there are errors.
            panel_error.Hide();
            // Each child is made as wide as the outer flow panel (440), so the flow layout stacks
            // them vertically instead of placing them side by side.
            flowLayoutPanel_top.Width = flowLayoutPanel_all.Width;
            flowLayoutPanel_content.Width = flowLayoutPanel_all.Width;
        }

        public void SetModels(MyGroupAdds.MyModels aMyModels)
        {            
            // The plan grid is cleared before the null check, so a null model empties it but
            // leaves the other grids and labels as they were.
            dataGridView_planname.Rows.Clear();
            if (aMyModels==null)
            {
                return;
            }

            // With no plan names the top list is hidden and the content area takes the full 448 px
            // height. Otherwise it gets 328 px, which is 448 minus the 120 px top list, and the
            // add and error panels shrink from 375 to 275 px.
            if (aMyModels.PlanNames.Count <= 0)
            {
                flowLayoutPanel_top.Hide();
                flowLayoutPanel_content.Size = new System.Drawing.Size(400, 448);
                panel_add.Size = new System.Drawing.Size(400, 375);
                panel_error.Size = new System.Drawing.Size(400, 375);
            }
            else
            {
                flowLayoutPanel_top.Show();
                flowLayoutPanel_content.Size = new System.Drawing.Size(400, 328);
                panel_add.Size = new System.Drawing.Size(400, 275);
                panel_error.Size = new System.Drawing.Size(400, 275);
                foreach (String name in aMyModels.PlanNames)
                {
                    dataGridView_planname.Rows.Add(name);
                }
            }

            int iaddCount = aMyModels.AddList.Count;
            int iupdateCount = aMyModels.UpdateList.Count;

            label_group_add.Text = String.Format(iNewGroup, iaddCount);
            label_group_update.Text = String.Format(iGroupUpdate, iupdateCount);

            DGV_content.DataSource = aMyModels.AddList;
            myDGV_Group_Update.DataSource = aMyModels.UpdateList;

            // Only true is sent here. An empty result sends nothing, so an earlier true is not
            // withdrawn by this method.
            if (iaddCount > 0 || iupdateCount>0)
            {
                Succeed_OnCilck(true);
            }

            int ierrorCount = aMyModels.Errors.Count;
            label_group_error.Text = String.Format(iGroupError, ierrorCount);

            // When errors exist, the error section opens and the add section collapses. The flags
            // are set to match so the next header click toggles from the state on screen.
            if (aMyModels.Errors.Count > 0)
            {
                DGV_content_error.DataSource = aMyModels.Errors;
                label_show_error.Image = Melrorix.Windows.Properties.Resources.fuhao_jian;                
                panel_error.Show();
                label_show_add.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;                
                panel_add.Hide();
                DonotGroup = true;
                NewGroup = false;
            }
            else
            {
                // Unbinds any earlier error list so errors from a previous call are not shown.
                DGV_content_error.DataSource = null;

                label_show_add.Image = Melrorix.Windows.Properties.Resources.fuhao_jian;                
                panel_add.Show();
                label_show_error.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;                
                panel_error.Hide();
                NewGroup = true;
                DonotGroup = false;
            }
        }

        private void LanguageUpdate()
        {
            label_first.Text = AppLanguage.MyGroupAdds_Label_First;
            label_second.Text = AppLanguage.MyGroupAdds_Label_Second;

            label_newplan.Text = AppLanguage.MyGroupAdds_Label_NewPlan;
            // Appends "[{0}]" to each localized caption. The update caption uses a fixed string
            // rather than an AppLanguage entry.
            iNewGroup = AppLanguage.MyGroupAdds2_Label_NewGroup+"[{0}]";
            label_group_add.Text = String.Format(iNewGroup,0);
            iGroupUpdate = "更新推广组[{0}]";
            label_group_update.Text = String.Format(iGroupUpdate, 0);
            iGroupError = AppLanguage.MyGroupAdds2_Label_ErrorGroup + "[{0}]";
            label_group_error.Text = String.Format(iGroupError,0);

            C_PlanName.HeaderText = AppLanguage.MyGroupAdds2_DGV_C_PlanName;

            C_GroupName.HeaderText = AppLanguage.MyGroupAdds2_DGV_C_GroupName;

            C_pause.HeaderText = AppLanguage.MyGroupAdds2_DGV_C_pause;

            C_Price.HeaderText = AppLanguage.MyGroupAdds2_DGV_C_Price;

            C_GroupName2.HeaderText = AppLanguage.MyGroupAdds2_DGV_C_GroupName;

            C_Pause2.HeaderText = AppLanguage.MyGroupAdds2_DGV_C_pause;

            C_Price2.HeaderText = AppLanguage.MyGroupAdds2_DGV_C_Price;

            C_Message.HeaderText = AppLanguage.MyGroupAdds2_DGV_C_Message;
        }

        private void dataGridView_content_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow item in this.DGV_content.Rows)
            {
                MyGroupAdds.MyModel adgroup = new MyGroupAdds.MyModel();

                DataGridViewCell aPlanName = item.Cells["C_PlanName"] as DataGridViewCell;
                DataGridViewCell aGroupName = item.Cells["C_GroupName"] as DataGridViewCell;
                DataGridViewCell aPause = item.Cells["C_pause"] as DataGridViewCell;
                DataGridViewCell aPrice = item.Cells["C_Price"] as DataGridViewCell;

                adgroup.PlanName = aPlanName.Value.ToString();
                adgroup.GroupName = aGroupName.Value.ToString();
                adgroup.Pause = aPause.Value.ToString().Equals("暂停") ? true : false;
                adgroup.Price = Convert.ToDouble(aPrice.Value);             
            }
        }

        /// <summary>
        /// Replaces the bound ErrorType enum in the reason column with a localized message. Other
        /// columns, null values, Succeed and any value not listed keep the default text.
        /// </summary>
        private void DGV_content_error_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null)
            {
                return;
            }
            switch (this.DGV_content_error.Columns[e.ColumnIndex].Name)
            {
                case "C_Message":
                    var aMessage = (MyGroupAdds.MyModel.Error)(e.Value);
                    switch (aMessage)
                    {
                        case MyGroupAdds.MyModel.Error.Succeed:
                            break;
                        case MyGroupAdds.MyModel.Error.PlanIsNull:
                            e.Value = AppErrors.MyGroupAdds2_PlanNotEmpty_Ver;
                            break;
                        case MyGroupAdds.MyModel.Error.PlanLengthError:
                            e.Value = AppErrors.MyGroupAdds2_PlanLengthOutOfRange_Ver;
                            break;
                        case MyGroupAdds.MyModel.Error.GroupIsNull:
                            e.Value = AppErrors.MyGroupAdds2_GroupNotEmpty_Ver;
                            break;
                        case MyGroupAdds.MyModel.Error.GroupLengthError:
                            e.Value = AppErrors.MyGroupAdds2_GroupLengthOutOfRange_Ver;
                            break;
                        case MyGroupAdds.MyModel.Error.PriceError:
                            string aPricePlan = AppErrors.MyGroupAdds2_BidNotSpecification_Ver;
                            e.Value = aPricePlan;
                            break;
                        case MyGroupAdds.MyModel.Error.GroupExists:
                            e.Value = AppErrors.MyGroupAdds2_GroupExists_Ver;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Clicking the add header text toggles that section. Opening it also collapses the error
        /// section, so these two flags are never both true. The update section is not touched.
        /// </summary>
        private void Lbl_newgroup_Click(object sender, EventArgs e)
        {
            if (NewGroup)
            {
                label_show_add.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;                
                panel_add.Hide();
                NewGroup = false;
            }
            else
            {
                label_show_add.Image = Melrorix.Windows.Properties.Resources.fuhao_jian;                
                panel_add.Show();
                label_show_error.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;
                panel_error.Hide();
                NewGroup = true;
                DonotGroup = false;
            }
        }

        /// <summary>
        /// Mirror of Lbl_newgroup_Click for the error section: opening errors collapses the add
        /// section.
        /// </summary>
        private void Lbl_donotgroup_Click(object sender, EventArgs e)
        {
            if (DonotGroup)
            {
                label_show_error.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;                
                panel_error.Hide();
                DonotGroup = false;
            }
            else
            {
                label_show_error.Image = Melrorix.Windows.Properties.Resources.fuhao_jian;                
                panel_error.Show();
                label_show_add.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;                
                panel_add.Hide();
                DonotGroup = true;
                NewGroup = false;
            }
        }

        /// <summary>
        /// Reports false to the caller, meaning the groups should not be added.
        /// </summary>
        private void RB_NotAddPromotionGroup_CheckedChanged(object sender, EventArgs e)
        {
            Succeed_OnCilck(false);
        }

        /// <summary>
        /// Reports true to the caller, meaning the groups should be added.
        /// </summary>
        private void RB_AddPromotionGroup_CheckedChanged(object sender, EventArgs e)
        {
            Succeed_OnCilck(true);
        }

        /// <summary>
        /// Draws a one-pixel border in a fixed colour around any grid wired to this handler. Width
        /// - 1 is used because DrawRectangle covers width + 1 pixels; a 380 px grid gets a
        /// rectangle from x 0 to 379.
        /// </summary>
        private void myDataGirdView1_Paint(object sender, PaintEventArgs e)
        {
            MyDataGirdView aMydgv = sender as MyDataGirdView;
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(161, 190, 206)), 0, 0, aMydgv.Width - 1, aMydgv.Height - 1);
        }

        /// <summary>
        /// Same row walk as dataGridView_content_DataBindingComplete, for the update grid's own
        /// column names, with the same null and "暂停" rules.
        /// </summary>
        private void myDGV_Group_Update_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow item in this.myDGV_Group_Update.Rows)
            {
                MyGroupAdds.MyModel adgroup = new MyGroupAdds.MyModel();

                DataGridViewCell aPlanName = item.Cells["C_PlanName_Update"] as DataGridViewCell;
                DataGridViewCell aGroupName = item.Cells["C_GroupName_Update"] as DataGridViewCell;
                DataGridViewCell aPause = item.Cells["C_Pause_Update"] as DataGridViewCell;
                DataGridViewCell aPrice = item.Cells["C_Price_Update"] as DataGridViewCell;

                adgroup.PlanName = aPlanName.Value.ToString();
                adgroup.GroupName = aGroupName.Value.ToString();
                adgroup.Pause = aPause.Value.ToString().Equals("暂停") ? true : false;
                adgroup.Price = Convert.ToDouble(aPrice.Value);
            }
        }

        /// <summary>
        /// The sender is identified by Name, so any label other than the error or update icon falls
        /// into the add branch. The clicked flag flips and the other two are cleared. For example,
        /// with add open, a click on the update icon sets updateOpen true and addOpen false; a
        /// second click closes everything.
        /// </summary>
        private void label_show_Click(object sender, EventArgs e)
        {
            Label aShowLabel = sender as Label;
            if (aShowLabel.Name == label_show_error.Name)
            {
                clickIndex = 2;
                errorOpen = !errorOpen;
                updateOpen = addOpen = false;
            }
            else if (aShowLabel.Name == label_show_update.Name)
            {
                clickIndex = 1;
                updateOpen = !updateOpen;
                addOpen = errorOpen = false;
            }
            else
            {
                clickIndex = 0;
                addOpen = !addOpen;
                updateOpen = errorOpen = false;
            }
            SetContent();
        }

        /// <summary>
        /// Applies the flag of the section chosen by clickIndex and always collapses the other two.
        /// The minus image marks an expanded section and the plus image a collapsed one, so icons
        /// and panels stay paired.
        /// </summary>
        private void SetContent()
        {
            switch (clickIndex)
            {
                case 0:
                    if (addOpen)
                    {
                        label_show_add.Image = Melrorix.Windows.Properties.Resources.fuhao_jian;
                        panel_add.Show();
                    }
                    else
                    {
                        label_show_add.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;
                        panel_add.Hide();
                    }
                    label_show_update.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;
                    label_show_error.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;
                    panel_update.Hide();
                    panel_error.Hide();
                    break;
                case 1:
                    if (updateOpen)
                    {
                        label_show_update.Image = Melrorix.Windows.Properties.Resources.fuhao_jian;
                        panel_update.Show();
                    }
                    else
                    {
                        label_show_update.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;
                        panel_update.Hide();
                    }
                    label_show_add.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;
                    label_show_error.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;
                    panel_add.Hide();
                    panel_error.Hide();
                    break;
                case 2:
                    if (errorOpen)
                    {
                        label_show_error.Image = Melrorix.Windows.Properties.Resources.fuhao_jian;
                        panel_error.Show();
                    }
                    else
                    {
                        label_show_error.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;
                        panel_error.Hide();
                    }
                    label_show_add.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;
                    label_show_update.Image = Melrorix.Windows.Properties.Resources.fuhao_jia;
                    panel_add.Hide();
                    panel_update.Hide();
                    break;

            }
        }

    }
}
