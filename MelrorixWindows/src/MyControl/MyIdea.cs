/*
 * A partial WinForms user control that edits ad ideas (MIdea records) both in the myDGV_idea grid
 * and in standalone text boxes, and previews the current texts as HTML in a web browser control.
 * The four URL updaters and UpdatePause each load the ideas named by selectedUuids through
 * BIdea.GetIdeaByIDs and change one field on every idea whose value differs. They then refresh
 * that idea's repeat tag, change flag, validation state and icon tag, and pass the changed ideas,
 * the touched group uuids and the old and new repeat tags to UpdateIdeaData. In the grid,
 * EditingControlShowing hooks each editing control and sets up the shared editTextBox for the
 * current column, while CellEndEdit, the box's Leave and Enter in textBox_KeyDown all route the
 * edit into textBox_Leave. The text handlers normalise input, cut it to the box's MaxLength,
 * update the counter labels and re-render the preview through SetIdeaViewHtml, using the template
 * last picked by SelectIdeaViewHtml.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RENNOTIA.Common;
using RENNOTIA.Model.Common;
using static RENNOTIA.Model.MelrorixEnum;
using System.Text.RegularExpressions;
using Melrorix.Language;
using Melrorix.MyControl;
using RENNOTIA.Model;
using Melrorix.Present;
using Melrorix.Present.ViewInterface;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Bll;
using System.Drawing;
using RENNOTIA.BizConst.Constants;


namespace Melrorix.Windows.MyControl
{
    public partial class MyIdea : UserControl, IIdeaListView, IIdeaUpdateView
    {
        /// <summary>
        /// Intercepts messages before the default handler; 0x14 is the Windows erase-background
        /// message.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Returning here keeps the message from base.WndProc, so the default erase never runs;
            // every other message still reaches the base handler.
            if (m.Msg == 0x14) // 禁掉清除背景消息
                return;
            base.WndProc(ref m);
        }     
        private void UpdateShowUrl(String showurl, TextBox aTextBox)
        {
            if (!String.IsNullOrEmpty(showurl) && !showurl.ToLower().StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !showurl.ToLower().StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
            {
                showurl = CpcConstants.HTTP_URL_PROTOCOL + showurl;
            }
            // The selection is copied to an array here and handed to UpdateIdeaData along with the
            // changed ideas.
            string[] selectUuidArray = selectedUuids.ToArray();
            List<MIdea> ideaList = BIdea.GetIdeaByIDs(aDbkey, selectedUuids);
            List<MIdea> updateList = new List<MIdea>();
            HashSet<string> groupUuids = new HashSet<string>();
            HashSet<string> currentRepeatTag = new HashSet<string>();
            HashSet<string> nextRepeatTag = new HashSet<string>();
            foreach (MIdea idea in ideaList)
            {
                // Only ideas whose show URL really differs are changed; when every selected idea
                // already has this value, updateList stays empty and UpdateIdeaData is still
                // called.
                if (showurl != idea.ShowUrl)
                {
                    idea.ShowUrl = showurl;
                    // The old repeat tag must be captured before GetIdeaRepeatTag overwrites it;
                    // UpdateIdeaData gets both the old and the new tag sets.
                    currentRepeatTag.Add(idea.RepeatTag.ToString());
                    // The repeat tag is computed from group uuid, title, both descriptions, show
                    // URL and visit URL, so a show URL edit can change it.
                    idea.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(idea.Groupuuid, idea.Title, idea.Description1, idea.Description2, idea.ShowUrl, idea.VisitUrl);
                    // Compared with the backup value, so setting the URL back to what it was
                    // before editing marks the column UnChanged again.
                    idea.ShowUrlTag = (idea.ShowUrl == idea.ShowUrlBackup) ? ColumnState.UnChanged : ColumnState.Changed;
                    idea.LocalState = ErrorCode.Succeed;
                    // Validate gets the idea with LocalState already reset to Succeed, plus the
                    // current account's domains, and its result replaces that state.
                    idea.LocalState = RENNOTIA.Bll.ModelService.IdeaValue.Validate(idea, BAccount.CurrentAccount.domains);
                    RENNOTIA.Bll.ModelService.IdeaValue.GetTag(idea);//图标
                    // Each group is recorded once, however many of its ideas change.
                    if (!groupUuids.Contains(idea.Groupuuid))
                    {
                        groupUuids.Add(idea.Groupuuid);
                    }
                    updateList.Add(idea);
                    nextRepeatTag.Add(idea.RepeatTag.ToString());
                }
            }
            UpdateIdeaData(selectUuidArray, updateList, new List<string>(groupUuids), new List<string>(currentRepeatTag), new List<string>(nextRepeatTag), EValidationcolumn.value);
            // Writing the normalised value back shows the added prefix in the box, and _tempTxt,
            // the baseline taken in textBox_Enter, is set to match.
            aTextBox.Text = showurl;
            _tempTxt = showurl;
        }
        /// <summary>
        /// Mono's grid does not always give its editing text box focus, and the box's Leave saves
        /// nothing once the cell has left edit mode, so an edit ended by a click on another cell, by
        /// Tab or by Enter is saved here as Leave saves it.
        /// </summary>
        private void myDGV_idea_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only cells edited through the custom text-and-image editor are saved here; the pause
            // combo saves through its SelectionChangeCommitted handler.
            if (myDGV_idea[e.ColumnIndex, e.RowIndex].EditType == typeof(Melrorix.MyControl.MyDataGridViewTextAndImageCell.DataGridViewMyTextAndImageEditingControl))
            {
                // editTextBox is the editor hooked in EditingControlShowing; the null event args
                // match the call made from textBox_KeyDown.
                textBox_Leave(editTextBox, null);
            }
        }

        private void myDGV_idea_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;

            // The two flags alternate, so preparing one kind of editor re-arms the other. Mono's grid
            // makes a new editing control for each edit, so one not yet hooked (a combo box without
            // Tag, a text box other than editTextBox) is hooked as well.
            if (e.Control.GetType() == typeof(DataGridViewMyImageDropDownEditingControl) && (iEventCombox || e.Control.Tag == null))
            {
                // The grid's combo box is refilled with the same items as comboBox_pause, so both
                // offer the same pause choices.
                ComboBox cb = (ComboBox)e.Control;
                cb.Items.Clear();

                object[] items = new object[comboBox_pause.Items.Count];
                comboBox_pause.Items.CopyTo(items, 0);
                cb.Items.AddRange(items);

                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                // The Tag holds the column index and also marks this combo as hooked, so a later
                // show of the same control skips this block unless iEventCombox was re-armed.
                cb.Tag = dgv.CurrentCell.ColumnIndex;
                // SelectionChangeCommitted fires only when the user commits a choice, not when the
                // code sets Text below.
                cb.SelectionChangeCommitted += new EventHandler(comboBox_pause_SelectedValueChanged);

                iEventCombox = false;
                iEventTextBox = true;
            }
            if (e.Control.GetType() == typeof(Melrorix.MyControl.MyDataGridViewTextAndImageCell.DataGridViewMyTextAndImageEditingControl) && (iEventTextBox || e.Control != editTextBox))
            {
                this.editTextBox = (MyTextBox)e.Control;
                // The editor's Leave saves only while the cell is in edit mode: Mono's grid drops it
                // after that on Escape, whose cancel saves nothing, and on Tab or Enter, which
                // CellEndEdit saves.
                this.editTextBox.Leave += (s, a) => { if (myDGV_idea.IsCurrentCellInEditMode) textBox_Leave(s, a); };
                iEventTextBox = false;
                iEventCombox = true;
            }

            // Per column, the shared editor gets its length limit from the matching standalone box
            // and an IdeaUpdateValue.EType Tag that records which field it holds.
            switch (dgv.Columns[dgv.CurrentCell.ColumnIndex].Name)
            {
                case "C_Pause":
                    ComboBox comboBox1 = (ComboBox)e.Control;
                    // The combo shows the cell's current text; Value must not be null here, or
                    // ToString throws.
                    comboBox1.Text = dgv.CurrentCell.Value.ToString();
                    break;
                case "C_Title":
                    iEditOver = false;
                    editTextBox.Name = "textBox_title";
                    editTextBox.MaxLength = tbTitle.MaxLength;
                    editTextBox.Tag = IdeaUpdateValue.EType.Title;
                    // Title and both descriptions get gridtextBox_Changed for live handling while
                    // typing; the URL columns do not hook TextChanged.
                    editTextBox.TextChanged+=new EventHandler(gridtextBox_Changed);
                    break;
                case "C_Description1":
                    iEditOver = false;
                    editTextBox.MaxLength = tbDes1.MaxLength;
                    editTextBox.Tag = IdeaUpdateValue.EType.Des1;
                    editTextBox.TextChanged += new EventHandler(gridtextBox_Changed);
                    break;
                case "C_Description2":
                    iEditOver = false;
                    editTextBox.MaxLength = tbDes2.MaxLength;
                    editTextBox.Tag = IdeaUpdateValue.EType.Des2;
                    editTextBox.TextChanged += new EventHandler(gridtextBox_Changed);
                    break;
                case "C_VisitUrl":
                    iEditOver = false;
                    editTextBox.Name = "textBox_visitUrl";
                    editTextBox.MaxLength = tbVisitUrl.MaxLength;
                    editTextBox.Tag = IdeaUpdateValue.EType.VisitUrl;
                    String visitUrl = dgv.CurrentCell.Value.ToString();
                    // The visit URL editor is filled explicitly from the cell's value.
                    editTextBox.Text = visitUrl;
                    break;
                case "C_ShowUrl":
                    iEditOver = false;
                    editTextBox.Name = "textBox_showUrl";
                    editTextBox.MaxLength = tbShowUrl.MaxLength;
                    editTextBox.Tag = IdeaUpdateValue.EType.ShowUrl;
                    break;
                case "C_MobileVisitUrl":
                    iEditOver = false;
                    editTextBox.Name = "textBox_MobileVisitUrl";
                    editTextBox.MaxLength = tbMobileVisitUrl.MaxLength;
                    editTextBox.Tag = IdeaUpdateValue.EType.MobileVisitUrl;
                    String mobileVisitUrl = dgv.CurrentCell.Value.ToString();
                    // As for the visit URL, the mobile visit URL is copied from the cell into the
                    // editor.
                    editTextBox.Text = mobileVisitUrl;
                    break;
                case "C_MobileShowUrl":
                    iEditOver = false;
                    editTextBox.Name = "textBox_MobileShowUrl";
                    editTextBox.MaxLength = tbMobileShowUrl.MaxLength;
                    editTextBox.Tag = IdeaUpdateValue.EType.MobileShowUrl;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Works like UpdateShowUrl on VisitUrl: prefix the value, change only the differing ideas,
        /// refresh their tags and state, and send the batch to UpdateIdeaData.
        /// </summary>
        private void UpdateVisitUrl(String visitUrl, TextBox aTextBox)
        {
            if (!String.IsNullOrEmpty(visitUrl) && !visitUrl.ToLower().StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !visitUrl.ToLower().StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
            {
                visitUrl = CpcConstants.HTTP_URL_PROTOCOL + visitUrl;
            }
            string[] selectUuidArray = selectedUuids.ToArray();
            List<MIdea> ideaList = BIdea.GetIdeaByIDs(aDbkey, selectedUuids);
            List<MIdea> updateList = new List<MIdea>();
            HashSet<string> groupUuids = new HashSet<string>();
            HashSet<string> currentRepeatTag = new HashSet<string>();
            HashSet<string> nextRepeatTag = new HashSet<string>();
            foreach (MIdea idea in ideaList)
            {
                if (visitUrl != idea.VisitUrl)
                {
                    // Here the old repeat tag is read before VisitUrl is assigned; either order
                    // works, since the tag is only recomputed on the next line.
                    currentRepeatTag.Add(idea.RepeatTag.ToString());
                    idea.VisitUrl = visitUrl;
                    idea.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(idea.Groupuuid, idea.Title, idea.Description1, idea.Description2, idea.ShowUrl, idea.VisitUrl);
                    // VisitUrlTag follows the same backup comparison, so returning to the original
                    // URL clears the change mark.
                    idea.VisitUrlTag = (idea.VisitUrl == idea.VisitUrlBackup) ? ColumnState.UnChanged : ColumnState.Changed;
                    idea.LocalState = ErrorCode.Succeed;
                    idea.LocalState = RENNOTIA.Bll.ModelService.IdeaValue.Validate(idea, BAccount.CurrentAccount.domains);
                    RENNOTIA.Bll.ModelService.IdeaValue.GetTag(idea);//图标
                    if (!groupUuids.Contains(idea.Groupuuid))
                    {
                        groupUuids.Add(idea.Groupuuid);
                    }
                    updateList.Add(idea);
                    nextRepeatTag.Add(idea.RepeatTag.ToString());
                }
            }

            UpdateIdeaData(selectUuidArray, updateList, new List<string>(groupUuids), new List<string>(currentRepeatTag), new List<string>(nextRepeatTag), EValidationcolumn.value);
            aTextBox.Text = visitUrl;
            _tempTxt = visitUrl;
        }

        /// <summary>
        /// Same flow as UpdateShowUrl, applied to MobileShowUrl and its own backup and change tag.
        /// </summary>
        private void UpdateMobileShowUrl(String mobileshowurl, TextBox aTextBox)
        {
            if (!String.IsNullOrEmpty(mobileshowurl) && !mobileshowurl.ToLower().StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !mobileshowurl.ToLower().StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
            {
                mobileshowurl = CpcConstants.HTTP_URL_PROTOCOL + mobileshowurl;
            }
            string[] selectUuidArray = selectedUuids.ToArray();
            List<MIdea> ideaList = BIdea.GetIdeaByIDs(aDbkey, selectedUuids);
            List<MIdea> updateList = new List<MIdea>();
            HashSet<string> groupUuids = new HashSet<string>();
            HashSet<string> currentRepeatTag = new HashSet<string>();
            HashSet<string> nextRepeatTag = new HashSet<string>();
            foreach (MIdea idea in ideaList)
            {
                if (mobileshowurl != idea.MobileShowUrl)
                {
                    idea.MobileShowUrl = mobileshowurl;
                    currentRepeatTag.Add(idea.RepeatTag.ToString());
                    // The repeat tag is computed from the same six fields as in the desktop
                    // updaters, none of them the mobile URL.
                    idea.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(idea.Groupuuid, idea.Title, idea.Description1, idea.Description2, idea.ShowUrl, idea.VisitUrl);
                    idea.MobileShowUrlTag = (idea.MobileShowUrl == idea.MobileShowUrlBackup) ? ColumnState.UnChanged : ColumnState.Changed;
                    idea.LocalState = ErrorCode.Succeed;
                    idea.LocalState = RENNOTIA.Bll.ModelService.IdeaValue.Validate(idea, BAccount.CurrentAccount.domains);
                    RENNOTIA.Bll.ModelService.IdeaValue.GetTag(idea);//图标
                    if (!groupUuids.Contains(idea.Groupuuid))
                    {
                        groupUuids.Add(idea.Groupuuid);
                    }
                    updateList.Add(idea);
                    nextRepeatTag.Add(idea.RepeatTag.ToString());
                }
            }
            UpdateIdeaData(selectUuidArray, updateList, new List<string>(groupUuids), new List<string>(currentRepeatTag), new List<string>(nextRepeatTag), EValidationcolumn.value);
            aTextBox.Text = mobileshowurl;
            _tempTxt = mobileshowurl;
        }

        /// <summary>
        /// Same flow again for MobileVisitUrl; the repeat tag inputs leave out this field as well.
        /// </summary>
        private void UpdateMobileVisitUrl(String mobileVisitUrl, TextBox aTextBox)
        {
            if (!String.IsNullOrEmpty(mobileVisitUrl) && !mobileVisitUrl.ToLower().StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !mobileVisitUrl.ToLower().StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
            {
                mobileVisitUrl = CpcConstants.HTTP_URL_PROTOCOL + mobileVisitUrl;
            }
            string[] selectUuidArray = selectedUuids.ToArray();
            List<MIdea> ideaList = BIdea.GetIdeaByIDs(aDbkey, selectedUuids);
            List<MIdea> updateList = new List<MIdea>();
            HashSet<string> groupUuids = new HashSet<string>();
            HashSet<string> currentRepeatTag = new HashSet<string>();
            HashSet<string> nextRepeatTag = new HashSet<string>();
            foreach (MIdea idea in ideaList)
            {
                if (mobileVisitUrl != idea.MobileVisitUrl)
                {
                    currentRepeatTag.Add(idea.RepeatTag.ToString());
                    idea.MobileVisitUrl = mobileVisitUrl;
                    idea.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(idea.Groupuuid, idea.Title, idea.Description1, idea.Description2, idea.ShowUrl, idea.VisitUrl);
                    idea.MobileVisitUrlTag = (idea.MobileVisitUrl == idea.MobileVisitUrlBackup) ? ColumnState.UnChanged : ColumnState.Changed;
                    idea.LocalState = ErrorCode.Succeed;
                    idea.LocalState = RENNOTIA.Bll.ModelService.IdeaValue.Validate(idea, BAccount.CurrentAccount.domains);
                    RENNOTIA.Bll.ModelService.IdeaValue.GetTag(idea);//图标
                    if (!groupUuids.Contains(idea.Groupuuid))
                    {
                        groupUuids.Add(idea.Groupuuid);
                    }
                    updateList.Add(idea);
                    nextRepeatTag.Add(idea.RepeatTag.ToString());
                }
            }

            UpdateIdeaData(selectUuidArray, updateList, new List<string>(groupUuids), new List<string>(currentRepeatTag), new List<string>(nextRepeatTag), EValidationcolumn.value);
            aTextBox.Text = mobileVisitUrl;
            _tempTxt = mobileVisitUrl;
        }

        /// <summary>
        /// Sets Pause on every selected idea whose state differs, without re-validation, because
        /// pausing changes no text that Validate or the repeat tag depends on.
        /// </summary>
        private void UpdatePause(Boolean pause)
        {
            string[] selectUuidArray = selectedUuids.ToArray();
            List<MIdea> ideaList = BIdea.GetIdeaByIDs(aDbkey, selectedUuids);
            List<MIdea> updateList = new List<MIdea>();
            HashSet<string> groupUuids = new HashSet<string>();
            foreach (MIdea idea in ideaList)
            {
                if (pause != idea.Pause)
                {
                    idea.Pause = pause;
                    // PauseTag compares with PauseBackup, so toggling twice returns the idea to
                    // UnChanged.
                    idea.PauseTag = (idea.Pause == idea.PauseBackup) ? ColumnState.UnChanged : ColumnState.Changed;
                    RENNOTIA.Bll.ModelService.IdeaValue.GetTag(idea);//图标
                    updateList.Add(idea);
                    if (!groupUuids.Contains(idea.Groupuuid))
                    {
                        groupUuids.Add(idea.Groupuuid);
                    }
                }
            }

            // No repeat tags and an empty validation column array are passed, since no text field
            // was touched.
            UpdateIdeaData(selectUuidArray, updateList, new List<string>(groupUuids), new List<string>(), new List<string>(), new EValidationcolumn[0]);
        }

        /// <summary>
        /// Does a fresh lookup for the current selection on every call rather than returning a
        /// cached list.
        /// </summary>
        public List<MIdea> GetSelectedIdea()
        {
            return BIdea.GetIdeaByIDs(aDbkey, selectedUuids);
        }

        /// <summary>
        /// 重新绘制表格边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myDGV_Paint(object sender, PaintEventArgs e)
        {
            // Width - 1 and Height - 1 keep the right and bottom edges of the one-pixel frame
            // inside the grid's drawn area.
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(161, 190, 206)), 0, 0, (this.myDGV_idea).Width - 1, (this.myDGV_idea).Height - 1);
        }		
        private void panel2_SizeChanged(object sender, EventArgs e)//序列，控制按钮的位置
        {
            // Centres the button horizontally and keeps its Y: a 400-pixel panel and a 100-pixel
            // button give X = 150.
            bottomCollapsed1.Location = new Point((this.panel2.Width - this.bottomCollapsed1.Width) / 2, this.bottomCollapsed1.Location.Y);
        }

        /// <summary>
        /// Collects server IDs for every idea in BIdea.ideaIndexList, not only the selected ones.
        /// </summary>
        public List<long> GetAllIdeaID()
        {
            List<long> idList = new List<long>();
            List<MIdea> ideaList = BIdea.GetIdeaByIDs(aDbkey, BIdea.ideaIndexList);
            foreach (MIdea idea in ideaList)
            {
                // Ideas whose IdeaID is 0 or negative are left out of the result.
                if (idea.IdeaID > 0)
                {
                    idList.Add(idea.IdeaID);
                }
            }
            return idList;
        }

        //创意试图效果展示
        #region
        private void linkLabel_idea_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel link = (LinkLabel)sender;
            // Each link's Tag holds 1 to 4 and picks the preview layout in SelectIdeaViewHtml.
            int selectTag = MyTools.MyToInt32(link.Tag);
            SelectIdeaViewHtml(selectTag);
        }

        private void SelectIdeaViewHtml(int SelectTag)
        {
            // All four links are cleared first so that only the chosen one shows as visited.
            linkLabel_idea1.LinkVisited = false;
            linkLabel_idea2.LinkVisited = false;
            linkLabel_idea3.LinkVisited = false;
            linkLabel_mobile.LinkVisited = false;

            switch (SelectTag)
            {
                case 1:
                    linkLabel_idea1.LinkVisited = true;
                    // Regex.Escape makes "{0}" match literally, and every "{0}" in the outer
                    // IdeaHtml1 shell is replaced with the chosen inner template.
                    iIdeaHtmlView = Regex.Replace(AppSetting.IdeaHtml1, Regex.Escape("{0}"), AppSetting.IdeaHtmlView1);
                    break;
                case 2:
                    linkLabel_idea2.LinkVisited = true;
                    iIdeaHtmlView = Regex.Replace(AppSetting.IdeaHtml1, Regex.Escape("{0}"), AppSetting.IdeaHtmlView2);
                    break;
                case 3:
                    linkLabel_idea3.LinkVisited = true;
                    iIdeaHtmlView = Regex.Replace(AppSetting.IdeaHtml1, Regex.Escape("{0}"), AppSetting.IdeaHtmlView3);
                    break;
                case 4:
                    linkLabel_mobile.LinkVisited = true;
                    iIdeaHtmlView = Regex.Replace(AppSetting.IdeaHtml1, Regex.Escape("{0}"), AppSetting.IdeaHtmlView4);
                    // Only the mobile template has its ApplicationPath placeholder replaced with
                    // the install directory.
                    iIdeaHtmlView = iIdeaHtmlView.Replace("ApplicationPath", MyMainForm.INSTALL_DIRECTORY);
                    break;
            }
            // Any tag other than 1 to 4 keeps the previous template but still re-renders it with
            // the current texts.
            SetIdeaViewHtml();
        }

        /// <summary>
        /// 创意预览
        /// </summary>
        private void SetIdeaViewHtml()
        {
            // An empty or blank box shows its default label text, so the preview never has an
            // empty slot.
            String t_title = String.IsNullOrEmpty(tbTitle.Text.Trim()) ? "创意标题" : MyTools.ReplaceSpace(tbTitle.Text.Trim());
            // Braces mark keywords and are shown in red: "Buy {shoes}" becomes "Buy <font
            // color="#FF0000">shoes</font>".
            t_title = t_title.Replace("{", "<font color=\"#FF0000\">").Replace("}", "</font>");//关键词替换
            // The "{" here is not followed by a repeat count, so the regex treats "{Title}" as
            // literal text.
            String idea_view = Regex.Replace(iIdeaHtmlView, "{Title}", t_title);

            String t_de1 = String.IsNullOrEmpty(tbDes1.Text.Trim()) ? "创意描述1" : MyTools.ReplaceSpace(tbDes1.Text.Trim());
            t_de1 = t_de1.Replace("{", "<font color=\"#FF0000\">").Replace("}", "</font>");//关键词替换
            idea_view = Regex.Replace(idea_view, "{Description1}", t_de1);
            
            String t_de2 = String.IsNullOrEmpty(tbDes2.Text.Trim()) ? "创意描述2" : MyTools.ReplaceSpace(tbDes2.Text.Trim());
            t_de2 = t_de2.Replace("{", "<font color=\"#FF0000\">").Replace("}", "</font>");//关键词替换
            idea_view = Regex.Replace(idea_view, "{Description2}", t_de2);

            String t_s_utr = String.IsNullOrEmpty(tbShowUrl.Text.Trim()) ? "显示Url" : MyTools.ReplaceSpace(tbShowUrl.Text.Trim());
            idea_view = Regex.Replace(idea_view, "{ShowUrl}", t_s_utr);

            // An empty visit URL falls back to "#" so the preview link still has a target.
            String t_v_utr = String.IsNullOrEmpty(tbVisitUrl.Text.Trim()) ? "#" : MyTools.ReplaceSpace(tbVisitUrl.Text.Trim());
            idea_view = Regex.Replace(idea_view, "{VisitUrl}", t_v_utr);

            // Empty mobile fields fall back to the desktop values already computed, including the
            // default label text or "#".
            String t_ms_utr = String.IsNullOrEmpty(tbMobileShowUrl.Text.Trim()) ? t_s_utr : MyTools.ReplaceSpace(tbMobileShowUrl.Text.Trim());
            idea_view = Regex.Replace(idea_view, "{MobileShowUrl}", t_ms_utr);
            
            String t_mv_utr = String.IsNullOrEmpty(tbMobileVisitUrl.Text.Trim()) ? t_v_utr : MyTools.ReplaceSpace(tbMobileVisitUrl.Text.Trim());
            idea_view = Regex.Replace(idea_view, "{MobileVisitUrl}", t_mv_utr);
            
            // Every backslash in the page becomes a forward slash, which also affects paths put in
            // from the install directory.
            this.webBrowser_ideaview.DocumentText = idea_view.Replace("\\", "/");
        }
        #endregion

       

        /// <summary>
        /// Handles title and description boxes: normalise the text, count its length, cut it to
        /// MaxLength, update the counter and refresh the preview.
        /// </summary>
        private void Text_TextBox_TextChanged(object sender, EventArgs e)
        {
            MyTextBox textBox = sender as MyTextBox;
            int selectionStart = textBox.SelectionStart;
            string defaultInput = MyConvert.ConvertToEn(textBox.Text);
            // Only title and description boxes also get the traditional-to-simplified conversion.
            if (textBox.Name.Equals("tbTitle") || textBox.Name.Equals("tbDes1") || textBox.Name.Equals("tbDes2"))
            {
                defaultInput = MyConvert.ConvertCHTToCHS(defaultInput);
            }

            // Keyword braces do not count toward the limit, so their number is taken off the
            // measured length.
            int intf = defaultInput.Count(c => c == '{' || c == '}');
            int Length = MyValidata.StrLength(defaultInput) - intf;

            if (Length > textBox.MaxLength)
            {
                // If no position brings the length under the limit, num stays at the last index
                // and only the final character is removed.
                int num = defaultInput.Length - 1;
                // Walks back from the end, taking off each non-brace character's byte count in
                // Encoding.Default until the length fits. For example, with MaxLength 10 and
                // Length 12 and two one-byte characters at the end, the steps go 11 and then 10,
                // and num lands on the second-last index.
                for (int i = defaultInput.Length - 1; i >= 0; i--)
                {
                    byte[] btNumber = System.Text.Encoding.Default.GetBytes(defaultInput.Substring(i, 1));
                    if (System.Text.Encoding.Default.GetString(btNumber).Equals("{") || System.Text.Encoding.Default.GetString(btNumber).Equals("}"))
                    {
                        continue;
                    }

                    Length -= btNumber.Length;
                    if (Length <= textBox.MaxLength)
                    {
                        num = i;
                        break;
                    }
                }
                // Remove(num) drops the character at num and everything after it, so in the
                // example above both of the last two characters go.
                defaultInput = textBox.Text.Remove(num);

            }
            // Setting Text raises TextChanged again, so this handler runs a second time on text
            // that already fits.
            textBox.Text = defaultInput;
            // Restores the caret so that the rewrite does not move it to the start.
            textBox.SelectionStart = selectionStart;

            if (textboxWordCountMapping.Keys.Contains(textBox))
            {
                // The counter shows the measured length after trimming against the box's limit,
                // for example "10/10".
                textboxWordCountMapping[textBox].Text = string.Format("{0}/{1}", Length, textBox.MaxLength);
            }

            SetIdeaViewHtml();

        }

        /// <summary>
        /// URL version of the text handler: length and limit both leave out the protocol prefix,
        /// which the user does not have to count.
        /// </summary>
        private void Url_TextBox_TextChanged(object sender, EventArgs e)
        {
            MyTextBox textBox = sender as MyTextBox;
            int selectionStart = textBox.SelectionStart;
            string defaultInput = MyConvert.ConvertToEn(textBox.Text);
            int intf = defaultInput.Count(c => c == '{' || c == '}');
            // Only the plain HTTP prefix is removed before measuring; text that starts with the
            // HTTPS prefix is measured in full.
            int Length = defaultInput.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) ? MyValidata.StrLength(defaultInput.Substring(CpcConstants.HTTPHEAD_LENTGH)) - intf : MyValidata.StrLength(defaultInput) - intf;

            // The available limit is MaxLength minus HTTPHEAD_LENTGH, the same figure that the
            // counter label shows.
            if (Length > textBox.MaxLength - CpcConstants.HTTPHEAD_LENTGH)
            {
                int num = defaultInput.Length - 1;
                for (int i = defaultInput.Length - 1; i >= 0; i--)
                {
                    byte[] btNumber = System.Text.Encoding.Default.GetBytes(defaultInput.Substring(i, 1));
                    if (System.Text.Encoding.Default.GetString(btNumber).Equals("{") || System.Text.Encoding.Default.GetString(btNumber).Equals("}"))
                    {
                        continue;
                    }
                    Length -= btNumber.Length;
                    if (Length <= textBox.MaxLength)
                    {
                        num = i;
                        break;
                    }
                }
                defaultInput = textBox.Text.Remove(num);

            }
            textBox.Text = defaultInput;
            textBox.SelectionStart = selectionStart;

            if (textboxWordCountMapping.Keys.Contains(textBox))
            {
                textboxWordCountMapping[textBox].Text = string.Format("{0}/{1}", Length, textBox.MaxLength - CpcConstants.HTTPHEAD_LENTGH);
            }

            SetIdeaViewHtml();
        }


        private void myButton1_Click(object sender, EventArgs e)
        {
            // Opens the menu right below the button with the menu's right edge lined up with the
            // button's right edge.
            contextMenuStrip1.Show(this, new Point(myButton1.Location.X+myButton1.Width-contextMenuStrip1.Width, myButton1.Location.Y + myButton1.Height));
        }

        private void contextMenuStrip1_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                // Cancelling a close caused by a click on an item keeps the menu open, so several
                // items can be toggled in one visit; other close reasons still close it.
                e.Cancel = true;
            }
        }

        private void textBox_Enter(object sender, EventArgs e)
        {
            // iEditOver is cleared before the null check, so any sender clears it.
            iEditOver = false;
            var textBox = sender as MyTextBox;
            if (textBox == null)
            {
                return;
            }
            // The trimmed text at focus time becomes the baseline in _tempTxt, which the URL
            // updaters also set after a save.
            _tempTxt = textBox.Text.Trim();
            this.curEditingTextbox = textBox;
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                iEditOver = false;
                // Enter saves through the same path as leaving the box, with null event args.
                textBox_Leave(sender, null);
            }
        }

        private void linkLabel_idea1_MouseEnter(object sender, EventArgs e)
        {
            // Hovering over a link switches the preview exactly as a click does, using the same
            // Tag lookup.
            LinkLabel link = (LinkLabel)sender;
            int selectTag = MyTools.MyToInt32(link.Tag);
            SelectIdeaViewHtml(selectTag);
        }

    }
}
