/*
 * Handles the keyword grid's mouse actions, its context-menu and toolbar commands, and its column
 * filters. Clicks on a cell's image either show the stored reason text in a tip dialog or start
 * editing that cell. The row index from a click is turned into a keyword key through
 * BKeyWord.keywordIndexList, and that key is then looked up in BKeyWord.bindingDataKey. A header
 * filter click builds a popup form and remembers the header in curHeaderCell. When the popup
 * submits, SetFilter merges its filters into BKeyWord.CurrentFilters, redraws the filter tabs and
 * marks the header. It then fires runWorkerAsyncTimer once so the grid reloads.
 * SetSearchTabListFilters turns codes back into text through filterDisplayValueMaps, which is
 * filled lazily by the filter-click handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using RENNOTIA.Model;
using static RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.Bll;
using RENNOTIA.API.Melrorix;

using Melrorix.MyControl;
using Melrorix.Present.ViewInterface;
using Melrorix.Language;
using Melrorix.Windows.MyControl.Filter;

namespace Melrorix.Windows.MyControl
{
    public partial class MyKeyWord : UserControl, IKeywordListView
    {
        /// <summary>
        /// 获取修改关键词的TAG
        /// </summary>
        /// <param name="k"></param>
        private void GetUpdateTag(MKeyWord k)
        {
            #region 校验结果为正常且非本地新增时，Tag改为ErrorMessage
            // A keyword that passes validation against the current account's domains becomes
            // Update, unless it is a local addition, which keeps its Add tag. A keyword that fails
            // validation keeps whatever tag it had.
            if (RENNOTIA.Bll.ModelService.KeywordValue.Validate(k, BAccount.CurrentAccount.domains) == ErrorCode.Succeed
                 && k.Tag != OnlineType.Add)
            {
                k.Tag = OnlineType.Update;
            }
            #endregion

            #region 都没变,Tag改为Normal
            // This check runs after the validation step so that it has the last word. A keyword
            // that passed validation but has every column state still UnChanged ends as Default,
            // not Update. Add is never downgraded.
            if (k.Tag != OnlineType.Add
                && k.IsGroupPriceTag == ColumnState.UnChanged
                && k.PriceTag == ColumnState.UnChanged
                && k.MatchTypeTag == ColumnState.UnChanged
                && k.PauseTag == ColumnState.UnChanged
                && k.VisitUrlTag == ColumnState.UnChanged
                && k.MobileVisitUrlTag == ColumnState.UnChanged)
            {
                k.Tag = OnlineType.Default;
            }
            #endregion
        }

        /// <summary>
        /// GetKeywordByIDs and GetKeywordByKeyworduuid below read aDbkey, so this must be called
        /// before the goto and double-click handlers are used.
        /// </summary>
        public void setDbkey(DBKey key)
        {
            this.aDbkey = key;
        }
        private void myDGV_keywords_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            #region 单击编辑模式状态列和暂停列下拉框
            // Header clicks report a negative row or column index and have no cell to inspect.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            // The as-cast yields null for any other cell type, which sends the click to the
            // drop-down branch below.
            MyDataGridViewTextAndImageCell statusCell = this.myDGV_keywords[e.ColumnIndex, e.RowIndex] as MyDataGridViewTextAndImageCell;
            if (statusCell != null && statusCell.Image != null)
            {
                // The cursor is converted to the grid's client coordinates and tested against a
                // rectangle built from ImageLocation and the image size. Clicks on the cell's text
                // rather than its icon are ignored.
                Point curLocation = statusCell.ImageLocation;
                Rectangle imgRec = new Rectangle(curLocation, statusCell.Image.Size);
                Point point = this.myDGV_keywords.PointToClient(Control.MousePosition);
                if (!imgRec.Contains(point))
                {
                    return;
                }
                // keywordIndexList is indexed by grid row, so it must stay in the same order as
                // the rows shown. The key it returns addresses the row's fields in bindingDataKey.
                string indexKey = BKeyWord.keywordIndexList[e.RowIndex];

                switch (this.myDGV_keywords.Columns[e.ColumnIndex].Name)
                {
                    case "C_Status":
                    case "C_IsShow"://审核未通过或详细提示
                        // The two columns share one case and are split again here by column name.
                        if (this.myDGV_keywords.Columns[e.ColumnIndex].Name == "C_IsShow")
                        {
                            // Not-shown reasons are stored joined by "$". Replacing it with CRLF
                            // shows each reason on its own line, so "A$B" becomes two lines.
                            MyTipDialog myTipDialog = new MyTipDialog("关键词无法展现，可能存在以下原因", BKeyWord.bindingDataKey[indexKey]["NotShowReason"].ToString().Replace("$", "\r\n"));
                            myTipDialog.Show(Control.MousePosition);
                        }
                        else if (this.myDGV_keywords.Columns[e.ColumnIndex].Name == "C_Status")
                        {
                            MyTipDialog myTipDialog = new MyTipDialog("审核未通过", BKeyWord.bindingDataKey[indexKey]["AuditFailedReason"].ToString());
                            myTipDialog.Show(Control.MousePosition);
                        }
                        break;
                    case "C_MobileVisitUrl":
                    case "C_destinationUrl":
                    case "C_Price":
                    case "C_Cpc":
                        {
                            // Making the clicked cell current before BeginEdit(true) puts it into
                            // edit mode with its text selected, which turns the icon into an edit
                            // trigger.
                            this.myDGV_keywords.CurrentCell = statusCell;
                            this.myDGV_keywords.BeginEdit(true);
                        }
                        break;
                }


            }
            else
            {
                // Drop-down cells get the same icon hit test. Only the pause and match-type
                // columns open their editor from it.
                MyDataGridViewImageDropDownCell dropDownCell = this.myDGV_keywords[e.ColumnIndex, e.RowIndex] as MyDataGridViewImageDropDownCell;
                if (dropDownCell != null)
                {
                    Point curLocation = dropDownCell.ImageLocation;
                    Rectangle imgRec = new Rectangle(curLocation, dropDownCell.Image.Size);
                    Point point = this.myDGV_keywords.PointToClient(Control.MousePosition);

                    if (!imgRec.Contains(point))
                    {
                        return;
                    }
                    string indexKey = BKeyWord.keywordIndexList[e.RowIndex];
                    switch (this.myDGV_keywords.Columns[e.ColumnIndex].Name)
                    {
                        case "C_Pause":
                        case "C_MatchType":
                            {
                                this.myDGV_keywords.CurrentCell = dropDownCell;
                                this.myDGV_keywords.BeginEdit(true);
                            }
                            break;
                    }
                }
            }

            #endregion
        }

        #region  右键菜单
        /// <summary>
        /// 当编辑状态离开编辑单元格时，消除显示禁用编辑的单元格文本框
        /// </summary>
        /// <param name="e"></param>
        private void myDGV_keywords_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Pressing the mouse on any cell other than the one being edited restores that cell's
            // normal display before the new click is handled.
            if (this.myDGV_keywords.IsCurrentCellInEditMode)
            {
                if (e.ColumnIndex != this.myDGV_keywords.CurrentCell.ColumnIndex || e.RowIndex != this.myDGV_keywords.CurrentCell.RowIndex)
                {
                    recoverDispalyAfterEdit();
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                // The right-clicked row is kept for the context-menu handlers, such as
                // TSMI_Goto_Click. The menu buttons are refreshed for that row.
                rightClickRowIndex = e.RowIndex;
                UpdateButtonState();
            }
            //当用户按住shift时，左键单击，判断为多选
            if (e.Button == MouseButtons.Left && (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // A left click with Shift held marks the grid as being in multi-select.
                this.MultiSelected = true;
            }
        }
        #endregion

        public void ClearUi()
        {
            // After the tab strip is cleared, it is rebuilt from BKeyWord.CurrentFilters, with
            // codes translated through filterDisplayValueMaps.
            this.tabSearchListControl1.ClearUi();
            // The filters stay in force (an account switch clears them), so the strip shows them.
            SetSearchTabListFilters(BKeyWord.CurrentFilters, filterDisplayValueMaps);
        }

        private void panel_bottom_Paint(object sender, PaintEventArgs e)
        {

        }

        private void textBox_MobileVisitUrl_TextChanged(object sender, EventArgs e)
        {
            // Setting Text moves the caret, so its position is saved and put back afterwards. The
            // replacement swaps one character for one character, so the saved index still points
            // to the same place.
            int index = this.textBox_MobileVisitUrl.SelectionStart;
            // A full-width "。" typed in the URL box is turned into an ASCII ".".
            this.textBox_MobileVisitUrl.Text = this.textBox_MobileVisitUrl.Text.Replace("。", ".");
            this.textBox_MobileVisitUrl.SelectionStart = index;
        }

        #region 菜单处理事件
        /// <summary>
        /// 转到菜单选项的事件处理
        /// </summary>
        private void TSMI_Goto_Click(object sender, EventArgs e)
        {
            // rightClickRowIndex is the row stored by the last right mouse-down. It selects the
            // keyword key for this command.
            string keyUUID = BKeyWord.keywordIndexList[this.rightClickRowIndex];
            List<MKeyWord> listKeyword = null;
            List<string> listWordId = new List<string>();

            if (BKeyWord.bindingDataKey.ContainsKey(keyUUID))
            {
                listWordId.Add(keyUUID);
                // The keyword is loaded by its ID from aDbkey. The account tree is expanded to its
                // plan and group only when exactly one record comes back.
                listKeyword = BKeyWord.GetKeywordByIDs(this.aDbkey, listWordId);
                if (listKeyword.Count == 1)
                {
                    MyApplication.C_Account.ExpandPlan(BAccount.CurrentAccount.Accountuuid, listKeyword[0].Planuuid, listKeyword[0].Groupuuid);
                }
            }
        }
        #endregion
        #region 过滤查询
        /// <summary>
        /// 过滤按钮单击事件
        /// </summary>
        private void btFilter_Click(object sender, EventArgs e)
        {
            // Each click flips the shared filter flag. The grid's filter headers follow the flag,
            // and the button text alternates between "隐藏筛选" and "筛选".
            BKeyWord.FilterEnabled = !BKeyWord.FilterEnabled;
            this.myDGV_keywords.SetFilter(BKeyWord.FilterEnabled);
            this.btFilter.Text = BKeyWord.FilterEnabled ? "隐藏筛选" : "筛选";
        }

        private void myDGV_keywords_FilterClicked(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The header is remembered so that SetFilter, which the popup calls later, can set
            // that header's Filtered flag.
            var headerCell = this.myDGV_keywords.Columns[e.ColumnIndex].HeaderCell as MyDataGridViewAutoFilterColumnHeaderCell;
            this.curHeaderCell = headerCell;
            
            if (headerCell != null)
            {
                FilterPopupForm filterPopupForm = null;
                string filterTitle = this.myDGV_keywords.Columns[e.ColumnIndex].HeaderText + ":";
                FilterMultiSelectType filterItem = new FilterMultiSelectType();
                filterItem.ColName = this.myDGV_keywords.Columns[e.ColumnIndex].Name;
                // The database field is the column name with "C_" removed, so "C_Price" becomes
                // "Price". Replace removes every occurrence, not only the prefix. Some cases below
                // overwrite the field, such as VisitUrl and CpcPlanName.
                filterItem.DBField = filterItem.ColName.Replace("C_", "");
                switch (this.myDGV_keywords.Columns[e.ColumnIndex].Name)
                {
                    case "C_Cpc":
                        filterPopupForm = new FilterNameTextPopupForm(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                        break;
                    case "C_Status":
                        {
                            // FieldMappings runs from display text to the code string that is sent
                            // as the filter value. filterDisplayValueMaps holds the reverse, from
                            // code to text, and SetSearchTabListFilters reads it.
                            Dictionary<string, string> mappings = new Dictionary<string, string>();
                            mappings.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordAuditFailed), ((int)StatusAll.KeywordAuditFailed).ToString());
                            mappings.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordPCSearchFailed), ((int)StatusAll.KeywordPCSearchFailed).ToString());
                            mappings.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordSearchFailed), ((int)StatusAll.KeywordSearchFailed).ToString());
                            mappings.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordPause), ((int)StatusAll.KeywordPause).ToString());
                            mappings.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordNormal), ((int)StatusAll.KeywordNormal).ToString());
                            mappings.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordAuditting), ((int)StatusAll.KeywordAuditting).ToString());
                            mappings.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordMobileSearchFailed), ((int)StatusAll.KeywordMobileSearchFailed).ToString());

                            // Local additions are offered under the code "0", next to the
                            // enum-based status codes.
                            mappings.Add("本地新增", "0");

                            filterItem.FieldMappings = mappings;

                            // The reverse map is built only the first time this column is
                            // filtered. Later clicks reuse the cached map even if the inputs
                            // behind it have changed.
                            if (!filterDisplayValueMaps.ContainsKey(filterItem.ColName))
                            {
                                Dictionary<string, string> map = new Dictionary<string, string>();
                                map.Add(((int)StatusAll.KeywordAuditFailed).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordAuditFailed));
                                map.Add(((int)StatusAll.KeywordPCSearchFailed).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordPCSearchFailed));
                                map.Add(((int)StatusAll.KeywordSearchFailed).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordSearchFailed));
                                map.Add(((int)StatusAll.KeywordPause).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordPause));
                                map.Add(((int)StatusAll.KeywordNormal).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordNormal));
                                map.Add(((int)StatusAll.KeywordAuditting).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordAuditting));
                                map.Add(((int)StatusAll.KeywordMobileSearchFailed).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.KeywordMobileSearchFailed));

                                map.Add("0", "本地新增");

                                filterDisplayValueMaps.Add(filterItem.ColName, map);
                            }

                            filterPopupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                            break;
                        }
                    case "C_Price":
                        filterPopupForm = new FilterPriceRangePopupForm(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                        break;
                    case "C_Pause":
                        {
                            Dictionary<string, string> mappings = new Dictionary<string, string>();
                            // Only two codes exist for pause: "0" for the false text and "1" for
                            // the true text. A single-select popup offers them.
                            mappings.Add(AppSetting.KeywordPauseFalseString, "0");
                            mappings.Add(AppSetting.KeywordPauseTrueString, "1");

                            filterItem.FieldMappings = mappings;

                            if (!filterDisplayValueMaps.ContainsKey(filterItem.ColName))
                            {
                                Dictionary<string, string> map = new Dictionary<string, string>();
                                map.Add("0", AppSetting.KeywordPauseFalseString);
                                map.Add("1", AppSetting.KeywordPauseTrueString);

                                filterDisplayValueMaps.Add(filterItem.ColName, map);
                            }

                            filterPopupForm = new FilterSingleSelectPopupForm(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                            break;
                        }
                    case "C_CpcQuality":
                    case "C_CpcMobileQuality":
                        {
                            Dictionary<string, string> mappings = new Dictionary<string, string>();
                            // The popup labels carry a space, as in "0 星", while the reverse map
                            // below uses "0星". Tabs therefore show the unspaced form. "-100"
                            // stands for the low-search-volume entry.
                            mappings.Add("0 星", "0");
                            mappings.Add("1 星", "1");
                            mappings.Add("2 星", "2");
                            mappings.Add("3 星", "3");
                            mappings.Add("4 星", "4");
                            mappings.Add("5 星", "5");
                            mappings.Add("搜索量过低", "-100");

                            filterItem.FieldMappings = mappings;

                            if (!filterDisplayValueMaps.ContainsKey(filterItem.ColName))
                            {
                                Dictionary<string, string> map = new Dictionary<string, string>();
                                map.Add("0", "0星");
                                map.Add("1", "1星");
                                map.Add("2", "2星");
                                map.Add("3", "3星");
                                map.Add("4", "4星");
                                map.Add("5", "5星");
                                map.Add("-100", "搜索量过低");

                                filterDisplayValueMaps.Add(filterItem.ColName, map);
                            }

                            filterPopupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                            break;
                        }
                    case "C_MatchType":
                        {
                            Dictionary<string, string> mappings = new Dictionary<string, string>();
                            mappings.Add(RENNOTIA.Bll.ModelService.KeywordValue.MatchTypeValue(MatchType.Exacet), ((int)MatchType.Exacet).ToString());
                            mappings.Add(RENNOTIA.Bll.ModelService.KeywordValue.MatchTypeValue(MatchType.Widely), ((int)MatchType.Widely).ToString());
                            // The Group match type is offered only when isSmallAccount returns
                            // true for the current account and the "word_matchtype_sample" key.
                            // The check is repeated for the reverse map.
                            if (MySmallAccount.isSmallAccount(BAccount.CurrentAccount.AccountID, "word_matchtype_sample"))
                            {
                                mappings.Add(RENNOTIA.Bll.ModelService.KeywordValue.MatchTypeValue(MatchType.Group), ((int)MatchType.Group).ToString());
                            }

                            filterItem.FieldMappings = mappings;

                            if (!filterDisplayValueMaps.ContainsKey(filterItem.ColName))
                            {
                                Dictionary<string, string> map = new Dictionary<string, string>();
                                map.Add(((int)MatchType.Widely).ToString(), RENNOTIA.Bll.ModelService.KeywordValue.MatchTypeValue(MatchType.Widely));
                                map.Add(((int)MatchType.Exacet).ToString(), RENNOTIA.Bll.ModelService.KeywordValue.MatchTypeValue(MatchType.Exacet));
                                if (MySmallAccount.isSmallAccount(BAccount.CurrentAccount.AccountID, "word_matchtype_sample"))
                                {
                                    map.Add(((int)MatchType.Group).ToString(), RENNOTIA.Bll.ModelService.KeywordValue.MatchTypeValue(MatchType.Group));
                                }

                                filterDisplayValueMaps.Add(filterItem.ColName, map);
                            }

                            filterPopupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                            break;
                        }
                    case "C_destinationUrl":
                        // The destination URL column filters the VisitUrl field rather than the
                        // "destinationUrl" name taken from the column.
                        filterItem.DBField = "VisitUrl";
                        filterPopupForm = new FilterUrlTextPopupForm(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                        break;
                    case "C_MobileVisitUrl":
                        filterPopupForm = new FilterUrlTextPopupForm(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                        break;
                    case "C_GroupName":
                        filterPopupForm = new FilterNameTextPopupForm(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                        break;
                    case "C_GroupStatus":
                        {
                            Dictionary<string, string> mappings = new Dictionary<string, string>();
                            mappings.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.GroupPlanPause), ((int)StatusAll.GroupPlanPause).ToString());
                            mappings.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.GroupPause), ((int)StatusAll.GroupPause).ToString());
                            mappings.Add(RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.GroupNormal), ((int)StatusAll.GroupNormal).ToString());

                            filterItem.FieldMappings = mappings;

                            if (!filterDisplayValueMaps.ContainsKey(filterItem.ColName))
                            {
                                Dictionary<string, string> map = new Dictionary<string, string>();
                                map.Add(((int)StatusAll.GroupPlanPause).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.GroupPlanPause));
                                map.Add(((int)StatusAll.GroupPause).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.GroupPause));
                                map.Add(((int)StatusAll.GroupNormal).ToString(), RENNOTIA.Model.ModelService.GetValue.StatusValue(StatusAll.GroupNormal));

                                filterDisplayValueMaps.Add(filterItem.ColName, map);
                            }

                            filterPopupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                            break;
                        }
                    case "C_PlanName":
                        // The plan name column filters CpcPlanName instead of "PlanName".
                        filterItem.DBField = "CpcPlanName";
                        filterPopupForm = new FilterNameTextPopupForm(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                        break;
                    case "C_IsShow":
                        {
                            Dictionary<string, string> mappings = new Dictionary<string, string>();
                            // The show-state codes are "1" for can show, "2" for partly shown and
                            // "0" for cannot show.
                            mappings.Add(AppSetting.Can, "1");
                            mappings.Add(AppSetting.PartShow, "2");
                            mappings.Add(AppSetting.No, "0");

                            filterItem.FieldMappings = mappings;

                            if (!filterDisplayValueMaps.ContainsKey(filterItem.ColName))
                            {
                                Dictionary<string, string> map = new Dictionary<string, string>();
                                map.Add("1", AppSetting.Can);
                                map.Add("2", AppSetting.PartShow);
                                map.Add("0", AppSetting.No);

                                filterDisplayValueMaps.Add(filterItem.ColName, map);
                            }

                            filterPopupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                            break;
                        }
                    case "C_RImpression":
                    case "C_RClick":
                    case "C_RCost":
                    case "C_RCpc":
                    case "C_RAvgRank":
                    case "C_RTs":
                        // The report metric columns share one range popup form. C_RCtr uses a
                        // second range form of its own.
                        filterPopupForm = new FilterReportRangePopupForm1(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                        break;
                    case "C_RCtr":
                        filterPopupForm = new FilterReportRangePopupForm2(EMAdvanceSearchType.ConditionFilter, filterTitle, filterItem);
                        break;
                }

                // Columns not listed in the switch leave filterPopupForm null, so clicking their
                // header shows nothing.
                if (filterPopupForm != null)
                {
                    // A new form is made on each click, so the SetFilter handler is attached to
                    // that form alone.
                    filterPopupForm.SetFilterEvent += new FilterPopupForm.SetFilterDelegateHander(SetFilter);
                    headerCell.ShowFilterPopupWindow(filterPopupForm);
                }
            }
        }

        private void SetFilter(FilterEventArgs fe)
        {
            // The submitted filters are merged into the shared CurrentFilters, which is what the
            // reload and the tab strip read.
            BKeyWord.AddFilters(fe.Filters);

            // A null curHeaderCell skips the tab redraw and the header mark, but the reload below
            // still runs.
            if (this.curHeaderCell != null)
            {
                bool filtered = false;
                SetSearchTabListFilters(BKeyWord.CurrentFilters, filterDisplayValueMaps);
                this.UpdateSearchAndFilterTabs();
                // The header counts as filtered if any key the popup submitted is still present in
                // CurrentFilters after the merge.
                foreach(var item in fe.Filters)
                {
                    if (BKeyWord.CurrentFilters.ContainsKey(item.Key))
                    {
                        filtered = true;
                        break;
                    }
                }
                this.curHeaderCell.Filtered = filtered;
            }

            // On a System.Threading.Timer, Change(0, -1) schedules a single callback right away
            // with no repeat. This starts one reload with the new filters.
            this.runWorkerAsyncTimer.Change(0, -1);
        }

        private void SetSearchTabListFilters(Dictionary<string, RENNOTIA.Bll.BCommon.ParameterType> filters, Dictionary<string, Dictionary<string, string>> maps)
        {
            // With no filters left, the strip is cleared and nothing else is built.
            if (filters.Count <= 0)
            {
                this.tabSearchListControl1.ClearFilters();

                return;
            }

            List<string> removeKeys = new List<string>();
            Dictionary<string, string> realFilters = new Dictionary<string, string>();
            // pos counts the tabs used so far. Entries with pos at 6 or more are cut.
            int pos = 0;
            foreach (var kv in filters)
            {
                // Filters that hold no values produce no tab and use no slot.
                if (kv.Value.listValue == null || kv.Value.listValue.Count <= 0)
                {
                    continue;
                }

                // The filter key is a column name, and columnNameTextDic turns it into the header
                // text. Every filter key must appear there, because the indexer is used.
                string s = columnNameTextDic[kv.Key];
                string realFilter = string.Empty;
                // Price and group-price filters are merged into one "出价" tab. The tab text is
                // built from both CurrentFilters entries, whichever of the two keys is being
                // visited.
                if (kv.Value.Name.ToLower() == "price" || kv.Value.Name.ToLower() == "isgroupprice")
                {
                    string priceRule = string.Empty;
                    string priceModelRule = string.Empty;

                    if (BKeyWord.CurrentFilters.ContainsKey("C_IsGroupPrice"))
                    {
                        int count = BKeyWord.CurrentFilters["C_IsGroupPrice"].listValue.Count;
                        if (count > 0)
                        {
                            for (int i = 0; i < count; i++)
                            {
                                // Code "0" means keyword bid and any other code means group bid.
                                // For example, ["0","1"] gives "使用关键词出价,使用组出价" after the trailing
                                // comma is trimmed.
                                if (BKeyWord.CurrentFilters["C_IsGroupPrice"].listValue[i].ToString() == "0")
                                {
                                    priceModelRule += "使用关键词出价,";
                                }
                                else
                                {
                                    priceModelRule += "使用组出价,";
                                }
                            }
                            priceModelRule = priceModelRule.TrimEnd(',');
                        }
                    }

                    if (BKeyWord.CurrentFilters.ContainsKey("C_Price"))
                    {
                        var pt = BKeyWord.CurrentFilters["C_Price"];
                        switch (pt.Condition)
                        {
                            case ColumnSearchCondition.Xes:
                                // A range needs two values. With fewer, or with an unknown
                                // condition, the method returns at once: the strip keeps its old
                                // content and queued removals are not applied.
                                if (pt.listValue.Count < 2)
                                {
                                    return;
                                }
                                priceRule = pt.listValue[0].ToString() + " - " + pt.listValue[1].ToString();
                                break;
                            case ColumnSearchCondition.MoreOrEq:
                                priceRule = ">= " + pt.listValue[0].ToString();
                                break;
                            case ColumnSearchCondition.LessOrEq:
                                priceRule = "<= " + pt.listValue[0].ToString();
                                break;
                            case ColumnSearchCondition.Unequal:
                                priceRule = "不等于 " + pt.listValue[0].ToString();
                                break;
                            default:
                                return;
                        }
                    }
                    s = "出价";
                    // The bid range and the bid-mode text are joined with no separator, as in ">=
                    // 1.5使用组出价".
                    realFilter = priceRule + priceModelRule;
                }
                else if (this.nameColumnSet.Contains(s.ToLower()))
                {
                    // For name columns the values are joined with commas, and a condition word is
                    // put in front. Conditions not listed leave the bare list. The set is checked
                    // with the lower-cased header, while the two sets below use it as is.
                    foreach (var f in kv.Value.listValue)
                    {
                        realFilter += f.ToString() + ",";
                    }
                    realFilter = realFilter.ToString().TrimEnd(',');
                    switch (kv.Value.Condition)
                    {
                        case ColumnSearchCondition.Equal:
                            realFilter = " 等于 " + realFilter;
                            break;
                        case ColumnSearchCondition.Unequal:
                            realFilter = " 不等于 " + realFilter;
                            break;
                        case ColumnSearchCondition.Like:
                            realFilter = " 包含 " + realFilter;
                            break;
                        case ColumnSearchCondition.NotLike:
                            realFilter = " 不包含 " + realFilter;
                            break;
                    }
                }
                else if (this.needMapColumnSet.Contains(s))
                {
                    foreach (var item in kv.Value.listValue)
                    {
                        // Unequal shows every mapped text except the excluded code. For pause with
                        // value "1", this shows the "0" text. With several values, each one
                        // appends its own set, so the same text can repeat.
                        if (kv.Value.Condition == ColumnSearchCondition.Unequal)
                        {
                            foreach (var m in maps[kv.Key])
                            {
                                if (m.Key != item.ToString())
                                {
                                    realFilter = realFilter + m.Value.ToString() + ",";
                                }
                            }
                            continue;
                        }
                        // Every code must be a key of this column's reverse map, which the
                        // filter-click handler fills. Without it the indexer throws.
                        realFilter = realFilter + maps[kv.Key][item.ToString()] + ",";
                    }
                    realFilter = realFilter.TrimEnd(',');
                }
                else if (this.numberColumnSet.Contains(s))
                {
                    // Number columns are shown as "a - b", ">= a", "<= a" or "不等于 a". Any other
                    // condition returns early, just as in the price branch.
                    switch (kv.Value.Condition)
                    {
                        case ColumnSearchCondition.Xes:
                            if (kv.Value.listValue.Count < 2)
                            {
                                return;
                            }
                            realFilter = kv.Value.listValue[0].ToString() + " - " + kv.Value.listValue[1].ToString();
                            break;
                        case ColumnSearchCondition.MoreOrEq:
                            realFilter = ">= " + kv.Value.listValue[0].ToString();
                            break;
                        case ColumnSearchCondition.LessOrEq:
                            realFilter = "<= " + kv.Value.listValue[0].ToString();
                            break;
                        case ColumnSearchCondition.Unequal:
                            realFilter = "不等于 " + kv.Value.listValue[0].ToString();
                            break;
                        default:
                            return;
                    }
                }
                // From the seventh counted filter on, the key is queued for removal and a modal
                // tip is shown, once for each extra filter.
                if (pos >= 6)
                {
                    removeKeys.Add(kv.Key);
                    FilterMoreTip fm = new FilterMoreTip();
                    fm.ShowDialog();
                }
                else
                {
                    // Only the first text for each header is kept. When both price keys are
                    // present, the second "出价" entry is dropped here.
                    if (!realFilters.ContainsKey(s))
                    {
                        realFilters.Add(s, realFilter);
                    }
                }
                // The price entry does not take a slot when a group-price filter is also present,
                // so the merged bid tab counts once.
                if (kv.Value.Name.ToLower() != "price" || !BKeyWord.CurrentFilters.ContainsKey("C_IsGroupPrice"))
                {
                    pos++;
                }
            }
            // Keys are removed only after the loop, because removing entries from CurrentFilters
            // while it is being enumerated would throw.
            foreach (var remove in removeKeys)
            {
                if (BKeyWord.CurrentFilters.ContainsKey(remove))
                {
                    BKeyWord.CurrentFilters.Remove(remove);
                }
            }
            // The strip receives header text paired with the readable filter text.
            this.tabSearchListControl1.UpdateFilters(realFilters);
        }

        #endregion

        public TabSearchListControl SearchControl { get { return this.tabSearchListControl1; } }

        private void btPopualize_Click(object sender, EventArgs e)
        {
            // A login form is shown unless the auth header reports the Secondary state. Closing it
            // without OK cancels the command.
            MUser user = BUser.LoginUserDicsGet(BUser.CurrentUser);
            MyAuthHeader auth = new MyAuthHeader(user);

            if (auth.State != MyAuthHeader.UserState.Secondary)
            {
                MyUserLogin form = new MyUserLogin(user);
                form.LabelText = "客户账号：";
                form.TitleText = "账户登录";
                if (DialogResult.OK != form.ShowDialog())
                {
                    return;
                }
            }

            Dictionary<int, string> dictionarykeyword = new Dictionary<int, string>();
            List<string> SelectedCpc = new List<string>();

            if (this.myDGV_keywords.SelectedRows != null)
            {
                // Each selected row's C_Cpc text is keyed by its row index, so the list can be put
                // back into grid order whatever order the selection came in.
                foreach (DataGridViewRow row in this.myDGV_keywords.SelectedRows)
                {
                    dictionarykeyword.Add(row.Index, row.Cells["C_Cpc"].Value.ToString());
                }
            }

            // The pairs are sorted by row index and copied into a dictionary, and their values are
            // read back in that order. Rows 5, 2 and 9 therefore yield the texts of rows 2, 5 and
            // 9.
            SelectedCpc = (from q in dictionarykeyword.OrderBy(d => d.Key).ToDictionary(d => d.Key, v => v.Value)
                           select q.Value).ToList();

            Popualize kwb = new Popualize(SelectedCpc);
            kwb.ShowDialog();
        }

        private void myDGV_keywords_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            #region 关键词双击一键展开
            // Header double-clicks have row index -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            // This handler takes the key from the row's C_ID cell rather than from
            // keywordIndexList. The tree expands only when bindingDataKey knows that key and the
            // lookup in aDbkey returns a keyword.
            string keyUUID = this.myDGV_keywords["C_ID", e.RowIndex].Value.ToString();
            if (BKeyWord.bindingDataKey.ContainsKey(keyUUID))
            {
                MKeyWord key = BKeyWord.GetKeywordByKeyworduuid(this.aDbkey, keyUUID);

                if (key != null)
                {
                    MyApplication.C_Account.ExpandPlan(BAccount.CurrentAccount.Accountuuid, key.Planuuid, key.Groupuuid);
                }
            }
            #endregion
        }
    }
}
