/*
 * A WinForms control for one search condition. It shows either a compact summary strip (Panel1:
 * labels plus add and remove buttons) or an expanded editor (Panel2: column and operator combo
 * boxes, and a text box or checked list for values). The constructor fills the column list from an
 * AdvanceSearch instance. Edits in Panel2 are copied as text into the Panel1 labels. Add, remove
 * and shrink requests go through delegate fields, which the owner must assign before the buttons
 * or the strip are clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melrorix.Language;
using RENNOTIA.Model;

namespace Melrorix.Windows
{
    public partial class SearchItem : UserControl
    {
        //搜索选项备份
        private RENNOTIA.Model.MAdvanceSearch tempwhere;

        public bool Edit
        {
            get
            {
                // True when SearchWhere differs from the backup tempwhere by MAdvanceSearch's
                // Equals. SearchWhere must be non-null, or this getter throws.
                return !this.SearchWhere.Equals(tempwhere);
            }
        }
        //搜索结构
        public MAdvanceSearch SearchWhere { get; private set; }

        private Melrorix.Windows.AdvanceSearch ASearch { get; set; }

        //添加、减少委托
        public delegate void ControlAdd();
        //移除调用事件
        public delegate void ControlRemove(SearchItem item);
        //显示小模式
        public delegate void ControlShowSmall();

        public SearchItem()
        {
            InitializeComponent();
            ASearch = new AdvanceSearch();
            comboBox_column.Items.Clear();
            if (ASearch == null)
            {
                return;
            }
            foreach (var item in ASearch.ListItems)
            {
                comboBox_column.Items.Add(item);
            }
            // Selects the first column by default. If ListItems is empty, Items[0] throws.
            comboBox_column.Text = comboBox_column.Items[0].ToString();
        }
        #region 自身内部事件

        /// <summary>
        /// 语言翻译
        /// </summary>
        private void LanguageUpdate()
        {
            this.button_add.Text = AppLanguage.Btn_Add;
            this.button_remove.Text = AppLanguage.Btn_Remove;
        }
        public void SetSerchWhere(MAdvanceSearch search)
        {
        }
        #endregion

        #region 使用Public声明方法、属性

        /// <summary>
        /// 添加
        /// </summary>
        public ControlAdd MethodControlAdd;
        /// <summary>
        /// Write-only. It switches both add buttons together, one in each panel, so the compact and
        /// expanded modes stay in step.
        /// </summary>
        public bool BooleanAdd { set { this.button_add.Enabled = value; this.button_add2.Enabled = value; } }
        private void button_add_Click(object sender, EventArgs e)
        {
            // Invoking an unassigned delegate field throws NullReferenceException, so
            // MethodControlAdd must be set by the owner first.
            MethodControlAdd();
        }
        private void button_add1_Click(object sender, EventArgs e)
        {
            MethodControlAdd();
        }
        //移除调用事件
        public ControlRemove MethodControlRemove;
        public bool BooleanRemove { set { this.button_remove.Enabled = value; this.button_remove2.Enabled = value; } }
        private void button_remove_Click(object sender, EventArgs e)
        {
            // Passes this row so the owner knows which SearchItem to remove.
            MethodControlRemove(this);
        }
        private void button_remove2_Click(object sender, EventArgs e)
        {
            MethodControlRemove(this);
        }
        //显示收缩模式
        public ControlShowSmall MethodControlShowSmall;
        private void splitContainer1_Panel1_MouseClick(object sender, MouseEventArgs e)
        {
            // Calls the owner's shrink callback before expanding this row. The order leaves this
            // row expanded even if the callback also calls ShowSmall on it.
            MethodControlShowSmall();
            ShowFill();
        }
        private void label_MouseClick(object sender, MouseEventArgs e)
        {
            MethodControlShowSmall();
            ShowFill();
        }
        public void ShowSmall()
        {
            // A height of 45 matches the designed SplitterDistance, so only the summary strip is
            // visible.
            this.Height = 45;
            this.splitContainer_content.Panel1Collapsed = false;
            this.splitContainer_content.Panel2Collapsed = true;
        }
        public void ShowFill()
        {
            this.Height = 120;
            this.splitContainer_content.Panel1Collapsed = true;
            this.splitContainer_content.Panel2Collapsed = false;
        }
        
        #endregion

        private void comboBox_column_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox_where_SelectedIndexChanged(object sender, EventArgs e)
        {
            label_where.Text = comboBox_where.Text;
            var t = (SearItemWhere) comboBox_where.SelectedItem;
        }

        private void textBox_where_TextChanged(object sender, EventArgs e)
        {
            label_value.Text = textBox_where.Text;
        }

        private void checkedListBox_where_SelectedIndexChanged(object sender, EventArgs e)
        {
            var tetxValue = new List<string>();
            // The summary is rebuilt from scratch on every change: checked items "A" and "B" give
            // "A B ". Every checked item must be a SearItemEnum, or the cast throws.
            label_value.Text = string.Empty;
            foreach (var item in checkedListBox_where.CheckedItems)
            {
                label_value.Text += item.ToString() + " ";
                var model = (SearItemEnum) item;
                tetxValue.Add(model.Value.ToString());
            }
        }
    }
}
