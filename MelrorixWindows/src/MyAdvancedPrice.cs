/*
 * Lets the user choose one bid change for a list of selected keyword ids (a fixed price, or a
 * raise or cut by an amount or a percentage) and turns that choice into the text of an SQL update
 * statement. btnCommit_Click checks the input through hasPrice, asks for confirmation with the
 * selected count, builds the statement into UpdateKeywordsSql and sets DialogResult to OK, so the
 * caller reads the property after the dialog returns. The KeyPress handler and the two validators
 * guard the inputs while typing. Both validators write to the same alert label and to the commit
 * button's enabled state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Common;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using Melrorix.Windows.Properties;
using Melrorix.Language;

namespace Melrorix.Windows
{
    /// <summary>
    /// 高级出价更改
    /// </summary>
    public partial class MyAdvancedPrice : MyDialogForm
    {
        //存储操作的keyword
        List<string> _selectedKwdUuidList;

        /// <summary>
        /// Built once in the constructor; btnCommit_Click replaces its message with the real count
        /// before each showing, so the format text passed at construction is never shown.
        /// </summary>
        MyMessageDialog my_Ask;

        /// <summary>
        /// Stays null unless a commit completes; it then holds the whole update statement, always
        /// ending in a where clause.
        /// </summary>
        public string UpdateKeywordsSql { get; set; }

        #region constructor
        public MyAdvancedPrice(List<String> selectedKwdUuidList)
        {
            InitializeComponent();
            this._selectedKwdUuidList = selectedKwdUuidList;
            my_Ask = new MyMessageDialog(AppErrors.System_Title_Ask,
                "共找到{0}个符合查找条件的项目", DialogType.QUESTION, MessageBoxButtons.YesNo);
        }
        #endregion

        #region Event Handle
        /// <summary>
        /// 界面加载操作
        /// </summary>
        private void AdvancedPrice_Load(object sender, EventArgs e)
        {
            // Index 0 is the 元 (absolute amount) unit and index 1 is %, and this choice decides
            // which SQL expression commit builds. Changing the index here also raises the
            // SelectedIndexChanged handlers, which run the validators while the boxes are still
            // empty.
            cmbDecreaseUnit.SelectedIndex = 0;
            cmbIncreaseUnit.SelectedIndex = 0;
            radio_SetAll.Checked = true;
        }

        /// <summary>
        /// 取消按钮响应
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancelling leaves UpdateKeywordsSql untouched.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 提交更改按钮响应
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                // When hasPrice returns false, the prompt in the else branch is shown, including
                // right after hasPrice's own range warning.
                if (this.hasPrice())
                {
                    int count = this._selectedKwdUuidList.Count;
                    // The count is the number of ids passed to the constructor; answering No
                    // returns with DialogResult unchanged, so the dialog stays open.
                    my_Ask.Message = string.Format("共查找到{0}个符合查找条件的项目，是否在这{0}个项目更改出价", count.ToString());
                    if (DialogResult.Yes != my_Ask.ShowDialog(this))
                    {
                        return;
                    }

                    // The statement is assembled in three parts: the new Price expression, the
                    // fixed flag assignments, then a where clause.
                    StringBuilder sbUpdate=new StringBuilder("update Keyword set Price=");


                    double price=0;

                    //设置所有选定项目出价为统一价格
                    if (radio_SetAll.Checked)
                    {
                        price = MyConvert.ToDouble(this.tb_SetNum.Text.Trim());

                        // An out-of-range price returns without setting DialogResult, so the
                        // dialog stays open.
                        if (price <= 0 || price > 999.99)
                        {
                            return;
                        }
                        sbUpdate.Append(price);
                    }
                    else if(radio_Increase.Checked)   //调高
                    {
                        double modify = MyConvert.ToDouble(this.tb_IncreaseNum.Text.Trim());
                        // With 元 the amount is added directly; with % the price is scaled, e.g.
                        // Price 10 and 5 give Round(10*(1 + 5 / 100.0),2) = 10.5.
                        if(this.cmbIncreaseUnit.SelectedIndex==0)
                        {
                            sbUpdate.Append("Round(Price+" + modify + ",2)");
                        }
                        else
                        {
                            sbUpdate.Append("Round(Price*(1 + " + modify + " / 100.0),2)");
                        }
                    }
                    else if(radio_Decrease.Checked)     //调低
                    {
                        double modify = MyConvert.ToDouble(this.tb_DecreaseNum.Text.Trim());
                        // Mirrors the raise branch with subtraction, e.g. Price 10 cut by 20 %
                        // gives Round(10*(1 - 20 / 100.0),2) = 8.
                        if(this.cmbDecreaseUnit.SelectedIndex==0)
                        {
                            sbUpdate.Append("Round(Price-" + modify + ",2)");
                        }
                        else
                        {
                            sbUpdate.Append("Round(Price*(1 - " + modify + " / 100.0),2)");
                        }
                    }

                    // Every change also sets IsGroupPrice to 0 and priceTag to 1. IsGroupPriceTag
                    // becomes 0 only where IsGroupPriceBackup is 0 and 1 otherwise; a tag of 1 is
                    // kept and any other value becomes 2; localState 504 becomes 0 and other
                    // values stay.
                    sbUpdate.Append(",IsGroupPrice=0" +
                                    ",IsGroupPriceTag=(case 0 when IsGroupPriceBackup then 0 else 1 end)" +
                                    ",priceTag=1" +
                                    ",tag=(case tag when 1 then 1 else 2 end)" +
                                    ",localState=(case localState when 504 then 0 else localState end)");

                    bool isWHERE = false;

                    // The where clause repeats the same expression used in the set part, so rows
                    // whose new price would fall outside (0, 999.99] are left unchanged rather
                    // than clipped. For example, Price 2 cut by 3 元 yields -1, which fails > 0, so
                    // that row is not updated.
                    if (this.radio_Increase.Checked)
                    {
                        double modify = MyConvert.ToDouble(this.tb_IncreaseNum.Text.Trim());
                        if(this.cmbIncreaseUnit.SelectedIndex==0)
                        {
                            sbUpdate.Append(" where Round(Price+" + modify + ",2) >0 and Round(Price+" + modify + ",2) <=999.99");
                        }
                        else
                        {
                            sbUpdate.Append(" where Round(Price*(1 + " + modify + " / 100.0),2) >0 and Round(Price*(1 + " + modify + " / 100.0),2) <=999.99");
                        }
                        isWHERE = true;
                    }
                    else if (this.radio_Decrease.Checked)
                    {
                        double modify = MyConvert.ToDouble(this.tb_DecreaseNum.Text.Trim());

                        if(this.cmbDecreaseUnit.SelectedIndex==0)
                        {
                            sbUpdate.Append(" where Round(Price-" + modify + ",2) >0 and Round(Price-" + modify + ",2) <=999.99");
                        }
                        else
                        {
                            sbUpdate.Append(" where Round(Price*(1 - " + modify + " / 100.0),2) >0 and Round(Price*(1 - " + modify + " / 100.0),2) <=999.99");
                        }
                        isWHERE = true;
                    }

                    // A fixed price was already range-checked, so no per-row filter is needed; 1=1
                    // matches every row while still giving the statement a where clause like the
                    // other branches.
                    if (!isWHERE)
                    {
                        sbUpdate.Append(" where 1=1 ");
                    }

                    UpdateKeywordsSql = sbUpdate.ToString();

                    // Setting DialogResult on a modal form closes it, after which the caller can
                    // read UpdateKeywordsSql.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else     //未选中任何更改价格规则
                {
                    MyMessageDialog my_Tips = new MyMessageDialog(AppErrors.System_Title_Pompt, "请输入调整出价！", DialogType.WARNING,
                        MessageBoxButtons.OK);
                    my_Tips.ShowDialog(this);
                }
            }
            catch {
            }
        }

        /// <summary>
        /// 判断是否选择更改价格及输入更改价格内容是否符合条件
        /// </summary>
        /// <returns>返回bool,如true则代表选择更改价格及输入内容符合要求，false代表不符合要求或者未选择更改价格</returns>
        private bool hasPrice()
        {
            bool flag = false;
            // Only the text box of the checked mode is looked at. A raise or cut needs only
            // non-empty text here, because its limits are enforced by the validators and by the
            // SQL where clause.
            if (radio_SetAll.Checked && this.tb_SetNum.Text.Trim().Length > 0)      //当选择统一价格时
            {
                double tempPrice = Convert.ToDouble(this.tb_SetNum.Text.Trim());
                // The bounds match commit: 0 is excluded and 999.99 is included, so 0 or 1000
                // brings up the MyKeyword_Price_Range warning and returns false.
                if (tempPrice <= 0 || tempPrice > 999.99)
                {
                    MyMessageDialog message = new MyMessageDialog(AppErrors.System_Title_Warning, DialogType.WARNING);
                    message.Message = AppErrors.MyKeyword_Price_Range;
                    message.ShowDialog(this);
                    return flag;
                }
                flag = true;
            }
            else if (radio_Increase.Checked && this.tb_IncreaseNum.Text.Trim().Length > 0)                          //当选择更改价格为调高时
                flag = true;
            else if (radio_Decrease.Checked && this.tb_DecreaseNum.Text.Trim().Length > 0)                          //当选择更改价格为调低时
                flag = true;

            return flag;
        }

        /// <summary>
        /// 出价输入框的键盘响应事件，控制输入的内容
        /// 满足：1.只能输入数字、小数点和退格键   2.小数点只能出现一个
        /// </summary>
        private void tb_SetNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            MyTextBox m = sender as MyTextBox;
            // Codes 48 to 57 are the digits '0' to '9', 46 is '.', and 8 is backspace; any other
            // key is dropped by setting Handled. All three amount boxes share this handler.
            if ((e.KeyChar < 48 || e.KeyChar > 57)
                && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            // A second '.' is refused, so "1.2" cannot become "1.2.".
            if (e.KeyChar == '.' && m.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }
        }
        #endregion
        #region Private Method
        /// <summary>
        /// Counts the keywords whose IsGroupPrice is false, e.g. three keywords with one
        /// group-priced give 2; an empty list gives 0.
        /// </summary>
        private int EditKeyWordCount(List<MKeyWord> list)
        {
            int count = 0; 

            foreach (MKeyWord item in list)
            {
                if (!item.IsGroupPrice)
                {
                    count++;
                }
            }

            return count;
        }

        #endregion

        /// <summary>
        /// Re-checks whenever the cut amount changes; the unit combo triggers the same check.
        /// </summary>
        private void tb_DecreaseNum_TextChanged(object sender, EventArgs e)
        {           
            DecreaseValidate();
        }

        /// <summary>
        /// Re-checks whenever the raise amount changes; the unit combo triggers the same check.
        /// </summary>
        private void tb_IncreaseNum_TextChanged(object sender, EventArgs e)
        {
            IncreaseValidate();
        }

        private void cmbIncreaseUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            IncreaseValidate();
        }


        private void IncreaseValidate()
        {
            // Because both validators clear and set the same label and button, whichever one ran
            // last decides their state.
            label_AlertMsg.Text = "";

            double increaseCount = 0;
            // Empty or unparsable text leaves 0, which passes the check and re-enables the commit
            // button.
            double.TryParse(tb_IncreaseNum.Text, out increaseCount);
            // Checked only when exactly one keyword is selected, with the same limit for both
            // units: 1000 disables commit and 999.99 passes.
            if (_selectedKwdUuidList.Count == 1 && increaseCount >= 1000)
            {
                label_AlertMsg.Text = "您输入的关键词出价增加量大于999.99！请更改";
                this.btnCommit.Enabled = false;
            }
            else
            {
                this.btnCommit.Enabled = true;
            }
        }


        private void cmbDecreaseUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            DecreaseValidate();
        }

        private void DecreaseValidate()
        {
            label_AlertMsg.Text = "";

            double decreaseCount = 0;
            double.TryParse(tb_DecreaseNum.Text, out decreaseCount);

            // The limit depends on the unit: 999.99 for 元 and 100 for %. With one keyword, a cut
            // of 150 % disables commit but a cut of 150 元 does not.
            if (this.cmbDecreaseUnit.SelectedIndex == 0)
            {
                if (_selectedKwdUuidList.Count == 1 && 999.99 < decreaseCount)
                {
                    label_AlertMsg.Text = "您输入的关键词出价减少量大于999.99！请更改";
                    this.btnCommit.Enabled = false;
                }
                else
                {
                    this.btnCommit.Enabled = true;
                }
            }
            else
            {
                if (_selectedKwdUuidList.Count == 1 && 100 < decreaseCount)
                {
                    label_AlertMsg.Text = "您输入的关键词出价减少量大于" + "100%！请更改";
                    this.btnCommit.Enabled = false;
                }
                else
                {
                    this.btnCommit.Enabled = true;
                }
            }
        }


    }
}
