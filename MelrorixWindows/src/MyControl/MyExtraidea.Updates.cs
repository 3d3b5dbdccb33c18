/*
 * Applies bulk edits from the grid's current selection to stored extraidea records, and feeds a
 * virtual-mode grid with rows from a shared cache. UpdateSubchainUrl, UpdatePicUrl and UpdatePause
 * each load the selected records, change one field, compare it with its backup value to set a
 * changed tag, revalidate and retag the record, collect group uuids without duplicates, and pass
 * the changed records to UpdateExtraideaData. UpdateExtraideaData writes them, refreshes the group
 * nodes, drops the selected rows from BExtraidea.bindingDataKey and repaints. CellValueNeeded
 * reads from that uuid-to-DataRow cache and loads rows it lacks, and Scroll pre-fills it in
 * batches of 50. Grid edits are saved through textBox_Leave, which is reached from the editor's
 * Leave, the Enter key and CellEndEdit, and header clicks rebuild sqlSorts before ticking
 * runWorkerAsyncTimer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using Melrorix.MyControl;
using Melrorix.Present.ViewInterface;
using Melrorix.Windows.MyClass;
using ColumnState = RENNOTIA.Model.MelrorixEnum.ColumnState;
using OnlineType = RENNOTIA.Model.MelrorixEnum.OnlineType;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// 推广助手列表，Presentation层
    /// </summary>
    public partial class MyExtraidea : UserControl,IExtraideaListView,IExtraideaUpdateView
    {
        #region Common

        /// <summary>
        /// 更新模型
        /// </summary>
        /// <param name="updates">需要更新的数据列表</param>
        private void UpdateExtraideaData(List<MExtraidea> updates, List<string> groupuuids)
        {
            //离线数据为空则返回
            if (updates == null || updates.Count == 0) return;

            // The scroll position is taken before the write so that the large-batch path can put
            // the grid back where it was once the data has changed.
            int CurrentRowIndex = myDGV_extraIdea.FirstDisplayedScrollingRowIndex;
            // Batches larger than MaxCountShowMessage run inside the delegate given to a
            // ShowStateProgress dialog, and that delegate reaches the grid only through
            // BeginInvoke and Invoke. Smaller batches run inline.
            if (updates.Count > MaxCountShowMessage)
            {
                this.iShowStateProgress = new ShowStateProgress("数据更新中...", delegate()
                {
                    BExtraidea.Update(aDbkey, updates, null);
                    this.BeginInvoke(new MyDelegate(delegate()
                    {
                        // This is queued with BeginInvoke, so the delegate goes on to the group
                        // refresh without waiting for the scroll to be restored.
                        myDGV_extraIdea.FirstDisplayedScrollingRowIndex = CurrentRowIndex;
                    }));
                    // The group uuids come from the callers, which collect them in a HashSet, so
                    // each group is refreshed once.
                    MyApplication.C_Account.NodesGroupUpdate(aDbkey, BAccount.CurrentAccount.Accountuuid, groupuuids);
                    this.Invoke(new MyControlDelegate.DisplayHandler(delegate()
                    {
                        // The cache is locked while entries are removed. Every selected uuid is
                        // evicted, not just the changed ones. For example, with 3 rows selected
                        // and 2 changed, all 3 rows are reloaded from the store on their next
                        // CellValueNeeded.
                        lock (BExtraidea.bindingDataKey)
                        {
                            foreach (string key in selectedUuids) BExtraidea.bindingDataKey.Remove(key);
                        }
                        myDGV_extraIdea.Refresh();  //强制刷新，将背景色清零
                    }));
                });
                // UpdateButtonState and UpdateTabErrorInfo below run only after ShowDialog
                // returns.
                iShowStateProgress.ShowDialog();
            }
            else
            {
                // This path does the same work in the same order as the dialog path, but it does
                // not restore the scroll position.
                BExtraidea.Update(aDbkey, updates, null);
                MyApplication.C_Account.NodesGroupUpdate(aDbkey, BAccount.CurrentAccount.Accountuuid, groupuuids);
                this.Invoke(new MyControlDelegate.DisplayHandler(delegate()
                {
                    lock (BExtraidea.bindingDataKey)
                    {
                        foreach(string key in selectedUuids) BExtraidea.bindingDataKey.Remove(key);
                    }
                    myDGV_extraIdea.Refresh();  //强制刷新，将背景色清零
                }));
            }
            // This runs after either path. An empty update list returns earlier, so it is skipped
            // when nothing changed.
            UpdateButtonState();
            UpdateTabErrorInfo();
        }

        /// <summary>
        /// 更新子链URL
        /// </summary>
        /// <param name="rank">子链排序1-5</param>
        /// <param name="subchainUrl">子链Url</param>
        private void UpdateSubchainUrl(int rank, string subchainUrl)
        {
            //如果含有‘http://’则不添加前缀
            if (!string.IsNullOrEmpty(subchainUrl) && !subchainUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !subchainUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)) subchainUrl = CpcConstants.HTTP_URL_PROTOCOL + subchainUrl;
            // Records are read fresh from the store by the selected uuids, not from the grid
            // cache.
            IList<MExtraidea> updates = BExtraidea.GetExtraideaByIDs(aDbkey, selectedUuids);
            List<MExtraidea> dirtyExtraideas = new List<MExtraidea>();
            HashSet<string> groupuuids = new HashSet<string>();
            foreach (var extraidea in updates)
            {
                //设备类型2的创意不设置第5条子链
                if (extraidea.DeviceType != 2 || rank != 5)
                {
                    // Each record must hold exactly one subchain with this rank. The raw prefixed
                    // input is compared here, before changeExtraIdeaChainUrl adjusts it, so an
                    // input such as "a.com" is compared as HTTP_URL_PROTOCOL + "a.com".
                    if (extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault((sc) => sc.Rank == rank).Url != subchainUrl)
                    {
                        MExtraideaSubchain subchain =
                            extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault((sc) => sc.Rank == rank);
                        // The stored value is the input after changeExtraIdeaChainUrl, not the raw
                        // text.
                        subchain.Url = RENNOTIA.BizConst.Validator.Businessvalidator.CpcExtraIdeaValidator.changeExtraIdeaChainUrl(subchainUrl);
                        // The tag is Changed only when the new URL differs from UrlBackup by
                        // MyTools.UrlEqual, so typing back the original URL clears the flag.
                        subchain.UrlTag = MyTools.UrlEqual(subchain.Url, subchain.UrlBackup) ? ColumnState.UnChanged : ColumnState.Changed;
                        // LocalState is recomputed against the account's domains after the field
                        // changes, and GetTag then derives the record's tags from the new state.
                        extraidea.LocalState = ExtraideaValue.Validate(extraidea, BAccount.CurrentAccount.domains);
                        ExtraideaValue.GetTag(extraidea);
                        // A HashSet is used so that each group is refreshed only once, even when
                        // many of its records change.
                        if (!groupuuids.Contains(extraidea.Groupuuid))
                        {
                            groupuuids.Add(extraidea.Groupuuid);
                        }
                        // Only records whose value actually differed are written; unchanged ones
                        // are left out of the update.
                        dirtyExtraideas.Add(extraidea);
                    }
                }
            }
            //离线数据修改入库
            UpdateExtraideaData(dirtyExtraideas, new List<string>(groupuuids));
        }

        /// <summary>
        /// 更新推广图片链接
        /// </summary>
        /// <param name="picUrl"></param>
        private void UpdatePicUrl(string picUrl)
        {
            //如果含有‘http://’则不添加前缀
            if (!string.IsNullOrEmpty(picUrl) && !picUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !picUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)) picUrl = CpcConstants.HTTP_URL_PROTOCOL + picUrl;
            // The selection is reloaded from the store, the same way as in UpdateSubchainUrl.
            IList<MExtraidea> updates = BExtraidea.GetExtraideaByIDs(aDbkey, selectedUuids);
            List<MExtraidea> dirtyExtraideas = new List<MExtraidea>();
            HashSet<string> groupuuids = new HashSet<string>();
            foreach (var extraidea in updates)
            {
                // Only the first picture is edited. Records with a null or empty PicList are
                // skipped, and so are records whose first PicUrl already equals the prefixed
                // input.
                if (extraidea.PicList != null && extraidea.PicList.Count != 0 && extraidea.PicList[0].PicUrl != picUrl)
                {
                    extraidea.PicList[0].PicUrl = RENNOTIA.BizConst.Validator.Businessvalidator.CpcExtraIdeaValidator.changeExtraIdeaChainUrl(picUrl);
                    // Changed is set only when the normalized URL differs from PicUrlBackup by
                    // MyTools.UrlEqual.
                    extraidea.PicList[0].PicUrlTag = MyTools.UrlEqual(extraidea.PicList[0].PicUrl, extraidea.PicList[0].PicUrlBackup) ? ColumnState.UnChanged : ColumnState.Changed;
                    // The record is revalidated against the account domains and then retagged, as
                    // in UpdateSubchainUrl.
                    extraidea.LocalState = ExtraideaValue.Validate(extraidea, BAccount.CurrentAccount.domains);
                    ExtraideaValue.GetTag(extraidea);
                    if (!groupuuids.Contains(extraidea.Groupuuid))
                    {
                        groupuuids.Add(extraidea.Groupuuid);
                    }
                    dirtyExtraideas.Add(extraidea);
                }
            }
            //离线数据修改入库
            UpdateExtraideaData(dirtyExtraideas, new List<string>(groupuuids));
        }

        /// <summary>
        /// 修改推广创意状态
        /// </summary>
        /// <param name="pause">false为推广中，true为已暂停</param>
        private void UpdatePause(bool pause)
        {
            // Which records come back is decided by GetListPauseByIndex. Every record it returns
            // is marked dirty below without a comparison.
            IList<MExtraidea> updates = BExtraidea.GetListPauseByIndex(aDbkey, selectedUuids.ToArray(), pause);
            List<MExtraidea> dirtykeywords = new List<MExtraidea>();
            HashSet<string> groupuuids = new HashSet<string>();
            foreach (var update in updates)
            {
                update.Pause = pause;
                // Setting the value equal to PauseBackup returns the column to UnChanged, so
                // pausing and then resuming leaves no pending change.
                update.PauseTag = update.Pause == update.PauseBackup ? ColumnState.UnChanged : ColumnState.Changed;
                // Validation and tagging follow the pause change, in the same order as the URL
                // updates.
                update.LocalState = ExtraideaValue.Validate(update, BAccount.CurrentAccount.domains);
                ExtraideaValue.GetTag(update);
                dirtykeywords.Add(update);
                if (!groupuuids.Contains(update.Groupuuid))
                {
                    groupuuids.Add(update.Groupuuid);
                }
            }
            //更新数据
            UpdateExtraideaData(dirtykeywords, new List<string>(groupuuids));
        }
        #endregion

        /// <summary>
        /// Returns records loaded from the store for the current selectedUuids, so they reflect
        /// saved edits rather than cached grid rows.
        /// </summary>
        public IList<MExtraidea> GetSelectedExtraidea()
        {
            return BExtraidea.GetExtraideaByIDs(aDbkey, this.selectedUuids);
        }

        #region MyExtraidea_Event
        private void myDGV_Paint(object sender, PaintEventArgs e)
        {
            // A one-pixel border is drawn around the grid. Width - 1 and Height - 1 keep the right
            // and bottom edges inside the drawable area.
            e.Graphics.DrawRectangle(
                new Pen(Color.FromArgb(161, 190, 206)),
                new Rectangle(
                    0
                    ,0
                    ,myDGV_extraIdea.Width - 1
                    ,myDGV_extraIdea.Height - 1));
        
        }

        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            // Centres bottomCollapsed1 horizontally and keeps its Y. For example, a panel width of
            // 400 and a control width of 100 give X = 150.
            bottomCollapsed1.Location = new Point((panel2.Width - bottomCollapsed1.Width) / 2, bottomCollapsed1.Location.Y);
        }
        #endregion

        #region DataGridEvent

        /// <summary>
        /// Mono's grid does not always give its editing text box focus, and the box's Leave saves
        /// nothing once the cell has left edit mode, so an edit ended by a click on another cell, by
        /// Tab or by Enter is saved here as Leave saves it.
        /// </summary>
        private void myDGV_extraIdea_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only text-and-image editors are saved here; combo-box edits are saved through
            // SelectionChangeCommitted.
            if (myDGV_extraIdea[e.ColumnIndex, e.RowIndex].EditType == typeof(Melrorix.MyControl.MyDataGridViewTextAndImageCell.DataGridViewMyTextAndImageEditingControl))
            {
                // The editTextBox field, the editor most recently wired in EditingControlShowing,
                // is passed, with null event arguments.
                textBox_Leave(editTextBox, null);
            }
        }

        /// <summary>
        /// 打开下拉框和编辑框
        /// </summary>
        private void myDGV_extraIdea_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dgvd = (sender as DataGridView);

            // The two flags alternate. Wiring the combo box enables the next text box wiring, and
            // wiring a text box enables the next combo box wiring. Mono's grid makes a new editing
            // control for each edit, so one not yet wired (a combo box without Tag, a text box
            // other than editTextBox) is wired as well.
            if (e.Control.GetType() == typeof(Melrorix.MyControl.DataGridViewMyImageDropDownEditingControl)
                && (iEventCombox || e.Control.Tag == null))
            {
                // The in-grid drop-down is refilled from comboBox_pause each time, so it offers
                // the same choices as the panel's combo box.
                ComboBox comboBox = (ComboBox)e.Control;
                comboBox.Items.Clear();
                object[] items = new object[comboBox_pause.Items.Count];
                comboBox_pause.Items.CopyTo(items, 0);
                comboBox.Items.AddRange(items);

                // DropDownList stops free text, so only one of the copied items can be committed.
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;

                // Storing the column index in Tag also makes Tag non-null, which marks this
                // control as wired for the check above.
                comboBox.Tag = dgvd.CurrentCell.ColumnIndex;
                // The in-grid combo shares comboBox_pause's handler, so a commit in the grid goes
                // through the same code as a choice in the panel.
                comboBox.SelectionChangeCommitted += new EventHandler(comboBox_pause_SelectedValueChanged);
                iEventCombox = false;
                iEventTextBox = true;
            }
            //第二次初始化编辑状态
            else if (e.Control.GetType() == typeof(Melrorix.MyControl.MyDataGridViewTextAndImageCell.DataGridViewMyTextAndImageEditingControl)
                    && (iEventTextBox || e.Control != editTextBox))
            {
                // Kept in a field so that CellEndEdit, the Leave lambda and the column switch
                // below all act on the current editor.
                editTextBox = (MyTextBox)e.Control;
                // The editor's Leave saves only while the cell is in edit mode: Mono's grid drops it
                // after that on Escape, whose cancel saves nothing, and on Tab or Enter, which
                // CellEndEdit saves.
                editTextBox.Leave += (s, a) => { if (myDGV_extraIdea.IsCurrentCellInEditMode) textBox_Leave(s, a); };
                
                // The converter is chosen by the suffix of the editor's Name; a name ending in
                // neither suffix gets no TextChanged converter.
                if (editTextBox.Name.EndsWith("Name")) editTextBox.TextChanged += new EventHandler(name_textBox_TextChanged);
                else if (editTextBox.Name.EndsWith("Url")) editTextBox.TextChanged += new EventHandler(url_textBox_TextChanged);
                
                iEventTextBox = false;
                iEventCombox = true;
            }

            // This runs for every editing control shown, wired or not. MaxLength is copied from
            // the matching panel text box so that grid and panel limits agree, and Tag records the
            // field's EType.
            switch (dgvd.Columns[dgvd.CurrentCell.ColumnIndex].DataPropertyName)
            {
                case "Pause": //初始化暂停
                    ComboBox comboBox = (ComboBox)e.Control;
                    // The drop-down starts on the current cell's text, so opening it shows the
                    // existing pause state.
                    comboBox.Text = dgvd.CurrentCell.Value.ToString();
                    break;

                case "Subchain1Name": //初始化子链名称,限定最大长度
                    editTextBox.MaxLength = textBox_subchain1Name.MaxLength;
                    editTextBox.Tag = ExtraideaUpdateValue.EType.Subchain1Name;
                    // Name columns also get gridtextBox_Changed, and this handler is attached each
                    // time such a cell enters edit mode; URL columns do not get it.
                    editTextBox.TextChanged += new EventHandler(gridtextBox_Changed);
                    break;

                case "Subchain1Url": //初始化子链链接,限定最大长度
                    editTextBox.MaxLength = textBox_subchain1Url.MaxLength;
                    editTextBox.Tag = ExtraideaUpdateValue.EType.Subchain1Url;
                    break;

                case "Subchain2Name": //初始化子链名称,限定最大长度
                    editTextBox.MaxLength = textBox_subchain2Name.MaxLength;
                    editTextBox.Tag = ExtraideaUpdateValue.EType.Subchain2Name;
                    editTextBox.TextChanged += new EventHandler(gridtextBox_Changed);
                    break;

                case "Subchain2Url": //初始化子链链接,限定最大长度
                    editTextBox.MaxLength = textBox_subchain2Url.MaxLength;
                    editTextBox.Tag = ExtraideaUpdateValue.EType.Subchain2Url;
                    break;

                case "Subchain3Name": //初始化子链名称,限定最大长度
                    editTextBox.MaxLength = textBox_subchain3Name.MaxLength;
                    editTextBox.Tag = ExtraideaUpdateValue.EType.Subchain3Name;
                    editTextBox.TextChanged += new EventHandler(gridtextBox_Changed);
                    break;

                case "Subchain3Url": //初始化子链链接,限定最大长度
                    editTextBox.MaxLength = textBox_subchain3Url.MaxLength;
                    editTextBox.Tag = ExtraideaUpdateValue.EType.Subchain3Url;
                    break;

                case "Subchain4Name": //初始化子链名称,限定最大长度
                    editTextBox.MaxLength = textBox_subchain4Name.MaxLength;
                    editTextBox.Tag = ExtraideaUpdateValue.EType.Subchain4Name;
                    editTextBox.TextChanged += new EventHandler(gridtextBox_Changed);
                    break;

                case "Subchain4Url": //初始化子链链接,限定最大长度
                    editTextBox.MaxLength = textBox_subchain4Url.MaxLength;
                    editTextBox.Tag = ExtraideaUpdateValue.EType.Subchain4Url;
                    break;

                case "Subchain5Name": //初始化子链名称,限定最大长度
                    editTextBox.MaxLength = textBox_subchain5Name.MaxLength;
                    editTextBox.Tag = ExtraideaUpdateValue.EType.Subchain5Name;
                    editTextBox.TextChanged += new EventHandler(gridtextBox_Changed);
                    break;

                case "Subchain5Url": //初始化子链链接,限定最大长度
                    editTextBox.MaxLength = textBox_subchain5Url.MaxLength;
                    editTextBox.Tag = ExtraideaUpdateValue.EType.Subchain5Url;
                    break;

                // The picture URL editor takes its limit from textBox_picUrl.
                case "PicUrl": //初始化图片链接,限定最大长度
                    editTextBox.MaxLength = textBox_picUrl.MaxLength;
                    editTextBox.Tag = ExtraideaUpdateValue.EType.PicUrl;
                    break;
            }
        }

        //TextBox中文转换问题
        private void name_textBox_TextChanged(object sender, EventArgs e)
        {
            TextBox textbox = sender as TextBox;
            // The caret position is saved because replacing Text moves the caret; it is put back
            // afterwards.
            int start = textbox.SelectionStart;
            // The text is normalized by changeExtraIdeaChainName and then converted from
            // traditional to simplified characters before the length is measured.
            textbox.Text = MyConvert.ConvertCHTToCHS(RENNOTIA.BizConst.Validator.Businessvalidator.CpcExtraIdeaValidator.changeExtraIdeaChainName(textbox.Text));
            textbox.SelectionStart = start;

            // The length is counted in bytes of the system's default encoding, so MaxLength acts
            // as a byte budget. Under a code page that stores each Chinese character in two bytes,
            // "推广" counts as 4.
            byte[] arr = Encoding.Default.GetBytes(textbox.Text);
            int intLength = arr.Length;
            // Within budget, the matching panel label shows "bytes/MaxLength". A text box whose
            // Name matches none of the five panel names updates no label.
            if (intLength <= textbox.MaxLength)
            {
                //设置控制后缀文字
                if (textbox.Name == this.textBox_subchain1Name.Name)
                {
                    label_subchain1Length.Text = intLength + "/" + textbox.MaxLength;
                }
                else if (textbox.Name == this.textBox_subchain2Name.Name)
                {
                    label_subchain2Length.Text = intLength + "/" + textbox.MaxLength;
                }
                else if (textbox.Name == this.textBox_subchain3Name.Name)
                {
                    label_subchain3Length.Text = intLength + "/" + textbox.MaxLength;
                }
                else if (textbox.Name == this.textBox_subchain4Name.Name)
                {
                    label_subchain4Length.Text = intLength + "/" + textbox.MaxLength;
                }
                else if (textbox.Name == this.textBox_subchain5Name.Name)
                {
                    label_subchain5Length.Text = intLength + "/" + textbox.MaxLength;
                }
            }
            else
            {
                // Over budget, the text is cut to its first MaxLength bytes and decoded again.
                // That assignment raises TextChanged, which runs this handler again on the shorter
                // text and updates the label.
                textbox.Text = Encoding.Default.GetString(arr, 0, textbox.MaxLength);
            }
        }

        private void myButton1_Click(object sender, EventArgs e)
        {
            // The menu opens just below the button with its right edge on the button's right edge,
            // in this control's coordinates.
            contextMenuStrip1.Show(this, new Point(myButton1.Location.X + myButton1.Width - contextMenuStrip1.Width, myButton1.Location.Y + myButton1.Height));
        }

        /// <summary>
        /// 关闭contextMenuStrip
        /// </summary>
        private void contextMenuStrip1_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // A click on a menu item cancels the close, so several items can be used in a row; any
            // other close reason closes the menu normally.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }
        }

        private void textBox_Enter(object sender, EventArgs e)
        {
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Return saves through the same path as leaving the box, with null event arguments.
            if (e.KeyCode == Keys.Return) textBox_Leave(sender, null);
        }
       
        /// <summary>
        /// 屏蔽掉背景擦除消息(WM_ERASEBKGND)
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The message is returned without calling the base, so the background is never erased
            // before painting.
            if (m.Msg == 0x0014) return;
            base.WndProc(ref m);
        }
        #endregion DataGridEvent

        #region 绑定MyDataGirdView

        #region CellValueNeeded

        /// <summary>
        /// Runs for each visible cell in virtual mode. Rows come from the cache when present and
        /// are loaded one at a time otherwise.
        /// </summary>
        private void myDGV_extraIdea_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            //设置行数
            if (e.RowIndex >= myDGV_extraIdea.RowCount)
            {
                // For rows at or beyond RowCount, visibility is changed later through BeginInvoke
                // and no value is supplied. Row 0 stays visible only while RowCount is over 1; any
                // other such row is hidden.
                myDGV_extraIdea.BeginInvoke(new MyDelegate(delegate()
                {
                    myDGV_extraIdea.Rows[e.RowIndex].Visible = e.RowIndex == 0 ? myDGV_extraIdea.RowCount > 1 : false;
                }));
                return;
            }
            // A row with no entry in the index list gets no value.
            if (e.RowIndex > BExtraidea.extraIdeaIndexList.Count - 1) return;

            //拉取行数据
            string index = BExtraidea.extraIdeaIndexList[e.RowIndex];
            DataRow dataRow = null;
            // A cache hit avoids a store query for every cell of the row.
            if (index != null && BExtraidea.bindingDataKey.ContainsKey(index)) dataRow = BExtraidea.bindingDataKey[index];
            else
            {
                // On a miss, only this one uuid is queried; a missing record leaves dataRow null.
                DataTable dataTable = BExtraidea.GetTableALL(aDbkey, null, new string[] { index });
                if (dataTable != null && dataTable.Rows.Count > 0) dataRow = dataTable.Rows[0];
                // Because the key was absent, Remove normally fails, so the loaded row, or null,
                // is cached under index. A record that is not found is therefore not queried again
                // for every cell.
                if (!BExtraidea.bindingDataKey.Remove(index)) BExtraidea.bindingDataKey.Add(index, dataRow);
                else BExtraidea.bindingDataKey[dataRow["Extraideauuid"].ToString()] = dataRow;
            }

            // The column's DataPropertyName selects the DataTable column; a name the table lacks
            // leaves the cell without a value.
            string name = myDGV_extraIdea.Columns[e.ColumnIndex].DataPropertyName;
            if (dataRow != null && dataRow.Table.Columns.Contains(name))
            {
                e.Value = dataRow[name].ToString();

                //设置显示图片
                MyDataGridViewTextAndImageCell myd =
                    myDGV_extraIdea[e.ColumnIndex, e.RowIndex] as MyDataGridViewTextAndImageCell;

                if (myd != null)
                {
                    // Status columns show their icon when the value equals the listed code, and
                    // the shadow columns show theirs when the value is non-empty.
                    switch (name)
                    {
                        //子链
                        case "SubchainStatus": myd.ShowImage = MyConvert.ToInt(e.Value) == 51; break;

                        //推广图片
                        case "PicStatus": myd.ShowImage = MyConvert.ToInt(e.Value) == 61; break;

                        //影子子链
                        case "ShadowSubchainStatus": myd.ShowImage = string.Empty != e.Value.ToString();  break;

                        //影子图片
                        case "ShadowPicStatus": myd.ShowImage = string.Empty != e.Value.ToString();  break;

                        //子链排序 1-5
                        case "Subchain1Name": 
                        case "Subchain2Name": 
                        case "Subchain3Name": 
                        case "Subchain4Name": 
                        case "Subchain5Name": 

                        //子链Url 1-5
                        case "Subchain1Url":
                        case "Subchain2Url":
                        case "Subchain3Url":
                        case "Subchain4Url":
                        case "Subchain5Url":

                        //图片Url
                        case "PicUrl": myd.ShowImage = (selectedUuids != null && selectedUuids.Count == 1 && myd.Selected) ? true : false; break;
                    }
                }
                else
                {
                    //设置暂停状态
                    MyDataGridViewImageDropDownCell myi =
                        myDGV_extraIdea[e.ColumnIndex, e.RowIndex] as MyDataGridViewImageDropDownCell;

                    if (myi != null)
                    {
                        switch (name)
                        {
                            // The pause cell uses the same single-selection rule.
                            case "Pause": myi.ShowImage = (selectedUuids != null && selectedUuids.Count == 1 && myi.Selected) ? true : false; break;
                        }
                    }
                }
            }

            //设置状态颜色
            if (dataRow != null)
            {
                // The row's Tag value, read as OnlineType, sets the font style of the whole row; a
                // new Font is built on every value request for the row.
                OnlineType state = (OnlineType)MyConvert.ToInt(dataRow["Tag"]);
                myDGV_extraIdea.Rows[e.RowIndex].DefaultCellStyle.Font = new Font("宋体",
                    12,
                    MyClass.Common.GetTreeViewFontStyle(state),
                    GraphicsUnit.Pixel);
            }
        }
        #endregion CellValueNeeded

        #region Scroll

        private void myDGV_extraIdea_Scroll(object sender, ScrollEventArgs e)
        {
            // Horizontal scrolling needs no new rows, so it returns before any query.
            if (e.ScrollOrientation != ScrollOrientation.VerticalScroll) return;
            try
            {
                // Up to 50 rows starting at the new first row are prefetched with one query.
                int dataCount = 50;
                // The batch is clamped to the index list. For example, with 120 entries and
                // NewValue 100, max is 120 and 20 uuids are fetched.
                int max = e.NewValue + dataCount > BExtraidea.extraIdeaIndexList.Count ? BExtraidea.extraIdeaIndexList.Count : e.NewValue + dataCount;
                List<string> alluuids = new List<string>();
                for (int i = e.NewValue; i < max; i++)
                {
                    alluuids.Add(BExtraidea.extraIdeaIndexList[i]);
                }
                DataTable data = BExtraidea.GetTableALL(aDbkey, null, alluuids.ToArray());

                foreach (DataRow dataRow in data.Rows)
                {
                    // If the uuid was absent, the row is added; if it was present, Remove deletes
                    // the entry and the indexer puts the new row back. Either way the cache ends
                    // up holding the fresh row.
                    if (!BExtraidea.bindingDataKey.Remove(dataRow["Extraideauuid"].ToString()))
                        BExtraidea.bindingDataKey.Add(dataRow["Extraideauuid"].ToString(), dataRow);
                    else
                        BExtraidea.bindingDataKey[dataRow["Extraideauuid"].ToString()] = dataRow;
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so scrolling goes on and CellValueNeeded
                // loads any rows that are still missing.
                MyLog.Windows.Print.Error("myDGV_extraIdeas_Scroll", ex);
            }
        }
        #endregion

        #region ColumnHeaderMouseClick

        ///<summary>
        ///列头排序事件 
        ///</summary>
        private void myDGV_extraIdea_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //顺序切换
            if (lastOrderColumnName != myDGV_extraIdea.Columns[e.ColumnIndex].DataPropertyName)
                tempOrder = Order.Desc;
            else
                tempOrder = tempOrder.Equals(Order.Desc) ? Order.Asc : Order.Desc;
            // A header that differs from the last one starts at Desc, and the same header toggles.
            // For example, clicking A gives Desc, A again gives Asc, and then B gives Desc.
            lastOrderColumnName = myDGV_extraIdea.Columns[e.ColumnIndex].DataPropertyName;
            //列名
            sqlSorts.Clear();
            // Columns not listed sort by Groupuuid and then Extraideauuid, both in the same
            // direction.
            switch (myDGV_extraIdea.Columns[e.ColumnIndex].DataPropertyName)
            {
                case "Tag": sqlSorts.Add(new SqlSort() { ColumnName = EExtraidea.Tag.ToString(), Order = tempOrder }); break;
                case "LocalState": sqlSorts.Add(new SqlSort() { ColumnName = EExtraidea.LocalState.ToString(), Order = tempOrder }); break;
                case "SubchainStatus": sqlSorts.Add(new SqlSort() { ColumnName = EExtraidea.SubchainStatus.ToString(), Order = tempOrder }); break;
                case "PicStatus": sqlSorts.Add(new SqlSort() { ColumnName = EExtraidea.PicStatus.ToString(), Order = tempOrder }); break;
                case "Pause": sqlSorts.Add(new SqlSort() { ColumnName = EExtraidea.Pause.ToString(), Order = tempOrder }); break;
                case "DeviceType": sqlSorts.Add(new SqlSort() { ColumnName = EExtraidea.DeviceType.ToString(), Order = tempOrder }); break;
                case "Validity": sqlSorts.Add(new SqlSort() { ColumnName = EExtraidea.Validity.ToString(), Order = tempOrder }); break;
                default: sqlSorts.Add(new SqlSort() { ColumnName = EExtraidea.Groupuuid.ToString(), Order = tempOrder }); sqlSorts.Add(new SqlSort() { ColumnName = EExtraidea.Extraideauuid.ToString(), Order = tempOrder }); break;
            }
            // A due time of 0 and a period of -1 ask for one immediate tick with no repeat.
            // sqlSorts has already been rebuilt, so that tick sees the new order.
            runWorkerAsyncTimer.Change(0, -1);
        }
        #endregion
        #endregion

    }
}
