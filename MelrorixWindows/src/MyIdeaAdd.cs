/*
 * Collects a new ad creative (title, two description lines, desktop and mobile visit and show
 * URLs) under a chosen plan and group, previews it as HTML, validates it and inserts it. Load
 * fills the plan list, and its SelectedIndexChanged handler fills the group list. Every edit in a
 * text box goes through textBox_TextChanged, which normalizes the text, enforces a per-box byte
 * budget, rebuilds the shared aModelIdea through SetIdea and re-renders the preview. KeyDown
 * handlers set isUserCutOrCopy, which textBox_KeyPress reads to decide whether the typed character
 * counts toward the budget. Saving runs Add, which checks the selections, calls ValidateIdea,
 * rejects duplicates by repeat tag, inserts the idea and refreshes shared lists and other views.
 */
using System;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.API.Melrorix;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using RENNOTIA.Common;
using System.Collections.Generic;
using RENNOTIA.Log;
using Melrorix.Language;
using RENNOTIA.BizConst.Constants;
using System.Text;
using System.Text.RegularExpressions;

namespace Melrorix.Windows
{
    /// <summary>
    /// 添加创意
    /// </summary>
    public partial class MyIdeaAdd : MyDialogForm
    {
        /// <summary>
        /// Preview template, built once in LanguageUpdate. SetIdeaViewHtml works on a copy and
        /// fills the {Title}, {Description1}, {Description2}, {ShowUrl}, {VisitUrl},
        /// {MobileShowUrl} and {MobileVisitUrl} placeholders, so the template itself is not changed
        /// after construction.
        /// </summary>
        string iIdeaHtmlView = string.Empty;


        /// <summary>
        /// 创意的实例
        /// </summary>
        MIdea aModelIdea = new MIdea();

        /// <summary>
        /// 创意的添加是否继续
        /// </summary>
        public bool Continue = false;

        /// <summary>
        /// Key passed to every data-layer call, built in MyIdeaAdd_Load from the signed-in user's
        /// account ID; it stays null if Load returns early because no user is signed in.
        /// </summary>
        DBKey aDbkey;

        /// <summary>
        /// 账户的实例
        /// </summary>
        MAccount aAccount;

        /// <summary>
        /// Localized "remaining bytes" captions, captured after LanguageUpdate. textBox_TextChanged
        /// replaces the budget number inside them with the bytes left, so a caption containing "50"
        /// for a title with 12 bytes used shows "38" instead; if a caption lacks the budget's
        /// digits, Replace leaves it unchanged.
        /// </summary>
        string nameLabel = "";
        string descOneLabel = "";
        string descTwoLabel = "";
        string linkURLLabel = "";
        string urlLabel = "";
        string mobileVisitUrlLabel = "";
        string mobileShowUrlLabel = "";

        Regex reg = new Regex(@"\u0003|\u000d|｜|＠|@|\||＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤");

        /// <summary>
        /// URL的正则表达式
        /// </summary>
        Regex URLReg = new Regex(@"http://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");

        /// <summary>
        /// 计划对象
        /// </summary>
        MPlan currentPlan;

        /// <summary>
        /// 创意组对象
        /// </summary>
        MGroup currentGroup;

        /// <summary>
        /// The KeyDown handlers set this to true on Ctrl+X or Ctrl+C and to false on any other key;
        /// textBox_KeyPress reads it so the control characters of those shortcuts aren't counted as
        /// added bytes. Only the title and description boxes have KeyDown handlers, so in the URL
        /// boxes it keeps whatever value the last key in one of those boxes left.
        /// </summary>
        bool isUserCutOrCopy;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MyIdeaAdd()
        {
            // Must run first, because LanguageUpdate and the caption capture below write to and
            // read from controls created here.
            InitializeComponent();

            //初始化语言
            LanguageUpdate();

            // Taken after LanguageUpdate so the templates hold localized text, and before any
            // TextChanged has rewritten the captions with a remaining count.
            nameLabel = label_IdeaNameLength.Text;
            descOneLabel = label_DescOneLength.Text;
            descTwoLabel = label_DescTwoLength.Text;
            linkURLLabel = label_LinkURLLength.Text;
            urlLabel = label_URLLength.Text;
            mobileVisitUrlLabel = label_MobileVisitUrlLength.Text;
            mobileShowUrlLabel = label_MobileShowUrlLength.Text;
        }

        /// <summary>
        /// Sets localized captions and builds iIdeaHtmlView from AppSetting.IdeaHtml by filling its
        /// {0} to {3} slots. Regex.Escape makes the braces literal, and the settings are used as
        /// Regex replacement strings, so a '$' in them follows substitution rules.
        /// </summary>
        void LanguageUpdate()
        {
            label_AddTo.Text = AppLanguage.MyIdeaAdd_Label_AddTo;
            label_IdeaName.Text = AppLanguage.MyIdeaAdd_Label_IdeaName;
            label_IdeaNameLength.Text = AppLanguage.MyIdeaAdd_Label_IdeaNameLength;
            label_DescOne.Text = AppLanguage.MyIdeaAdd_Label_DescOne;
            label_DescOneLength.Text = AppLanguage.MyIdeaAdd_Label_DescOneLength;
            label_DescTwo.Text = AppLanguage.MyIdeaAdd_Label_DescTwo;
            label_DescTwoLength.Text = AppLanguage.MyIdeaAdd_Label_DescOneLength;
            label_LineURL.Text = AppLanguage.MyIdeaAdd_Label_LineURL;
            label_LinkURLLength.Text = AppLanguage.MyIdeaAdd_Label_LinkURLLength;
            linkLabel_URL.Text = AppLanguage.MyIdeaAdd_LinkLabel_URL;
            label_URL.Text = AppLanguage.MyIdeaAdd_Label_URL;
            label_URLLength.Text = AppLanguage.MyIdeaAdd_Label_URLLength;

            btn_InsertWildCards.Text = AppLanguage.MyIdeaAdd_Button_InsertWildCards;
            btn_DescOne.Text = AppLanguage.MyIdeaAdd_Button_InsertWildCards;
            btn_DescTwo.Text = AppLanguage.MyIdeaAdd_Button_InsertWildCards;
            btn_Save.Text = AppLanguage.MyIdeaAdd_Button_Save;
            btn_Cancel.Text = AppLanguage.System_Button_Cancel;

            iIdeaHtmlView = Regex.Replace(AppSetting.IdeaHtml, Regex.Escape(@"{0}"), AppSetting.IdeaHtmlView1);
            iIdeaHtmlView = Regex.Replace(iIdeaHtmlView, Regex.Escape(@"{1}"), AppSetting.IdeaHtmlView2);
            iIdeaHtmlView = Regex.Replace(iIdeaHtmlView, Regex.Escape(@"{2}"), AppSetting.IdeaHtmlView3);
            iIdeaHtmlView = Regex.Replace(iIdeaHtmlView, Regex.Escape(@"{3}"), AppSetting.IdeaHtmlView4);
            // Every occurrence of the literal text ApplicationPath becomes the install directory.
            // SetIdeaViewHtml later turns all backslashes in the page, including those in this
            // path, into forward slashes.
            iIdeaHtmlView = iIdeaHtmlView.Replace(@"ApplicationPath",MyMainForm.INSTALL_DIRECTORY);
        }

        /// <summary>
        /// Index 0 is the placeholder plan inserted in Load, so only an index above 0 counts as a
        /// real choice; otherwise this returns an empty string.
        /// </summary>
        public string Planuuid
        {
            get
            {
                if (combox_Plan.SelectedIndex > 0)
                    return MyTools.MyToString(combox_Plan.SelectedValue);
                return string.Empty;
            }
        }

        /// <summary>
        /// Same rule as Planuuid, applied to the placeholder group that the plan handler inserts at
        /// index 0.
        /// </summary>
        public string Groupuuid
        {
            get
            {
                if (combox_Group.SelectedIndex > 0)
                    return MyTools.MyToString(combox_Group.SelectedValue);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns without loading anything when no user is signed in, leaving aDbkey and aAccount
        /// null.
        /// </summary>
        private void MyIdeaAdd_Load(object sender, EventArgs e)
        {
            if (BUser.CurrentUser == null)
                return;

            aDbkey = new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            // Member names are set before DataSource is assigned so the binding uses them for
            // display and for SelectedValue.
            combox_Plan.ValueMember = EPlan.Planuuid.ToString();
            combox_Plan.DisplayMember = EPlan.CpcPlanName.ToString();
            // aAccount supplies the domain list that ValidateIdea checks the URLs against.
            aAccount = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
            List<MPlan> planList = BPlan.GetPlanByAccountuuid(aDbkey, aAccount.Accountuuid);
            // Placeholder plan shown first as a selection prompt. Its Planuuid is left unset, so
            // the IsNullOrEmpty guard in the match lambdas below skips it.
            MPlan defaultPlan = new MPlan();
            defaultPlan.CpcPlanName = AppErrors.MyIdeaAdd_SelPlan_Ver;
            defaultPlan.CpcPlanId = 0;
            //设置选择提示
            planList.Insert(0, defaultPlan);
            // Binding, and the index assignments below, can raise
            // combox_Plan_SelectedIndexChanged, which loads the group list for the plan selected
            // at that moment.
            this.combox_Plan.DataSource = planList;
            // After the insert the list holds at least the placeholder, so this always selects
            // index 0 first.
            if (planList.Count > 0)
                combox_Plan.SelectedIndex = 0;
            if (BPlan.CurrentPlan != null)
            {
                // Reselects BPlan.CurrentPlan, which Add sets after a save, when that plan is in
                // this account's list; otherwise the placeholder stays selected.
                if (planList.Exists(mplan => { return !string.IsNullOrEmpty(mplan.Planuuid) ? mplan.Planuuid.Equals(BPlan.CurrentPlan.Planuuid) : false; }))
                    combox_Plan.SelectedIndex = planList.FindIndex(mplan => { return !string.IsNullOrEmpty(mplan.Planuuid) ? mplan.Planuuid.Equals(BPlan.CurrentPlan.Planuuid) : false; });
            }

            // currentPlan is set here only for a real plan; with the placeholder selected it stays
            // null.
            if (combox_Plan.SelectedIndex > 0)
            {
                currentPlan = combox_Plan.SelectedItem as MPlan;
            }

            // The plan handler has already filled the group list during the selection above, so a
            // remembered group may already be selected.
            if (combox_Group.SelectedIndex > 0)
            {
                currentGroup = combox_Group.SelectedItem as MGroup;
            }

            // First render; every box is still empty, so the placeholder texts are shown.
            SetIdeaViewHtml();
        }

        /// <summary>
        /// Each field is trimmed and passed through MyTools.ReplaceSpace, or replaced by a
        /// placeholder text when empty. Wildcard braces in the title and descriptions become red
        /// font tags, so "买{鞋}" renders as 买&lt;font color="#FF0000"&gt;鞋&lt;/font&gt;. Empty visit
        /// URLs become "#".
        /// </summary>
        private void SetIdeaViewHtml()
        {
            string title = string.IsNullOrEmpty(textBox_IdeaName.Text.Trim()) ? "创意标题" : MyTools.ReplaceSpace(textBox_IdeaName.Text.Trim());
            title = title.Replace("{", "<font color=\"#FF0000\">").Replace("}", "</font>");
            // "{Title}" is not a valid quantifier, so the regex matches it literally. The user's
            // text is the replacement string, so a '$' sequence in it follows Regex substitution
            // rules.
            string htmlViewContent = Regex.Replace(iIdeaHtmlView, "{Title}", title);
            string description1 = string.IsNullOrEmpty(textBox_DescOne.Text.Trim()) ? "创意描述1" : MyTools.ReplaceSpace(textBox_DescOne.Text.Trim());
            description1 = description1.Replace("{", "<font color=\"#FF0000\">").Replace("}", "</font>");
            htmlViewContent = Regex.Replace(htmlViewContent, "{Description1}", description1);
            string description2 = string.IsNullOrEmpty(textBox_DescTwo.Text.Trim()) ? "创意描述2" : MyTools.ReplaceSpace(textBox_DescTwo.Text.Trim());
            description2 = description2.Replace("{", "<font color=\"#FF0000\">").Replace("}", "</font>");
            htmlViewContent = Regex.Replace(htmlViewContent, "{Description2}", description2);
            string showUrl = string.IsNullOrEmpty(textBox_ShowUrl.Text.Trim()) ? "显示Url" : MyTools.ReplaceSpace(textBox_ShowUrl.Text.Trim());
            htmlViewContent = Regex.Replace(htmlViewContent, "{ShowUrl}", showUrl);
            string visitUrl = string.IsNullOrEmpty(textBox_VisitUrl.Text.Trim()) ? "#" : MyTools.ReplaceSpace(textBox_VisitUrl.Text.Trim());
            htmlViewContent = Regex.Replace(htmlViewContent, "{VisitUrl}", visitUrl);
            string mobileShowUrl = string.IsNullOrEmpty(textBox_MobileShowUrl.Text.Trim()) ? "显示Url" : MyTools.ReplaceSpace(textBox_MobileShowUrl.Text.Trim());
            htmlViewContent = Regex.Replace(htmlViewContent, "{MobileShowUrl}", mobileShowUrl);
            string mobileVisitUrl = string.IsNullOrEmpty(textBox_MobileVisitUrl.Text.Trim()) ? "#" : MyTools.ReplaceSpace(textBox_MobileVisitUrl.Text.Trim());
            htmlViewContent = Regex.Replace(htmlViewContent, "{MobileVisitUrl}", mobileVisitUrl);

            // Assigning DocumentText reloads the WebBrowser with the whole page. Every backslash,
            // including any the user typed, becomes a forward slash.
            webBrowser_ideahtml.DocumentText = htmlViewContent.Replace(@"\", @"/");
        }

        /// <summary>
        /// Reloads the group list for the newly selected plan, also when the placeholder plan is
        /// selected, and puts a placeholder group first.
        /// </summary>
        private void combox_Plan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BUser.CurrentUser == null)
                return;

            // Member names again go before DataSource. Binding can raise
            // combox_Group_SelectedIndexChanged, which keeps currentGroup in step with the
            // selection.
            combox_Group.DisplayMember = EGroup.GroupName.ToString();
            combox_Group.ValueMember = EGroup.Groupuuid.ToString();
            string planuuid = MyTools.MyToString(combox_Plan.SelectedValue);
            List<MGroup> groupList = BGroup.GetGroupByPlanuuid(aDbkey, planuuid);
            MGroup defaultGroup = new MGroup();
            defaultGroup.GroupName = AppErrors.MyIdeaAdd_SelGroup_Ver;
            defaultGroup.GroupID = 0;
            //设置选择提示
            groupList.Insert(0, defaultGroup);
            this.combox_Group.DataSource = groupList;
            // Always true after the insert, so the placeholder group is selected unless
            // BGroup.CurrentGroup matches one of this plan's groups.
            if (groupList.Count > 0)
                combox_Group.SelectedIndex = 0;
            if (BGroup.CurrentGroup != null)
            {
                if (groupList.Exists(mgroup => { return !string.IsNullOrEmpty(mgroup.Groupuuid) ? mgroup.Groupuuid.Equals(BGroup.CurrentGroup.Groupuuid) : false; }))
                    combox_Group.SelectedIndex = groupList.FindIndex(mgroup => { return !string.IsNullOrEmpty(mgroup.Groupuuid) ? mgroup.Groupuuid.Equals(BGroup.CurrentGroup.Groupuuid) : false; });
            }

            // Unlike Load, this assigns currentPlan even when the placeholder plan is selected.
            currentPlan = combox_Plan.SelectedItem as MPlan;
        }

        /// <summary>
        /// 控制textbox变化时的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Shared by all seven text boxes; further down, the box is identified by comparing
            // Name strings.
            MyBaseTextBox tb = sender as MyBaseTextBox;

            // Assigning Text moves the caret, so its position is saved here and restored after the
            // conversions. Assigning a different Text also raises TextChanged again, so the
            // handler runs again until the text stops changing.
            int selectionIndex = tb.SelectionStart;
            // Every box goes through MyConvert.ConvertToEn. The URL boxes skip the extra
            // ConvertCHTToCHS pass that the title and descriptions get.
            tb.Text = MyConvert.ConvertToEn(tb.Text);

            if (tb.Name != textBox_ShowUrl.Name && tb.Name != textBox_MobileShowUrl.Name &&tb.Name != textBox_MobileVisitUrl.Name && tb.Name != textBox_VisitUrl.Name)
            {
                tb.Text = MyConvert.ConvertCHTToCHS(tb.Text);
            }

            tb.SelectionStart = selectionIndex;

            // Bytes are counted in Encoding.Default, the system ANSI code page, with braces
            // removed so wildcard markers cost nothing. On a GBK system "鞋子{}abc" counts as 2 + 2
            // + 3 = 7 bytes, so a title with Tag 50 shows 43 left.
            byte[] Byte_Idea = Encoding.Default.GetBytes(tb.Text.Replace("{", "").Replace("}", ""));

            // Tag holds each box's budget as text: 50 for the title, 80 for each description, 1017
            // for the visit URLs and 36 for the show URLs.
            int totalBytes = Convert.ToInt32(tb.Tag);//字节长度
            // When the text starts with HTTP_URL_PROTOCOL, HTTPHEAD_LENTGH bytes are taken off, so
            // the protocol prefix doesn't count against the budget.
            int use_totalBytes = tb.Text.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) ? Byte_Idea.Length - CpcConstants.HTTPHEAD_LENTGH : Byte_Idea.Length;//已使用的字节长度


            //提示字节数
            if (use_totalBytes <= totalBytes)
            {
                // Within budget, only the caption of the box that changed is rewritten, with
                // remaining = budget − used.
                if (tb.Name == textBox_IdeaName.Name)
                    label_IdeaNameLength.Text = nameLabel.Replace(totalBytes.ToString(), (totalBytes - use_totalBytes).ToString());
                else if (tb.Name == textBox_DescOne.Name)
                    label_DescOneLength.Text = descOneLabel.Replace(totalBytes.ToString(), (totalBytes - use_totalBytes).ToString());
                else if (tb.Name == textBox_DescTwo.Name)
                    label_DescTwoLength.Text = descTwoLabel.Replace(totalBytes.ToString(), (totalBytes - use_totalBytes).ToString());
                else if (tb.Name == textBox_VisitUrl.Name)
                    label_LinkURLLength.Text = linkURLLabel.Replace(totalBytes.ToString(), (totalBytes - use_totalBytes).ToString());
                else if (tb.Name == textBox_ShowUrl.Name)
                    label_URLLength.Text = urlLabel.Replace(totalBytes.ToString(), (totalBytes - use_totalBytes).ToString());
                else if (tb.Name == textBox_MobileVisitUrl.Name)
                    label_MobileVisitUrlLength.Text = mobileVisitUrlLabel.Replace(totalBytes.ToString(), (totalBytes - use_totalBytes).ToString());
                else if (tb.Name == textBox_MobileShowUrl.Name)
                    label_MobileShowUrlLength.Text = mobileShowUrlLabel.Replace(totalBytes.ToString(), (totalBytes - use_totalBytes).ToString());
            }
            else
            {
                // Over budget, the text is cut to the budget in bytes (plus HTTPHEAD_LENTGH when
                // it carries the HTTP prefix) and decoded back. The bytes come from the brace-free
                // text, so wildcard braces are dropped whenever this branch runs. Setting Text
                // runs this handler again for the shortened text.
                tb.Text = Encoding.Default.GetString(Byte_Idea, 0, tb.Text.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) ? totalBytes + CpcConstants.HTTPHEAD_LENTGH : totalBytes);
            }
            // aModelIdea and the preview are rebuilt after every change, so both follow the
            // current contents of the boxes.
            SetIdea();
            SetIdeaViewHtml();
        }

        /// <summary>
        /// 保存创意
        /// </summary>
        void SetIdea()
        {
            // Rebuilds aModelIdea from the controls. Because this runs on every text change,
            // Ideauuid gets a fresh BIdea.NewUUID each time and only the last one reaches Insert.
            // Add later overwrites Planuuid and Groupuuid from the selected group.
            aModelIdea.Planuuid = MyTools.MyToString(combox_Plan.SelectedValue);
            aModelIdea.Groupuuid = MyTools.MyToString(combox_Group.SelectedValue);
            aModelIdea.Ideauuid = BIdea.NewUUID(aDbkey);
            // Line breaks in the title and descriptions become spaces, because the description
            // boxes are multiline.
            aModelIdea.Title = MyConvert.ConvertToEn(MyTools.ReplaceSpace(this.textBox_IdeaName.Text.Trim()).Replace('\r', ' ').Replace('\n', ' '));
            aModelIdea.Description1 = MyConvert.ConvertToEn(MyTools.ReplaceSpace(this.textBox_DescOne.Text.Trim()).Replace('\r', ' ').Replace('\n', ' '));
            aModelIdea.Description2 = MyConvert.ConvertToEn(MyTools.ReplaceSpace(this.textBox_DescTwo.Text.Trim()).Replace('\r', ' ').Replace('\n', ' '));
            aModelIdea.VisitUrl = textBox_VisitUrl.Text.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || textBox_VisitUrl.Text.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)? MyTools.ReplaceSpace(this.textBox_VisitUrl.Text.Trim()) : CpcConstants.HTTP_URL_PROTOCOL + MyTools.ReplaceSpace(this.textBox_VisitUrl.Text.Trim());
            aModelIdea.ShowUrl = textBox_ShowUrl.Text.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || textBox_ShowUrl.Text.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL) ? MyTools.ReplaceSpace(this.textBox_ShowUrl.Text.Trim()) : CpcConstants.HTTP_URL_PROTOCOL + MyTools.ReplaceSpace(this.textBox_ShowUrl.Text.Trim());
            // Mobile URLs behave differently: an empty box stays empty instead of getting the
            // prefix, and ValidateIdea then skips its domain check.
            aModelIdea.MobileVisitUrl = string.IsNullOrEmpty(textBox_MobileVisitUrl.Text) ? string.Empty : (textBox_MobileVisitUrl.Text.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || textBox_MobileVisitUrl.Text.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL) ? MyTools.ReplaceSpace(this.textBox_MobileVisitUrl.Text.Trim()) : CpcConstants.HTTP_URL_PROTOCOL + MyTools.ReplaceSpace(this.textBox_MobileVisitUrl.Text.Trim()));
            aModelIdea.MobileShowUrl = string.IsNullOrEmpty(textBox_MobileShowUrl.Text) ? string.Empty : (textBox_MobileShowUrl.Text.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) || textBox_MobileShowUrl.Text.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL) ? MyTools.ReplaceSpace(this.textBox_MobileShowUrl.Text.Trim()) : CpcConstants.HTTP_URL_PROTOCOL + MyTools.ReplaceSpace(this.textBox_MobileShowUrl.Text.Trim()));
            // Marks the idea as a local addition. Add's duplicate handling looks for this same tag
            // on existing ideas.
            aModelIdea.Tag = MelrorixEnum.OnlineType.Add;
            aModelIdea.CreateTime = DateTime.Now;
            aModelIdea.UpdateTime = DateTime.Now;
        }

        /// <summary>
        /// 控制输入字节数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //提示字节数
            MyBaseTextBox tb = sender as MyBaseTextBox;

            // Budget check made before a character is accepted. If the text starts with the HTTP
            // prefix, the limit is MaxLength (1024 for visit URLs, 43 for show URLs), which
            // includes the prefix; otherwise it is the Tag value.
            int totalBytes = tb.Text.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) ? Convert.ToInt32(tb.MaxLength) : Convert.ToInt32(tb.Tag);//字节长度
            // Used bytes leave out braces, as in textBox_TextChanged. The typed character's bytes
            // are added unless a cut or copy shortcut is in progress.
            int use_totalBytes = Encoding.Default.GetBytes(tb.Text.Replace("{", "").Replace("}", "")).Length;//已使用的字节长度
            if (!isUserCutOrCopy)
            {
                use_totalBytes += Encoding.Default.GetBytes(e.KeyChar.ToString()).Length;
            }
            // Characters 8 (Backspace) and 127 are always let through, so a full box can still be
            // shortened. A title at 49 bytes on GBK rejects a Chinese character (49 + 2 = 51 > 50)
            // but accepts "a" (50). Pasted text doesn't pass through here; textBox_TextChanged
            // truncates it instead.
            if (use_totalBytes > totalBytes && (e.KeyChar != 8 && e.KeyChar != 127))
            {
                e.Handled = true;
            }
        }

      


        /// <summary>
        /// Wired to the title box only. The description boxes use textBox_DescOne_KeyDown, which
        /// handles the same keys.
        /// </summary>
        private void textBox_IdeaName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.X)
            {
                isUserCutOrCopy = true;
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                isUserCutOrCopy = true;
            }
            else
            {
                isUserCutOrCopy = false;
            }

            // Ctrl+A selects the whole text explicitly through SelectAll.
            if (e.Control && e.KeyCode == Keys.A)
            {
                TextBox textBox = sender as TextBox;
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// 如果URL没有url形式，则加http://
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Leave(object sender, EventArgs e)
        {
            // Applies to the four boxes whose Name ends with "Url"; the title and description
            // boxes don't match.
            TextBox tx = (TextBox)sender;
            if (tx.Name.EndsWith("Url"))
            {
                //如果URL没有url形式，则加http://
                string url = MyTools.ReplaceSpace(tx.Text.Trim());
                // The test uses the trimmed, space-replaced text, but the prefix is put in front
                // of the raw Text. Setting Text runs textBox_TextChanged, which recounts the
                // budget without the prefix and refreshes the model and the preview.
                if (!string.IsNullOrEmpty(url) && !url.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !url.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                {
                    url = CpcConstants.HTTP_URL_PROTOCOL + tx.Text;
                    tx.Text = url;
                }
            }
        }

        /// <summary>
        /// 验证创意是否合格合法
        /// </summary>
        /// <returns>执行的反馈</returns>
        private bool ValidateIdea()
        {
            #region 创意相关错误
            // Checks run in a fixed order and the first failure wins: the general validator, then
            // the visit, show, mobile visit and mobile show URLs against the account's domains.
            // Each failure stores its error code in LocalState and shows its message in
            // label_Warning. The warning is set from LocalState even when the general check
            // passes.
            aModelIdea.LocalState = RENNOTIA.Bll.ModelService.IdeaValue.Validate(aModelIdea, aAccount.domains);
            label_Warning.Text = ErrorCodeMessage.GetMessage(aModelIdea.LocalState);
            if (aModelIdea.LocalState != MelrorixEnum.ErrorCode.Succeed)
                return false;

            // Visit URLs are checked with false as ValidateDomain's third argument, and show URLs
            // with true.
            if (aAccount != null && !MyTools.ValidateDomain(aAccount.domains, aModelIdea.VisitUrl, false))
            {
                aModelIdea.LocalState = MelrorixEnum.ErrorCode.IdeaVisitUrlNotDamain;
                label_Warning.Text = (ErrorCodeMessage.GetMessage(aModelIdea.LocalState));
                return false;
            }

            if (aAccount != null && !MyTools.ValidateDomain(aAccount.domains, aModelIdea.ShowUrl, true))
            {
                aModelIdea.LocalState = MelrorixEnum.ErrorCode.IdeaShowUrlNotDamain;

                label_Warning.Text = (ErrorCodeMessage.GetMessage(aModelIdea.LocalState));
                return false;
            }

            // Mobile URLs are checked only when filled in, since SetIdea leaves them empty
            // otherwise.
            if (aAccount != null && !String.IsNullOrEmpty(aModelIdea.MobileVisitUrl) && !MyTools.ValidateDomain(aAccount.domains, aModelIdea.MobileVisitUrl, false))
            {
                aModelIdea.LocalState = MelrorixEnum.ErrorCode.IdeaMobileVisitUrlNotDomain;
                label_Warning.Text = (ErrorCodeMessage.GetMessage(aModelIdea.LocalState));
                return false;
            }

            if (aAccount != null && !string.IsNullOrEmpty(aModelIdea.MobileShowUrl) && !MyTools.ValidateDomain(aAccount.domains, aModelIdea.MobileShowUrl, true))
            {
                aModelIdea.LocalState = MelrorixEnum.ErrorCode.IdeaMobileShowUrlNotDomain;
                label_Warning.Text = (ErrorCodeMessage.GetMessage(aModelIdea.LocalState));
                return false;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Shared click handler of the three insert-wildcard buttons; the button's Name selects the
        /// target box.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            MyButton btn = sender as MyButton;

            if (btn.Name == btn_InsertWildCards.Name)
            {
                // Inserts "{}" at the caret and puts the caret between the braces, so "买鞋" with
                // the caret at 1 becomes "买{}鞋" with the caret at 2. The braces cost nothing in
                // the budget checks. Focus raises textBox_Enter, which may move focus to a combo
                // box if no plan or group is chosen.
                string text = textBox_IdeaName.Text;
                int index = textBox_IdeaName.SelectionStart;
                textBox_IdeaName.Text = text.Substring(0, index) + "{}" + text.Substring(index, text.Length - index);
                textBox_IdeaName.SelectionStart = index + 1;
                textBox_IdeaName.Focus();
            }
            else if (btn.Name == btn_DescOne.Name)
            {
                string text = textBox_DescOne.Text;
                int index = textBox_DescOne.SelectionStart;
                textBox_DescOne.Text = text.Substring(0, index) + "{}" + text.Substring(index, text.Length - index);
                textBox_DescOne.SelectionStart = index + 1;
                textBox_DescOne.Focus();
            }
            else if (btn.Name == btn_DescTwo.Name)
            {
                string text = textBox_DescTwo.Text;
                int index = textBox_DescTwo.SelectionStart;
                textBox_DescTwo.Text = text.Substring(0, index) + "{}" + text.Substring(index, text.Length - index);
                textBox_DescTwo.SelectionStart = index + 1;
                textBox_DescTwo.Focus();
            }
        }





        /// <summary>
        /// 是否包含相同Title
        /// </summary>
        /// <param name="idea">需要检查的Idea</param>
        /// <returns>返回需要检查是否有相同名称的Idea是否存在</returns>
        bool Contain(MIdea idea)
        {
            bool result = false;
            List<MIdea> ideaList = BIdea.GetIdeaByGroupuuid(aDbkey, MyTools.MyToString(combox_Group.SelectedValue));
            foreach (MIdea item in ideaList)
            {
                if (idea.Title == item.Title)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 执行创意的添加
        /// </summary>
        /// <returns>执行的反馈信息，是布尔型</returns>
        bool Add()
        {
            // This chain only moves focus to the first empty box and never returns. The selection
            // and validation checks below decide the outcome.
            if (string.IsNullOrEmpty(textBox_IdeaName.Text))
            {
                textBox_IdeaName.Focus();
            }
            else if (string.IsNullOrEmpty(textBox_DescOne.Text))
            {
                textBox_DescOne.Focus();
            }
            else if (string.IsNullOrEmpty(textBox_DescTwo.Text))
            {
                textBox_DescTwo.Focus();
            }
            else if (string.IsNullOrEmpty(textBox_VisitUrl.Text))
            {
                textBox_VisitUrl.Focus();
            }
            else if (string.IsNullOrEmpty(textBox_ShowUrl.Text))
            {
                textBox_ShowUrl.Focus();
            }
            else if (string.IsNullOrEmpty(textBox_MobileVisitUrl.Text))
            {
                textBox_MobileVisitUrl.Focus();
            }
            else if (string.IsNullOrEmpty(textBox_MobileShowUrl.Text))
            {
                textBox_MobileShowUrl.Focus();
            }
            // Index 0 is a placeholder in both lists, so a real plan and a real group are both
            // required.
            if (combox_Plan.SelectedIndex <= 0 || combox_Group.SelectedIndex <= 0)
            {
                label_Warning.Text = AppErrors.MyIdeaAdd_SelPlanAndGroup_Ver;// "请选择计划或创意组";
                combox_Plan.Focus();
                return false;
            }
            aModelIdea.LocalState = MelrorixEnum.ErrorCode.Succeed;
            // ValidateIdea checks aModelIdea as SetIdea last built it from the boxes.
            if (!ValidateIdea())
                return false;

            //根据所选推广组设置创意的推广组信息
            MGroup aGrop = combox_Group.SelectedItem as MGroup;
            // The group fields come from the selected MGroup. They replace the uuids that SetIdea
            // took from SelectedValue and add GroupID and CpcPlanId.
            aModelIdea.Groupuuid = aGrop.Groupuuid;
            aModelIdea.GroupID = aGrop.GroupID;
            aModelIdea.CpcPlanId = aGrop.CpcPlanId;
            aModelIdea.Planuuid = aGrop.Planuuid;
            // The repeat tag is built from the group uuid, title, both descriptions, show URL and
            // visit URL. Mobile URLs take no part, so two ideas that differ only there count as
            // duplicates.
            aModelIdea.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(aModelIdea.Groupuuid, aModelIdea.Title, aModelIdea.Description1, aModelIdea.Description2, aModelIdea.ShowUrl, aModelIdea.VisitUrl);

            //查看是否存在相同的创意
            List<MIdea> existIdeaList = BIdea.GetExistRepeatTags(aDbkey, new List<string> { aModelIdea.RepeatTag.ToString() });
            //如果存在相同的创意
            if (existIdeaList != null && existIdeaList.Count > 0)
            {
                // Any match blocks the save. Only matches still tagged as local additions are
                // marked IdeaTitleRepeat and written back through BIdea.Update.
                List<MIdea> ideaList = new List<MIdea>();
                foreach (MIdea idItem in existIdeaList.FindAll(idea => idea.Tag.Equals(MelrorixEnum.OnlineType.Add)))
                {
                    idItem.LocalState = RENNOTIA.Model.MelrorixEnum.ErrorCode.IdeaTitleRepeat;
                    ideaList.Add(idItem);
                }

                BIdea.Update(aDbkey, ideaList, null);

                label_Warning.Text = AppErrors.MyIdeaAdd_PleUpdateSave_Ver;
                return false;
            }

            //赋值基准属性
            aModelIdea.Description1Backup = aModelIdea.Description1;
            // Each Backup field is set equal to its current value with an UnChanged tag, which
            // gives a baseline for the change tags.
            aModelIdea.Description1Tag = MelrorixEnum.ColumnState.UnChanged;
            aModelIdea.Description2Backup = aModelIdea.Description2;
            aModelIdea.Description2Tag = MelrorixEnum.ColumnState.UnChanged;
            aModelIdea.PauseBackup = aModelIdea.Pause;
            aModelIdea.PauseTag = MelrorixEnum.ColumnState.UnChanged;
            aModelIdea.ShowUrlBackup = aModelIdea.ShowUrl;
            aModelIdea.ShowUrlTag = MelrorixEnum.ColumnState.UnChanged;
            aModelIdea.MobileShowUrlBackup = aModelIdea.MobileShowUrl;
            aModelIdea.MobileShowUrlTag = MelrorixEnum.ColumnState.UnChanged;
            aModelIdea.TitleBackup = aModelIdea.Title;
            aModelIdea.TitleTag = MelrorixEnum.ColumnState.UnChanged;
            aModelIdea.VisitUrlBackup = aModelIdea.VisitUrl;
            aModelIdea.VisitUrlTag = MelrorixEnum.ColumnState.UnChanged;
            aModelIdea.MobileVisitUrlBackup = aModelIdea.MobileVisitUrl;
            aModelIdea.MobileVisitUrlTag = MelrorixEnum.ColumnState.UnChanged;
            aModelIdea.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(aModelIdea.Groupuuid, aModelIdea.Title, aModelIdea.Description1, aModelIdea.Description2, aModelIdea.ShowUrl, aModelIdea.VisitUrl);
            //调用底层方法插入
            BIdea.Insert(aDbkey, aModelIdea, null);

            // ideaIndexList is shared and guarded by locking the list itself; the new uuid goes to
            // the front. The count refresh is posted with BeginInvoke to the grid's UI thread, and
            // only when the grid has a handle, since BeginInvoke needs one.
            if (BIdea.ideaIndexList != null)
            {
                lock (BIdea.ideaIndexList)
                {
                    BIdea.ideaIndexList.Insert(0, aModelIdea.Ideauuid);
                }
                //更新创意数量
                if (MyApplication.C_Idea.myDGV_idea.IsHandleCreated)
                {
                    MyApplication.C_Idea.myDGV_idea.BeginInvoke(new MyDelegate(() =>
                    {
                        MyApplication.C_Idea.SetDisplayDataCount();
                    }));
                }
            }

            //更新Plan.CurrentDBPlan
            BPlan.CurrentPlan = currentPlan;
            // Stored so that the next MyIdeaAdd_Load and the plan handler preselect this plan and
            // group.
            BGroup.CurrentGroup = currentGroup;
            //更新左侧树结构及列表
            MAccount mAccount = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
            // The account is read again to get its uuid for the tree refresh. currentGroup is set
            // here because the check above required a real group, and
            // combox_Group_SelectedIndexChanged tracks that selection.
            MyApplication.C_Account.NodesGroupUpdate(aDbkey,mAccount.Accountuuid,new List<string>{currentGroup.Groupuuid});
            MyApplication.C_Account.ExpendLeftPlan();
            return true;
        }


        /// <summary>
        /// 点击取消 退出窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without setting DialogResult, unlike btn_Save_Click.
            MyTools.FormClose(this);
        }


        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // DialogResult becomes OK only after Add succeeds. Every failing path in Add sets
            // label_Warning, and the dialog stays open.
            if (Add())
            {
                DialogResult = DialogResult.OK;
                MyTools.FormClose(this);
            }
        }

        private void btn_Continue_Click(object sender, EventArgs e)
        {
        }

        private void linkLabel_URL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens MyURLChoose modally. On OK, the chosen URL gets HTTP_URL_PROTOCOL unless it
            // already starts with either protocol, and is written to both the visit and show URL
            // boxes.
            MyURLChoose aChoose = new MyURLChoose();
            if (aChoose.ShowDialog() == DialogResult.OK)
            {
                string url = !string.IsNullOrEmpty(aChoose.URLStr) && !aChoose.URLStr.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !aChoose.URLStr.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL) ? CpcConstants.HTTP_URL_PROTOCOL + aChoose.URLStr : aChoose.URLStr;
                textBox_VisitUrl.Text = url;
                textBox_VisitUrl.Focus();
                // Each assignment runs textBox_TextChanged, so the show URL box (budget 36) cuts a
                // long URL down to 36 bytes plus HTTPHEAD_LENTGH. Moving focus from the visit box
                // to the show box raises Leave on the visit box, which adds nothing because the
                // prefix is already there or the text is empty.
                textBox_ShowUrl.Text = url;
                textBox_ShowUrl.Focus();
            }
        }

        /// <summary>
        /// 判断URL里的域名是否满足域名范围
        /// </summary>
        /// <param name="url">需要验证的url</param>
        /// <returns>匹配是否满足</returns>
        private bool ContainDomains(string url)
        {
            if (aAccount == null)
                return true;
            return MyTools.ValidateDomain(aAccount.domains, url, true);
        }

        /// <summary>
        /// 检查是否已选择计划和推广组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Enter(object sender, EventArgs e)
        {
            // Runs whenever a text box gains focus. If the placeholder plan or group is selected,
            // it shows a warning and moves focus to that combo box; otherwise it clears the
            // warning. Save is enabled in every case.
            if (combox_Plan.SelectedIndex == 0)
            {
                label_Warning.Text = AppErrors.MyKeywordAdd_NotSelected_Content;
                combox_Plan.Focus();
            }
            else if(combox_Group.SelectedIndex == 0)
            {
                label_Warning.Text = AppErrors.MyKeywordAdd_NotSelected_Content;
                combox_Group.Focus();
            }
            else
            {
                label_Warning.Text = "";
            }

            btn_Save.Enabled = true;
        }

        private void dialogHeader1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 当创意组发出变化时触发
        /// </summary>
        private void combox_Group_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Holds the placeholder MGroup (GroupID 0) when index 0 is selected. Add reads it only
            // after requiring a real selection.
            currentGroup = combox_Group.SelectedItem as MGroup;
        }

        /// <summary>
        /// Shared by both description boxes. It handles the same shortcuts as
        /// textBox_IdeaName_KeyDown, in a different order.
        /// </summary>
        private void textBox_DescOne_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                TextBox textBox = sender as TextBox;
                textBox.SelectAll();
            }

            if (e.Control && e.KeyCode == Keys.X)
            {
                isUserCutOrCopy = true;
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                isUserCutOrCopy = true;
            }
            else
            {
                isUserCutOrCopy = false;
            }
        }

        private void formBottom1_Click(object sender, EventArgs e)
        {

        }
    }
}
