/*
 * Edits the price setting of a list of keywords in one step: OnLoad shows the first keyword's
 * setting, the user picks group price or types a price, and ok_Click validates the price against
 * the CpcConstants range before touching any keyword. Only a valid choice changes the list: each
 * keyword gets the same IsGroupPrice and, for a keyword price, the same rounded Price. An invalid
 * price shows a red message and keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.Model.Common;

namespace Melrorix.Windows.Recommend
{
    /// <summary>
    /// Sets the price of the recommended keywords in KeywordToUpdate: either the group's price
    /// or one keyword price from CpcConstants.MIN_PRICE_YUAN to MAX_PRICE_YUAN. OK writes the
    /// choice into every keyword of the list.
    /// </summary>
    public class KeywordPriceEdit : MyDialogForm
    {
        private readonly RadioButton rbGroupPrice = new RadioButton();
        private readonly RadioButton rbKeywordPrice = new RadioButton();
        private readonly TextBox tbPrice = new TextBox();
        private readonly Label lbError = new Label();

        public KeywordPriceEdit()
        {
            HeaderText = "编辑出价";
            CloseButton = true;
            ClientSize = new Size(300, 170);
            rbGroupPrice.Text = "使用组出价";
            rbGroupPrice.AutoSize = true;
            rbGroupPrice.Location = new Point(20, HeaderHeight + 14);
            rbKeywordPrice.Text = "关键词出价：";
            rbKeywordPrice.AutoSize = true;
            rbKeywordPrice.Location = new Point(20, HeaderHeight + 44);
            // This is checked before the CheckedChanged handler below is attached, so tbPrice
            // starts enabled; the two radio buttons share this form as container and exclude each
            // other.
            rbKeywordPrice.Checked = true;
            tbPrice.Bounds = new Rectangle(130, HeaderHeight + 42, 80, 21);
            rbKeywordPrice.CheckedChanged += (s, e) => tbPrice.Enabled = rbKeywordPrice.Checked;
            lbError.ForeColor = Color.Red;
            lbError.Bounds = new Rectangle(20, HeaderHeight + 72, 260, 20);
            MyButton ok = new MyButton();
            ok.Text = "确定";
            ok.Bounds = new Rectangle(128, ClientSize.Height - 34, 72, 24);
            ok.Click += ok_Click;
            MyButton cancel = new MyButton();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Bounds = new Rectangle(212, ClientSize.Height - 34, 72, 24);
            Controls.AddRange(new Control[] { rbGroupPrice, rbKeywordPrice, tbPrice, lbError, ok, cancel });
            CancelButton = cancel;
        }

        /// <summary>The keywords to edit; after OK they carry the new price setting.</summary>
        public List<KRResultType> KeywordToUpdate { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The first keyword's setting is shown as the starting value.
            if (KeywordToUpdate != null && KeywordToUpdate.Count > 0)
            {
                // Only the first keyword is read; the others may differ and are overwritten on OK.
                rbGroupPrice.Checked = KeywordToUpdate[0].IsGroupPrice;
                rbKeywordPrice.Checked = !KeywordToUpdate[0].IsGroupPrice;
                // Invariant culture writes a dot decimal, which matches the invariant parse in
                // ok_Click.
                if (!KeywordToUpdate[0].IsGroupPrice)
                    tbPrice.Text = KeywordToUpdate[0].Price.ToString(CultureInfo.InvariantCulture);
            }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // Stays 0 when group price is chosen; it is then never written to any keyword.
            double price = 0;
            if (rbKeywordPrice.Checked)
            {
                // Parsing is invariant and NumberStyles.Float allows no thousands separator, so
                // "1.5" parses while "1,5" and an empty box fail; both bounds are inclusive.
                if (!double.TryParse(tbPrice.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out price)
                    || price < CpcConstants.MIN_PRICE_YUAN || price > CpcConstants.MAX_PRICE_YUAN)
                {
                    lbError.Text = string.Format("出价应在{0}至{1}元之间", CpcConstants.MIN_PRICE_YUAN, CpcConstants.MAX_PRICE_YUAN);
                    return;
                }
            }
            // A null list is not an error: the dialog still closes with OK.
            if (KeywordToUpdate != null)
            {
                foreach (KRResultType keyword in KeywordToUpdate)
                {
                    // Choosing group price only flips the flag; each keyword keeps its old Price.
                    keyword.IsGroupPrice = rbGroupPrice.Checked;
                    if (rbKeywordPrice.Checked)
                        keyword.Price = Math.Round(price, 2);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
