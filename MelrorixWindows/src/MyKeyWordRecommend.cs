/*
 * Runs the keyword-recommendation dialog. Two sources fill two grids: a tailored list fetched when
 * the dialog loads, and a list grown from up to five typed seed words. Ticked rows are copied into
 * a left-hand text box that holds up to 1000 keywords, one per line. Remote queries run off the UI
 * thread (a dedicated thread at load, the thread pool afterwards), and every control update goes
 * back through Invoke. The text box is kept padded to exactly 1000 lines, and each edit re-parses
 * it into list_Save, re-counts it and re-greys grid rows it already holds. Saving passes list_Save
 * to a plan/group picker, then inserts the chosen keywords locally as new rows marked for
 * addition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Melrorix.MyControl;
using Melrorix.Language;
using Melrorix.MyControl.MyControl;
using RENNOTIA.Model;
using RENNOTIA.API.Melrorix;
using Melrorix.Windows.Recommend;
using RENNOTIA.Model.Common;
using RENNOTIA.Common;
using RENNOTIA.Bll;
using static RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.Bll.ModelService;
using System.Windows.Forms.DataVisualization.Charting;
using Melrorix.Windows.MyClass;
using Melrorix.Windows.MyClass.KRWordLogic;
using KRWordLogic = Melrorix.Windows.MyClass.KRWordLogic;
using System.Text.RegularExpressions;

namespace Melrorix.Windows
{
    /// <summary>
    /// 关键词推荐
    /// </summary>
    public partial class MyKeyWordRecommend : MyDialogForm
    {
        /// <summary>
        /// Shown on tab page 1, in place of the page's normal controls, while the load-time
        /// recommendation request runs.
        /// </summary>
        private const string DOWN_Wait_String = "正在获取适合的关键词，请确保联网正常...";
        /// <summary>
        /// Replaces the wait message when the load-time tailored query returns nothing; the page's
        /// grid and filter then stay hidden.
        /// </summary>
        private const string NO_KEYS_String = "对不起当前您账户内物料较少，所以没有推荐关键词，建议您尝试“按关键词推荐”";
        /// <summary>
        /// One warning dialog reused for the save-success and export-complete notices; its Message
        /// is overwritten before each ShowDialog.
        /// </summary>
        private MyMessageDialog m_Warning;
        
        /// <summary>
        /// 根据词根推荐
        /// </summary>
        private List<KRResultType > resultGv1;
        /// <summary>
        /// 根据种子词推荐
        /// </summary>
        private List<KRResultType> resultGv2;
        /// <summary>
        /// Reassigned on every export to a CustomKRExport or SeedKRExport over the current result
        /// list; the matching path field is set by the download handler before the export runs.
        /// </summary>
        private IExport export;
        //自定义路径
        private string customExportPath;
        //种子关键词路径
        private string seedExportPath;

        /// <summary>
        /// Number of non-blank entries in the text box, recomputed at the start of each text
        /// change. FormatLeftAreaWord uses it to decide truncation and the Add button state, and
        /// the Add overflow message subtracts it from 1000.
        /// </summary>
        private int leftWordCount;
        /// <summary>
        /// Newline-separated list of the words accepted by the last ValidateLeftAreaKeyWords pass;
        /// it is rebuilt from empty on every pass.
        /// </summary>
        private string leftAddedWord;
        /// <summary>
        /// Match type given to grid words copied in by the Add button. It follows the match-type
        /// combo box and starts as broad match.
        /// </summary>
        private MatchType _matchType = MatchType.Widely;
        /// <summary>
        /// Matches any of a set of punctuation and symbol characters, in half- and full-width
        /// forms. The text-change handler tests only the line being typed against it and shows the
        /// special-character warning on a hit.
        /// </summary>
        System.Text.RegularExpressions.Regex regWord = new System.Text.RegularExpressions.Regex(@"\||｜|\^|\$|\?|？|\［|\］|\{|｛\}|｝|\\|＼|￥|,|，|；|;|@|＠|。|：|:|！|!|、|\?|'|‘|’|“|”|=|【|】|<|>|＜|＞|《|》|~|～|•");
        /// <summary>
        /// Placeholder for the seed-word box. It must equal that box's initial Text, because the
        /// Enter/Leave handlers and InitSeedGV recognise the placeholder only by exact string
        /// comparison.
        /// </summary>
        string toolText = "请输入查询关键词，最多5个关键词，用逗号分隔";
        /// <summary>
        /// Database key for the account that is current when the dialog is built. Every plan, group
        /// and keyword lookup and insert in the save path uses it.
        /// </summary>
        DBKey aDBKey;
        /// <summary>
        /// Keywords to be saved. ValidateLeftAreaKeyWords replaces it with a list built from the
        /// text box lines, so between edits it mirrors the box; the Add button appends to it before
        /// rewriting the box.
        /// </summary>
        List<KRResultType> list_Save = new List<KRResultType>();
        /// <summary>
        /// The list the seed grid's header sort works on: resultGv2 itself when the seed combo is
        /// on "All", otherwise the filtered subset.
        /// </summary>
        List<KRResultType> list_sort = new List<KRResultType>();
        /// <summary>
        /// Set to true only by InitCustomGV, when a query flagged IsKeyRecommendHasKeys returns
        /// nothing. RunThread reads it after the load query to decide whether to restore the tab
        /// page.
        /// </summary>
        bool isExistKeys = false;
        /// <summary>
        /// Message label that SetTabPage1View creates and adds to tab page 1; each call removes the
        /// previous one first.
        /// </summary>
        Label lbl;
        /// <summary>
        /// Caret position captured before the text box is rewritten, so it can be put back when no
        /// truncation occurred.
        /// </summary>
        private int selectionStart;
        /// <summary>
        /// Sort direction flipped by header clicks on both grids, so it alternates across clicks on
        /// either grid. It starts at the enum's default value.
        /// </summary>
        KRWordLogic.ReverserInfo.Direction tempOrder;
		/// <summary>
        /// 关键词推荐
        /// </summary>
        public MyKeyWordRecommend()
        {
            // Controls must exist before LanguageUpdate sets their text and state.
            InitializeComponent();
            LanguageUpdate();
            m_Warning = new MyMessageDialog(AppErrors.System_Title_Pompt, DialogType.WARNING);
            // The key is fixed here; switching accounts while the dialog is open does not change
            // it.
            aDBKey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
        }

        /// <summary>
        /// 多语言切换
        /// </summary>
        private void LanguageUpdate()
        {            
            // Initial counter text; textBox_keys_TextChanged rewrites it with the real count after
            // every edit.
            label_mess.Text = AppLanguage.MyKRKeyword_Add + "(0/1000)";
            // Save stays disabled until a text change finds at least one non-blank word.
            button_save.Enabled = false;
        }
        /// <summary>
        /// Capacity of the left text box. The padding, the truncation checks, the Enter-key block
        /// and the counter label all use this value.
        /// </summary>
        const int maxWordCount = 1000;
        private void MyKeyWordRecommend_Load(object sender, EventArgs e)
        {
            InitMatchType();
            myCustomWordDataGV.DataSource = null;
            mySeedWordDataGV.DataSource = null;
            // Subscribed here, before the padded text is assigned below.
            this.textBox_keys.OnTextChanged += textBox_keys_TextChanged;
           
            // Leaves the seed combo holding only its "All" entry.
            InitCombox(null);

            // Loads the box with its empty layout of 1000 lines, the last one holding a single
            // space; FormatLeftAreaWord keeps this shape on later edits.
            this.textBox_keys.Text = RichValue;
            // Starts the tailored recommendation query on a background thread so the dialog stays
            // responsive while it runs.
            RunThread();
        }

        #region 自定义业务方法

        /// <summary>
        /// Range属性
        /// </summary>
        private string RichValue
        {
            get
            {
                string str = string.Empty;
                for (int i = 1; i <= maxWordCount; i++)
                {
                    str += "\n";
                }
                // The loop builds 1000 newlines. Dropping the last one and appending a space
                // leaves 999 line breaks, which is 1000 lines: 999 empty and a final " ".
                return str.Remove(str.LastIndexOf('\n')) + " ";
            }
            // Assignments are ignored; the value is always computed by the getter.
            set { }
        }

        /// <summary>
        /// 自定义下载
        /// </summary>
        public void CustomExport()
        {
            // The exporter receives the whole resultGv1 list; which rows it writes is up to
            // CustomKRExport.
            export = new CustomKRExport(resultGv1);
            try
            {
                // The file is overwritten (append is false) and written as UTF-16 via
                // Encoding.Unicode.
                using (StreamWriter wr = new StreamWriter(this.customExportPath, false, Encoding.Unicode))
                {
                    export.Export(wr);
                }
            }
            catch (Exception ex)
            {
                // On failure the user may retry once. The retry repeats the same write without a
                // catch, so a second failure propagates to the caller.
                if (MessageBox.Show(ex.Message + "\r\n请关闭打开文件重试", "提示信息", MessageBoxButtons.RetryCancel) == System.Windows.Forms.DialogResult.Retry)
                {
                    using (StreamWriter wr = new StreamWriter(this.customExportPath, false, Encoding.Unicode))
                    {
                        export.Export(wr);
                    }
                }
            }

        }
        /// <summary>
        /// 按种子下载
        /// </summary>
        public void SeedExport()
        {
            // Same flow as CustomExport, over resultGv2 and the seed export path.
            export = new SeedKRExport(resultGv2);
            try
            {
                using (StreamWriter wr = new StreamWriter(this.seedExportPath, false, Encoding.Unicode))
                {
                    export.Export(wr);
                }
            }
            catch (Exception ex)
            {
                if (MessageBox.Show(ex.Message + "\r\n请关闭打开文件重试", "提示信息", MessageBoxButtons.RetryCancel) == System.Windows.Forms.DialogResult.Retry)
                {
                    using (StreamWriter wr = new StreamWriter(this.seedExportPath, false, Encoding.Unicode))
                    {
                        export.Export(wr);
                    }
                }
            }

        }
        /// <summary>
        /// 运行线程
        /// </summary>
        private void RunThread()
        {
            Thread th_AccountInfoLoading = new Thread(new ThreadStart(() =>
            {
                // Hides the tailored page's controls behind the wait message before the query
                // starts.
                SetTabPage1View(DOWN_Wait_String,true);
                MyKRQueryArgs args = new MyKRQueryArgs();
                args.QueryModel = new MyKRQueryModel();
                args.QueryModel.KRFilterTypes = new List<KRFilterType>();
                args.QueryModel.KRFilterTypes.Add(KRFilterType.All);
                args.QueryModel.IsRegionWord = false;
                // This flag makes InitCustomGV answer an empty result with the page-wide NO_KEYS
                // message and isExistKeys, instead of the small "no related keywords" label.
                args.QueryModel.IsKeyRecommendHasKeys = true;
                // The device type is taken from the seed page's filter control, even for this
                // tailored query.
                args.QueryModel.DeviceType = SeedWordRecommendFilter.DeciceType;
                InitCustomGV(args);
                Thread.Sleep(1000);
                // False means results arrived or the query stopped early, so the normal controls
                // come back. True means the empty-result message set by InitCustomGV stays in
                // place.
                if (!isExistKeys)
                {
                    SetTabPage1View(DOWN_Wait_String, false);
                    return;
                }
                // lbl is the label that InitCustomGV's empty branch created through
                // SetTabPage1View, so the page keeps showing this text.
                lbl.Text = NO_KEYS_String;
                
            }));
            // As a background thread it does not keep the process alive if the application exits
            // during the request.
            th_AccountInfoLoading.IsBackground = true;
            th_AccountInfoLoading.Start();
        }


        #region 自定义绘图
        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            //文本显示绿色
            SolidBrush greenBrush = new SolidBrush(Color.Green);
            //背景显示黑色
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            //文字在水平方向和垂直方向居中
            StringFormat f = new StringFormat();
            // Centres each caption both ways in its tab rectangle. The tab item height is 1 pixel,
            // so these painted tabs are barely visible; pages are switched through the
            // tabControl_Click buttons instead.
            f.Alignment = StringAlignment.Center;
            f.LineAlignment = StringAlignment.Center;
            //基本的思路是：通过for循环按照TabPage对界面进行重新的绘制  
            for (int i = 0; i < tabControl1.TabPages.Count; i++)
            {
                //这个矩阵是重新绘制的界面对象，可以根据相关参数对位置进行调整，如果对位置有要求可在此进行  
                Rectangle rect = tabControl1.GetTabRect(i);//adapt it to your needs 
                //最后根据这个矩阵进行界面的重新绘制  
                e.Graphics.FillRectangle(greenBrush, rect);
                e.Graphics.DrawString(tabControl1.TabPages[i].Text, new Font("宋体", 9F), blackBrush, rect, f);
            }
        }

        /// <summary>
        /// Switches a combo box to an owner-drawn list with fixed-height items so ItemHeight takes
        /// effect. Each item's text is then painted 3 pixels below the top of its bounds.
        /// </summary>
        public static void SetComboBoxLineHeight(System.Windows.Forms.ComboBox list, int itemHeight)
        {
            list.DropDownStyle = ComboBoxStyle.DropDownList;
            list.ItemHeight = itemHeight;  //设置行高
            list.DrawMode = DrawMode.OwnerDrawFixed;
            list.DrawItem += new DrawItemEventHandler(delegate (object sender, DrawItemEventArgs e)
            {
                if (e.Index < 0) return;//如果index<0表示list为空
                e.DrawBackground();
                e.DrawFocusRectangle();
                e.Graphics.DrawString(list.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds.X, e.Bounds.Y + 3);
            });
        }
        #endregion


        /// <summary>
        /// 获取选中的推荐关键词
        /// </summary>
        /// <returns></returns>
        private List<KRResultType> GetSelectedKRWords()
        {
            // Collects ticked items from the tailored list first, then from the seed list. A word
            // ticked in both appears twice, and the Add handler's exact-word check keeps only the
            // first copy.
            List<KRResultType> SelectedKRWords = new List<KRResultType>();
            if (resultGv1 != null && resultGv1.Count > 0)
            {
                List<KRResultType> list = resultGv1.FindAll(o => o.Checked);
                if (list.Count > 0)
                {
                    SelectedKRWords.AddRange(list);
                }
            }
            if (resultGv2 != null && resultGv2.Count > 0)
            {
                List<KRResultType> list1 = resultGv2.FindAll(o => o.Checked);
                if (list1.Count > 0)
                {
                    SelectedKRWords.AddRange(list1);
                }
            }
            return SelectedKRWords;
        }
        /// <summary>
        /// 得到当前光标所在行
        /// </summary>
        /// <returns></returns>
        private string getLine()
        {
            // An empty box gives an empty string, which the text-change handler treats as nothing
            // to check.
            if (this.textBox_keys.Text == "") return String.Empty;
            int indexInTxt = 0;
            string thisLine = "";
            indexInTxt = this.textBox_keys.Text.Substring(0, this.textBox_keys.SelectionStart).LastIndexOf('\n') + 1;       //TextBox中由点击形成的实际索引
            // Only the text from the line start up to the caret is taken, not the whole line. For
            // Text "abc\ndef" and SelectionStart 6, the last newline before the caret is at 3, so
            // the line starts at 4 and the result is "de".
            thisLine = this.textBox_keys.Text.Substring(indexInTxt, this.textBox_keys.SelectionStart - indexInTxt);         //从Text串中返回点击鼠标所在的 一行
            // Trimmed and passed through MyTools.ReplaceSpace before the duplicate and
            // special-character checks use it.
            return MyTools.ReplaceSpace(thisLine.Trim());
        }

        /// <summary>
        /// 验证输入长度，返回是否超长度
        /// </summary>
        /// <returns></returns>
        private bool ValidateLength(string keysName)
        {
            // Counts bytes under Encoding.Default, so how much a non-ASCII character weighs
            // depends on that encoding. 40 bytes or more returns true.
            int length = System.Text.Encoding.Default.GetBytes(keysName.Trim()).Length;
            if (length >= 40)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 验证当前账户,返回是否验证成功
        /// </summary>
        /// <returns></returns>
        public bool ValidateUser()
        {
            MUser user = BUser.LoginUserDicsGet(BUser.CurrentUser);
            MyAuthHeader AuthHeader = new MyAuthHeader(user);//当前用户对象

            // When the stored login's auth header is not OK, the user is asked to sign in again.
            // The method returns false only if that login dialog is not confirmed with OK.
            if (AuthHeader.State != MyAuthHeader.UserState.OK)
            {

                MyUserLogin ul = new MyUserLogin(user);
                // Roles other than User, AdminCS and Agent keep the login dialog's default label.
                switch (BUser.CurrentUser.Role)
                {
                    case MyRole.User:
                        ul.LabelText = "客户账号：";
                        break;
                    case MyRole.AdminCS:
                    case MyRole.Agent:
                        ul.LabelText = "代理商账号：";
                        break;
                }
                ul.TitleText = "登录账户";
                if (DialogResult.OK != ul.ShowDialog())
                {
                    //验证失败
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 控制显示隐藏
        /// </summary>
        /// <param name="ShowStr"></param>
        /// <param name="isVisible"></param>
        private void SetTabPage1View(string ShowStr, bool isVisible)
        {
            // True replaces the tailored page's content with a single message label; false brings
            // the content back and removes the label. Both branches run through Invoke so worker
            // threads can call this, and both do nothing when the form handle does not exist yet.
            if (isVisible)
            {
                if (!this.IsHandleCreated)
                    return;
                this.Invoke(new MyDelegate((() =>
                {
                    // Removing the previous label first keeps at most one message label on the
                    // page.
                    tabPage1.Controls.Remove(lbl);
                    label1.Visible = false;
                    label2.Visible = false;
                    label3.Visible = false;
                    CustemWordRecommendFilter.Visible = false;
                    cb_CustomWord_SelectAll.Visible = false;
                    myButton_CustomWord_Download.Visible = false;
                    myCustomWordDataGV.Visible = false;
                    lbl = new Label();
                    lbl.Text = ShowStr;
                    lbl.Size = new Size(450, 12);
                    lbl.Location = new Point(15, 12);
                    tabPage1.Controls.Add(lbl);
                })));
            }
            else
            {
                if (!this.IsHandleCreated)
                    return;
                this.Invoke(new MyDelegate((() =>
                {
                    label1.Visible = true;
                    label2.Visible = true;
                    label3.Visible = true;
                    CustemWordRecommendFilter.Visible = true;
                    cb_CustomWord_SelectAll.Visible = true;
                    myButton_CustomWord_Download.Visible = true;
                    myCustomWordDataGV.Visible = true;
                    tabPage1.Controls.Remove(lbl);
                })));
                
              
            }
        }

        /// <summary>
        /// 初始化关键词推荐
        /// </summary>
        /// <param name="args"></param>
        private void InitCustomGV(MyKRQueryArgs args)
        {
            // Called only from worker threads (the load thread or the thread pool). The remote
            // call happens here, and all grid updates are sent to the UI thread through Invoke.
            MyAuthHeader aMyAuthHeader = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
            MyKRQueryModel qmodel = args.QueryModel;
            // More than 5 include or exclude keywords rejects the query before any request is
            // made; resultGv1 keeps its previous contents.
            if (qmodel.IncludeKeywords != null && qmodel.IncludeKeywords.Count > 5)
            {
                MyMessageDialog errmsg = new MyMessageDialog(AppErrors.System_Title_Warning, "包含关键词个数不能多于5个", DialogType.WARNING, MessageBoxButtons.OK);
                errmsg.ShowDialog();
                return;
            }
            if (qmodel.ExcludeKeywords != null && qmodel.ExcludeKeywords.Count > 5)
            {
                MyMessageDialog errmsg = new MyMessageDialog(AppErrors.System_Title_Warning, "排除关键词个数不能多于5个", DialogType.WARNING, MessageBoxButtons.OK);
                errmsg.ShowDialog();
                return;
            }
            IServiceKR service = new CustomWordsKR(aMyAuthHeader, qmodel);
            // GetKRWordsModel may give null or an empty list; both take the empty branch below.
            resultGv1 = service.GetKRWordsModel();
            
            if (resultGv1 != null && resultGv1.Count > 0)
            {
                // If the form handle is gone, the results stay in resultGv1 but are never bound.
                if (!this.IsHandleCreated)
                    return;
                isExistKeys = false;
                this.Invoke(new MyDelegate(() =>
                {
                    myCustomWordDataGV.DataSource = resultGv1;
                    Column_Keyword.HeaderText = "关键词(" + resultGv1.Count + ")";
                    // With results, the two rightmost columns shrink from 109 and 110 to 101
                    // pixels each, 18 pixels in all. The competition help icon label3 moves 9
                    // pixels left with its header. The empty branch restores both.
                    Column_BroadPV.Width = 101;
                    Column_Competition.Width = 101;
                    label3.Location = new Point(574, 208);
                    cb_CustomWord_SelectAll.Checked = false;
                    label8.Visible = false;
                    // Greys and locks rows whose keyword is already in the text box.
                    SetDataGVRowState();
                }));
            }
            else
            {
                if (!this.IsHandleCreated)
                    return;
                isExistKeys = false;
                this.Invoke(new MyDelegate(() =>
                {
                    myCustomWordDataGV.DataSource = null;
                    Column_Keyword.HeaderText = "关键词";
                    Column_BroadPV.Width = 109;
                    Column_Competition.Width = 110;
                    label3.Location = new Point(583, 208);
                    cb_CustomWord_SelectAll.Checked = false;
                }));
                // RunThread's query sets this flag. With it, an empty result hides the whole page
                // behind NO_KEYS_String; without it, an empty result only shows label8.
                if (args.QueryModel.IsKeyRecommendHasKeys)
                {
                    this.SetTabPage1View(NO_KEYS_String, true);
                    isExistKeys = true;
                }
                else
                {
                    this.Invoke(new MyDelegate((() =>
                    {
                        label8.Visible = true;
                    })));
                }
                // Later handlers then see an empty list rather than null.
                resultGv1 = new List<KRResultType>();
            }
            
        }

        /// <summary>
        /// 初始化按关键词推荐
        /// </summary>
        /// <param name="args"></param>
        private void InitSeedGV(MyKRQueryArgs args)
        {
            // Worker-thread counterpart of InitCustomGV for the seed page. It also reads the seed
            // box through Invoke, because that box belongs to the UI thread.
            MyAuthHeader aMyAuthHeader = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
            //根据词根
                MyKRQueryModel qmodel = args.QueryModel;
                // The device type always comes from the seed filter, overriding whatever the
                // caller put in the args.
                qmodel.DeviceType = this.SeedWordRecommendFilter.DeciceType;
                if (qmodel.IncludeKeywords != null && qmodel.IncludeKeywords.Count > 5)
                {
                    MyMessageDialog errmsg = new MyMessageDialog(AppErrors.System_Title_Warning, "包含关键词个数不能多于5个", DialogType.WARNING, MessageBoxButtons.OK);
                    errmsg.ShowDialog();
                    return;
                }
                if (qmodel.ExcludeKeywords != null && qmodel.ExcludeKeywords.Count > 5)
                {
                    MyMessageDialog errmsg = new MyMessageDialog(AppErrors.System_Title_Warning, "排除关键词个数不能多于5个", DialogType.WARNING, MessageBoxButtons.OK);
                    errmsg.ShowDialog();
                    return;
                }
                if (!this.IsHandleCreated)
                    return;
                string seedText = string.Empty;
                this.Invoke(new MyDelegate(() =>
                {
                    // Read on the UI thread; the value is used back on this worker thread after
                    // Invoke returns.
                    seedText = myTextBox_KeywordSeed.Text.Trim();
                }));
                // The placeholder counts as no seed words.
                if (seedText == toolText)
                    seedText = string.Empty;
                // Splits on ASCII and full-width commas and drops empty pieces, but does not trim
                // them: "a, b" gives "a" and " b".
                string[] keyWords = seedText.Split(new string[] { ",", "，" }, StringSplitOptions.RemoveEmptyEntries);
                List<string> keylistSource = new List<string>();
                keylistSource.AddRange(keyWords);
                // Six or more seeds reject the query. Zero seeds still go to the service.
                if (keylistSource.Count > 5)
                {
                    MyMessageDialog errmsg = new MyMessageDialog(AppErrors.System_Title_Warning, "种子关键词个数不能多于5个", DialogType.WARNING, MessageBoxButtons.OK);
                    errmsg.ShowDialog();
                    return;
                }
                IServiceKR service = new SeedWordsKR(aMyAuthHeader, qmodel, keylistSource);
                resultGv2 = service.GetKRWordsModel();
                
                if (resultGv2 != null && resultGv2.Count > 0)
                {
                    if (!this.IsHandleCreated)
                        return;
                    this.Invoke(new MyDelegate(() =>
                    {
                        mySeedWordDataGV.DataSource = resultGv2;
                        dataGridViewTextBoxColumn1.HeaderText = "关键词(" + resultGv2.Count + ")";
                        cb_SeedWord_SelectAll.Checked = false;
                        // Refills the seed combo with the seeds just queried. Selecting its "All"
                        // entry raises SelectedIndexChanged, whose handler rebinds the grid to
                        // resultGv2 and points list_sort at it.
                        InitCombox(keylistSource.ToArray());
                        SetDataGVRowState();
                        // Fewer than 10 results put the competition help icon label5 at x 541; 10
                        // or more put it at 532.
                        if (resultGv2.Count < 10)
                        {
                            label5.Location = new Point(541, 209);
                        }
                        else
                        {
                            label5.Location = new Point(532, 209);
                        }
                        label9.Visible = false;
                    }));
                }
                else
                {
                    if (!this.IsHandleCreated)
                        return;
                    this.Invoke(new MyDelegate(() =>
                    {
                        mySeedWordDataGV.DataSource = null;
                        dataGridViewTextBoxColumn1.HeaderText = "关键词";
                        cb_SeedWord_SelectAll.Checked = false;
                        label9.Visible = true;

                        InitCombox(null);
                    }));
                    // Both lists become empty rather than null, so select-all, download and
                    // sorting keep working on the seed page.
                    resultGv2 = new List<KRResultType>();
                    list_sort = new List<KRResultType>();

                }
               
        }

        /// <summary>
        /// 初始化查询关键词下拉框
        /// </summary>
        /// <param name="list"></param>
        private void InitCombox(string[] list)
        {
            // Called with null at load and after an empty seed query, and with the query's seeds
            // after a successful one.
            this.myComboBox_keywordSeeds.Items.Clear();
            if (list != null && list.Length > 0)
            {
                foreach (string item in list)
                {
                    this.myComboBox_keywordSeeds.Items.Add(new MyItem() { Value = item, Text = item });
                }
            }
            // "All" is inserted at index 0 after the seeds are added, so index 0 always means the
            // unfiltered list in the selection handler.
            this.myComboBox_keywordSeeds.Items.Insert(0, new MyItem() { Value = "All", Text = "查询关键词（全部）" });
            this.myComboBox_keywordSeeds.DisplayMember = "Text";
            this.myComboBox_keywordSeeds.ValueMember = "Value";
            this.myComboBox_keywordSeeds.SelectedIndex = 0;
            SetComboBoxLineHeight(myComboBox_keywordSeeds, 15);
        }

        /// <summary>
        /// 显示匹配类型
        /// </summary>
        private void InitMatchType()
        {
            comboBox_MathType.Items.Clear();
            comboBox_MathType.Items.Add(new MyItem() { Value = MatchType.Widely, Text = AppSetting.KeywordMatchTypeString1 });
            comboBox_MathType.Items.Add(new MyItem() { Value = MatchType.Exacet, Text = AppSetting.KeywordMatchTypeString0 });
            // Broad and exact match are always offered. Phrase (Group) match is added only for
            // accounts listed in MySmallAccount.DicSmallAccounts.
            if (MySmallAccount.DicSmallAccounts.ContainsKey(BUser.CurrentUser.AccountID) && comboBox_MathType.Items.Count < 3)
            {
                comboBox_MathType.Items.Add(new MyItem() { Value = MatchType.Group, Text = AppSetting.KeywordMatchTypeString2 });
            }
            this.comboBox_MathType.DisplayMember = "Text";
            this.comboBox_MathType.ValueMember = "Value";
            // Selecting index 0 raises the change handler, which sets _matchType to broad match.
            this.comboBox_MathType.SelectedIndex = 0;
            SetComboBoxLineHeight(comboBox_MathType, 18);
            myButton_Add.Height = 24;

        }
        #endregion

        /// <summary>
        /// 验证输入区的关键词, 去掉重复的关键词
        /// </summary>
        private bool ValidateLeftAreaKeyWords()
        {
            // Rebuilds list_Save from the text box lines. It returns true as soon as a line fails
            // MyTools.KeyWordValidate, leaving list_Save as it was. Otherwise it drops blank lines
            // and skips case-insensitive repeats after the first.
            leftAddedWord = string.Empty;
            List<KRResultType> newList = new List<KRResultType>();
            string[] words = textBox_keys.Lines;
            bool isSpecialChar = false;
            foreach (string word in words)
            {
                // The raw line keeps its brackets or quotes; only this trimmed copy is stored and
                // compared.
                string wordToSave = word.Trim(new char[] { '[', ']', '"', ' ' });
                if (MyTools.KeyWordValidate(wordToSave))
                {
                    isSpecialChar = true;
                    return isSpecialChar;
                }
                // Exact, case-sensitive lookup, so a word already in list_Save keeps its existing
                // object.
                KRResultType model = list_Save.Find(o => o.Word == wordToSave);
                
                // Case-insensitive check: "ABC" after "abc" is dropped.
                int count = newList.FindAll(o => o.Word.ToLower() == wordToSave.ToLower()).Count;
                if (count > 0)
                    continue;

                if (model != null && !newList.Contains(model))
                {
                    // For words already in list_Save, the match type is re-read from the raw line:
                    // a leading [ gives exact, a leading quote gives phrase (Group), anything else
                    // gives broad.
                    if (word.StartsWith("["))//完全
                    {
                        model.MatchType = MatchType.Exacet;
                    }
                    else if (word.StartsWith("\""))//短语
                    {
                        model.MatchType = MatchType.Group;
                    }
                    else
                        model.MatchType = MatchType.Widely;//广泛
                    newList.Add(model);
                    leftAddedWord += wordToSave + "\n";
                    continue;
                }

                if (wordToSave.Trim() != string.Empty && !newList.Exists(o => o.Word == wordToSave))
                {
                    // A word typed directly is stored lowercased and always as broad match,
                    // whatever brackets or quotes surround it.
                    KRResultType model1 = new KRResultType() { Word = wordToSave.ToLower(), MatchType = MatchType.Widely };

                    newList.Add(model1);
                    leftAddedWord += wordToSave + "\n";//记录成功添加数据
                }
            }
            // The whole list is replaced, so words deleted from the box also leave list_Save.
            list_Save = new List<KRResultType>(newList);
            return isSpecialChar;
        }

        /// <summary>
        /// Inverse of the parsing above. For a (exact), b (Group) and c (broad) it returns [a], b
        /// in double quotes, and c, one per line, with no trailing newline. Empty words are
        /// skipped.
        /// </summary>
        private string ConvertModel2String(List<KRResultType> list)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KRResultType item in list)
            {
                if (item.Word == string.Empty)
                    continue;
                switch (item.MatchType)
                {
                    case MatchType.Exacet:
                        sb.Append("[").Append(item.Word).Append("]").Append("\n");
                        break;
                    case MatchType.Group:
                        sb.Append("\"").Append(item.Word).Append("\"").Append("\n");
                        break;
                    default:
                        sb.Append(item.Word).Append("\n");
                        break;
                }
            }
            return sb.ToString().TrimEnd("\n".ToCharArray());
        }

        /// <summary>
        /// 改变表格关键词行显示
        /// </summary>
        private void SetDataGVRowState()
        {
            // Uses the raw text box lines, trimmed of brackets, quotes and spaces only in the
            // comparison, and applies the same list to both grids.
            string[] str = textBox_keys.Lines;
            List<string> listAddedWord = new List<string>(str);
            this.SetDataGridViewRowColor(myCustomWordDataGV, listAddedWord);
            this.SetDataGridViewRowColor(mySeedWordDataGV, listAddedWord);
        }

        private void SetDataGridViewRowColor(MyDataGirdView grid, List<string> listAddedWord)
        {
            if (grid == null || grid.Rows == null)
            {
                return;
            }
            // Column 1 holds the keyword in both grids. Matching is exact and case-sensitive.
            // Matched rows turn grey and get a ticked, read-only checkbox. Every other row is
            // reset to black, unticked and editable, which also clears ticks on rows not yet
            // added.
            foreach (DataGridViewRow row in grid.Rows)
            {
                var word = row.Cells[1].Value.ToString();
                if (listAddedWord.Exists(o => o.Trim(new char[] { '[', ']', '"', ' ' }) == word))
                {
                    row.Cells[1].Style = new DataGridViewCellStyle { Font = new Font("宋体", 9.0f, FontStyle.Regular), ForeColor = Color.Gray };
                    row.Cells[0].Value = true;
                    row.Cells[0].ReadOnly = true;
                }
                else
                {
                    row.Cells[1].Style = new DataGridViewCellStyle { Font = new Font("宋体", 9.0f, FontStyle.Regular), ForeColor = Color.Black };
                    row.Cells[0].Value = false;
                    row.Cells[0].ReadOnly = false;
                }
            }
        }
        #region 自定义批量关键词

        /// <summary>
        /// 点击时改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myTextBox_KeywordSeed_Enter(object sender, EventArgs e)
        {
            MyTextBox sen = sender as MyTextBox;
            // Clears the box on focus only when it still shows the placeholder exactly, so typed
            // text is never wiped.
            if (sen.Text == toolText)
            {
                sen.ForeColor = Color.Black;
                sen.Text = "";
            }
        }
        /// <summary>
        /// 离开时改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myTextBox_KeywordSeed_Leave(object sender, EventArgs e)
        {
            MyTextBox sen = sender as MyTextBox;
            // An empty or whitespace-only box gets the grey placeholder back, which InitSeedGV
            // then treats as no seeds.
            if (sen.Text.Trim() == "")
            {
                sen.ForeColor = Color.Gray;
                sen.Text = toolText;
            }
        }
        #endregion
        #region 按钮
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_save_Click(object sender, EventArgs e)
        {
            // Re-parses the box first so list_Save matches what is on screen. A special-character
            // failure stops the save and shows the red warning.
            if (ValidateLeftAreaKeyWords())
            {
                label1_Warning.Text = "关键词中存在特殊字符，请修改";
                return;
            }
            if (list_Save.Count == 0)
            {
                MyMessageDialog msg=new MyMessageDialog(AppErrors.System_Title_Warning, "您当前没有要保存的关键词，请选择", DialogType.WARNING, MessageBoxButtons.OK);
                msg.ShowDialog();
                return;
            }
            // RecommendSave receives list_Save. On OK it exposes the chosen account, plan and
            // group, plus the per-word settings used below.
            RecommendSave window = new RecommendSave(list_Save);
            if (DialogResult.OK == window.ShowDialog())
            {
                // Distinct uuids of the groups that receive keywords; the account tree refreshes
                // those nodes afterwards.
                List<string> groupuuids = new List<string>();
                ShowStateProgress ssp = new ShowStateProgress("正在保存...", () =>
                {
                    #region 小保存
                    if (window.KeywordsToSetPlanGroup != null && window.KeywordsToSetPlanGroup.Count > 0)
                    {
                        //关键词
                        List<MKeyWord> keylist = new List<MKeyWord>();
                        MPlan plan1 = new MPlan();
                        MGroup group1 = new MGroup();
                        foreach (var wm in window.KeywordsToSetPlanGroup)
                        {
                            // Plan and group are fetched only when the uuid differs from the
                            // previous entry, so a run of words for one group costs one lookup. A
                            // group that comes back after another group is fetched again, but
                            // added to groupuuids only once.
                            if (wm.Planuuid != plan1.Planuuid)
                            {
                                plan1 = BPlan.GetPlanByID(aDBKey, wm.Planuuid);
                            }
                            if (wm.Groupuuid != group1.Groupuuid)
                            {
                                group1 = BGroup.GetGroupByID(aDBKey, wm.Groupuuid);
                                if (!groupuuids.Contains(group1.Groupuuid))
                                {
                                    groupuuids.Add(group1.Groupuuid);
                                }
                            }
                            // Each keyword is a new local row marked for addition (Tag Add, CpcId
                            // 0), with backup fields equal to the current values and every change
                            // tag UnChanged. Cpc strips brackets and quotes but not spaces;
                            // RepeatTag is computed with spaces stripped as well.
                            MKeyWord word = new MKeyWord()
                            {
                                KeyWorduuid = BKeyWord.NewUUID(aDBKey),
                                CpcId = 0,
                                Planuuid = wm.Planuuid,
                                CpcPlanId = wm.PlanId,
                                Groupuuid = wm.Groupuuid,
                                GroupID = wm.GroupId,
                                UpdateTime = DateTime.Now,
                                Tag = OnlineType.Add,
                                CreateTime = DateTime.Now,
                                MatchType = wm.MatchType,
                                Pause = false,
                                Cpc = wm.Word.Trim(new char[] { '[', ']', '"' }),
                                IsGroupPrice = wm.IsGroupPrice,
                                Price = wm.Price,
                                MatchTypeBackup = wm.MatchType,
                                MatchTypeTag = ColumnState.UnChanged,
                                PauseBackup = false,
                                PauseTag = ColumnState.UnChanged,
                                PriceBackup = wm.Price,
                                PriceTag = ColumnState.UnChanged,
                                RepeatTag = KeywordValue.GetKeywordRepeatTag(wm.Groupuuid, wm.Word.Trim(new char[] { '"', ']', '[', ' ' })),
                            };
                            // A word already in the target group is still inserted, but with
                            // LocalState KeywordCpcRepeat instead of Succeed.
                            if (BKeyWord.IsHaveSameKeyInOneGroup(aDBKey, word.Cpc, word.Groupuuid))
                            {
                                word.LocalState = ErrorCode.KeywordCpcRepeat;
                            }
                            else
                            {
                                word.LocalState = ErrorCode.Succeed;
                            }

                            keylist.Add(word);
                            // keywordIndexList is shared, so each new uuid is put at its front
                            // under a lock on the list itself.
                            lock (BKeyWord.keywordIndexList)
                            {
                                BKeyWord.keywordIndexList.Insert(0, word.KeyWorduuid);
                            }
                        }
                        // All new keywords go in as one batch after the loop.
                        BKeyWord.Insert(aDBKey, keylist, null);
                        this.Invoke(new MyDelegate(() =>
                        {
                            // The keyword view's count is refreshed only if its grid handle
                            // exists.
                            if (MyApplication.C_KeyWord.myDGV_keywords.IsHandleCreated)
                                MyApplication.C_KeyWord.SetDisplayDataCount();
                        }));
                    }
                    #endregion
                },
                new ShowStateProgress.CallBackEvent(() =>
                {
                    // Runs after the save work: expands the tree to the chosen location, refreshes
                    // the touched group nodes, switches to the keyword tab and reloads it, then
                    // closes this dialog with OK.
                    MyApplication.C_Account.ExpandPlan(window.AccountUuid, window.PlanUuid, window.GroupUuid);
                    MyApplication.C_Account.NodesGroupUpdate(aDBKey, BUser.CurrentUser.Useruuid, groupuuids);
                    MyApplication.SetTabContent_Click(TabItem.Keyword);
                    MyApplication.C_KeyWord.Loading();
                    m_Warning.Message = "保存成功";
                    m_Warning.ShowDialog();
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }));
                ssp.ShowDialog();
            }
           
        }

        /// <summary>
        /// 自定义全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_CustomWord_SelectAll_Click(object sender, EventArgs e)
        {
            if (resultGv1 == null)
            {
                return;
            }
            // Ticks or unticks every item in resultGv1, including rows greyed because they are
            // already in the box, then repaints the grid.
            CheckBox cb = sender as CheckBox;
            if (cb.Checked)
            {
                foreach (KRResultType item in resultGv1)
                {
                    item.Checked = true;
                }
            }
            else
            {
                foreach (KRResultType item in resultGv1)
                {
                    item.Checked = false;
                }
            }
            myCustomWordDataGV.Refresh();
        }

        /// <summary>
        /// 种子关键词全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_SeedWord_SelectAll_Click(object sender, EventArgs e)
        {
            if (resultGv2 == null)
            {
                return;
            }
            // Same as the tailored select-all, over resultGv2.
            CheckBox cb = sender as CheckBox;
            if (cb.Checked)
            {
                foreach (KRResultType item in resultGv2)
                {
                    item.Checked = true;
                }
            }
            else
            {
                foreach (KRResultType item in resultGv2)
                {
                    item.Checked = false;
                }
            }
            mySeedWordDataGV.Refresh();
        }

        /// <summary>
        /// 自定义下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myButton_CustomWord_Download_Click(object sender, EventArgs e)
        {
            // At least one ticked item in resultGv1 is required.
            if ((resultGv1 == null) || resultGv1.FindAll(k => k.Checked).Count < 1)
            {
                MyMessageDialog msg = new MyMessageDialog(AppErrors.System_Title_Warning, "您当前未选择关键词，请选择", DialogType.WARNING, MessageBoxButtons.OK);
                msg.ShowDialog();
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Suggested name: account name, a fixed label, then today's date as yyyyMMdd.
            saveFileDialog.FileName = BAccount.CurrentAccount.AccountName + "_量身推荐关键词_" + DateTime.Now.ToString("yyyyMMdd");
            // Every '.' in the suggested name becomes a full-width '．', so the name itself
            // contains no extension separator.
            saveFileDialog.FileName = saveFileDialog.FileName.Replace(".", "．");
            saveFileDialog.Filter = "csv file(*.csv)|*.csv|A text file(*.txt)|*.txt";
            saveFileDialog.AddExtension = true;
            saveFileDialog.Title = "Save  file";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The path goes into a field because CustomExport takes no arguments and is run by
                // MyShowInfo.
                this.customExportPath = saveFileDialog.FileName; 
                MyShowInfo si = new MyShowInfo(this.CustomExport);
                si.ShowDialog(this);
                 // The completion notice is shown once MyShowInfo's dialog returns.
                 m_Warning.Message="导出完成";
                m_Warning.ShowDialog();
            }
        }
        /// <summary>
        /// 种子下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myButton_SeedWord_Download_Click(object sender, EventArgs e)
        {
            // Same flow as the tailored download, over resultGv2 and SeedExport.
            if ((resultGv2 == null) || resultGv2.FindAll(k => k.Checked).Count < 1)
            {
                MyMessageDialog msg = new MyMessageDialog(AppErrors.System_Title_Warning, "您当前未选择关键词，请选择", DialogType.WARNING, MessageBoxButtons.OK);
                msg.ShowDialog();
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = BAccount.CurrentAccount.AccountName + "_按关键词推荐关键词_" + DateTime.Now.ToString("yyyyMMdd");
            saveFileDialog.FileName = saveFileDialog.FileName.Replace(".", "．");
            saveFileDialog.Filter = "csv file(*.csv)|*.csv|A text file(*.txt)|*.txt";
            saveFileDialog.AddExtension = true;
            saveFileDialog.Title = "Save  file";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
               
                this.seedExportPath = saveFileDialog.FileName;
                MyShowInfo si = new MyShowInfo(this.SeedExport);
                si.ShowDialog(this);
                m_Warning.Message="导出完成";
                m_Warning.ShowDialog();
            }
        }
     
        /// <summary>
        /// 添加按钮事件
        /// </summary>
        private void myButton_Add_Click(object sender, EventArgs e)
        {
            List<KRResultType> resuls = new List<KRResultType>();
            resuls = GetSelectedKRWords();
            if (resuls.Count <= 0)
            {
                MyMessageDialog errmsg = new MyMessageDialog(AppErrors.System_Title_Warning, "您当前未选择关键词，请选择", DialogType.WARNING, MessageBoxButtons.OK);
                errmsg.ShowDialog();
                return;
            }
            foreach (KRResultType word in resuls)
            {
                // Words already in list_Save (exact match) keep their match type; new ones take
                // _matchType. These are the result lists' own item objects, so the match type is
                // set on them there too.
                if (!list_Save.Exists(o=>o.Word==word.Word))
                {
                    word.MatchType = _matchType;
                    list_Save.Add(word);
                }
            }
            // Over the limit, the message offers 1000 minus the box's current count. Example: 990
            // words in the box plus 20 new picks give 1010 entries, so the offer is 10. OK keeps
            // the first 1000 entries: the 990 existing words followed by the first 10 picks.
            if (list_Save.Count > maxWordCount)
            {
                int typeWord = maxWordCount - this.leftWordCount;
                MyMessageDialog errmsg = new MyMessageDialog(AppErrors.System_Title_Warning, "由于数量限制，本次只能添加" + typeWord + "个关键词", DialogType.WARNING, MessageBoxButtons.OKCancel);
                if (errmsg.ShowDialog() == DialogResult.OK)
                {
                    List<KRResultType> typeWordList = list_Save.GetRange(0, maxWordCount);
                    textBox_keys.Text = ConvertModel2String(typeWordList);
                    myButton_Add.Enabled = false;
                }
                else
                {
                    // Cancel unticks both select-all boxes and empties list_Save. The box text is
                    // left unchanged, and the next text change rebuilds list_Save from it.
                    cb_CustomWord_SelectAll.Checked = false;
                    cb_SeedWord_SelectAll.Checked = false;
                    list_Save = new List<KRResultType>();
                }
            }
            else
            {
                string tempStr = ConvertModel2String(list_Save);
                textBox_keys.Text = tempStr;
                // Exactly 1000 entries disable Add; fewer keep it enabled.
                if (list_Save.Count == maxWordCount)
                {
                    myButton_Add.Enabled = false;
                }
                else
                {
                    myButton_Add.Enabled = true;
                }
            }
            // Re-greys the grids against the box's new content.
            SetDataGVRowState();
        }

        private void comboBox_MathType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each item's Value holds a MatchType, as InitMatchType sets it up.
            if (this.comboBox_MathType.SelectedItem != null)
                this._matchType = (MatchType)(this.comboBox_MathType.SelectedItem as MyItem).Value;
        }

        #endregion

        #region KeywordOperation

        /// <summary>
        /// Returns the text the box should hold and sets count to the number to report in a
        /// truncation prompt, 0 when no prompt is needed. Both paths remove tabs and set the Add
        /// button's state.
        /// </summary>
        private string FormatLeftAreaWord(string[] words, string[] content, out int count)
        {
            string tempStr = string.Empty;
            // More than 1000 words: keeps the first 1000 entries of the trimmed split, each
            // followed by a newline, and reports 1000.
            if (this.leftWordCount > maxWordCount)
            {
                count = maxWordCount;
                List<string> newList = new List<string>(words);
                List<string> saveListRangeValue = newList.GetRange(0, count);
                saveListRangeValue.ForEach(delegate(string item) { tempStr += item.Trim('\t') + "\n"; });
                this.myButton_Add.Enabled = false;
            }
            else
            {
                int contentLength = content.Length;
                // More than 1000 lines but at most 1000 words: keeps the first 1000 lines and
                // overwrites the 1000th with a single space, restoring the padded layout. Anything
                // on that line is dropped.
                if (contentLength > maxWordCount)
                {
                    List<string> newList = new List<string>(content);
                    string[] saveListRange = newList.GetRange(0, maxWordCount).ToArray();
                    saveListRange[999] = " ";
                    tempStr = String.Join("\n", saveListRange);
                }
                else
                {
                    // Otherwise pads to the same shape as RichValue. Example: lines "a" and "b"
                    // give "a\nb\n" plus 998 newlines; removing the last newline and appending a
                    // space yields 1000 lines, the last being " ".
                    int difference = maxWordCount - content.Length;
                    foreach (string s in content)
                    {
                        tempStr += s.Trim() + "\n";
                    }
                    for (int i = 0; i < difference; i++)
                    {
                        tempStr += "\n";
                    }
                    tempStr = tempStr.Remove(tempStr.LastIndexOf('\n')) + " ";
                }
                count = 0;
                // Add is disabled at exactly 1000 words.
                if (this.leftWordCount == maxWordCount)
                {
                    this.myButton_Add.Enabled = false;
                }
                else
                {
                    this.myButton_Add.Enabled = true;
                }
            }
            return tempStr.Replace("\t", "");
        }
        #endregion

        private void textBox_keys_TextChanged(object sender, EventArgs e)
        {
            // words comes from the trimmed text, so leading and trailing blank lines are not
            // counted; content keeps every line, padding included.
            string[] words = this.textBox_keys.Text.Trim().Split(new char[] { '\n' }, StringSplitOptions.None);
            string[] content = textBox_keys.Lines;

            List<string> str = new List<string>(words);
            // Lines that are empty or a single space (the padding line) are not counted as words.
            this.leftWordCount = str.FindAll(o => o != "" && o != " ").Count;

            // Rebuilds list_Save on every edit. Its special-character result is not used here; the
            // warning for that comes from regWord below.
            ValidateLeftAreaKeyWords();
            if (this.leftWordCount == 0)
            {
                this.button_save.Enabled = false;
                cb_CustomWord_SelectAll.Checked = false;
                cb_SeedWord_SelectAll.Checked = false;
            }
            else
            {
                this.button_save.Enabled = true;
            }

            int count;//记录超出数量
            string strFormatLeftAreaWord = FormatLeftAreaWord(words, content, out count);
            this.selectionStart = textBox_keys.SelectionStart;
            // A positive count means more than 1000 words. If the user accepts, the text is
            // truncated; otherwise it stays as typed.
            if (count > 0)
            {
                MyMessageDialog errmsg = new MyMessageDialog(AppErrors.System_Title_Warning, "由于数量限制，本次只能添加" + count + "个关键词", DialogType.WARNING, MessageBoxButtons.OKCancel);
                if (errmsg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                { textBox_keys.Text = strFormatLeftAreaWord; }
            }
            else
            { this.textBox_keys.Text = strFormatLeftAreaWord; this.textBox_keys.SelectionStart = selectionStart; }
            // Recomputed from the box as finally shown, so after truncation the counter reads
            // 1000.
            count = new List<string>(this.textBox_keys.Lines).FindAll(o => o != "" && o != " ").Count;
            this.label_mess.Text = AppLanguage.MyKRKeyword_Add + "(" + count + "/" + maxWordCount.ToString() + ")";

            string thisLine = getLine();
            if (!string.IsNullOrEmpty(thisLine))//判断如果不是完整的关键词或者为空，不进行查重
            {
                // Wrapping both the partial line and the whole text in newlines makes the search
                // match whole lines only. With "abc" on the first two lines, "\nabc\n" is found at
                // index 0 and at index 4, so IndexOf and LastIndexOf differ and the duplicate
                // warning appears.
                string chkStr = "\n" + thisLine + "\n";
                string tempRichValue = "";
                tempRichValue = "\n" + this.textBox_keys.Text + "\n";
                if (tempRichValue.IndexOf(chkStr) != tempRichValue.LastIndexOf(chkStr))
                {
                    this.label1_Warning.Text = "列表中存在相同的值，请重新输入！";
                }
                else
                    this.label1_Warning.Text = "";
                // A special character replaces the duplicate message.
                if (regWord.IsMatch(thisLine))
                    this.label1_Warning.Text = "关键词中存在特殊字符，请修改";
            }
            else
                this.label1_Warning.Text = "";

            SetDataGVRowState();
             
        }


        private void textBox_keys_OnKeyPress(object sender, KeyPressEventArgs e)
        {
            RichTextBox sen = sender as RichTextBox;
            // The box is kept at exactly 1000 lines, so in its normal padded state Enter is
            // swallowed; new words go onto the existing blank lines instead of adding lines.
            if (e.KeyChar == '\r' && sen.Lines.Length == maxWordCount)
            {
                e.Handled = true;
            }

        }

        #region 自定义
        private void myCustomWordDataGV_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                DataGridViewRow row = this.myCustomWordDataGV.Rows[e.RowIndex];
                // EditedFormattedValue is the checkbox's pending new state. Unticking any row
                // clears select-all; ticking one sets it only when every item in resultGv1 reports
                // Checked.
                bool b = (bool)row.Cells[e.ColumnIndex].EditedFormattedValue;
                if (b)
                {
                    if (resultGv1 == null) return;
                    int a = resultGv1.FindAll(o => o.Checked).Count;
                    int b1 = resultGv1.Count;
                    if (a == b1)
                    {
                        cb_CustomWord_SelectAll.Checked = true;
                    }
                }
                else
                {
                    cb_CustomWord_SelectAll.Checked = false;
                }
            }
        }
        #endregion
        #region 种子
        private void mySeedWordDataGV_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                DataGridViewRow row = this.mySeedWordDataGV.Rows[e.RowIndex];
                // Same rule as the tailored grid, against resultGv2.
                bool b = (bool)row.Cells[e.ColumnIndex].EditedFormattedValue;
                if (b)
                {
                    if (resultGv2 == null) return;
                    int a = resultGv2.FindAll(o => o.Checked).Count;
                    int b1 = resultGv2.Count;
                    if (a == b1)
                    {
                        cb_SeedWord_SelectAll.Checked = true;
                    }
                }
                else
                {
                    cb_SeedWord_SelectAll.Checked = false;
                }
            }
        }
        #endregion
        private void CustemWordRecommendFilter_QueryEvent(object sender, MyKRQueryArgs args)
        {
            // Runs on the UI thread before the request: empties the grid, hides the no-result
            // label and shows the progress bar. The query itself then runs on the thread pool.
            this.Invoke(new MyDelegate(() =>
            {
                myCustomWordDataGV.DataSource = null;
                label8.Visible = false;
                showProcessBarCustom.Visible = true;
            }));
            ThreadPool.QueueUserWorkItem(CustomWordRecommend, args);
        }
        private void CustomWordRecommend(object obj)
        {
            MyKRQueryArgs args = (MyKRQueryArgs)obj;
            // How an empty result is shown depends on IsKeyRecommendHasKeys in the filter's args.
            InitCustomGV(args);
            // The progress bar is hidden only if the form still has a handle.
            if (!this.IsHandleCreated)
                return;
            this.Invoke(new MyDelegate(() =>
            {
                showProcessBarCustom.Visible = false;
            }));
        }

        private void SeedWordRecommendFilter_QueryEvent(object sender, MyKRQueryArgs args)
        {
            // Seed-page counterpart of the tailored query handler.
            this.Invoke(new MyDelegate(() =>
            {
                mySeedWordDataGV.DataSource = null;
                label9.Visible = false;
                showProcessBarSeed.Visible = true;
            }));
            ThreadPool.QueueUserWorkItem(SeedWordRecommend, args);
        }

        private void SeedWordRecommend(object obj)
        {
            MyKRQueryArgs args = (MyKRQueryArgs)obj;
            // InitSeedGV queries, binds and refreshes the seed combo; the progress bar is hidden
            // afterwards.
            InitSeedGV(args);
            if (!this.IsHandleCreated)
                return;
            this.Invoke(new MyDelegate(() =>
            {
                showProcessBarSeed.Visible = false;
            }));
        }

        //查询词选择框-查看种子词下推荐词
        private void myComboBox_keywordSeeds_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.myComboBox_keywordSeeds.SelectedIndex == 0)
            {
                // Index 0 is "All": the grid shows resultGv2 itself and list_sort becomes the same
                // list, so sorting reorders resultGv2.
                this.mySeedWordDataGV.DataSource = resultGv2;
                if (resultGv2 != null )
                {
                    list_sort = resultGv2;
                    dataGridViewTextBoxColumn1.HeaderText = "关键词(" + resultGv2.Count + ")";
                    label9.Visible = false;
                }
             

            }
            else
            {
                string seedWord = string.Empty;
                if (this.myComboBox_keywordSeeds.SelectedItem != null)
                    seedWord = (this.myComboBox_keywordSeeds.SelectedItem as MyItem).Text;
                // Other entries filter by exact SeedWord. list_sort gets the new filtered list, so
                // sorting it leaves resultGv2's order alone.
                List<KRResultType> list1 = resultGv2.FindAll(o => o.SeedWord == seedWord);
                list_sort = list1;
                this.mySeedWordDataGV.DataSource = list1;

                if (list1 != null && list1.Count > 0)
                {
                    dataGridViewTextBoxColumn1.HeaderText = "关键词(" + list1.Count + ")";
                    label9.Visible = false;
                }
                else
                {
                    dataGridViewTextBoxColumn1.HeaderText = "关键词";
                    label9.Visible = true;
                }
            }
            SetDataGVRowState();

        }
        private void myButton_Seed_Click(object sender, EventArgs e)
        {
            // Builds fresh args (all filter types, no region words) instead of taking the filter
            // control's settings; InitSeedGV fills in the device type.
            MyKRQueryArgs args = new MyKRQueryArgs();
            args.QueryModel = new MyKRQueryModel();
            args.QueryModel.KRFilterTypes = new List<KRFilterType>();
            args.QueryModel.KRFilterTypes.Add(KRFilterType.All);
            args.QueryModel.IsRegionWord = false;
            this.Invoke(new MyDelegate(() =>
            {
                mySeedWordDataGV.DataSource = null;
                label9.Visible = false;
                showProcessBarSeed.Visible = true;
            }));
            ThreadPool.QueueUserWorkItem(SeedWordRecommend, args);
        }

        #region tab
        private void myCustomWordDataGV_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Each header click flips the shared direction first. Known columns sort resultGv1 in
            // place with a Reverser on that property. The checkbox column ("Checked") has no case,
            // so clicking it only flips the direction. The grid is then rebound to the same list
            // and repainted.
            tempOrder = (tempOrder.Equals(KRWordLogic.ReverserInfo.Direction.ASC) ?
                KRWordLogic.ReverserInfo.Direction.DESC : KRWordLogic.ReverserInfo.Direction.ASC);
            KRWordLogic.Reverser<KRResultType> ReverserObj = null;
            switch (myCustomWordDataGV.Columns[e.ColumnIndex].DataPropertyName)
            {
                case "Word":
                    ReverserObj = new KRWordLogic.Reverser<KRResultType>(typeof(KRResultType), "Word", tempOrder);
                    resultGv1.Sort(ReverserObj);
                    break;
                case "CpcPlanName":
                    ReverserObj = new KRWordLogic.Reverser<KRResultType>(typeof(KRResultType), "CpcPlanName", tempOrder);
                    resultGv1.Sort(ReverserObj);
                    break;
                case "CpcGrpName":
                    ReverserObj = new KRWordLogic.Reverser<KRResultType>(typeof(KRResultType), "CpcGrpName", tempOrder);
                    resultGv1.Sort(ReverserObj);
                    break;
                case "BroadPV":
                    ReverserObj = new KRWordLogic.Reverser<KRResultType>(typeof(KRResultType), "BroadPV", tempOrder);
                    resultGv1.Sort(ReverserObj);
                    break;
                case "Competition":
                    ReverserObj = new KRWordLogic.Reverser<KRResultType>(typeof(KRResultType), "Competition", tempOrder);
                    resultGv1.Sort(ReverserObj);
                    break;
            }
            this.myCustomWordDataGV.DataSource = resultGv1;
            this.myCustomWordDataGV.Refresh();
        }

        private void mySeedWordDataGV_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorts list_sort, which is resultGv2 itself under "All". The seed-word column has no
            // case here.
            tempOrder = (tempOrder.Equals(KRWordLogic.ReverserInfo.Direction.ASC) ?
                KRWordLogic.ReverserInfo.Direction.DESC : KRWordLogic.ReverserInfo.Direction.ASC);
            KRWordLogic.Reverser<KRResultType> ReverserObj = null;
            switch (mySeedWordDataGV.Columns[e.ColumnIndex].DataPropertyName)
            {
                case "Word":
                    ReverserObj = new KRWordLogic.Reverser<KRResultType>(typeof(KRResultType), "Word", tempOrder);
                    list_sort.Sort(ReverserObj);
                    break;
                
                case "BroadPV":
                    ReverserObj = new KRWordLogic.Reverser<KRResultType>(typeof(KRResultType), "BroadPV", tempOrder);
                    list_sort.Sort(ReverserObj);
                    break;
                case "Competition":
                    ReverserObj = new KRWordLogic.Reverser<KRResultType>(typeof(KRResultType), "Competition", tempOrder);
                    list_sort.Sort(ReverserObj);
                    break;
            }
            this.mySeedWordDataGV.DataSource = list_sort;
            this.mySeedWordDataGV.Refresh();
        }

       

        #endregion

        #region 格式化
        private void myCustomWordDataGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null cells keep the grid's default display.
            if (e.Value == null)
            {
                return;
            }
            switch (myCustomWordDataGV.Columns[e.ColumnIndex].DataPropertyName)
            {
                case "BroadPV":
                case "Competition":
                    // BroadPV and Competition hold levels 1 to 3, shown as low, medium and high in
                    // Chinese; other numbers show unchanged. The cast expects the bound value to
                    // be an int.
                    switch ((int)e.Value)
                    {
                        case 1:
                            e.Value = "低";
                            break;
                        case 2:
                            e.Value = "中";
                            break;
                        case 3:
                            e.Value = "高";
                            break;
                    }
                    break;
            }
        }
        private void mySeedWordDataGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null)
            {
                return;
            }
            switch (mySeedWordDataGV.Columns[e.ColumnIndex].DataPropertyName)
            {
                case "BroadPV":
                case "Competition":
                    // Same level mapping as the tailored grid.
                    switch ((int)e.Value)
                    {
                        case 1:
                            e.Value = "低";
                            break;
                        case 2:
                            e.Value = "中";
                            break;
                        case 3:
                            e.Value = "高";
                            break;
                    }
                    break;
            }
        }
        #endregion


        #region tabcontrol

        /// <summary>
        /// tabcontrol控件按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_Click(object sender, EventArgs e)
        {
            // Resets both buttons to Normal, then marks the clicked one Selected. The page is
            // chosen by matching the button's Name.
            restroeTab();
            TabControlButton btn = sender as TabControlButton;
            btn.State = TabControlButtonState.Selected;

            if (btn.Name == "tabControl_Custom")
            {
                tabControl1.SelectedTab = tabPage1;
            }
            else if (btn.Name == "tabControl_SeedWord")
            {
                tabControl1.SelectedTab = tabPage2;
            }
        }
        /// <summary>
        /// tabcontrol控件按钮颜色还原
        /// </summary>
        private void restroeTab()
        {
            if (this.tabControl_Custom.State == TabControlButtonState.Selected)
            {
                this.tabControl_Custom.State = TabControlButtonState.Normal;
            }
            if (this.tabControl_SeedWord.State == TabControlButtonState.Selected)
            {
                this.tabControl_SeedWord.State = TabControlButtonState.Normal;
            }
        }
        #endregion

        //重绘DataGridView边框
        private void myCustomWordDataGV_Paint(object sender, PaintEventArgs e)
        {
            // Width-1 and Height-1 keep the 1-pixel border's right and bottom edges inside the
            // control; the colour matches the grid lines.
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(161, 190, 206)), 0, 0, myCustomWordDataGV.Width - 1, myCustomWordDataGV.Height - 1);
        }
        //重绘DataGridView边框
        private void mySeedWordDataGV_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(161, 190, 206)), 0, 0, mySeedWordDataGV.Width - 1, mySeedWordDataGV.Height - 1);
        }



        //重绘面板边框
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(161, 190, 206)), 0, 0, panel2.Width - 1, panel2.Height - 1);
        }

        //快捷键
        private void textBox_keys_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects all text; the sender is cast to TextBox.
            if (e.Control && e.KeyCode == Keys.A) // Ctrl+A
            {
                TextBox textBox = sender as TextBox;
                textBox.SelectAll();
            }
        }
    }
}
