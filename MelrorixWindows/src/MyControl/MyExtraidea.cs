/*
 * Drives a grid of extra-idea records and the edit panel beneath it. CellFormatting turns the
 * stored codes into icons or text as each cell is painted, and it greys out and locks rows whose
 * Tag is Delete. SetTableEditAreaAfterSelectChange stores the selected uuids in selectedUuids and
 * fills the panel. When several records are selected and a field differs between them, that field
 * shows iDifferent. The text boxes, the pause combo and the Enter key write edits back to every
 * uuid in selectedUuids and then re-read the panel, so the selection handler must have run before
 * any edit handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Bll;
using Melrorix.Present.ViewInterface;
using System.Drawing;
using Melrorix.MyControl;
using System.Drawing.Imaging;
using Melrorix.Windows;
using Melrorix.Language;
using System.Net.NetworkInformation;
using RENNOTIA.Log;

namespace Melrorix.Windows.MyControl
{
    public partial class MyExtraidea : UserControl, IExtraideaListView, IExtraideaUpdateView
    {
        /// <summary>
        /// Runs for each cell as it is painted and picks a conversion by column name. It changes
        /// row styles and ReadOnly as a side effect, so a row's look follows its current Tag on
        /// every repaint.
        /// </summary>
        private void myDGV_extraIdea_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A null value keeps the grid's default formatting and is never passed to the ToString
            // calls below.
            if (e.Value == null)
            {
                return;
            }
            if (myDGV_extraIdea.Rows.Count < e.RowIndex)
            {
                return;
            }
            string name = myDGV_extraIdea.Columns[e.ColumnIndex].Name;
            switch (name)
            {
                #region C
                // The cell holds the row's OnlineType as a number. Text that is empty or does not
                // match rex gets the blank icon and returns before the enum cast.
                case "C_Img":
                    if (string.IsNullOrEmpty(e.Value.ToString()) || !rex.IsMatch(e.Value.ToString()))
                    {
                        e.Value = global::Melrorix.Windows.Properties.Resources.gridview_none;
                        return;
                    }
                    else
                    {
                        // Any number that is not one of the listed members falls to the default
                        // branch and gets the error icon.
                        MelrorixEnum.OnlineType otype = (MelrorixEnum.OnlineType)(MyTools.MyToInt32(e.Value));
                        switch (otype)
                        {
                            case MelrorixEnum.OnlineType.Default:
                                e.Value = global::Melrorix.Windows.Properties.Resources.gridview_none;
                                // Only this branch sets the row back to black text and makes it
                                // editable again, undoing an earlier Delete state on the same row.
                                // The Add and Update branches keep whatever style the row already
                                // had.
                                foreach (DataGridViewCell item in myDGV_extraIdea.Rows[e.RowIndex].Cells)
                                {
                                    item.Style = new DataGridViewCellStyle { ForeColor = Color.Black };
                                }
                                if (myDGV_extraIdea.Rows[e.RowIndex].ReadOnly)
                                {
                                    myDGV_extraIdea.Rows[e.RowIndex].ReadOnly = false;
                                }
                                break;
                            case MelrorixEnum.OnlineType.Add:
                                e.Value = global::Melrorix.Windows.Properties.Resources.gridview_add;
                                break;
                            case MelrorixEnum.OnlineType.Update:
                                e.Value = global::Melrorix.Windows.Properties.Resources.gridview_update;
                                break;
                            case MelrorixEnum.OnlineType.Delete:
                                e.Value = global::Melrorix.Windows.Properties.Resources.gridview_delete;
                                // Every cell of a deleted row turns gray and the row becomes
                                // read-only, so the record cannot be edited in the grid.
                                foreach (DataGridViewCell item in myDGV_extraIdea.Rows[e.RowIndex].Cells)
                                {
                                    item.Style = new DataGridViewCellStyle { ForeColor = Color.Gray };
                                }
                                myDGV_extraIdea.Rows[e.RowIndex].ReadOnly = true;
                                break;
                            default:
                                e.Value = global::Melrorix.Windows.Properties.Resources.gridview_error;
                                break;
                        }
                    }
                    // The empty-value branch returns before this line, so FormattingApplied is set
                    // only after an icon has been chosen from a valid code.
                    e.FormattingApplied = true;
                    break;
                // The cell holds an ErrorCode. Succeed shows no icon and keeps window-text colour.
                // Any other code shows the error icon and turns the whole row's text LightCoral
                // through DefaultCellStyle.
                case "C_LocalState":
                    if (string.IsNullOrEmpty(e.Value.ToString()) || !rex.IsMatch(e.Value.ToString()))
                    {
                        e.Value = global::Melrorix.Windows.Properties.Resources.gridview_none;
                    }
                    else
                    {
                        RENNOTIA.Model.MelrorixEnum.ErrorCode errcode = (RENNOTIA.Model.MelrorixEnum.ErrorCode)RENNOTIA.Common.MyTools.MyToInt32(e.Value);
                        // The tooltip reads cell.Value rather than e.Value, because e.Value is
                        // replaced by an image in the switch below.
                        DataGridViewCell cell = myDGV_extraIdea[e.ColumnIndex, e.RowIndex];
                        cell.ToolTipText = ErrorCodeMessage.GetMessage((RENNOTIA.Model.MelrorixEnum.ErrorCode)RENNOTIA.Common.MyTools.MyToInt32(cell.Value));
                        switch (errcode)
                        {
                            case RENNOTIA.Model.MelrorixEnum.ErrorCode.Succeed:
                                e.Value = global::Melrorix.Windows.Properties.Resources.gridview_none;
                                myDGV_extraIdea.Rows[e.RowIndex].DefaultCellStyle.ForeColor = SystemColors.WindowText;
                                break;
                            default:
                                e.Value = global::Melrorix.Windows.Properties.Resources.gridview_error;
                                myDGV_extraIdea.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightCoral;
                                break;
                        }
                    }
                    break;
                case "C_Pause":
                    // A value that already equals PlanPauseTrueString or PlanPauseFalseString
                    // passes through unchanged. Only other values go through MyConvert.ToBool and
                    // PauseStr.
                    if (e.Value.ToString() != AppSetting.PlanPauseTrueString&&e.Value.ToString()!=AppSetting.PlanPauseFalseString)
                    {
                        e.Value = ExtraideaValue.PauseStr(MyConvert.ToBool(e.Value));
                        e.FormattingApplied = true;
                    }
                    break;
                // These five columns share one status conversion. An empty string returns and
                // leaves the cell as it is.
                case "C_SubchainStatus":
                case "C_PicStatus":
                case "C_GroupStatus":
                case "C_ExtraShadowIdeaSubchain":
                case "C_ExtraShadowIdeaPic":
                    if (!e.Value.Equals(""))
                    {
                        e.Value = RENNOTIA.Model.ModelService.GetValue.StatusValue(e.Value);
                    }
                    else
                    {
                        return;
                    }
                    break;
                // Convert.ToInt32 throws FormatException on text that is not a number, so this
                // column expects numeric data.
                case "C_Validity":
                    e.Value = ExtraideaValue.ExtraideaValidityStr(Convert.ToInt32(e.Value));
                    break;
                
                case "C_DeviceType":
                    e.Value = ExtraideaValue.DeviceTypeStr(Convert.ToInt32(e.Value));
                    break;
                // The stored picture path is turned into a local path with BAccount.getLocalPath
                // before the image is loaded.
                case "C_Pic":
                    e.Value = RENNOTIA.Common.MyPicUtils.GetImage(BAccount.getLocalPath(e.Value.ToString()));
                    break;
                default:
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Fills the edit panel for the current selection. Reference values come from the first
        /// selected uuid that has a row in BExtraidea.bindingDataKey. With more than one selection,
        /// each field is checked against the other selected records, and a field that differs shows
        /// iDifferent. The subchain and pic-URL boxes take their values from the model of
        /// selectedUuids[0], not from the reference row.
        /// </summary>
        public void SetTableEditAreaAfterSelectChange()
        {
            // selectedUuids is kept on the control so the edit handlers later write to the same
            // set. An empty selection returns here and leaves the panel's old contents on screen.
            selectedUuids = getExtraideauuids();
            if (selectedUuids == null || selectedUuids.Count == 0)
            {
                return;
            }
            //subchain
            bool isSubchain1NameDifferent = false;
            bool isSubchain2NameDifferent = false;
            bool isSubchain3NameDifferent = false;
            bool isSubchain4NameDifferent = false;
            bool isSubchain5NameDifferent = false;

            bool isSubchain1UrlDifferent = false;
            bool isSubchain2UrlDifferent = false;
            bool isSubchain3UrlDifferent = false;
            bool isSubchain4UrlDifferent = false;
            bool isSubchain5UrlDifferent = false;

            bool isPicUrlUrlDifferent = false;

            bool isPauseDifferent = false;
            bool isStatuDifferent = false;
            bool isPicStatuDifferent = false;
            bool isDeviceDifferent = false;

            string subchain1Name = string.Empty;
            string subchain2Name = string.Empty;
            string subchain3Name = string.Empty;
            string subchain4Name = string.Empty;
            string subchain5Name = string.Empty;

            string subchain1Url = string.Empty;
            string subchain2Url = string.Empty;
            string subchain3Url = string.Empty;
            string subchain4Url = string.Empty;
            string subchain5Url = string.Empty;

            string pic = string.Empty;
            string picurl = string.Empty;
            string deviceType = string.Empty;

            bool pause = false;

            // tag starts at -1 and both statuses start at None. They keep these values when no
            // selected uuid is found in bindingDataKey.
            MelrorixEnum.OnlineType tag = (MelrorixEnum.OnlineType)(-1);
            MelrorixEnum.StatusAll status = MelrorixEnum.StatusAll.None;
            MelrorixEnum.StatusAll picStatus = MelrorixEnum.StatusAll.None;

            // Only the first uuid found in bindingDataKey is read, because the loop breaks after
            // it. The other records count only through the isHaveOtherValue checks below.
            foreach (var item in selectedUuids)
            {
                if (BExtraidea.bindingDataKey.ContainsKey(item))
                {
                    DataRow bindindex = BExtraidea.bindingDataKey[item];

                    subchain1Name = bindindex["Subchain1Name"].ToString();
                    subchain2Name = bindindex["Subchain2Name"].ToString();
                    subchain3Name = bindindex["Subchain3Name"].ToString();
                    subchain4Name = bindindex["Subchain4Name"].ToString();
                    subchain5Name = bindindex["Subchain5Name"].ToString();

                    subchain1Url = bindindex["Subchain1Url"].ToString();
                    subchain2Url = bindindex["Subchain2Url"].ToString();
                    subchain3Url = bindindex["Subchain3Url"].ToString();
                    subchain4Url = bindindex["Subchain4Url"].ToString();
                    subchain5Url = bindindex["Subchain5Url"].ToString();

                    deviceType = bindindex["DeviceType"].ToString();
                    pic = bindindex["Pic"].ToString();
                    picurl = bindindex["PicUrl"].ToString();
                    pause = MyConvert.ToBool(bindindex["Pause"]);
                    tag = (MelrorixEnum.OnlineType)MyConvert.ToShort(bindindex["Tag"]);
                    status = (MelrorixEnum.StatusAll)MyConvert.ToShort(bindindex["SubchainStatus"]);
                    picStatus = (MelrorixEnum.StatusAll)MyConvert.ToShort(bindindex["PicStatus"]);
                    break;
                }
            }

            // This model comes from selectedUuids[0]. It can be a different record from the
            // reference row if the first uuid was missing from bindingDataKey.
            var extraidea = BExtraidea.GetExtraideaByID(aDbkey, selectedUuids[0]);
            // With a single selection every flag stays false, so each field shows that record's
            // own value.
            if (selectedUuids.Count > 1)
            {
                // The number passed is the subchain rank, 1 to 5. Each call compares the reference
                // value against all the selected uuids for that rank.
                isSubchain1NameDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraideaSubchain.Name.ToString(), subchain1Name, 1, selectedUuids);
                isSubchain2NameDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraideaSubchain.Name.ToString(), subchain2Name, 2, selectedUuids);
                isSubchain3NameDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraideaSubchain.Name.ToString(), subchain3Name, 3, selectedUuids);
                isSubchain4NameDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraideaSubchain.Name.ToString(), subchain4Name, 4, selectedUuids);
                isSubchain5NameDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraideaSubchain.Name.ToString(), subchain5Name, 5, selectedUuids);

                isSubchain1UrlDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraideaSubchain.Url.ToString(), subchain1Url, 1, selectedUuids);
                isSubchain2UrlDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraideaSubchain.Url.ToString(), subchain2Url, 2, selectedUuids);
                isSubchain3UrlDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraideaSubchain.Url.ToString(), subchain3Url, 3, selectedUuids);
                isSubchain4UrlDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraideaSubchain.Url.ToString(), subchain4Url, 4, selectedUuids);
                isSubchain5UrlDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraideaSubchain.Url.ToString(), subchain5Url, 5, selectedUuids);

                // The picture, pause, status and device fields have no rank and pass 1. Bool and
                // enum values are sent as integer text produced by MyTools.MyToInt32.
                isPicUrlUrlDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraideaPic.PicUrl.ToString(), picurl, 1, selectedUuids);

                isPauseDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraidea.Pause.ToString(), MyTools.MyToInt32(pause).ToString(), 1, selectedUuids);

                isStatuDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraidea.SubchainStatus.ToString(), MyTools.MyToInt32(status).ToString(), 1, selectedUuids);
                isPicStatuDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraidea.PicStatus.ToString(), MyTools.MyToInt32(picStatus).ToString(), 1, selectedUuids);

                isDeviceDifferent = BExtraidea.isHaveOtherValue(aDbkey, RENNOTIA.Model.EExtraidea.DeviceType.ToString(), deviceType, 1, selectedUuids);
            }

            // Status labels are built from the row's tag together with the status number through
            // ExtraideaValue.StatusStr.
            MyControlDelegate.Control_Text(label_subchainStatus, isStatuDifferent ? iDifferent : ExtraideaValue.StatusStr(tag, MyTools.MyToInt32(status)));
            MyControlDelegate.Control_Text(label_picStatus, isPicStatuDifferent ? iDifferent : ExtraideaValue.StatusStr(tag, MyTools.MyToInt32(picStatus)));
            MyControlDelegate.Control_Text(label_device, isDeviceDifferent ? iDifferent : ExtraideaValue.DeviceTypeStr(MyTools.MyToInt32(deviceType)));
            
            // Each name and URL box finds its subchain by Rank in extraidea.SubchainList. The list
            // order does not matter.
            MyControlDelegate.Control_Text(textBox_subchain1Name, isSubchain1NameDifferent ? iDifferent : extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 1).Name);
            MyControlDelegate.Control_Text(textBox_subchain2Name, isSubchain2NameDifferent ? iDifferent : extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 2).Name);
            MyControlDelegate.Control_Text(textBox_subchain3Name, isSubchain3NameDifferent ? iDifferent : extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 3).Name);
            MyControlDelegate.Control_Text(textBox_subchain4Name, isSubchain4NameDifferent ? iDifferent : extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 4).Name);
            MyControlDelegate.Control_Text(textBox_subchain5Name, isSubchain5NameDifferent ? iDifferent : extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 5).Name);

            MyControlDelegate.Control_Text(textBox_subchain1Url, isSubchain1UrlDifferent ? iDifferent : extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 1).Url);
            MyControlDelegate.Control_Text(textBox_subchain2Url, isSubchain2UrlDifferent ? iDifferent : extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 2).Url);
            MyControlDelegate.Control_Text(textBox_subchain3Url, isSubchain3UrlDifferent ? iDifferent : extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 3).Url);
            MyControlDelegate.Control_Text(textBox_subchain4Url, isSubchain4UrlDifferent ? iDifferent : extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 4).Url);
            MyControlDelegate.Control_Text(textBox_subchain5Url, isSubchain5UrlDifferent ? iDifferent : extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 5).Url);

            // The URL box is empty when PicList has no entries or its first entry has a null
            // PicUrl.
            MyControlDelegate.Control_Text(textBox_picUrl, isPicUrlUrlDifferent ? iDifferent : extraidea.PicList.Count > 0 && extraidea.PicList[0].PicUrl != null ? extraidea.PicList[0].PicUrl : "");

            // The picture label and the pause combo are updated through BeginInvoke, so these
            // delegates run later on the UI thread. They read selectedUuids at that moment.
            label_pic.BeginInvoke(new MyDelegate(delegate
            {
                // With several records selected the picture is cleared, the delete button is
                // hidden and picPath is emptied. The early return also skips the code after the
                // if/else.
                if (selectedUuids.Count > 1)
                {
                    label_pic.BackgroundImage = null;
                    label_pic.Text = iDifferent;
                    button_DeletePic.Visible = false;
                    picPath = string.Empty;
                    return;
                }
                else if (selectedUuids.Count == 1)
                {
                    // picPath is left empty for a record without a picture, so later code that
                    // reads picPath finds nothing.
                    label_pic.BackgroundImage = RENNOTIA.Common.MyPicUtils.GetImage(BAccount.getLocalPath(pic));
                    picPath = !string.IsNullOrEmpty(pic) ? BAccount.getLocalPath(pic) : string.Empty;
                }
                label_pic.Text = string.Empty;
                // The delete button appears only for a single selection whose first PicList entry
                // has a non-empty Pic.
                button_DeletePic.Visible = (selectedUuids.Count == 1 && extraidea.PicList.Count > 0 && !string.IsNullOrEmpty(extraidea.PicList[0].Pic));
            }));

            comboBox_pause.BeginInvoke(new MyDelegate(delegate
            {
                // The combo normally holds two items. A third item showing iDifferent is added
                // while the pause values differ and removed once they agree, so a count of 3 means
                // that item is present.
                if (isPauseDifferent && comboBox_pause.Items.Count < 3)
                {
                    comboBox_pause.Items.Add(new MyItem { Value = null, Text = iDifferent });
                }
                else if (!isPauseDifferent && comboBox_pause.Items.Count == 3)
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
                // The text is set only after the item list has been adjusted, so an iDifferent
                // item is present whenever the text shows iDifferent.
                MyControlDelegate.Control_Text(comboBox_pause, isPauseDifferent ? iDifferent : ExtraideaValue.PauseStr(pause));
            }));
        }
        /// <summary>
        /// Writes the same text into both status labels, all ten subchain boxes and the pic-URL
        /// box, and clears the picture label. label_device and comboBox_pause are left alone.
        /// label_pic is set directly rather than through MyControlDelegate.
        /// </summary>
        private void ShowNullInfo(string text)
        {
            MyControlDelegate.Control_Text(label_subchainStatus, text);
            MyControlDelegate.Control_Text(label_picStatus, text);
            MyControlDelegate.Control_Text(textBox_subchain1Name, text);
            MyControlDelegate.Control_Text(textBox_subchain2Name, text);
            MyControlDelegate.Control_Text(textBox_subchain3Name, text);
            MyControlDelegate.Control_Text(textBox_subchain4Name, text);
            MyControlDelegate.Control_Text(textBox_subchain5Name, text);
            MyControlDelegate.Control_Text(textBox_subchain1Url, text);
            MyControlDelegate.Control_Text(textBox_subchain2Url, text);
            MyControlDelegate.Control_Text(textBox_subchain3Url, text);
            MyControlDelegate.Control_Text(textBox_subchain4Url, text);
            MyControlDelegate.Control_Text(textBox_subchain5Url, text);
            MyControlDelegate.Control_Text(textBox_picUrl, text);
            this.label_pic.BackgroundImage = null;
            this.label_pic.Text = "";
        }
        /// <summary>
        /// Shows or hides the detail panel and keeps bottomCollapsed1 in the matching collapsed or
        /// expanded state.
        /// </summary>
        private void button_zoom_Click(object sender, EventArgs e)
        {
            if (panel_info.Visible)
            {
                panel_info.Visible = false;
                bottomCollapsed1.State = Melrorix.MyControl.MyControl.CollaspedState.COLLAPSED;
            }
            else
            {
                panel_info.Visible = true;
                bottomCollapsed1.State = Melrorix.MyControl.MyControl.CollaspedState.EXPAND;
            }
        }
        /// <summary>
        /// Saves the box the user is leaving. ProcessCmdKey also calls it for the grid's edit box.
        /// Text equal to iDifferent means the placeholder was left untouched, so nothing is saved.
        /// Any other text is written to every uuid in selectedUuids, and then the panel is re-read.
        /// </summary>
        private void textBox_Leave(object sender, EventArgs e)
        {
            TextBox changedTB = sender as TextBox;
            if (string.IsNullOrEmpty(changedTB.Name) && selectedUuids.Count > 1)
            {
                return;
            }
            TextBox tbox = (TextBox)sender;
            // Each box must carry an ExtraideaUpdateValue.EType in its Tag. An EType that is not
            // listed below saves nothing but still refreshes the panel.
            RENNOTIA.Model.Common.ExtraideaUpdateValue.EType et = (RENNOTIA.Model.Common.ExtraideaUpdateValue.EType)tbox.Tag;
            // Surrounding spaces are trimmed and MyTools.ReplaceSpace is applied before the text
            // is compared with iDifferent, so the comparison uses the cleaned text.
            string txt = MyTools.ReplaceSpace(tbox.Text.Trim());

            if (iDifferent != txt)
            {
                switch (et)
                {
                    case RENNOTIA.Model.Common.ExtraideaUpdateValue.EType.Subchain1Name:
                        UpdateSubchainName(1, txt);
                        break;
                    case RENNOTIA.Model.Common.ExtraideaUpdateValue.EType.Subchain2Name:
                        UpdateSubchainName(2, txt);
                        break;
                    case RENNOTIA.Model.Common.ExtraideaUpdateValue.EType.Subchain3Name:
                        UpdateSubchainName(3, txt);
                        break;
                    case RENNOTIA.Model.Common.ExtraideaUpdateValue.EType.Subchain4Name:
                        UpdateSubchainName(4, txt);
                        break;
                    case RENNOTIA.Model.Common.ExtraideaUpdateValue.EType.Subchain5Name:
                        UpdateSubchainName(5, txt);
                        break;
                    case RENNOTIA.Model.Common.ExtraideaUpdateValue.EType.Subchain1Url:
                        UpdateSubchainUrl(1, txt);
                        break;
                    case RENNOTIA.Model.Common.ExtraideaUpdateValue.EType.Subchain2Url:
                        UpdateSubchainUrl(2, txt);
                        break;
                    case RENNOTIA.Model.Common.ExtraideaUpdateValue.EType.Subchain3Url:
                        UpdateSubchainUrl(3, txt);
                        break;
                    case RENNOTIA.Model.Common.ExtraideaUpdateValue.EType.Subchain4Url:
                        UpdateSubchainUrl(4, txt);
                        break;
                    case RENNOTIA.Model.Common.ExtraideaUpdateValue.EType.Subchain5Url:
                        UpdateSubchainUrl(5, txt);
                        break;
                    case RENNOTIA.Model.Common.ExtraideaUpdateValue.EType.PicUrl:
                        UpdatePicUrl(txt);
                        break;
                    default:
                        break;
                }
                // Re-reads the panel so the boxes and the iDifferent markers reflect the values
                // just saved.
                SetTableEditAreaAfterSelectChange();
            }
            // This runs whether or not anything was saved.
            recoverDispalyAfterEdit();
        }

        /// <summary>
        /// Converts the text as it is typed using ConvertCHTToCHS. Assigning Text moves the caret,
        /// so its position is saved first and restored afterwards.
        /// </summary>
        private void gridtextBox_Changed(object sender, EventArgs e)
        {
            Melrorix.MyControl.MyTextBox tb = sender as Melrorix.MyControl.MyTextBox;

            int iCounter = tb.SelectionStart;
            tb.Text = RENNOTIA.Common.MyConvert.ConvertCHTToCHS(tb.Text);
            tb.SelectionStart = iCounter;
        }

        /// <summary>
        /// Choosing the iDifferent entry itself saves nothing. Choosing a real value first removes
        /// the iDifferent entry and then saves the pause flag to every selected record.
        /// </summary>
        private void comboBox_pause_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox changedComboBox = (ComboBox)sender;
            MyItem myItem = (MyItem)changedComboBox.SelectedItem;
            if (changedComboBox.Name == "comboBox_pause")
            {
                // Returning here avoids the bool cast below, because the iDifferent item holds a
                // null Value.
                if (myItem != null && myItem.Text == iDifferent)
                {
                    return;
                }
                // More than two items means the iDifferent entry is still in the list.
                if (changedComboBox.Items.Count > 2)
                {
                    for (int i = 0; i < changedComboBox.Items.Count; i++)
                    {
                        MyItem item = changedComboBox.Items[i] as MyItem;
                        if (item.Text == iDifferent)
                        {
                            changedComboBox.Items.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            // A null selection has nothing to save.
            if (myItem == null)
            {
                return;
            }
            // The bool from the chosen item is written to all selected uuids, then the grid's edit
            // display is reset.
            UpdatePause((bool)myItem.Value);
            recoverDispalyAfterEdit();
        }

        /// <summary>
        /// Handles Enter for the whole control. Returning true consumes Enter even when no cell is
        /// being edited, so the grid never gets its own Enter handling. All other keys go to the
        /// base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Tab ends the cell edit before the edit text box's value is saved; a drop-down
                // edit is saved by its SelectionChangeCommitted.
                if (myDGV_extraIdea.IsCurrentCellInEditMode)
                {
                    SendKeys.Send("{Tab}");
                    // The save is triggered directly here, only when the grid's editing control is
                    // editTextBox, and the method is given null EventArgs.
                    if (myDGV_extraIdea.EditingControl == editTextBox) textBox_Leave(editTextBox, null);
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        //回归原本的显示:
        private void recoverDispalyAfterEdit()
        {
            // The dirty flag is cleared first so the grid stops treating the current cell as
            // having an uncommitted edit.
            if (myDGV_extraIdea.IsCurrentCellDirty)
            {
                myDGV_extraIdea.NotifyCurrentCellDirty(false);
            }
            // This runs only for a single selection. CurrentCell is set to null and then back,
            // with the row selected again and the grid refreshed in between, so the grid drops its
            // edit state and repaints. Multi-row selections are left untouched.
            if (selectedUuids.Count == 1)
            {
                // The row index is taken before CurrentCell is cleared, because it is needed to
                // reselect the row afterwards.
                int rowIndex = myDGV_extraIdea.CurrentCell.RowIndex;
                DataGridViewCell dgvc = myDGV_extraIdea.CurrentCell;
                myDGV_extraIdea.CurrentCell = null;
                myDGV_extraIdea.Rows[rowIndex].Selected = true;
                myDGV_extraIdea.Refresh();
                myDGV_extraIdea.CurrentCell = dgvc;
            }
        }

        /// <summary>
        /// Turns the selected grid rows into uuids. Position i in BExtraidea.extraIdeaIndexList
        /// gives the uuid of grid row i. When at least as many rows are selected as the list holds,
        /// the whole list is copied.
        /// </summary>
        public List<string> getExtraideauuids()
        {
            List<string> uuids = new List<string>();
            if (myDGV_extraIdea.Rows.GetRowCount(DataGridViewElementStates.Selected) >= BExtraidea.extraIdeaIndexList.Count)
            {
                return uuids = BExtraidea.extraIdeaIndexList.ToList();
            }
            int iSelectedIndex = 0;
            // The loop starts at -1 so GetNextRow can return row 0. Setting row to the found index
            // minus 1 lets the loop's increment start the next search right after the row just
            // found. For example, with rows 2 and 5 selected the searches return 2, then 5, then
            // -1, giving two uuids.
            for (int row = -1; row < BExtraidea.extraIdeaIndexList.Count; row++)
            {
                iSelectedIndex = myDGV_extraIdea.Rows.GetNextRow(row, DataGridViewElementStates.Selected);
                if (iSelectedIndex == -1)
                {
                    break;
                }
                uuids.Add(BExtraidea.extraIdeaIndexList[iSelectedIndex]);
                row = iSelectedIndex - 1;
            }
            return uuids;
        }
        /// <summary>
        /// Writes a subchain name at the given rank to each selected record whose current name
        /// differs. For example, with three records selected and one already holding the new name,
        /// only two are saved. The group uuids of the changed records are collected without
        /// duplicates and passed to UpdateExtraideaData together with the changed records.
        /// </summary>
        private void UpdateSubchainName(int rank, string subchainName)
        {
            IList<MExtraidea> extraideaList = BExtraidea.GetExtraideaByIDs(aDbkey, selectedUuids);
            List<MExtraidea> extraideaForSave = new List<MExtraidea>();
            HashSet<string> groupuuids = new HashSet<string>();
            foreach (var extraidea in extraideaList)
            {
                // Records with DeviceType 2 never receive a rank-5 name.
                if (!(extraidea.DeviceType == 2 && rank == 5))
                {
                    if ((extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == rank).Name) != subchainName)
                    {
                        extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == rank).Name = subchainName;
                        // NameTag is UnChanged when the new name equals NameBackup and Changed
                        // otherwise. For example, if backup "A" is edited to "B" and back to "A",
                        // the tag returns to UnChanged.
                        extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == rank).NameTag = (extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == rank).Name == extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == rank).NameBackup ? MelrorixEnum.ColumnState.UnChanged : MelrorixEnum.ColumnState.Changed);
                        // After the change, LocalState is recomputed against the current account's
                        // domains, and the record's tag is refreshed by ExtraideaValue.GetTag.
                        extraidea.LocalState = ExtraideaValue.Validate(extraidea, BAccount.CurrentAccount.domains);
                        ExtraideaValue.GetTag(extraidea);
                        if (!groupuuids.Contains(extraidea.Groupuuid))
                        {
                            groupuuids.Add(extraidea.Groupuuid);
                        }
                        extraideaForSave.Add(extraidea);
                    }
                }
            }
            // This is called even when no record changed, in which case both lists are empty.
            UpdateExtraideaData(extraideaForSave, new List<string>(groupuuids));
        }
    }
}
