/*
 * Applies edits made in the keyword grid (bid text, price, group-price flag, URLs, pause and match
 * type) to the selected keywords in the local database, then refreshes group counters, the account
 * tree, the tab error marker and the menu state. Plain field edits go through batchUpdate, which
 * writes the selected uuids in chunks of batchCount inside one modal progress dialog and recounts
 * the touched groups in a second one. Bid and group-price edits build changed MKeyWord objects and
 * go through UpdateKeywordData, which also revalidates duplicates by repeat tag. Both paths evict
 * affected uuids from the row cache BKeyWord.bindingDataKey, which the vertical scroll handler
 * refills. Shared state is selectedUuids, aDbkey, iShowStateProgress and _keyPrice, and each
 * field-update method returns at once when nothing is selected.
 */
#region Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using Melrorix.MyControl;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.BizConst;
using Constants = RENNOTIA.BizConst.Constants;
using Melrorix.Language;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using System.Runtime.Remoting.Contexts;

#endregion

namespace Melrorix.Windows.MyControl
{
    public partial class MyKeyWord : UserControl, Melrorix.Present.ViewInterface.IKeywordListView
    {
        #region 更新本地数据库及服务端数据
        /// <summary>
        /// Runs only when exactly one keyword is selected: the current cell is cleared, the row
        /// reselected and the grid refreshed, then the same cell is made current again.
        /// </summary>
        private void recoverDispalyAfterEdit()
        {
            if (myDGV_keywords.IsCurrentCellDirty)
            {
                myDGV_keywords.NotifyCurrentCellDirty(false);
            }
            if (selectedUuids.Count == 1)
            {
                // Row index and cell are captured first because CurrentCell is null after the next
                // assignment.
                int index = myDGV_keywords.CurrentCell.RowIndex;
                DataGridViewCell currentCell = myDGV_keywords.CurrentCell;
                myDGV_keywords.CurrentCell = null;
                myDGV_keywords.Rows[index].Selected = true;
                myDGV_keywords.Refresh();
                myDGV_keywords.CurrentCell = currentCell;
            }
        }

        /// <summary>
        /// A checked box means the group's price applies, so the price box is locked. Unchecking
        /// reopens it with "0.00". Either way, the new flag is written for every selected keyword
        /// through UpdateIsGroupPrice.
        /// </summary>
        private void checkBox_groupprice_Click(object sender, EventArgs e)
        {
            if (checkBox_groupprice.Checked)
            { textBox_price.Enabled = false; }
            else
            {
                textBox_price.Enabled = true;
                textBox_price.Text = "0.00";
            }
            UpdateIsGroupPrice(checkBox_groupprice.Checked);
            this.Refresh();
        }
        /// <summary>
        /// Only keywords whose Cpc actually differs are changed. Each one gets a new repeat tag
        /// computed from its group uuid and the new Cpc, and has its LocalState revalidated against
        /// the account's domains. Old tags go to aRepTags and new tags to bRepTags, so keywords
        /// that were duplicates under the old tag and those that become duplicates under the new
        /// one are both rechecked. Example: in group G, changing "a" to "b" records the tag of
        /// (G,"a") in aRepTags and that of (G,"b") in bRepTags.
        /// </summary>
        private void UpdateCpc(string cpc)
        {
            if (selectedUuids == null || selectedUuids.Count == 0)
            { return; }

            //获取选中的结果并过滤
            List<MKeyWord> updates = BKeyWord.GetListCpcByIndex(aDbkey, selectedUuids.ToArray());
            List<MKeyWord> updatelist = new List<MKeyWord>();

            HashSet<string> aRepTags = new HashSet<string>();
            HashSet<string> bRepTags = new HashSet<string>();
            HashSet<string> groupuuids = new HashSet<string>();
            foreach (MKeyWord acpc in updates)
            {
                // If no keyword changes, updatelist stays empty and UpdateKeywordData returns
                // without opening a dialog.
                if (cpc != acpc.Cpc)
                {
                    acpc.Cpc = cpc;
                    // The old tag must be read before RepeatTag is overwritten on the next line.
                    aRepTags.Add(acpc.RepeatTag.ToString());
                    acpc.RepeatTag = KeywordValue.GetKeywordRepeatTag(acpc.Groupuuid,acpc.Cpc);
                    bRepTags.Add(acpc.RepeatTag.ToString());
                    acpc.LocalState = KeywordValue.Validate(acpc, BAccount.CurrentAccount.domains);
                    if (!groupuuids.Contains(acpc.Groupuuid))
                    { groupuuids.Add(acpc.Groupuuid); }
                    updatelist.Add(acpc);
                }
            }
            //刷新显示效果
            UpdateKeywordData(selectedUuids.ToArray(), updatelist, groupuuids.ToList(), aRepTags.ToList(), bRepTags.ToList(), EValidationcolumn.Cpc);
        }
        /// <summary>
        /// The price is saved even when out of range, but with KeywordPriceError as its local state
        /// instead of Succeed. The valid range excludes 0 and includes 999.99: 0 or 1000 gives the
        /// error, 999.99 does not.
        /// </summary>
        private void UpdatePrice(double price)
        {
            if (selectedUuids == null || selectedUuids.Count == 0)
            { return; }

            MelrorixEnum.ErrorCode errorCode = MelrorixEnum.ErrorCode.Succeed;
            if ((price <= 0) || (price > 999.99))
            {
                errorCode = MelrorixEnum.ErrorCode.KeywordPriceError;
            }
            //更新数据
            Dictionary<string, object> updatevalue = new Dictionary<string, object>();
            updatevalue.Add("price", price);
            //刷新显示效果
            batchUpdate(updatevalue, errorCode, selectedUuids);
        }
        /// <summary>
        /// Two modal dialogs run one after another. The first reports a start with Totality set to
        /// the uuid count and CurrentNumber 0. Then, for each chunk of batchCount uuids, it
        /// collects the chunk's distinct group uuids, writes updateValue with localState to those
        /// rows, evicts them from bindingDataKey and advances progress. The second recounts local
        /// states and tags for the collected groups, notifies the account tree, restores the scroll
        /// position and refreshes buttons and the tab marker.
        /// </summary>
        private void batchUpdate(Dictionary<string,object> updateValue ,MelrorixEnum.ErrorCode localState,List<string> uuids)
        {
            // The first visible row is saved before any write so the second dialog can scroll the
            // grid back there; the assignment goes through BeginInvoke to run on the control's
            // thread.
            int CurrentRowIndex = myDGV_keywords.FirstDisplayedScrollingRowIndex;

            // Filled by the first dialog and read by the second. The dialogs are shown in
            // sequence, so the set is complete before the recount uses it.
            HashSet<String> groupUuids = new HashSet<string>();
            iShowStateProgress = new ShowStateProgress("关键词更新中...", delegate
            {
                UpdateAsyncCallbackEvnetResult updateCallback = new UpdateAsyncCallbackEvnetResult();
                updateCallback.State = MyAsyncCallbackModel.StateType.Active;
                updateCallback.Totality = uuids.Count;
                updateCallback.CurrentNumber = 0;
                InsertAsyncCallback(new MyAsyncResult(updateCallback));
                
                List<List<string>> iuuidsList = uuids.splitStringList(batchCount);
                // One SqlWhere is reused; only its Value is replaced with each chunk's uuids.
                SqlWhere aWhere = new SqlWhere();
                aWhere.ColumnName = EKeyWord.KeyWorduuid.ToString();
                aWhere.Search = SearchSign.Contain;
                foreach (List<string> iuuids in iuuidsList) {
                    aWhere.Value = iuuids.ToArray();
                    List<string> gidlist = BKeyWord.GetDistinctGroupUuids(aDbkey,new List<SqlWhere>{ aWhere});
                    foreach (String gid in gidlist)
                    {
                        groupUuids.Add(gid);
                    }
                    BKeyWord.UpdateByIndexes(aDbkey, updateValue, localState, iuuids);

                    foreach (String uuid in iuuids) {
                        BKeyWord.bindingDataKey.Remove(uuid);
                    }
                    // Progress advances by a full batchCount even for a short last chunk, so it is
                    // clamped. Example: 2500 uuids with a batchCount of 1000 gives 1000, 2000,
                    // then 3000 clamped to 2500.
                    updateCallback.CurrentNumber += batchCount;
                    if (updateCallback.CurrentNumber > updateCallback.Totality) { updateCallback.CurrentNumber = updateCallback.Totality; }
                    InsertAsyncCallback(new MyAsyncResult(updateCallback));
                }
            });
            iShowStateProgress.ShowDialog();
            iShowStateProgress = new ShowStateProgress("账户数据更新中...", delegate
            {
                // Groups are processed in chunks of batchCount, like the keywords.
                List<List<string>> gidlist = groupUuids.ToList().splitStringList(batchCount);
                foreach (List<string> gids in gidlist)
                {                    
                    BOther.UpdateLocalStateCount(aDbkey, gids);
                    BOther.UpdateTagCount(aDbkey, gids);
                    MyApplication.C_Account.NodesGroupUpdate(aDbkey, BAccount.CurrentAccount.Accountuuid, gids);
                }
                this.BeginInvoke(new MyDelegate(() => { myDGV_keywords.FirstDisplayedScrollingRowIndex = CurrentRowIndex; }));
                UpdateButtonState();
                UpdateTabErrorInfo();
                groupUuids.Clear();
            });
            iShowStateProgress.ShowDialog();
            // Runs after both dialogs have closed.
            myDGV_keywords.Refresh();
        }

        /// <summary>
        /// Returns the backup price of the first selected keyword, cached in _keyPrice; 999999
        /// marks the cache as not loaded. If the lookup throws, it returns 0 and leaves the marker
        /// in place. With no selection, the marker 999999 itself is returned.
        /// </summary>
        public double keyPrice {
            get
            {
                if(_keyPrice != 999999) { return _keyPrice; }
                if (selectedUuids != null && selectedUuids.Count > 0)
                {
                    try
                    {
                        MKeyWord _keyword = BKeyWord.GetKeywordByKeyworduuid(aDbkey, selectedUuids[0]);
                        _keyPrice = _keyword.PriceBackup;
                    }
                    catch {
                        return 0;
                    }
                }
                return _keyPrice;
            }
        }
        /// <summary>
        /// Loads the selected keywords with their group-price fields, then hands them to
        /// GetIsGroupKeywords inside a progress dialog.
        /// </summary>
        private void UpdateIsGroupPrice(Boolean isGroupPrice)
        {
            //获取uuids 
            if (selectedUuids == null || selectedUuids.Count == 0)
                return;
            List<MKeyWord> list = new List<MKeyWord>();

            list.AddRange(BKeyWord.GetListIsGroupPriceByIndex(aDbkey, selectedUuids.ToArray(), isGroupPrice));

            iShowStateProgress = new ShowStateProgress("设置关键词组出价...", delegate ()
            {
                GetIsGroupKeywords(isGroupPrice, list);
            }, null);
            iShowStateProgress.ShowDialog();
        }

        /// <summary>
        /// Skips keywords whose flag already matches. For the rest, it sets the flag, tags it
        /// Changed unless it equals the backup, and sets the price. Switching on uses the group's
        /// MaxPrice; switching off uses keyPrice, the first selected keyword's backup price, so
        /// every keyword switched off in one call gets the same price. PriceTag is likewise
        /// compared to the backup. The changes go to UpdateKeywordData with empty repeat-tag lists,
        /// since neither Cpc nor repeat tags change here.
        /// </summary>
        private List<MKeyWord> GetIsGroupKeywords(bool isGroupPrice, List<MKeyWord> list)
        {
            List<MKeyWord> updates = new List<MKeyWord>();
            string groupid = string.Empty;
            MGroup group = new MGroup();
            List<string> uuids = new List<string>();
            List<string> groupUuids = new List<string>();
            List<MGroup> listgroup = BKeyWord.GetDistinctGroups(aDbkey, list.ConvertAll<string>(kwd => kwd.KeyWorduuid));
            foreach (MKeyWord keyword in list)
            {
                if (isGroupPrice == keyword.IsGroupPrice) continue;

                keyword.IsGroupPrice = isGroupPrice;
                keyword.IsGroupPriceTag = (isGroupPrice == keyword.IsGroupPriceBackup ) ? MelrorixEnum.ColumnState.UnChanged : MelrorixEnum.ColumnState.Changed;

                if (keyword.IsGroupPrice)
                {
                    // The group is looked up again only when the uuid differs from the previous
                    // keyword's, so consecutive keywords of one group reuse the same MGroup.
                    if (keyword.Groupuuid != groupid)
                    {
                        groupid = keyword.Groupuuid;
                        group = listgroup.Find(g => g.Groupuuid == keyword.Groupuuid);
                    }
                    keyword.Price = group.MaxPrice;
                    // Resets the cache marker so the next keyPrice read loads a fresh backup
                    // price.
                    _keyPrice = 999999;
                }
                else
                {
                    keyword.Price = keyPrice;
                }
                keyword.PriceTag = keyword.Price == keyword.PriceBackup ? MelrorixEnum.ColumnState.UnChanged : MelrorixEnum.ColumnState.Changed;
                GetUpdateTag(keyword);
                // Locked because UpdateKeywordData's completion delegate also locks this cache
                // while removing entries.
                lock (BKeyWord.bindingDataKey) { BKeyWord.bindingDataKey.Remove(keyword.KeyWorduuid); }
                updates.Add(keyword);
                if (!uuids.Contains(keyword.KeyWorduuid)) { uuids.Add(keyword.KeyWorduuid); }
                if (!groupUuids.Contains(keyword.Groupuuid)) { groupUuids.Add(keyword.Groupuuid); }
            }

            //更新数据
            UpdateKeywordData(
                uuids.ToArray(),
                updates,
                groupUuids,
                new List<string>(),
                new List<string>());

            return updates;
        }
        /// <summary>
        /// The URL is validated as typed, before any protocol is added. A non-empty URL that starts
        /// with neither protocol constant (compared in lower case) gets the HTTP prefix; an empty
        /// URL stays empty. After batchUpdate finishes, the text box and _tempTxt show the stored
        /// form, for example a bare host name with the HTTP prefix added.
        /// </summary>
        private void UpdateUrl(string url,TextBox aTextBox)
        {
            if (selectedUuids == null || selectedUuids.Count == 0)
            { return; }
            MelrorixEnum.ErrorCode errorCode = KeywordValue.validateVisitUrl(url, BAccount.CurrentAccount.domains);
            //更新数据
            Dictionary<string, object> updatevalue = new Dictionary<string, object>();
            if (!String.IsNullOrEmpty(url) && 
                (!url.ToLower().StartsWith(Constants.CpcConstants.HTTP_URL_PROTOCOL) && !url.ToLower().StartsWith(Constants.CpcConstants.HTTPS_URL_PROTOCOL))){
                url = Constants.CpcConstants.HTTP_URL_PROTOCOL + url;
            }
            updatevalue.Add("visiturl", url);
            //刷新显示效果
            batchUpdate(updatevalue, errorCode, selectedUuids);
            aTextBox.Text = url;
            _tempTxt = url;
        }
        /// <summary>
        /// Same flow as UpdateUrl, but validates and stores the mobile visit URL column.
        /// </summary>
        private void UpdateMobileVisitUrl(string mobileurl,TextBox aTextBox)
        {
            if (selectedUuids == null || selectedUuids.Count == 0)
            { return; }
            MelrorixEnum.ErrorCode errorCode = KeywordValue.validateMobileVisitUrl(mobileurl, BAccount.CurrentAccount.domains);
            //更新数据
            Dictionary<string, object> updatevalue = new Dictionary<string, object>();
            if (!String.IsNullOrEmpty(mobileurl) && 
                (!mobileurl.ToLower().StartsWith(Constants.CpcConstants.HTTP_URL_PROTOCOL) && !mobileurl.ToLower().StartsWith(Constants.CpcConstants.HTTPS_URL_PROTOCOL))){
                mobileurl = Constants.CpcConstants.HTTP_URL_PROTOCOL + mobileurl;
            }
            updatevalue.Add("mobilevisiturl", mobileurl);
            //刷新显示效果
            batchUpdate(updatevalue, errorCode, selectedUuids);
            aTextBox.Text = mobileurl;
            _tempTxt = mobileurl;
        }
        /// <summary>
        /// Pausing cannot fail validation, so the local state written is always Succeed.
        /// </summary>
        private void UpdatePause(Boolean pause)
        {
            if (selectedUuids == null || selectedUuids.Count == 0)
            { return; }
            MelrorixEnum.ErrorCode errorCode = MelrorixEnum.ErrorCode.Succeed;
            //更新数据
            Dictionary<string, object> updatevalue = new Dictionary<string, object>();
            updatevalue.Add("pause", pause);
            //刷新显示效果
            batchUpdate(updatevalue, errorCode, selectedUuids);
        }
        /// <summary>
        /// The enum value itself is stored in the matchtype column; the local state is always
        /// Succeed.
        /// </summary>
        private void UpdateMatchType(MelrorixEnum.MatchType matchtype)
        {
            if (selectedUuids == null || selectedUuids.Count == 0)
            { return; }
            MelrorixEnum.ErrorCode errorCode = MelrorixEnum.ErrorCode.Succeed;
            //更新数据
            Dictionary<string, object> updatevalue = new Dictionary<string, object>();
            updatevalue.Add("matchtype", matchtype);
            //刷新显示效果
            batchUpdate(updatevalue, errorCode, selectedUuids);
        }

        /// <summary>
        /// Returns without a dialog when there is nothing to save. The work delegate saves the
        /// changed keywords with progress reported through InsertAsyncCallback, revalidates the
        /// groups and repeat tags, recounts group states and tags, restores the scroll position and
        /// notifies the account tree. The completion delegate then evicts every keyword sharing an
        /// old or new repeat tag from the row cache.
        /// </summary>
        private void UpdateKeywordData(string[] uuids, List<MKeyWord> updates, List<string> groupuuids, List<string> aRepTags, List<string> bRepTags, params EValidationcolumn[] columns)
        {
            if (updates == null || updates.Count == 0)
            { return; }

            int CurrentRowIndex = myDGV_keywords.FirstDisplayedScrollingRowIndex;
            iShowStateProgress = new ShowStateProgress("数据更新中...", delegate
            {
                //保存修改的数据
                BKeyWord.Update(aDbkey, updates,new AsyncCallback(InsertAsyncCallback));
                //对关键词相关内容进行数据验证
                BKeyWord.DataValidation(aDbkey, new List<string>(groupuuids).ToArray(), aRepTags.ToArray(), bRepTags.ToArray(), EValidationcolumn.Cpc);
                //刷新节点的某些属性
                BOther.UpdateLocalStateCount(aDbkey, groupuuids);
                BOther.UpdateTagCount(aDbkey, groupuuids);
                this.BeginInvoke(new MyDelegate(() => { myDGV_keywords.FirstDisplayedScrollingRowIndex = CurrentRowIndex; }));
                //notify
                MyApplication.C_Account.NodesGroupUpdate(aDbkey, BAccount.CurrentAccount.Accountuuid, groupuuids);
            }, delegate
            {
                List<string> results = new List<string>();
                // When aRepTags exists, the new tags are appended to it so one query covers
                // keywords under both old and new tags; this also extends the caller's list.
                if (aRepTags != null) {
                    aRepTags.AddRange(bRepTags);
                    results = BKeyWord.GetKeywordUuidsByRepeatTags(aDbkey, aRepTags.ToArray()); ; 
                } else if (bRepTags != null) {
                    results = BKeyWord.GetKeywordUuidsByRepeatTags(aDbkey, bRepTags.ToArray()); ;
                }

                lock (BKeyWord.bindingDataKey)
                {
                    foreach (string uuid in results)
                    {
                        BKeyWord.bindingDataKey.Remove(uuid);
                    }
                }
            });
            // GetIsGroupKeywords reaches here from inside another progress dialog's delegate, so
            // the dialog is shown through Invoke on the grid's thread when needed.
            if (myDGV_keywords.InvokeRequired)
            {
                this.Invoke(new DisplayHandler(() => { iShowStateProgress.ShowDialog(); }));
            }
            else
            {
                iShowStateProgress.ShowDialog();
            }
            UpdateButtonState();
        }

        /// <summary>
        /// The callback state must be an UpdateAsyncCallbackEvnetResult, or the cast throws.
        /// Progress text is posted only when CurrentNumber is a multiple of 1000, including the
        /// initial 0, formatted from aUpdateMess with the current count and the total.
        /// </summary>
        private void InsertAsyncCallback(IAsyncResult result)
        {
            UpdateAsyncCallbackEvnetResult model = ((UpdateAsyncCallbackEvnetResult)result.AsyncState);
            if (model.CurrentNumber % 1000 == 0)
            {
                iShowStateProgress.ReportProgress(0, string.Format(aUpdateMess, model.CurrentNumber, model.Totality));
            }
        }

        #endregion

        #region 关键词的页面相应事件
    /// <summary>
        /// 链接地址框输入内容改变事件只进行输入作用不进行验证和更新数据库操作
        /// </summary>
        private void textBox_destinationUrl_TextChanged(object sender, EventArgs e)
        {
            // The full-width full stop is replaced one character for one, so the saved caret index
            // stays valid after Text is reassigned and moves the caret.
            int cursor = textBox_destinationUrl.SelectionStart;
            textBox_destinationUrl.Text = textBox_destinationUrl.Text.Replace("。", ".");
            textBox_destinationUrl.SelectionStart = cursor;
        }


        /// <summary>
        /// Only vertical scrolling matters. Up to 50 keys from keywordIndexList, starting at the
        /// new scroll value and clipped at the list end, are loaded in one query and cached in
        /// bindingDataKey by KeyWorduuid. Example: with 120 keywords and NewValue 100, rows 100 to
        /// 119 are loaded.
        /// </summary>
        private void myDGV_keywords_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation != System.Windows.Forms.ScrollOrientation.VerticalScroll)
            {
                return;
            }
            try
            {
                int load_page = 50;
                int scroll_end = e.NewValue + load_page > BKeyWord.keywordIndexList.Count ? BKeyWord.keywordIndexList.Count : e.NewValue + load_page;
                List<string> scroll_keywordKeys = new List<string>();
                for (int i = e.NewValue; i < scroll_end; i++)
                {
                    scroll_keywordKeys.Add(BKeyWord.keywordIndexList[i]);
                }
                DataTable dtTemp = BKeyWord.GetTableALL(aDbkey, null, scroll_keywordKeys.ToArray());
                foreach (DataRow drRow in dtTemp.Rows)
                {
                    // Either way the entry ends up holding drRow: an absent key is added, and a
                    // present one is removed and then set again through the indexer.
                    if (!BKeyWord.bindingDataKey.Remove(drRow["KeyWorduuid"].ToString()))
                        BKeyWord.bindingDataKey.Add(drRow["KeyWorduuid"].ToString(), drRow);
                    else
                        BKeyWord.bindingDataKey[drRow["KeyWorduuid"].ToString()] = drRow;
                }
            }
            catch (Exception ex)
            {
                // Load errors are logged and swallowed, so scrolling continues.
                MyLog.Windows.Print.Error("myDGV_keywords_Scroll", ex);
            }
        }

        /// <summary>
        /// 按钮状态是否可用
        /// </summary>
        private void StartRunTimeButtonState(object obj)
        {
            // Serializes refreshes started through this method; direct calls to UpdateButtonState
            // elsewhere do not take this lock.
            lock (btnState)
            {
                UpdateButtonState();
            }
        }

        /// <summary>
        ///  更新关键词的Tab页的标识
        /// </summary>
        public void UpdateTabErrorInfo()
        {
            // aDbkey is rebuilt from the signed-in user's AccountID; with no user, the previous
            // key is kept and a null key ends the call.
            if (BUser.CurrentUser != null)
                aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };

            if (aDbkey == null) { return; }
            // The state query runs inside the delegate on the tab bar's thread, and its result
            // sets the keyword tab's error marker.
            MyApplication.C_TabBar.BeginInvoke(new MyDelegate(() =>
            {
                MyApplication.C_TabBar.UpdateTabError(Melrorix.MyControl.MyControl.TabItem.KeywordList, BKeyWord.idHaveOtherLocalState(aDbkey, MelrorixEnum.ErrorCode.Succeed));
            }));
        }

        public void UpdateSearchAndFilterTabs()
        {
            // Marshalled to the search control's thread with BeginInvoke, so the caller does not
            // wait.
            tabSearchListControl1.BeginInvoke(new MyDelegate(() =>
            {
                tabSearchListControl1.UpdateSearchTabControls();
            }));
        }

        /// <summary>
        /// 是否可以显示该功能
        /// </summary>
        public void UpdateButtonState()
        {

            MyLog.Windows.Print.Debug("Begin IsButtonState");
            try
            {
                // With no selection, menus keep their previous state. Otherwise, flags are
                // computed from the selection's stored states and then applied on the UI thread.
                if (selectedUuids == null || selectedUuids.Count == 0)
                { return; }

                #region 初始化菜单
                bool aDel = false;
                bool aSelectAll = false;
                bool aCopy = false;
                bool aCut = false;
                bool aRecover = false;
                // Paste is offered whenever the shared edit buffer holds something, whatever the
                // selection.
                bool aPaste = !MyApplication.EditModel.IsEmpty;

                // Select all counts as done when the grid's selected rows reach the number of
                // indexed keywords; the Select All item is then hidden.
                if (selectedUuids.Count > 0)
                { aSelectAll = myDGV_keywords.Rows.GetRowCount(DataGridViewElementStates.Selected) >= BKeyWord.keywordIndexList.Count; }

                myDGV_keywords.SetFilter(BKeyWord.FilterEnabled);
                btFilter.Text = BKeyWord.FilterEnabled ? "隐藏筛选" : "筛选";

                foreach (DataGridViewColumn column in myDGV_keywords.Columns)
                {
                    MyDataGridViewAutoFilterColumnHeaderCell headerCell = column.HeaderCell as MyDataGridViewAutoFilterColumnHeaderCell;
                    if (headerCell != null)
                    {
                        // A header shows as filtered exactly when BKeyWord.CurrentFilters has an
                        // entry under its column name.
                        headerCell.Filtered = (BKeyWord.CurrentFilters.ContainsKey(column.Name)) ? true : false;
                    }
                }
                #endregion

                #region 根据不同账号区分菜单显示
                List<List<string>> uuidslist = selectedUuids.splitStringList(batchCount);

                Dictionary<MelrorixEnum.OnlineType, int> arCostSum = new Dictionary<MelrorixEnum.OnlineType, int>();

                HashSet<int> errors = new HashSet<int>();
                myErrorMessagecs_content.ListMessageClear();

                #region 1、处理显示错误标识栏
                // Distinct LocalState values are queried per chunk of batchCount uuids and merged,
                // so each error code appears once.
                foreach (List<string> uuids in uuidslist) {
                    errors.UnionWith(BKeyWord.GetDistinctColumnValuesByUuids(aDbkey, uuids, EKeyWord.LocalState));
                }
                foreach (int state in errors)
                {
                    // State 0 counts as no error; each other distinct code adds one message to the
                    // list cleared above.
                    if (state != 0) { myErrorMessagecs_content.ErrorMessageAdd((MelrorixEnum.ErrorCode)state); }
                }
                 

                #endregion
                #region 2、处理不同在线状态下公用的控制菜单
                HashSet<int> onlines = new HashSet<int>();
                foreach (List<string> uuids in uuidslist)
                {
                    onlines.UnionWith(BKeyWord.GetDistinctColumnValuesByUuids(aDbkey, uuids, EKeyWord.TagBackup));
                }
                // Flags are OR-ed over every distinct TagBackup value in the selection, so an
                // action is offered if any selected keyword's state grants it. Example: a
                // selection holding None and Add enables cut, copy, delete and restore. Values
                // without a case grant nothing.
                foreach (int online in onlines)
                {
                    MelrorixEnum.OnlineType state = (MelrorixEnum.OnlineType)online;
                    switch (state)
                    {
                        case MelrorixEnum.OnlineType.None:
                            aCut = true;
                            aCopy = true;
                            aDel = true;
                            break;
                        case MelrorixEnum.OnlineType.Default:
                            aCut = true;
                            aCopy = true;
                            aDel = true;
                            aRecover = true;
                            break;
                        // Keywords whose synced state is a local add can be restored but not
                        // deleted.
                        case MelrorixEnum.OnlineType.Add:
                            aCut = true;
                            aCopy = true;
                            aRecover = true;
                            break;
                    }
                }
                #endregion

                #endregion

                #region 3、判断菜单是否可见

                // Applied through BeginInvoke because batchUpdate calls this method from inside a
                // progress dialog's delegate. The Add item is always shown.
                this.BeginInvoke(new MyDelegate(() =>
                {
                    TSMI_Add.Visible = true;
                    TSMI_All.Visible = !aSelectAll;
                    TSMI_Copy.Visible = aCopy;
                    TSMI_Cut.Visible = aCut;
                    TSMI_Paste.Visible = aPaste;
                    TSMI_Del.Visible = aDel;
                    button_delete.Enabled = aDel;
                    TSMI_Recover.Visible = aRecover;
                    button_restore.Enabled = aRecover;

                    myErrorMessagecs_content.RefreshErrorMessage();
                }
                    )
                );
                #endregion

            }
            catch(Exception e)
            {
                // Errors are logged and swallowed; the end debug line is still written.
                MyLog.Windows.Print.Fatal("UpdateButtonState时出问题",e);
            }
            MyLog.Windows.Print.Debug("End IsButtonState");
        }

        #endregion

        #region DataGridView 表头过滤事件
        private void myDGV_keywords_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The direction flips on every header click, whichever column it is. Clicking Price
            // after a descending Cpc sort sorts Price ascending.
            tempOrder = tempOrder.Equals(Order.Desc) ? Order.Asc : Order.Desc;
            sqlSorts.Clear();
            // Most columns sort by their backup (synced) value, those the table lacks by their own;
            // the group and plan columns by their group's or plan's value. Unknown columns fall
            // back to sorting by group and then by repeat tag, which keeps duplicates next to each other.
            switch (myDGV_keywords.Columns[e.ColumnIndex].DataPropertyName)
            {
                case "Tag": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.TagBackup.ToString(), Order = tempOrder }); break;
                case "LocalState": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.LocalState.ToString(), Order = tempOrder }); break;
                case "Status": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.Status.ToString(), Order = tempOrder }); break;
                case "Pause": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.PauseBackup.ToString(), Order = tempOrder }); break;
                case "Cpc": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.Cpc.ToString(), Order = tempOrder }); break;
                case "Price": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.PriceBackup.ToString(), Order = tempOrder }); break;
                case "CpcQuality": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.CpcQuality.ToString(), Order = tempOrder }); break;
                case "CpcMobileQuality": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.CpcMobileQuality.ToString(), Order = tempOrder }); break;
                case "MatchType": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.MatchTypeBackup.ToString(), Order = tempOrder }); break;
                case "VisitUrl": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.VisitUrlBackup.ToString(), Order = tempOrder }); break;
                case "MobileVisitUrl": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.MobileVisitUrlBackup.ToString(), Order = tempOrder }); break;
                // These entries are subquery expressions used as the sort column; they assume the
                // keyword table is aliased k.
                case "GroupName": sqlSorts.Add(new SqlSort() { ColumnName = "(select GroupName from [group] where Groupuuid=k.Groupuuid)", Order = tempOrder }); break;
                case "GStatus": sqlSorts.Add(new SqlSort() { ColumnName = "(select Status from [group] where Groupuuid=k.Groupuuid)", Order = tempOrder }); break;
                case "CpcPlanName": sqlSorts.Add(new SqlSort() { ColumnName = "(select CpcPlanName from [plan] where Planuuid=k.Planuuid)", Order = tempOrder }); break;
                case "RCost": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.RCost.ToString(), Order = tempOrder }); break;
                case "RClick": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.RClick.ToString(), Order = tempOrder }); break;
                case "RImpression": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.RImpression.ToString(), Order = tempOrder }); break;
                case "RCpc": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.RCpc.ToString(), Order = tempOrder }); break;
                case "RCtr": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.RCtr.ToString(), Order = tempOrder }); break;
                case "RAvgRank": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.RAvgRank.ToString(), Order = tempOrder }); break;
                case "RTs": sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.RTs.ToString(), Order = tempOrder }); break;
                default:
                    // The fallback always sorts ascending, whatever tempOrder holds.
                    sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.Groupuuid.ToString(), Order = Order.Asc });
                    sqlSorts.Add(new SqlSort() { ColumnName = EKeyWord.RepeatTag.ToString(), Order = Order.Asc });
                    break;
            }
            // Fires the reload timer once, immediately, with no repeat, so the grid reloads using
            // the new sqlSorts.
            runWorkerAsyncTimer.Change(0, -1);
        }
        #endregion

        #region 错误处理
        private void myDGV_keywords_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Any grid data error triggers a full reload through Loading, and the grid's own error
            // dialog is not shown.
            Loading();
        }
        #endregion
    }
}
