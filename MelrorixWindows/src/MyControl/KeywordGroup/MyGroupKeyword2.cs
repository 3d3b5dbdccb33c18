/*
 * Shows keyword groups as a stack of item controls, lets keys move between groups, and exports or
 * saves the result. SetGroupKeys builds one KeywordGroupItem2 per GKWord inside panel_content. The
 * item events come back here either to close the other items' drop-downs or to add moved keys to
 * the group whose control name matches. grouplistkeyword reads the items back in the order they
 * were given. Export fills the shared StringBuilder through Dowork, then SaveFile writes it, and
 * both export and save report success through SetIsUse_Click.
 */
using System;
using Melrorix.MyControl;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.Windows.MyControl.Group.Model;
using Melrorix.Language;
using System.IO;
using System.Text;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using System.Xml.Serialization;

namespace Melrorix.Windows.MyControl.KeywordGroup
{
    public class MyGroupKeyword2 : UserControl
    {
        //分组的名称
        string GroupName = AppErrors.KeywordGroup_GroupName_Var;
        //关键词
        string Keyword = AppErrors.KeywordGroup_Keyword_Var;
        string NotGroupKeyword = AppErrors.KeywordGroup_NotGroup_Var;

        /// <summary>
        /// Holds the list last passed to SetGroupKeys. Export only checks its Count; the exported
        /// data is read from the item controls.
        /// </summary>
        List<GKWord> ilist;

        /// <summary>
        /// Called with true after a successful export or after the save dialog returns OK; it may
        /// be left null.
        /// </summary>
        public SetIsUse SetIsUse_Click;

        /// <summary>
        /// 初始化一个分组控件
        /// </summary>
        public MyGroupKeyword2()
        {
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            InitializeComponent();
            // The button texts are set after InitializeComponent, because the designer texts
            // assigned there would otherwise overwrite them.
            button_export.Text = AppLanguage.KeywordGroup_Button_export;
            button_save.Text = AppLanguage.KeywordGroup_Button_save;
            this.panel_content.Paint += new PaintEventHandler(panel_content_Paint);
        }

        void panel_content_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, panel_content.ClientRectangle,
                ColorTranslator.FromHtml("#88afca"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#88afca"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#88afca"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#88afca"), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 显示已有的分组信息
        /// </summary>
        /// <param name="alist"></param>
        public void SetGroupKeys(List<GKWord> alist)
        {
            ilist = alist;
            // Clearing first means each call replaces the whole set of items instead of adding to
            // it.
            panel_content.Controls.Clear();

            foreach (GKWord gw in alist)
            {
                KeywordGroupItem2 item = new KeywordGroupItem2();
                item.Name = "Group_" + gw.GroupName;
                // The item name "Group_" plus the group name is what MenuItem_Chick later finds
                // the target group by.
                item.ControlHide_Click += new KeywordGroupItem2.MethodControlHide(ControlHide_Chick);
                item.MenuItem_Chick += new KeywordGroupItem2.MethodMenuItem(MenuItem_Chick);
                if (gw.GroupName == AppErrors.MyGroupKeyword1_UnGrouped_Var)
                {
                    item.SetVisible(true);
                }
                // The index is copied only when it is positive, so items keep their own default
                // for zero or negative values.
                if (gw.Index > 0)
                {
                    item.Index = gw.Index;
                }
                item.GroupName = gw.GroupName;
                item.Dock = DockStyle.Top;
                item.Width = panel_content.Width;
                item.Height = 35;
                panel_content.Controls.Add(item);
                // Moving each new item to child index 0 stores the items in reverse order. For
                // alist [A,B,C], Controls holds [C,B,A].
                panel_content.Controls.SetChildIndex(item, 0);
                item.AddKeys(gw.ListKeyWord);
                // Each item gets the full list, not just its own group.
                item.SetMenuKey(alist);
            }
        }

        /// <summary>
        /// 获取输入的组名和对应的关键词
        /// </summary>
        /// <returns></returns>
        public List<GKWord> GroupListKeyWord()
        {
            return grouplistkeyword(false);
        }

        /// <summary>
        /// 获取所有的分组名称和关键词
        /// </summary>
        /// <returns></returns>
        public List<GKWord> GroupListKeyWordAll()
        {
            return grouplistkeyword(true);
        }

        private List<GKWord> grouplistkeyword(bool all)
        {
            List<GKWord> list = new List<GKWord>();
            // Every child of panel_content is cast to KeywordGroupItem2, so any other control type
            // added there would throw InvalidCastException.
            foreach (KeywordGroupItem2 item in panel_content.Controls)
            {
                GKWord gw = all ? item.GetGKWord() : item.GetGKWordUse();
                if (gw != null)
                {
                    list.Add(gw);
                }
            }
            // This undoes the reversal caused by SetChildIndex, so [C,B,A] comes back as [A,B,C],
            // matching the original list order.
            list.Reverse();
            return list;
        }

        //隐藏关键词项控件内部的下拉框...
        private void ControlHide_Chick(KeywordGroupItem2 control)
        {
            foreach (Control c in panel_content.Controls)
            {
                // The calling item is skipped, so only its own drop-down keeps its state.
                if (control != c && c.GetType() == typeof(KeywordGroupItem2))
                {
                    KeywordGroupItem2 item = (KeywordGroupItem2)c;
                    item.ThisShow = false;
                }
            }
        }

        //选择ComBox项中的分组 关键词进行移动
        private void MenuItem_Chick(string groupname, List<string> keys)
        {
            Control[] c = panel_content.Controls.Find("Group_" + groupname, false);
            // Keys move only when exactly one child has that name. If the name is missing or
            // duplicated, the call does nothing.
            if (c.Length == 1)
            {
                KeywordGroupItem2 item = (KeywordGroupItem2)c[0];
                item.AddKeys(keys);
            }
        }

        /// <summary>
        /// 导出所有的分组信息
        /// </summary>
        private void button_export_Click(object sender, EventArgs e)
        {
            // SetGroupKeys must have been called before this, since ilist is only assigned there.
            if (ilist.Count < 1)
                return;
            //关键词太多，使用myshowinfo延迟相应时间
            MyShowInfo msi = new MyShowInfo(new MyShowInfo.CallBackEventHandler(Dowork));
            msi.ShowDialog(this);

            //打开文件浏览框
            SaveFileDialog sfd = new SaveFileDialog();
            string userName = string.Empty;
            if (BUser.CurrentUser != null)
            {
                userName = BUser.CurrentUser.Name + "_";
            }
            sfd.FileName = userName + AppLanguage.KeywordGroup_Head + "_" + DateTime.Now.ToString("yyyyMMddhh");

            // Every '.' in the suggested name is replaced, so no dot from the user name or
            // resource text remains in the base name.
            sfd.FileName = sfd.FileName.Replace(".", "．");

            sfd.Filter = "csv file(*.csv)|*.csv|A text file(*.txt)|*.txt";
            sfd.AddExtension = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                //保存文件
                string NewFile = sfd.FileName.ToString();
                SaveFile(NewFile);
                if (SetIsUse_Click != null)
                {
                    this.SetIsUse_Click(true);
                }
            }
            // The progress dialog is disposed whether the save dialog was confirmed or cancelled.
            msi.Dispose();
        }

        /// <summary>
        /// Shared between Dowork, which builds it, and SaveFile, which writes it and then clears
        /// it.
        /// </summary>
        StringBuilder sb;

        //分组数据保存到sb变量中
        private void Dowork()
        {
            this.sb = new StringBuilder();
            // Rows are tab-separated and end with a tab plus CRLF. A group "A" with keys x and y
            // gives "A", "A x" and "A y" rows after this header.
            this.sb.Append(this.GroupName + "\t" + this.Keyword + "\t\r\n");
            // All items are included, using GetGKWord rather than GetGKWordUse.
            foreach (GKWord gw in GroupListKeyWordAll())
            {
                sb.Append(gw.GroupName + "\t\r\n");
                foreach (string s in gw.ListKeyWord)
                {
                    sb.Append(gw.GroupName + "\t" + s + "\t\r\n");
                }
            }
        }

        //将sb变量中相关的内容输入到相关路径的文件中
        private void SaveFile(string path)
        {
            try
            {
                // The file is overwritten rather than appended to, and Encoding.Unicode writes
                // UTF-16 little-endian text.
                using (StreamWriter sr = new StreamWriter(path, false, Encoding.Unicode))
                {
                    sr.Write(sb.ToString());

                    MyMessageDialog msd = new MyMessageDialog(
                      AppErrors.System_Title_Pompt,
                    AppErrors.KeywordGroup_ExportSuccess_Content,
                    DialogType.WARNING);
                    msd.Show();

                    // The buffer is cleared only after a successful write, so a retry still has
                    // the text to write.
                    sb = null;
                }
            }
            catch (Exception ex)
            {
                if (MessageBox.Show(ex.Message + "\r\n请关闭打开文件重试", "提示信息", MessageBoxButtons.RetryCancel) == DialogResult.Retry)
                {
                    // Retry calls SaveFile again recursively, so each failed attempt adds a stack
                    // frame until it succeeds or the user cancels.
                    SaveFile(path);
                }
            }
        }

        /// <summary>
        /// 将分组保存到账户
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            KeywordGroup2 kg = new KeywordGroup2();
            // Unlike export, saving passes GetGKWordUse results.
            kg.SetList = GroupListKeyWord();
            if (DialogResult.OK == kg.ShowDialog(this))
            {
                if (this.SetIsUse_Click != null)
                {
                    this.SetIsUse_Click(true);
                }
            }
        }

        public delegate void SetIsUse(bool value);//声明一个委托,是否设置

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.panel_content = new System.Windows.Forms.Panel();
            this.panel_top = new System.Windows.Forms.Panel();
            this.label_second = new System.Windows.Forms.Label();
            this.label_first = new System.Windows.Forms.Label();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.button_save = new Melrorix.MyControl.MyButton();
            this.button_export = new Melrorix.MyControl.MyButton();
            this.panel_top.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_content
            // 
            this.panel_content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_content.AutoScroll = true;
            this.panel_content.BackColor = System.Drawing.Color.Transparent;
            this.panel_content.Location = new System.Drawing.Point(10, 47);
            this.panel_content.Name = "panel_content";
            this.panel_content.Size = new System.Drawing.Size(649, 336);
            this.panel_content.TabIndex = 10;
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.label_second);
            this.panel_top.Controls.Add(this.label_first);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(668, 47);
            this.panel_top.TabIndex = 11;
            // 
            // label_second
            // 
            this.label_second.BackColor = System.Drawing.SystemColors.Control;
            this.label_second.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_second.ForeColor = System.Drawing.Color.White;
            this.label_second.Image = global::Melrorix.Windows.Properties.Resources.Second_page;
            this.label_second.Location = new System.Drawing.Point(132, 13);
            this.label_second.Name = "label_second";
            this.label_second.Size = new System.Drawing.Size(112, 29);
            this.label_second.TabIndex = 4;
            this.label_second.Text = "2.关键词分组";
            this.label_second.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_first
            // 
            this.label_first.BackColor = System.Drawing.Color.Transparent;
            this.label_first.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_first.ForeColor = System.Drawing.Color.White;
            this.label_first.Image = global::Melrorix.Windows.Properties.Resources.first_page2;
            this.label_first.Location = new System.Drawing.Point(10, 13);
            this.label_first.Name = "label_first";
            this.label_first.Size = new System.Drawing.Size(112, 29);
            this.label_first.TabIndex = 3;
            this.label_first.Text = "1.确立分组";
            this.label_first.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.button_save);
            this.panel_Bottom.Controls.Add(this.button_export);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Location = new System.Drawing.Point(0, 383);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(668, 41);
            this.panel_Bottom.TabIndex = 4;
            // 
            // button_save
            // 
            this.button_save.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_save.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_save.Image = global::Melrorix.Windows.Properties.Resources.icon_save_all;
            this.button_save.Location = new System.Drawing.Point(123, 6);
            this.button_save.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(125, 29);
            this.button_save.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_save.TabIndex = 5;
            this.button_save.Text = "保存分组到账户";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_export
            // 
            this.button_export.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_export.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_export.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_export.Image = global::Melrorix.Windows.Properties.Resources.icon_export_all;
            this.button_export.Location = new System.Drawing.Point(11, 6);
            this.button_export.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_export.Name = "button_export";
            this.button_export.Size = new System.Drawing.Size(107, 29);
            this.button_export.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_export.TabIndex = 4;
            this.button_export.Text = "导出全部分组";
            this.button_export.UseVisualStyleBackColor = true;
            this.button_export.Click += new System.EventHandler(this.button_export_Click);
            // 
            // MyGroupKeyword2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_content);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.panel_top);
            this.Name = "MyGroupKeyword2";
            this.Size = new System.Drawing.Size(668, 424);
            this.panel_top.ResumeLayout(false);
            this.panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_content;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Label label_second;
        private System.Windows.Forms.Label label_first;
        private System.Windows.Forms.Panel panel_Bottom;
        private Melrorix.MyControl.MyButton button_save;
        private Melrorix.MyControl.MyButton button_export;
    }
}
