/*
 * Fills the keyword edit panel from the rows selected in myDGV_keywords and applies edits made in
 * that panel or in the grid's in-place editors. SetTableEditAreaAfterSelectChange stores the
 * selection in selectedUuids and takes reference values from the first selected keyword. It then
 * queues one UI update per field, and each shows iDifferent when the selected keywords disagree on
 * that field. Edits reach the Update* methods through comboBox_SelectionChangeCommitted for
 * drop-downs and textBox_Leave for text boxes. textBox_Enter records the starting text in
 * _tempTxt, and the iEditOver flag stops one edit from being applied twice when Enter, focus loss
 * and the end of a cell edit all call textBox_Leave. myDGV_keywords_EditingControlShowing prepares
 * each grid editor and sets its Tag and Name, which the two save handlers then read.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Melrorix.Language;
using Melrorix.MyControl;
using Melrorix.Present.ViewInterface;
using RENNOTIA.API.Melrorix;
using RENNOTIA.Bll;
using RENNOTIA.BizConstants;
using RENNOTIA.Common;
using RENNOTIA.DalSqlite;
using RENNOTIA.Log;
using RENNOTIA.Model;
using static RENNOTIA.Model.MelrorixEnum;

#endregion

namespace Melrorix.Windows.MyControl
{
    public partial class MyKeyWord : UserControl, IKeywordListView
    {
        #region 设置编辑区域并显示信息
        /// <summary>
        /// Reads the selection, takes reference values from one keyword, then queues one
        /// BeginInvoke per field that compares the other selected keywords with those values. The
        /// whole body is inside a try block, so any exception is logged and the panel may be left
        /// partly updated.
        /// </summary>
        private void SetTableEditAreaAfterSelectChange()
        {
            try
            {
                string firstuuid = string.Empty;
                DataRow firstRow;
                DataTable valuetable;
                DataRow valuerow;
                // Stored in a field because textBox_Leave later reads its Count to discard grid
                // edits when several keywords are selected.
                selectedUuids = GetSelectedKwduuids();
                List<string> uuidList = selectedUuids.ToList();
                // With nothing selected, the panel keeps whatever it showed before.
                if (uuidList == null || uuidList.Count == 0)
                {
                    return;
                }

                // 设置col中的数据显示
                // New一个控件内数据的判断值
                bool iscpcDifferent = false;
                bool ispriceDifferent = false;
                bool isvisitDifferent = false;
                bool ismobilevisitDifferent = false;
                bool isstatusDifferent = false;
                bool ispauseDifferent = false;
                bool ismatchDifferent = false;
                bool isqualityDifferent = false;
                bool ismbqualityDifferent = false;

                string cpc = string.Empty;
                string status = string.Empty;
                string price = string.Empty;
                string visiturl = string.Empty;
                string mobilevisiturl = string.Empty;
                string pause = string.Empty;
                string matchType = string.Empty;

                string cpcQuality = string.Empty;
                string cpcMbQuality = string.Empty;

                firstuuid = string.Empty;

                // New一个标志用作分隔状态
                string groupuuid = string.Empty;
                bool isgrpprice = false;
                OnlineType tag = OnlineType.Default;

                // The first uuid, in selection order, that has a cached row in
                // BKeyWord.bindingDataKey supplies every reference value. For example, if the
                // selection is [a, b, c] and only b is cached, b's values are the ones the others
                // are compared with.
                foreach (string kwduuid in uuidList)
                {
                    if (BKeyWord.bindingDataKey.ContainsKey(kwduuid))
                    {
                        firstRow = BKeyWord.bindingDataKey[kwduuid];
                        firstuuid = kwduuid;
                        status = firstRow["Status"].ToString();
                        cpc = firstRow["Cpc"].ToString();
                        price = firstRow["Price"].ToString();
                        visiturl = firstRow["VisitUrl"].ToString();
                        mobilevisiturl = firstRow["MobileVisitUrl"].ToString();
                        // The Pause flag becomes the string "1" or "0" so it can be compared like
                        // the other fields in isHaveOtherValue and passed to PauseValue.
                        pause = ((bool)firstRow["Pause"]) ? "1" : "0";
                        matchType = firstRow["MatchType"].ToString();
                        cpcQuality = firstRow["CpcQuality"].ToString();
                        cpcMbQuality = firstRow["CpcMobileQuality"].ToString();
                        groupuuid = firstRow["Groupuuid"].ToString();
                        isgrpprice = (bool)firstRow["IsGroupPrice"];
                        tag = (OnlineType)MyConvert.ToShort(firstRow["Tag"]);
                        break;
                    }
                }

                // If no selected uuid is cached, the reference row is the first selected uuid,
                // read through BKeyWord.GetTableByIndex with aDbkey.
                if (firstuuid == string.Empty)
                {
                    valuetable = BKeyWord.GetTableByIndex(aDbkey, new string[] { uuidList[0] });
                    valuerow = valuetable.Rows[0];
                    firstuuid = uuidList[0];
                    status = valuerow["Status"].ToString();
                    cpc = valuerow["Cpc"].ToString();
                    price = valuerow["Price"].ToString();
                    visiturl = valuerow["VisitUrl"].ToString();
                    mobilevisiturl = valuerow["MobileVisitUrl"].ToString();
                    pause = ((bool)valuerow["Pause"]) ? "1" : "0";
                    matchType = valuerow["MatchType"].ToString();
                    cpcQuality = valuerow["CpcQuality"].ToString();
                    cpcMbQuality = valuerow["CpcMobileQuality"].ToString();
                    groupuuid = valuerow["Groupuuid"].ToString();
                    isgrpprice = (bool)valuerow["IsGroupPrice"];
                    tag = (OnlineType)MyConvert.ToShort(valuerow["Tag"]);
                }

                // Keywords tagged Delete get a read-only panel; every other tag keeps it
                // enabled.
                MyControlDelegate.Control_Enabled(this.panel_edit, tag != OnlineType.Delete);
                // Shows the group-price flag of the reference keyword only, even when several
                // keywords are selected.
                checkBox_groupprice.Checked = isgrpprice;

                // Each chunk is passed to one isHaveOtherValue call. In every field below, the
                // remaining chunks are skipped once one call returns true.
                List<List<string>> subLists = MyTools.splitStringList(uuidList, batchCount);

                // 设置Cpc的显示
                textBox_cpc.BeginInvoke(new MyDelegate(() =>
                {
                    // CPC is not queried. Any selection of more than one keyword shows iDifferent.
                    if (uuidList.Count > 1)
                    {
                        iscpcDifferent = true;
                    }
                    textBox_cpc.Text = iscpcDifferent ? iDifferent : cpc;
                    // 如果是新修改的词，则将相应的编辑区域设置可编辑，因为需要填写编辑所有信息
                    textBox_cpc.ReadOnly = (tag != OnlineType.Add);
                }));

                // 设置价格的显示
                textBox_price.BeginInvoke(new MyDelegate(() =>
                {
                    // The Format is cleared so that iDifferent or a bracketed group price can be
                    // shown. textBox_KeyDown sets the price pattern again when a key is pressed in
                    // the box.
                    textBox_price.Format = string.Empty;
                    // 决定封装（带有分组价）价格的显示模式
                    textBox_price.Enabled = !isgrpprice;

                    #region 优化，如果是单个关键词的时候，就不去判断所有的值了，直接取值
                    // A single selection skips the queries, so the reference value is shown as it
                    // is.
                    if (uuidList.Count > 1)
                    {
                        foreach (List<string> itemuuids in subLists)
                        {
                            if (ispriceDifferent)
                                break;
                            if (BKeyWord.isHaveOtherValue(aDbkey, "Price", price, itemuuids))
                            {
                                ispriceDifferent = true;
                                break;
                            }
                        }
                    }
                    #endregion

                    // A group price shows the group's MaxPrice with two decimals in angle
                    // brackets; for example, 1.5 becomes "<1.50>". The grid editor's regex and
                    // textBox_Leave look for exactly those brackets. If no group is found for
                    // groupuuid, the text is left unchanged.
                    if (isgrpprice)
                    {
                        MGroup group = BGroup.GetGroupByID(aDbkey, groupuuid);
                        if (group != null)
                            textBox_price.Text = ispriceDifferent ? iDifferent : ("<" + group.MaxPrice.ToString("f2") + ">");
                    }
                    else
                    {
                        textBox_price.Text = ispriceDifferent ? iDifferent : price;
                    }
                }));

                // 设置PC访问页的显示
                textBox_destinationUrl.BeginInvoke(new MyDelegate(() =>
                {
                    #region 优化，如果是单个关键词的时候，就不去判断所有的值了，直接取值
                    // Same chunked comparison as for price, here on the VisitUrl column.
                    if (uuidList.Count > 1)
                    {
                        foreach (List<string> itemuuids in subLists)
                        {
                            if (isvisitDifferent)
                                break;
                            if (BKeyWord.isHaveOtherValue(aDbkey, "VisitUrl", visiturl, itemuuids))
                            {
                                isvisitDifferent = true;
                                break;
                            }
                        }
                    }
                    #endregion

                    textBox_destinationUrl.Text = isvisitDifferent ? iDifferent : visiturl;
                }));

                // 设置wap访问页的显示
                textBox_MobileVisitUrl.BeginInvoke(new MyDelegate(() =>
                {
                    #region 优化，如果是单个关键词的时候，就不去判断所有的值了，直接取值
                    // Same chunked comparison, on the MobileVisitUrl column.
                    if (uuidList.Count > 1)
                    {
                        foreach (List<string> itemuuids in subLists)
                        {
                            if (ismobilevisitDifferent)
                                break;
                            if (BKeyWord.isHaveOtherValue(aDbkey, "MobileVisitUrl", mobilevisiturl, itemuuids))
                            {
                                ismobilevisitDifferent = true;
                                break;
                            }
                        }
                    }
                    #endregion

                    textBox_MobileVisitUrl.Text = ismobilevisitDifferent ? iDifferent : mobilevisiturl;
                }));

                // 设置状态的显示
                this.label_status.BeginInvoke(new MyDelegate(() =>
                {
                    #region 优化，如果是单个关键词的时候，就不去判断所有的值了，直接取值
                    // Same chunked comparison, on the Status column. The shown text comes from
                    // StatusValue when the values agree.
                    if (uuidList.Count > 1)
                    {
                        foreach (List<string> itemuuids in subLists)
                        {
                            if (isstatusDifferent)
                                break;
                            if (BKeyWord.isHaveOtherValue(aDbkey, "Status", status, itemuuids))
                            {
                                isstatusDifferent = true;
                                break;
                            }
                        }
                    }
                    #endregion

                    label_status.Text = isstatusDifferent ? iDifferent : RENNOTIA.Model.ModelService.GetValue.StatusValue(status);
                }));

                // 设置暂停的显示
                comboBox_pause.BeginInvoke(new MyDelegate(() =>
                {
                    #region 优化，如果是单个关键词的时候，就不去判断所有的值了，直接取值
                    if (uuidList.Count > 1)
                    {
                        foreach (List<string> itemuuids in subLists)
                        {
                            if (ispauseDifferent)
                                break;
                            if (BKeyWord.isHaveOtherValue(aDbkey, "Pause", pause, itemuuids))
                            {
                                ispauseDifferent = true;
                                break;
                            }
                        }
                    }
                    #endregion

                    // The pause list normally holds two entries. An iDifferent item is added as a
                    // third only while fewer than three are present, so repeated selections never
                    // add it twice. When the values agree again and the list has three entries,
                    // that item is removed.
                    if (ispauseDifferent)
                    {
                        if (comboBox_pause.Items.Count < 3)
                        {
                            comboBox_pause.Items.Add(new MyItem() { Value = null, Text = iDifferent });
                        }
                    }
                    else if (comboBox_pause.Items.Count == 3)
                    {
                        for (int i = 0; i < comboBox_pause.Items.Count; i++)
                        {
                            MyItem item = comboBox_pause.Items[i] as MyItem;
                            if (item.Text == iDifferent)
                            {
                                comboBox_pause.Items.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    comboBox_pause.Text = ispauseDifferent ? iDifferent : RENNOTIA.Bll.ModelService.KeywordValue.PauseValue(pause);
                }));

                // 设置匹配方式的显示
                comboBox_matchType.BeginInvoke(new MyDelegate(() =>
                {
                    #region 优化，如果是单个关键词的时候，就不去判断所有的值了，直接取值
                    if (uuidList.Count > 1)
                    {
                        foreach (List<string> itemuuids in subLists)
                        {
                            if (ismatchDifferent)
                                break;
                            if (BKeyWord.isHaveOtherValue(aDbkey, "MatchType", matchType, itemuuids))
                            {
                                ismatchDifferent = true;
                                break;
                            }
                        }
                    }
                    #endregion

                    // matchTypeCount + 1 is the list size with the iDifferent item included. It is
                    // added and removed by the same rule as for pause.
                    if (ismatchDifferent)
                    {
                        if (comboBox_matchType.Items.Count < matchTypeCount + 1)
                        {
                            comboBox_matchType.Items.Add(new MyItem() { Value = null, Text = iDifferent });
                        }
                    }
                    else if (comboBox_matchType.Items.Count == (matchTypeCount + 1))
                    {
                        for (int i = 0; i < comboBox_matchType.Items.Count; i++)
                        {
                            MyItem item = comboBox_matchType.Items[i] as MyItem;
                            if (item.Text == iDifferent)
                            {
                                comboBox_matchType.Items.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    comboBox_matchType.Text = ismatchDifferent ? iDifferent : RENNOTIA.Bll.ModelService.KeywordValue.MatchTypeValue(matchType);
                }));

                // 设置质量分的显示
                label_cpcQuality.BeginInvoke(new MyDelegate(() =>
                {
                    #region 优化，如果是单个关键词的时候，就不去判断所有的值了，直接取值
                    if (uuidList.Count > 1)
                    {
                        foreach (List<string> itemuuids in subLists)
                        {
                            if (isqualityDifferent)
                                break;
                            if (BKeyWord.isHaveOtherValue(aDbkey, "CpcQuality", cpcQuality, itemuuids))
                            {
                                isqualityDifferent = true;
                                break;
                            }
                        }
                    }
                    #endregion

                    // A mixed quality shows iDifferent in the label and hides the picture. A
                    // single value hides the label and shows the picture from GetQualityImage.
                    if (isqualityDifferent)
                    {
                        label_cpcQuality.Text = iDifferent;
                        label_cpcQuality.Visible = true;
                        pbCpcQuality.Visible = false;
                    }
                    else
                    {
                        pbCpcQuality.Image = GetQualityImage(cpcQuality);
                        pbCpcQuality.Visible = true;

                        label_cpcQuality.Visible = false;
                    }
                }));

                // 设置MB质量分的显示
                label_CpcMBQuality.BeginInvoke(new MyDelegate(() =>
                {
                    #region 优化，如果是单个关键词的时候，就不去判断所有的值了，直接取值
                    if (uuidList.Count > 1)
                    {
                        foreach (List<string> itemuuids in subLists)
                        {
                            if (ismbqualityDifferent)
                                break;
                            if (BKeyWord.isHaveOtherValue(aDbkey, "CpcMobileQuality", cpcMbQuality, itemuuids))
                            {
                                ismbqualityDifferent = true;
                                break;
                            }
                        }
                    }
                    #endregion

                    // The mobile quality uses the same label/picture switch, on CpcMobileQuality.
                    if (ismbqualityDifferent)
                    {
                        label_CpcMBQuality.Text = iDifferent;
                        label_CpcMBQuality.Visible = true;
                        pbCpcMBQuality.Visible = false;
                    }
                    else
                    {
                        pbCpcMBQuality.Image = GetQualityImage(cpcMbQuality);
                        pbCpcMBQuality.Visible = true;

                        label_CpcMBQuality.Visible = false;
                    }
                }));
            }
            catch (System.Exception ex)
            {
                // Logged as fatal. Blocks already queued before the exception still run.
                MyLog.Windows.Print.Fatal("选中后设置编辑区域显示问题", ex);
            }
        }
        #region 读取选中的词信息，当为多选时，选择相同的则显示，不同则显示不同标记
        /// <summary>
        /// Builds the panel from the selected grid rows' cell text instead of the database. rows
        /// must hold at least one row, because row 0 is the reference. Each later row is compared
        /// as a string with it, and any field that differs becomes iDifferent. Pause and MatchType
        /// are taken from row 0 only.
        /// </summary>
        private void GetKeyWordInfoNull(System.Windows.Forms.DataGridViewSelectedRowCollection rows, List<MKeyWord> info)
        {
            // New一个控件内数据的判断值
            string Status = rows[0].Cells["C_Status"].Value.ToString();
            string Cpc = rows[0].Cells["C_Cpc"].Value.ToString();
            string Url = rows[0].Cells["C_destinationUrl"].Value.ToString();
            string mobileUrl = rows[0].Cells["C_MobileVisitUrl"].Value.ToString();
            string Price = rows[0].Cells["C_Price"].Value.ToString();
            string groupPrice = rows[0].Cells["C_IsGroupPrice"].Value.ToString();
            string cpcQuality = rows[0].Cells["C_CpcQuality"].Value.ToString();
            string Pause = rows[0].Cells["C_Pause"].Value.ToString();
            string MatchType = rows[0].Cells["C_MatchType"].Value.ToString();

            // 比较每一个行内的数据，将每一条数据与第一个数据比较，如果相同，则保持，不相同则为不同标记
            for (int i = 1; i < rows.Count; i++)
            {
                // The loop stops early once these six fields are all iDifferent. Status is not
                // part of this check.
                if (Cpc == iDifferent && Url == iDifferent && Price == iDifferent && groupPrice == iDifferent && cpcQuality == iDifferent && mobileUrl == iDifferent)
                {
                    break;
                }
                if (!Status.Equals(rows[i].Cells["C_Status"].Value.ToString())) Status = iDifferent;
                if (!Cpc.Equals(rows[i].Cells["C_Cpc"].Value.ToString())) Cpc = iDifferent;
                if (!Url.Equals(rows[i].Cells["C_destinationUrl"].Value.ToString())) Url = iDifferent;
                if (!mobileUrl.Equals(rows[i].Cells["C_MobileVisitUrl"].Value.ToString())) mobileUrl = iDifferent;
                if (!Price.Equals(rows[i].Cells["C_Price"].Value.ToString())) Price = iDifferent;
                if (!groupPrice.Equals(rows[i].Cells["C_IsGroupPrice"].Value.ToString())) groupPrice = iDifferent;
                if (!cpcQuality.Equals(rows[i].Cells["C_CpcQuality"].Value.ToString())) cpcQuality = iDifferent;
            }

            bool isgrpprice = false;
            // A group-price column that is mixed, or whose text is not a bool, leaves isgrpprice
            // false.
            if (groupPrice != iDifferent)
                bool.TryParse(groupPrice, out isgrpprice);

            // 设置价格修改栏中提示
            MyControlDelegate.CheckBox_Checked(checkBox_groupprice, isgrpprice);
            MyControlDelegate.Control_Enabled(textBox_price, true);

            // 设置CPC的显示
            MyControlDelegate.TextBox_ReadOnly(textBox_cpc, true);

            MyControlDelegate.Control_Text(this.label_status, Status);
            MyControlDelegate.Control_Text(this.textBox_cpc, Cpc);
            // A mixed price is shown as iDifferent and stays editable. If every model in info has
            // IsGroupPrice, the price is shown in brackets and locked. An empty info list also
            // takes that branch, because 0 == 0.
            if (Price == iDifferent)
            {
                MyControlDelegate.Control_Text(this.textBox_price, Price);
                textBox_price.Enabled = true;
            }
            else if (info.FindAll(model => model.IsGroupPrice).Count == info.Count)
            {
                MyControlDelegate.Control_Text(this.textBox_price, "<" + Price + ">");
                textBox_price.Enabled = false;
            }
            else
            {
                MyControlDelegate.Control_Text(this.textBox_price, Price);
                textBox_price.Enabled = true;
            }
            MyControlDelegate.Control_Text(this.textBox_destinationUrl, Url);
            MyControlDelegate.Control_Text(this.textBox_MobileVisitUrl, mobileUrl);
            MyControlDelegate.Control_Text(this.comboBox_pause, Pause);
            MyControlDelegate.Control_Text(this.comboBox_matchType, MatchType);
            // 显示几颗星星
            MyControlDelegate.Control_Text(this.label_cpcQuality, string.Empty);
            // The star count comes from the quality text, and a mixed or empty value gives 0. For
            // example, "3" appends three ★ characters to the cleared label.
            int quality = System.Convert.ToInt32(cpcQuality == iDifferent || cpcQuality == "" ? "0" : cpcQuality);
            for (int i = 0; i < quality; i++)
            {
                MyControlDelegate.Control_TextAdd(this.label_cpcQuality, "★");
            }
        }
        #endregion
        /// <summary>
        /// Resets the panel to a placeholder: every text field shows the given text, price shows
        /// "0.00", the group-price box is cleared, and both quality pictures are hidden.
        /// </summary>
        private void ShowNullInfo(string text)
        {
            MyControlDelegate.CheckBox_Checked(checkBox_groupprice, false);
            MyControlDelegate.Control_Enabled(textBox_price, true);

            MyControlDelegate.TextBox_ReadOnly(textBox_cpc, true);
            MyControlDelegate.Control_Text(this.label_status, text);
            MyControlDelegate.Control_Text(this.textBox_cpc, text);
            MyControlDelegate.Control_Text(this.textBox_price, "0.00");
            MyControlDelegate.Control_Text(this.textBox_destinationUrl, text);
            MyControlDelegate.Control_Text(this.textBox_MobileVisitUrl, text);
            MyControlDelegate.Control_Text(this.comboBox_pause, text);
            MyControlDelegate.Control_Text(this.comboBox_matchType, text);
            // 显示几颗星星
            MyControlDelegate.Control_Text(this.label_cpcQuality, string.Empty);
            MyControlDelegate.Control_Text(this.label_CpcMBQuality, string.Empty);
            pbCpcQuality.Visible = false;
            pbCpcMBQuality.Visible = false;
        }
        #endregion

        #region 刷新信息
        /// <summary>
        /// 展开折叠信息行
        /// </summary>
        private void button_zoom_Click(object sender, EventArgs e)
        {
            // Toggles the info panel and sets the collapse button to the matching state.
            if (panel_info.Visible == false)
            {
                panel_info.Visible = true;
                bottomCollapsed1.State = Melrorix.MyControl.MyControl.CollaspedState.CollapseUp;
            }
            else
            {
                panel_info.Visible = false;
                bottomCollapsed1.State = Melrorix.MyControl.MyControl.CollaspedState.Collapsed;
            }
        }

        #region 下拉版编辑
        /// <summary>
        /// 响应下拉选项变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Tag holds the UpdateValue.EType that myDGV_keywords_EditingControlShowing put on the
            // grid editor, and it selects which update runs below.
            ComboBox comboBox = (ComboBox)sender;
            UpdateValue.EType controlType = (UpdateValue.EType)comboBox.Tag;
            MyItem item = (MyItem)comboBox.SelectedItem;

            // For a box named comboBox_pause, choosing the iDifferent entry applies nothing.
            // Choosing a real value removes that entry once the list has more than its two normal
            // items.
            if (comboBox.Name == "comboBox_pause")
            {
                if (item.Text == iDifferent)
                {
                    return;
                }

                if (comboBox.Items.Count > 2)
                {
                    for (int i = 0; i < comboBox.Items.Count; i++)
                    {
                        MyItem itemtext = comboBox.Items[i] as MyItem;
                        if (itemtext.Text == iDifferent)
                        {
                            comboBox.Items.RemoveAt(i);
                            break;
                        }
                    }
                }
            }

            // The match-type box follows the same rule, with matchTypeCount as its normal size.
            if (comboBox.Name == "comboBox_matchType")
            {
                if (item.Text == iDifferent)
                {
                    return;
                }

                if (comboBox.Items.Count > matchTypeCount)
                {
                    for (int i = 0; i < comboBox.Items.Count; i++)
                    {
                        MyItem itemtext = comboBox.Items[i] as MyItem;
                        if (itemtext.Text == iDifferent)
                        {
                            comboBox.Items.RemoveAt(i);
                            break;
                        }
                    }
                }
            }

            // A combo box with no selected item applies nothing.
            if (item == null)
            {
                return;
            }

            // Pause converts the item's Value to bool. Any other Tag is treated as a match type
            // and converts the Value to int.
            if (controlType == UpdateValue.EType.Pause)
            {
                UpdatePause(MyConvert.ToBool(item.Value));
            }
            else
            {
                UpdateMatchType((MatchType)MyConvert.ToInt(item.Value));
            }

            // Runs only after an update was applied. The early returns above skip it.
            recoverDispalyAfterEdit();
        }
        #endregion

        #region 自定义样式
        /// <summary>
        /// DataGridView重绘边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myDGV_Paint(object sender, PaintEventArgs e)
        {
            //重绘边框
            Pen borderPen = new Pen(Color.FromArgb(0xA1, 0xBE, 0xCE));
            // Width - 1 and Height - 1 keep the rectangle's right and bottom edges inside the
            // grid. Without them, the edges would fall one pixel outside the grid.
            e.Graphics.DrawRectangle(borderPen, 0, 0, myDGV_keywords.Width - 1, myDGV_keywords.Height - 1);
        }
        /// <summary>
        /// 自动调整显示行信息下方收缩按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            // Centres the collapse button horizontally and keeps its Y. For example, a 400-pixel
            // panel with a 40-pixel button puts X at 180.
            bottomCollapsed1.Location = new Point((panel_bottom.Width - bottomCollapsed1.Width) / 2,
                bottomCollapsed1.Location.Y);
        }
        #endregion

        #region 编辑框
        /// <summary>
        /// 是否需要编辑
        /// </summary>
        private bool iEditOver = false;

        /// <summary>
        /// Mono's grid does not always give its editing text box focus, and the box's Leave saves
        /// nothing once the cell has left edit mode, so an edit ended by a click on another cell, by
        /// Tab or by Enter is saved here as Leave saves it. A disabled box (a group price) takes no
        /// focus and no edit, so it is left alone.
        /// </summary>
        private void myDGV_keywords_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (myDGV_keywords[e.ColumnIndex, e.RowIndex].EditType == typeof(MyDataGridViewTextAndImageCell.DataGridViewMyTextAndImageEditingControl) && editTextBox.Enabled)
            {
                textBox_Leave(editTextBox, null);
            }
        }

        /// <summary>
        /// 单元格编辑激活设置触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myDGV_keywords_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView owner = sender as DataGridView;
            // Where DataGridView reuses one editing control per cell type, each += here adds to
            // handlers already attached to that instance; the two flags alternate. Mono's grid makes
            // a new editing control for each edit, so one not yet subscribed (a combo box without
            // Tag, a text box other than editTextBox) is subscribed as well.
            if (e.Control.GetType() == typeof(DataGridViewMyImageDropDownEditingControl) && (iEventCombox || e.Control.Tag == null))
            {

                ComboBox cb = (ComboBox)e.Control;
                cb.SelectionChangeCommitted += new EventHandler(comboBox_SelectionChangeCommitted);
                iEventCombox = false;
                iEventTextBox = true;
            }
            else if (e.Control.GetType() == typeof(MyDataGridViewTextAndImageCell.DataGridViewMyTextAndImageEditingControl) && (iEventTextBox || e.Control != editTextBox))
            {
                this.editTextBox = (MyTextBox)e.Control;
                // The editor's Leave saves only while the cell is in edit mode: Mono's grid drops it
                // after that on Escape, whose cancel saves nothing, and on Tab or Enter, which
                // CellEndEdit saves.
                this.editTextBox.Leave += (s, a) => { if (myDGV_keywords.IsCurrentCellInEditMode) textBox_Leave(s, a); };
                iEventTextBox = false;
                iEventCombox = true;
            }

            // Prepares the editor for the current column. The Tag chosen here decides which update
            // textBox_Leave or comboBox_SelectionChangeCommitted performs, and the Name decides
            // whether textBox_Leave compares the text with _tempTxt.
            switch (owner.Columns[owner.CurrentCell.ColumnIndex].Name)
            {
                case "C_Pause":
                    ComboBox comboBoxPause = (ComboBox)e.Control;
                    comboBoxPause.Items.Clear();
                    // The grid drop-down gets a copy of the panel box's items, including any
                    // iDifferent entry that is present.
                    object[] pauseitem = new object[this.comboBox_pause.Items.Count];
                    this.comboBox_pause.Items.CopyTo(pauseitem, 0);
                    comboBoxPause.Items.AddRange(pauseitem);
                    comboBoxPause.DropDownStyle = ComboBoxStyle.DropDownList;
                    comboBoxPause.Tag = UpdateValue.EType.Pause;
                    // Setting Text to the cell's display text selects the item with that text.
                    comboBoxPause.Text = owner.CurrentCell.Value.ToString();
                    break;
                case "C_MatchType":
                    ComboBox comboBoxMatch = (ComboBox)e.Control;
                    comboBoxMatch.Items.Clear();
                    object[] matchitem = new object[this.comboBox_matchType.Items.Count];
                    this.comboBox_matchType.Items.CopyTo(matchitem, 0);
                    comboBoxMatch.Items.AddRange(matchitem);
                    comboBoxMatch.DropDownStyle = ComboBoxStyle.DropDownList;
                    comboBoxMatch.Tag = UpdateValue.EType.MatchType;
                    comboBoxMatch.Text = owner.CurrentCell.Value.ToString();
                    break;
                // The CPC editor keeps an empty Name, so textBox_Leave treats it as a grid editor
                // and does not compare it with _tempTxt.
                case "C_Cpc":
                    iEditOver = false;
                    MyTextBox txtCpc = (MyTextBox)e.Control;
                    txtCpc.MaxLength = textBox_cpc.MaxLength;
                    txtCpc.Format = string.Empty;
                    txtCpc.Tag = UpdateValue.EType.Cpc;
                    txtCpc.Text = owner.CurrentCell.Value.ToString();

                    // 添加系统级判断，判断该关键词是否为新建词，来判断是否可编辑（原因：当点击一个新建词的时候，按照autowordid排序，
                    // 如果新建词不在第一位，则前面的词填完信息之后仍能编辑），如果是多选则不可编辑
                    if (owner.SelectedRows == null || owner.SelectedRows.Count < 1)
                        return;
                    // The editor is writable only when the first selected row's C_Img cell is "1".
                    // The return above leaves ReadOnly as it was when no row is selected.
                    txtCpc.ReadOnly = (owner.SelectedRows[0].Cells["C_Img"].Value.ToString() == "1") ? false : true;
                    break;
                case "C_destinationUrl":
                    iEditOver = false;
                    // These cases configure editTextBox, the field set when this editor was
                    // subscribed above. It takes the panel box's name so that textBox_Leave skips
                    // unchanged text as it does for the panel.
                    editTextBox.MaxLength = textBox_destinationUrl.MaxLength;
                    editTextBox.Format = string.Empty;
                    editTextBox.Tag = UpdateValue.EType.Url;
                    editTextBox.Text = owner.CurrentCell.Value.ToString();
                    editTextBox.Name = "textBox_destinationUrl";
                    break;
                case "C_MobileVisitUrl":
                    iEditOver = false;
                    editTextBox.MaxLength = textBox_MobileVisitUrl.MaxLength;
                    editTextBox.Format = string.Empty;
                    editTextBox.Tag = UpdateValue.EType.MobileVisitUrl;
                    editTextBox.Text = owner.CurrentCell.Value.ToString();
                    editTextBox.Name = "textBox_MobileVisitUrl";
                    break;
                case "C_Price":
                    iEditOver = false;
                    // The editor takes the panel price box's current Format.
                    editTextBox.Format = this.textBox_price.Format;
                    editTextBox.Tag = UpdateValue.EType.Price;
                    editTextBox.Name = "textBox_price";
                    string strprice = owner.CurrentCell.FormattedValue.ToString();
                    // A displayed price wrapped in angle brackets, such as "<1.50>", is a group
                    // price, so the editor is disabled. A plain "1.50" leaves it enabled.
                    Regex reg1 = new Regex("^<[^>]*>$");
                    if (reg1.IsMatch(strprice))
                    {
                        this.editTextBox.Enabled = false;
                    }
                    else
                    {
                        this.editTextBox.Enabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Enter is always consumed, even outside edit mode, so it never reaches child controls or
        /// a default button. In edit mode Tab moves to the next cell and the edit is applied at
        /// once; a disabled editor (a group price) takes no edit, so nothing is applied, nor is
        /// anything for a drop-down edit, which its SelectionChangeCommitted saves.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData.Equals(Keys.Enter))
            {
                if (this.myDGV_keywords.IsCurrentCellInEditMode)
                {
                    // SendKeys queues a Tab so the grid moves to the next cell. The current edit
                    // is then applied directly on the line below.
                    SendKeys.Send("{Tab}");
                    if (this.myDGV_keywords.EditingControl == this.editTextBox && this.editTextBox.Enabled) this.textBox_Leave(this.editTextBox, null);
                }
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Returns the CpcId of every keyword in BKeyWord.keywordIndexList that has an id above
        /// zero, in the order BKeyWord.GetListCpcIdsByUuids returns them. Zero or negative ids are
        /// left out.
        /// </summary>
        public List<long> GetAllCpcID()
        {
            List<long> cpcIds = new List<long>();
            List<MKeyWord> keywords = BKeyWord.GetListCpcIdsByUuids(aDbkey, BKeyWord.keywordIndexList.ToArray());
            foreach (MKeyWord keyword in keywords)
            {
                if (keyword.CpcId > 0)
                {
                    cpcIds.Add(keyword.CpcId);
                }
            }
            return cpcIds;
        }

        #region 添加复制到用户
        /// <summary>
        /// 显示复制框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myButton1_Click(object sender, EventArgs e)
        {
            // Opens the menu just below the button, with the menu's right edge at the button's
            // right edge. For example, a button at X 300 that is 80 wide, with a 120-wide menu,
            // gives X 260.
            this.contextMenuStrip1.Show(this, new Point(myButton1.Location.X + myButton1.Width - contextMenuStrip1.Width, myButton1.Location.Y + myButton1.Height));
        }
        /// <summary>
        /// 关闭复制框，点击菜单项时不关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip1_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Cancelling this close keeps the menu open after an item is clicked. Any other close
            // reason closes it.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #endregion

        #endregion 输入框

        #region 输入的设置操作
        /// <summary>
        /// 输入框的回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing a key in the price box sets its pattern: an optional "<", up to three
            // digits, an optional "." with one or two decimals, and an optional ">". For example,
            // "12.5", "12." and "<999.99>" fit, but "1000" does not.
            MyTextBox textbox = sender as MyTextBox;
            if (textbox.Name.Equals("textBox_price"))
            {
                textbox.Format = @"^(?:\<){0,1}\d{0,3}(?:|(?:\.)|(?:\.\d{1,2}))(?:\>){0,1}$";
            }

            // iEditOver is cleared first, so Enter applies the text even if an earlier edit in
            // this box had set the flag.
            if (e.KeyCode == Keys.Enter)
            {
                iEditOver = false;
                textBox_Leave(sender, null);
            }
        }
        /// <summary>
        /// Holds the trimmed text a box had when it gained focus. textBox_Leave compares against it
        /// to skip unchanged URLs and prices.
        /// </summary>
        private string _tempTxt = string.Empty; // 记录Enter时拿到的文本框的文本，用来判断Leave中的是否提升编辑效率
        private void textBox_Enter(object sender, EventArgs e)
        {
            iEditOver = false;
            var textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }
            this._tempTxt = textBox.Text.Trim();
        }

        private void textBox_cpc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters found in this set, in both ASCII and full-width forms, are rejected
            // in the CPC box.
            string charLimitSource = "|｜^$ ?？［］[]{｛}｝\\\\＼￥,，；;@＠。：:！!、?'‘’“”\"=【】<>＜＞《》~～•";
            if (charLimitSource.Contains(e.KeyChar + ""))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 忽略背景擦除消息
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Background-erase messages are dropped, so the control's background is never cleared
            // before it is painted.
            const int WM_ERASEBKGND = 0x14;
            if (m.Msg == WM_ERASEBKGND) return;
            base.WndProc(ref m);
        }

        /// <summary>
        /// 获取当前选中的关键词ID
        /// </summary>
        /// <returns></returns>
        private List<string> GetSelectedKwduuids()
        {
            List<string> uuidlist = new List<string>();
            int selectedRowCount = myDGV_keywords.Rows.GetRowCount(DataGridViewElementStates.Selected);
            // When every indexed keyword is selected, the whole index list is copied and the row
            // scan is skipped.
            if (selectedRowCount >= BKeyWord.keywordIndexList.Count)
            {
                return BKeyWord.keywordIndexList.ToList();
            }

            int indexRow = 0;
            // GetNextRow(j) returns the first selected row after j, and setting j to indexRow - 1
            // makes the next search start after indexRow. For example, with rows 2 and 5 selected,
            // the loop returns 2, then 5, then -1 and stops. Grid row numbers are used directly as
            // indexes into keywordIndexList, so the grid order must match that list.
            for (int j = -1; j < BKeyWord.keywordIndexList.Count; j++)
            {
                indexRow = myDGV_keywords.Rows.GetNextRow(j, DataGridViewElementStates.Selected);
                if (indexRow == -1)
                {
                    break;
                }
                uuidlist.Add(BKeyWord.keywordIndexList[indexRow]);
                j = indexRow - 1;
            }
            return uuidlist;
        }

        /// <summary>
        /// TextBox对当前选中行的数据进行修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Leave(object sender, EventArgs e)
        {
            // sender must be a TextBox whose Tag holds an UpdateValue.EType. The cast below
            // depends on it.
            TextBox textbox = sender as TextBox;
            // An unnamed text box or the named grid editor is a grid editor. With more than one
            // keyword selected, its edit is discarded.
            if (string.IsNullOrEmpty(textbox.Name) || (textbox == this.editTextBox && this.selectedUuids.Count > 1))
            {
                if (this.selectedUuids.Count > 1)
                {
                    this.iEditOver = true;
                }
            }
            else
            {
                // Named boxes whose trimmed text equals _tempTxt are marked done, so an unchanged
                // URL or price is not written. textBox_cpc is not in this list, so its text is
                // always applied.
                switch (textbox.Name)
                {
                    case "textBox_destinationUrl":
                        if (this._tempTxt.Equals(textbox.Text.Trim()))
                        {
                            this.iEditOver = true;
                        }
                        break;
                    case "textBox_price":
                        if (this._tempTxt.Equals(textbox.Text.Trim()))
                        {
                            this.iEditOver = true;
                        }
                        break;
                    case "textBox_MobileVisitUrl":
                        if (this._tempTxt.Equals(textbox.Text.Trim()))
                        {
                            this.iEditOver = true;
                        }
                        break;
                }
            }
            // Enter calls this method directly and focus leaving or the end of the cell edit calls it
            // again. The iEditOver set below makes the second call return early, so one edit is
            // applied once.
            if (this.iEditOver)
            {
                return;
            }
            TextBox txtMsg = (TextBox)sender;
            string text = txtMsg.Text.Trim();
            UpdateValue.EType controlType = (UpdateValue.EType)txtMsg.Tag;

            // Text equal to the iDifferent marker is never written back. Only the display is
            // restored.
            if (!iDifferent.Equals(text))
            {
                switch (controlType)
                {
                    case UpdateValue.EType.Cpc:
                        // The CPC text passes through MyConvert.ConvertCHTToCHS before UpdateCpc
                        // receives it.
                        text = MyConvert.ConvertCHTToCHS(text);
                        UpdateCpc(text);
                        break;
                    case UpdateValue.EType.Url:
                        UpdateUrl(text, textbox);
                        break;

                    case UpdateValue.EType.MobileVisitUrl:  //增加新的列，手机访问页地址
                        UpdateMobileVisitUrl(text, textbox);
                        break;

                    case UpdateValue.EType.Price:
                        // The angle brackets are stripped, and text that does not parse becomes 0.
                        // Only values above 0 and up to 999.99 are applied; for example, "<12.50>"
                        // applies 12.5, while "0" or "1000" shows the warning. In the warning case
                        // iEditOver stays unset, so a later call checks the same text again.
                        text = text.Replace("<", "").Replace(">", "");
                        double price = 0.0f;
                        double.TryParse(text, out price);
                        if (price <= 0d || price > 999.99)
                        {
                            this.m_Warning.Message = AppErrors.MyKeyword_Price_Range;
                            this.m_Warning.ShowDialog(this);
                            return;// 价格范围不对时及时返回
                        }
                        UpdatePrice(price);
                        break;
                }

                // Marks the edit applied, so the next call for the same edit returns before
                // updating again.
                iEditOver = true;
            }

            // Also runs when the text was the iDifferent marker, so the panel is redrawn without
            // any update.
            recoverDispalyAfterEdit();
        }
        #endregion
    }
}
