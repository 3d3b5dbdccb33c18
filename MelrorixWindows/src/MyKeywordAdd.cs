/*
 * Runs a dialog that adds keywords, one per line, to a group chosen under a plan. Picking a plan
 * loads its groups. Picking a group loads that group's existing keywords and sets currentGroup,
 * and SaveKeyword relies on both. While the user types, the KeyPress and TextChanged handlers
 * check the line at the caret and turn the two save buttons on or off. SaveKeyword checks every
 * line again and inserts them all only if none fails. It then runs repeat-tag validation, updates
 * the shared keyword index under a lock, refreshes the keyword view and the account tree, and
 * stores the plan and group in BPlan.CurrentPlan and BGroup.CurrentGroup. The Load handler and the
 * plan handler read those same two values to preselect the next time the dialog opens.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System;

namespace Melrorix.Windows
{
    /// <summary>
    /// The dialog closes with DialogResult.Yes after a successful save and with DialogResult.No on
    /// cancel. A failed save leaves it open with a message in label_ErrorPrompt.
    /// </summary>
    public class MyKeywordAdd : Melrorix.MyControl.MyDialogForm
    {
        private int keywordsum = 5000;  //添加关键词的总数是不能超过5000;
        /// <summary>
        /// Set to true by the save-and-continue button only when SaveKeyword ends without writing
        /// an error message.
        /// </summary>
        public bool IsContinue = false;
        /// <summary>
        /// Matches a single "0" character. TextChanged replaces only its first occurrence in
        /// labelPrompt with the line count.
        /// </summary>
        private Regex reg = new Regex("0");
        private string labelPrompt = "";
        private Regex wordReg = new Regex("\\||｜|\\^|\\$|\\?|？|［|］|\\[|\\]|\\{|｛|\\}|｝|\\\\|＼|￥|,|，|；|;|@|＠|。|：|:|！|!|、|\\?|'|‘|’|“|”|\"|=|【|】|<|>|＜|＞|《|》|~|～|•"); //输入的关键词中不能存在的特殊字符；

        /// <summary>
        /// Existing keywords of the selected group. It stays null until a real group is picked, and
        /// the 5000 checks then treat it as zero keywords.
        /// </summary>
        private List<RENNOTIA.Model.MKeyWord> list;
        private RENNOTIA.Model.MPlan currentPlan;
        private RENNOTIA.Model.MGroup currentGroup;
        private Melrorix.Present.PlanPresenter _planPresenter;
        private Melrorix.Present.GroupPresenter _groupPresenter;
        /// <summary>
        /// Built in the Load handler from the current user's account id, and passed to every data
        /// call. It stays null if no user is logged in.
        /// </summary>
        private RENNOTIA.Model.DBKey aDbkey;

        private System.ComponentModel.IContainer components = null;
        private Label label_AddTo;
        private Melrorix.MyControl.MyComboBox comboBox_Plan;
        private Melrorix.MyControl.MyComboBox comboBox_Group;
        private Label label_EnteredKeyword;
        private Melrorix.MyControl.MyBaseTextBox richTextBox_Keyword;
        private Label lbl_Desc;
        private Melrorix.MyControl.MyButton btn_SaveKeyword;
        private Melrorix.MyControl.MyButton btn_Cancel;
        private Label label_ErrorPrompt;
        private Label label2;
        private Melrorix.MyControl.MyButton myButton_SaveContinue;

        public MyKeywordAdd()
        {
            this.InitializeComponent();
            _planPresenter = new Melrorix.Present.PlanPresenter();
            _groupPresenter = new Melrorix.Present.GroupPresenter();
            // Must come before LanguageUpdate, because LanguageUpdate overwrites the label. The
            // template therefore keeps the designer text, e.g. "(0/1000)", whose first "0" becomes
            // the count: 3 lines gives "(3/1000)".
            labelPrompt = label_EnteredKeyword.Text;
            this.LanguageUpdate();
        }

        private void LanguageUpdate()
        {
            this.HeaderText = Melrorix.Language.AppLanguage.MyKeywordAdd_Head;
            label_AddTo.Text = Melrorix.Language.AppLanguage.MyKeywordAdd_Label_AddTo;
            label_EnteredKeyword.Text = Melrorix.Language.AppLanguage.MyKeywordAdd_Label_EnteredKeyword;
            lbl_Desc.Text = Melrorix.Language.AppLanguage.MyKeywordAdd_Label_Desc;
            btn_SaveKeyword.Text = Melrorix.Language.AppLanguage.MyKeywordAdd_Button_SaveKeyword;
            btn_Cancel.Text = Melrorix.Language.AppLanguage.System_Button_Cancel;
        }

        private void MyKeywordAdd_Load(object sender, EventArgs e)
        {
            // Without a user there is no account to load. In that case the plan box stays empty
            // and aDbkey stays null.
            if (RENNOTIA.Bll.BUser.CurrentUser == null)
            {
                return;
            }
            aDbkey = new RENNOTIA.Model.DBKey
            {
                Type = RENNOTIA.Model.DBType.Melrorix,
                Key = RENNOTIA.Bll.BUser.CurrentUser.AccountID.ToString()
            };
            RENNOTIA.Model.MAccount macc = RENNOTIA.Bll.BAccount.GetAccountByAccountId(aDbkey, RENNOTIA.Bll.BUser.CurrentUser.AccountID);
            List<RENNOTIA.Model.MPlan> list = RENNOTIA.Bll.BPlan.GetPlanByAccountuuid(aDbkey, macc.Accountuuid);
            RENNOTIA.Model.MPlan mplan = new RENNOTIA.Model.MPlan();
            mplan.CpcPlanName = Melrorix.Language.AppErrors.MyGroupAdds2_SelPlan_Ver;
            mplan.Planuuid = string.Empty;
            // The placeholder at index 0 has an empty Planuuid. Index 0 therefore means "nothing
            // selected", which both the Enter handler and SaveKeyword's empty-uuid check depend
            // on.
            list.Insert(0, mplan);
            _planPresenter.ShowPlan(list).ShowDropDownView(comboBox_Plan);
            if (RENNOTIA.Bll.BPlan.CurrentPlan != null)
            {
                // The empty-uuid guard keeps the placeholder from ever matching. The Exists check
                // runs first because FindIndex returns -1 when nothing matches, and that value
                // would otherwise be assigned as the index.
                if (list.Exists(plan => string.IsNullOrEmpty(plan.Planuuid) ? false : plan.Planuuid.Equals(RENNOTIA.Bll.BPlan.CurrentPlan.Planuuid)))
                {
                    comboBox_Plan.SelectedIndex = list.FindIndex(plan => string.IsNullOrEmpty(plan.Planuuid) ? false : plan.Planuuid.Equals(RENNOTIA.Bll.BPlan.CurrentPlan.Planuuid));
                }
            }
        }

        private void comboBox_Plan_SelectedValueChanged(object sender, EventArgs e)
        {
            if (RENNOTIA.Bll.BUser.CurrentUser == null) return;

            // Runs again whenever the plan changes, including the preselection made in the Load
            // handler. It rebuilds the group list for the plan now selected.
            string planUuid = comboBox_Plan.SelectedValue.ToString();
            List<RENNOTIA.Model.MGroup> list = RENNOTIA.Bll.BGroup.GetGroupByPlanuuid(aDbkey, planUuid);
            RENNOTIA.Model.MGroup mplan = new RENNOTIA.Model.MGroup();
            mplan.GroupName = Melrorix.Language.AppErrors.MyKeywordAdd_SelGroup_Ver;
            mplan.GroupID = 0;
            mplan.Groupuuid = string.Empty;
            // Same placeholder scheme as the plan list: index 0 with an empty Groupuuid stands for
            // no group.
            list.Insert(0, mplan);
            _groupPresenter.ShowGroup(list).ShowDropDownView(comboBox_Group);

            if (list.Count > 0)
            {
                // Setting SelectedIndex raises comboBox_Group_SelectedIndexChanged, which loads
                // list and currentGroup only when both boxes are past index 0.
                comboBox_Group.SelectedIndex = 0;
            }
            if (RENNOTIA.Bll.BGroup.CurrentGroup != null)
            {
                if (list.Exists(group => string.IsNullOrEmpty(group.Groupuuid) ? false : group.Groupuuid.Equals(RENNOTIA.Bll.BGroup.CurrentGroup.Groupuuid)))
                {
                    comboBox_Group.SelectedIndex = list.FindIndex(group => string.IsNullOrEmpty(group.Groupuuid) ? false : group.Groupuuid.Equals(RENNOTIA.Bll.BGroup.CurrentGroup.Groupuuid));
                }
            }

            // Read after the group selection, so currentPlan always matches the plan whose groups
            // are now shown.
            currentPlan = comboBox_Plan.SelectedItem as RENNOTIA.Model.MPlan;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            RENNOTIA.Common.MyTools.FormClose(this);
        }

        private void myButton_SaveContinue_Click(object sender, EventArgs e)
        {
            // SaveKeyword reports failure only through this label. Clearing it first keeps an old
            // message from being taken for a new failure.
            label_ErrorPrompt.Text = "";
            SaveKeyword();
            if (label_ErrorPrompt.Text == "")
            {
                IsContinue = true;
            }
        }

        private void btn_Save_Keyword_Click(object sender, EventArgs e)
        {
            RENNOTIA.Log.MyLog.Bll.Print.Debug("start save keyword");
            SaveKeyword();
            RENNOTIA.Log.MyLog.Bll.Print.Debug("end save keyword");
        }

        private void SaveKeyword()
        {
            // The remaining checks read currentPlan and currentGroup, so they assume the combo
            // handlers have already set both for the current selection.
            string planuuid = RENNOTIA.Common.MyTools.MyToString(comboBox_Plan.SelectedValue);
            string groupuuid = RENNOTIA.Common.MyTools.MyToString(comboBox_Group.SelectedValue);
            if (string.IsNullOrEmpty(planuuid) || string.IsNullOrEmpty(groupuuid))
            {
                this.label_ErrorPrompt.Text = Melrorix.Language.AppErrors.MyKeywordAdd_NotSelected_Content;
                return;
            }
            if (this.richTextBox_Keyword.Text.Trim().Length < 1)
            {
                label_ErrorPrompt.Text = Melrorix.Language.AppErrors.MyKeywordAdd_KeywordIsEmpty_Ver;
                return;
            }
            int size = 0;
            if (list != null)
            {
                size = list.Count;
            }
            // Lines.Length counts blank lines as well. For example, 4800 existing keywords plus
            // 300 typed lines gives 5100, which exceeds 5000, so the save is rejected before any
            // line is examined.
            if (size + richTextBox_Keyword.Lines.Length > keywordsum)
            {
                this.label_ErrorPrompt.Text = Melrorix.Language.AppErrors.MyKeywordAdd_ExceedLimit_Content;
                return;
            }
            List<string> cpclist = new List<string>();
            List<RENNOTIA.Model.MKeyWord> mlist = new List<RENNOTIA.Model.MKeyWord>();
            List<string> used = new List<string>();
            // Lines come back converted to half-width and without exact duplicates. The loop below
            // also drops case-insensitive duplicates after space replacement.
            string[] lines = getWords(this.richTextBox_Keyword.Lines);
            Dictionary<string, RENNOTIA.Model.MKeyWord> dic = new Dictionary<string, RENNOTIA.Model.MKeyWord>();
            RENNOTIA.Log.MyLog.Bll.Print.Debug("start for loop");
            HashSet<string> hash = new HashSet<string>();
            HashSet<string> affectedGroupUuids = new HashSet<string>() { groupuuid };
            foreach (string item in lines)
            {
                // used holds the lowercased stored text, so "ABC" after "abc" is skipped rather
                // than rejected.
                if (string.IsNullOrEmpty(item.Trim()) || used.Contains(RENNOTIA.Common.MyTools.ReplaceSpace(item.Trim()).ToLower()))
                {
                    continue;
                }
                RENNOTIA.Model.MKeyWord mkw = new RENNOTIA.Model.MKeyWord();
                // Each of these checks returns before BKeyWord.Insert runs, so one bad line means
                // nothing from this batch is saved.
                if (this.wordReg.IsMatch(item))
                {
                    this.richTextBox_Keyword.SelectionStart = this.richTextBox_Keyword.Text.IndexOf("\r\n" + item + "\r\n") + 2;
                    label_ErrorPrompt.Text = "该关键词中存在特殊字符，请修改";
                    return;
                }
                // The length is counted in Encoding.Default bytes, not characters. With a
                // double-byte code page, 20 Chinese characters give 40 bytes and pass, while 21
                // give 42 and fail.
                byte[] kw = System.Text.Encoding.Default.GetBytes(item.Trim());
                if (kw.Length > 40)
                {
                    this.label_ErrorPrompt.Text = "该关键词列表中存在超长的关键词，请修改";
                    return;
                }
                if ((currentPlan != null && getContain(currentPlan.NegativeWords, item)) || getContain(currentPlan.ExactNegativeWords, item))
                {//判断添加的关键词是否在计划级否定关键词内
                    btn_SaveKeyword.Enabled = false;
                    myButton_SaveContinue.Enabled = false;
                    label_ErrorPrompt.Text = "关键词列表中存在同属该计划否定关键词，请修改";
                    return;
                }
                mkw.Planuuid = planuuid;
                mkw.Groupuuid = groupuuid;
                mkw.CpcPlanId = currentPlan.CpcPlanId;
                mkw.GroupID = currentGroup.GroupID;
                mkw.KeyWorduuid = RENNOTIA.Bll.BKeyWord.NewUUID(aDbkey);
                mkw.UpdateTime = System.DateTime.Now;
                mkw.Tag = RENNOTIA.Model.MelrorixEnum.OnlineType.Add;
                mkw.LocalState = RENNOTIA.Model.MelrorixEnum.ErrorCode.Succeed;
                mkw.CreateTime = System.DateTime.Now;
                // The backups are copied before Price and MatchType are set below, so they hold
                // the values a fresh MKeyWord starts with, and every tag starts as UnChanged.
                mkw.MatchTypeBackup = mkw.MatchType;
                mkw.MatchTypeTag = RENNOTIA.Model.MelrorixEnum.ColumnState.UnChanged;
                mkw.PauseBackup = mkw.Pause;
                mkw.PauseTag = RENNOTIA.Model.MelrorixEnum.ColumnState.UnChanged;
                mkw.PriceBackup = mkw.Price;
                mkw.PriceTag = RENNOTIA.Model.MelrorixEnum.ColumnState.UnChanged;
                mkw.VisitUrlBackup = mkw.VisitUrl;
                mkw.MobileVisitUrlBackup = mkw.MobileVisitUrl;
                mkw.VisitUrlTag = RENNOTIA.Model.MelrorixEnum.ColumnState.UnChanged;
                mkw.MobileVisitUrlTag = RENNOTIA.Model.MelrorixEnum.ColumnState.UnChanged;
                // When a group is selected, the keyword takes the group's MaxPrice and is marked
                // as using the group price.
                if (currentGroup != null)
                {
                    mkw.Price = currentGroup.MaxPrice;
                    mkw.IsGroupPrice = true;
                }
                mkw.MatchType = RENNOTIA.Model.MelrorixEnum.MatchType.Widely;
                cpclist.Add(RENNOTIA.Common.MyTools.ReplaceSpace(item.Trim()));
                mkw.Cpc = RENNOTIA.Common.MyTools.ReplaceSpace(item.Trim());
                used.Add(mkw.Cpc.ToLower());
                mkw.LocalState = RENNOTIA.Model.MelrorixEnum.ErrorCode.Succeed;

                // This replaces the Succeed state set just above with the validation result,
                // checked against the account's domains. The account is fetched again on each pass
                // through the loop.
                mkw.LocalState = RENNOTIA.Bll.ModelService.KeywordValue.Validate(mkw, RENNOTIA.Bll.BAccount.GetAccountByAccountId(aDbkey, RENNOTIA.Bll.BUser.CurrentUser.AccountID).domains);
                // The repeat tag is built from the group uuid and the lowercased text. hash
                // collects every tag so that later steps can find existing keywords with the same
                // text.
                mkw.RepeatTag = RENNOTIA.Bll.ModelService.KeywordValue.GetKeywordRepeatTag(mkw.Groupuuid, mkw.Cpc.ToLower());
                hash.Add(mkw.RepeatTag + "");
                mlist.Add(mkw);
                dic.Add(mkw.Cpc, mkw);
            }
            RENNOTIA.Log.MyLog.Bll.Print.Debug("end for loop");
            RENNOTIA.Bll.BKeyWord.Insert(aDbkey, mlist, null);
            RENNOTIA.Log.MyLog.Bll.Print.Debug("end insert");

            // Repeat-tag validation runs only on the target group and only on the tags produced by
            // this batch.
            RENNOTIA.Bll.BKeyWord.DataValidation(aDbkey,
                                            new List<string>(affectedGroupUuids).ToArray(),
                                            new string[] { },
                                            new List<string>(hash).ToArray(),
                                            RENNOTIA.Model.EValidationcolumn.RepeatTag);

            List<string> tempList = RENNOTIA.Bll.BKeyWord.GetKeywordUuidsByRepeatTags(aDbkey, new List<string>(hash).ToArray());
            // bindingDataKey is the lock object for both shared collections, so the index list and
            // the binding entries change together.
            lock (RENNOTIA.Bll.BKeyWord.bindingDataKey)
            {
                foreach (RENNOTIA.Model.MKeyWord m in mlist)
                {
                    // Each new uuid is inserted at the front, so the last keyword in mlist ends up
                    // first in keywordIndexList.
                    RENNOTIA.Bll.BKeyWord.keywordIndexList.Insert(0, m.KeyWorduuid);
                }
                // This drops the binding entries of every keyword that shares a tag with the
                // batch, not only the keywords just added.
                foreach (string str in tempList)
                {
                    RENNOTIA.Bll.BKeyWord.bindingDataKey.Remove(str);
                }
            }

            RENNOTIA.Log.MyLog.Bll.Print.Debug("end BKeyWord.keywordIndexList.Insert");
            // Invoke runs the keyword-view update on the thread that owns this form. The count is
            // refreshed only once the grid's handle exists.
            this.Invoke((RENNOTIA.Common.MyDelegate)delegate
            {
                MyApplication.C_KeyWord.setDbkey(aDbkey);
                if (MyApplication.C_KeyWord.myDGV_keywords.IsHandleCreated)
                {
                    MyApplication.C_KeyWord.SetDisplayDataCount();
                }
            });

            // Storing these is what lets the Load handler and the plan handler preselect the same
            // plan and group the next time the dialog opens.
            RENNOTIA.Bll.BPlan.CurrentPlan = currentPlan;
            RENNOTIA.Bll.BGroup.CurrentGroup = currentGroup;
            RENNOTIA.Model.MAccount a = RENNOTIA.Bll.BAccount.GetAccountByAccountId(aDbkey, RENNOTIA.Bll.BUser.CurrentUser.AccountID);
            // Refreshes only the target group's node in the account tree and then expands the left
            // plan tree.
            MyApplication.C_Account.NodesGroupUpdate(aDbkey, a.Accountuuid, new List<string>() { currentGroup.Groupuuid });
            MyApplication.C_Account.ExpendLeftPlan();
            RENNOTIA.Log.MyLog.Bll.Print.Debug("menu tree");
            this.DialogResult = DialogResult.Yes;
            RENNOTIA.Common.MyTools.FormClose(this);

        }

        private void textBox__KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress fires before the typed character is added, so Lines and getLine still show
            // the text as it was before the key.
            Melrorix.MyControl.MyBaseTextBox box = sender as Melrorix.MyControl.MyBaseTextBox;
            string[] words = box.Lines;
            int count = words.Length;
            if (e.KeyChar == '\r')
            {
                // Enter is refused once 1000 lines exist, and also on a line that is blank up to
                // the caret, so no empty keyword line can be started this way.
                if (count >= 1000)
                {
                    e.Handled = true;
                    return;
                }
                if (getLine(box).Trim() == "")
                {
                    e.Handled = true;
                    return;
                }
                if (!string.IsNullOrEmpty(getLine(box)))
                {
                    // The surrounding "\r\n" does not change the bracket rules. "abc" has neither
                    // bracket, so both IndexOf calls return -1 and the line passes. "[abc]"
                    // passes. "]abc[" fails because "]" comes first. "[a][b]" fails because each
                    // bracket appears twice.
                    string item = "\r\n" + getLine(box) + "\r\n";
                    if (item.IndexOf("]") < item.IndexOf("[") || item.IndexOf("]") != item.LastIndexOf("]") || item.IndexOf("[") != item.LastIndexOf("["))
                    {//完全匹配“[]”必须分开单独添加成对出现，
                        this.btn_SaveKeyword.Enabled = false;
                        this.myButton_SaveContinue.Enabled = false;
                        this.label_ErrorPrompt.Text = Melrorix.Language.AppErrors.MyKeywordAdd_KeywordOnlyOne_Ver;
                        e.Handled = true;
                        return;
                    }
                    if ((currentPlan != null && getContain(currentPlan.NegativeWords, item.Replace("\r\n", ""))) || getContain(currentPlan.ExactNegativeWords, item.Replace("\r\n", "")))
                    {//判断添加的关键词是否在计划级否定关键词内
                        btn_SaveKeyword.Enabled = false;
                        myButton_SaveContinue.Enabled = false;
                        label_ErrorPrompt.Text = "该关键词同属该计划否定关键词，请修改";
                        e.Handled = true;
                        return;
                    }
                    if (list != null)
                    {
                        // Here the limit is reached at 5000, not exceeded: 4000 existing keywords
                        // plus 1000 lines already blocks a new line.
                        if (richTextBox_Keyword.Lines.Length + list.Count >= 5000)
                        {
                            btn_SaveKeyword.Enabled = false;
                            myButton_SaveContinue.Enabled = false;
                            label_ErrorPrompt.Text = Melrorix.Language.AppErrors.MyKeywordAdd_NotAddKeyword_Ver;
                            e.Handled = true;
                            return;
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyChar == 8 || e.KeyChar == 127)
            {//执行删除操作，判断输入关键词是否大于最大值
                if (count > 1000)
                {
                    btn_SaveKeyword.Enabled = false;
                    myButton_SaveContinue.Enabled = false;
                    label_ErrorPrompt.Text = string.Format(Melrorix.Language.AppErrors.MyGroupKeyword1_MostKeyword_Var, 1000);
                }
                else
                {
                    this.label_ErrorPrompt.Text = "";
                    this.btn_SaveKeyword.Enabled = true;
                    this.myButton_SaveContinue.Enabled = true;
                }
            }
            else
            {
                if (count > 1000)
                {
                    btn_SaveKeyword.Enabled = false;
                    myButton_SaveContinue.Enabled = false;
                    label_ErrorPrompt.Text = string.Format(Melrorix.Language.AppErrors.MyGroupKeyword1_MostKeyword_Var, 1000);
                }
                else
                {
                    this.label_ErrorPrompt.Text = "";
                    this.btn_SaveKeyword.Enabled = true;
                    this.myButton_SaveContinue.Enabled = true;
                }
                string item = getLine(box);
                // The line checked here does not yet contain the key being typed. A special
                // character is therefore caught on the next keystroke or by TextChanged.
                if (wordReg.IsMatch(item))
                {
                    btn_SaveKeyword.Enabled = false;
                    myButton_SaveContinue.Enabled = false;
                    label_ErrorPrompt.Text = "该关键词中存在特殊字符，请修改";
                    e.Handled = true;
                    return;
                }
                else
                {
                    this.label_ErrorPrompt.Text = "";
                    this.btn_SaveKeyword.Enabled = true;
                    this.myButton_SaveContinue.Enabled = true;
                }
                // Brackets are left out of the byte count. Example: a 39-byte line plus a
                // character that takes 2 bytes gives 41, which is over 40, so the key is dropped.
                // A 1-byte character gives exactly 40 and is allowed.
                string currentLine = getLine(box).Replace("[", "").Replace("]", "");
                int currentLength = System.Text.Encoding.Default.GetBytes(e.KeyChar.ToString()).Length;
                byte[] kw = System.Text.Encoding.Default.GetBytes(currentLine);
                if ((kw.Length + currentLength) > 40)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the text from the start of the caret's line up to the caret, not the whole line.
        /// For "ab\r\ncd" with the caret at 6, the last '\n' is at 3, so the line starts at 4 and
        /// the result is "cd". On the first line LastIndexOf gives -1, so the line starts at 0.
        /// </summary>
        private string getLine(Melrorix.MyControl.MyBaseTextBox box)
        {
            int lineStart = 0;
            string item = "";
            lineStart = box.Text.Substring(0, box.SelectionStart).LastIndexOf('\n') + 1;
            item = box.Text.Substring(lineStart, box.SelectionStart - lineStart);
            return item;
        }

        private void comboBox_Group_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When either box is on its placeholder, list and currentGroup keep whatever values
            // they had before.
            if (comboBox_Plan.SelectedIndex > 0 && comboBox_Group.SelectedIndex > 0)
            {
                string groupUuid = RENNOTIA.Common.MyTools.MyToString(comboBox_Group.SelectedValue);
                list = RENNOTIA.Bll.BKeyWord.GetKeywordsByGroupId(aDbkey, RENNOTIA.Bll.BGroup.GetGroupByID(aDbkey, groupUuid));
                currentGroup = comboBox_Group.SelectedItem as RENNOTIA.Model.MGroup;
            }
        }

        private void richTextBox_Keyword_Enter(object sender, EventArgs e)
        {
            // Sends focus to the first box that still shows its placeholder, so a plan must be
            // chosen before a group.
            if (this.comboBox_Plan.SelectedIndex == 0)
            {
                this.label_ErrorPrompt.Text = Melrorix.Language.AppErrors.MyKeywordAdd_NotSelected_Content;
                this.comboBox_Plan.Focus();
                return;
            }
            if (this.comboBox_Group.SelectedIndex == 0)
            {
                this.label_ErrorPrompt.Text = Melrorix.Language.AppErrors.MyKeywordAdd_NotSelected_Content;
                this.comboBox_Group.Focus();
                return;
            }
            this.label_ErrorPrompt.Text = "";
        }

        private void richTextBox_Keyword_TextChanged(object sender, EventArgs e)
        {
            // Traditional Chinese is converted to simplified; reassigning Text moves the caret,
            // which is why its earlier position is restored below.
            int caret = richTextBox_Keyword.SelectionStart;
            richTextBox_Keyword.Text = RENNOTIA.Common.MyConvert.ConvertCHTToCHS(richTextBox_Keyword.Text);
            Melrorix.MyControl.MyBaseTextBox box = sender as Melrorix.MyControl.MyBaseTextBox;
            int count = 0;
            // Only empty lines are left out of this count, so a line of spaces still counts.
            // Lines.Length, used elsewhere, counts every line.
            foreach (var item in box.Lines)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    count++;
                }
            }
            label_EnteredKeyword.Text = reg.Replace(labelPrompt, count + "", 1);
            string item1 = getLine(richTextBox_Keyword);
            // The checks run in order: special characters first, then the 1000-line limit, then
            // the plan's negative words. Only the first one that applies sets the message.
            if (item1.Length > 0 && wordReg.IsMatch(item1))
            {
                btn_SaveKeyword.Enabled = false;
                myButton_SaveContinue.Enabled = false;
                label_ErrorPrompt.Text = "该关键词中存在特殊字符，请修改";
            }
            else if (count > 1000)
            {
                btn_SaveKeyword.Enabled = false;
                myButton_SaveContinue.Enabled = false;
                label_ErrorPrompt.Text = string.Format(Melrorix.Language.AppErrors.MyGroupKeyword1_MostKeyword_Var, 1000);
            }
            else if (!string.IsNullOrEmpty(item1.Replace("\r\n", "")))
            {
                if ((currentPlan != null && getContain(currentPlan.NegativeWords, item1.Replace("\r\n", ""))) || getContain(currentPlan.ExactNegativeWords, item1.Replace("\r\n", "")))
                {//判断添加的关键词是否在计划级否定关键词内
                    btn_SaveKeyword.Enabled = false;
                    myButton_SaveContinue.Enabled = false;
                    label_ErrorPrompt.Text = "该关键词同属该计划否定关键词，请修改";
                }
                else
                {
                    this.btn_SaveKeyword.Enabled = true;
                    this.myButton_SaveContinue.Enabled = true;
                    this.label_ErrorPrompt.Text = "";
                }
            }
            else
            {
                this.btn_SaveKeyword.Enabled = true;
                this.myButton_SaveContinue.Enabled = true;
                this.label_ErrorPrompt.Text = "";
            }
            // Math.Min keeps the restored caret within the text if the conversion made it shorter.
            this.richTextBox_Keyword.Select(Math.Min(caret, richTextBox_Keyword.Text.Length), 0);
        }

        /// <summary>
        /// Duplicates are removed by exact match after full-width to half-width conversion, so only
        /// one empty line survives. Trailing newlines are cut before splitting. For example,
        /// {"a","a",""} becomes "a\n", then "a", then {"a"}, while {""} gives {""}, which the save
        /// loop skips.
        /// </summary>
        private string[] getWords(string[] lines)
        {
            List<string> l = new List<string>();
            foreach (string item in lines)
            {
                string sTarget = RENNOTIA.Common.MyConvert.ConvertFullToHalf(item);
                if (!l.Contains(sTarget))
                {
                    l.Add(sTarget);
                }
            }
            string trimedText = string.Join("\n", l.ToArray()).TrimEnd('\n');
            return trimedText.Split('\n');
        }

        private bool getContain(string[] array, string item)
        {//判断关键词是否存在于计划否定关键词数组内
            bool flag = false;

            // The match is case-insensitive and must cover the whole string. Blank negative words
            // never match, and the item is compared exactly as passed, without trimming.
            if (array == null || array.Length < 1) return false;
            foreach (string items in array)
            {
                if (!string.IsNullOrEmpty(items) && !string.IsNullOrEmpty(items.Trim()) && String.Compare(items, item, true) == 0)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        private void richTextBox_Keyword_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects all of the text in the box that raised the event.
            if (e.Control && e.KeyCode == Keys.A)
            {
                TextBox t = sender as TextBox;
                t.SelectAll();
            }
        }

        /// <summary>
        /// Disposes the designer component container, when there is one, before the base dialog
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Event wiring is done here. The Load handler, the plan SelectedValueChanged handler and
        /// the group SelectedIndexChanged handler are hooked up, which gives the plan-then-group
        /// loading order described above.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_AddTo = new Label();
            this.comboBox_Plan = new Melrorix.MyControl.MyComboBox();
            this.comboBox_Group = new Melrorix.MyControl.MyComboBox();
            this.label_EnteredKeyword = new Label();
            this.richTextBox_Keyword = new Melrorix.MyControl.MyBaseTextBox();
            this.lbl_Desc = new Label();
            this.btn_SaveKeyword = new Melrorix.MyControl.MyButton();
            this.btn_Cancel = new Melrorix.MyControl.MyButton();
            this.label_ErrorPrompt = new Label();
            this.label2 = new Label();
            this.myButton_SaveContinue = new Melrorix.MyControl.MyButton();
            this.SuspendLayout();
            // 
            // label_AddTo
            // 
            this.label_AddTo.Location = new System.Drawing.Point(10, 50);
            this.label_AddTo.Name = "label_AddTo";
            this.label_AddTo.Size = new System.Drawing.Size(140, 12);
            this.label_AddTo.TabIndex = 0;
            this.label_AddTo.Text = "添加至：";
            // 
            // comboBox_Plan
            // 
            this.comboBox_Plan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Plan.FlatStyle = FlatStyle.Flat;
            this.comboBox_Plan.FormattingEnabled = true;
            this.comboBox_Plan.Location = new System.Drawing.Point(10, 69);
            this.comboBox_Plan.Name = "comboBox_Plan";
            this.comboBox_Plan.Size = new System.Drawing.Size(170, 20);
            this.comboBox_Plan.TabIndex = 1;
            this.comboBox_Plan.SelectedValueChanged += new EventHandler(this.comboBox_Plan_SelectedValueChanged);
            // 
            // comboBox_Group
            // 
            this.comboBox_Group.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Group.FlatStyle = FlatStyle.Flat;
            this.comboBox_Group.FormattingEnabled = true;
            this.comboBox_Group.Location = new System.Drawing.Point(188, 70);
            this.comboBox_Group.Name = "comboBox_Group";
            this.comboBox_Group.Size = new System.Drawing.Size(170, 20);
            this.comboBox_Group.TabIndex = 1;
            this.comboBox_Group.SelectedIndexChanged += new EventHandler(this.comboBox_Group_SelectedIndexChanged);
            // 
            // label_EnteredKeyword
            // 
            this.label_EnteredKeyword.Location = new System.Drawing.Point(10, 96);
            this.label_EnteredKeyword.Name = "label_EnteredKeyword";
            this.label_EnteredKeyword.Size = new System.Drawing.Size(216, 12);
            this.label_EnteredKeyword.TabIndex = 2;
            this.label_EnteredKeyword.Text = "已输入的关键词(0/1000)";
            // 
            // richTextBox_Keyword
            // 
            this.richTextBox_Keyword.Location = new System.Drawing.Point(10, 115);
            this.richTextBox_Keyword.Multiline = true;
            this.richTextBox_Keyword.Name = "richTextBox_Keyword";
            this.richTextBox_Keyword.ScrollBars = ScrollBars.Vertical;
            this.richTextBox_Keyword.Size = new System.Drawing.Size(370, 251);
            this.richTextBox_Keyword.TabIndex = 3;
            this.richTextBox_Keyword.TextChanged += new EventHandler(this.richTextBox_Keyword_TextChanged);
            this.richTextBox_Keyword.Enter += new EventHandler(this.richTextBox_Keyword_Enter);
            this.richTextBox_Keyword.KeyDown += new KeyEventHandler(this.richTextBox_Keyword_KeyDown);
            this.richTextBox_Keyword.KeyPress += new KeyPressEventHandler(this.textBox__KeyPress);
            // 
            // lbl_Desc
            // 
            this.lbl_Desc.ForeColor = System.Drawing.Color.Gray;
            this.lbl_Desc.Location = new System.Drawing.Point(10, 373);
            this.lbl_Desc.Name = "lbl_Desc";
            this.lbl_Desc.Size = new System.Drawing.Size(370, 24);
            this.lbl_Desc.TabIndex = 4;
            this.lbl_Desc.Text = "一次可以添加1000个关键词。一词一行，以回车键分割。\r\n每个关键词限20个汉字或40个字节。";
            // 
            // btn_SaveKeyword
            // 
            this.btn_SaveKeyword.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btn_SaveKeyword.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btn_SaveKeyword.Cursor = Cursors.Hand;
            this.btn_SaveKeyword.Location = new System.Drawing.Point(180, 444);
            this.btn_SaveKeyword.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btn_SaveKeyword.Name = "btn_SaveKeyword";
            this.btn_SaveKeyword.Size = new System.Drawing.Size(75, 30);
            this.btn_SaveKeyword.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_SaveKeyword.TabIndex = 5;
            this.btn_SaveKeyword.Text = "保存关键词";
            this.btn_SaveKeyword.UseVisualStyleBackColor = true;
            this.btn_SaveKeyword.Click += new EventHandler(this.btn_Save_Keyword_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btn_Cancel.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btn_Cancel.Cursor = Cursors.Hand;
            this.btn_Cancel.Location = new System.Drawing.Point(266, 444);
            this.btn_Cancel.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 30);
            this.btn_Cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // label_ErrorPrompt
            // 
            this.label_ErrorPrompt.AutoSize = true;
            this.label_ErrorPrompt.ForeColor = System.Drawing.Color.Red;
            this.label_ErrorPrompt.Location = new System.Drawing.Point(10, 404);
            this.label_ErrorPrompt.Name = "label_ErrorPrompt";
            this.label_ErrorPrompt.Size = new System.Drawing.Size(0, 12);
            this.label_ErrorPrompt.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(207, 218, 225);
            this.label2.Location = new System.Drawing.Point(10, 430);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(373, 1);
            this.label2.TabIndex = 7;
            // 
            // myButton_SaveContinue
            // 
            this.myButton_SaveContinue.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.myButton_SaveContinue.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.myButton_SaveContinue.Cursor = Cursors.Hand;
            this.myButton_SaveContinue.Location = new System.Drawing.Point(45, 444);
            this.myButton_SaveContinue.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.myButton_SaveContinue.Name = "myButton_SaveContinue";
            this.myButton_SaveContinue.Size = new System.Drawing.Size(123, 30);
            this.myButton_SaveContinue.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton_SaveContinue.TabIndex = 5;
            this.myButton_SaveContinue.Text = "保存并继续添加创意";
            this.myButton_SaveContinue.UseVisualStyleBackColor = true;
            this.myButton_SaveContinue.Click += new EventHandler(this.myButton_SaveContinue_Click);
            // 
            // MyKeywordAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 490);
            this.CloseButton = true;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_ErrorPrompt);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.myButton_SaveContinue);
            this.Controls.Add(this.btn_SaveKeyword);
            this.Controls.Add(this.lbl_Desc);
            this.Controls.Add(this.richTextBox_Keyword);
            this.Controls.Add(this.label_EnteredKeyword);
            this.Controls.Add(this.comboBox_Group);
            this.Controls.Add(this.comboBox_Plan);
            this.Controls.Add(this.label_AddTo);
            this.HeaderText = "添加关键词";
            this.Icon = Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyKeywordAdd";
            this.ShowIcon = false;
            this.Text = "添加关键词";
            this.Load += new EventHandler(this.MyKeywordAdd_Load);
            this.Controls.SetChildIndex(this.label_AddTo, 0);
            this.Controls.SetChildIndex(this.comboBox_Plan, 0);
            this.Controls.SetChildIndex(this.comboBox_Group, 0);
            this.Controls.SetChildIndex(this.label_EnteredKeyword, 0);
            this.Controls.SetChildIndex(this.richTextBox_Keyword, 0);
            this.Controls.SetChildIndex(this.lbl_Desc, 0);
            this.Controls.SetChildIndex(this.btn_SaveKeyword, 0);
            this.Controls.SetChildIndex(this.myButton_SaveContinue, 0);
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.label_ErrorPrompt, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
