/*
 * Shows a preview of an extra idea in either a PC or a mobile layout by building HTML from
 * AppSetting templates and loading it into WebBrowser controls. The constructor picks the panel
 * that matches the device type. It splices a style fragment into the ExtraideaPreview wrapper at
 * its "{0}" marker, then substitutes the picture path, the install directory and the subchain
 * names. Last, it turns backslashes into forward slashes and hands the result to
 * refreshWebBrowser.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Melrorix.Language;
using Melrorix.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Model;

namespace Melrorix.Windows
{
    public partial class MyExtraideaPreview : MyDialogForm
    {
        /// <summary>
        /// Picture path that appears in the has-picture templates. It must be swapped for the real
        /// picture before "ApplicationPath" is replaced, because after that this text no longer
        /// matches.
        /// </summary>
        const string DEFAULT_PIC = "ApplicationPath/logo.png";
        public bool Continue = false;

        MAccount aAccount = null;
        DBKey aDbkey = null;
        string iExtraideaHtmlView = string.Empty;

        MPlan currentPlan;
        MGroup currentGroup;
        MExtraidea extraidea = new MExtraidea();

        /// <summary>
        /// Both device branches apply their replacements in the same order: fragment, picture,
        /// install directory, subchain names.
        /// </summary>
        public MyExtraideaPreview(RENNOTIA.Model.MelrorixEnum.DeviceType deviceType, string subchain1Name, string subchain2Name, string subchain3Name, string subchain4Name, string subchain5Name, string pic)
        {
            InitializeComponent();
            if (deviceType == RENNOTIA.Model.MelrorixEnum.DeviceType.Pc)
            {
                this.mobilePreviewPanel.Hide();
                this.pcPreviewPanel.Show();

                string previewCoreHtml = string.Empty;
                string previewNormalHtml = string.Empty;

                if (string.IsNullOrEmpty(pic))
                {
                    // Regex.Escape makes the braces literal, and Regex.Replace substitutes every
                    // "{0}" in the wrapper, not just the first.
                    previewCoreHtml = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaCoreNoPic);
                    previewNormalHtml = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaNormalNoPic);

                }
                else
                {
                    previewCoreHtml = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaCoreHasPic);
                    previewNormalHtml = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaNormalHasPic);
                    // This runs before the "ApplicationPath" substitution below, which would
                    // otherwise rewrite part of DEFAULT_PIC and stop it from matching.
                    previewCoreHtml = previewCoreHtml.Replace(DEFAULT_PIC, pic);
                    previewNormalHtml = previewNormalHtml.Replace(DEFAULT_PIC, pic);
                }
                previewCoreHtml = previewCoreHtml.Replace("ApplicationPath", MyMainForm.INSTALL_DIRECTORY);
                previewNormalHtml = previewNormalHtml.Replace("ApplicationPath", MyMainForm.INSTALL_DIRECTORY);
                // An empty or null name leaves its placeholder text in the preview, so unused
                // slots still show sample wording.
                if (!string.IsNullOrEmpty(subchain1Name))
                {
                    previewCoreHtml = previewCoreHtml.Replace("子链预览1", subchain1Name);
                    previewNormalHtml = previewNormalHtml.Replace("子链预览1", subchain1Name);
                }
                if (!string.IsNullOrEmpty(subchain2Name))
                {
                    previewCoreHtml = previewCoreHtml.Replace("子链预览2", subchain2Name);
                    previewNormalHtml = previewNormalHtml.Replace("子链预览2", subchain2Name);
                }
                if (!string.IsNullOrEmpty(subchain3Name))
                {
                    previewCoreHtml = previewCoreHtml.Replace("子链预览3", subchain3Name);
                    previewNormalHtml = previewNormalHtml.Replace("子链预览3", subchain3Name);
                }
                if (!string.IsNullOrEmpty(subchain4Name))
                {
                    previewCoreHtml = previewCoreHtml.Replace("子链预览4", subchain4Name);
                    previewNormalHtml = previewNormalHtml.Replace("子链预览4", subchain4Name);
                }
                if (!string.IsNullOrEmpty(subchain5Name))
                {
                    previewCoreHtml = previewCoreHtml.Replace("子链预览5", subchain5Name);
                    previewNormalHtml = previewNormalHtml.Replace("子链预览5", subchain5Name);
                }

                // Every backslash is turned into a forward slash, including those in the install
                // directory, the picture path and the subchain names.
                refreshWebBrowser(this.webBrowser_pcCoreStyle, previewCoreHtml.Replace("\\", "/"));
                refreshWebBrowser(this.webBrowser_pcNormalStyle, previewNormalHtml.Replace("\\", "/"));
            }
            else
            {
                this.mobilePreviewPanel.Show();
                this.pcPreviewPanel.Hide();
                // Narrows the dialog to suit the 285-pixel mobile panel. The PC layout keeps the
                // designer width.
                this.Width = 300;


                string previewMobileHtml = string.Empty;
                // Chooses one of three fragments. With no picture it uses NoPic. With a picture
                // but an empty first subchain it uses HasPic. With a picture and a first subchain
                // it uses HasBoth. For example, pic "a.png" with subchain1Name "Sale" selects
                // HasBoth.
                if (string.IsNullOrEmpty(pic))
                {
                    previewMobileHtml = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaMobileNoPic);
                }
                else if (string.IsNullOrEmpty(subchain1Name))
                {
                    previewMobileHtml = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaMobileHasPic);
                    previewMobileHtml = previewMobileHtml.Replace(DEFAULT_PIC, pic);
                }
                else
                {
                    previewMobileHtml = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), AppSetting.ExtraideaMobileHasBoth);
                    previewMobileHtml = previewMobileHtml.Replace(DEFAULT_PIC, pic);
                }
                previewMobileHtml = previewMobileHtml.Replace("ApplicationPath", MyMainForm.INSTALL_DIRECTORY);
                // Mobile templates use their own placeholder wording and fill only four subchain
                // slots.
                if (!string.IsNullOrEmpty(subchain1Name))
                {
                        previewMobileHtml = previewMobileHtml.Replace("子链之1", subchain1Name);
                }
                if (!string.IsNullOrEmpty(subchain2Name))
                {
                        previewMobileHtml = previewMobileHtml.Replace("子链之2", subchain2Name);
                }
                if (!string.IsNullOrEmpty(subchain3Name))
                {
                        previewMobileHtml = previewMobileHtml.Replace("子链之3", subchain3Name);
                }
                if (!string.IsNullOrEmpty(subchain4Name))
                {
                        previewMobileHtml = previewMobileHtml.Replace("子链之4", subchain4Name);
                }

                refreshWebBrowser(this.webBrowser_mobileStyle, previewMobileHtml.Replace("\\", "/"));
            }
        }

        /// <summary>
        /// On the first load the browser has no Document, so the HTML goes in through DocumentText.
        /// Later calls clear the existing document with OpenNew(true), which replaces the history
        /// entry, and then write the new HTML into it.
        /// </summary>
        private void refreshWebBrowser(WebBrowser webBrowswer, string html)
        {
            if (webBrowswer.Document == null)
            {
                webBrowswer.DocumentText = html;
                return;
            }
            webBrowswer.Document.OpenNew(true);
            webBrowswer.Document.Write(html);
        }
    }
}
