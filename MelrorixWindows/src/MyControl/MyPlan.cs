/*
 * Handles the plan grid's advanced edits, mouse actions and on-demand cell values. Grid rows map
 * by position to plan keys in BPlan.planIndexList, and each key's DataRow is read from the
 * BPlan.bindingDataKey cache, which is filled from BPlan.GetTableALL when a key is missing. The
 * selection in selectedUuids decides which plans the replace and prefix/suffix dialogs act on, and
 * whether in-cell edit icons are shown. A clicked icon starts an in-place edit or runs the
 * schedule, region or negative-word handler. A double click expands the plan in the account tree.
 */
namespace Melrorix.Windows.MyControl
{
    using Melrorix.Language;
    using Melrorix.MyControl;
    using Melrorix.Present.ViewInterface;
    using RENNOTIA.Bll;
    using RENNOTIA.Common;
    using RENNOTIA.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Windows.Forms;

    public partial class MyPlan : UserControl, IPlanListView, IPlanUpdateView, IPlanDeleteView
    {
        /// <summary>
        /// With no selection, a prompt is shown without blocking. Otherwise the replace dialog runs
        /// modally for the selected plans. After OK, a copy reloads the whole list through Loading,
        /// while an in-place change only repaints the grid and updates the button states.
        /// </summary>
        public void SeniorEditorReplace()
        {
            if ((this.selectedUuids == null) || (this.selectedUuids.Count == 0))
            {
                MyMessageDialog f = new MyMessageDialog(AppErrors.System_Title_Pompt, "对不起,没有可替换的内容", DialogType.MESSAGE, MessageBoxButtons.OK);
                f.Show(this);
            }
            else
            {
                MyTextReplace replace = new MyTextReplace(this.selectedUuids, MelrorixEnum.AdvancedEditMaterialType.Plan);
                if (replace.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    if (replace.IsCopy)
                    {
                        this.Loading();
                    }
                    else
                    {
                        base.Refresh();
                        this.UpdateButtonState();
                    }
                }
            }
        }

        private void btNegwordsAdvancedEdit_Click(object sender, EventArgs e)
        {
            new MyNegativeWordAdvanceEdit(true).ShowDialog(this);
        }

        private void btPreSuf_Click(object sender, EventArgs e)
        {
            this.SeniorEditorPreSuffix();
        }

        /// <summary>
        /// Unlike SeniorEditorReplace, a null or empty selection does nothing here and shows no
        /// prompt. A confirmed dialog is then handled the same way: a copy reloads, anything else
        /// repaints.
        /// </summary>
        public void SeniorEditorPreSuffix()
        {
            if ((this.selectedUuids != null) && (this.selectedUuids.Count != 0))
            {
                MyPreSuffix suffix = new MyPreSuffix(this.selectedUuids, MelrorixEnum.AdvancedEditMaterialType.Plan);
                if (suffix.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    if (suffix.IsCopy)
                    {
                        this.Loading();
                    }
                    else
                    {
                        base.Refresh();
                        this.UpdateButtonState();
                    }
                }
            }
        }

        private void myDGV_plans_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on headers have negative indices and are ignored.
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                MyDataGridViewTextAndImageCell cell = this.myDGV_plans[e.ColumnIndex, e.RowIndex] as MyDataGridViewTextAndImageCell;
                if (cell != null)
                {
                    if (cell.Image != null)
                    {
                        Point imageLocation = cell.ImageLocation;
                        // The mouse position is converted to grid client coordinates and tested
                        // against the image rectangle at cell.ImageLocation. A click on the text
                        // part of the cell does nothing.
                        if (new Rectangle(imageLocation, cell.Image.Size).Contains(this.myDGV_plans.PointToClient(MousePosition)))
                        {
                            string uuid = Enumerable.ElementAt<string>(BPlan.planIndexList, e.RowIndex);
                            switch (this.myDGV_plans.Columns[e.ColumnIndex].Name)
                            {
                                case "C_CpcPlanName":
                                case "C_Budget":
                                case "C_MobilePriceRate":
                                    // The cell is made current before BeginEdit(true), so the
                                    // editor opens on this cell with its text selected.
                                    this.myDGV_plans.CurrentCell = cell;
                                    this.myDGV_plans.BeginEdit(true);
                                    break;

                                // The existing button handlers are reused, and the mouse event
                                // args are passed to them as plain EventArgs.
                                case "C_ScheduleStates":
                                    this.button_schedule_Click(sender, e);
                                    break;

                                case "C_RegionsStates":
                                    this.button_regions_Click(sender, e);
                                    break;

                                case "C_NegativeWordsStates":
                                    this.button_negativeWords_Click(sender, e);
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // This is reached only when the cell is not a text-and-image cell. Drop-down
                    // cells get the same icon hit test.
                    MyDataGridViewImageDropDownCell cell2 = this.myDGV_plans[e.ColumnIndex, e.RowIndex] as MyDataGridViewImageDropDownCell;
                    if ((cell2 != null) && (cell2.Image != null))
                    {
                        Point location = cell2.ImageLocation;
                        if (new Rectangle(location, cell2.Image.Size).Contains(this.myDGV_plans.PointToClient(MousePosition)))
                        {
                            string str2 = Enumerable.ElementAt<string>(BPlan.planIndexList, e.RowIndex);
                            str2 = this.myDGV_plans.Columns[e.ColumnIndex].Name;
                            // Only the pause and union columns open their drop-down editor from
                            // the icon.
                            if ((str2 != null) && (((str2 == "C_Pause") || (str2 == "C_joinUnion"))))
                            {
                                this.myDGV_plans.CurrentCell = cell2;
                                this.myDGV_plans.BeginEdit(true);
                            }
                        }
                    }
                }
            }
        }

        private void myDGV_plans_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // The plan key is read from the C_ID column. The plan is expanded only if that key is
            // already cached in bindingDataKey.
            string str = this.myDGV_plans["C_ID", e.RowIndex].Value.ToString();
            if (BPlan.bindingDataKey.ContainsKey(str))
            {
                MyApplication.C_Account.ExpandPlan(BAccount.CurrentAccount.Accountuuid, str, null);
            }
        }

        private void myDGV_plans_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Shift plus a left press sets the multi-selection flag. Nothing in this handler
            // clears it.
            if ((e.Button == MouseButtons.Left) && ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift))
            {
                this.MultiSelected = true;
            }
        }

        private void myDGV_plans_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRow row;
            // For a row index past RowCount, the visibility change is posted with BeginInvoke, so
            // it runs after this event handler returns. Only row 0 stays visible, and only while
            // the grid has more than one row.
            if (e.RowIndex >= this.myDGV_plans.RowCount)
            {
                this.myDGV_plans.BeginInvoke(new MyDelegate(delegate {
                    this.myDGV_plans.Rows[e.RowIndex].Visible = (e.RowIndex == 0) && (this.myDGV_plans.RowCount > 1);
                }));
            }
            else if (e.RowIndex <= (BPlan.planIndexList.Count - 1))
            {
                // A row index past the end of planIndexList gets no value. Otherwise the row's
                // position selects its key.
                string key = Enumerable.ElementAt<string>(BPlan.planIndexList, e.RowIndex);
                row = null;
                if (BPlan.bindingDataKey.ContainsKey(key))
                {
                    row = BPlan.bindingDataKey[key];
                }
                else
                {
                    // On a cache miss, one row is fetched by key. If the table is null or empty,
                    // row stays null.
                    DataTable tableALL = BPlan.GetTableALL(this.aDbKey, null, new string[] { key });
                    if ((tableALL != null) && (tableALL.Rows.Count > 0))
                    {
                        row = tableALL.Rows[0];
                    }
                    // The key was just found absent, so Remove normally returns false and the
                    // fetched row is cached under the key. When that row is null, the null is
                    // cached, so later requests for this key get no value and no new fetch is
                    // made.
                    if (!BPlan.bindingDataKey.Remove(key))
                    {
                        BPlan.bindingDataKey.Add(key, row);
                    }
                    else
                    {
                        BPlan.bindingDataKey[row["Groupuuid"].ToString()] = row;
                    }
                }
                // The column's DataPropertyName names the DataRow field to show. If the table
                // lacks that field, the cell gets no value.
                string dataPropertyName = this.myDGV_plans.Columns[e.ColumnIndex].DataPropertyName;
                if ((row != null) && row.Table.Columns.Contains(dataPropertyName))
                {
                    e.Value = row[dataPropertyName].ToString();
                    MyDataGridViewTextAndImageCell cell = this.myDGV_plans[e.ColumnIndex, e.RowIndex] as MyDataGridViewTextAndImageCell;
                    if (cell != null)
                    {
                        string str3 = dataPropertyName;
                        if ((str3 != null) && (((((str3 == "CpcPlanName") || (str3 == "Budget")) || ((str3 == "MobilePriceRate") || (str3 == "Schedule"))) || ((str3 == "Regions") || (str3 == "NegativeWords")))))
                        {
                            // The edit icon is shown only when exactly one plan is selected and
                            // this cell is itself selected. For example, with two plans selected,
                            // every icon in these columns is hidden.
                            cell.ShowImage = (this.selectedUuids != null) && ((this.selectedUuids.Count == 1) && this.myDGV_plans[e.ColumnIndex, e.RowIndex].Selected);
                        }
                    }
                    else
                    {
                        MyDataGridViewImageDropDownCell cell2 = this.myDGV_plans[e.ColumnIndex, e.RowIndex] as MyDataGridViewImageDropDownCell;
                        if (cell2 != null)
                        {
                            string str4 = dataPropertyName;
                            if ((str4 != null) && ((str4 == "Pause") || (str4 == "JoinUnion")))
                            {
                                // The same single-selection rule controls the drop-down icon for
                                // the pause and union fields.
                                cell2.ShowImage = (this.selectedUuids != null) && ((this.selectedUuids.Count == 1) && this.myDGV_plans[e.ColumnIndex, e.RowIndex].Selected);
                            }
                        }
                    }
                }
                if (row != null)
                {
                    // The row's Tag field is converted to an OnlineType, which sets the row's font
                    // style. The face stays 宋体 at 12 pixels, and a new Font is made each time a
                    // cell value is requested.
                    MelrorixEnum.OnlineType type = (MelrorixEnum.OnlineType) MyConvert.ToInt(row["Tag"]);
                    this.myDGV_plans.Rows[e.RowIndex].DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12f, MyClass.Common.GetTreeViewFontStyle(type), GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// The designer components are released only when disposing is true. The base class is
        /// disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
