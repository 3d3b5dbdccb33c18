/*
 * Fills the detail fields of the keyword list control for one or more selected keywords and
 * decides which context-menu items and buttons it offers. KeywordDetailDisplay holds one set of
 * field values plus a flag per field that marks a multi-selection with mixed values. Each of its
 * Show methods sets its flag, querying BKeyWord only when the flag is still clear, and then writes
 * either the value or the owner's iDifferent text. UpdateButtonState reads the selection map, the
 * editor permission and the copy cache under a lock, then posts the resulting menu and button
 * states to the UI thread. Group update times are sent to the account on a pool thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;
using Melrorix.Present.ViewInterface;

namespace Melrorix.Windows.MyControl
{
    public partial class MyKeyWord : UserControl, IKeywordListView
	{
		#region 过滤器
		/// <summary>
		/// Static, so every MyKeyWord instance shares one map: an outer string key leads to an
		/// inner string-to-string map.
		/// </summary>
		static Dictionary<string, Dictionary<string, string>> filterDisplayValueMaps = new Dictionary<string, Dictionary<string, string>>();

		/// <summary>
		/// Static lock object, likewise shared by all instances.
		/// </summary>
		private static object objLock = new object();
		#endregion

		#region 缓存上次更新的值

		/// <summary>
		/// 上次更新的类型和值
		/// </summary>
		public class UpdateValue
		{
			public enum EType
			{
				Cpc,
				Url,
				MobileVisitUrl,
				Price,
				Pause,
				MatchType,
                IsGroupPrice
			}

			public EType Type { get; set; }

			public object Value { get; set; }

			/// <summary>
			/// Set of the keyword IDs the update covered; the Hashtable type matches the one
			/// SelectedRowIDsMap.Clone() produces.
			/// </summary>
			public Hashtable KeywordIDs { get; set; }
		}
		#endregion

		#region Display相关

		private delegate void DisplayHandler();

		/// <summary>
		/// UpdateButtonState locks on this static string while it reads the selection and the copy
		/// cache.
		/// </summary>
		private static string btnState = "MyKeyWord.BtnStateLock";
		#endregion

		/// <summary>
		/// 关键词详情显示，多选时标记不同的值
		/// </summary>
		private sealed class KeywordDetailDisplay
		{
			public List<string> uuidList;
			public bool iscpcDifferent;
			public bool ispriceDifferent;
			public bool isvisitDifferent;
			public bool ismobilevisitDifferent;
			public bool isstatusDifferent;
			public bool ispauseDifferent;
			public bool ismatchDifferent;
			public bool isqualityDifferent;
			public bool ismbqualityDifferent;
			public string cpc;
			public string status;
			public string price;
			public string visiturl;
			public string mobilevisiturl;
			public string pause;
			public string matchType;
			public string cpcQuality;
			public string cpcMbQuality;
			public string groupuuid;
			public bool isgrpprice;
			public MelrorixEnum.OnlineType tag;
			public List<List<string>> subLists;
			public MyKeyWord owner;

			/// <summary>
			/// 多选时，任一分组中存在其他值即为不同
			/// </summary>
			private bool HasOtherValue(string field, string value)
			{
				if (uuidList.Count <= 1)
				{
					return false;
				}
				foreach (List<string> subList in subLists)
				{
					if (BKeyWord.isHaveOtherValue(owner.aDbkey, field, value, subList))
					{
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// 下拉框中按需添加或移除“不同值”项
			/// </summary>
			private void SyncDifferentItem(ComboBox comboBox, bool isDifferent, int normalCount)
			{
				if (isDifferent && comboBox.Items.Count < normalCount + 1)
				{
					comboBox.Items.Add(new MyItem { Value = null, Text = owner.iDifferent });
				}
				else if (!isDifferent && comboBox.Items.Count == normalCount + 1)
				{
					for (int i = 0; i < comboBox.Items.Count; i++)
					{
						MyItem item = comboBox.Items[i] as MyItem;
						if (item.Text == owner.iDifferent)
						{
							comboBox.Items.RemoveAt(i);
							break;
						}
					}
				}
			}

			/// <summary>
			/// CPC is not compared against the database: any selection of more than one keyword
			/// shows iDifferent. Editing is allowed only for keywords tagged OnlineType.Cpc.
			/// </summary>
			public void ShowCpc()
			{
				if (uuidList.Count > 1)
				{
					iscpcDifferent = true;
				}
				owner.textBox_cpc.Text = iscpcDifferent ? owner.iDifferent : cpc;
				owner.textBox_cpc.ReadOnly = tag != MelrorixEnum.OnlineType.Cpc;
			}

			public void ShowPrice()
			{
				owner.textBox_price.Format = "";
				// When the keyword follows the group price, the price box is disabled, and the
				// text shows the group's price instead of the keyword's.
				owner.textBox_price.Enabled = !isgrpprice;
				// The flag is tested first, so an already-known difference skips the database
				// query; the same pattern repeats in every Show method below.
				if (!ispriceDifferent && HasOtherValue("Price", price))
				{
					ispriceDifferent = true;
				}

				if (isgrpprice)
				{
					MGroup group = BGroup.GetGroupByID(owner.aDbkey, groupuuid);
					if (group != null)
					{
						// The group maximum is shown in angle brackets with two decimals, e.g. a
						// MaxPrice of 1.5 becomes "<1.50>". If no group is found for groupuuid,
						// the previous text stays.
						owner.textBox_price.Text = ispriceDifferent ? owner.iDifferent : "<" + group.MaxPrice.ToString("f2") + ">";
					}
				}
				else
				{
					owner.textBox_price.Text = ispriceDifferent ? owner.iDifferent : price;
				}
			}

			public void ShowVisitUrl()
			{
				if (!isvisitDifferent && HasOtherValue("VisitUrl", visiturl))
				{
					isvisitDifferent = true;
				}
				owner.textBox_destinationUrl.Text = isvisitDifferent ? owner.iDifferent : visiturl;
			}

			public void ShowMobileVisitUrl()
			{
				if (!ismobilevisitDifferent && HasOtherValue("MobileVisitUrl", mobilevisiturl))
				{
					ismobilevisitDifferent = true;
				}
				owner.textBox_MobileVisitUrl.Text = ismobilevisitDifferent ? owner.iDifferent : mobilevisiturl;
			}

			public void ShowStatus()
			{
				if (!isstatusDifferent && HasOtherValue("Status", status))
				{
					isstatusDifferent = true;
				}
				// The stored status code is turned into display text by StatusValue; only the
				// mixed case shows iDifferent.
				owner.label_status.Text = isstatusDifferent ? owner.iDifferent : RENNOTIA.Model.ModelService.GetValue.StatusValue(status);
			}

			public void ShowPause()
			{
				if (!ispauseDifferent && HasOtherValue("Pause", pause))
				{
					ispauseDifferent = true;
				}
				// Pause has two ordinary choices, so a third item means the "different" entry is
				// present.
				SyncDifferentItem(owner.comboBox_pause, ispauseDifferent, 2);
				owner.comboBox_pause.Text = ispauseDifferent ? owner.iDifferent : RENNOTIA.Bll.ModelService.KeywordValue.PauseValue(pause);
			}

			public void ShowMatchType()
			{
				if (!ismatchDifferent && HasOtherValue("MatchType", matchType))
				{
					ismatchDifferent = true;
				}
				// The match type list size comes from owner.matchTypeCount instead of a fixed
				// number.
				SyncDifferentItem(owner.comboBox_matchType, ismatchDifferent, owner.matchTypeCount);
				owner.comboBox_matchType.Text = ismatchDifferent ? owner.iDifferent : RENNOTIA.Bll.ModelService.KeywordValue.MatchTypeValue(matchType);
			}

			public void ShowCpcQuality()
			{
				if (!isqualityDifferent && HasOtherValue("CpcQuality", cpcQuality))
				{
					isqualityDifferent = true;
				}
				// A mixed quality is shown as text in the label and the picture box is hidden; a
				// single quality is shown as an image and the label is hidden. Exactly one of the
				// two stays visible.
				if (isqualityDifferent)
				{
					owner.label_cpcQuality.Text = owner.iDifferent;
					owner.label_cpcQuality.Visible = true;
					owner.pbCpcQuality.Visible = false;
					return;
				}
				owner.pbCpcQuality.Image = owner.GetQualityImage(cpcQuality);
				owner.pbCpcQuality.Visible = true;
				owner.label_cpcQuality.Visible = false;
			}

			public void ShowCpcMobileQuality()
			{
				if (!ismbqualityDifferent && HasOtherValue("CpcMobileQuality", cpcMbQuality))
				{
					ismbqualityDifferent = true;
				}
				// Same label-or-image switch as ShowCpcQuality, applied to the mobile quality
				// controls.
				if (ismbqualityDifferent)
				{
					owner.label_CpcMBQuality.Text = owner.iDifferent;
					owner.label_CpcMBQuality.Visible = true;
					owner.pbCpcMBQuality.Visible = false;
					return;
				}
				owner.pbCpcMBQuality.Image = owner.GetQualityImage(cpcMbQuality);
				owner.pbCpcMBQuality.Visible = true;
				owner.label_CpcMBQuality.Visible = false;
			}
		}
		
        /// <summary>
        /// Computes every flag into locals first and touches no control until the final
        /// BeginInvoke. Because BeginInvoke returns without waiting, the local function captures
        /// the flags and applies them on the UI thread. The string from CallContext() picks which
        /// rule set applies.
        /// </summary>
        private void UpdateButtonState()
        {
            bool aDel = false;
            bool aSelectAll = false;
            bool aCopy = false;
            bool aCut = false;
            bool aRecover = false;
            bool aPaste = false;
            
            lock (btnState)
            {
                EditorPermissionEnum perm = BPermission.KeywordListPermission;

                switch (CallContext())
                {
                    case "DomainName":
                        if (perm == EditorPermissionEnum.Editor && SelectedRowIDsMap.Count > 0)
                        {
                            aCopy = true;
                        }
                        // In this context, aSelectAll is true only when every grid row is
                        // selected.
                        aSelectAll = SelectedRowIDsMap.Count == dataGridView_keyword.Rows.Count;
                        break;
                    case "KeywordName":
                    {

                        bool notAllOffline = false;
                        bool notAllStop = false;
                        bool allPause = true;
                        bool allUnPause = true;
                        // IsAllCpc is false as soon as one selected keyword is not tagged Cpc; it
                        // later blocks pasting a name or a status.
                        bool IsAllCpc = true;

                        if (SelectedRowIDsMap.Count > 0)
                        {
                            bool allDelete = true;
                            bool allNormal = true;

                            // Every key in SelectedRowIDsMap must exist in
                            // BKeyWord.mKeywordDictionary, because the indexer is used without a
                            // check.
                            foreach (string id in SelectedRowIDsMap.Keys)
                            {
                                RENNOTIA.Model.KeywordAndLogInfoModel keyword = BKeyWord.mKeywordDictionary[id];
                                if (keyword.Tag != MelrorixEnum.OnlineType.Cpc)
                                {
                                    IsAllCpc = false;
                                }
                                if (keyword.Status != MelrorixEnum.ObjectStatusType.Deleted)
                                {
                                    allDelete = false;
                                    // One keyword that is not deleted is enough to set aSelectAll.
                                    aSelectAll = true;
                                }
                                if (keyword.Status != MelrorixEnum.ObjectStatusType.Normal)
                                {
                                    allNormal = false;
                                    aCopy = false;
                                }
                                // Delete, cut, pause state and the stop/offline flags are gathered
                                // only for editors. Without editor rights, allPause and allUnPause
                                // stay true, so both pause buttons end up hidden.
                                if (perm == EditorPermissionEnum.Editor)
                                {
                                    // ML keywords can be deleted only while Normal or Stop;
                                    // keywords with any other tag can be deleted in any status.
                                    if (keyword.Tag == MelrorixEnum.OnlineType.ML)
                                    {
                                        if (keyword.Status == MelrorixEnum.ObjectStatusType.Normal
                                            || keyword.Status == MelrorixEnum.ObjectStatusType.Stop)
                                        {
                                            aDel = true;
                                        }
                                    }
                                    else
                                    {
                                        aDel = true;
                                    }
                                    aCut = true;

                                    // Pause == 0 counts as not paused. With one paused and one
                                    // unpaused keyword, both allPause and allUnPause become false,
                                    // so both buttons are shown.
                                    if (keyword.Pause == 0)
                                    {
                                        allPause = false;
                                    }
                                    else
                                    {
                                        allUnPause = false;
                                    }

                                    if (keyword.Status != MelrorixEnum.ObjectStatusType.Offline)
                                    {
                                        notAllOffline = true;
                                    }
                                    if (keyword.Status != MelrorixEnum.ObjectStatusType.Stop)
                                    {
                                        notAllStop = true;
                                    }
                                }
                            }
                            // A selection made only of deleted keywords offers no delete, whatever
                            // the loop set.
                            if (allDelete)
                            {
                                aDel = false;
                            }

                            if (perm == EditorPermissionEnum.Editor)
                            {
                                if (allNormal && SelectedRowIDsMap.Count > 0)
                                {
                                    aCut = true;
                                }

                                if (!allNormal && SelectedRowIDsMap.Count > 0)
                                {
                                    aRecover = true;
                                }
                            }

                            if (!allDelete && CopyCache.CopyType == CopyType.Copy
                                && CopyCache.CopyValue is List<string>)
                            {
                                List<string> strL = CopyCache.CopyValue as List<string>;
                                // Pasting needs a copied list of strings that is not empty and
                                // that IsPlacePaste accepts for a copy of the selection map, so
                                // the check cannot change the live selection.
                                if (strL.Count > 0 && IsPlacePaste(strL, SelectedRowIDsMap.Clone() as Hashtable))
                                {
                                    // If the first copied entry is the name or the status, pasting
                                    // is allowed only when every selected keyword is tagged Cpc;
                                    // the empty branch leaves aPaste false.
                                    if ((strL[0].Equals("ManageView.Name")
                                         || strL[0].Equals("Status")
                                        ) && !IsAllCpc
                                        )
                                    {
                                    }
                                    else
                                    {
                                        aPaste = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With nothing selected, the last clicked row decides: an ML keyword
                            // there sets notAllStop. With no clicked row, both offline and stop
                            // flags are set.
                            if (null != KeywordClickRowCache)
                            {
                                RENNOTIA.Model.KeywordAndLogInfoModel keyword =
                                    BKeyWord.GetKeyword(aDbkey,
                                                        (string)
                                                        KeywordClickRowCache[DataColumnName.Keywordid].Value);
                                if (keyword.Tag == MelrorixEnum.OnlineType.ML)
                                {
                                    notAllStop = true;
                                }
                            }
                            else
                            {
                                notAllOffline = true;
                                notAllStop = true;
                            }                           
                        }

                        // The complete button is hidden when nothing is paused, and the pause
                        // button when everything is paused. With an empty selection both flags
                        // stay true, so both are hidden.
                        button_complete.Visible = !allUnPause;
                        button_pause.Visible = !allPause;

                        // The buttons need some keyword that is not stopped. With no editor rights
                        // the loop never sets notAllStop, so both stay disabled.
                        button_complete.Enabled = notAllStop && !allUnPause;
                        button_pause.Enabled = notAllStop && !allPause;

                        // Select-all is also offered whenever only part of the grid is selected.
                        if (SelectedRowIDsMap.Count > 0)
                        {
                            if (SelectedRowIDsMap.Count != dataGridView_keyword.Rows.Count)
                            {
                                aSelectAll = true;
                            }
                        }
                        break;
                    }
                    case "Status":
                        if (SelectedRowIDsMap.Count > 0)
                        {
                            if (perm == EditorPermissionEnum.Editor)
                            {
                                // The first deleted keyword found turns on both delete and recover
                                // and ends the scan.
                                foreach (string id in SelectedRowIDsMap.Keys)
                                {
                                    RENNOTIA.Model.KeywordAndLogInfoModel keyword = BKeyWord.mKeywordDictionary[id];
                                    if (keyword.Status == MelrorixEnum.ObjectStatusType.Deleted)
                                    {
                                        aDel = true;
                                        aRecover = true;
                                        break;
                                    }
                                }
                            }

                            if (SelectedRowIDsMap.Count != dataGridView_keyword.Rows.Count)
                            {
                                aSelectAll = true;
                            }
                        }
                        break;
                    default:
                    {

                        // Selection rules for every other context: any row that is not deleted
                        // allows delete and cut, while an all-deleted selection allows only
                        // recover.
                        if (SelectedRowIDsMap.Count > 0)
                        {
                            if (SelectedRowIDsMap.Count != dataGridView_keyword.Rows.Count)
                            {
                                aSelectAll = true;
                            }
                            if (perm == EditorPermissionEnum.Editor)
                            {
                                bool isAllDeleted = true;
                                foreach (string id in SelectedRowIDsMap.Keys)
                                {
                                    RENNOTIA.Model.KeywordAndLogInfoModel keyword = BKeyWord.mKeywordDictionary[id];
                                    if (keyword.Status != MelrorixEnum.ObjectStatusType.Deleted)
                                    {
                                        isAllDeleted = false;
                                    }
                                    if (keyword.Status != MelrorixEnum.ObjectStatusType.Normal)
                                    {
                                        aCopy = false;
                                    }
                                }
                                if (!isAllDeleted)
                                {
                                    aDel = true;
                                    aCut = true;
                                }
                                else
                                {
                                    aRecover = true;
                                }

                                // Paste is offered only when the copy cache holds a plain string
                                // equal to the keyword ID or keyword column name.
                                if (CopyCache.CopyType == CopyType.Copy
                                    && CopyCache.CopyValue is String)
                                {

                                    string value = CopyCache.CopyValue as string;
                                    if (value.Equals(DataColumnName.Keywordid)
                                        || value.Equals(DataColumnName.Keyword))
                                    {
                                        aPaste = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With an empty selection, editors still get paste under the same
                            // copy-cache rule, and aSelectAll is set.
                            if (perm == EditorPermissionEnum.Editor)
                            {
                                if (CopyCache.CopyType == CopyType.Copy
                                    && CopyCache.CopyValue is String)
                                {

                                    string value = CopyCache.CopyValue as string;
                                    if (value.Equals(DataColumnName.Keywordid)
                                        || value.Equals(DataColumnName.Keyword))
                                    {
                                        aPaste = true;
                                    }
                                }
                                aSelectAll = true;
                            }
                        }

                        break;
                    }
                }
            }
            void function()
            {
                // The add item is always shown; the other items follow the flags computed above.
                TSMI_Add.Visible = true;
                //全选
                TSMI_All.Visible = !aSelectAll;
                //复制
                TSMI_Copy.Visible = aCopy;
                //剪切
                TSMI_Cut.Visible = aCut;
                //粘贴
                TSMI_Paste.Visible = aPaste;
                //删除
                TSMI_Del.Visible = aDel;
                button_delete.Enabled = aDel;
                //还原
                TSMI_Recover.Visible = aRecover;
                button_restore.Enabled = aRecover;

                // The error message panel is refreshed on the UI thread after each button update.
                myErrorMessagecs_content.RefreshErrorMessage();
            }
            this.BeginInvoke((MethodInvoker) function);
        }

        /// <summary>
        /// 更新推广组的时间
        /// </summary>
        /// <param name="groupUuidSet"></param>
        void updateGroupAssistwordUpdateTime(System.Collections.Generic.HashSet<string> groupUuidSet)
        {
            SGThreadPool.ThreadPoolManage.InThreadPool(delegate
            {
                // The account uuid is also read when the work runs, from BAccount.CurrentAccount
                // at that moment.
                MyApplication.C_Account.NodesGroupUpdate(aDbkey, BAccount.CurrentAccount.Accountuuid, new List<string>(groupUuidSet));
            });
        }
	}
}
