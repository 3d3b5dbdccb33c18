/*
 * A two-page dialog that deletes keywords in bulk. Page one (myKeyWordDeletes1) collects the
 * keywords and the promotion target. Next validates that input, switches to page two and runs
 * MyKeyWordDeletesChecking, whose results fill page two. The finish button runs EventDelete.
 * EventDelete splits the keywords by online status, removes each one from the shared
 * BKeyWord.bindingDataKey cache, takes one set offline and deletes the other locally, then
 * revalidates repeat flags and refreshes the affected groups. aDbkey is assigned in the Load
 * handler, so EventDelete depends on Load having run first.
 */
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;
using Melrorix.Language;
using Melrorix.MyControl;
using Melrorix.Windows.MyClass;
using Melrorix.Windows.MyControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OnlineType = RENNOTIA.Model.MelrorixEnum.OnlineType;

namespace Melrorix.Windows
{
    /// <summary>
    /// 批量关键词删除
    /// </summary>
    public class MyKeyWordDeletes : Melrorix.MyControl.MyDialogForm
    {
        /// <summary>
        /// Database key for the current account, built in the Load handler and passed to every
        /// BKeyWord call in EventDelete.
        /// </summary>
        private DBKey aDbkey;

        /// <summary>
        /// False while page one is shown and true while page two is shown; button_next_Click flips
        /// it on each successful click.
        /// </summary>
        private bool iUpOrDown = false;

        public MyKeyWordDeletes()
        {
            InitializeComponent();
            myKeyWordDeletes1.Show();
            myKeyWordDeletes2.Hide();
            // Each page drives one button: page one's NextEvent toggles Next, and page two's
            // SuccessEvent toggles the finish button.
            myKeyWordDeletes1.NextEvent += new DeleNextEvent(NextEventHandle);
            myKeyWordDeletes2.SuccessEvent += new EventHandler(SuccessEventHandle);
            // Next stays disabled until page one raises NextEvent with NextEnable set to true.
            this.button_next.Enabled = false;
            this.button_next.Location = new System.Drawing.Point(200, 16);
            this.button_cancel.Location = new System.Drawing.Point(282, 16);
        }

        private void LanguageUpdate()
        {
            this.HeaderText = AppLanguage.MyMain_Menu_Deletes_Keyworld;
            this.button_next.Text = AppLanguage.Btn_Down;
            this.button_cancel.Text = AppLanguage.Btn_Cancel;
            this.button_sueecccd.Text = AppLanguage.Btn_Finish;
        }

        private void button_next_Click(object sender, EventArgs e)
        {
            // These checks run before the direction branch, so moving back from page two also
            // requires valid page-one input.
            this.label_Warning.Text = string.Empty;
            //推广渠道不为空
            if (myKeyWordDeletes1.Promotion && !myKeyWordDeletes1.IsAvailable)
            {
                label_Warning.Text = "请选择推广计划或推广组！";
                return;
            }
            //关键词
            List<ModelKeywordChecking> keyWords = myKeyWordDeletes1.KeyWords;
            // A null or empty list stops the click here, and neither page changes.
            if (keyWords == null || keyWords.Count == 0)
            {
                label_Warning.Text = "您输入或导入的关键词信息为空！";
                return;
            }
            // Going back restores page one and the two-button layout, and hides the finish button.
            if (iUpOrDown)
            {
                myKeyWordDeletes1.Show();
                myKeyWordDeletes2.Hide();
                button_next.Location = new System.Drawing.Point(200, 16);
                button_cancel.Location = new System.Drawing.Point(282, 16);
                button_next.Text = AppLanguage.Btn_Down;
                iUpOrDown = false;
                this.button_sueecccd.Visible = false;
            }
            else
            {
                // Going forward shifts Next and Cancel 40 pixels left to make room for the finish
                // button at 324.
                myKeyWordDeletes1.Hide();
                myKeyWordDeletes2.Show();
                button_next.Location = new System.Drawing.Point(160, 16);
                button_cancel.Location = new System.Drawing.Point(242, 16);
                button_sueecccd.Location = new System.Drawing.Point(324, 16);
                button_next.Text = AppLanguage.Btn_Up;
                this.button_sueecccd.Visible = true;
                iUpOrDown = true;

                //分析，检查关键词信息
                MyKeyWordDeletesChecking form = new MyKeyWordDeletesChecking(keyWords);
                // Only an OK result copies the checked lists to page two; otherwise page two keeps
                // whatever lists it already had.
                if (DialogResult.OK == form.ShowDialog(this))
                {
                    myKeyWordDeletes2.KeyWords_List = form.KeyWords_List;
                    myKeyWordDeletes2.Error_List = form.Error_List;
                    myKeyWordDeletes2.KeyWords = form.KeyWordsList;
                }
                // The finish button is enabled only when the checked list has at least one entry.
                if (myKeyWordDeletes2.KeyWords_List.Count > 0)
                {
                    this.button_sueecccd.Enabled = true;
                }
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            //退出窗口
            MyTools.FormClose(this);
        }

        private void SuccessEventHandle(object sender, EventArgs args)
        {
            this.button_sueecccd.Enabled = myKeyWordDeletes2.SuccessEnable;
        }

        private void button_sueecccd_Click(object sender, EventArgs e)
        {
            EventDelete();
        }

        //删除操作
        private void EventDelete()
        {
            // listGUIDStr1 collects keywords to be set offline, and listGUIDStr2 collects keywords
            // to be deleted from the local database.
            List<String> listGUIDStr1 = new List<string>();
            List<String> listGUIDStr2 = new List<string>();
            List<MKeyWord> keywords = myKeyWordDeletes2.KeyWords; //删除的关键词
            HashSet<String> groupuuids = new HashSet<string>(); //删除的关键词所在组
            HashSet<string> adgrouprepeats = new HashSet<string>();//推广单元最大重复数
            foreach (var kw in keywords)
            {
                // Delete or Add status sends the keyword to local deletion and records its
                // RepeatTag. Update or Default status sends it to the offline list. Any other
                // status only contributes its group.
                var onlineStatus = kw.Tag;
                switch (onlineStatus)
                {
                    case OnlineType.Delete://离线成功
                    case OnlineType.Add://上线失败
                        listGUIDStr2.Add(kw.KeyWorduuid.ToString());
                        //本地数据分析删除重复数+1
                        adgrouprepeats.Add(kw.RepeatTag.ToString());
                        // bindingDataKey is a shared static collection, so every removal happens
                        // under its lock.
                        lock (BKeyWord.bindingDataKey)
                        {
                            BKeyWord.bindingDataKey.Remove(kw.KeyWorduuid);
                        }
                        break;
                    case OnlineType.Update: //等待在线(未上线)
                    case OnlineType.Default: //上线成功
                        listGUIDStr1.Add(kw.KeyWorduuid.ToString());
                        lock (BKeyWord.bindingDataKey)
                        {
                            BKeyWord.bindingDataKey.Remove(kw.KeyWorduuid);
                        }
                        break;
                }
                // Each group id is recorded once, so the group refresh below runs per group and
                // not per keyword.
                if (!groupuuids.Contains(kw.Groupuuid))
                    groupuuids.Add(kw.Groupuuid);
            }
            //1.删除：调用接口将列表内的源关键词下线
            BKeyWord.UpdateStateByIDs(aDbkey, BKeyWord.GetKeywordByIDs(aDbkey, listGUIDStr1), OnlineType.Delete, null);
            //2.修改：调用接口将本地数据库的源关键词删除。
            BKeyWord.DeleteById(aDbkey, listGUIDStr2.ToArray(), null);
            //组字段刷新更新
            BKeyWord.DataValidation(aDbkey, new List<string>(groupuuids).ToArray(), new List<string>(adgrouprepeats).ToArray(), null, EValidationcolumn.IsFailRepeat);
            //本地数据组的更新,批量删除（关键词离线成功时,关键词无效删除成功时,关键词无效更新成功时）
            MyApplication.C_Account.NodesGroupUpdate(aDbkey, BUser.CurrentUser.Useruuid, new List<string>(groupuuids));
            // OK is returned only after all four BKeyWord and account calls have completed.
            this.DialogResult = DialogResult.OK;
            MyTools.FormClose(this);
        }

        private void MyKeyWordAdds_Load(object sender, EventArgs e)
        {
            LanguageUpdate();
            // The key type is fixed to Melrorix, and the key is the current account's id as a
            // string.
            this.aDbkey = new DBKey { Type = DBType.Melrorix, Key = BAccount.CurrentAccount.AccountID.ToString() };
        }

        private void MyKeyWordAdds_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The keyword window is shown again on every close, whether the dialog returned OK or
            // was cancelled.
            if (MyApplication.C_KeyWord != null)
            {
                MyApplication.C_KeyWord.Show();
            }
        }

        public void NextEventHandle(object sender, NextEventArgs args)
        {
            this.button_next.Enabled = args.NextEnable;
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private MyButton button_sueecccd;
        private MyButton button_cancel;
        private MyButton button_next;
        private MyKeyWordDeletes1 myKeyWordDeletes1;
        private MyKeyWordDeletes2 myKeyWordDeletes2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Warning;
        private System.Windows.Forms.Panel mainPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The constructor overwrites the Next and Cancel positions set here with 200 and 282.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_Warning = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_sueecccd = new MyButton();
            this.button_cancel = new MyButton();
            this.button_next = new MyButton();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.myKeyWordDeletes2 = new MyKeyWordDeletes2();
            this.myKeyWordDeletes1 = new MyKeyWordDeletes1();
            this.panel1.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_Warning);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button_sueecccd);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_next);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 477);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(558, 57);
            this.panel1.TabIndex = 2;
            // 
            // label_Warning
            // 
            this.label_Warning.AutoSize = true;
            this.label_Warning.BackColor = System.Drawing.Color.White;
            this.label_Warning.ForeColor = System.Drawing.Color.Red;
            this.label_Warning.Location = new System.Drawing.Point(26, 14);
            this.label_Warning.Name = "label_Warning";
            this.label_Warning.Size = new System.Drawing.Size(0, 12);
            this.label_Warning.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(207, 218, 225);
            this.label1.Location = new System.Drawing.Point(17, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(527, 1);
            this.label1.TabIndex = 17;
            // 
            // button_sueecccd
            // 
            this.button_sueecccd.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.button_sueecccd.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.button_sueecccd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_sueecccd.Enabled = false;
            this.button_sueecccd.Location = new System.Drawing.Point(325, 18);
            this.button_sueecccd.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.button_sueecccd.Name = "button_sueecccd";
            this.button_sueecccd.Size = new System.Drawing.Size(75, 23);
            this.button_sueecccd.State = MyButtonState.Normal;
            this.button_sueecccd.TabIndex = 15;
            this.button_sueecccd.Text = "完 成";
            this.button_sueecccd.UseVisualStyleBackColor = true;
            this.button_sueecccd.Visible = false;
            this.button_sueecccd.Click += new System.EventHandler(this.button_sueecccd_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.button_cancel.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancel.Location = new System.Drawing.Point(241, 18);
            this.button_cancel.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.State = MyButtonState.Normal;
            this.button_cancel.TabIndex = 16;
            this.button_cancel.Text = "取 消";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_next
            // 
            this.button_next.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.button_next.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.button_next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_next.Location = new System.Drawing.Point(159, 18);
            this.button_next.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.button_next.Name = "button_next";
            this.button_next.Size = new System.Drawing.Size(75, 23);
            this.button_next.State = MyButtonState.Normal;
            this.button_next.TabIndex = 13;
            this.button_next.Text = "下一页";
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new System.EventHandler(this.button_next_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.myKeyWordDeletes2);
            this.mainPanel.Controls.Add(this.myKeyWordDeletes1);
            this.mainPanel.Controls.Add(this.panel1);
            this.mainPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mainPanel.Location = new System.Drawing.Point(2, 34);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.MaximumSize = new System.Drawing.Size(558, 534);
            this.mainPanel.MinimumSize = new System.Drawing.Size(558, 534);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(558, 534);
            this.mainPanel.TabIndex = 1;
            // 
            // myKeyWordDeletes2
            // 
            this.myKeyWordDeletes2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myKeyWordDeletes2.Location = new System.Drawing.Point(0, 0);
            this.myKeyWordDeletes2.Name = "myKeyWordAdds2";
            this.myKeyWordDeletes2.Size = new System.Drawing.Size(558, 477);
            this.myKeyWordDeletes2.TabIndex = 0;
            // 
            // myKeyWordDeletes1
            // 
            this.myKeyWordDeletes1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myKeyWordDeletes1.Location = new System.Drawing.Point(0, 0);
            this.myKeyWordDeletes1.Name = "myKeyWordAdds1";
            this.myKeyWordDeletes1.Size = new System.Drawing.Size(558, 477);
            this.myKeyWordDeletes1.TabIndex = 0;
            // 
            // MyKeyWordDeletes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 575);
            this.CloseButton = true;
            this.Controls.Add(this.mainPanel);
            this.HeaderText = "关键/更新多个关键词";
            this.Icon = Properties.Resources.melrorix_ico;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyKeyWordAdds";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关键/更新多个关键词";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MyKeyWordAdds_FormClosed);
            this.Load += new System.EventHandler(this.MyKeyWordAdds_Load);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
