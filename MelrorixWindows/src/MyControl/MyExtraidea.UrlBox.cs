/*
 * Normalizes a URL text box after each edit and keeps its length label current. The handler passes
 * the text through CpcExtraIdeaValidator, sets aside the protocol prefix, and counts the remaining
 * bytes in the system default encoding. It cuts the text to the allowed byte count and writes
 * "count/limit" to the label of the matching box. Dispose releases the designer-held components.
 */
using System;
using System.Text;
using System.Windows.Forms;
using RENNOTIA.BizConst.Constants;
using Melrorix.Present.ViewInterface;
using RENNOTIA.BizConst.Validator.Businessvalidator;
namespace Melrorix.Windows.MyControl {
    public partial class MyExtraidea : UserControl, IExtraideaListView, IExtraideaUpdateView {
        private void url_textBox_TextChanged(object sender, EventArgs e) {
            TextBox myTextBox = sender as TextBox;
            string tempValidateText = string.Empty;
            // Assigning Text moves the caret, so its position is saved here and restored once the
            // new text is set.
            int selectedIndex = myTextBox.SelectionStart;
            myTextBox.Text = CpcExtraIdeaValidator.changeExtraIdeaChainUrl(myTextBox.Text);
            if (!string.IsNullOrEmpty(myTextBox.Text) && myTextBox.Text.StartsWith(CpcConstants.HTTP_URL_PROTOCOL)) {
                // Only the part after the protocol prefix counts toward the limit, because the
                // limit is MaxLength minus the prefix length.
                tempValidateText = myTextBox.Text.Substring(CpcConstants.HTTPHEAD_LENTGH);
            }
            else {
                tempValidateText = myTextBox.Text;
            }
            myTextBox.SelectionStart = selectedIndex;
            // The count is in bytes, not characters, so a multi-byte character uses more than one
            // unit of the limit.
            Byte[] byteLength = Encoding.Default.GetBytes(tempValidateText);
            int count = byteLength.Length;
            if (count > myTextBox.MaxLength - CpcConstants.HTTPHEAD_LENTGH) {
                // Keeps the prefix and only the first limit bytes of the text; for example, with a
                // limit of 100 and 120 bytes, 100 bytes are kept and count becomes 100.
                myTextBox.Text = myTextBox.Text.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) ? myTextBox.Text.Substring(0, CpcConstants.HTTPHEAD_LENTGH) + Encoding.Default.GetString(byteLength, 0, myTextBox.MaxLength - CpcConstants.HTTPHEAD_LENTGH) : Encoding.Default.GetString(byteLength, 0, myTextBox.MaxLength - CpcConstants.HTTPHEAD_LENTGH);
                count = myTextBox.MaxLength - CpcConstants.HTTPHEAD_LENTGH;
            }
            if (count <= myTextBox.MaxLength - CpcConstants.HTTPHEAD_LENTGH) {
                // The sender's Name picks the label, so a text box not listed here updates no
                // label.
                if (myTextBox.Name == textBox_subchain1Url.Name) {
                    label_subchain1UrlLength.Text = string.Concat(count, "/", (myTextBox.MaxLength - CpcConstants.HTTPHEAD_LENTGH));
                }
                else if (myTextBox.Name == textBox_subchain2Url.Name) {
                    label_subchain2UrlLength.Text = string.Concat(count, "/", (myTextBox.MaxLength - CpcConstants.HTTPHEAD_LENTGH));
                }
                else if (myTextBox.Name == textBox_subchain3Url.Name) {
                    label_subchain3UrlLength.Text = string.Concat(count, "/", (myTextBox.MaxLength - CpcConstants.HTTPHEAD_LENTGH));
                }
                else if (myTextBox.Name == textBox_subchain4Url.Name) {
                    label_subchain4UrlLength.Text = string.Concat(count, "/", (myTextBox.MaxLength - CpcConstants.HTTPHEAD_LENTGH));
                }
                else if (myTextBox.Name == textBox_subchain5Url.Name) {
                    label_subchain5UrlLength.Text = string.Concat(count, "/", (myTextBox.MaxLength - CpcConstants.HTTPHEAD_LENTGH));
                }
                else if (myTextBox.Name == textBox_picUrl.Name) {
                    label_picUrlLength.Text = string.Concat(count, "/", (myTextBox.MaxLength - CpcConstants.HTTPHEAD_LENTGH));
                }
            }
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is only disposed on an explicit Dispose call and only when the designer
            // created it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
