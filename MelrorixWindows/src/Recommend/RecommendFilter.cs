/*
 * A WinForms panel that collects search filter settings and hands them to subscribers as a
 * MyKRQueryModel inside MyKRQueryArgs when the filter button is clicked. Its inputs are include
 * and exclude keyword boxes, category check boxes, a region-word radio pair and a device combo
 * box. The two keyword boxes share Enter and Leave handlers that swap a gray hint text in and out.
 * All category boxes share one CheckedChanged handler that keeps "All" apart from the specific
 * categories. The click handler builds a new query from the controls' current state each time and
 * raises QueryEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static RENNOTIA.Model.MelrorixEnum;
using System.Collections.Generic;
using RENNOTIA.Model.Common;

namespace Melrorix.Windows.Recommend
{
	public class RecommendFilter : System.Windows.Forms.UserControl
	{
         /// <summary>
         /// Holds 1 when the combo shows index 0 and 2 otherwise. Both the constructor and the
         /// SelectedIndexChanged handler write it; the click handler reads the combo itself rather
         /// than this field.
         /// </summary>
         int _deviceType = 0;
        public int DeciceType { get { return _deviceType; } }
        /// <summary>
        /// Must equal, character for character, the Text that InitializeComponent puts in both
        /// keyword boxes, because the Enter handler and the click handler use exact string equality
        /// to spot the hint.
        /// </summary>
        private string toolText = "最多可输入5个关键词，用逗号分隔";
		public RecommendFilter()
		{
			// Must run first because it creates myComboBoxType and the other controls that the
			// later steps touch.
			InitializeComponent();
            InitComboBoxType();
            // This must run after InitComboBoxType, which sets SelectedIndex to 0, so _deviceType
            // starts at 1.
            _deviceType = this.myComboBoxType.SelectedIndex == 0 ? 1 : 2;
		}

        /// <summary>
        /// The order of the items fixes the index-to-code mapping: the first item is index 0 and
        /// gives code 1, the second is index 1 and gives code 2.
        /// </summary>
        void InitComboBoxType()
        {
            this.myComboBoxType.Items.Add("计算机");
            this.myComboBoxType.Items.Add("移动");
            myComboBoxType.SelectedIndex = 0;
        }

         #region Event
        /// <summary>
        /// Backing delegate for QueryEvent; it stays null until a handler is added.
        /// </summary>
        private MyKRQueryEventHandler queryEventHandler;
        public event MyKRQueryEventHandler QueryEvent
        {
            // The handler is stored as given. Remove works because delegate equality compares
            // target and method.
            add { queryEventHandler += value; }
            remove { queryEventHandler -= value; }
        }
        #endregion Event

        private void myTextBox_Enter(object sender, EventArgs e)
        {
            Melrorix.MyControl.MyTextBox txt = sender as Melrorix.MyControl.MyTextBox;
            // Only the hint text is cleared, so real input is kept when the box is entered again.
            if (txt.Text == toolText)
            {
                // The text turns black so typed input no longer looks like the gray hint.
                txt.ForeColor = Color.Black;
                txt.Text = "";
            }
        }

        private void myTextBox_Leave(object sender, EventArgs e)
        {
            // Both keyword boxes share this handler, so sender decides which box is reset.
            Melrorix.MyControl.MyTextBox txt = sender as Melrorix.MyControl.MyTextBox;
            // A box left blank or whitespace-only gets the gray hint back.
            if (txt.Text.Trim() == "")
            {
                txt.ForeColor = Color.Gray;
                txt.Text = toolText;
            }
        }

        /// <summary>
        /// Each click builds a new query from the controls, so nothing carries over from an earlier
        /// click.
        /// </summary>
        private void myButton1_Click(object sender, EventArgs e)
        {
            MyKRQueryModel query = new MyKRQueryModel();
            string include = this.myTextBox_Include.Text.Trim();
            string exclude = this.myTextBox_Exclude.Text.Trim();
            
            // Comparing with the hint text keeps the gray hint from being sent as a keyword; a
            // blank or hint-only box leaves IncludeKeywords unassigned.
            if (include.Length > 0 && include!= toolText)
            {
                // Splits on both the ASCII comma and the full-width comma and drops empty pieces,
                // so "a,,b，c" gives a, b, c. Pieces are not trimmed one by one, so "a, b" gives
                // "a" and " b".
                string []split = include.Split(new string[] { ",", "，" }, StringSplitOptions.RemoveEmptyEntries);
                // Every piece is passed on, so the five-keyword count in the hint is not checked
                // here.
                List<string> includeList = new List<string>();
                includeList.AddRange(split);
                query.IncludeKeywords = includeList;
            }

            if (exclude.Length > 0 && exclude != toolText)
            {
                // Uses the same comma splitting as the include box.
                string[] split = exclude.Split(new string[] { ",", "，" }, StringSplitOptions.RemoveEmptyEntries);
                List<string> excludeList = new List<string>();
                excludeList.AddRange(split);
                query.ExcludeKeywords = excludeList;
            }

            // The list is always created. It is empty when every box is unticked, which the
            // Checked handler does not prevent.
            query.KRFilterTypes = new List<KRFilterType>();
            // Types are added in a fixed order, whatever order the boxes were ticked in. For
            // example, ticking GuildHot and then BusinessLongTail gives [BusinessLongTail,
            // GuildHot]. Because of the CheckedChanged handler, All never appears together with
            // another type.
            if (this.checkBox_All.Checked)
            {
                query.KRFilterTypes.Add( KRFilterType.All);
            }

            if (this.checkBox_BusinessLongTail.Checked)
            {
                query.KRFilterTypes.Add(KRFilterType.BusinessLongTail);
            }

            if (this.checkBox_CoreCommerce.Checked)
            {
                query.KRFilterTypes.Add(KRFilterType.CoreCommerce);
            }

            if (this.checkBox_GuildHot.Checked)
            {
                query.KRFilterTypes.Add(KRFilterType.GuildHot);
            }

            if (this.checkBox_Potential.Checked)
            {
                query.KRFilterTypes.Add(KRFilterType.Potential);
            }

            // The two radio buttons sit in the same container and UnFilter starts checked, so
            // exactly one of these branches runs.
            if (radioButton_Filter.Checked)
            {
                query.IsRegionWord = true;
            }
            if (radioButton_UnFilter.Checked)
            {
                query.IsRegionWord = false;
            }
            // Index 0 (computer) maps to 1 and any other index (mobile) maps to 2. This is the
            // same mapping used for _deviceType.
            query.DeviceType = this.myComboBoxType.SelectedIndex == 0 ? 1 : 2;
            MyKRQueryArgs myKRQueryArgs = new MyKRQueryArgs();
            myKRQueryArgs.QueryModel = query;

            // With no subscribers, the built query is dropped.
            if (queryEventHandler != null)
            {
                // Subscribers run synchronously, on the thread that handled the click, before this
                // method returns.
                queryEventHandler(this, myKRQueryArgs);
            }
        }

        /// <summary>
        /// Ticking "All" clears every category box, and ticking a category clears "All". Each
        /// forced uncheck raises this handler again, but unchecked boxes do nothing here, so there
        /// is no loop.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbx = sender as CheckBox;
            if (checkbx.Checked)
            {
                // Compares the Name strings rather than the references; this works because
                // InitializeComponent gives each box a different Name.
                if (checkbx.Name == checkBox_All.Name)
                {
                    checkBox_BusinessLongTail.Checked = false;
                    checkBox_CoreCommerce.Checked = false;
                    checkBox_GuildHot.Checked = false;
                    checkBox_Potential.Checked = false;
                }
                else
                {
                    // Unchecking All raises this handler again with All unchecked, and that call
                    // does nothing.
                    checkBox_All.Checked = false;
                }
            }
        }

        private void myComboxType_SelectChanged(object sender, EventArgs e)
        {
            // Also runs when InitComboBoxType sets SelectedIndex, because InitializeComponent has
            // already attached this handler.
            _deviceType = this.myComboBoxType.SelectedIndex == 0 ? 1 : 2;            
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// The container also holds both keyword text boxes, which were constructed
					// with it, so they are released here as well.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBox_BusinessLongTail = new System.Windows.Forms.CheckBox();
            this.checkBox_All = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_GuildHot = new System.Windows.Forms.CheckBox();
            this.checkBox_Potential = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButton_UnFilter = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox_CoreCommerce = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButton_Filter = new System.Windows.Forms.RadioButton();
            this.myButton1 = new Melrorix.MyControl.MyButton();
            this.myComboBoxType = new Melrorix.MyControl.MyComboBox();
            this.myTextBox_Include = new Melrorix.MyControl.MyTextBox(this.components);
            this.myTextBox_Exclude = new Melrorix.MyControl.MyTextBox(this.components);
            this.SuspendLayout();
            // 
            // checkBox_BusinessLongTail
            // 
            this.checkBox_BusinessLongTail.AutoSize = true;
            this.checkBox_BusinessLongTail.Location = new System.Drawing.Point(368, 43);
            this.checkBox_BusinessLongTail.Name = "checkBox_BusinessLongTail";
            this.checkBox_BusinessLongTail.Size = new System.Drawing.Size(84, 16);
            this.checkBox_BusinessLongTail.TabIndex = 26;
            this.checkBox_BusinessLongTail.Text = "业务长尾词";
            this.checkBox_BusinessLongTail.UseVisualStyleBackColor = true;
            this.checkBox_BusinessLongTail.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_All
            // 
            this.checkBox_All.AutoSize = true;
            this.checkBox_All.Checked = true;
            this.checkBox_All.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_All.Location = new System.Drawing.Point(471, 43);
            this.checkBox_All.Name = "checkBox_All";
            this.checkBox_All.Size = new System.Drawing.Size(48, 16);
            this.checkBox_All.TabIndex = 29;
            this.checkBox_All.Text = "全部";
            this.checkBox_All.UseVisualStyleBackColor = true;
            this.checkBox_All.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "包含";
            // 
            // checkBox_GuildHot
            // 
            this.checkBox_GuildHot.AutoSize = true;
            this.checkBox_GuildHot.Location = new System.Drawing.Point(165, 43);
            this.checkBox_GuildHot.Name = "checkBox_GuildHot";
            this.checkBox_GuildHot.Size = new System.Drawing.Size(84, 16);
            this.checkBox_GuildHot.TabIndex = 28;
            this.checkBox_GuildHot.Text = "同行热购词";
            this.checkBox_GuildHot.UseVisualStyleBackColor = true;
            this.checkBox_GuildHot.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_Potential
            // 
            this.checkBox_Potential.AutoSize = true;
            this.checkBox_Potential.Location = new System.Drawing.Point(266, 43);
            this.checkBox_Potential.Name = "checkBox_Potential";
            this.checkBox_Potential.Size = new System.Drawing.Size(84, 16);
            this.checkBox_Potential.TabIndex = 27;
            this.checkBox_Potential.Text = "低价潜力词";
            this.checkBox_Potential.UseVisualStyleBackColor = true;
            this.checkBox_Potential.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(308, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "不包含";
            // 
            // radioButton_UnFilter
            // 
            this.radioButton_UnFilter.AutoSize = true;
            this.radioButton_UnFilter.Checked = true;
            this.radioButton_UnFilter.Location = new System.Drawing.Point(164, 75);
            this.radioButton_UnFilter.Name = "radioButton_UnFilter";
            this.radioButton_UnFilter.Size = new System.Drawing.Size(59, 16);
            this.radioButton_UnFilter.TabIndex = 25;
            this.radioButton_UnFilter.TabStop = true;
            this.radioButton_UnFilter.Text = "不过滤";
            this.radioButton_UnFilter.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "类型：";
            // 
            // checkBox_CoreCommerce
            // 
            this.checkBox_CoreCommerce.AutoSize = true;
            this.checkBox_CoreCommerce.Location = new System.Drawing.Point(65, 43);
            this.checkBox_CoreCommerce.Name = "checkBox_CoreCommerce";
            this.checkBox_CoreCommerce.Size = new System.Drawing.Size(84, 16);
            this.checkBox_CoreCommerce.TabIndex = 24;
            this.checkBox_CoreCommerce.Text = "核心商业词";
            this.checkBox_CoreCommerce.UseVisualStyleBackColor = true;
            this.checkBox_CoreCommerce.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 21;
            this.label5.Text = "地域：";
            // 
            // radioButton_Filter
            // 
            this.radioButton_Filter.AutoSize = true;
            this.radioButton_Filter.Location = new System.Drawing.Point(65, 75);
            this.radioButton_Filter.Name = "radioButton_Filter";
            this.radioButton_Filter.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Filter.TabIndex = 23;
            this.radioButton_Filter.Text = "过滤";
            this.radioButton_Filter.UseVisualStyleBackColor = true;
            // 
            // myButton1
            // 
            this.myButton1.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.myButton1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.myButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton1.Location = new System.Drawing.Point(20, 97);
            this.myButton1.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(75, 23);
            this.myButton1.State = Melrorix.MyControl.MyButtonState.normal;
            this.myButton1.TabIndex = 22;
            this.myButton1.Text = "筛选";
            this.myButton1.UseVisualStyleBackColor = true;
            this.myButton1.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // myComboBoxType
            // 
            this.myComboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComboBoxType.FormattingEnabled = true;
            this.myComboBoxType.Location = new System.Drawing.Point(266, 74);
            this.myComboBoxType.Name = "myComboBoxType";
            this.myComboBoxType.Size = new System.Drawing.Size(121, 20);
            this.myComboBoxType.TabIndex = 38;
            this.myComboBoxType.SelectedIndexChanged += new System.EventHandler(this.myComboxType_SelectChanged);
            // 
            // myTextBox_Include
            // 
            this.myTextBox_Include.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.myTextBox_Include.DefaultValue = null;
            this.myTextBox_Include.ForeColor = System.Drawing.Color.Gray;
            this.myTextBox_Include.Format = "";
            this.myTextBox_Include.FormatOut = null;
            this.myTextBox_Include.Location = new System.Drawing.Point(65, 8);
            this.myTextBox_Include.Name = "myTextBox_Include";
            this.myTextBox_Include.Size = new System.Drawing.Size(218, 21);
            this.myTextBox_Include.TabIndex = 17;
            this.myTextBox_Include.Text = "最多可输入5个关键词，用逗号分隔";
            this.myTextBox_Include.Enter += new System.EventHandler(this.myTextBox_Enter);
            this.myTextBox_Include.Leave += new System.EventHandler(this.myTextBox_Leave);
            // 
            // myTextBox_Exclude
            // 
            this.myTextBox_Exclude.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.myTextBox_Exclude.DefaultValue = null;
            this.myTextBox_Exclude.ForeColor = System.Drawing.Color.Gray;
            this.myTextBox_Exclude.Format = "";
            this.myTextBox_Exclude.FormatOut = null;
            this.myTextBox_Exclude.Location = new System.Drawing.Point(354, 8);
            this.myTextBox_Exclude.Name = "myTextBox_Exclude";
            this.myTextBox_Exclude.Size = new System.Drawing.Size(218, 21);
            this.myTextBox_Exclude.TabIndex = 18;
            this.myTextBox_Exclude.Text = "最多可输入5个关键词，用逗号分隔";
            this.myTextBox_Exclude.Enter += new System.EventHandler(this.myTextBox_Enter);
            this.myTextBox_Exclude.Leave += new System.EventHandler(this.myTextBox_Leave);
            // 
            // RecommendFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.myComboBoxType);
            this.Controls.Add(this.checkBox_BusinessLongTail);
            this.Controls.Add(this.checkBox_All);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox_GuildHot);
            this.Controls.Add(this.myTextBox_Include);
            this.Controls.Add(this.checkBox_Potential);
            this.Controls.Add(this.myTextBox_Exclude);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.radioButton_UnFilter);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.checkBox_CoreCommerce);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.radioButton_Filter);
            this.Controls.Add(this.myButton1);
            this.Name = "RecommendFilter";
            this.Size = new System.Drawing.Size(594, 130);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        /// <summary>
        /// Created in InitializeComponent and passed to both MyTextBox constructors; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkBox_BusinessLongTail;
        private System.Windows.Forms.CheckBox checkBox_All;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_GuildHot;
        private Melrorix.MyControl.MyTextBox myTextBox_Include;
        private System.Windows.Forms.CheckBox checkBox_Potential;
        private Melrorix.MyControl.MyTextBox myTextBox_Exclude;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButton_UnFilter;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox_CoreCommerce;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioButton_Filter;
        private Melrorix.MyControl.MyButton myButton1;
        private Melrorix.MyControl.MyComboBox myComboBoxType;
		#endregion
	}
}
