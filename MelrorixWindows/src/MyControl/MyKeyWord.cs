/*
 * Backs a keyword list control with batch price and link edits, grid selection handling, display
 * formatting of grid cells and the detail edit panel. The selection handler resets the shared
 * selectedUuids list and then calls SetTableEditAreaAfterSelectChange and UpdateButtonState. The
 * batch actions read selectedUuids, run their dialogs, and call the same refresh methods
 * afterwards so the panel and buttons match the changed data. GetKeyWordInfo compares the selected
 * keyword models field by field and fills the panel on the UI thread. The cell formatting handler
 * turns stored codes and raw numbers into icons, colours, text and percentages per column.
 */
namespace Melrorix.Windows.MyControl
{
    using Melrorix.Language;
    using Melrorix.MyControl;
    using Melrorix.Present.ViewInterface;
    using Melrorix.Windows.Properties;
    using RENNOTIA.Bll;
    using RENNOTIA.Bll.ModelService;
    using RENNOTIA.Common;
    using RENNOTIA.Model;
    using RENNOTIA.Model.ModelService;
    using static RENNOTIA.Model.MelrorixEnum;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class MyKeyWord : UserControl, IKeywordListView
    {
        #region 批量修改
        /// <summary>
        /// Applies the price update SQL built by the MyAdvancedPrice dialog to the selected
        /// keywords in chunks of batchCount, then refreshes state counts, tag counts and account
        /// tree nodes for every ad group that owns an updated keyword. Returns without doing
        /// anything when nothing is selected, the dialog is not confirmed, or the dialog produced
        /// no SQL.
        /// </summary>
        public void AdvancedPrice()
        {
            if (selectedUuids == null || selectedUuids.Count==0)
            { 
                return; 
            }
            MyAdvancedPrice myAdPrice = new MyAdvancedPrice(selectedUuids);
            if (DialogResult.OK == myAdPrice.ShowDialog())
            {
                // Empty SQL means there is nothing to apply, so both progress phases are skipped.
                if (string.IsNullOrEmpty(myAdPrice.UpdateKeywordsSql)) { return; }
                // Gathers distinct group uuids across all chunks, so a group whose keywords fall
                // into several chunks is refreshed only once in the second phase.
                HashSet<string> groupUuids = new HashSet<string>();
                //修改关键词
                iShowStateProgress = new ShowStateProgress("数据修改中...", () =>
                    {
                        // Each chunk drives one UPDATE statement and one group lookup, which keeps
                        // the IN list of each statement bounded by batchCount.
                        List<List<string>> keywordsList = MyTools.splitStringList(selectedUuids, batchCount);
                        int i = 0;
                        // One filter object is reused for every chunk; only its Value is replaced
                        // per chunk before the group lookup.
                        SqlWhere sqlwhere = new SqlWhere() { ColumnName = EKeyWord.KeyWorduuid.ToString(), Search = SearchSign.Contain };
                        iShowStateProgress.ReportProgress(0, string.Format("数据修改中 {0}/{1}",i, selectedUuids.Count));
                        foreach (var keywords in keywordsList)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append(myAdPrice.UpdateKeywordsSql);
                            // The uuid filter is joined with "and", so the dialog's SQL must
                            // already end in a WHERE condition for the statement to be valid.
                            sb.Append(" and keyworduuid in ('");
                            // Single quotes inside a uuid are doubled and null entries become
                            // empty strings, so uuids a'b and c become ('a''b','c').
                            sb.Append(string.Join("','", keywords.Select(k => (k ?? string.Empty).Replace("'", "''")).ToArray()));
                            sb.Append("')");
                            BKeyWord.advancedUpdate(aDbkey, sb.ToString());
                            // i counts keywords rather than chunks, so with 2500 selected the
                            // label reads 0/2500, then 1000/2500 and so on, if chunks hold 1000.
                            i= i + keywords.Count;
                            foreach(string keyword in keywords)
                            {
                                // Done per chunk right after its UPDATE, so only keywords whose
                                // update call has returned are dropped from
                                // BKeyWord.bindingDataKey.
                                BKeyWord.bindingDataKey.Remove(keyword);
                            }
                            sqlwhere.Value = keywords.ToArray();
                            // Looks up the groups owning exactly this chunk's keywords by matching
                            // the keyword uuid column against the chunk.
                            var _Groupuuids = BKeyWord.GetDistinctGroupUuids(aDbkey, new List<SqlWhere>() { sqlwhere });
                            foreach (var item in _Groupuuids)
                            {
                                groupUuids.Add(item);
                            }
                            iShowStateProgress.ReportProgress(0, string.Format("数据修改中 {0}/{1}", i, selectedUuids.Count));
                        }
                    }
                    );
                // The dialog runs the work before it returns, so groupUuids is complete when the
                // second phase begins.
                iShowStateProgress.ShowDialog(this);
                //更新账户曲线数据
                iShowStateProgress = new ShowStateProgress("账户数据更新中...", () =>
                {
                    // Splits the collected group uuids into chunks of batchCount and runs the
                    // three refresh calls per chunk, in the order local state, tag count, then
                    // account nodes.
                    List<List<string>> groupList = MyTools.splitStringList(groupUuids.ToList(), batchCount);
                    foreach (var groups in groupList)
                    {
                        BOther.UpdateLocalStateCount(aDbkey, groups);
                        BOther.UpdateTagCount(aDbkey, groups);
                        MyApplication.C_Account.NodesGroupUpdate(aDbkey, BAccount.CurrentAccount.Accountuuid, groups);
                    }
                    // Button state is updated inside the progress work, after all groups have been
                    // refreshed.
                    UpdateButtonState();
                }
                    );
                iShowStateProgress.ShowDialog(this);
                groupUuids.Clear();
                // Rebuilds the edit panel from the current selection so it shows the new prices
                // rather than values read before the update.
                SetTableEditAreaAfterSelectChange();
                this.Refresh();
            }
        }
        private void btn_Price_Click(object sender, EventArgs e)
        {
            AdvancedPrice();
        }
        #endregion
        #region 修改链接方式
        /// <summary>
        /// Opens the link editing dialog for the selected keywords. Unlike AdvancedPrice, an empty
        /// selection shows a warning message instead of returning silently.
        /// </summary>
        public void SeniorEditorUrl()
        {
            if (selectedUuids == null || selectedUuids.Count == 0)
            {
                MyMessageDialog dialog = new MyMessageDialog(AppErrors.System_Title_Ask, AppErrors.MyAdvancedUrl_ChangeUrlPrompt, DialogType.WARNING, MessageBoxButtons.OK);
                dialog.Show(this);
                return;
            }
            MyAdvancedUrl aMyEditorUrlFunc = new MyAdvancedUrl(selectedUuids, AdvancedEditMaterialType.Keyword);
            // The dialog is owned by the parent form; the edit area, buttons and control are
            // refreshed only when it closes with OK.
            if (aMyEditorUrlFunc.ShowDialog(this.ParentForm)==DialogResult.OK)
            {
                SetTableEditAreaAfterSelectChange();
                UpdateButtonState();
                this.Refresh();
            }
        }
        private void btn_Url_Click(object sender, EventArgs e)
        {
            SeniorEditorUrl();
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// Clears selectedUuids, shows a selected/total count and refreshes the edit area and
        /// buttons. When MultiSelected is set, the refresh runs under a progress dialog so large
        /// selections show feedback.
        /// </summary>
        private void myDGV_keywords_SelectionChanged(object sender, EventArgs e)
        {
            // The list is created on first use, so later code can clear and fill it without a null
            // check.
            if (selectedUuids == null)
            { selectedUuids = new List<string>(); }
            selectedUuids.Clear();
            // Selected count over the total in BKeyWord.keywordIndexList, e.g. 3 selected of 120
            // keywords gives 3/120.
            lbCount.Text = myDGV_keywords.Rows.GetRowCount(DataGridViewElementStates.Selected).ToString() + "/" + BKeyWord.keywordIndexList.Count.ToString();
            if (MultiSelected)
            {
                this.iShowStateProgress = new ShowStateProgress("数据选取/计算各异中...",
                    () =>
                    {
                        this.SetTableEditAreaAfterSelectChange();
                        this.UpdateButtonState();
                    }
                    );
                iShowStateProgress.ShowDialog();

            }
            else
            {
                this.SetTableEditAreaAfterSelectChange();
                this.UpdateButtonState();
            }
             // The flag is reset after every selection change, so only the first change after it
             // is set uses the progress dialog.
             MultiSelected = false;

        }

        #region 改变图标
        /// <summary>
        /// Replaces raw cell values with display values according to the column name; columns not
        /// listed keep their raw value.
        /// </summary>
        private void myDGV_keywords_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null values are left as they are, since every branch below calls ToString or
            // converts the value.
            if (e.Value == null)
            {
                return;
            }
            if (myDGV_keywords.Rows.Count < e.RowIndex)
            {
                return;
            }
            string columnName = myDGV_keywords.Columns[e.ColumnIndex].Name;
            switch (columnName)
            {
                case "C_Img":
                    if (string.IsNullOrEmpty(e.Value.ToString()))
                    {
                        e.Value = Resources.gridview_none;
                        return;
                    }
                    // The stored online tag picks the icon. Default also restores black, editable
                    // cells; Delete greys the row and makes it read-only; Add and Update change
                    // only the icon.
                    var iImg = (OnlineType)MyConvert.ToInt(e.Value);
                    switch (iImg)
                    {
                        case OnlineType.Default:
                            e.Value = Resources.gridview_none;
                            foreach (DataGridViewCell cell in myDGV_keywords.Rows[e.RowIndex].Cells)
                            {
                                cell.Style.ForeColor = Color.Black;
                            }
                            myDGV_keywords.Rows[e.RowIndex].ReadOnly = false;
                            break;
                        case OnlineType.Add:
                            e.Value = Resources.gridview_add;
                            break;
                        case OnlineType.Update:
                            e.Value = Resources.gridview_update;
                            break;
                        case OnlineType.Delete:
                            e.Value = Resources.gridview_delete;
                            foreach (DataGridViewCell cell in myDGV_keywords.Rows[e.RowIndex].Cells)
                            {
                                cell.Style.ForeColor = Color.Gray;
                            }
                            myDGV_keywords.Rows[e.RowIndex].ReadOnly = true;
                            break;
                        default:
                            e.Value = Resources.gridview_none;
                            break;
                    }
                    e.FormattingApplied = true;
                    // isShowReport follows the visibility of the C_RCtr column and is refreshed
                    // each time an image cell is formatted.
                    isShowReport = myDGV_keywords.Columns["C_RCtr"].Visible;
                    break;
                case "C_LocalState":
                    if (string.IsNullOrEmpty(e.Value.ToString())) { e.Value = Resources.gridview_none; return; }
                    // The local state code sets the tooltip text from ErrorCodeMessage and picks
                    // the icon and row colour.
                    var iLocal = (ErrorCode)MyConvert.ToInt(e.Value);
                    var m_Cell = myDGV_keywords[e.ColumnIndex, e.RowIndex];
                    m_Cell.ToolTipText = ErrorCodeMessage.GetMessage(iLocal);
                    switch (iLocal)
                    {
                        case ErrorCode.Succeed:
                            e.Value = Resources.gridview_none;
                            // Succeed keeps the normal window text colour; any other code marks
                            // the whole row light coral and shows the error icon.
                            myDGV_keywords.Rows[e.RowIndex].DefaultCellStyle.ForeColor = SystemColors.WindowText;
                            break;
                        default:
                            e.Value = Resources.gridview_error;
                            myDGV_keywords.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightCoral;
                            break;
                    }
                    break;
                case "C_Status":
                    e.Value = GetValue.StatusValue(e.Value);
                    break;
                case "C_Pause":
                    // Values that are already one of the two configured pause strings pass through
                    // unchanged; anything else is converted by KeywordValue.PauseValue.
                    if (e.Value.ToString() == AppSetting.PlanPauseTrueString || e.Value.ToString() == AppSetting.PlanPauseFalseString)
                        break;
                    e.Value = KeywordValue.PauseValue(e.Value);
                    break;
                case "C_CpcQuality":
                    e.Value = GetQualityImage(e.Value);
                    break;
                case "C_CpcMobileQuality":
                    e.Value = GetQualityImage(e.Value);
                    break;
                case "C_Price":
                    // The price cell is rewritten only when C_IsGroupPrice is "1" or "True"; then
                    // the value comes from C_MaxPrice. A missing C_MaxPrice or C_IsGroupPrice
                    // value, or an empty flag, leaves the raw price as it is.
                    if (myDGV_keywords.Rows[e.RowIndex].Cells["C_MaxPrice"].Value == null) return;
                    var b = false;
                    if (myDGV_keywords.Rows[e.RowIndex].Cells["C_IsGroupPrice"].Value == null) return;
                    var strIsGroup = myDGV_keywords.Rows[e.RowIndex].Cells["C_IsGroupPrice"].Value.ToString();
                    if (string.IsNullOrEmpty(strIsGroup)) return;
                    if (strIsGroup == "1" || strIsGroup == "True")
                    { b = true; }
                    if (!b) break;
                    e.Value = KeywordValue.PriceValue(b, myDGV_keywords.Rows[e.RowIndex].Cells["C_MaxPrice"].Value);
                    break;
                case "C_MatchType":
                    // Values already equal to one of the three configured match type strings pass
                    // through; others go through KeywordValue.MatchTypeValue.
                    if (e.Value.ToString() == AppSetting.KeywordMatchTypeString0
                        || e.Value.ToString() == AppSetting.KeywordMatchTypeString1
                        || e.Value.ToString() == AppSetting.KeywordMatchTypeString2)
                        break;
                    e.Value = KeywordValue.MatchTypeValue(e.Value);
                    break;
                case "C_GroupStatus":
                    e.Value = GetValue.StatusValue(e.Value);
                    break;
                case "C_RCtr":
                    if (string.IsNullOrEmpty(e.Value.ToString()))
                    {
                        // An empty click rate becomes 0.0, so with non-zero impressions it shows
                        // as 0.00%.
                        e.Value = 0.0;
                    }
                    // With zero impressions the rate is shown as "--" rather than a percentage.
                    if (MyConvert.ToInt(myDGV_keywords.Rows[e.RowIndex].Cells["C_RImpression"].Value) == 0)
                    { e.Value = "--"; break; }
                    // The stored rate is divided by 10000, so 12345 becomes 1.2345 and is shown as
                    // 1.23%.
                    var dCtr = Convert.ToDouble(e.Value) / 10000.0;
                    e.Value = dCtr.ToString("0.00") + "%";
                    break;
                case "C_RCpc":
                    // Stored cost per click is divided by one million before display, so 2500000
                    // becomes 2.5 before KeywordValue.RcpcValue formats it.
                    double dCpc = MyTools.MyToDouble(e.Value) / 1000000.0;
                    e.Value = KeywordValue.RcpcValue(dCpc);
                    break;
                case "C_RCost":
                    e.Value = KeywordValue.RCostValue(e.Value);
                    break;
                case "C_IsShow":
                    e.Value = KeywordValue.IsShowValue(e.Value);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #endregion

        #region MyMethod
        #region 填充明细列表数据
        /// <summary>
        /// Fills the edit panel from the selected keyword models, using the first one as reference.
        /// A field is flagged as different when any later model differs from it, and such fields
        /// show the iDifferent text instead of a value. Does nothing for a null or empty list.
        /// </summary>
        private void GetKeyWordInfo(List<MKeyWord> infos)
        {
            if (infos == null || infos.Count < 1) { return; }
            var info = infos[0];
            //是否有不同的cpc
            bool iscpcDifferent = infos.Count > 1 && infos.FindIndex(1, k => !k.Cpc.Equals(info.Cpc)) > 0;
            bool ispriceDifferent = infos.Count > 1 && infos.FindIndex(1, k => !k.Price.Equals(info.Price)) > 0;
            bool isvisitDifferent = infos.Count > 1 && infos.FindIndex(1, k => !k.VisitUrl.Equals(info.VisitUrl)) > 0;
            bool ismobilevisitDifferent = infos.Count > 1 && infos.FindIndex(1, k => !k.MobileVisitUrl.Equals(info.MobileVisitUrl)) > 0;
            bool isstatusDifferent = infos.Count > 1 && infos.FindIndex(1, k => !k.Status.Equals(info.Status)) > 0;
            bool ispauseDifferent = infos.Count > 1 && infos.FindIndex(1, k => !k.Pause.Equals(info.Pause)) > 0;
            bool ismatchDifferent = infos.Count > 1 && infos.FindIndex(1, k => !k.MatchType.Equals(info.MatchType)) > 0;
            bool isqualityDifferent = infos.Count > 1 && infos.FindIndex(1, k => !k.CpcQuality.Equals(info.CpcQuality)) > 0;
            bool ismbQualityDifferent = infos.Count > 1 && infos.FindIndex(1, k => !k.CpcMobileQuality.Equals(info.CpcMobileQuality)) > 0;
            // Control updates are queued on the control's thread with BeginInvoke; the computed
            // flags are captured by the closure, and the method returns before they run.
            this.BeginInvoke(
                    new MyDelegate(
                    () =>
                    {
                        // A keyword tagged Delete disables the whole edit panel.
                        panel_edit.Control_Enabled(info.Tag != OnlineType.Delete);
                        checkBox_groupprice.Checked = info.IsGroupPrice;
                        textBox_price.Enabled = !info.IsGroupPrice;
                        label_status.Text = isstatusDifferent ? iDifferent : GetValue.StatusValue(info.Status);
                        textBox_cpc.Text = iscpcDifferent ? iDifferent : info.Cpc;
                        textBox_price.Format = "";
                        // When the keyword uses the group price, the group's maximum price is
                        // shown in angle brackets, e.g. <1.50>. If the group is not found, the
                        // text box keeps its previous text.
                        if (info.IsGroupPrice)
                        {
                            var group = BGroup.GetGroupByID(aDbkey,info.Groupuuid);
                            if (group != null)
                            {
                                textBox_price.Text = ispriceDifferent ? iDifferent : "<" + group.MaxPrice.ToString("f2") + ">";
                            }
                        }
                        else
                        {
                            textBox_price.Text = ispriceDifferent ? iDifferent : info.Price.ToString("f2");
                        }
                        textBox_destinationUrl.Text = isvisitDifferent ? iDifferent : info.VisitUrl;
                        textBox_MobileVisitUrl.Text = ismobilevisitDifferent ? iDifferent : info.MobileVisitUrl;

                        //批量暂停选项
                        if (ispauseDifferent)
                        {
                            // A pause list of three items means the iDifferent placeholder, with a
                            // null Value, is present. It is added only when missing and removed
                            // when the selection agrees again.
                            if (comboBox_pause.Items.Count < 3)
                                comboBox_pause.Items.Add(
                                    new MyItem
                                    {
                                        Value = null,
                                        Text = iDifferent
                                    });
                        }
                        else
                        {
                            if(comboBox_pause.Items.Count==3)
                            {
                                for (int i = 0; i < comboBox_pause.Items.Count; i++)
                                {
                                    var item = (comboBox_pause.Items[i] as MyItem);
                                    if (item.Text == iDifferent)
                                    {
                                        comboBox_pause.Items.RemoveAt(i);
                                        break;
                                    }

                                }
                            }
                        }
                        comboBox_pause.Text = ispauseDifferent ? iDifferent : KeywordValue.PauseValue(info.Pause);
                        //批量匹配选项
                        if (ismatchDifferent)
                        {
                            // The match type list follows the same rule, with matchTypeCount + 1
                            // items meaning the placeholder is present.
                            if (comboBox_matchType.Items.Count < matchTypeCount + 1)
                                comboBox_matchType.Items.Add(
                                    new MyItem
                                    {
                                        Value = null,
                                        Text = iDifferent
                                    });
                        }
                        else {
                            if (comboBox_matchType.Items.Count== matchTypeCount + 1)
                            {
                                for (int i = 0; i < comboBox_matchType.Items.Count; i++)
                                {
                                    var item = (comboBox_matchType.Items[i] as MyItem);
                                    if (item.Text == iDifferent)
                                    {
                                        comboBox_matchType.Items.RemoveAt(i);
                                        break;
                                    }

                                }
                            }
                        }
                        comboBox_matchType.Text = ismatchDifferent ? iDifferent : KeywordValue.MatchTypeValue(info.MatchType);
                        // For each quality field only one of the label and the star picture is
                        // visible: the label shows iDifferent, otherwise the picture shows the
                        // first keyword's stars.
                        if (isqualityDifferent)
                        {
                            this.label_cpcQuality.Text = iDifferent;
                            this.label_cpcQuality.Visible = true;

                            this.pbCpcQuality.Visible = false;
                        }
                        else
                        {
                            this.pbCpcQuality.Image = GetQualityImage(info.CpcQuality);
                            this.pbCpcQuality.Visible = true;

                            this.label_cpcQuality.Visible = false;
                        }
                        if (ismbQualityDifferent)
                        {
                            this.label_CpcMBQuality.Text = iDifferent;
                            this.label_CpcMBQuality.Visible = true;

                            this.pbCpcMBQuality.Visible = false;
                        }
                        else
                        {
                            this.pbCpcMBQuality.Image = GetQualityImage(info.CpcMobileQuality);
                            this.pbCpcMBQuality.Visible = true;
                            this.label_CpcMBQuality.Visible = false;
                        }
                        // The CPC box is editable only for keywords tagged Add.
                        textBox_cpc.ReadOnly = !(info.Tag == OnlineType.Add);
                    }
                    ));
        }
        #endregion

        #region 得到质量图标
        /// <summary>
        /// Maps a quality label value to a star image: INCOMPLETE to the minus-one image, BAD
        /// through OUTSTANDING to one through five stars. Any other value gives the empty grid
        /// icon.
        /// </summary>
        private Bitmap GetQualityImage(object value)
        {
            Bitmap img = Resources.gridview_none;
            int iqlabel = MyConvert.ToInt(value);
            switch (iqlabel)
            {
                case (int)QualityLabel.INCOMPLETE:
                    img = Resources.quality_stars_m1;
                    break;
                case (int)QualityLabel.BAD:
                    img = Resources.quality_stars_1;
                    break;
                case (int)QualityLabel.NORMAL:
                    img = Resources.quality_stars_2;
                    break;
                case (int)QualityLabel.GOOD:
                    img = Resources.quality_stars_3;
                    break;
                case (int)QualityLabel.EXCELLENT:
                    img = Resources.quality_stars_4;
                    break;
                case (int)QualityLabel.OUTSTANDING:
                    img = Resources.quality_stars_5;
                    break;
                default:
                    break;
            }
            return img;
        }
        #endregion
        #endregion
    }

}
