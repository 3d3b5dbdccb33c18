/*
 * Shows, in a dialog, how a keyword's promotion appears in search results. Construction fills the
 * keyword box, loads the province and city tables from RegionService, selects a default province
 * and creates the auth header and preview service. The search, reset and page buttons then drive
 * SearchKeyWords. It gathers the keyword, device and region codes, calls the PC or mobile preview
 * API, decodes the returned page and writes it into the embedded browser. NCurPage holds the
 * current page, from 1 to 1000, and its setter keeps the page label and paging buttons in step.
 * isSmallAccount decides whether a city box is shown and whether a city code is sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Web;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;

using RENNOTIA.Log;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using static RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.Servers;
using Melrorix.MyControl;
using RENNOTIA.Common;

namespace Melrorix.Windows
{
    /// <summary>
    /// 推广实况功能
    /// </summary>
    public partial class Popualize : MyDialogForm
    {
        //API认证头
        private MyAuthHeader _authHeader;

        /// <summary>
        /// Created in Initalize; SearchKeyWords calls its PC or its mobile method depending on
        /// which device radio button is checked.
        /// </summary>
        private ServicePagePreview pagePriview;

        //地区名称-省Code
        private Dictionary<string, int> codeProvinceDic = new Dictionary<string, int>(); //地区名称-省Code

        /// <summary>
        /// Keys fill the province box; each value is the list of cities loaded into the sub-region
        /// box when that province is selected.
        /// </summary>
        private Dictionary<string, List<string>> provinceCityDic;//省市对应列表

        /// <summary>
        /// Set in LoadingCity from the "region_city" check; when true the city box is visible and
        /// SearchKeyWords sends a city code, otherwise the city code stays empty.
        /// </summary>
        private bool isSmallAccount;//是否下了城市定向


        //当前页码
        private int nCurPage = 1;
        /// <summary>
        /// Assign through this property rather than the field, since only the setter refreshes the
        /// page label and the enabled state of both paging buttons.
        /// </summary>
        public int NCurPage
        {
            get
            {
                return nCurPage;
            }
            set
            {
                nCurPage = value;
                this.lbCurPage.Text = "第" + nCurPage.ToString() + "页";
                // Example: setting 1 disables previous and enables next, 500 enables both, 1000
                // enables previous and disables next.
                if (nCurPage <= 1)
                    myButtonPrePage.Enabled = false;
                else
                    myButtonPrePage.Enabled = true;

                if (nCurPage >= 1000)
                    myButtonNextPage.Enabled = false;
                else
                    myButtonNextPage.Enabled = true;
            }
        }
        //关键词列表
        List<string> keywords = new List<string>();

        /// <summary>
        /// Chosen by the constructor used: true gives a drop-down keyword box and lets searched
        /// words join the list, false gives a plain text box.
        /// </summary>
        private bool isListSearch = true; //true表示显示下拉列表

        /// <summary>
        /// Holds the last normalized input that fit in 40 bytes; TextChanged writes it back when a
        /// longer entry is typed.
        /// </summary>
        private string restoreInputText = string.Empty; //存储上一次合法的输入

        #region initial the formation

        /// <summary>
        /// 推广实况
        /// </summary>
        public Popualize()
        {
            InitializeComponent();
            isListSearch = false;
            Initalize();
        }

        public Popualize(List<string> items)
        {
            // Held by reference, not copied, until a search adds a new word and replaces it with a
            // fresh list; it must be set before Initalize copies it into the box.
            keywords = items;

            InitializeComponent();
            isListSearch = true;
            Initalize();

        }
        /// <summary>
        /// Order matters: the region tables must be loaded before LoadingCity reads them, and the
        /// auth header is built from the currently logged-in user.
        /// </summary>
        void Initalize()
        {
            myComboBox.Items.Clear();
            foreach (string str in keywords)
            {
                myComboBox.Items.Add(str);
            }
            if (myComboBox.Items.Count > 0)
                myComboBox.SelectedIndex = 0;
            myComboBox.DropDownStyle = isListSearch ? ComboBoxStyle.DropDown : ComboBoxStyle.Simple;


            provinceCityDic = RegionService.GetProvinceStrCityStrDic();
            codeProvinceDic = RegionService.getRegionsCodeDic();
            // Drops this entry so it is never offered as a province.
            if (provinceCityDic.ContainsKey("无地区"))
                provinceCityDic.Remove("无地区");
            LoadingCity();

            _authHeader = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
            pagePriview = new ServicePagePreview();

            // Cancels every request to open a new window, so links in the preview cannot spawn
            // separate browser windows.
            webBrowser1.NewWindow += new System.ComponentModel.CancelEventHandler(webBrowser1_NewWindow);

        }

        #endregion

        #region UI Event
        private void Document_Click(object sender, HtmlElementEventArgs e)
        {
        }

        /// <summary>
        /// 关键词文本输入框回调
        /// </summary>
        private void myComboBox_TextChanged(Object sender, EventArgs e)
        {
            string keyword = myComboBox.Text;
            if (string.IsNullOrEmpty(keyword))
                return;

            // Converts traditional to simplified characters, full-width to half-width, then
            // applies ReplaceChar, before the length check.
            keyword = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyConvert.ConvertCHTToCHS(keyword)));
            // Length is measured in bytes of the default encoding: where each Chinese character
            // takes two bytes, 20 characters reach the 40-byte limit and a 21st causes the earlier
            // text to be restored.
            int byteUseLenKeyword = System.Text.Encoding.Default.GetBytes(keyword).Length;
            if (byteUseLenKeyword <= 40)
                restoreInputText = keyword;
            myComboBox.Text = ((byteUseLenKeyword <= 40) ? keyword : restoreInputText);
            // 光标放在最后
            myComboBox.Select(myComboBox.Text.Length, 0);
        }

        #endregion

        #region shou yedui
        /// <summary>
        /// 得到省市数组
        /// </summary>
        private void LoadingCity()
        {
            if (provinceCityDic != null && provinceCityDic.Count > 0)
            {
                this.myRegionComboBox.Items.AddRange(provinceCityDic.Keys.ToArray());
                // Asked once with the "region_city" option; the result fixes whether the city box
                // is shown for the life of the dialog.
                isSmallAccount = MySmallAccount.isSmallAccount(BUser.CurrentUser.AccountID, "region_city");

                //检查当前推广的账户是否下了城市定向
                if (!this.isSmallAccount)
                {
                    mySubRegionComboBox.Visible = false;
                }
                else
                {
                    mySubRegionComboBox.Visible = true;
                }
                // Setting the index raises myRegion_SelectChanged, which fills the city box; if
                // "北京" is absent, IndexOf gives -1 and the selection is cleared.
                myRegionComboBox.SelectedIndex = myRegionComboBox.Items.IndexOf("北京");

            }
        }
        #endregion

        #region query preview page
        /// <summary>
        /// 查询关键词触发参数采集
        /// 推广设备
        /// 目标地域
        /// </summary>
        private void SearchKeyWords(int npage)
        {

            // 把搜索的词加到关键词列表中（如果关键词列表中没有这个词）
            if (!String.IsNullOrEmpty(myComboBox.Text))
            {
                // Example: keywords ["a","b"] and a search for "c" become ["c","a","b"]; a word
                // already in the list leaves the order unchanged.
                if (isListSearch && !keywords.Contains(myComboBox.Text))
                {
                    List<string> tmpItems = new List<string>();
                    tmpItems.Add(myComboBox.Text);
                    tmpItems.AddRange(keywords.ToArray());
                    keywords = tmpItems;
                    myComboBox.Items.Clear();
                    myComboBox.Items.AddRange(keywords.ToArray());
                    // The list has just gained an item, so this always picks the drop-down style
                    // here.
                    myComboBox.DropDownStyle = keywords.Count > 0 ? ComboBoxStyle.DropDown : ComboBoxStyle.Simple;
                }
                InitializeShowRegion();

                string result = string.Empty;

                // Reads the selected province by index, so a province must be selected before
                // searching.
                string provinceCode = PopualizeRegion.GetProvinceCodeForDaphane(myRegionComboBox.Items[myRegionComboBox.SelectedIndex].ToString(), isSmallAccount);
                string cityCode = "";
                //对下了城市定向的账户
                if (this.isSmallAccount)
                {
                    // With no city chosen, the province name is passed instead to get the city
                    // code.
                    if (mySubRegionComboBox.SelectedIndex != -1)
                    {
                        cityCode = PopualizeRegion.GetSmallAccountCityCode(mySubRegionComboBox.Items[mySubRegionComboBox.SelectedIndex].ToString(), this.isSmallAccount);
                    }
                    else
                    {
                        cityCode = PopualizeRegion.GetSmallAccountCityCode(myRegionComboBox.Items[myRegionComboBox.SelectedIndex].ToString(), this.isSmallAccount);
                    }
                }
                MyResHeader _header = new MyResHeader();
                // 调用接口
                try
                {
                    if (this.radioPcButton.Checked)
                    {
                        _header = pagePriview.GetPagePreview(_authHeader, myComboBox.Text, provinceCode, cityCode, npage, out result);
                    }

                    else
                    {
                        _header = pagePriview.GetMobilePagePreview(_authHeader, myComboBox.Text, provinceCode, cityCode, npage, out result);

                    }

                    // On failure the result is rebuilt from the failure messages, which are joined
                    // without any separator.
                    if (_header.IsFail)
                    {
                        // 预览跳转失败
                        result = string.Empty;
                        foreach (MyFailure f in _header.failures)
                        {
                            // This failure code is replaced by a fixed message asking the user to
                            // wait one minute before retrying.
                            if (f.code.ToString().Equals("1024001"))
                            {
                                result += "您的操作过于频繁，请稍等1分钟后再试，谢谢！";
                            }
                            else
                            {
                                result += f.message;
                            }
                        }
                        // Both paging buttons stay disabled until the next NCurPage assignment
                        // re-enables them.
                        myButtonNextPage.Enabled = false;
                        myButtonPrePage.Enabled = false;

                    }
                    else
                    {
                        // A successful response is encoded; it is decoded with the Popualize key
                        // and the device flag before display.
                        result = MyDesAlgorithm.Decode(MyKeys.Popualize, result, this.radioPcButton.Checked);

                    }

                }
                catch (Exception e)
                {
                    // Errors are only logged; the browser keeps its previous page unless result is
                    // non-empty.
                    MyLog.Windows.Print.Info(string.Format("连接出错:{0}", e.Message));
                }


                // Failure messages are non-empty too, so they are shown in the browser as the
                // document text, along with the tip labels.
                if (!string.IsNullOrEmpty(result))
                {
                    webBrowser1.ScriptErrorsSuppressed = true;
                    webBrowser1.DocumentText = result;

                    labelTip.Text = "关键词“";
                    label5.Text = "”推广情况如下：";
                    lbKeyword.Text = myComboBox.Text;
                    labelTip2.Text = "如搜狗快照与搜狗正常搜索结果有差异，属于正常情况范围。";
                    //hid文本框获得焦点后，绿色线框会显示在输出框，因此通过设定webBrowser禁用上下文菜单达到隐藏文本框绿色线框的目的
                    webBrowser1.IsWebBrowserContextMenuEnabled = false;
                    //做这个操作是为了让提示语能够显示出来，不这样做如果'推广实况'窗口面板之前已经显示出网页预览了，那么下次再查词的时候就看不到提示语了
                    flpTip.Refresh();
                }

            }
            else
            {
                // An empty keyword clears the tip labels and shows a warning instead of calling
                // the API.
                labelTip.Text = string.Empty;
                labelTip2.Text = string.Empty;
                label5.Text = string.Empty;
                lbKeyword.Text = string.Empty;
                MyMessageDialog myMsgDialog = new MyMessageDialog("提示", "请输入关键词！", DialogType.WARNING);
                myMsgDialog.ShowDialog();
            }
        }

        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Cancels the navigation so the browser keeps the page it shows.
            e.Cancel = true;
        }

        void webBrowser1_NewWindow(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void mySeachButton_Click(object sender, EventArgs e)
        {
            // Resets to the first page before querying, so each new search starts at page 1.
            this.NCurPage = 1;
            SearchKeyWords(1);
        }
        #endregion
        /// <summary>
        /// 切换设备时进行一些初始化操作
        /// </summary>
        private void InitializeShowRegion()
        {
            // The browser is 780 wide for PC and 301 for mobile, then it and the paging controls
            // are shown.
            this.webBrowser1.Width = (this.radioPcButton.Checked) ? 780 : 301;
            webBrowser1.Visible = true;
            myButtonNextPage.Visible = true;
            myButtonPrePage.Visible = true;
            lbCurPage.Visible = true;
        }

        #region reset
        private void myResetButton_Click(object sender, EventArgs e)
        {
            // Clears the keyword box, device, region, tips and browser; nCurPage is kept, and the
            // next search button click sets it back to 1.
            this.myComboBox.Items.Clear();
            this.radioPcButton.Checked = true;
            myRegionComboBox.SelectedIndex = myRegionComboBox.Items.IndexOf("北京");
            this.myComboBox.Text = string.Empty;
            this.webBrowser1.Visible = false;
            labelTip.Text = string.Empty;
            labelTip2.Text = string.Empty;
            label5.Text = string.Empty;
            lbKeyword.Text = string.Empty;
            this.webBrowser1.DocumentText = string.Empty;
            // When the list came from the list constructor and no word has been added yet, this
            // also empties the caller's list.
            this.keywords.Clear();
            radioPcButton.Checked = true;
            myRegionComboBox.SelectedIndex = myRegionComboBox.Items.IndexOf("北京");


            myButtonPrePage.Visible = false;
            myButtonNextPage.Visible = false;
            lbCurPage.Visible = false;

        }
        #endregion
        /// <summary>
        /// 选择切换的时候，会触发两次，一次是与上次选择不一样的时候，另一次是选择一样的时候
        /// </summary>
        private void myRegion_SelectChanged(object sender, EventArgs e)
        {
            // Checks small-account status again here rather than reading isSmallAccount, and
            // leaves both boxes unchanged for other accounts.
            int index = myRegionComboBox.SelectedIndex;

            //如果选择为空或者不是小账户，两个选择框不变
            if (index < 0 || !MySmallAccount.isSmallAccount(RENNOTIA.Bll.BUser.CurrentUser.AccountID, "region_city"))
            {
                return;
            }
            if (provinceCityDic != null && provinceCityDic.Count > 0)
            {
                string province = myRegionComboBox.Items[index].ToString();
                if (provinceCityDic.ContainsKey(province))
                {
                    //先清除，然后添加
                    mySubRegionComboBox.Items.Clear();
                    // The city box is cleared first, so cities from the previous province never
                    // remain.
                    mySubRegionComboBox.Items.AddRange(provinceCityDic[province].ToArray());
                    //这里如果存在的话，会默认显示第一个选项
                    if (mySubRegionComboBox.Items.Count > 0)
                    {
                        // Picks the first city, so a city code is available as soon as a province
                        // is chosen.
                        mySubRegionComboBox.SelectedIndex = 0;
                    }
                }
            }
        }

        private void mySubRegion_SelectChanged(object sender, EventArgs e)
        {

        }

        private void mySelectKwd_SelectedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 预览上一页
        /// 
        /// </summary>
        private void myButtonPrePage_Click(object sender, EventArgs e)
        {
            // Repeats the bound kept by the setter, so a click at page 1 does nothing.
            if (NCurPage <= 1)//大于最小页码时
            {
                return;
            }

            NCurPage = NCurPage - 1;
            //翻页操作推广实况
            SearchKeyWords(NCurPage);
        }

        private void myButtonNextPage_Click(object sender, EventArgs e)
        {
            // Upper bound of 1000 pages; a click at that page is ignored.
            if (NCurPage >= 1000)//最多1000页
            {
                return;
            }
            // Going through the setter updates the label and buttons before SearchKeyWords
            // requests the new page.
            NCurPage = NCurPage + 1;
            //翻页操作推广实况
            SearchKeyWords(nCurPage);
        }

        private void myComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void Document_MouseDown(object sender, HtmlElementEventArgs e)
        {

        }

        private void radioMobileButton_CheckedChanged(object sender, EventArgs e)
        {

        }

    }
}
