/*
 * Builds an HTML summary of one local account, limited to the campaigns and ad groups ticked in an
 * export tree. On load, the combo is filled from the presenter and set to the current user's
 * account, and SelectLoading then loads the tree and resolves the matching DBKey and MAccount into
 * fields. On OK, the ticked ids are read from the tree and a save path is chosen. Template.Read
 * writes the account into the file inside a modal progress dialog, and then the form closes.
 */
using Melrorix.MyControl;
using Melrorix.Present;
using Melrorix.Windows.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Melrorix.Language;

namespace Melrorix.Windows
{
    /// <summary>
    /// Dialog that writes an HTML summary of one locally stored account, limited to the campaigns
    /// and ad groups ticked in the tree. The account combo is disabled in the designer, so the
    /// current user's account is preselected.
    /// </summary>
    public class MyAccountSummary : MyDialogForm
    {
        AccountPresenter _accPresenter;//账户列表
        /// <summary>
        /// aDbkey and account are written only by SelectLoading and read by the export callback, so
        /// they stay null if Load returns early because no user is signed in.
        /// </summary>
        DBKey aDbkey;//cmbAccount下拉项值
        MAccount account;//cmbAccount下拉项对象
        private System.ComponentModel.IContainer components;
        private MyButton button_Ok;
        private MyButton button_Cancel;
        private Label label2;
        private MyComboBox cmb_Account;
        private Label label1;
        private MyExportTreeView U_ExportTreeView;
        private Label lblDes;

        public MyAccountSummary()
        {
            InitializeComponent();
            // This runs after InitializeComponent because it overwrites texts on controls created
            // there. label1, label2 and the window Text keep their designer strings.
            LanguageUpdate();
            _accPresenter = new AccountPresenter();
            U_ExportTreeView.IsCollapse = false;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            RENNOTIA.Common.MyTools.FormClose(this);
        }

        private void LanguageUpdate()
        {
            this.HeaderText = AppLanguage.MyExportSummary;
            lblDes.Text = AppLanguage.MyExportSummary_Des;
            button_Ok.Text = AppLanguage.Btn_Ok;
            button_Cancel.Text = AppLanguage.Btn_Cancel;
        }

        private void button_Ok_Click(object sender, EventArgs e)
        {
            // Only Groupuuids is checked below. A model with ticked campaigns but no ticked ad
            // group is treated as empty.
            MyExportTreeView.Model model = U_ExportTreeView.GetModel();
            // Nothing ticked means nothing to export, so the user is warned before any file dialog
            // opens.
            if (model.Groupuuids.Count <= 0)
            {
                MessageBox.Show("请选择要导出的推广计划和推广组!", "警告",
               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Melrorix.Windows.Template.Read templateRead = new Melrorix.Windows.Template.Read();
                SaveFileDialog sfd = new SaveFileDialog();
                // The default name is the account name, a fixed Chinese label, and today's date as
                // eight digits in yyyyMMdd order. For example, account "shop" gives "shop_账户摘要_"
                // followed by that date.
                sfd.FileName = cmb_Account.Text + "_账户摘要_" + DateTime.Now.ToString("yyyyMMdd");
                // A dot in the account name is swapped for a full-width dot so the file dialog
                // does not treat the rest of the name as the extension.
                sfd.FileName = sfd.FileName.Replace(".", "．");
                sfd.Filter = "html file|*.html";
                sfd.Title = "Save a html file";
                // With the *.html filter, AddExtension appends ".html" when the user types a name
                // without an extension.
                sfd.AddExtension = true;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string PATH = sfd.FileName.ToString();
                    // The file is overwritten, not appended, and is encoded as UTF-8. The writer
                    // stays open until the modal progress dialog returns, so the callback finishes
                    // writing before the writer is disposed.
                    using (StreamWriter sw = new StreamWriter(PATH, false, Encoding.UTF8))
                    {
                        // The callback reads aDbkey and account when it runs, not when it is
                        // created, so it uses whatever the last SelectLoading left in them.
                        ShowStateProgress.CallBackEvent call = () =>
                        {
                            templateRead.TargetDbkey = aDbkey;
                            templateRead.TargetAccount = account;
                            templateRead.WriteAccountInfo(model.AccUUID, model.Planuuids, model.Groupuuids, sw);
                        };
                        ShowStateProgress f = new ShowStateProgress("正在生成文件", call);
                        // ShowDialog(this) blocks this handler until the progress dialog closes,
                        // which keeps the using block and the writer alive for the callback.
                        f.ShowDialog(this);

                        // The confirmation is shown whenever the progress dialog returns, before
                        // the form closes.
                        MyMessageDialog dlgMsg = new MyMessageDialog(AppErrors.System_Title_Pompt,
                        Melrorix.Language.AppErrors.MyAccountSummary_ExportSuccess_Content, DialogType.WARNING, MessageBoxButtons.OK);
                        dlgMsg.ShowDialog();
                        // The form closes only after a save. Cancelling the file dialog leaves it
                        // open for another try.
                        RENNOTIA.Common.MyTools.FormClose(this);
                    }
                }
                
                // This runs on both paths, after a save and after the file dialog is cancelled.
                GC.Collect();
               
        }

        private void MyAccountSummary_Load(object sender, EventArgs e)
        {
            // With no signed-in user, the combo stays empty, the tree is never loaded and the
            // account fields stay null.
            if (BUser.CurrentUser == null)
            {
                return;
            }
            // The handler is attached after the list is filled, so filling it does not reload the
            // tree. The explicit call below also covers the case where setting SelectedValue
            // leaves the index unchanged.
            _accPresenter.ShowAccount(BUser.CurrentUsers).ShowDropdownlist(cmb_Account);
           
            cmb_Account.SelectedIndexChanged += new EventHandler(cmb_Account_SelectedIndexChanged);
            cmb_Account.SelectedValue = BUser.CurrentUser.AccountID;
            SelectLoading();
        }

        private void cmb_Account_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the list has no selection, so the tree and account lookup
            // are skipped instead of reading a null SelectedValue.
            if (cmb_Account.SelectedItem != null)
            {
                SelectLoading();
            }
        }

        private void SelectLoading()
        {
            // AccountId must be set before Loading and before the lookup below, because both read
            // it. SelectedValue must not be null here.
            U_ExportTreeView.AccountId = MyTools.MyToInt64(cmb_Account.SelectedValue);
            U_ExportTreeView.Loading();
            // The tree id and the DBKey both come from the same selected value. For example,
            // SelectedValue 12345 gives AccountId 12345 and Key "12345".
            aDbkey = new DBKey { Type = DBType.Melrorix, Key = cmb_Account.SelectedValue.ToString() };
            account = BAccount.GetAccountByAccountId(aDbkey, U_ExportTreeView.AccountId);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Ok = new Melrorix.MyControl.MyButton();
            this.button_Cancel = new Melrorix.MyControl.MyButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_Account = new Melrorix.MyControl.MyComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDes = new System.Windows.Forms.Label();
            this.U_ExportTreeView = new Melrorix.Windows.MyControl.MyExportTreeView();
            this.SuspendLayout();
            // 
            // button_Ok
            // 
            this.button_Ok.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_Ok.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_Ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Ok.Location = new System.Drawing.Point(110, 356);
            this.button_Ok.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(50, 23);
            this.button_Ok.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_Ok.TabIndex = 2;
            this.button_Ok.Text = "确定";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Cancel.Location = new System.Drawing.Point(190, 356);
            this.button_Cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(50, 23);
            this.button_Cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(9, 147);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "选择需要导出的推广计划、推广组";
            // 
            // cmb_Account
            // 
            this.cmb_Account.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Account.FormattingEnabled = true;
            this.cmb_Account.Location = new System.Drawing.Point(9, 119);
            this.cmb_Account.Name = "cmb_Account";
            this.cmb_Account.Size = new System.Drawing.Size(185, 20);
            this.cmb_Account.TabIndex = 13;
            this.cmb_Account.Enabled = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(9, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "选择需要导出的本地账户";
            // 
            // lblDes
            // 
            this.lblDes.AutoSize = true;
            this.lblDes.Location = new System.Drawing.Point(9, 45);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(329, 36);
            this.lblDes.TabIndex = 10;
            this.lblDes.Text = "导出账户摘要包括未上传的本地更改，选择需要导出的账户，\r\n\r\n推广计划，推广组";
            this.lblDes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // U_ExportTreeView
            // 
            this.U_ExportTreeView.AccountId = ((long)(0));
            this.U_ExportTreeView.IsCollapse = false;
            this.U_ExportTreeView.Location = new System.Drawing.Point(9, 169);
            this.U_ExportTreeView.MyUser = null;
            this.U_ExportTreeView.Name = "U_ExportTreeView";
            this.U_ExportTreeView.Size = new System.Drawing.Size(328, 165);
            this.U_ExportTreeView.TabIndex = 11;
            // 
            // MyAccountSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 400);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.cmb_Account);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.U_ExportTreeView);
            this.Controls.Add(this.lblDes);
            this.HeaderText = "导出账户摘要";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(351, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(351, 400);
            this.Name = "MyAccountSummary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出账户摘要";
            this.Load += new System.EventHandler(this.MyAccountSummary_Load);
            this.Controls.SetChildIndex(this.lblDes, 0);
            this.Controls.SetChildIndex(this.U_ExportTreeView, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.cmb_Account, 0);
            this.Controls.SetChildIndex(this.button_Ok, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
