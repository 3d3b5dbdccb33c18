/*
 * Handles the mouse, picture and filter work of the extra-idea grid control. Grid mouse events do
 * several jobs: they show a zoomed picture while the pointer is over the C_Pic column; clicking an
 * in-cell icon opens an editor, an audit-failure tip or the shadow-idea dialog; and a row can
 * expand its plan and group in the account tree. Rows map to ids through
 * BExtraidea.extraIdeaIndexList or the C_ID column, and row values are read from the
 * BExtraidea.bindingDataKey cache. Picture upload and removal run through chooseImage and
 * updatePicFile, which rewrite the first picture of every selected record, save it, evict its
 * cache entry and refresh the grid and the tree. A column's filter icon opens a popup whose result
 * reaches SetFilter, which stores the filters, redraws the filter tabs and restarts loading;
 * rightClickRowIndex, curHeaderCell and filterDisplayValueMaps carry state from the handler that
 * sets them to the one that reads them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.Model.ModelService;
using static RENNOTIA.Model.MelrorixEnum;
using Melrorix.MyControl;
using Melrorix.Present.ViewInterface;
using Melrorix.Language;
using Melrorix.Windows.MyControl.Filter;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// 创意附加
    /// </summary>
    public partial class MyExtraidea : UserControl, IExtraideaListView, IExtraideaUpdateView
    {
        #region MyDataGridView事件处理
        /// <summary>
        /// Runs on every mouse press in the grid, before the click handlers. First it ends any edit
        /// that is still showing on another cell. Then it records the right-clicked row for the
        /// context menu. Finally it notes a shift-left press as a multi-selection.
        /// </summary>
        private void myDGV_extraIdea_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (myDGV_extraIdea.IsCurrentCellInEditMode)
            {
                // Both row and column are compared, so pressing again inside the cell being edited
                // keeps the editor open, while a press on any other cell restores the normal
                // display through recoverDispalyAfterEdit.
                if (e.ColumnIndex != myDGV_extraIdea.CurrentCell.ColumnIndex || e.RowIndex != myDGV_extraIdea.CurrentCell.RowIndex)
                {
                    recoverDispalyAfterEdit();
                }
            }

            // 鼠标右键点击
            if (e.Button == MouseButtons.Right)
            {
                // TSMI_Goto_Click later reads this index into BExtraidea.extraIdeaIndexList. A
                // right-click on the column header stores -1 here, because header cells report
                // RowIndex -1.
                rightClickRowIndex = e.RowIndex;
                UpdateButtonState();
            }

            // 鼠标左键点击（带shift多选）
            if (e.Button == MouseButtons.Left && (ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // The flag is only set here; a press without Shift leaves any earlier value
                // untouched.
                MultiSelected = true;
            }
        }

        /// <summary>
        /// Shows the HoverZoom preview when the pointer enters a data cell of the C_Pic column that
        /// holds a non-empty picture name. The name is turned into a file path with
        /// BAccount.getLocalPath before loading.
        /// </summary>
        private void myDGV_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView myDataGridView = sender as DataGridView;

            // The index checks skip header cells, which report -1. Only the column named C_Pic
            // triggers the preview, so every other column ignores hover.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && myDataGridView.Columns[e.ColumnIndex].Name == "C_Pic")
            {
                DataGridViewCell cell = myDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // The "as string" cast yields null for a non-string value, so such cells are
                // skipped just like empty ones.
                if (!string.IsNullOrEmpty(cell.Value as string))
                {
                    HoverZoom.LoadImage(BAccount.getLocalPath(cell.Value as string));
                    HoverZoom.Show();
                    // The preview is placed 5 pixels right of and below the pointer, in screen
                    // coordinates. For example, a cursor at (300, 200) puts the preview's corner
                    // at (305, 205), so it does not sit under the pointer and fire a leave event.
                    HoverZoom.Location = new Point {X = Cursor.Position.X + 5, Y = Cursor.Position.Y + 5};
                }
            }
        }
        /// <summary>
        /// Mirror of myDGV_CellMouseEnter with the same header and column checks. It hides the
        /// preview and releases its image whenever the pointer leaves a C_Pic data cell, even one
        /// that had no picture.
        /// </summary>
        private void myDGV_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView myDataGridView = sender as DataGridView;
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && myDataGridView.Columns[e.ColumnIndex].Name == "C_Pic")
            {
                HoverZoom.Hide();
                HoverZoom.ClearImage();
            }
        }
        #endregion

        #region 编辑区事件处理
        /// <summary>
        /// chooseImage returns an empty string on cancel or on any failed check. In that case
        /// nothing is written; otherwise the chosen file replaces the picture of all selected rows.
        /// </summary>
        private void button_UpdatePic_Click(object sender, EventArgs e)
        {
            string filename = chooseImage();
            if (String.IsNullOrEmpty(filename)) return;

            updatePicFile(filename);
        }

        /// <summary>
        /// Asks for confirmation first; only OK continues. Passing null to updatePicFile takes its
        /// clearing branch, which empties the first picture of every selected record.
        /// </summary>
        private void button_DeletePic_Click(object sender, EventArgs e)
        {
            MyMessageDialog dialog = new MyMessageDialog("删除图片", string.Format("确定删除该图片吗？", "图片"), DialogType.WARNING, MessageBoxButtons.OKCancel);
            if (DialogResult.OK != dialog.ShowDialog())
                return;

            updatePicFile(null);
        }

        /// <summary>
        /// Opens a file dialog limited to jpg, jpeg and png and checks the chosen file in a fixed
        /// order: size first, then decoding, then exact dimensions. Each failure shows its own
        /// warning and returns String.Empty, and a cancelled dialog also returns String.Empty, so
        /// callers only need to test for an empty result.
        /// </summary>
        private string chooseImage()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "上传文件";
            openFileDialog.Filter = "图片文件(*.jpg,*.jpeg,*.png)|*.jpg;*.jpeg;*.png";
            string filename = String.Empty;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Image image = null;
                try
                {
                    //检查文件大小
                    FileInfo fileInfo = new FileInfo(openFileDialog.FileName); 
                    // The limit is 55 * 1024 = 56,320 bytes. A file of exactly 56,320 bytes
                    // passes, while 56,321 bytes is rejected before the image is ever decoded.
                    if (fileInfo.Length > 55 * 1024)
                    {
                        MyMessageDialog messageDialog = new MyMessageDialog("错误", "图片大小超过55k，请重新上传。", DialogType.WARNING, MessageBoxButtons.OK);
                        messageDialog.ShowDialog(this);
                        return String.Empty;
                    }

                    // Image.FromFile keeps the file open until the image is disposed. The finally
                    // block below therefore disposes it on every path, including the early returns
                    // inside this try.
                    image = Image.FromFile(openFileDialog.FileName);
                    // The image must be exactly 128 by 128 pixels: a 128 × 127 or a 256 × 256
                    // picture is rejected.
                    if ((image.Height == 128) && (image.Width == 128))
                    {
                        filename = openFileDialog.FileName;
                    }
                    else
                    {
                        MyMessageDialog messageDialog = new MyMessageDialog("错误", "图片尺寸不等于128*128像素，请重新上传。", DialogType.WARNING, MessageBoxButtons.OK);
                        messageDialog.ShowDialog(this);
                        return String.Empty;
                    }
                }
                catch (Exception)
                {
                    // Any exception from reading the file length or decoding the image ends up
                    // here and is reported as a format error, with an empty name returned.
                    MyMessageDialog messageDialog = new MyMessageDialog("错误", "图片格式错误，请重新上传。", DialogType.WARNING, MessageBoxButtons.OK);
                    messageDialog.ShowDialog(this);
                    return String.Empty;
                }
                finally
                {
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
            }

            return filename;
        }

        /// <summary>
        /// Applies one picture change, a new file path or null/empty to clear, to every record
        /// listed in selectedUuids, working only on PicList[0] of each. Each record is then saved,
        /// revalidated, dropped from the binding cache and redrawn. Finally the account tree is
        /// told to refresh the groups touched.
        /// </summary>
        private void updatePicFile(string imageLocation)
        {

            // Records are loaded fresh from the store for aDbkey rather than taken from the grid
            // cache, so the edit starts from saved values.
            var extraideaList = BExtraidea.GetExtraideaByIDs(aDbkey, selectedUuids);
            var groupuuids = new HashSet<string>();

            foreach (var extraidea in extraideaList)
            {
                // A Pic that differs from PicBackup is a local copy made by an earlier change.
                // That copy is deleted before it is replaced or cleared. When Pic still equals the
                // backup value, the file is left in place.
                if (!String.IsNullOrEmpty(extraidea.PicList[0].Pic) && extraidea.PicList[0].Pic != extraidea.PicList[0].PicBackup)
                {
                    File.Delete(extraidea.PicList[0].Pic);
                }

                if (String.IsNullOrEmpty(imageLocation))
                {
                    extraidea.PicList[0].Pic = String.Empty;
                    // Clearing compares the empty Pic with PicBackup. A record whose backup is
                    // also empty stays UnChanged; otherwise it is marked Changed.
                    extraidea.PicList[0].PicTag = extraidea.PicList[0].Pic == extraidea.PicList[0].PicBackup ? ColumnState.UnChanged : ColumnState.Changed;
                }
                else
                {
                    extraidea.PicList[0].Pic = Path.GetFileName(imageLocation);
                    // The tag is computed from the bare file name before the copy below overwrites
                    // Pic. Choosing a file whose name equals PicBackup therefore leaves the record
                    // UnChanged even though the file is copied again.
                    extraidea.PicList[0].PicTag = extraidea.PicList[0].Pic == extraidea.PicList[0].PicBackup ? ColumnState.UnChanged : ColumnState.Changed;
                    // The file is copied to the local path built from the bare name, and Pic takes
                    // whatever path or name the copy helper returns. The single flag in the array
                    // is true only for records whose DeviceType is 2.
                    extraidea.PicList[0].Pic = MyPicUtils.copyPicWithMobileEnabled(imageLocation, BAccount.getLocalPath(extraidea.PicList[0].Pic), new[] { extraidea.DeviceType == 2 });
                }

                // Validity is recomputed from the edited record and the current account's domains.
                // GetTag is then run on the same record after LocalState is set.
                extraidea.LocalState = ExtraideaValue.Validate(extraidea, BAccount.CurrentAccount.domains);
                ExtraideaValue.GetTag(extraidea);

                // Group ids are collected so that the tree update below refreshes each affected
                // group once, however many selected records share it.
                if (!groupuuids.Contains(extraidea.Groupuuid))
                    groupuuids.Add(extraidea.Groupuuid);
            }

            // All edited records are written back in one call for aDbkey.
            BExtraidea.Update(aDbkey, extraideaList.ToList(), null);
            // The removal is done under a lock on the cache itself, so no other code locking the
            // same object sees it half-updated. Dropping the selected ids makes the Refresh below
            // read their new values rather than the old cached ones.
            lock (BExtraidea.bindingDataKey)
            {
                //刷新bindingDataKey
                foreach (var uuid in selectedUuids)
                {
                    BExtraidea.bindingDataKey.Remove(uuid);
                }
            }
            myDGV_extraIdea.Refresh();

            // The edit area and button states are rebuilt after the save, so they reflect the new
            // picture and tags.
            SetTableEditAreaAfterSelectChange();
            UpdateButtonState();

            // BeginInvoke queues the tree update to run after this handler returns instead of
            // inside it. It receives a new list built from the collected group ids.
            this.BeginInvoke(new MyDelegate(() => MyApplication.C_Account.NodesGroupUpdate(aDbkey, BAccount.CurrentAccount.Accountuuid, new List<string>(groupuuids))));
        }

        /// <summary>
        /// Opens the preview with the first selected record's device type, the five subchain name
        /// boxes of the edit area and picPath. At least one row must be selected for index 0 to
        /// exist.
        /// </summary>
        private void btn_preview_Click(object sender, EventArgs e)
        {
            new MyExtraideaPreview((DeviceType)this.GetSelectedExtraidea()[0].DeviceType, textBox_subchain1Name.Text, textBox_subchain2Name.Text, textBox_subchain3Name.Text, textBox_subchain4Name.Text, textBox_subchain5Name.Text, this.picPath).ShowDialog();
        }

        #endregion

        #region DataGridView编辑
        /// <summary>
        /// Acts only when a click falls on the small icon drawn inside a cell, not anywhere else in
        /// the cell. The row is mapped to its id through BExtraidea.extraIdeaIndexList, and the
        /// column name picks the action. Shadow-idea columns open a read-only view built from
        /// cached values, status columns show the audit-failure reason, and subchain or URL columns
        /// start editing.
        /// </summary>
        private void myDGV_extraIdea_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks report -1 for the row or column and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            var cell = myDGV_extraIdea[e.ColumnIndex, e.RowIndex] as MyDataGridViewTextAndImageCell;
            if (cell != null && cell.Image != null)
            {
                MyTipDialog myTipDialog = null;
                Point imageLocation = cell.ImageLocation;
                // The icon's bounds and the mouse position are both in the grid's client
                // coordinates, because the screen mouse position is converted with the grid's
                // PointToClient.
                Rectangle imageBounds = new Rectangle(imageLocation, cell.Image.Size);
                Point mousePosition = myDGV_extraIdea.PointToClient(Control.MousePosition);
                if (imageBounds.Contains(mousePosition))
                {
                    string extraideaId = BExtraidea.extraIdeaIndexList[e.RowIndex];
                    switch (myDGV_extraIdea.Columns[e.ColumnIndex].Name)
                    {
                        //修改影子创意地址
                        case "C_ExtraShadowIdeaSubchain":
                        case "C_ExtraShadowIdeaPic":
                            List<MExtraShadowIdeaPic> extraShadowIdeaPicList = new List<MExtraShadowIdeaPic>();
                            MExtraShadowIdeaPic extraShadowIdeaPic = new MExtraShadowIdeaPic();
                            // The shadow view is filled from the cached row values under keys such
                            // as ShadowPic, not from a fresh store read.
                            extraShadowIdeaPic.Pic = BExtraidea.bindingDataKey[extraideaId]["ShadowPic"].ToString();
                            extraShadowIdeaPicList.Add(extraShadowIdeaPic);
                            List<MExtraShadowIdeaSubchain> extraShadowIdeaSubchainList = new List<MExtraShadowIdeaSubchain>();

                            // Runs i from 1 to 5 and reads keys like ShadowSubchain3Name and
                            // ShadowSubchain3Url. A subchain is added only when both its name and
                            // its URL are non-empty. Pairs are not kept by slot, so slots 1, 2 and
                            // 4 filled yield a three-item list.
                            for (int i = 1; i < 6; i++)
                            {
                                MExtraShadowIdeaSubchain extraShadowIdeaSubchain = new MExtraShadowIdeaSubchain();
                                object o = BExtraidea.bindingDataKey[extraideaId]["ShadowSubchain" + i.ToString() + "Name"];
                                if (!o.ToString().Equals(""))
                                {
                                    extraShadowIdeaSubchain.Name = o.ToString();
                                    o = BExtraidea.bindingDataKey[extraideaId]["ShadowSubchain" + i.ToString() + "Url"];
                                    if (!o.ToString().Equals(""))
                                    {
                                        extraShadowIdeaSubchain.Url = o.ToString();
                                        extraShadowIdeaSubchainList.Add(extraShadowIdeaSubchain);
                                    }
                                }

                            }

                            MExtraShadowIdea extraShadowIdea = new MExtraShadowIdea();

                            // The cached status strings are converted with MyConvert.ToInt and
                            // cast to StatusAll.
                            extraShadowIdea.SubchainStatus =
                                (StatusAll)
                                    MyConvert.ToInt(BExtraidea.bindingDataKey[extraideaId]["ShadowSubchainStatus"].ToString());

                            extraShadowIdea.PicStatus =
                                (StatusAll)MyConvert.ToInt(BExtraidea.bindingDataKey[extraideaId]["ShadowPicStatus"].ToString());

                            extraShadowIdea.PicList = extraShadowIdeaPicList;

                            extraShadowIdea.SubchainList = extraShadowIdeaSubchainList;

                            MyExtraShadowIdeaView myExtraShadowIdeaView = new MyExtraShadowIdeaView(extraShadowIdea);

                            myExtraShadowIdeaView.ShowDialog();

                            break;

                        //审查未通过提示
                        case "C_SubchainStatus":
                            // The tip is shown without blocking, at the screen mouse position,
                            // with the subchain audit-failure reason from the cache.
                            myTipDialog = new MyTipDialog("审核未通过", BExtraidea.bindingDataKey[extraideaId]["SubchainAuditFailedReason"].ToString());
                            myTipDialog.Show(Control.MousePosition);
                            break;
                        case "C_PicStatus":
                            myTipDialog = new MyTipDialog("审核未通过", BExtraidea.bindingDataKey[extraideaId]["PicAuditFailedReason"].ToString());
                            myTipDialog.Show(Control.MousePosition);
                            break;

                        //修改子链
                        case "C_Subchain1Name":
                        case "C_Subchain2Name":
                        case "C_Subchain3Name":
                        case "C_Subchain4Name":
                        case "C_Subchain5Name":
                        case "C_Subchain1Url":
                        case "C_Subchain2Url":
                        case "C_Subchain3Url":
                        case "C_Subchain4Url":
                        case "C_Subchain5Url":
                        //修改图片
                        case "C_PicUrl":
                            // Setting CurrentCell before BeginEdit makes the clicked cell the one
                            // that opens its editor; passing true selects all of its content.
                            myDGV_extraIdea.CurrentCell = cell;
                            myDGV_extraIdea.BeginEdit(true);
                            break;
                    }
                }
            }
            else
            {
                // This branch runs for cells without a text-and-image icon. Only the C_Pause
                // column reacts, using the same icon hit test as above to open its drop-down
                // editor.
                var imageDropDownCell = myDGV_extraIdea[e.ColumnIndex, e.RowIndex] as MyDataGridViewImageDropDownCell;
                if (imageDropDownCell != null)
                {
                    Point imageLocation = imageDropDownCell.ImageLocation;
                    Rectangle imageBounds = new Rectangle(imageLocation, imageDropDownCell.Image.Size);
                    Point mousePosition = myDGV_extraIdea.PointToClient(Control.MousePosition);
                    if (imageBounds.Contains(mousePosition))
                    {
                        string extraideaId = BExtraidea.extraIdeaIndexList[e.RowIndex];
                        switch (myDGV_extraIdea.Columns[e.ColumnIndex].Name)
                        {
                            //修改计划推广状态
                            case "C_Pause":
                                myDGV_extraIdea.CurrentCell = imageDropDownCell;
                                myDGV_extraIdea.BeginEdit(true);
                                break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Context-menu action for the row saved by myDGV_extraIdea_CellMouseDown. The record is
        /// loaded only when its id is still in the binding cache. It then expands the record's plan
        /// and group in the account tree.
        /// </summary>
        private void TSMI_Goto_Click(object sender, EventArgs e)
        {
            string extraideaId = BExtraidea.extraIdeaIndexList[rightClickRowIndex];
            MExtraidea extraidea = null;
            if (BExtraidea.bindingDataKey.ContainsKey(extraideaId))
            {
                extraidea = BExtraidea.GetExtraideaByID(aDbkey, extraideaId);
                MyApplication.C_Account.ExpandPlan(BAccount.CurrentAccount.Accountuuid, extraidea.Planuuid, extraidea.Groupuuid);
            }
        }

        #endregion

        #region 单列筛选
        /// <summary>
        /// Builds a filter popup for the clicked column header. The column name becomes ColName,
        /// and DBField is that name with "C_" removed: "C_PlanName" gives "PlanName". Text columns
        /// get a name or URL text popup. Choice columns get a select popup with FieldMappings from
        /// display text to stored value, and the reverse value-to-display map is cached in
        /// filterDisplayValueMaps for SetSearchTabListFilters. Columns not listed get no popup.
        /// </summary>
        private void myDGV_extraIdea_FilterClicked(object sender, DataGridViewCellMouseEventArgs e)
        {
            MyDataGridViewAutoFilterColumnHeaderCell headerCell =
                myDGV_extraIdea.Columns[e.ColumnIndex].HeaderCell as MyDataGridViewAutoFilterColumnHeaderCell;
            // curHeaderCell is stored even when the header is not a filter header and is null. In
            // that case SetFilter skips the tab and indicator update.
            curHeaderCell = headerCell;
            if (headerCell != null)
            {
                FilterPopupForm filterPopupForm = null;
                string filterText = myDGV_extraIdea.Columns[e.ColumnIndex].HeaderText + ":";
                FilterMultiSelectType filterMultiSelectType = new FilterMultiSelectType();
                filterMultiSelectType.ColName = myDGV_extraIdea.Columns[e.ColumnIndex].Name;
                // Replace removes every "C_" in the name, not only a leading one.
                filterMultiSelectType.DBField = filterMultiSelectType.ColName.Replace("C_", "");
                switch (myDGV_extraIdea.Columns[e.ColumnIndex].Name)
                {
                    //文本1
                    case "C_Subchain1Name":
                    case "C_Subchain2Name":
                    case "C_Subchain3Name":
                    case "C_Subchain4Name":
                    case "C_Subchain5Name":
                    case "C_PlanName":
                    case "C_GroupName":
                        filterPopupForm = new FilterNameTextPopupForm(EMAdvanceSearchType.ExtraideaList, filterText, filterMultiSelectType);
                        break;

                    //文本2
                    case "C_Subchain1Url":
                    case "C_Subchain2Url":
                    case "C_Subchain3Url":
                    case "C_Subchain4Url":
                    case "C_Subchain5Url":
                    case "C_PicUrl":

                        filterPopupForm = new FilterUrlTextPopupForm(EMAdvanceSearchType.ExtraideaList, filterText, filterMultiSelectType);
                        break;
                    //下拉多选1
                    case "C_SubchainStatus":
                        Dictionary<string, string> keywordPriceMappings = new Dictionary<string, string>();
                        // The stored value is the status enum's GetHashCode rendered as a string.
                        // The reverse map below uses the same string form, so the tab text lookup
                        // in SetSearchTabListFilters finds it.
                        keywordPriceMappings.Add(GetValue.StatusValue(StatusAll.ExtraideaSubchainNormal), StatusAll.ExtraideaSubchainNormal.GetHashCode().ToString());
                        keywordPriceMappings.Add(GetValue.StatusValue(StatusAll.ExtraideaSubchainAuditFailed), StatusAll.ExtraideaSubchainAuditFailed.GetHashCode().ToString());
                        keywordPriceMappings.Add(GetValue.StatusValue(StatusAll.ExtraideaSubchainAuditting), StatusAll.ExtraideaSubchainAuditting.GetHashCode().ToString());
                        // An extra choice shown as "本地新增" filters on the stored value "0".
                        keywordPriceMappings.Add("本地新增", "0");
                        filterMultiSelectType.FieldMappings = keywordPriceMappings;
                        // The forward map is rebuilt on each click, but the reverse map is added
                        // only once per column name, because a second Add with the same key would
                        // throw.
                        if (!filterDisplayValueMaps.ContainsKey(filterMultiSelectType.ColName))
                        {
                            Dictionary<string, string> keywordValueMappings = new Dictionary<string, string>();
                            keywordValueMappings.Add(StatusAll.ExtraideaSubchainNormal.GetHashCode().ToString(), GetValue.StatusValue(StatusAll.ExtraideaSubchainNormal));
                            keywordValueMappings.Add(StatusAll.ExtraideaSubchainAuditFailed.GetHashCode().ToString(), GetValue.StatusValue(StatusAll.ExtraideaSubchainAuditFailed));
                            keywordValueMappings.Add(StatusAll.ExtraideaSubchainAuditting.GetHashCode().ToString(), GetValue.StatusValue(StatusAll.ExtraideaSubchainAuditting));
                            keywordValueMappings.Add("0", "本地新增");
                            filterDisplayValueMaps.Add(filterMultiSelectType.ColName, keywordValueMappings);
                        }
                        filterPopupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.ExtraideaList, filterText, filterMultiSelectType);
                        break;
                    //下拉多选2
                    case "C_PicStatus":
                        // Same pattern as C_SubchainStatus, using the picture status values.
                        Dictionary<string, string> keywordStatusMappings = new Dictionary<string, string>();
                        keywordStatusMappings.Add(GetValue.StatusValue(StatusAll.ExtraideaPicNormal), StatusAll.ExtraideaPicNormal.GetHashCode().ToString());
                        keywordStatusMappings.Add(GetValue.StatusValue(StatusAll.ExtraideaPicAuditFailed), StatusAll.ExtraideaPicAuditFailed.GetHashCode().ToString());
                        keywordStatusMappings.Add(GetValue.StatusValue(StatusAll.ExtraideaPicAuditting), StatusAll.ExtraideaPicAuditting.GetHashCode().ToString());
                        keywordStatusMappings.Add("本地新增", "0");
                        filterMultiSelectType.FieldMappings = keywordStatusMappings;
                        if (!filterDisplayValueMaps.ContainsKey(filterMultiSelectType.ColName))
                        {
                            Dictionary<string, string> keywordValueMappings = new Dictionary<string, string>();
                            keywordValueMappings.Add(StatusAll.ExtraideaPicNormal.GetHashCode().ToString(), GetValue.StatusValue(StatusAll.ExtraideaPicNormal));
                            keywordValueMappings.Add(StatusAll.ExtraideaPicAuditFailed.GetHashCode().ToString(), GetValue.StatusValue(StatusAll.ExtraideaPicAuditFailed));
                            keywordValueMappings.Add(StatusAll.ExtraideaPicAuditting.GetHashCode().ToString(), GetValue.StatusValue(StatusAll.ExtraideaPicAuditting));
                            keywordValueMappings.Add("0", "本地新增");
                            filterDisplayValueMaps.Add(filterMultiSelectType.ColName, keywordValueMappings);
                        }
                        filterPopupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.ExtraideaList, filterText, filterMultiSelectType);
                        break;

                    //下拉单选
                    case "C_Pause":
                        // Single-choice filter: the two AppSetting pause strings map to "0" and
                        // "1".
                        Dictionary<string, string> pauseMappings = new Dictionary<string, string>();
                        pauseMappings.Add(AppSetting.IdeaPauseFalseString, "0");
                        pauseMappings.Add(AppSetting.IdeaPauseTrueString, "1");
                        filterMultiSelectType.FieldMappings = pauseMappings;
                        if (!filterDisplayValueMaps.ContainsKey(filterMultiSelectType.ColName))
                        {
                            Dictionary<string, string> pauseValueMappings = new Dictionary<string, string>();
                            pauseValueMappings.Add("0", AppSetting.IdeaPauseFalseString);
                            pauseValueMappings.Add("1", AppSetting.IdeaPauseTrueString);
                            filterDisplayValueMaps.Add(filterMultiSelectType.ColName, pauseValueMappings);
                        }
                        filterPopupForm = new FilterSingleSelectPopupForm(EMAdvanceSearchType.ExtraideaList, filterText, filterMultiSelectType);
                        break;
                    //下拉多选3
                    case "C_Validity":
                        // Validity choices use the integer value of each ExtraideaValidity member
                        // as the stored string, with ExtraideaValue.ExtraideaValidityStr giving
                        // the label.
                        Dictionary<string, string> passMappings = new Dictionary<string, string>();
                        passMappings.Add(ExtraideaValue.ExtraideaValidityStr((int)ExtraideaValidity.AllValidity), ((int)ExtraideaValidity.AllValidity).ToString());
                        passMappings.Add(ExtraideaValue.ExtraideaValidityStr((int)ExtraideaValidity.SubchainValidity), ((int)ExtraideaValidity.SubchainValidity).ToString());
                        passMappings.Add(ExtraideaValue.ExtraideaValidityStr((int)ExtraideaValidity.InValidity), ((int)ExtraideaValidity.InValidity).ToString());
                        passMappings.Add(ExtraideaValue.ExtraideaValidityStr((int)ExtraideaValidity.PicValidity), ((int)ExtraideaValidity.PicValidity).ToString());
                        filterMultiSelectType.FieldMappings = passMappings;
                        if (!filterDisplayValueMaps.ContainsKey(filterMultiSelectType.ColName))
                        {
                            Dictionary<string, string> displayValueMappings = new Dictionary<string, string>();
                            displayValueMappings.Add(((int)ExtraideaValidity.AllValidity).ToString(), ExtraideaValue.ExtraideaValidityStr((int)ExtraideaValidity.AllValidity));
                            displayValueMappings.Add(((int)ExtraideaValidity.SubchainValidity).ToString(), ExtraideaValue.ExtraideaValidityStr((int)ExtraideaValidity.SubchainValidity));
                            displayValueMappings.Add(((int)ExtraideaValidity.InValidity).ToString(), ExtraideaValue.ExtraideaValidityStr((int)ExtraideaValidity.InValidity));
                            displayValueMappings.Add(((int)ExtraideaValidity.PicValidity).ToString(), ExtraideaValue.ExtraideaValidityStr((int)ExtraideaValidity.PicValidity));
                            filterDisplayValueMaps.Add(filterMultiSelectType.ColName, displayValueMappings);
                        }
                        filterPopupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.ExtraideaList, filterText, filterMultiSelectType);
                        break;

                    //下拉多选3
                    case "C_ExtraShadowIdeaSubchain":
                        Dictionary<string, string> subchainStatusMappings = new Dictionary<string, string>();
                        // The shadow-idea status filters add a "(无)" choice stored as the string
                        // "NULL", and the reverse map translates "NULL" back to "(无)".
                        subchainStatusMappings.Add("(无)", "NULL");
                        subchainStatusMappings.Add(GetValue.StatusValue(StatusAll.ExtraideaSubchainNormal), StatusAll.ExtraideaSubchainNormal.GetHashCode().ToString());
                        subchainStatusMappings.Add(GetValue.StatusValue(StatusAll.ExtraideaSubchainAuditFailed), StatusAll.ExtraideaSubchainAuditFailed.GetHashCode().ToString());
                        subchainStatusMappings.Add(GetValue.StatusValue(StatusAll.ExtraideaSubchainAuditting), StatusAll.ExtraideaSubchainAuditting.GetHashCode().ToString());
                        filterMultiSelectType.FieldMappings = subchainStatusMappings;
                        if (!filterDisplayValueMaps.ContainsKey(filterMultiSelectType.ColName))
                        {
                            Dictionary<string, string> subchainStatusValueMappings = new Dictionary<string, string>();
                            subchainStatusValueMappings.Add(StatusAll.ExtraideaSubchainNormal.GetHashCode().ToString(), GetValue.StatusValue(StatusAll.ExtraideaSubchainNormal));
                            subchainStatusValueMappings.Add(StatusAll.ExtraideaSubchainAuditFailed.GetHashCode().ToString(), GetValue.StatusValue(StatusAll.ExtraideaSubchainAuditFailed));
                            subchainStatusValueMappings.Add(StatusAll.ExtraideaSubchainAuditting.GetHashCode().ToString(), GetValue.StatusValue(StatusAll.ExtraideaSubchainAuditting));
                            subchainStatusValueMappings.Add("NULL", "(无)");
                            filterDisplayValueMaps.Add(filterMultiSelectType.ColName, subchainStatusValueMappings);
                        }
                        filterPopupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.ExtraideaList, filterText, filterMultiSelectType);
                        break;
                    //下拉多选3
                    case "C_ExtraShadowIdeaPic":
                        Dictionary<string, string> picStatusMappings = new Dictionary<string, string>();
                        picStatusMappings.Add("(无)", "NULL");
                        picStatusMappings.Add(GetValue.StatusValue(StatusAll.ExtraideaPicNormal), StatusAll.ExtraideaPicNormal.GetHashCode().ToString());
                        picStatusMappings.Add(GetValue.StatusValue(StatusAll.ExtraideaPicAuditFailed), StatusAll.ExtraideaPicAuditFailed.GetHashCode().ToString());
                        picStatusMappings.Add(GetValue.StatusValue(StatusAll.ExtraideaPicAuditting), StatusAll.ExtraideaPicAuditting.GetHashCode().ToString());
                        filterMultiSelectType.FieldMappings = picStatusMappings;
                        if (!filterDisplayValueMaps.ContainsKey(filterMultiSelectType.ColName))
                        {
                            Dictionary<string, string> picStatusValueMappings = new Dictionary<string, string>();
                            picStatusValueMappings.Add(StatusAll.ExtraideaPicNormal.GetHashCode().ToString(), GetValue.StatusValue(StatusAll.ExtraideaPicNormal));
                            picStatusValueMappings.Add(StatusAll.ExtraideaPicAuditFailed.GetHashCode().ToString(), GetValue.StatusValue(StatusAll.ExtraideaPicAuditFailed));
                            picStatusValueMappings.Add(StatusAll.ExtraideaPicAuditting.GetHashCode().ToString(), GetValue.StatusValue(StatusAll.ExtraideaPicAuditting));
                            picStatusValueMappings.Add("NULL", "(无)");
                            filterDisplayValueMaps.Add(filterMultiSelectType.ColName, picStatusValueMappings);
                        }
                        filterPopupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.ExtraideaList, filterText, filterMultiSelectType);
                        break;

                    //下拉多选3
                    case "C_DeviceType":
                        // Device type choices store the integer of DeviceType.Pc and
                        // DeviceType.Mobile.
                        Dictionary<string, string> deviceTypeMappings = new Dictionary<string, string>();
                        deviceTypeMappings.Add(ExtraideaValue.DeviceTypeStr((int)DeviceType.Pc), ((int)DeviceType.Pc).ToString());
                        deviceTypeMappings.Add(ExtraideaValue.DeviceTypeStr((int)DeviceType.Mobile), ((int)DeviceType.Mobile).ToString());
                        filterMultiSelectType.FieldMappings = deviceTypeMappings;
                        if (!filterDisplayValueMaps.ContainsKey(filterMultiSelectType.ColName))
                        {
                            Dictionary<string, string> deviceTypeValueMappings = new Dictionary<string, string>();
                            deviceTypeValueMappings.Add(((int)DeviceType.Pc).ToString(), ExtraideaValue.DeviceTypeStr((int)DeviceType.Pc));
                            deviceTypeValueMappings.Add(((int)DeviceType.Mobile).ToString(), ExtraideaValue.DeviceTypeStr((int)DeviceType.Mobile));
                            filterDisplayValueMaps.Add(filterMultiSelectType.ColName, deviceTypeValueMappings);
                        }
                        filterPopupForm = new FilterMultiSelectPopupForm(EMAdvanceSearchType.ExtraideaList, filterText, filterMultiSelectType);
                        break;
                }
                if (filterPopupForm != null)
                {
                    // SetFilter receives the popup's result, and the popup is shown from the
                    // header cell that was clicked.
                    filterPopupForm.SetFilterEvent += SetFilter;
                    headerCell.ShowFilterPopupWindow(filterPopupForm);
                }
            }
        }
        #endregion
        #region 筛选
        /// <summary>
        /// Toggles the shared BExtraidea.FilterEnabled flag and shows or hides the grid's filter
        /// headers to match. The button text becomes "隐藏筛选" while filters are shown and "筛选"
        /// otherwise.
        /// </summary>
        private void btFilter_Click(object sender, EventArgs e)
        {
            BExtraidea.FilterEnabled = !BExtraidea.FilterEnabled;
            myDGV_extraIdea.SetFilter(BExtraidea.FilterEnabled);
            btFilter.Text = BExtraidea.FilterEnabled ? "隐藏筛选" : "筛选";
        }

        /// <summary>
        /// 设定筛选器
        /// </summary>
        /// <param name="fe"></param>
        private void SetFilter(FilterEventArgs fe)
        {
            // Merges the popup's filters into BExtraidea first. The tab redraw can then drop
            // filters beyond the sixth, and the header indicator is set only after that. The
            // indicator is on only if at least one key from this event is still in CurrentFilters.
            BExtraidea.AddFilters(fe.Filters);
            if (curHeaderCell != null)
            {
                bool isFilter = false;
                SetSearchTabListFilters(BExtraidea.CurrentFilters, filterDisplayValueMaps);
                UpdateSearchAndFilterTabs();
                foreach (var keyValuePair in fe.Filters)
                {
                    if (BExtraidea.CurrentFilters.ContainsKey(keyValuePair.Key))
                    {
                        isFilter = true;
                        break;
                    }
                }
                curHeaderCell.Filtered = isFilter;
            }
            // Due time 0 with period -1 makes the timer fire once right away and not repeat,
            // starting one background reload with the new filters.
            runWorkerAsyncTimer.Change(0, -1);
        }

        /// <summary>
        /// Turns the active filters into tab texts keyed by column header text. Filters with no
        /// values are skipped. Name-type columns join their values after a condition word: "等于",
        /// "不等于", "包含" or "不包含". Mapped columns turn stored values into display text through maps.
        /// Only the first six filters with values are shown.
        /// </summary>
        private void SetSearchTabListFilters(Dictionary<string, BCommon.ParameterType> filters, Dictionary<string, Dictionary<string, string>> maps)
        {
            // With no filters, all tabs are cleared and nothing else is done.
            if (filters.Count <= 0)
            {
                this.tabSearchListControl1.ClearFilters();
                return;
            }
            // Keys beyond the sixth are removed after the loop rather than during it. The caller
            // can pass BExtraidea.CurrentFilters itself, and a dictionary cannot be changed while
            // it is being enumerated.
            List<string> removeList = new List<string>();
            Dictionary<string, string> showFilters = new Dictionary<string, string>();

            int num = 0;
            foreach (var keyValuePair in filters)
            {
                if (keyValuePair.Value.listValue != null && keyValuePair.Value.listValue.Count > 0)
                {
                    string columnColName = columnNameTextDic[keyValuePair.Key];
                    string tipValue = string.Empty;
                    // Name-type columns are matched by the lower-cased header text, while
                    // needMapColumnSet below is matched by the text as it stands.
                    if (nameColumnSet.Contains(columnColName.ToLower()))
                    {
                        foreach (var value in keyValuePair.Value.listValue)
                        {
                            tipValue += value + ",";
                        }
                        tipValue = tipValue.TrimEnd(',');
                        switch (keyValuePair.Value.Condition)
                        {
                            case ColumnSearchCondition.Equal:
                                tipValue = " 等于 " + tipValue;
                                break;
                            case ColumnSearchCondition.Unequal:
                                tipValue = " 不等于 " + tipValue;
                                break;
                            case ColumnSearchCondition.Like:
                                tipValue = " 包含 " + tipValue;
                                break;
                            case ColumnSearchCondition.NotLike:
                                tipValue = " 不包含 " + tipValue;
                                break;
                        }
                    }
                    else if (needMapColumnSet.Contains(columnColName))
                    {
                        foreach (var value in keyValuePair.Value.listValue)
                        {
                            // For an Unequal filter the tab lists every other choice instead of
                            // the excluded one. For example, excluding "1" on C_Pause shows the
                            // "0" label, AppSetting.IdeaPauseFalseString.
                            if (keyValuePair.Value.Condition == ColumnSearchCondition.Unequal)
                            {
                                foreach (var map in maps[keyValuePair.Key])
                                {
                                    if (map.Key != value.ToString())
                                    {
                                        tipValue += map.Value.ToString() + ",";
                                    }
                                }
                            }
                            else
                            {
                                tipValue += maps[keyValuePair.Key][value.ToString()] + ",";
                            }
                        }
                        tipValue = tipValue.TrimEnd(',');
                    }
                    // num counts only filters that have values, so the seventh such filter and
                    // every later one are marked for removal, and each shows the FilterMoreTip
                    // dialog once. With eight filters, six tabs appear and the tip is shown twice.
                    if (num >= 6)
                    {
                        removeList.Add(keyValuePair.Key);
                        FilterMoreTip filterMoreTip = new FilterMoreTip();
                        filterMoreTip.ShowDialog();
                    }
                    else
                    {
                        // When two filters share a header text, the first one's tab text is kept.
                        if (!showFilters.ContainsKey(columnColName))
                        {
                            showFilters.Add(columnColName, tipValue);
                        }
                    }
                    num++;
                }
            }
            foreach (var rePar in removeList)
            {
                if (BExtraidea.CurrentFilters.ContainsKey(rePar))
                {
                    BExtraidea.CurrentFilters.Remove(rePar);
                }
            }
            // The tab control receives at most six entries, keyed by header text.
            this.tabSearchListControl1.UpdateFilters(showFilters);
        }
        #endregion
        #region 检索
        /// <summary>
        /// Gives callers access to the search and filter tab control.
        /// </summary>
        public TabSearchListControl SearchControl { get { return tabSearchListControl1; } }
        #endregion
        #region 清空
        /// <summary>
        /// 清空界面
        /// </summary>
        public void ClearUi()
        {
            // Clears the tab control, then rebuilds it from the filters still held in
            // BExtraidea.CurrentFilters, so any active filters reappear as tabs.
            tabSearchListControl1.ClearUi();
            SetSearchTabListFilters(BExtraidea.CurrentFilters, filterDisplayValueMaps);
        }
        #endregion
        #region 列表双击跳转编辑
        /// <summary>
        /// Double-clicking a data row expands its plan and group in the account tree. The id is
        /// read from the row's C_ID cell rather than from extraIdeaIndexList. Nothing happens when
        /// the id is missing from the binding cache or the store returns no record.
        /// </summary>
        private void myDGV_extraIdea_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            String selectedMyExtraideaUuid = this.myDGV_extraIdea["C_ID", e.RowIndex].Value.ToString();
            // 检查创意id是否存在
            if (BExtraidea.bindingDataKey.ContainsKey(selectedMyExtraideaUuid))
            {
                // 查创意
                MExtraidea myExtraidea = BExtraidea.GetExtraideaByID(this.aDbkey, selectedMyExtraideaUuid);
                if (myExtraidea != null)
                    MyApplication.C_Account.ExpandPlan(BAccount.CurrentAccount.Accountuuid, myExtraidea.Planuuid, myExtraidea.Groupuuid);
            }
        }

        #endregion
    }
}
