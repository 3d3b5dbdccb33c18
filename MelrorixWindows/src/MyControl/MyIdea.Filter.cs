/*
 * Column filtering for the idea list. A click on a header's filter glyph builds a
 * FilterMultiSelectType for that column, picks a popup form by column name and opens it from the
 * header cell. When the popup raises SetFilterEvent, SetFilter adds the filters to BIdea, rebuilds
 * the summary text in the search tab control through SetSearchTabListFilters, marks the header
 * cell and fires runWorkerAsyncTimer. curHeaderCell is shared between the click handler and
 * SetFilter, so the header that opened the popup is the one whose Filtered flag is updated. The
 * file also covers the filter toggle button, access to the tab control, UI clearing and
 * double-click navigation to the plan tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RENNOTIA.Bll;
using Melrorix.Language;
using RENNOTIA.Model;
using RENNOTIA.Common;
using Melrorix.MyControl;
using Melrorix.Present;
using Melrorix.Present.ViewInterface;
using Melrorix.Windows.MyControl.Filter;
using StatusAll = RENNOTIA.Model.MelrorixEnum.StatusAll;
using ParameterType = RENNOTIA.Bll.BCommon.ParameterType;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// 创意列表自定义控件名称：MyIdea
    /// </summary>
    public partial class MyIdea : UserControl, IIdeaListView, IIdeaUpdateView
    {
        private void myDGV_idea_FilterClicked(object sender, DataGridViewCellMouseEventArgs e)
        {
            MyDataGridViewAutoFilterColumnHeaderCell headercell = myDGV_idea.Columns[e.ColumnIndex].HeaderCell as MyDataGridViewAutoFilterColumnHeaderCell;
            // Set before the null check, so a click on a header that is not an auto-filter cell
            // leaves curHeaderCell null, and SetFilter then skips the tab and header updates.
            curHeaderCell = headercell;
            if (headercell != null)
            {
                FilterPopupForm popupForm = null;
                string filterName = myDGV_idea.Columns[e.ColumnIndex].HeaderText + ":";
                FilterMultiSelectType fs = new FilterMultiSelectType();
                fs.ColName = myDGV_idea.Columns[e.ColumnIndex].Name;
                // By default the database field is the column name with "C_" removed, e.g.
                // "C_Title" gives "Title"; the cases below may override it.
                fs.DBField = fs.ColName.Replace("C_", "");
                switch (myDGV_idea.Columns[e.ColumnIndex].Name)
                {
                    case "C_PlanName":
                        // The plan name column is the exception: it filters on "CpcPlanName"
                        // rather than the derived "PlanName".
                        fs.DBField = "CpcPlanName";
                        popupForm = new FilterNameTextPopupForm(EMAdvanceSearchType.Idea, filterName, fs);
                        break;
                    case "C_Title":
                    case "C_Description1":
                    case "C_Description2":
                    case "C_GroupName":
                        popupForm = new FilterNameTextPopupForm(EMAdvanceSearchType.Idea, filterName, fs);
                        break;
                    case "C_VisitUrl":
                    case "C_ShowUrl":
                    case "C_MobileVisitUrl":
                    case "C_MobileShowUrl":
                        popupForm = new FilterUrlTextPopupForm(EMAdvanceSearchType.Idea, filterName, fs);
                        break;
                    case "C_Status":
                        #region 状态
                        // FieldMappings goes from display text to the stored value (the status
                        // enum number as a string), with local additions stored as "0".
                        Dictionary<string, string> Statusmaps = new Dictionary<string, string>();
                        Statusmaps.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.IdeaPause), ((int)StatusAll.IdeaPause).ToString());
                        Statusmaps.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.IdeaMobileError), ((int)StatusAll.IdeaMobileError).ToString());
                        Statusmaps.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.IdeaAuditting), ((int)StatusAll.IdeaAuditting).ToString());
                        Statusmaps.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.IdeaNormal), ((int)StatusAll.IdeaNormal).ToString());
                        Statusmaps.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.IdeaAuditFailed), ((int)StatusAll.IdeaAuditFailed).ToString());
                        Statusmaps.Add("本地新增", "0");
                        fs.FieldMappings = Statusmaps;
                        // The reverse map (stored value to display text) is cached per column
                        // name, so it is built only on the first click. SetSearchTabListFilters
                        // later uses it to turn the stored values in BIdea.CurrentFilters back
                        // into text.
                        if (!filterDisplayValueMaps.ContainsKey(fs.ColName))
                        {
                            Dictionary<string, string> StatusdisplayMaps = new Dictionary<string, string>();
                            StatusdisplayMaps.Add(((int)StatusAll.IdeaPause).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.IdeaPause));
                            StatusdisplayMaps.Add(((int)StatusAll.IdeaMobileError).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.IdeaMobileError));
                            StatusdisplayMaps.Add(((int)StatusAll.IdeaAuditting).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.IdeaAuditting));
                            StatusdisplayMaps.Add(((int)StatusAll.IdeaNormal).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.IdeaNormal));
                            StatusdisplayMaps.Add(((int)StatusAll.IdeaAuditFailed).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.IdeaAuditFailed));
                            StatusdisplayMaps.Add("0", "本地新增");
                            filterDisplayValueMaps.Add(fs.ColName, StatusdisplayMaps);
                        }
                        popupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.Idea, filterName, fs);
                        #endregion
                        break;
                    case "C_Pause":
                        #region 是否暂停推广
                        // The pause column offers exactly two choices, stored as "0" and "1", so
                        // it uses the single-select popup.
                        Dictionary<string, string> maps3 = new Dictionary<string, string>();
                        maps3.Add(AppSetting.IdeaPauseFalseString, "0");
                        maps3.Add(AppSetting.IdeaPauseTrueString, "1");
                        fs.FieldMappings = maps3;
                        if (!filterDisplayValueMaps.ContainsKey(fs.ColName))
                        {
                            Dictionary<string, string> displayMaps3 = new Dictionary<string, string>();
                            displayMaps3.Add("0", AppSetting.IdeaPauseFalseString);
                            displayMaps3.Add("1", AppSetting.IdeaPauseTrueString);
                            filterDisplayValueMaps.Add(fs.ColName, displayMaps3);
                        }
                        popupForm = new FilterSingleSelectPopupForm(EMAdvanceSearchType.Idea, filterName, fs);
                        #endregion
                        break;
                    case "C_ShadowIdea":
                        #region 是否为影子创意
                        Dictionary<string, string> maps4 = new Dictionary<string, string>();
                        // Having no shadow idea is offered as the literal value "NULL", and the
                        // display map turns it back into "(无)".
                        maps4.Add("(无)", "NULL");
                        maps4.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(RENNOTIA.Model.MelrorixEnum.StatusAll.IdeaAuditting), ((int)StatusAll.IdeaAuditting).ToString());
                        maps4.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(RENNOTIA.Model.MelrorixEnum.StatusAll.IdeaNormal), ((int)StatusAll.IdeaNormal).ToString());
                        fs.FieldMappings = maps4;
                        if (!filterDisplayValueMaps.ContainsKey(fs.ColName))
                        {
                            Dictionary<string, string> displayMaps4 = new Dictionary<string, string>();
                            displayMaps4.Add(((int)StatusAll.IdeaAuditting).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.IdeaAuditting));
                            displayMaps4.Add(((int)StatusAll.IdeaNormal).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.IdeaNormal));
                            displayMaps4.Add("NULL", "(无)");
                            filterDisplayValueMaps.Add(fs.ColName, displayMaps4);
                        }
                        popupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.Idea, filterName, fs);
                        #endregion
                        break;
                    case "C_GroupStatus":
                        #region 推广组状态
                        Dictionary<string, string> maps2 = new Dictionary<string, string>();
                        maps2.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(RENNOTIA.Model.MelrorixEnum.StatusAll.GroupPlanPause), ((int)StatusAll.GroupPlanPause).ToString());
                        maps2.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(RENNOTIA.Model.MelrorixEnum.StatusAll.GroupPause), ((int)StatusAll.GroupPause).ToString());
                        maps2.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(RENNOTIA.Model.MelrorixEnum.StatusAll.GroupNormal), ((int)StatusAll.GroupNormal).ToString());
                        fs.FieldMappings = maps2;
                        if (!filterDisplayValueMaps.ContainsKey(fs.ColName))
                        {
                            Dictionary<string, string> displayMaps2 = new Dictionary<string, string>();
                            displayMaps2.Add(((int)StatusAll.GroupPlanPause).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.GroupPlanPause));
                            displayMaps2.Add(((int)StatusAll.GroupPause).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.GroupPause));
                            displayMaps2.Add(((int)StatusAll.GroupNormal).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.GroupNormal));
                            filterDisplayValueMaps.Add(fs.ColName, displayMaps2);
                        }
                        popupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.Idea, filterName, fs);
                        #endregion
                        break;

                    // Report metrics get a numeric range popup; CTR uses a second range form.
                    case "C_RImpression":
                    case "C_RClick":
                    case "C_RCost":
                    case "C_RCpc":
                        popupForm = new FilterReportRangePopupForm1(EMAdvanceSearchType.Idea, filterName, fs);
                        break;
                    case "C_RCtr":
                        popupForm = new FilterReportRangePopupForm2(EMAdvanceSearchType.Idea, filterName, fs);
                        break;
                }
                // Columns without a case above leave popupForm null, so no popup opens for them.
                if (popupForm != null)
                {
                    // A fresh popup is created on every click, so each one is subscribed here and
                    // its result goes through SetFilter.
                    popupForm.SetFilterEvent += new Melrorix.MyControl.FilterPopupForm.SetFilterDelegateHander(SetFilter);
                    headercell.ShowFilterPopupWindow(popupForm);
                }
            }
        }

        private void btFilter_Click(object sender, EventArgs e)
        {
            // Flips the shared BIdea.FilterEnabled flag, shows or hides the grid's filter glyphs
            // to match, and switches the button caption between show and hide.
            BIdea.FilterEnabled = !BIdea.FilterEnabled;
            myDGV_idea.SetFilter(BIdea.FilterEnabled);
            btFilter.Text = BIdea.FilterEnabled ? "隐藏筛选" : "筛选";
        }


        /// <summary>
        /// 执行筛选
        /// </summary>
        /// <param name="fe"></param>
        private void SetFilter(FilterEventArgs fe)
        {

            // The new filters are merged into BIdea.CurrentFilters first, because the tab text and
            // the header flag below are both read from that collection.
            BIdea.AddFilters(fe.Filters);
            if (curHeaderCell != null)
            {
                bool isFilter = false;
                // This can remove entries beyond the sixth from CurrentFilters, so it must run
                // before the check below.
                SetSearchTabListFilters(BIdea.CurrentFilters, filterDisplayValueMaps);
                UpdateSearchAndFilterTabs();
                // The header counts as filtered when any key from this event is still in
                // CurrentFilters. A filter that was dropped for exceeding the limit, or was
                // cleared, leaves the header unmarked.
                foreach (var f in fe.Filters)
                {
                    if (BIdea.CurrentFilters.ContainsKey(f.Key))
                    {
                        isFilter = true;
                        break;
                    }
                }
                curHeaderCell.Filtered = isFilter;
            }


            // A due time of 0 with an infinite period fires the timer callback once, straight
            // away, without repeating.
            runWorkerAsyncTimer.Change(0, Timeout.Infinite);
        }

        /// <summary>
        /// 设置条件
        /// </summary>
        /// <param name="filters"></param>
        /// <param name="maps">字段列名，maps 字段值，</param>
        /// <returns></returns>
        private void SetSearchTabListFilters(Dictionary<string, ParameterType> filters, Dictionary<string, Dictionary<string, string>> maps)
        {
            // With no filters at all, the tab control is simply cleared.
            if (filters.Count <= 0)
            {
                tabSearchListControl1.ClearFilters();
                return;
            }

            List<string> removeFilterDB = new List<string>();

            Dictionary<string, string> tempFilters = new Dictionary<string, string>();
            int i = 0;
            foreach (var item in filters)
            {
                // Entries with no values are skipped and do not count toward the six-filter limit
                // held by i.
                if (item.Value.listValue == null || item.Value.listValue.Count <= 0) continue;
                // Every filter key must be present in columnNameTextDic, because the indexer
                // throws for a missing key.
                string colName = columnNameTextDic[item.Key];
                string valueText = string.Empty;

                // Name columns are matched in lower case, while the map and number sets below are
                // matched on the text as it stands.
                if (nameColumnSet.Contains(colName.ToLower()))
                {
                    // Values are joined with commas and prefixed by the condition word. For
                    // example, Like with values a and b gives " 包含 a,b".
                    foreach (var key in item.Value.listValue)
                    {
                        valueText = valueText + key.ToString() + ",";
                    }
                    valueText = valueText.TrimEnd(',');
                    switch (item.Value.Condition)
                    {
                        case ColumnSearchCondition.Equal:
                            valueText = " 等于 " + valueText;
                            break;
                        case ColumnSearchCondition.Unequal:
                            valueText = " 不等于 " + valueText;
                            break;
                        case ColumnSearchCondition.Like:
                            valueText = " 包含 " + valueText;
                            break;
                        case ColumnSearchCondition.NotLike:
                            valueText = " 不包含 " + valueText;
                            break;
                        default:
                            break;
                    }

                }
                else if (needMapColumnSet.Contains(colName))
                {
                    foreach (var key in item.Value.listValue)
                    { 
                        // For Unequal, the text lists every mapped value except the excluded one.
                        // With the pause map {"0":A,"1":B}, excluding "1" gives "A". With several
                        // excluded values, each one appends its own list.
                        if (item.Value.Condition == ColumnSearchCondition.Unequal)
                        {
                            foreach (var kv in maps[item.Key])
                            {
                                if (kv.Key != key.ToString())
                                {
                                    valueText = valueText + kv.Value.ToString() + ",";
                                }
                            }
                        }
                        else
                        {
                            // Every selected stored value must be a key in the cached display map
                            // for this column.
                            valueText = valueText + maps[item.Key][key.ToString()] + ",";
                        }
                    }
                    valueText = valueText.TrimEnd(',');
                }
                else if (numberColumnSet.Contains(colName))
                {
                    switch (item.Value.Condition)
                    {
                        case ColumnSearchCondition.Xes:
                            // A range needs two values. Returning here leaves the whole method, so
                            // the tab control is not updated and no filters are removed.
                            if (item.Value.listValue.Count < 2) return;
                            // For example, values 10 and 20 give "10 - 20".
                            valueText = item.Value.listValue[0].ToString() + " - " + item.Value.listValue[1];
                            break;
                        case ColumnSearchCondition.MoreOrEq:
                            valueText = ">= " + item.Value.listValue[0];
                            break;
                        case ColumnSearchCondition.LessOrEq:
                            valueText = "<= " + item.Value.listValue[0];
                            break;
                        case ColumnSearchCondition.Unequal:
                            valueText = "不等于 " + item.Value.listValue[0];
                            break;
                        default:
                            // Any other condition on a number column also leaves the method
                            // without updating the tabs.
                            return;
                    }
                }

                // Only the first six non-empty filters (i from 0 to 5) are shown. Each later one
                // is queued for removal and opens the FilterMoreTip dialog modally, once per extra
                // filter.
                if (i >= 6)
                {
                    removeFilterDB.Add(item.Key);
                    FilterMoreTip ft = new FilterMoreTip();
                    ft.ShowDialog();
                }
                else
                {
                    // If two filter keys share the same column text, the first value is kept.
                    if (!tempFilters.ContainsKey(colName))
                        tempFilters.Add(colName, valueText);
                }
                i++;

            }

            // Removal waits until after the loop, because changing the dictionary while it is
            // being enumerated throws InvalidOperationException.
            foreach (var filter in removeFilterDB)
            {
                if (BIdea.CurrentFilters.ContainsKey(filter))
                    BIdea.CurrentFilters.Remove(filter);
            }

            // Replaces the tab control's filter list with the collected column text to description
            // pairs.
            tabSearchListControl1.UpdateFilters(tempFilters);
        }
     


        /// <summary>
        /// Exposes the search tab control so other code can reach it directly.
        /// </summary>
        public TabSearchListControl SearchControl
        {
            get { return tabSearchListControl1; }
        }

        /// <summary>
        /// 清除UI资源
        /// </summary>
        public void ClearUi()
        {
            this.tabSearchListControl1.ClearUi();
            // After the tab UI is cleared, the filter tabs are rebuilt from the filters still held
            // in BIdea, so active filters stay visible.
            SetSearchTabListFilters(BIdea.CurrentFilters, filterDisplayValueMaps);
        }

        private void myDGV_idea_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A row index below zero means the header row was clicked, which has no idea to open.
            if (e.RowIndex < 0) return;
            string idStr = this.myDGV_idea["C_ID", e.RowIndex].Value.ToString();


            // Only rows whose id is a key in BIdea.bindingDataKey are looked up.
            if (BIdea.bindingDataKey.ContainsKey(idStr))
            {
                MIdea mIdea = BIdea.GetIdeaByID(this.aDbkey, idStr);
                if (mIdea != null)
                {
                    // Expands the account's plan tree to the plan and group that own the
                    // double-clicked idea.
                    MyApplication.C_Account.ExpandPlan(BAccount.CurrentAccount.Accountuuid, mIdea.Planuuid,
                                                           mIdea.Groupuuid);
                }
            }



        }

        /// <summary>
        /// Releases the designer components only on an explicit dispose, then lets the base
        /// UserControl release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
