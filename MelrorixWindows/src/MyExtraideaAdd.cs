/*
 * A WinForms dialog that builds one extra idea (up to five named sub-links with URLs, plus an
 * optional 128×128 picture) under a chosen plan and group, previews it live, and saves it. On load
 * it fills the plan combo box, whose selection change reloads the group combo box; both lists get
 * a placeholder entry at index 0 that counts as "nothing chosen". Each text edit refreshes a
 * byte-count hint and regenerates the preview HTML, which goes to two browsers in PC mode or one
 * in mobile mode. Save runs Add, which normalises the URLs, builds the MExtraidea model, validates
 * it, inserts it and refreshes the list and tree views. The form shares state with
 * BPlan.CurrentPlan and BGroup.CurrentGroup: it reads them to preselect items and writes them back
 * after a successful save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Model;
using static RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Common;
using Melrorix.Language;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.utils.charprocess;
using System.IO;
using System.Text.RegularExpressions;
using RENNOTIA.BizConst.Validator.Domain.Util;

namespace Melrorix.Windows
{
    public partial class MyExtraideaAdd : Melrorix.MyControl.MyDialogForm
    {
        /// <summary>
        /// Marker path inside the HAS-picture preview templates; it is swapped for the chosen
        /// image's path before "ApplicationPath" is expanded, otherwise the marker would no longer
        /// match.
        /// </summary>
        private const string DEFAULT_PIC = "ApplicationPath/logo.png";
        private string iExtraideaHtmlView = String.Empty;
        public bool Continue = false;
        private MAccount aAccount;
        /// <summary>
        /// Model filled in by Add and then replaced by the converted and inserted copy.
        /// </summary>
        private MExtraidea extraidea = new MExtraidea();
        /// <summary>
        /// Database key built on load from the current account; every lookup and insert in this
        /// form uses it.
        /// </summary>
        private DBKey aDbkey;
        /// <summary>
        /// Last real plan and group picked; Add writes them back as the defaults for the next time
        /// the dialog opens.
        /// </summary>
        private MPlan currentPlan;
        private MGroup currentGroup;

        public MyExtraideaAdd()
        {
            InitializeComponent();
        }


        /// <summary>
        /// With no logged-in user the form stays empty, since both the key and the account lookup
        /// need the user's account ID.
        /// </summary>
        private void MyExtraideaAdd_Load(object sender, EventArgs e)
        {
            if (BUser.CurrentUser == null)
                return;

            aDbkey = new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            combox_Plan.ValueMember = EPlan.Planuuid.ToString();
            combox_Plan.DisplayMember = EPlan.CpcPlanName.ToString();
            aAccount = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
            List<MPlan> planlist = BPlan.GetPlanByAccountuuid(aDbkey, aAccount.Accountuuid);
            // Placeholder plan at index 0 with no Planuuid; later checks treat SelectedIndex 0 as
            // "no plan chosen".
            MPlan item = new MPlan();
            item.CpcPlanName = AppErrors.MyIdeaAdd_SelPlan_Ver;
            item.CpcPlanId = 0;
            planlist.Insert(0, item);
            // Binding the list raises SelectedIndexChanged, which loads the groups for the
            // selected plan.
            combox_Plan.DataSource = planlist;
            if (planlist.Count > 0)
                combox_Plan.SelectedIndex = 0;
            // Reselects the plan used last time, if it is still in this account's list; entries
            // with an empty Planuuid (the placeholder) never match.
            if (BPlan.CurrentPlan != null)
            {
                if (planlist.Exists(delegate(MPlan mplan)
                {
                    return (string.IsNullOrEmpty(mplan.Planuuid)) ? false : mplan.Planuuid.Equals(BPlan.CurrentPlan.Planuuid);
                }))
                {
                    combox_Plan.SelectedIndex = planlist.FindIndex(delegate(MPlan mplan)
                    {
                        return (string.IsNullOrEmpty(mplan.Planuuid)) ? false : mplan.Planuuid.Equals(BPlan.CurrentPlan.Planuuid);
                    });
                }
            }
            // Index 0 is the placeholder, so only a real selection is remembered.
            if (combox_Plan.SelectedIndex > 0)
                currentPlan = combox_Plan.SelectedItem as MPlan;
            if (combox_Group.SelectedIndex > 0)
                currentGroup = combox_Group.SelectedItem as MGroup;

            SetExtraideaViewHtml();

            // Nothing is loaded yet, so this normally hides the remove-picture button.
            button_removePic.Visible = (pictureBox.ImageLocation != null && !string.IsNullOrEmpty(pictureBox.ImageLocation));
        }

        /// <summary>
        /// Rebuilds the preview HTML from the shared template AppSetting.ExtraideaPreview by
        /// putting a style fragment into its "{0}" slot and then swapping sample texts for what the
        /// user typed. PC mode fills two browsers (core-word and normal styles); mobile mode fills
        /// one and picks among three fragments depending on whether a picture and the first
        /// sub-link exist.
        /// </summary>
        private void SetExtraideaViewHtml()
        {

            if (radioButton_Pc.Checked)
            {
                string coreStyleHtml = string.Empty;
                string normalStyleHtml = string.Empty;
                if (string.IsNullOrEmpty(pictureBox.ImageLocation))
                {
                    // The literal "{0}" is replaced with an escaped regex instead of
                    // string.Format, which would throw on any other braces in the HTML, such as
                    // CSS rules.
                    coreStyleHtml = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaCoreNoPic);
                    normalStyleHtml = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaNormalNoPic);
                }
                else
                {
                    coreStyleHtml = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaCoreHasPic);
                    normalStyleHtml = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaNormalHasPic);

                    coreStyleHtml = coreStyleHtml.Replace(DEFAULT_PIC, pictureBox.ImageLocation);
                    normalStyleHtml = normalStyleHtml.Replace(DEFAULT_PIC, pictureBox.ImageLocation);
                }

                // Expands the install directory in every template path, including the DEFAULT_PIC
                // marker when no picture is chosen.
                coreStyleHtml = coreStyleHtml.Replace("ApplicationPath", MyMainForm.INSTALL_DIRECTORY);
                normalStyleHtml = normalStyleHtml.Replace("ApplicationPath", MyMainForm.INSTALL_DIRECTORY);

                // An empty box leaves the sample text in place, so the preview never shows a blank
                // link.
                if (!string.IsNullOrEmpty(textBox_Subchain1.Text))
                {
                    coreStyleHtml = coreStyleHtml.Replace("子链预览1", textBox_Subchain1.Text);
                    normalStyleHtml = normalStyleHtml.Replace("子链预览1", textBox_Subchain1.Text);
                }

                if (!string.IsNullOrEmpty(textBox_Subchain2.Text))
                {
                    coreStyleHtml = coreStyleHtml.Replace("子链预览2", textBox_Subchain2.Text);
                    normalStyleHtml = normalStyleHtml.Replace("子链预览2", textBox_Subchain2.Text);
                }

                if (!string.IsNullOrEmpty(textBox_Subchain3.Text))
                {
                    coreStyleHtml = coreStyleHtml.Replace("子链预览3", textBox_Subchain3.Text);
                    normalStyleHtml = normalStyleHtml.Replace("子链预览3", textBox_Subchain3.Text);
                }

                if (!string.IsNullOrEmpty(textBox_Subchain4.Text))
                {
                    coreStyleHtml = coreStyleHtml.Replace("子链预览4", textBox_Subchain4.Text);
                    normalStyleHtml = normalStyleHtml.Replace("子链预览4", textBox_Subchain4.Text);
                }

                if (!string.IsNullOrEmpty(textBox_Subchain5.Text))
                {
                    coreStyleHtml = coreStyleHtml.Replace("子链预览5", textBox_Subchain5.Text);
                    normalStyleHtml = normalStyleHtml.Replace("子链预览5", textBox_Subchain5.Text);
                }


                // Backslashes in Windows paths (install directory, image location) become forward
                // slashes so the browser can resolve them; user text is converted too.
                refreshWebBrowser(webBrowser_pcCoreStyle, coreStyleHtml.Replace("\\", "/"));
                refreshWebBrowser(webBrowser_pcNormalStyle, normalStyleHtml.Replace("\\", "/"));
            }
            else
            {

                //移动皇冠
                string html = string.Empty;

                // Without a picture the no-picture fragment is used even if sub-links are filled;
                // the has-both fragment needs a picture and a first sub-link name.
                if (string.IsNullOrEmpty(pictureBox.ImageLocation))
                {
                    html = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaMobileNoPic);
                }
                else if (string.IsNullOrEmpty(textBox_Subchain1.Text))
                {
                    html = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaMobileHasPic);
                    html = html.Replace(DEFAULT_PIC, pictureBox.ImageLocation);
                }
                else
                {
                    html = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaMobileHasBoth);
                    html = html.Replace(DEFAULT_PIC, pictureBox.ImageLocation);
                }

                html = html.Replace("ApplicationPath", MyMainForm.INSTALL_DIRECTORY);


                // Only sub-links one to four are filled here; in mobile mode the fifth box is
                // cleared and disabled by rationButtonChanged.
                if (!string.IsNullOrEmpty(textBox_Subchain1.Text))
                {
                    html = html.Replace("子链之1", textBox_Subchain1.Text);
                }

                if (!string.IsNullOrEmpty(textBox_Subchain2.Text))
                {
                    html = html.Replace("子链之2", textBox_Subchain2.Text);
                }

                if (!string.IsNullOrEmpty(textBox_Subchain3.Text))
                {
                    html = html.Replace("子链之3", textBox_Subchain3.Text);
                }

                if (!string.IsNullOrEmpty(textBox_Subchain4.Text))
                {
                    html = html.Replace("子链之4", textBox_Subchain4.Text);
                }

                refreshWebBrowser(webBrowser_mobileStyle, html.Replace("\\", "/"));
            }
        }

        /// <summary>
        /// Reloads the groups for the newly chosen plan. The placeholder plan has no Planuuid, so
        /// the lookup runs with whatever MyToString gives for a missing value.
        /// </summary>
        private void combox_Plan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BUser.CurrentUser == null)
                return;

            combox_Group.DisplayMember = EGroup.GroupName.ToString();
            combox_Group.ValueMember = EGroup.Groupuuid.ToString();
            string planuuid = MyTools.MyToString(this.combox_Plan.SelectedValue);
            List<MGroup> glist = BGroup.GetGroupByPlanuuid(aDbkey, planuuid);
            // Placeholder group at index 0, mirroring the plan list; ValidateExtraidea and
            // textBox_Enter treat index 0 as "no group chosen".
            glist.Insert(0, new MGroup { GroupName = AppErrors.MyIdeaAdd_SelGroup_Ver, GroupID = 0 });
            this.combox_Group.DataSource = glist;
            if (glist.Count > 0)
                this.combox_Group.SelectedIndex = 0;
            // Reselects the last used group when it belongs to this plan; FindIndex returns -1
            // otherwise and the placeholder stays selected.
            if (BGroup.CurrentGroup != null)
            {
                int index = glist.FindIndex(delegate(MGroup mgroup) { return !string.IsNullOrEmpty(mgroup.Groupuuid) && mgroup.Groupuuid == BGroup.CurrentGroup.Groupuuid; });
                if (index != -1)
                    this.combox_Group.SelectedIndex = index;
            }
            this.currentPlan = this.combox_Plan.SelectedItem as MPlan;
        }

        /// <summary>
        /// Shared TextChanged handler for every sub-link, URL and picture URL box. A new edit hides
        /// any old error, then updates the byte hint and the preview.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            this.panel_warning.Hide();
            MyBaseTextBox textBox = sender as MyBaseTextBox;
            int pos = textBox.SelectionStart;
            textBox.SelectionStart = pos;
            showLengthHint(textBox);
            SetExtraideaViewHtml();
        }

        /// <summary>
        /// Counts the box's text in bytes with Encoding.Default (the system ANSI code page), cuts
        /// the text when it is over MaxLength, and writes "还可以输入N个字节" (N bytes left) into the hint
        /// label of the box's row. Example: a name box has MaxLength 16, and "abcd" gives 4 bytes,
        /// so the hint reads 12. For boxes whose name ends in "Url", a leading HTTP prefix is not
        /// counted, and the room for a protocol prefix is taken off the limit.
        /// </summary>
        private void showLengthHint(MyBaseTextBox textbox)
        {
            String text = String.Empty;
            // Relies on the control name: the five sub-link URL boxes and textBox_PicUrl all end
            // in "Url".
            if (textbox.Name.EndsWith("Url"))
            {
                if (!String.IsNullOrEmpty(textbox.Text) && textbox.Text.StartsWith(CpcConstants.HTTP_URL_PROTOCOL))
                {
                    text = textbox.Text.Substring(CpcConstants.HTTPHEAD_LENTGH);
                }
                else
                {
                    text = textbox.Text;
                }
            }
            else
            {
                text = textbox.Text;
            }
            System.Byte[] bytes;
            bytes = System.Text.Encoding.Default.GetBytes(text);
            int textLength = bytes.Length;
            
            // Setting Text here raises TextChanged again, which re-enters this method with the
            // shortened text.
            if (textLength > textbox.MaxLength)
            {
                textbox.Text = StringUtils.Substring(textbox.Text, textbox.MaxLength);
                textLength = System.Text.Encoding.Default.GetBytes(textbox.Text).Length;
            }
            string description = String.Format("还可以输入{0}个字节", textbox.MaxLength - textLength);

            if (textbox.Name.EndsWith("Url"))
            {
                // The limit for URLs keeps HTTPSHEAD_LENTGH bytes spare for a protocol prefix that
                // may be added later, so the hint is clamped to 0 once that margin is used.
                if (textLength > textbox.MaxLength - CpcConstants.HTTPSHEAD_LENTGH)
                {
                    textbox.Text = textbox.Text.StartsWith(CpcConstants.HTTP_URL_PROTOCOL)
                        ?
                        StringUtils.Substring(textbox.Text, textbox.MaxLength)
                        :
                        StringUtils.Substring(textbox.Text, textbox.MaxLength - CpcConstants.HTTPHEAD_LENTGH);

                    textLength = textbox.MaxLength - CpcConstants.HTTPSHEAD_LENTGH;
                    description = String.Format("还可以输入{0}个字节", 0);
                }
                else {
                    description = String.Format("还可以输入{0}个字节", textbox.MaxLength - textLength - CpcConstants.HTTPHEAD_LENTGH);
                }

            }

            // Only the hint label on the edited box's row stays visible; the other five are
            // hidden, so at most one hint shows at a time.
            label_Subchain1Length.Visible = textbox.Name == this.textBox_Subchain1.Name || textbox.Name == this.textBox_Subchain1Url.Name;
            label_Subchain2Length.Visible = textbox.Name == this.textBox_Subchain2.Name || textbox.Name == this.textBox_Subchain2Url.Name;
            label_Subchain3Length.Visible = textbox.Name == this.textBox_Subchain3.Name || textbox.Name == this.textBox_Subchain3Url.Name;
            label_Subchain4Length.Visible = textbox.Name == this.textBox_Subchain4.Name || textbox.Name == this.textBox_Subchain4Url.Name;
            label_Subchain5Length.Visible = textbox.Name == this.textBox_Subchain5.Name || textbox.Name == this.textBox_Subchain5Url.Name;

            label_LinkURLLength.Visible = textbox.Name == this.textBox_PicUrl.Name;

            // At most one flag from the assignments above is true, so this chain writes the text
            // into the single visible label.
            if (label_Subchain1Length.Visible)
            {
                label_Subchain1Length.Text = description;
            }
            else if (label_Subchain2Length.Visible)
            {
                label_Subchain2Length.Text = description;
            }
            else if (label_Subchain3Length.Visible)
            {
                label_Subchain3Length.Text = description;
            }
            else if (label_Subchain4Length.Visible)
            {
                label_Subchain4Length.Text = description;
            }
            else if (label_Subchain5Length.Visible)
            {
                label_Subchain5Length.Text = description;
            }
            else if (label_LinkURLLength.Visible)
            {
                label_LinkURLLength.Text = description;
            }

        }

        /// <summary>
        /// Checks the form in screen order and stops at the first failure: it focuses the box
        /// concerned, puts the message into label_Warning and shows the red panel. A sub-link name
        /// is required only while its red "required" marker (label4, label7, label11) is visible. A
        /// URL is required whenever its name is filled, and a picture URL whenever a picture is
        /// chosen. The last step calls ExtraideaValue.Validate on the model, so Add must fill the
        /// model before calling this.
        /// </summary>
        private bool ValidateExtraidea()
        {

            // label4 stays visible in mobile mode only while no picture is chosen, which lets a
            // mobile idea consist of just a picture.
            if (string.IsNullOrEmpty(textBox_Subchain1.Text) && label4.Visible)
            {
                textBox_Subchain1.Focus();
                label_Warning.Text = "子链一名称不能为空。";
                panel_warning.Show();
                return false;
            }

            if (string.IsNullOrEmpty(textBox_Subchain1Url.Text) && !string.IsNullOrEmpty(textBox_Subchain1.Text))
            {
                textBox_Subchain1Url.Focus();
                label_Warning.Text = "子链一URL不能为空。";
                panel_warning.Show();
                return false;
            }

            if (string.IsNullOrEmpty(textBox_Subchain2.Text) && label7.Visible)
            {
                textBox_Subchain2.Focus();
                label_Warning.Text = "子链二名称不能为空。";
                panel_warning.Show();
                return false;
            }

            if (string.IsNullOrEmpty(textBox_Subchain2Url.Text) && !string.IsNullOrEmpty(textBox_Subchain2.Text))
            {
                textBox_Subchain2Url.Focus();
                label_Warning.Text = "子链二URL不能为空。";
                panel_warning.Show();
                return false;
            }

            if (string.IsNullOrEmpty(textBox_Subchain3.Text)&& label11.Visible)
            {
                textBox_Subchain3.Focus();
                label_Warning.Text = "子链三名称不能为空。";
                panel_warning.Show();
                return false;
            }

            if (string.IsNullOrEmpty(textBox_Subchain3Url.Text) && !string.IsNullOrEmpty(textBox_Subchain3.Text))
            {
                textBox_Subchain3Url.Focus();
                label_Warning.Text = "子链三URL不能为空。";
                panel_warning.Show();
                return false;
            }

            //第四条不为空的时候才限制
            if (!string.IsNullOrEmpty(textBox_Subchain4.Text) && string.IsNullOrEmpty(textBox_Subchain4Url.Text))
            {
                textBox_Subchain4Url.Focus();
                label_Warning.Text = "子链四URL不能为空。";
                panel_warning.Show();
                return false;
            }

            //第五条不为空的时候才限制
            if (!string.IsNullOrEmpty(textBox_Subchain5.Text) && string.IsNullOrEmpty(textBox_Subchain5Url.Text))
            {
                textBox_Subchain5Url.Focus();
                label_Warning.Text = "子链五URL不能为空。";
                panel_warning.Show();
                return false;
            }

            if (!string.IsNullOrEmpty(pictureBox.ImageLocation) && string.IsNullOrEmpty(textBox_PicUrl.Text))
            {
                textBox_PicUrl.Focus();
                label_Warning.Text = "图片访问URL不能为空。";
                panel_warning.Show();
                return false;
            }

            // Index 0 in either combo box is the placeholder, so both must hold a real item.
            if (this.combox_Plan.SelectedIndex <= 0 || this.combox_Group.SelectedIndex <= 0)
            {
                label_Warning.Text = AppErrors.MyIdeaAdd_SelPlanAndGroup_Ver;
                panel_warning.Show();
                this.combox_Plan.Focus();
                return false;
            }

            // The result stays in LocalState on the model; any code other than Succeed is turned
            // into a message through ErrorCodeMessage.
            this.extraidea.LocalState = ExtraideaValue.Validate(extraidea, aAccount.domains);
            if (this.extraidea.LocalState == ErrorCode.Succeed)
                return true;

            label_Warning.Text = ErrorCodeMessage.GetMessage(this.extraidea.LocalState);
            panel_warning.Show();
            return false;
        }

        /// <summary>
        /// Builds the full model from the form, validates it, and only then inserts it and
        /// refreshes the shared views. It returns false on a validation error and leaves the dialog
        /// open with the warning shown.
        /// </summary>
        private bool Add()
        {
            // Normalised URLs are written back into the boxes, which raises TextChanged and so
            // updates the hints and the preview.
            textBox_Subchain1Url.Text = BizUrlUtils.validateDomain(textBox_Subchain1Url.Text.Trim());
            textBox_Subchain2Url.Text = BizUrlUtils.validateDomain(textBox_Subchain2Url.Text.Trim());
            textBox_Subchain3Url.Text = BizUrlUtils.validateDomain(textBox_Subchain3Url.Text.Trim());
            textBox_Subchain4Url.Text = BizUrlUtils.validateDomain(textBox_Subchain4Url.Text.Trim());
            textBox_Subchain5Url.Text = BizUrlUtils.validateDomain(textBox_Subchain5Url.Text.Trim());
            textBox_PicUrl.Text = BizUrlUtils.validateDomain(textBox_PicUrl.Text.Trim());

            // One new ID is shared by the idea, all five sub-links and the picture entry.
            this.extraidea.Extraideauuid = BExtraidea.NewUUID(aDbkey);
            // All five sub-links are always created, empty ones too, with Rank 1 to 5 following
            // the box order. Each backup value equals its current value and its tag is UnChanged,
            // so a new record starts with no pending edits.
            extraidea.SubchainList = new List<MExtraideaSubchain>{
                new MExtraideaSubchain{

                    Name = textBox_Subchain1.Text.Trim(),
                    NameBackup = textBox_Subchain1.Text.Trim(),
                    NameTag = ColumnState.UnChanged,
                    Url = MyTools.AddHttpHeader(textBox_Subchain1Url.Text.Trim()),
                    UrlBackup = MyTools.AddHttpHeader(textBox_Subchain1Url.Text.Trim()),
                    UrlTag = ColumnState.UnChanged,
                    Extraideauuid =extraidea.Extraideauuid,
                    Rank = 1
                },
                new MExtraideaSubchain{

                    Name = textBox_Subchain2.Text.Trim(),
                    NameBackup = textBox_Subchain2.Text.Trim(),
                    NameTag = ColumnState.UnChanged,
                    Url = MyTools.AddHttpHeader(textBox_Subchain2Url.Text.Trim()),
                    UrlBackup = MyTools.AddHttpHeader(textBox_Subchain2Url.Text.Trim()),
                    UrlTag = ColumnState.UnChanged,
                    Extraideauuid =extraidea.Extraideauuid,
                    Rank = 2
                },
                new MExtraideaSubchain{
                    Name = textBox_Subchain3.Text.Trim(),
                    NameBackup = textBox_Subchain3.Text.Trim(),
                    NameTag = ColumnState.UnChanged,
                    Url = MyTools.AddHttpHeader(textBox_Subchain3Url.Text.Trim()),
                    UrlBackup =MyTools.AddHttpHeader(textBox_Subchain3Url.Text.Trim()),
                    UrlTag = ColumnState.UnChanged,
                    Extraideauuid =extraidea.Extraideauuid,
                    Rank = 3
                },
                new MExtraideaSubchain{

                    Name =textBox_Subchain4.Text.Trim(),
                    NameBackup = textBox_Subchain4.Text.Trim(),
                    NameTag = ColumnState.UnChanged,
                    Url =MyTools.AddHttpHeader(textBox_Subchain4Url.Text.Trim()),
                    UrlBackup = MyTools.AddHttpHeader(textBox_Subchain4Url.Text.Trim()),
                    UrlTag = ColumnState.UnChanged,
                    Extraideauuid = extraidea.Extraideauuid,
                    Rank = 4
                },
                new MExtraideaSubchain{

                    Name = textBox_Subchain5.Text.Trim(),
                    NameBackup = textBox_Subchain5.Text.Trim(),
                    NameTag = ColumnState.UnChanged,
                    Url = MyTools.AddHttpHeader(textBox_Subchain5Url.Text.Trim()) ,
                    UrlBackup = MyTools.AddHttpHeader(textBox_Subchain5Url.Text.Trim()) ,
                    UrlTag = ColumnState.UnChanged,
                    Extraideauuid =extraidea.Extraideauuid,
                    Rank = 5
                }};


            // Plan and campaign IDs come from the selected group rather than the plan combo box,
            // so the idea always matches its group's parent.
            MGroup group = this.combox_Group.SelectedItem as MGroup;
            this.extraidea.Groupuuid = group.Groupuuid;
            this.extraidea.GroupId = group.GroupID;
            this.extraidea.CpcPlanId = group.CpcPlanId;
            this.extraidea.Planuuid = group.Planuuid;
            this.extraidea.Pause = this.extraidea.PauseBackup = false;
            this.extraidea.PauseTag = ColumnState.UnChanged;
            // Device type is 1 for PC and 2 for mobile; the same test selects the mobile handling
            // in the picture copy below.
            this.extraidea.DeviceType = radioButton_Pc.Checked ? 1 : 2;
            // A picture entry is always attached, carrying the picture URL even when no local
            // image was chosen.
            this.extraidea.PicList = new List<MExtraideaPic> { new MExtraideaPic() 
            {
                Extraideauuid = extraidea.Extraideauuid,PicTag = ColumnState.UnChanged,PicUrl = MyTools.AddHttpHeader(textBox_PicUrl.Text.Trim()),PicUrlBackup = MyTools.AddHttpHeader(textBox_PicUrl.Text.Trim()),PicUrlTag =ColumnState.UnChanged
            }
            };


            //保存替换：图片
            if (!string.IsNullOrEmpty(pictureBox.ImageLocation))
            {
                var localPath = MyPicUtils.copyPicWithMobileEnabled(pictureBox.ImageLocation, BAccount.getLocalPath(extraidea.Extraideauuid.ToString() + "_" + System.IO.Path.GetFileName(pictureBox.ImageLocation)), extraidea.DeviceType == 2);
                extraidea.PicList[0].Pic = extraidea.PicList[0].PicBackup = localPath;
            }


            this.extraidea.Tag = OnlineType.Add;
            this.extraidea.CreateTime = this.extraidea.UpdateTime = DateTime.Now;

            // Validation runs after the model is built because ExtraideaValue.Validate checks the
            // model, not the text boxes.
            if (!ValidateExtraidea())
                return false;

            this.extraidea = MyModelConvert.ConvertExtraidea(this.extraidea);
            this.extraidea = BExtraidea.Insert(aDbkey, this.extraidea, null);
            // Re-runs data checks for the target group, for the device type picked in this form.
            BExtraidea.DataValidation(aDbkey, new String[] { this.extraidea.Groupuuid }, radioButton_Pc.Checked ? DeviceType.Pc : DeviceType.Mobile);
            if (BExtraidea.extraIdeaIndexList != null)
            {
                // The shared index list is locked before the new ID is put at the front; the
                // grid's count refresh is sent to its own UI thread with Invoke, and only once its
                // handle exists.
                lock (BExtraidea.extraIdeaIndexList)
                {
                    BExtraidea.extraIdeaIndexList.Insert(0, this.extraidea.Extraideauuid);
                }
                if (MyApplication.C_Extraidea.myDGV_extraIdea.IsHandleCreated)
                    MyApplication.C_Extraidea.myDGV_extraIdea.Invoke(new MyDelegate(() => { MyApplication.C_Extraidea.SetDisplayDataCount(); }));
            }

            // Saved as the defaults that MyExtraideaAdd_Load and combox_Plan_SelectedIndexChanged
            // preselect the next time.
            BPlan.CurrentPlan = currentPlan;
            BGroup.CurrentGroup = currentGroup;

            MAccount account = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
            // Refreshes the account tree node of the group just saved to.
            MyApplication.C_Account.NodesGroupUpdate(aDbkey, account.Accountuuid, new List<string>() { currentGroup.Groupuuid });
            MyApplication.C_Account.ExpendLeftPlan();
            return true;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            MyTools.FormClose(this);
        }

        /// <summary>
        /// DialogResult OK is set only after Add succeeds; on failure the form stays open showing
        /// the validation message.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (Add())
            {
                this.DialogResult = DialogResult.OK;
                MyTools.FormClose(this);
            }
        }

        /// <summary>
        /// Also wired to the radio buttons' Click. Until a real plan and group are chosen, entering
        /// a box sends focus back to the combo box that is still on its placeholder and shows a
        /// warning; otherwise a text box gets its byte hint. The sender type check skips the hint
        /// for the radio buttons.
        /// </summary>
        private void textBox_Enter(object sender, EventArgs e)
        {

            if (this.combox_Plan.SelectedIndex == 0)
            {
                label_Warning.Text = AppErrors.MyKeywordAdd_NotSelected_Content;
                this.combox_Plan.Focus();
                panel_warning.Show();
            }
            else if (this.combox_Group.SelectedIndex == 0)
            {
                label_Warning.Text = AppErrors.MyKeywordAdd_NotSelected_Content;
                this.combox_Group.Focus();
                panel_warning.Show();
            }
            else
            {
                if (sender is MyBaseTextBox)
                {
                    MyBaseTextBox textbox = sender as MyBaseTextBox;
                    showLengthHint(textbox);
                }
            }

            this.btn_Save.Enabled = true;
        }

        /// <summary>
        /// The placeholder group has no Groupuuid, so the warning is cleared only once a real group
        /// is chosen.
        /// </summary>
        private void combox_Group_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.currentGroup = this.combox_Group.SelectedItem as MGroup;
            if (!string.IsNullOrEmpty(this.currentGroup.Groupuuid))
            {
                this.panel_warning.Hide();
            }
        }


        /// <summary>
        /// Both radio buttons are wired here and CheckedChanged fires on the one being unchecked as
        /// well, so a switch runs this twice and the checked state is already final on both runs.
        /// Mobile mode clears and disables the fifth sub-link, and only the first name can stay
        /// required, and only while no picture is chosen.
        /// </summary>
        private void rationButtonChanged(object sender, EventArgs e)
        {
            SetExtraideaViewHtml();
            if (radioButton_Pc.Checked)
            {
                this.pcPreviewPanel.Show();
                this.mobilePreviewPanel.Hide();
            }
            else
            {
                textBox_Subchain5.Text = string.Empty;
                textBox_Subchain5Url.Text = string.Empty;
                this.pcPreviewPanel.Hide();
                this.mobilePreviewPanel.Show();
            }

            label4.Visible = radioButton_Pc.Checked || (radioButton_Mobile.Checked && String.IsNullOrEmpty(pictureBox.ImageLocation));
            label7.Visible = radioButton_Pc.Checked;
            label11.Visible = radioButton_Pc.Checked;

            textBox_Subchain5.Enabled = radioButton_Pc.Checked;
            textBox_Subchain5Url.Enabled = radioButton_Pc.Checked;


            textBox_Subchain5.BackColor = radioButton_Pc.Checked ? Color.White : Color.LightGray;
            textBox_Subchain5Url.BackColor = radioButton_Pc.Checked ? Color.White : Color.LightGray;
            textBox_ExtraideaNameLength.Text = radioButton_Pc.Checked ? "请至少撰写3条子链，总长度小于50个字节，尽量确保子链飘红，与关键词相关。" : "子链和图片至少添加一个；允许只添加子链或只添加图片，若未添加图片，则保证至少添加1条完整子链。";
        }

        /// <summary>
        /// Accepts a JPG or PNG file only if it is at most 56320 bytes (55 × 1024, matching the
        /// "55k" message) and exactly 128×128 pixels. The image is opened only to read its size and
        /// is disposed in finally, because Image.FromFile keeps the file locked; the picture box
        /// loads it again from ImageLocation.
        /// </summary>
        private void btn_chooseFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog chooseFileDialog = new OpenFileDialog();
            chooseFileDialog.Title = "上传文件";
            chooseFileDialog.Filter = "图片文件(*.jpg,*.jpeg,*.png)|*.jpg;*.jpeg;*.png";
            if (chooseFileDialog.ShowDialog() == DialogResult.OK)
            {
                System.Drawing.Image image = null;

                try
                {
                    if (new FileInfo(chooseFileDialog.FileName).Length > 56320)
                    {
                        label_Warning.Text = "图片大小超过55k，请重新上传。";
                        panel_warning.Show();
                        return;
                    }
                    image = System.Drawing.Image.FromFile(chooseFileDialog.FileName);
                    if (image.Height == 128 && image.Width == 128)
                    {
                        pictureBox.ImageLocation = chooseFileDialog.FileName;
                        label_Warning.Text = "";
                        panel_warning.Hide();
                        // Setting a picture makes the first name optional in mobile mode, so the
                        // required marker is recomputed before the preview is rebuilt.
                        label4.Visible = radioButton_Pc.Checked || (radioButton_Mobile.Checked && String.IsNullOrEmpty(pictureBox.ImageLocation));
                        SetExtraideaViewHtml();
                        button_removePic.Visible = (pictureBox.ImageLocation != null && !string.IsNullOrEmpty(pictureBox.ImageLocation));
                    }
                    else {
                        label_Warning.Text = "图片尺寸不等于128*128像素，请重新上传。";
                        panel_warning.Show();
                        // A rejected size also clears any picture chosen earlier.
                        pictureBox.ImageLocation = null;
                    }
                }
                catch (Exception)
                {
                    label_Warning.Text = "图片格式错误，请重新上传。";
                    panel_warning.Show();
                }
                finally
                {
                    if (image != null)
                        image.Dispose();
                }
            }
        }

        /// <summary>
        /// Each text reset raises TextChanged, which refreshes the hints and the preview. Setting
        /// SelectedIndex to 0 on the plan reloads the groups, and checking PC restores the PC
        /// layout only if mobile was selected.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            pictureBox.ImageLocation = null;
            textBox_PicUrl.Text = "";

            textBox_Subchain1.Text = textBox_Subchain1Url.Text = "";
            textBox_Subchain2.Text = textBox_Subchain2Url.Text = "";
            textBox_Subchain3.Text = textBox_Subchain3Url.Text = "";
            textBox_Subchain4.Text = textBox_Subchain4Url.Text = "";
            textBox_Subchain5.Text = textBox_Subchain5Url.Text = "";

            combox_Plan.SelectedIndex = 0;
            combox_Group.SelectedIndex = 0;
            radioButton_Pc.Checked = true;
        }

        /// <summary>
        /// The first call loads the HTML through DocumentText. Later calls rewrite the existing
        /// document with OpenNew and Write, so each keystroke updates the page in place without a
        /// new navigation.
        /// </summary>
        private void refreshWebBrowser(WebBrowser webBrowswer, string html)
        {
            if (webBrowswer.Document == null)
            {
                webBrowswer.DocumentText = html;
            }
            else
            {
                webBrowswer.Document.OpenNew(true);
                webBrowswer.Document.Write(html);
            }
        }

        /// <summary>
        /// Removing the picture makes the first sub-link name required again in mobile mode, and
        /// the preview switches back to the no-picture template.
        /// </summary>
        private void btn_removePic_Click(object sender, EventArgs e)
        {
            pictureBox.ImageLocation = null;
            label4.Visible = radioButton_Pc.Checked || (radioButton_Mobile.Checked && String.IsNullOrEmpty(pictureBox.ImageLocation));
            SetExtraideaViewHtml();
            button_removePic.Visible = (pictureBox.ImageLocation != null && !string.IsNullOrEmpty(pictureBox.ImageLocation));
        }

        /// <summary>
        /// Leave is wired only to the five sub-link URL boxes and the picture URL box. If the
        /// trimmed, space-stripped text is not empty and starts with neither the HTTP nor the HTTPS
        /// prefix, the HTTP prefix is put in front of the box's text.
        /// </summary>
        private void textBox_Leave(object sender, EventArgs e) {
            TextBox textBox = (TextBox)sender;

            if (textBox.Name.EndsWith("Url"))
            {
                string url = MyTools.ReplaceSpace(textBox.Text.Trim());
                if (!string.IsNullOrEmpty(url) && (!url.StartsWith(CpcConstants.HTTP_URL_PROTOCOL)) && (!url.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
                {
                    url = CpcConstants.HTTP_URL_PROTOCOL + textBox.Text;
                    textBox.Text = url;
                }
            
            }
        }
    }
}
