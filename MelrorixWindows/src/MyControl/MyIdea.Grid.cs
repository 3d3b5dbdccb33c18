/*
 * Fills a DataGridView in virtual mode on demand: each row index maps to a uuid in
 * BIdea.ideaIndexList, and the row's data comes from the shared BIdea.bindingDataKey cache or from
 * a one-uuid GetTableALL query. Vertical scrolling preloads the cache a page ahead, and updates
 * write through BIdea and then remove stale cache entries on the UI thread so the next repaint
 * queries them again. Header clicks rebuild sqlSorts and fire runWorkerAsyncTimer to reload. The
 * rest handles clicks on cell images, the context-menu row, the edit panel layout and inserting
 * wildcard braces.
 */
using Melrorix.MyControl;
using Melrorix.Present.ViewInterface;
using Melrorix.Windows.MyClass;
using RENNOTIA.API;
using RENNOTIA.API.Melrorix;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web;
using System.Windows.Forms;

namespace Melrorix.Windows.MyControl
{
	public partial class MyIdea : UserControl, IIdeaListView, Present.IIdeaUpdateView
	{
        /// <summary>
        /// Raised for every cell the grid paints, so the cache lookup runs once per cell. A uuid
        /// missing from bindingDataKey costs one query, and the result is cached for the row's
        /// other cells.
        /// </summary>
        private void myDGV_idea_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			// The grid can ask for a row index that no longer exists. The row is changed only
			// after the event returns, through BeginInvoke, and only if the index has come back
			// into range. It is then hidden unless it is row 0 and other rows exist; for example,
			// row 0 with RowCount 1 is hidden.
			if (e.RowIndex >= myDGV_idea.RowCount)
			{
				myDGV_idea.BeginInvoke(new MyDelegate(delegate
				{
					if (e.RowIndex < myDGV_idea.RowCount)
					{
						myDGV_idea.Rows[e.RowIndex].Visible = ((e.RowIndex == 0) ? (myDGV_idea.RowCount > 1) : false);
					}
				}));
				return;
			}
			// The index list can be shorter than the grid's row count, and such rows are left
			// without a value.
			if (e.RowIndex > BIdea.ideaIndexList.Count - 1)
			{
				return;
			}
			string ideaIndex = BIdea.ideaIndexList[e.RowIndex];
			DataRow drv = null;
			if (BIdea.bindingDataKey.ContainsKey(ideaIndex))
			{
				drv = BIdea.bindingDataKey[ideaIndex];
			}
			else
			{
				DataTable tempDt = BIdea.GetTableALL(aDbkey, null, new string[]
				{
					ideaIndex
				});
				if (tempDt != null && tempDt.Rows.Count > 0)
				{
					drv = tempDt.Rows[0];
				}
				// ideaIndex is not in the cache here, so Remove returns false and the row is added
				// under ideaIndex. That row may be null when the query found nothing, and a null
				// entry shows as blank cells without another query.
				if (!BIdea.bindingDataKey.Remove(ideaIndex))
				{
					BIdea.bindingDataKey.Add(ideaIndex, drv);
				}
				else
				{
					BIdea.bindingDataKey[drv["Ideauuid"].ToString()] = drv;
				}
			}
			// The column's DataPropertyName names the DataRow column. A name that is not in the
			// table leaves the cell value unset.
			string colKey = myDGV_idea.Columns[e.ColumnIndex].DataPropertyName;
			if (drv != null && drv.Table.Columns.Contains(colKey))
			{
				e.Value = drv[colKey].ToString();
				if (myDGV_idea[e.ColumnIndex, e.RowIndex] is MyDataGridViewTextAndImageCell)
				{
					switch (colKey)
					{
					case "Status":
						((MyDataGridViewTextAndImageCell)myDGV_idea[e.ColumnIndex, e.RowIndex]).ShowImage = (MyConvert.ToInt(e.Value) == (int)MelrorixEnum.StatusAll.IdeaAuditFailed);
						break;
					case "ShIdeaStatus":
						((MyDataGridViewTextAndImageCell)myDGV_idea[e.ColumnIndex, e.RowIndex]).ShowImage = (string.Empty != e.Value.ToString());
						break;
					case "MobileVisitUrl":
					case "MobileShowUrl":
					case "VisitUrl":
					case "ShowUrl":
					case "Description1":
					case "Description2":
					case "Title":
						((MyDataGridViewTextAndImageCell)myDGV_idea[e.ColumnIndex, e.RowIndex]).ShowImage = (selectedUuids != null && selectedUuids.Count == 1 && myDGV_idea[e.ColumnIndex, e.RowIndex].Selected);
						break;
					}
				}
				else
				{
					MyDataGridViewImageDropDownCell ddlcell = myDGV_idea[e.ColumnIndex, e.RowIndex] as MyDataGridViewImageDropDownCell;
					if (ddlcell != null)
					{
						if (colKey != null)
						{
							// Among dropdown cells, only the Pause column shows an image, under
							// the same single-selection rule.
							if (colKey == "Pause")
							{
								ddlcell.ShowImage = (selectedUuids != null && selectedUuids.Count == 1 && myDGV_idea[e.ColumnIndex, e.RowIndex].Selected);
							}
						}
					}
				}
			}
			if (drv != null)
			{
				// The online type in Tag picks the font style, and the font is set on the whole
				// row each time one of its cells is requested.
				RENNOTIA.Model.MelrorixEnum.OnlineType Tag = (RENNOTIA.Model.MelrorixEnum.OnlineType)MyConvert.ToInt(drv["Tag"]);
                myDGV_idea.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(@"宋体", 12f, Common.GetTreeViewFontStyle(Tag), GraphicsUnit.Pixel); 
			}
		}
		private void myDGV_idea_Scroll(object sender, ScrollEventArgs e)
		{
			// Horizontal scrolling needs no new rows.
			if (e.ScrollOrientation != ScrollOrientation.VerticalScroll)
			{
				return;
			}
			try
			{
				int getDataCount = 50;
				// Preloads at most 50 uuids from the new first row, clamped to the list end. For
				// example, NewValue 980 with 1000 uuids gives endIndex 1000 and a 20-row query.
				int endIndex = (e.NewValue + getDataCount > BIdea.ideaIndexList.Count) ? BIdea.ideaIndexList.Count : ((e.NewValue + getDataCount));
				List<string> pageUuids = new List<string>();
				for (int i = e.NewValue; i < endIndex; i++)
				{
					pageUuids.Add(BIdea.ideaIndexList[i]);
				}
				DataTable tempDt = BIdea.GetTableALL(aDbkey, null, pageUuids.ToArray());
				foreach (DataRow row in tempDt.Rows)
				{
					// Whether the uuid was cached or not, the cache ends up holding the freshly
					// queried row for it.
					if (!BIdea.bindingDataKey.Remove(row["Ideauuid"].ToString()))
					{
						BIdea.bindingDataKey.Add(row["Ideauuid"].ToString(), row);
					}
					else
					{
						BIdea.bindingDataKey[row["Ideauuid"].ToString()] = row;
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are only logged, and CellValueNeeded still loads any uncached rows one
				// at a time.
				MyLog.Windows.Print.Error("myDGV_ideas_Scroll", ex);
			}
		}
		/// <summary>
		/// Writes the edited ideas, optionally runs validation on repeat tags, refreshes the
		/// account's group nodes, and then drops the affected cache rows so the grid requeries them
		/// when it repaints. An empty or null list does nothing.
		/// </summary>
		private void UpdateIdeaData(string[] uuids, List<MIdea> updates, List<string> groupuuids, List<string> aRepTags, List<string> bRepTags, params EValidationcolumn[] columns)
		{
			if (updates == null || updates.Count == 0)
			{
				return;
			}
			bool isNeedDV = true;
			// Validation runs only when repeat tags are given. A null list counts as empty.
			if ((aRepTags == null || aRepTags.Count == 0) && (bRepTags == null || bRepTags.Count == 0))
			{
				isNeedDV = false;
			}
			// Captured before the update so the large-update path can restore the scroll position
			// afterwards.
			int CurrentRowIndex = myDGV_idea.FirstDisplayedScrollingRowIndex;
			// More than MaxCountShowMessage updates run inside the progress dialog, which reports
			// progress through InsertAsyncCallback. Smaller batches run directly on the calling
			// thread with no callback.
			if (updates.Count > MaxCountShowMessage)
			{
				iShowStateProgress = new ShowStateProgress("数据更新中...", delegate
				{
					BIdea.Update(aDbkey, updates, InsertAsyncCallback);
					if (isNeedDV)
					{
						// A null tag list is passed as an empty array.
						BIdea.DataValidation(aDbkey, groupuuids.ToArray(), (aRepTags ?? new List<string>()).ToArray(), (bRepTags ?? new List<string>()).ToArray(), columns);
					}
					// Grid properties are set only through BeginInvoke on the control's thread,
					// because this delegate runs inside the progress dialog's work.
					this.BeginInvoke(new MyDelegate(() =>
					{
						myDGV_idea.FirstDisplayedScrollingRowIndex = CurrentRowIndex;
					}));
					MyApplication.C_Account.NodesGroupUpdate(aDbkey, BAccount.CurrentAccount.Accountuuid, groupuuids);
					this.BeginInvoke(new MyControlDelegate.DisplayHandler(() =>
					{
						if (isNeedDV)
						{
							// After validation, every idea that shares a repeat tag is removed
							// from the cache, not only the updated uuids, so their rows are read
							// again.
							List<string> sameTagUuids = new List<string>();
							if (aRepTags != null)
							{
								// bRepTags is appended into the caller's aRepTags list so that one
								// lookup covers both.
								if (bRepTags != null)
									aRepTags.AddRange(bRepTags);
								sameTagUuids = BIdea.GetIdeaUuidsByRepeatTags(aDbkey, aRepTags.ToArray());
							}
							else if (bRepTags != null)
							{
								sameTagUuids = BIdea.GetIdeaUuidsByRepeatTags(aDbkey, bRepTags.ToArray());
							}
							// The lock on the dictionary serializes this eviction with other code
							// that locks the cache.
							lock (BIdea.bindingDataKey)
							{
								foreach (string ideaIndex in sameTagUuids)
								{
									BIdea.bindingDataKey.Remove(ideaIndex);
								}
							}
						}
						else
						{
							lock (BIdea.bindingDataKey)
							{
								foreach (string uuid in uuids)
								{
									BIdea.bindingDataKey.Remove(uuid);
								}
							}
						}
						// The repaint raises CellValueNeeded for visible rows, which queries each
						// evicted uuid again.
						myDGV_idea.Refresh();
					}));
				});
				// Blocks until the dialog closes, so the button and tab updates below run only
				// after the update work.
				iShowStateProgress.ShowDialog();
			}
			else
			{
				// A small batch writes synchronously without progress reporting. The eviction
				// below is still queued with BeginInvoke and runs after this method returns.
				BIdea.Update(aDbkey, updates, null);
				if (isNeedDV)
				{
					BIdea.DataValidation(aDbkey, groupuuids.ToArray(), (aRepTags ?? new List<string>()).ToArray(), (bRepTags ?? new List<string>()).ToArray(), columns);
				}
				MyApplication.C_Account.NodesGroupUpdate(aDbkey, BAccount.CurrentAccount.Accountuuid, groupuuids);
				this.BeginInvoke(new MyControlDelegate.DisplayHandler(() =>
				{
					if (isNeedDV)
					{
						List<string> sameTagUuids = new List<string>();
						if (aRepTags != null)
						{
							if (bRepTags != null)
								aRepTags.AddRange(bRepTags);
							sameTagUuids = BIdea.GetIdeaUuidsByRepeatTags(aDbkey, aRepTags.ToArray());
						}
						else if (bRepTags != null)
						{
							sameTagUuids = BIdea.GetIdeaUuidsByRepeatTags(aDbkey, bRepTags.ToArray());
						}
						lock (BIdea.bindingDataKey)
						{
							foreach (string ideaIndex in sameTagUuids)
							{
								BIdea.bindingDataKey.Remove(ideaIndex);
							}
						}
					}
					else
					{
						lock (BIdea.bindingDataKey)
						{
							foreach (string uuid in uuids)
							{
								BIdea.bindingDataKey.Remove(uuid);
							}
						}
					}
					myDGV_idea.Refresh();
				}), new object[0]);
			}
			UpdateButtonState();
			UpdateTabErrorInfo();
		}
		/// <summary>
		/// Used only by the progress-dialog path, where iShowStateProgress is set. AsyncState
		/// carries the current and total counts, which are formatted into aUpdateMess.
		/// </summary>
		private void InsertAsyncCallback(IAsyncResult result)
		{
			UpdateAsyncCallbackEvnetResult aCallResult = (UpdateAsyncCallbackEvnetResult)result.AsyncState;
			iShowStateProgress.ReportProgress(0, string.Format(aUpdateMess, aCallResult.CurrentNumber, aCallResult.Totality));
		}
		private void myDGV_idea_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A single direction is shared by all columns and flips on every header click, even
			// when the user moves to another column. For example, Desc becomes Asc.
			tempOrder = ((tempOrder == Order.Desc) ? Order.Asc : Order.Desc);
			sqlSorts.Clear();
			switch (myDGV_idea.Columns[e.ColumnIndex].DataPropertyName)
			{
			case "Tag":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.Tag.ToString(),
					Order = tempOrder
				});
				break;
			case "LocalState":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.LocalState.ToString(),
					Order = tempOrder
				});
				break;
			case "Status":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.Status.ToString(),
					Order = tempOrder
				});
				break;
			case "Pause":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.Pause.ToString(),
					Order = tempOrder
				});
				break;
			case "Title":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.Title.ToString(),
					Order = tempOrder
				});
				break;
			case "Description1":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.Description1.ToString(),
					Order = tempOrder
				});
				break;
			case "Description2":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.Description2.ToString(),
					Order = tempOrder
				});
				break;
			case "VisitUrl":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.VisitUrl.ToString(),
					Order = tempOrder
				});
				break;
			case "ShowUrl":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.ShowUrl.ToString(),
					Order = tempOrder
				});
				break;
			case "MobileVisitUrl":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.MobileVisitUrl.ToString(),
					Order = tempOrder
				});
				break;
			case "MobileShowUrl":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.MobileShowUrl.ToString(),
					Order = tempOrder
				});
				break;
			// The RCost, RClick, RImpression, RCpc and RCtr display columns sort by the Cost,
			// Click, Impression, Cpc and Ctr columns.
			case "RCost":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.Cost.ToString(),
					Order = tempOrder
				});
				break;
			case "RClick":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.Click.ToString(),
					Order = tempOrder
				});
				break;
			case "RImpression":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.Impression.ToString(),
					Order = tempOrder
				});
				break;
			case "RCpc":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.Cpc.ToString(),
					Order = tempOrder
				});
				break;
			case "RCtr":
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.Ctr.ToString(),
					Order = tempOrder
				});
				break;
			// Any other column sorts by group and then by plan, both in the current direction.
			default:
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.Groupuuid.ToString(),
					Order = tempOrder
				});
				sqlSorts.Add(new SqlSort
				{
                    ColumnName = EIdea.Planuuid.ToString(),
					Order = tempOrder
				});
				break;
			}
			// Due time 0 with period -1 fires the timer once at once, and the reload it runs uses
			// the new sqlSorts.
			runWorkerAsyncTimer.Change(0, -1);
		}
		private void myDGV_idea_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Any grid data error triggers a full reload.
			Loading();
		}
		private void myDGV_idea_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Clicking a different cell while one is being edited restores the display of the
			// edited cell first.
			if (myDGV_idea.IsCurrentCellInEditMode && (e.ColumnIndex != myDGV_idea.CurrentCell.ColumnIndex || e.RowIndex != myDGV_idea.CurrentCell.RowIndex))
			{
				recoverDispalyAfterEdit();
			}
			if (e.Button == MouseButtons.Right)
			{
				// The right-clicked row is kept for context-menu actions such as aGoto_Click, and
				// UpdateButtonState refreshes the buttons for that row.
				rightClickRowIndex = e.RowIndex;
				UpdateButtonState();
			}
			if (e.Button == MouseButtons.Left && (ModifierKeys & Keys.Shift) == Keys.Shift)
			{
				MultiSelected = true;
			}
		}
		private void linkLabel_mobile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkLabel linkLable = (LinkLabel)sender;
			// The link's Tag holds the grid row index of its idea.
			int ideaRowIndex = MyTools.MyToInt32(linkLable.Tag);
			SelectIdeaViewHtml(ideaRowIndex);
		}
		private void linkLabel_mobile_LinkEnter(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkLabel linkLable = (LinkLabel)sender;
			int ideaRowIndex = MyTools.MyToInt32(linkLable.Tag);
			SelectIdeaViewHtml(ideaRowIndex);
		}
		/// <summary>
		/// Lays out the edit panel from right to left. Word-count labels sit 15px left of
		/// label_jiange, wildcard buttons 5px left of the counts, and text boxes fill the rest of
		/// each line. The visit and show URL lines are split in two: with lbTitleWordCount at X 600
		/// and lbVisitUrl at X 10 and width 60, space = (600 - 5 - 10 - 60) / 2 = 262, so
		/// label_ShowURL starts at 332.
		/// </summary>
		private void panel_edit_Resize(object sender, EventArgs e)
		{
			lbTitleWordCount.Location = new Point(label_jiange.Location.X - 15 - this.lbTitleWordCount.Size.Width, lbTitle.Location.Y + (lbTitle.Size.Height - lbTitleWordCount.Size.Height) / 2);
			lbIdeaDes1WordCount.Location = new Point(lbTitleWordCount.Location.X, lbDes1.Location.Y + (lbDes1.Size.Height - this.lbIdeaDes1WordCount.Size.Height) / 2);
			lbIdeaDes2WordCount.Location = new Point(lbTitleWordCount.Location.X, lbDes2.Location.Y + (lbDes2.Size.Height - lbIdeaDes2WordCount.Size.Height) / 2);
			btTitleWildcard.Height = tbTitle.Height;
			btTitleWildcard.Location = new Point(lbTitleWordCount.Location.X - 5 - btTitleWildcard.Width, lbTitle.Location.Y);
			btDes1Wildcard.Height = tbDes1.Height;
			btDes1Wildcard.Location = new Point(lbIdeaDes1WordCount.Location.X - 5 - btDes1Wildcard.Width, lbDes1.Location.Y);
			btDes2Wildcard.Height = tbDes2.Height;
			btDes2Wildcard.Location = new Point(lbIdeaDes2WordCount.Location.X - 5 - btDes2Wildcard.Width, lbDes2.Location.Y);
			tbTitle.Width = btTitleWildcard.Location.X - 5 - lbTitle.Location.X - lbTitle.Width;
			tbTitle.Location = new Point(lbTitle.Location.X + lbTitle.Width, lbTitle.Location.Y);
			tbDes1.Width = btDes1Wildcard.Location.X - 5 - lbDes1.Location.X - lbDes1.Width;
			tbDes1.Location = new Point(lbDes1.Location.X + lbDes1.Width, lbDes1.Location.Y);
			tbDes2.Width = btDes2Wildcard.Location.X - 5 - lbDes2.Location.X - lbDes2.Width;
			tbDes2.Location = new Point(lbDes2.Location.X + lbDes2.Width, lbDes2.Location.Y);
			int space = (lbTitleWordCount.Location.X - 5 - lbVisitUrl.Location.X - this.lbVisitUrl.Width) / 2;
			this.label_ShowURL.Location = new Point(lbVisitUrl.Location.X + lbVisitUrl.Width + space, lbVisitUrl.Location.Y);
			lbShowURLWordCount.Location = new Point(lbTitleWordCount.Location.X, label_ShowURL.Location.Y + (label_ShowURL.Size.Height - lbShowURLWordCount.Size.Height) / 2);
			tbShowUrl.Width = lbShowURLWordCount.Location.X - 5 - label_ShowURL.Location.X - label_ShowURL.Width;
			tbShowUrl.Location = new Point(label_ShowURL.Location.X + label_ShowURL.Width, label_ShowURL.Location.Y);
			label_MovisitShowUrl.Location = new Point(lbMobileVisitUrl.Location.X + lbMobileVisitUrl.Width + space, lbMobileVisitUrl.Location.Y);
			lbMobileShowURLWordCount.Location = new Point(lbTitleWordCount.Location.X, label_MovisitShowUrl.Location.Y + (label_MovisitShowUrl.Size.Height - lbMobileShowURLWordCount.Size.Height) / 2);
			tbMobileShowUrl.Width = (lbMobileShowURLWordCount.Location.X - 5 - label_MovisitShowUrl.Location.X - label_MovisitShowUrl.Width);
			tbMobileShowUrl.Location = new Point(label_MovisitShowUrl.Location.X + label_MovisitShowUrl.Width, label_MovisitShowUrl.Location.Y);
			// The visit URL box fills the left half, less 15px and its count label, which is
			// placed 5px to its right.
			tbVisitUrl.Width = space - 15 - lbVisitURLWordCount.Width;
			this.lbVisitURLWordCount.Location = new Point(lbVisitUrl.Location.X + lbVisitUrl.Width + tbVisitUrl.Width + 5, lbVisitUrl.Location.Y + (lbVisitUrl.Height - lbVisitURLWordCount.Height) / 2);
			tbVisitUrl.Location = new Point(lbVisitUrl.Location.X + lbVisitUrl.Width, lbVisitUrl.Location.Y);
			tbMobileVisitUrl.Width = space - 15 - lbMobileVisitURLWordCount.Width;
			lbMobileVisitURLWordCount.Location = new Point(lbMobileVisitUrl.Location.X + lbMobileVisitUrl.Width + tbMobileVisitUrl.Width + 5, lbMobileVisitUrl.Location.Y + (lbMobileVisitUrl.Height - lbMobileVisitURLWordCount.Height) / 2);
			tbMobileVisitUrl.Location = new Point(lbMobileVisitUrl.Location.X + lbMobileVisitUrl.Width, lbMobileVisitUrl.Location.Y);
		}
		private void OnWildcardButton_Click(object sender, EventArgs e)
		{
			MyButton button = sender as MyButton;
			if (button != null)
			{
				// If the box mapped to this button is the one being edited, the braces are
				// inserted at the caret. For example, "ab" with the caret at 1 becomes "a{}b" with
				// the caret at 2, between the braces.
				if (curEditingTextbox != null && textboxWildcardMapping[button].Name == curEditingTextbox.Name)
				{
					int pos = textboxWildcardMapping[button].SelectionStart;
					// preText is the text after the caret, not before it.
					string preText = textboxWildcardMapping[button].Text.Substring(pos);
					textboxWildcardMapping[button].Text = (textboxWildcardMapping[button].Text.Substring(0, textboxWildcardMapping[button].SelectionStart) + "{}" + preText);
					textboxWildcardMapping[button].Select(pos + 1, 0);
				}
				else
				{
					TextBox textBox = textboxWildcardMapping[button];
					// Otherwise the braces are appended, and the caret goes between them at Length
					// - 1.
					textBox.Text += "{}";
					textboxWildcardMapping[button].Select(textboxWildcardMapping[button].Text.Length - 1, 0);
				}
				textboxWildcardMapping[button].Focus();
			}
		}
		private void myDGV_idea_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}
			// An action runs only when the click lands inside the cell's image. The image
			// rectangle and the mouse position converted to grid coordinates are compared.
			if (myDGV_idea[e.ColumnIndex, e.RowIndex] is MyDataGridViewTextAndImageCell)
			{
				MyDataGridViewTextAndImageCell cell = myDGV_idea[e.ColumnIndex, e.RowIndex] as MyDataGridViewTextAndImageCell;
				if (cell != null && cell.Image != null)
				{
					Point imageLocation = cell.ImageLocation;
					Rectangle cellImageRect = new Rectangle(imageLocation, cell.Image.Size);
					Point mouseLocation = this.myDGV_idea.PointToClient(Control.MousePosition);
					if (cellImageRect.Contains(mouseLocation))
					{
						string ideaUuid = BIdea.ideaIndexList[e.RowIndex];
						string columnName = myDGV_idea.Columns[e.ColumnIndex].Name;
						if (columnName != null)
						{
							if (columnName == "C_ShadowIdea")
							{
								// The shadow idea fields are read from the cached row, so the uuid
								// must already be in bindingDataKey.
								MyShadowIdeaView view = new MyShadowIdeaView(cell.FormattedValue.ToString(), BIdea.bindingDataKey[ideaUuid]["ShIdeaTitle"].ToString(), BIdea.bindingDataKey[ideaUuid]["ShIdeaDes1"].ToString(), BIdea.bindingDataKey[ideaUuid]["ShIdeaDes2"].ToString(), BIdea.bindingDataKey[ideaUuid]["ShIdeaVisitUrl"].ToString(), BIdea.bindingDataKey[ideaUuid]["ShIdeaShowUrl"].ToString(), BIdea.bindingDataKey[ideaUuid]["ShIdeaMobileVisitUrl"].ToString(), BIdea.bindingDataKey[ideaUuid]["ShIdeaMobileShowUrl"].ToString());
								view.ShowDialog();
								return;
							}
							// The status image opens a tip with the cached audit failure reason at
							// the mouse position.
							if (columnName == "C_Status")
							{
								MyTipDialog tipDia = new MyTipDialog("审核未通过", BIdea.bindingDataKey[ideaUuid]["AuditFailedReason"].ToString());
								tipDia.Show(Control.MousePosition);
								return;
							}
							switch (columnName)
							{
							case "C_MobileVisitUrl":
							case "C_MobileShowUrl":
							case "C_VisitUrl":
							case "C_ShowUrl":
							case "C_Title":
							case "C_Description1":
							case "C_Description2":
								// Clicking the edit image makes the cell current and starts
								// editing with its text selected.
								myDGV_idea.CurrentCell = cell;
								myDGV_idea.BeginEdit(true);
								return;
							}
						}
					}
				}
			}
			else
			{
				MyDataGridViewImageDropDownCell ddlcell = myDGV_idea[e.ColumnIndex, e.RowIndex] as MyDataGridViewImageDropDownCell;
				if (ddlcell != null && ddlcell.Image != null)
				{
					Point imageLocation = ddlcell.ImageLocation;
					Rectangle cellImageRect = new Rectangle(imageLocation, ddlcell.Image.Size);
					Point mouseLocation = this.myDGV_idea.PointToClient(Control.MousePosition);
					if (cellImageRect.Contains(mouseLocation))
					{
						string ideaUuid = BIdea.ideaIndexList[e.RowIndex];
						string columnName = myDGV_idea.Columns[e.ColumnIndex].Name;
						if (columnName != null)
						{
							// Among dropdown cells, only the Pause image starts editing.
							if (!(columnName == "C_Pause"))
							{
								return;
							}
							myDGV_idea.CurrentCell = ddlcell;
							myDGV_idea.BeginEdit(true);
							return;
						}
					}
				}
			}
		}
		private void aGoto_Click(object sender, EventArgs e)
		{
			// Uses the row recorded on the last right-click. Only when that uuid is cached is the
			// idea loaded and its plan and group expanded in the account tree.
			string key = BIdea.ideaIndexList[rightClickRowIndex];
			MIdea tempModel = null;
			if (BIdea.bindingDataKey.ContainsKey(key))
			{
				tempModel = BIdea.GetIdeaByID(aDbkey, key);
				MyApplication.C_Account.ExpandPlan(BAccount.CurrentAccount.Accountuuid, tempModel.Planuuid, tempModel.Groupuuid);
			}
		}
	}
}
