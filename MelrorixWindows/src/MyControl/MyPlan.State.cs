using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melrorix.Language;
using Melrorix.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using RENNOTIA.Model.ModelService;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// The plan tab's state, its loading, selection, buttons and the plan settings (schedule,
    /// regions, negative words) it edits through their dialogs.
    /// </summary>
    public partial class MyPlan
    {
        /// <summary>The local database of the current account.</summary>
        private DBKey aDbKey;
        /// <summary>Uuids of the selected rows.</summary>
        private List<string> selectedUuids = new List<string>();
        /// <summary>Whether the last revert removed plans, so the list needs loading again.</summary>
        private bool isDeleteLoadData;
        /// <summary>Whether several rows are being selected with Shift.</summary>
        private bool MultiSelected;
        /// <summary>Whether Loading is setting the row count, which the selection handler then leaves alone.</summary>
        private bool loadingRows;

        /// <summary>Uuids of the plans added while the add dialog is open; null otherwise.</summary>
        public List<string> Planuuids { get; set; }

        public MyPlan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the plans that the account tree and the search select.
        /// </summary>
        public void Loading()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MyDelegate(Loading));
                return;
            }
            if (BUser.CurrentUser == null || MyApplication.C_Search == null)
            {
                return;
            }
            aDbKey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            BPlan.GetBindingDataIndex(aDbKey, MyApplication.C_Search.Sqlwhere(EMAdvanceSearchType.Plan, aDbKey));
            loadingRows = true;
            myDGV_plans.RowCount = 0;
            SetDisplayDataCount();
            loadingRows = false;
            myDGV_plans.Refresh();
            UpdateTabErrorInfo();
        }

        /// <summary>Shows as many rows as plans are listed, and selected/listed, e.g. "3/12".</summary>
        public void SetDisplayDataCount()
        {
            if (myDGV_plans.RowCount != BPlan.planIndexList.Count)
            {
                myDGV_plans.RowCount = BPlan.planIndexList.Count;
            }
            lbCount.Text = myDGV_plans.Rows.GetRowCount(DataGridViewElementStates.Selected).ToString() + "/" + BPlan.planIndexList.Count.ToString();
        }

        /// <summary>Marks the plan tab when some plan of the account has a local error.</summary>
        public void UpdateTabErrorInfo()
        {
            if (aDbKey == null || MyApplication.C_TabBar == null || BAccount.CurrentAccount == null) { return; }
            bool error = BPlan.GetPlanByAccountuuid(aDbKey, BAccount.CurrentAccount.Accountuuid).Any(p => p.LocalState != MelrorixEnum.ErrorCode.Succeed);
            MyApplication.C_TabBar.BeginInvoke(new MyDelegate(() =>
            {
                MyApplication.C_TabBar.UpdateTabError(Melrorix.MyControl.MyControl.TabItem.Plan, error);
            }));
        }

        /// <summary>Enables what applies to the selected plans.</summary>
        public void UpdateButtonState()
        {
            bool any = selectedUuids != null && selectedUuids.Count > 0;
            bool changed = any && GetSelectedPlan().Any(p => p.Tag != MelrorixEnum.OnlineType.Default);
            button_restore.Enabled = changed;
            button_Replace.Enabled = any;
            btPreSuf.Enabled = any;
        }

        /// <summary>The plan tab has no search or filter strip to clear: the plans just loaded stay listed.</summary>
        public void ClearUi()
        {
        }

        /// <summary>
        /// Adds plans through the plan dialog and selects the added ones; true when one was added.
        /// continueVisible shows the dialog's "continue" choice.
        /// </summary>
        public bool PlanAdd(bool continueVisible = false)
        {
            Planuuids = new List<string>();
            try
            {
                using (MyPlanAdd form = new MyPlanAdd(continueVisible))
                {
                    form.ShowDialog(ParentForm);
                }
                if (Planuuids.Count == 0)
                {
                    return false;
                }
                PlanSelect(Planuuids);
                return true;
            }
            finally
            {
                Planuuids = null;
            }
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            PlanAdd();
        }

        /// <summary>Reverts the selected plans and lists them again.</summary>
        private void button_restore_Click(object sender, EventArgs e)
        {
            if (selectedUuids == null || selectedUuids.Count == 0) return;
            RestorePlans();
            if (isDeleteLoadData)
            {
                Loading();
            }
            else
            {
                PlanSelect(selectedUuids.ToList());
            }
        }

        private void button_Replace_Click(object sender, EventArgs e)
        {
            SeniorEditorReplace();
        }

        /// <summary>Uuids of the selected rows, in row order.</summary>
        public List<string> GetSelectedUuids()
        {
            List<string> uuids = new List<string>();
            for (int row = myDGV_plans.Rows.GetFirstRow(DataGridViewElementStates.Selected); row >= 0 && row < BPlan.planIndexList.Count;
                row = myDGV_plans.Rows.GetNextRow(row, DataGridViewElementStates.Selected))
            {
                uuids.Add(BPlan.planIndexList[row]);
            }
            return uuids;
        }

        /// <summary>The selected plans, read from the database.</summary>
        public List<MPlan> GetSelectedPlan()
        {
            if (selectedUuids == null || selectedUuids.Count == 0 || aDbKey == null)
            {
                return new List<MPlan>();
            }
            return BPlan.GetPlanByUuids(aDbKey, selectedUuids);
        }

        /// <summary>
        /// Shows the plans' rows again from the database and selects them.
        /// </summary>
        public void PlanSelect(List<string> uuids)
        {
            lock (BPlan.bindingDataKey)
            {
                foreach (string uuid in uuids) BPlan.bindingDataKey.Remove(uuid);
            }
            SetDisplayDataCount();
            myDGV_plans.ClearSelection();
            foreach (string uuid in uuids)
            {
                int row = BPlan.planIndexList.IndexOf(uuid);
                if (row >= 0 && row < myDGV_plans.RowCount)
                {
                    myDGV_plans.Rows[row].Selected = true;
                }
            }
            myDGV_plans.Refresh();
            UpdateButtonState();
            UpdateTabErrorInfo();
        }

        private void myDGV_plans_SelectionChanged(object sender, EventArgs e)
        {
            selectedUuids = GetSelectedUuids();
            if (!loadingRows) SetDisplayDataCount();
            UpdateButtonState();
            MultiSelected = false;
        }

        /// <summary>Shows the online state, the local error, the plan's codes and its schedule, regions and negative words as text and icons.</summary>
        private void myDGV_plans_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null || e.RowIndex < 0 || e.RowIndex >= myDGV_plans.Rows.Count)
            {
                return;
            }
            switch (myDGV_plans.Columns[e.ColumnIndex].Name)
            {
                case "C_Img":
                    MelrorixEnum.OnlineType tag = (MelrorixEnum.OnlineType)MyConvert.ToInt(e.Value);
                    e.Value = tag == MelrorixEnum.OnlineType.Add ? Properties.Resources.gridview_add
                        : tag == MelrorixEnum.OnlineType.Update ? Properties.Resources.gridview_update
                        : tag == MelrorixEnum.OnlineType.Delete ? Properties.Resources.gridview_delete
                        : Properties.Resources.gridview_none;
                    e.FormattingApplied = true;
                    break;
                case "C_LocalState":
                    MelrorixEnum.ErrorCode code = (MelrorixEnum.ErrorCode)MyConvert.ToInt(e.Value);
                    myDGV_plans[e.ColumnIndex, e.RowIndex].ToolTipText = ErrorCodeMessage.GetMessage(code);
                    e.Value = code == MelrorixEnum.ErrorCode.Succeed ? Properties.Resources.gridview_none : Properties.Resources.gridview_error;
                    e.FormattingApplied = true;
                    break;
                case "C_Status":
                    e.Value = GetValue.StatusValue(e.Value);
                    break;
                case "C_Pause":
                    e.Value = PlanValue.PauseStr(MyConvert.ToBool(e.Value));
                    break;
                case "C_joinUnion":
                    e.Value = PlanValue.JoinUnionStr(MyConvert.ToBool(e.Value));
                    break;
                case "C_ScheduleStates":
                    e.Value = PlanValue.ScheduleStates(MyJson.Deserialize<MPlan.MSchedule[]>(e.Value.ToString()));
                    break;
                case "C_RegionsStates":
                    e.Value = PlanValue.RegionsState(MyConvert.ToBool(BPlan.bindingDataKey[BPlan.planIndexList[e.RowIndex]]["IsAccountRegions"]), MyJson.Deserialize<int[]>(e.Value.ToString()));
                    break;
                case "C_NegativeWordsStates":
                    e.Value = PlanValue.NegativeWordsStates(MyJson.Deserialize<string[]>(e.Value.ToString()),
                        MyJson.Deserialize<string[]>(BPlan.bindingDataKey[BPlan.planIndexList[e.RowIndex]]["ExactNegativeWords"].ToString()));
                    break;
                case "C_RCtr":
                    e.Value = (MyTools.MyToDouble(e.Value) / 10000.0).ToString("0.00") + "%";
                    break;
            }
        }

        /// <summary>Edits the selected plans' schedule.</summary>
        private void button_schedule_Click(object sender, EventArgs e)
        {
            List<MPlan> plans = GetSelectedPlan();
            if (plans.Count == 0) return;
            ShowSetTime showSetTime = plans[0].Schedule != null ? new ShowSetTime() { ListPlanScheduleType = plans[0].Schedule } : new ShowSetTime(true);
            if (showSetTime.ShowDialog(ParentForm) != DialogResult.OK) return;
            PlanUpdateValue value = new PlanUpdateValue() { Type = PlanUpdateValue.EType.Schedule, Schedules = showSetTime.ListPlanScheduleType, SelectedPlans = plans };
            UpdateSetting(value);
        }

        /// <summary>Edits the selected plans' regions.</summary>
        private void button_regions_Click(object sender, EventArgs e)
        {
            List<MPlan> plans = GetSelectedPlan();
            if (plans.Count == 0) return;
            ShowRegions showRegions = new ShowRegions(!Convert.ToBoolean(plans[0].IsAccountRegions));
            showRegions.Values = plans[0].Regions;
            if (showRegions.ShowDialog(ParentForm) != DialogResult.OK) return;
            PlanUpdateValue value = new PlanUpdateValue() { Type = PlanUpdateValue.EType.Regions, Regions = showRegions.Values, IsAccountRegions = showRegions.IsAccountRegions, SelectedPlans = plans };
            UpdateSetting(value);
        }

        /// <summary>Edits the selected plans' negative words; the dialog changes the plans it is given.</summary>
        private void button_negativeWords_Click(object sender, EventArgs e)
        {
            MyNegativeWordsDlg dlg = new MyNegativeWordsDlg();
            LoadNegatives(dlg);
            if (dlg.CurrentPlans.Count == 0 || dlg.ShowDialog(ParentForm) != DialogResult.OK) return;
            foreach (MPlan plan in dlg.CurrentPlans)
            {
                UpdateSetting(new PlanUpdateValue() { Type = PlanUpdateValue.EType.NegativeWords, NegativeWords = plan.NegativeWords, ExactNegativeWords = plan.ExactNegativeWords, SelectedPlans = new List<MPlan> { plan } });
            }
        }

        /// <summary>Saves the name, budget or mobile price rate typed into a plan's cell, or the pause or union choice, once the edit has ended.</summary>
        private void myDGV_plans_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            List<MPlan> plans = BPlan.GetPlanByUuids(aDbKey, new List<string> { BPlan.planIndexList[e.RowIndex] });
            string column = myDGV_plans.Columns[e.ColumnIndex].Name;
            // The drop-down cells give back the text of the choice: 暂停 and 是 are true. Under Mono
            // a drop-down left without a choice ends its edit too, which changes nothing.
            object choice = column == "C_Pause" ? (object)(Convert.ToString(e.Value) == PlanValue.PauseStr(true))
                : column == "C_joinUnion" ? (object)(Convert.ToString(e.Value) == PlanValue.JoinUnionStr(true)) : e.Value;
            if ((column == "C_Pause" && (bool)choice == plans[0].Pause) || (column == "C_joinUnion" && (bool)choice == plans[0].JoinUnion)) return;
            PlanUpdateValue value = new PlanUpdateValue() { Value = choice, MobilePriceRate = MyConvert.ToDouble(e.Value), SelectedPlans = plans,
                Type = column == "C_CpcPlanName" ? PlanUpdateValue.EType.Name : column == "C_Budget" ? PlanUpdateValue.EType.Budget
                    : column == "C_Pause" ? PlanUpdateValue.EType.Pause : column == "C_joinUnion" ? PlanUpdateValue.EType.JoinUnion : PlanUpdateValue.EType.MobilePriceRate };
            BeginInvoke(new MyDelegate(() => UpdateSetting(value)));
        }

        /// <summary>Gives the pause or union cell's drop-down its two choices; picking one ends the edit, which saves it.</summary>
        private void myDGV_plans_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox combo = e.Control as ComboBox;
            if (combo == null) return;
            bool pause = myDGV_plans.CurrentCell.OwningColumn.Name == "C_Pause";
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.Clear();
            combo.Items.AddRange(pause ? new object[] { PlanValue.PauseStr(false), PlanValue.PauseStr(true) } : new object[] { PlanValue.JoinUnionStr(true), PlanValue.JoinUnionStr(false) });
            combo.SelectedItem = myDGV_plans.CurrentCell.FormattedValue;
            combo.SelectionChangeCommitted -= combo_SelectionChangeCommitted;
            combo.SelectionChangeCommitted += combo_SelectionChangeCommitted;
        }

        private void combo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            myDGV_plans.NotifyCurrentCellDirty(true);
            myDGV_plans.EndEdit();
        }

        /// <summary>
        /// Gives the negative-words dialog the selected plans and the words they all share.
        /// </summary>
        public void LoadNegatives(MyNegativeWordsDlg dlg)
        {
            List<MPlan> plans = GetSelectedPlan();
            dlg.CurrentPlans = plans;
            IEnumerable<string> negative = null;
            IEnumerable<string> exact = null;
            foreach (MPlan plan in plans)
            {
                IEnumerable<string> n = plan.NegativeWords ?? new string[0];
                IEnumerable<string> x = plan.ExactNegativeWords ?? new string[0];
                negative = negative == null ? n : negative.Intersect(n);
                exact = exact == null ? x : exact.Intersect(x);
            }
            dlg.SharedNegative = negative == null ? new List<string>() : negative.ToList();
            dlg.SharedExcatNegative = exact == null ? new List<string>() : exact.ToList();
            dlg.NegativeWords = dlg.SharedNegative.ToArray();
            dlg.ExactNegativeWords = dlg.SharedExcatNegative.ToArray();
            dlg.textBox_negativeWords.Lines = dlg.NegativeWords;
            dlg.textBox_exactNegativeWords.Lines = dlg.ExactNegativeWords;
        }

        /// <summary>
        /// Applies one setting to its plans, marks what changed against the downloaded values,
        /// validates and saves them, and shows them again in the grid and the tree.
        /// </summary>
        public void UpdateSetting(PlanUpdateValue value)
        {
            if (value == null || value.SelectedPlans == null || value.SelectedPlans.Count == 0) return;
            if (aDbKey == null && BUser.CurrentUser != null)
            {
                aDbKey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            }
            MelrorixEnum.ColumnState changed = MelrorixEnum.ColumnState.Changed;
            MelrorixEnum.ColumnState same = MelrorixEnum.ColumnState.UnChanged;
            foreach (MPlan plan in value.SelectedPlans)
            {
                switch (value.Type)
                {
                    case PlanUpdateValue.EType.Name:
                        plan.CpcPlanName = Convert.ToString(value.Value);
                        plan.CpcPlanNameTag = plan.CpcPlanName == plan.CpcPlanNameBackup ? same : changed;
                        break;
                    case PlanUpdateValue.EType.Budget:
                        plan.Budget = MyConvert.ToDouble(value.Value);
                        plan.BudgetTag = plan.Budget == plan.BudgetBackup ? same : changed;
                        break;
                    case PlanUpdateValue.EType.Schedule:
                        plan.Schedule = value.Schedules;
                        plan.ScheduleTag = changed;
                        break;
                    case PlanUpdateValue.EType.Regions:
                        plan.Regions = value.Regions;
                        plan.IsAccountRegions = Convert.ToInt16(value.IsAccountRegions);
                        plan.RegionsTag = MyTools.ArrayCompare(plan.Regions, plan.RegionsBackup) ? same : changed;
                        break;
                    case PlanUpdateValue.EType.MobilePriceRate:
                        plan.MobilePriceRate = value.MobilePriceRate;
                        plan.MobilePriceRateTag = plan.MobilePriceRate == plan.MobilePriceRateBackUp ? same : changed;
                        break;
                    case PlanUpdateValue.EType.JoinUnion:
                        plan.JoinUnion = MyConvert.ToBool(value.Value);
                        plan.JoinUnionTag = plan.JoinUnion == plan.JoinUnionBackup ? same : changed;
                        break;
                    case PlanUpdateValue.EType.NegativeWords:
                        plan.NegativeWords = value.NegativeWords;
                        plan.ExactNegativeWords = value.ExactNegativeWords;
                        plan.NegativeWordsTag = MyTools.ArrayCompare(plan.NegativeWords, plan.NegativeWordsBackup) ? same : changed;
                        plan.ExactNegativeWordsTag = MyTools.ArrayCompare(plan.ExactNegativeWords, plan.ExactNegativeWordsBackup) ? same : changed;
                        break;
                    case PlanUpdateValue.EType.Pause:
                        plan.Pause = MyConvert.ToBool(value.Value);
                        plan.PauseTag = plan.Pause == plan.PauseBackup ? same : changed;
                        break;
                    case PlanUpdateValue.EType.BudgetOfflineTime:
                        plan.OfflineTime = value.BudgetOfflineTime;
                        plan.OfflineTimeTag = changed;
                        break;
                }
                plan.LocalState = PlanValue.Validate(plan);
                // A plan added here stays added; any other plan is changed once it differs from
                // what was downloaded.
                if (plan.Tag != MelrorixEnum.OnlineType.Add)
                {
                    plan.Tag = value.Type == PlanUpdateValue.EType.Budget || value.Type == PlanUpdateValue.EType.JoinUnion
                        || value.Type == PlanUpdateValue.EType.Regions || value.Type == PlanUpdateValue.EType.MobilePriceRate
                        ? PlanValue.ValidateTag(plan) : MelrorixEnum.OnlineType.Update;
                }
            }
            BPlan.Update(aDbKey, value.SelectedPlans, null);
            List<string> uuids = value.SelectedPlans.Select(p => p.Planuuid).ToList();
            MyApplication.C_Account.NodesPlanUpdate(aDbKey, BUser.CurrentUser.Useruuid, uuids);
            PlanSelect(uuids);
        }

        /// <summary>
        /// A plan that the revert removes no longer shares its name: the one plan left with that
        /// name is validated again, which clears its name-repeat error.
        /// </summary>
        private void DissetRepeat(List<string> recovered, MPlan plan)
        {
            if (recovered.Contains(plan.Planuuid))
            {
                return;
            }
            List<MPlan> same = BPlan.GetSameNamePlans(aDbKey, plan);
            if (same.Count == 1 && same[0].LocalState == MelrorixEnum.ErrorCode.PlanNameRepeat)
            {
                same[0].LocalState = PlanValue.Validate(same[0]);
                BPlan.Update(aDbKey, same, null);
            }
        }
    }
}
