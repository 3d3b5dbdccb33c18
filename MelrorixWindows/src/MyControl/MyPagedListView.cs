/*
 * A generic user control that shows an IList<T> one page at a time in a ListViewEx. The
 * constructor builds the columns from the header list and caches T's public properties by name.
 * DataBind, run on the UI thread, updates the total label and the jump box's upper bound, then
 * draws the current page. The navigation links and the two number boxes change the 1-based page
 * index or the page size and redraw. Each row also gets a link label; clicking it raises OnExport
 * with the row's generated file path. T must expose FileName, AccountID and OpDateTime properties,
 * or drawing a row throws.
 */
using Melrorix.Language;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melrorix.MyControl;

namespace Melrorix.Windows.MyControl
{
    public partial class MyPagedListView<T> : UserControl
    {
        #region Private Variable
        private IList<T> _dataSource;
        private List<ColumnHeaderDTO> _columnHeader;
        /// <summary>
        /// Row subitems follow the order in which Values enumerates these properties, not the order
        /// of the column headers.
        /// </summary>
        private Dictionary<string, PropertyInfo> _propertyDic = new Dictionary<string,PropertyInfo>();
        private int _pageVolumn;
        /// <summary>
        /// 1-based; page n covers items from PageVolumn*(n-1) up to, but not including,
        /// PageVolumn*n.
        /// </summary>
        private int _currentPageIndex;
        #endregion

        #region 公开事件
        public event EventHandler<ExportExcelArgs> OnExport;
        #endregion

        #region Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="columnHeader">列标题</param>
        public MyPagedListView(List<ColumnHeaderDTO> columnHeader)
        {
            // Must run first: ShowHeader in Init adds columns to lv, which InitializeComponent
            // creates.
            InitializeComponent();
            _columnHeader = columnHeader;
            Init();
            LanguageUpdate();
            this.NUD_PageVolumn.MouseWheel += new MouseEventHandler(numericUpDown1_MouseWheel);
        }
        private void LanguageUpdate()
        {
            this.label_PageSize.Text = AppLanguage.MyPagedListView_Label_PageSize;
            this.label_Count.Text = AppLanguage.MyPagedListView_Label_Count;
            this.label_JumpTo.Text = AppLanguage.MyPagedListView_Label_JumpTo;
            this.label_Page.Text = AppLanguage.MyPagedListView_Label_Page;
            this.linkLabel_First.Text = AppLanguage.System_Button_First;
            this.linkLabel_Last.Text = AppLanguage.System_Button_Last;
            this.linkLabel_Pre.Text = AppLanguage.System_Button_UpPage;
            this.linkLabel_Next.Text = AppLanguage.System_Button_DownPage;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            ShowHeader();
            foreach (PropertyInfo pi in typeof(T).GetProperties())
            {
                // Init runs only from the constructor; a second run would throw on duplicate keys.
                _propertyDic.Add(pi.Name, pi);
            }
            //初始化每页显示条数
            _pageVolumn = 20;
            //初始化当前显示页
            _currentPageIndex = 1;
        }
        private void numericUpDown1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Marking the wheel event handled stops the page-size box from changing its value when
            // scrolled over.
            HandledMouseEventArgs args = e as HandledMouseEventArgs;
            if (args != null)
                args.Handled = true;
        }
        /// <summary>
        /// 设置数据源后数据绑定方法，用该方法最佳
        /// </summary>
        public void DataBind()
        {
            // When called from a worker thread, Invoke runs the bind on the UI thread and waits
            // for it to finish.
            if (this.InvokeRequired)
            {
                this.Invoke(new DataBindHandler(DataBindEvent));
                return;
            }
            DataBindEvent();
        }
        /// <summary>
        /// DataSource must be set first: a null source throws on Count here. The page index is not
        /// reset, so a shorter new list can leave the current page past the end until the jump
        /// box's bound clamps it.
        /// </summary>
        private void DataBindEvent()
        {
            //显示总计信息
            this.lable_TotalCount.Text = string.Format(AppLanguage.MyPagedListView_Label_SumNum, _dataSource.Count.ToString());
            //初始化跳转控件数值范围
            this.NUD_JumpTo.Maximum = GetLastPageIndex();

            //显示数据，取前n条
            ShowData();
        }
        #endregion

        #region Property
        /// <summary>
        /// 数据源
        /// </summary>
        public IList<T> DataSource
        {
            get { return _dataSource; }
            // Only stores the list; nothing is redrawn until DataBind.
            set
            {
                _dataSource = value;
            }
        }
        public List<ColumnHeaderDTO> ColumnHeaderText
        {
            get
            {
                return _columnHeader;
            }
            // Columns are built only in the constructor, so a new list here does not change the
            // shown headers.
            set
            {
                _columnHeader = value;
            }
        }
        /// <summary>
        /// 每页显示条数
        /// </summary>
        public int PageVolumn
        {
            get { return _pageVolumn; }
            // Does not update NUD_PageVolumn or redraw the list.
            set
            {
                _pageVolumn = value;
            }
        }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int CurrentPageIndex
        {
            get { return _currentPageIndex; }
            // Does not move NUD_JumpTo or redraw; DataBind then shows this page.
            set
            {
                _currentPageIndex = value;
            }
        }
        #endregion

        #region Internal Method
        /// <summary>
        /// 绑定列表标题
        /// </summary>
        private void ShowHeader()
        {
            this.lv.Columns.Clear();
            foreach (ColumnHeaderDTO c in _columnHeader)
            {
                this.lv.Columns.Add(c.HeaderText, c.HeaderWidth, HorizontalAlignment.Left);
            }
        }
        /// <summary>
        /// 把数据显示在列表上
        /// </summary>
        private void ShowData()
        {
            lv.Items.Clear();

            if (_dataSource == null || _dataSource.Count == 0)
            {
                this.label_Index.Text = "0/0页";
                return;
            }

            // Example: page 3 with 20 per page scans i = 40..59; with 45 items the break below
            // stops at 45, so items 40..44 are shown.
            for (int i = _pageVolumn * (_currentPageIndex - 1); i < _pageVolumn * _currentPageIndex; i++)
            {
                if (i >= _dataSource.Count)
                    break;

                Dictionary<string, string> dic = new Dictionary<string, string>();
                List<string> lst = new List<string>();
                foreach (PropertyInfo pi in _propertyDic.Values)
                {
                    // Each property value is read and turned to text twice per row; a null
                    // property value becomes empty text.
                    dic.Add(pi.Name, Convert.ToString(pi.GetValue(_dataSource[i], null)));
                    lst.Add(Convert.ToString(pi.GetValue(_dataSource[i], null)));
                }
                ListViewItem item = new ListViewItem(lst.ToArray());

                // Any item already keyed by this row's FileName text is removed before the new row
                // is added.
                if (this.lv.Items.ContainsKey(dic["FileName"]))
                {
                    this.lv.Items.RemoveByKey(dic["FileName"]);
                }
                // The row key is StartupPath\ImportRecordTemp\{AccountID}_{OpDateTime as
                // yyyyMMddHHmmss}.xls; OpDateTime's text must parse with Convert.ToDateTime.
                item.Name = string.Format(@"{0}\ImportRecordTemp\{1}_{2}.xls",System.Windows.Forms.Application.StartupPath, dic["AccountID"],Convert.ToDateTime(dic["OpDateTime"]).ToString("yyyyMMddHHmmss"));
                this.lv.Items.Add(item);
                //添加自定义的列
                LinkLabel llable = new LinkLabel();
                llable.Name = item.Name;
                llable.Text = "下载任务文件";
                llable.BackColor = System.Drawing.Color.Transparent;
                llable.Click += new System.EventHandler(this.lLable_Click);
                // The link sits in column 7 of the row's position on the page: item 45 on page 3
                // at 20 per page lands in row 5.
                lv.AddEmbeddedControl(llable,7,i-(_currentPageIndex -1)*_pageVolumn, DockStyle.Left);
            }

            this.label_Index.Text = string.Format("{0}/{1}页", _currentPageIndex.ToString(), GetLastPageIndex().ToString());
        }
        /// <summary>
        /// 获取尾页页码
        /// </summary>
        private int GetLastPageIndex()
        {
            if (_dataSource == null || _dataSource.Count == 0)
            {
                return 1;
            }
            // Rounds up: 45 items at 20 per page give 2 + 1 = 3 pages. An empty list gives 1, so
            // the jump box's maximum never drops below its minimum of 1.
            return _dataSource.Count / _pageVolumn +
                (_dataSource.Count % _pageVolumn > 0 ? 1 : 0);
        }
        #endregion

        #region Event Handler

        private void lLable_Click(object sender, EventArgs e)
        {
            if (OnExport != null)
            {
                LinkLabel llabel = sender as LinkLabel;
                ExportExcelArgs args = new ExportExcelArgs();
                // The file name passed on is the label's Name, the same generated path that keys
                // the row.
                args.FileName = llabel.Name;

                OnExport.Invoke(this, args);
            }
        }
        private void NUD_PageVolumn_ValueChanged(object sender, EventArgs e)
        {
            // The page index is kept, so a larger page size can leave it past the new last page
            // until the jump box's maximum clamps it.
            _pageVolumn = Convert.ToInt32(NUD_PageVolumn.Value);
            //初始化跳转控件数值范围
            this.NUD_JumpTo.Maximum = GetLastPageIndex();
            //显示数据
            ShowData();
        }
        private void linkLabel_First_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _currentPageIndex = 1;
            // Setting a new value raises NUD_JumpTo_ValueChanged, which also calls ShowData, so
            // the page can be drawn twice.
            NUD_JumpTo.Value = _currentPageIndex;
            ShowData();
        }
        private void linkLabel_Pre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_currentPageIndex > 1)
            {
                _currentPageIndex--;
                NUD_JumpTo.Value = _currentPageIndex;
                ShowData();
            }
        }
        private void linkLabel_Next_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Stops at the last page; the Pre handler likewise stops at page 1.
            if (_currentPageIndex < GetLastPageIndex())
            {
                _currentPageIndex++;
                NUD_JumpTo.Value = _currentPageIndex;
                ShowData();
            }
        }
        private void linkLabel_Last_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _currentPageIndex = GetLastPageIndex();
            NUD_JumpTo.Value = _currentPageIndex;
            ShowData();
        }
        private void NUD_JumpTo_ValueChanged(object sender, EventArgs e)
        {
            // The box's minimum of 1 and its maximum of the last page keep this index within
            // range.
            _currentPageIndex = Convert.ToInt32(NUD_JumpTo.Value);
            ShowData();
        }
        #endregion
        /// <summary>
        /// Parameterless signature that DataBind uses to marshal DataBindEvent through Invoke.
        /// </summary>
        private delegate void DataBindHandler();

    }
}
