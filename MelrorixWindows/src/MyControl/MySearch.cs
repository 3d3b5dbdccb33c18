/*
 * Provides the search bar above the material lists: an account picker on the left, a breadcrumb
 * for the current plan and group in the middle, and a filter combo box, text box, precise-match
 * check box and search button on the right. Sqlwhere and ShadowSqlwhere read the text, the precise
 * flag and the selected combo value back and build a SELECT that returns the uuids of matching
 * plans, groups, keywords, ideas or extra ideas, scoped to BPlan.CurrentPlan and
 * BGroup.CurrentGroup. Input changes are reported through OnSearchIndexChanged and
 * AfterSearchTextChanged, and several handlers also call MyApplication.Loading to reload. While
 * the text box is empty it shows a gray italic prompt, and every query builder skips the text
 * filter while that prompt is showing. Account switches update BAccount.CurrentAccount, the
 * account tree and the main form's menu state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using RENNOTIA.Bll;
using Melrorix.MyControl;
using SearchConType = RENNOTIA.Model.MelrorixEnum.SearchConType;
using SearchRepeat = RENNOTIA.Model.MelrorixEnum.SearchRepeat;

namespace Melrorix.Windows.MyControl
{
    public partial class MySearch : UserControl
    {
        /// <summary>
        /// Signature of filter-change notifications; args.Num carries the selected combo value.
        /// Every raise in this control passes a single true for needRefresh.
        /// </summary>
        public delegate void SelectIndexChange(object sender, MyCommonArgs args, params bool[] needRefresh);

        /// <summary>
        /// Backing delegate for OnSearchIndexChanged; it stays null until someone subscribes, and
        /// each raise site checks it first.
        /// </summary>
        private SelectIndexChange sn;
        /// <summary>
        /// Backing delegate for AfterSearchTextChanged, raised from textBox_search_TextChanged.
        /// </summary>
        private EventHandler so;
        private ShowStateProgress iShowStateProgress;
        /// <summary>
        /// One-shot flag: while true, the next SelectedIndexChanged of the combo box raises nothing
        /// and clears the flag.
        /// </summary>
        private bool isOnlyResetText = false;

        public event SelectIndexChange OnSearchIndexChanged
        {
            // Subscriptions are changed under a lock on this control, so concurrent add and remove
            // calls cannot lose a handler.
            add { lock (this) { sn += value; } }
            remove { lock (this) { sn -= value; } }
        }

        public event EventHandler AfterSearchTextChanged
        {
            add { lock (this) { so += value; } }
            remove { lock (this) { so -= value; } }
        }

        public string FormType { get; set; }

        /// <summary>
        /// Exposes the designer's account button so callers can read or change its label and
        /// selected account.
        /// </summary>
        public AccountSelectButton AccountButton
        {
            get { return this.accountSelectButton1; }
        }

        /// <summary>
        /// Set this to true just before changing the combo selection from code (for example through
        /// SetSelectedSearchComboBoxIndex or ResetComboxCondition) to change it without notifying
        /// subscribers. If the index does not actually change, no event fires, the flag stays true,
        /// and it swallows the next real change instead.
        /// </summary>
        public bool IsOnlyResetText
        {
            get { return isOnlyResetText; }
            set { isOnlyResetText = value; }
        }

        /// <summary>
        /// Gives the text box the gray italic prompt look. The designer already puts the prompt
        /// text in the box, so the constructor calls this to style it before the first TextChanged.
        /// </summary>
        private void InitSearchText()
        {
            textBox_search.Font = new Font("宋体", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            textBox_search.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Assigning Text fires textBox_search_TextChanged, which restyles the box and raises
        /// AfterSearchTextChanged with the new text, or with an empty string if the text is blank
        /// or equals the prompt.
        /// </summary>
        public void InitSearchText(string text)
        {
            textBox_search.Text = text;
        }

        /// <summary>
        /// If the value differs from the current state, this fires MyCheckBox_CheckedChanged, which
        /// reloads and notifies subscribers.
        /// </summary>
        public void InitCheckBox(bool isPreciseSearch)
        {
            this.checkBox1.Checked = isPreciseSearch;
        }

        /// <summary>
        /// Placeholder text. It is compared by value in the text handlers and in every query
        /// builder, so it must match the text the designer puts in the box.
        /// </summary>
        private string prompt = "请输入搜索内容";
        /// <summary>
        /// True while label_search shows the clear icon, meaning the box holds real search text;
        /// label_search_Click only clears when this is true.
        /// </summary>
        private bool IsSearchClear = true;
        /// <summary>
        /// Value of the last non-header filter item that was selected. It starts at 21, the value
        /// of the first item added in the constructor, and is used to undo a click on the header
        /// item 27.
        /// </summary>
        private int LastComboxSelectedValue = 21;

        /// <summary>
        /// Items must be added after InitializeComponent creates the combo box. The order of the
        /// Add calls sets the index each item gets, and ResetComboxCondition relies on index 0
        /// being the first item.
        /// </summary>
        public MySearch()
        {
            InitializeComponent();
            LanguageUpdate();
            //init comboBox_condition

            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 21,
                Text = " 全部物料"
            });
            // Texts with one leading space are top-level entries and texts with three are indented
            // children of the entry above them; GetComboxText and the combo handler trim that
            // indentation off.
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 22,
                Text = " 未发布的本地更改"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 221,
                Text = "   本地新增"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 222,
                Text = "   本地修改"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 223,
                Text = "   本地删除"
            });
            // Value 27 is a header row for the status children below it.
            // comboBox_Condition_SelectedIndexChanged does not let it stay selected.
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 27,
                Text = " 状态"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 271,
                Text = "   正常"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 272,
                Text = "   暂停"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 273,
                Text = "   审核中"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 275,
                Text = "   审核未通过"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 276,
                Text = "   搜索无效"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 277,
                Text = "   计算机搜索无效"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 278,
                Text = "   移动搜索无效"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 23,
                Text = " 有错误的物料"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 24,
                Text = " 重复的关键词"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 25,
                Text = " 不包含通配符的创意"
            });
            comboBox_Condition.Items.Add(new MyItem()
            {
                Value = 28,
                Text = " 关键词或创意为空的推广组"
            });

            // Runs SelectedIndexChanged, but sn is still null during construction, so the only
            // effect is setting LastComboxSelectedValue. If no item matches, the selection is
            // cleared to -1.
            SetCommboBoxSelected(SearchConType.NotFilter);
            InitSearchText();
            // Subscribed in code, not in the designer, so it is wired only when the control is
            // built through this constructor.
            accountSelectButton1.ShowAccountAll += new System.EventHandler(accountSelectButton1_ShowAccountAll);
            // Calls MyApplication.C_MainForm, so the main form must already be set when this
            // control is constructed.
            SetAccountInfo(BAccount.CurrentAccount);
        }

        /// <summary>
        /// Acts like a click on the account level of the breadcrumb, but only when an account is
        /// loaded, because aButAccount_Click reloads views for the current account.
        /// </summary>
        private void accountSelectButton1_ShowAccountAll(object sender, EventArgs e)
        {
            if (BAccount.CurrentAccount != null)
            {
                aButAccount_Click(sender, e);
            }
        }

        /// <summary>
        /// The label shows the company name and falls back to the account name when the company is
        /// null or empty. The main form's menus are then switched to the account or no-account
        /// state to match.
        /// </summary>
        public void SetAccountInfo(MAccount account)
        {
            if (account != null)
            {
                if (!string.IsNullOrEmpty(account.Company))
                {
                    AccountButton.LabelAccountText = account.Company;
                }
                else
                {
                    AccountButton.LabelAccountText = account.AccountName;
                }
                MyApplication.C_MainForm.AccountNoEmptyMenuState();
            }
            else
            {
                AccountButton.LabelAccountText = "";
                MyApplication.C_MainForm.AccountEmptyMenuState();
            }
        }

        /// <summary>
        /// Stores the picked user globally before SwitchAccount reads BUser.CurrentUser to decide
        /// what to load.
        /// </summary>
        private void accountSelectButton1_AccountSelectedChanged(object sender, AccountSelectChangedEventArgs e)
        {
            BUser.CurrentUser = e.SelectedUser;
            SwitchAccount();
        }

        /// <summary>
        /// 切换账户
        /// </summary>
        public void SwitchAccount()
        {
            // Returns early when the picked user's account is already the button's current
            // account, which avoids reloading the tree and views for a repeated selection.
            if (BUser.CurrentUser != null && accountSelectButton1.CurAccountId == BUser.CurrentUser.AccountID)
            {
                return;
            }
            MUser user = BUser.CurrentUser;
            // The breadcrumb belongs to the old account's plan and group, so it is cleared before
            // any new data is loaded.
            ClearNavigate();
            if (user != null)
            {
                // The database key is the account ID as text, with the Melrorix database type;
                // GetAccountByAccountId uses it to find the account's data.
                DBKey key = new DBKey()
                {
                    Key = user.AccountID.ToString(),
                    Type = DBType.Melrorix
                };
                BAccount.CurrentAccount = BAccount.GetAccountByAccountId(key, user.AccountID);
                // Recorded on the button so the early-return check above recognises this account
                // next time.
                accountSelectButton1.CurAccountId = user.AccountID;
                // Order matters: the account tree and the views reload only after
                // BAccount.CurrentAccount points at the new account, and the filter controls are
                // cleared after that.
                MyApplication.C_Account.NodesAccountLoading();
                MyApplication.Loading();
                MyApplication.ClearFilterUi(); //清除筛选控件
            }
            else
            {
                // With no user, the account is cleared and CurAccountId reset to 0, so a later
                // selection of any real account passes the early-return check.
                BAccount.CurrentAccount = null;
                accountSelectButton1.CurAccountId = 0;
            }

            // Runs on both branches, so the label and menu state always follow
            // BAccount.CurrentAccount, including when it became null.
            SetAccountInfo(BAccount.CurrentAccount);
        }

        public void LanguageUpdate()
        {
        }

        public void SearchInitialize(EMAdvanceSearchType type)
        {
        }

        /// <summary>
        /// Returns a full SELECT of uuids for the given material type, built from the current plan
        /// and group, the search text, the precise flag and the selected filter. Any other type
        /// gets an empty string. The key is used only for keywords, where the repeat lookup needs
        /// it.
        /// </summary>
        public string Sqlwhere(EMAdvanceSearchType type, DBKey key)
        {
            switch (type)
            {
                case EMAdvanceSearchType.Plan:
                    return getPlanWheres();
                case EMAdvanceSearchType.Group:
                    return getGroupWheres();
                case EMAdvanceSearchType.Keyword:
                    return getKeywordWheres(key);
                case EMAdvanceSearchType.Idea:
                    return getIdeaWheres();
                case EMAdvanceSearchType.Extraidea:
                    return getExtraideaWheres();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Shadow variant: only ideas and extra ideas have one, and they reuse the same builders as
        /// Sqlwhere; every other type returns an empty string.
        /// </summary>
        public string ShadowSqlwhere(EMAdvanceSearchType type, DBKey key)
        {
            switch (type)
            {
                case EMAdvanceSearchType.Idea:
                    return getIdeaWheres();
                case EMAdvanceSearchType.Extraidea:
                    return getExtraideaWheres();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds the plan query. Plans are scoped only by the current plan, not by group.
        /// </summary>
        private string getPlanWheres()
        {
            // The "where 1=1" start lets every later condition begin with " and ", whether or not
            // an earlier one was added.
            StringBuilder sbwhere = new StringBuilder("select Planuuid from [plan] where 1=1 ");
            if (BPlan.CurrentPlan != null)
            {
                sbwhere.Append(" and Planuuid='" + BPlan.CurrentPlan.Planuuid + "' ");
            }
            string search = textBox_search.Text.Trim();
            // Text that is empty after trimming, or equal to the prompt, adds no name condition,
            // so the query keeps only the scope and filter conditions.
            if (!string.IsNullOrEmpty(search) && search != prompt)
            {
                sbwhere.Append(" and CpcPlanName ");
                // Precise search compares with = and doubles single quotes, so ab'c becomes
                // ='ab''c'. Fuzzy search wraps the text from MyTools.SqlFilter in like '%...%'.
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' ");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%' ");
                }
            }
            // Needs an item selected in the combo box, because SelectedItem is cast to MyItem and
            // read; the value is then converted to the filter enum.
            SearchConType tag = (SearchConType)MyConvert.ToInt(((MyItem)comboBox_Condition.SelectedItem).Value);
            switch (tag)
            {
                // Any filter value not listed here, such as the all-materials item or a status the
                // plan table does not support, adds no condition.
                case SearchConType.NotReleaseLocalChange:
                    sbwhere.Append(" and Tag not in (");
                    // Unpublished local changes are rows whose Tag is neither Default nor None,
                    // giving for example " and Tag not in (x,y) " with the two enum values.
                    sbwhere.Append((int)MelrorixEnum.OnlineType.Default + ",");
                    sbwhere.Append((int)MelrorixEnum.OnlineType.None + ") ");
                    break;
                case SearchConType.Add:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Add);
                    break;
                case SearchConType.Alter:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Update);
                    break;
                case SearchConType.Delete:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Delete);
                    break;
                case SearchConType.ErrorMaterials:
                    sbwhere.Append(" and LocalState <>" + (int)MelrorixEnum.ErrorCode.Succeed);
                    break;
                // Normal requires the plan-normal status and also leaves out rows added locally,
                // since those have no online status yet.
                case SearchConType.Normal:     //正常
                    sbwhere.Append(" and Tag <>" + (int)MelrorixEnum.OnlineType.Add);
                    sbwhere.Append(" and Status=" + (int)MelrorixEnum.StatusAll.PlanNormal);
                    break;
                case SearchConType.Pause: //暂停
                    // Convert.ToInt16(true) is 1, so this becomes " and Pause=1".
                    sbwhere.Append(" and Pause=" + Convert.ToInt16(true));
                    break;
            }
            return sbwhere.ToString();
        }

        /// <summary>
        /// Same steps as getPlanWheres, but scoped by both current plan and group and matched on
        /// GroupName, with one extra filter for groups missing keywords or ideas.
        /// </summary>
        private string getGroupWheres()
        {
            StringBuilder sbwhere = new StringBuilder("select Groupuuid from [group] where 1=1 ");
            if (BPlan.CurrentPlan != null)
            {
                sbwhere.Append(" and Planuuid='" + BPlan.CurrentPlan.Planuuid + "' ");
            }
            if (BGroup.CurrentGroup != null)
            {
                sbwhere.Append(" and Groupuuid='" + BGroup.CurrentGroup.Groupuuid + "' ");
            }
            string search = textBox_search.Text.Trim();
            if (!string.IsNullOrEmpty(search) && search != prompt)
            {
                sbwhere.Append(" and GroupName ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' ");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%' ");
                }
            }
            SearchConType tag = (SearchConType)MyConvert.ToInt(((MyItem)comboBox_Condition.SelectedItem).Value);
            switch (tag)
            {
                case SearchConType.NotReleaseLocalChange:
                    sbwhere.Append(" and Tag not in (");
                    sbwhere.Append((int)MelrorixEnum.OnlineType.Default + ",");
                    sbwhere.Append((int)MelrorixEnum.OnlineType.None + ") ");
                    break;
                case SearchConType.Add:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Add);
                    break;
                case SearchConType.Alter:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Update);
                    break;
                case SearchConType.Delete:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Delete);
                    break;
                case SearchConType.ErrorMaterials:
                    sbwhere.Append(" and LocalState <>" + (int)MelrorixEnum.ErrorCode.Succeed);
                    break;
                case SearchConType.Normal:     //正常
                    sbwhere.Append(" and Tag <>" + (int)MelrorixEnum.OnlineType.Add);
                    sbwhere.Append(" and Status=" + (int)MelrorixEnum.StatusAll.GroupNormal);
                    break;
                case SearchConType.Pause: //暂停
                    sbwhere.Append(" and Pause=" + Convert.ToInt16(true));
                    break;
                case SearchConType.KeyWordOrIdeaIsNull:
                    // INTERSECT gives groups that have at least one idea and at least one keyword;
                    // excluding them keeps groups that lack either kind.
                    sbwhere.Append(" and Groupuuid not in (select [Idea].Groupuuid from [Idea] INTERSECT select [Keyword].Groupuuid from [Keyword])");
                    break;
            }
            return sbwhere.ToString();
        }

        
        /// <summary>
        /// Keyword queries keep the FROM part and the WHERE part in separate builders, because the
        /// repeat filter adds joins to the FROM part after the WHERE part has already started. The
        /// two are joined only at the end.
        /// </summary>
        private string getKeywordWheres(DBKey key)
        {
            StringBuilder sbwhere_join = new StringBuilder("select Keyworduuid from keyword k");
            StringBuilder sbwhere = new StringBuilder(" where 1=1 ");
            if (BPlan.CurrentPlan != null)
            {
                sbwhere.Append(" and k.Planuuid='" + BPlan.CurrentPlan.Planuuid + "' ");
            }
            if (BGroup.CurrentGroup != null)
            {
                sbwhere.Append(" and k.Groupuuid='" + BGroup.CurrentGroup.Groupuuid + "' ");
            }
            string search = textBox_search.Text.Trim();
            if (!string.IsNullOrEmpty(search) && search != prompt)
            {
                // The three OR-ed column tests sit inside one pair of parentheses so they stay a
                // single condition within the AND chain; a keyword matches if its text, PC URL or
                // mobile URL matches.
                sbwhere.Append(" and (k.cpc ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' ");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%' ");
                }
                sbwhere.Append("or k.VisitUrl ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' ");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%' ");
                }
                sbwhere.Append("or k.MobileVisitUrl ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' ");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%' ");
                }
                sbwhere.Append(")");
            }
            SearchConType tag = (SearchConType)MyConvert.ToInt(((MyItem)comboBox_Condition.SelectedItem).Value);
            switch (tag)
            {
                case SearchConType.NotReleaseLocalChange:
                    sbwhere.Append(" and k.Tag not in (");
                    sbwhere.Append((int)MelrorixEnum.OnlineType.Default + ",");
                    sbwhere.Append((int)MelrorixEnum.OnlineType.None + ") ");
                    break;
                case SearchConType.Add:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Add);
                    break;
                case SearchConType.Alter:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Update);
                    break;
                case SearchConType.Delete:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Delete);
                    break;
                case SearchConType.ErrorMaterials:
                    sbwhere.Append(" and k.LocalState <>" + (int)MelrorixEnum.ErrorCode.Succeed);
                    break;
                case SearchConType.RepeatkeyWord:  //重复的关键词
                    // Joins plan and group so their Tag and Pause columns can be checked for each
                    // keyword. The table aliases p and g are only available in this case.
                    sbwhere_join.Append(" inner join [plan] p on k.planuuid=p.planuuid inner join [group] g on g.groupuuid=k.groupuuid ");
                    //单计划删除
                    if (MyApplication.SearchModel.Delete)
                    {
                        sbwhere.Append(" and p.Tag<>" + (int)MelrorixEnum.OnlineType.Delete);
                        sbwhere.Append(" and g.Tag<>" + (int)MelrorixEnum.OnlineType.Delete);
                    }
                    //单计划暂停
                    if (MyApplication.SearchModel.Pause)
                    {
                        sbwhere.Append(" and k.Pause<>" + MyTools.MyToInt32(true));
                        sbwhere.Append(" and p.Pause<>" + MyTools.MyToInt32(true));
                        sbwhere.Append(" and g.Pause<>" + MyTools.MyToInt32(true));
                    }
                    List<string> keywordUuids = new List<string>();
                    // The repeat scope decides whether keywords count as repeated across the whole
                    // account, within a plan or within a group, with the account scope as the
                    // fallback. The Matching setting is passed on to each lookup.
                    switch (MyApplication.SearchModel.Repeat)
                    {
                        case SearchRepeat.Account:
                        default:
                            keywordUuids = BKeyWord.GetAccountRepeateKeywords(key, MyApplication.SearchModel.Matching);
                            break;
                        case SearchRepeat.Plan:
                            keywordUuids = BKeyWord.GetPlanRepeateKeywords(key, MyApplication.SearchModel.Matching);
                            break;
                        case SearchRepeat.Group:
                            keywordUuids = BKeyWord.GetGroupRepeateKeywords(key, MyApplication.SearchModel.Matching);
                            break;
                    }
                    // Builds an IN list from the uuids, for example {"a","b"} becomes in
                    // ('a','b'); with no repeat (null or an empty list) it is in (''), which
                    // matches no keyword.
                    sbwhere.Append(" and k.keyworduuid in ('" + string.Join("','", (keywordUuids ?? new List<string>()).ToArray()) + "')");
                    // The repeat lookup runs only when this filter is selected, so other filters
                    // do not pay for it.
                    break;
                case SearchConType.Normal:    //正常
                    sbwhere.Append(" and Tag <>" + (int)MelrorixEnum.OnlineType.Add);
                    sbwhere.Append(" and Status=" + (int)MelrorixEnum.StatusAll.KeywordNormal);
                    break;
                case SearchConType.Pause: //暂停
                    sbwhere.Append(" and Pause=" + Convert.ToInt16(true));
                    break;
                // The status filters below match one keyword status and leave out locally added
                // rows, which have no status from online yet.
                case SearchConType.Checking:     //审核中
                    sbwhere.Append(" and Status=" + (int)MelrorixEnum.StatusAll.KeywordAuditting);
                    sbwhere.Append(" and Tag <>" + (int)MelrorixEnum.OnlineType.Add);
                    break;
                case SearchConType.Failed:   //审核未通过
                    sbwhere.Append(" and Status=" + (int)MelrorixEnum.StatusAll.KeywordAuditFailed);
                    sbwhere.Append(" and Tag <>" + (int)MelrorixEnum.OnlineType.Add);
                    break;
                case SearchConType.SearchInvalid:     //搜索无效
                    sbwhere.Append(" and Status=" + (int)MelrorixEnum.StatusAll.KeywordSearchFailed);
                    sbwhere.Append(" and Tag<>" + (int)MelrorixEnum.OnlineType.Add);
                    break;
                case SearchConType.MobileSearchInvalid:     //移动搜索无效
                    sbwhere.Append(" and Status=" + (int)MelrorixEnum.StatusAll.KeywordMobileSearchFailed);
                    sbwhere.Append(" and Tag<>" + (int)MelrorixEnum.OnlineType.Add);
                    break;
                case SearchConType.PcSearchInvalid:     //计算机搜索无效
                    sbwhere.Append(" and Status=" + (int)MelrorixEnum.StatusAll.KeywordPCSearchFailed);
                    sbwhere.Append(" and Tag<>" + (int)MelrorixEnum.OnlineType.Add);
                    break;
            }

            // Joins appear before the where clause, for example "select Keyworduuid from keyword k
            // inner join ... where 1=1 and ...".
            return sbwhere_join.Append(sbwhere.ToString()).ToString();
        }

        /// <summary>
        /// Builds the idea query, scoped by the current plan and group; a match on any of seven
        /// text and URL columns counts.
        /// </summary>
        private string getIdeaWheres()
        {
            StringBuilder sbwhere = new StringBuilder("select Ideauuid from idea where 1=1 ");
            if (BPlan.CurrentPlan != null)
            {
                sbwhere.Append(" and Planuuid='" + BPlan.CurrentPlan.Planuuid + "' ");
            }
            if (BGroup.CurrentGroup != null)
            {
                sbwhere.Append(" and Groupuuid='" + BGroup.CurrentGroup.Groupuuid + "' ");
            }
            string search = textBox_search.Text.Trim();
            if (!string.IsNullOrEmpty(search) && search != prompt)
            {
                // All seven column tests are grouped in one pair of parentheses so the ORs do not
                // escape the AND chain.
                sbwhere.Append(" and (Title ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' ");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%' ");
                }
                sbwhere.Append(" or Description1 ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' ");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%' ");
                }
                sbwhere.Append(" or Description2 ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' ");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%' ");
                }
                sbwhere.Append(" or VisitUrl ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' ");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%' ");
                }
                sbwhere.Append(" or MobileVisitUrl ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' ");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%' ");
                }
                sbwhere.Append(" or ShowUrl ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' ");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%' ");
                }
                sbwhere.Append(" or MobileShowUrl ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' ");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%' ");
                }
                sbwhere.Append(")");
            }
            SearchConType tag = (SearchConType)MyConvert.ToInt(((MyItem)comboBox_Condition.SelectedItem).Value);
            switch (tag)
            {
                case SearchConType.NotReleaseLocalChange:
                    sbwhere.Append(" and Tag not in (");
                    sbwhere.Append((int)MelrorixEnum.OnlineType.Default + ",");
                    sbwhere.Append((int)MelrorixEnum.OnlineType.None + ") ");
                    break;
                case SearchConType.Add:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Add);
                    break;
                case SearchConType.Alter:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Update);
                    break;
                case SearchConType.Delete:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Delete);
                    break;
                case SearchConType.ErrorMaterials:
                    sbwhere.Append(" and LocalState <>" + (int)MelrorixEnum.ErrorCode.Succeed);
                    break;
                // like '%{%}%' matches any text with a '{' followed later by a '}'; ideas are kept
                // only if none of title, Description1 or Description2 contains such a pair.
                case SearchConType.NotContainRepeatIdea:     //不包含通配符的创意
                    sbwhere.Append(" and title not like '%{%}%' ");
                    sbwhere.Append(" and Description1 not like '%{%}%' ");
                    sbwhere.Append(" and Description2 not like '%{%}%' ");
                    break;
                case SearchConType.Normal:     //正常
                    sbwhere.Append(" and Tag <>" + (int)MelrorixEnum.OnlineType.Add);
                    sbwhere.Append(" and Status=" + (int)MelrorixEnum.StatusAll.IdeaNormal);
                    break;
                case SearchConType.Pause: //暂停
                    sbwhere.Append(" and Pause=" + Convert.ToInt16(true));
                    break;
                case SearchConType.Checking:     //审核中
                    // An idea counts as being audited if either its own status or its shadow
                    // status is auditing, so ideas whose shadow copy is under review also show.
                    sbwhere.Append(" and (Status=" + (int)MelrorixEnum.StatusAll.IdeaAuditting + " or ShadowStatus=" + (int)MelrorixEnum.StatusAll.IdeaAuditting + ")");
                    sbwhere.Append(" and Tag <>" + (int)MelrorixEnum.OnlineType.Add);
                    break;
                case SearchConType.Failed:    //审核未通过
                    sbwhere.Append(" and (Status=" + (int)MelrorixEnum.StatusAll.IdeaAuditFailed + " or ShadowStatus=" + (int)MelrorixEnum.StatusAll.IdeaAuditFailed + ")");
                    sbwhere.Append(" and Tag <>" + (int)MelrorixEnum.OnlineType.Add);
                    break;
            }
            return sbwhere.ToString();
        }

        /// <summary>
        /// Builds the extra-idea query. Search text is matched through subqueries on the subchain
        /// name, the subchain url and the picture url; distinct keeps one row per extra idea.
        /// </summary>
        private string getExtraideaWheres()
        {
            StringBuilder sbwhere = new StringBuilder("SELECT distinct ei.Extraideauuid FROM [Extraidea] ei where 1=1 ");
            if (BPlan.CurrentPlan != null)
            {
                sbwhere.Append(" and ei.Planuuid='" + BPlan.CurrentPlan.Planuuid + "' ");
            }
            if (BGroup.CurrentGroup != null)
            {
                sbwhere.Append(" and ei.Groupuuid='" + BGroup.CurrentGroup.Groupuuid + "' ");
            }
            string search = textBox_search.Text.Trim();
            if (!string.IsNullOrEmpty(search) && search != prompt)
            {
                // Each subquery closes its own parenthesis in both the precise and fuzzy branches,
                // and the final ")" closes the group of three OR-ed tests.
                sbwhere.Append(" and (ei.Extraideauuid in (SELECT DISTINCT Extraideauuid FROM ExtraideaSubchain where name ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' )");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%') ");
                }
                sbwhere.Append(" or ei.Extraideauuid in (SELECT DISTINCT Extraideauuid FROM ExtraideaSubchain where url ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' )");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%') ");
                }
                sbwhere.Append(" or ei.Extraideauuid in (SELECT DISTINCT Extraideauuid FROM ExtraideaPic where picurl ");
                if (checkBox1.Checked)
                {
                    sbwhere.Append("='" + search.Replace("'", "''") + "' )");
                }
                else
                {
                    sbwhere.Append(" like '%" + MyTools.SqlFilter(search) + "%') ");
                }
                sbwhere.Append(")");
            }
            SearchConType tag = (SearchConType)MyConvert.ToInt(((MyItem)comboBox_Condition.SelectedItem).Value);
            switch (tag)
            {
                case SearchConType.NotReleaseLocalChange:
                    sbwhere.Append(" and ei.Tag not in (");
                    sbwhere.Append((int)MelrorixEnum.OnlineType.Default + ",");
                    sbwhere.Append((int)MelrorixEnum.OnlineType.None + ") ");
                    break;
                case SearchConType.Add:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Add);
                    break;
                case SearchConType.Alter:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Update);
                    break;
                case SearchConType.Delete:
                    sbwhere.Append(" and Tag =" + (int)MelrorixEnum.OnlineType.Delete);
                    break;
                case SearchConType.ErrorMaterials:
                    sbwhere.Append(" and ei.LocalState <>" + (int)MelrorixEnum.ErrorCode.Succeed);
                    break;
                case SearchConType.Checking:     //审核中
                    // An extra idea counts as auditing if any of the picture, subchain, shadow
                    // picture or shadow subchain status is auditing; the failed filter uses the
                    // same four columns.
                    sbwhere.Append(" and (PicStatus=" + (int)MelrorixEnum.StatusAll.ExtraideaPicAuditting + " or SubchainStatus=" + (int)MelrorixEnum.StatusAll.ExtraideaSubchainAuditting + " or ShadowPicStatus=" + (int)MelrorixEnum.StatusAll.ExtraideaPicAuditting + " or ShadowSubchainStatus=" + (int)MelrorixEnum.StatusAll.ExtraideaSubchainAuditting + ")");
                    sbwhere.Append(" and Tag <>" + (int)MelrorixEnum.OnlineType.Add);
                    break;
                case SearchConType.Failed:    //审核未通过
                    sbwhere.Append(" and (PicStatus=" + (int)MelrorixEnum.StatusAll.ExtraideaPicAuditFailed + " or SubchainStatus=" + (int)MelrorixEnum.StatusAll.ExtraideaSubchainAuditFailed + " or ShadowPicStatus=" + (int)MelrorixEnum.StatusAll.ExtraideaPicAuditFailed + " or ShadowSubchainStatus=" + (int)MelrorixEnum.StatusAll.ExtraideaSubchainAuditFailed + ")");
                    sbwhere.Append(" and Tag <>" + (int)MelrorixEnum.OnlineType.Add);
                    break;
                case SearchConType.Normal:     //正常
                    sbwhere.Append(" and Tag <>" + (int)MelrorixEnum.OnlineType.Add);
                    // Normal needs both the picture status and the subchain status to be normal.
                    sbwhere.Append(" and PicStatus=" + (int)MelrorixEnum.StatusAll.ExtraideaPicNormal);
                    sbwhere.Append(" and SubchainStatus=" + (int)MelrorixEnum.StatusAll.ExtraideaSubchainNormal);
                    break;
                case SearchConType.Pause: //暂停
                    sbwhere.Append(" and Pause=" + Convert.ToInt16(true));
                    break;
            }
            return sbwhere.ToString();
        }

        /// <summary>
        /// Rebuilds the breadcrumb by passing SelectChangeMethod to
        /// MyControlDelegate.MyDelegateEvent with this control; the plan-click handler calls it
        /// after changing the selection.
        /// </summary>
        public void SetSelectChange()
        {
            MyControlDelegate.MyDelegateEvent(this, new MyControlDelegate.DisplayHandler(delegate()
            {
                SelectChangeMethod();
            }));
        }

        /// <summary>
        /// Removes every breadcrumb button and separator through MyControlDelegate.Control_Clear.
        /// </summary>
        public void ClearNavigate()
        {
            MyControlDelegate.Control_Clear(panel_select);
        }

        /// <summary>
        /// Clears the breadcrumb, then adds a button and a "&gt;" separator for the current group
        /// and for the current plan, each only when that level is set. The group pieces are added
        /// before the plan pieces; since every piece docks left, swapping these blocks changes
        /// their left-to-right order.
        /// </summary>
        private void SelectChangeMethod()
        {
            MyControlDelegate.Control_Clear(panel_select);
            if (BGroup.CurrentGroup != null)
            {
                Button aButGroup = new Button();
                // ButtonSet adds the button to the panel at once, so the text, handler and font
                // set below are applied to a control that is already shown.
                ButtonSet(aButGroup);
                aButGroup.Text = BGroup.CurrentGroup.GroupName;
                aButGroup.Click += new EventHandler(aButGroup_Click);
                aButGroup.ForeColor = Color.Black;
                aButGroup.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                // Replaces the font ButtonSet set; the group button is shown without the
                // character-set argument that ButtonSet passes.
                aButGroup.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
                aButGroup.AutoSize = true;
                Label aLabGroup = new Label();
                LabelSet(aLabGroup);
            }
            if (BPlan.CurrentPlan != null)
            {
                Button aButPlan = new Button();
                ButtonSet(aButPlan);
                aButPlan.Text = BPlan.CurrentPlan.CpcPlanName;
                aButPlan.Click += new EventHandler(aButPlan_Click);
                aButPlan.ForeColor = Color.Black;
                aButPlan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                aButPlan.AutoSize = true;
                Label aLabPlan = new Label();
                LabelSet(aLabPlan);
                // The plan button is shown as an underlined link with a hand cursor only when a
                // group is also selected; clicking it then goes back up to plan level.
                if (BGroup.CurrentGroup != null)
                {
                    aButPlan.Cursor = Cursors.Hand;
                    aButPlan.Font = new Font("Arial", 12F, FontStyle.Underline, GraphicsUnit.Pixel, ((byte)(134)));
                }
            }
        }

        /// <summary>
        /// Drops the group and every item selection under it, reloads, and reselects the node in
        /// the account tree. The plan is then expanded using BAccount.CurrentAccount, which must be
        /// set whenever a plan is. Finally the breadcrumb is rebuilt without the group.
        /// </summary>
        private void aButPlan_Click(object sender, EventArgs e)
        {
            BGroup.CurrentGroup = null;
            MyApplication.KeyWord = null;
            MyApplication.Idea = null;
            MyApplication.Extraidea = null;
            MyApplication.Loading();
            MyApplication.C_Account.SelectNode();
            if (BPlan.CurrentPlan != null)
            {
                MyApplication.C_Account.ExpandPlan(BAccount.CurrentAccount.Accountuuid, BPlan.CurrentPlan.Planuuid, "");
            }
            SetSelectChange();
        }

        /// <summary>
        /// Goes up to account level: clears plan, group and item selections, reloads, and tells the
        /// main form the account node is selected, then rebuilds the now empty breadcrumb.
        /// </summary>
        private void aButAccount_Click(object sender, EventArgs e)
        {
            BPlan.CurrentPlan = null;
            BGroup.CurrentGroup = null;
            MyApplication.KeyWord = null;
            MyApplication.Idea = null;
            MyApplication.Extraidea = null;
            MyApplication.Loading();
            MyApplication.C_Account.SelectNode();
            MyApplication.C_MainForm.C_Account_OnSelectNode(MyTreeNode.MelrorixType.DAccount);
            SetSelectChange();
        }

        /// <summary>
        /// Keeps plan and group and only clears the keyword, idea and extra-idea selections before
        /// reloading, so the breadcrumb stays as it is.
        /// </summary>
        private void aButGroup_Click(object sender, EventArgs e)
        {
            MyApplication.KeyWord = null;
            MyApplication.Idea = null;
            MyApplication.Extraidea = null;
            MyApplication.Loading();
        }

        /// <summary>
        /// Styles a breadcrumb button as a borderless flat link and adds it to panel_select.
        /// Callers set its text and click handler afterwards.
        /// </summary>
        public void ButtonSet(Button but)
        {
            but.FlatAppearance.BorderSize = 0;
            but.FlatAppearance.MouseOverBackColor = SystemColors.GradientActiveCaption;
            but.FlatStyle = FlatStyle.Flat;
            but.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            but.ForeColor = SystemColors.HotTrack;
            but.Dock = DockStyle.Left;
            but.AutoSize = true;
            but.TextImageRelation = TextImageRelation.ImageBeforeText;
            MyControlDelegate.Control_Add(panel_select, but);
        }

        /// <summary>
        /// Makes a fixed 10 by 36 "&gt;" separator and adds it to panel_select. ForeColor is
        /// assigned twice and the later Color.Black is the one that remains.
        /// </summary>
        public void LabelSet(Label lab)
        {
            lab.ForeColor = SystemColors.GradientActiveCaption;
            lab.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            lab.Dock = DockStyle.Left;
            lab.AutoSize = false;
            lab.Size = new Size(10, 36);
            lab.ForeColor = Color.Black;
            lab.Text = ">";
            lab.TextAlign = ContentAlignment.MiddleCenter;
            MyControlDelegate.Control_Add(panel_select, lab);
        }

        /// <summary>
        /// Reacts to a new filter choice by raising OnSearchIndexChanged with the item value in Num
        /// and its trimmed text in Str, unless isOnlyResetText asks for a silent change.
        /// </summary>
        private void comboBox_Condition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isOnlyResetText)
            {
                MyCommonArgs args = new MyCommonArgs();
                int value = (int)((MyItem)comboBox_Condition.Items[comboBox_Condition.SelectedIndex]).Value;
                args.Num = value;
                // 27 is the status header. Selecting it puts back the last real selection; that
                // assignment fires this handler again with the old value, which raises the event,
                // and the header call returns without raising anything itself.
                if (value == 27)
                {
                    for (int i = 0; i < comboBox_Condition.Items.Count; i++)
                    {
                        // LastComboxSelectedValue is only set from values that went through this
                        // handler or from the initial 21, so a matching item is normally found
                        // here.
                        if (LastComboxSelectedValue == (int)((MyItem)comboBox_Condition.Items[i]).Value)
                        {
                            comboBox_Condition.SelectedIndex = i;
                            return;
                        }
                    }
                }
                if (this.sn != null)
                {
                    args.Str = ((MyItem)comboBox_Condition.Items[comboBox_Condition.SelectedIndex]).Text.Trim();
                    sn(sender, args, true);
                }
                // Updated even when nobody is subscribed, so the header undo works from the
                // constructor onwards.
                LastComboxSelectedValue = value;
            }
            else
            {
                // The suppressed change is consumed here, so only one change is skipped for each
                // time the flag is set.
                isOnlyResetText = false;
            }
        }

        /// <summary>
        /// Selects the first item whose Value equals the enum's integer value. If a different item
        /// becomes selected, SelectedIndexChanged fires and may notify subscribers.
        /// </summary>
        public void SetCommboBoxSelected(SearchConType aSearchConType)
        {
            bool IsSelectNull = true;

            foreach (object item in comboBox_Condition.Items)
            {
                MyItem tmpitem = (MyItem)item;
                if (tmpitem.Value.Equals((int)aSearchConType))
                {
                    comboBox_Condition.SelectedItem = item;
                    IsSelectNull = false;
                    break;
                }
            }

            if (IsSelectNull)
            {
                // An index of -1 clears the selection. The query builders and several handlers
                // read the selected item and need one to exist.
                comboBox_Condition.SelectedIndex = -1;
            }
        }



        /// <summary>
        /// On focus, the prompt is removed so the user starts typing into an empty box; the
        /// TextChanged this causes keeps the gray italic look.
        /// </summary>
        private void textBox_search_Enter(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBox_search.Text.Trim()))
            {
                return;
            }
            else if (textBox_search.Text == prompt)
            {
                textBox_search.Text = "";
            }
        }

        /// <summary>
        /// Return in the box only reloads through MyApplication.Loading; it does not raise
        /// OnSearchIndexChanged the way the search button does.
        /// </summary>
        private void textBox_search_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                MyApplication.Loading();
            }
        }

        /// <summary>
        /// Real text (non-blank and not the prompt) shows the clear icon in black upright type;
        /// anything else shows the search icon in gray italics. Subscribers get the untrimmed text,
        /// or an empty string for a blank box or the prompt.
        /// </summary>
        private void textBox_search_TextChanged(object sender, EventArgs e)
        {
            MyCommonArgs args = new MyCommonArgs();
            string search = string.Empty;
            if (!string.IsNullOrEmpty(textBox_search.Text.Trim()) && textBox_search.Text.Trim() != prompt)
            {
                this.label_search.Image = Melrorix.Windows.Properties.Resources.search_del;
                IsSearchClear = true;
                textBox_search.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
                textBox_search.ForeColor = Color.Black;
                search = textBox_search.Text;
            }
            else
            {
                this.label_search.Image = Melrorix.Windows.Properties.Resources.icon_search;
                IsSearchClear = false;
                textBox_search.Font = new Font("宋体", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
                textBox_search.ForeColor = Color.Gray;
            }
            if (so != null)
            {
                args.Str = search;
                so(sender, args);
            }
        }

        /// <summary>
        /// Puts the prompt back only when the box is exactly empty; text made only of spaces is
        /// kept. Setting the prompt fires TextChanged, which styles it gray and italic.
        /// </summary>
        private void textBox_search_Leave(object sender, EventArgs e)
        {
            if (textBox_search.Text == "")
            {
                textBox_search.Text = prompt;
            }
        }

        private void textBox_search_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Reloads only when the trimmed text is non-empty, and the prompt counts as non-empty
        /// here. Subscribers are then notified with the selected filter value in Num; Str is left
        /// unset.
        /// </summary>
        private void button_search_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.textBox_search.Text.Trim()))
            {
                MyApplication.Loading();
            }
            MyCommonArgs args = new MyCommonArgs();
            if (this.sn != null)
            {
                // Needs a selected item; an index of -1 would fail in the Items indexer.
                args.Num = (int)(SearchConType)((MyItem)comboBox_Condition.Items[comboBox_Condition.SelectedIndex]).Value;
                sn(sender, args, true);
            }
        }

        /// <summary>
        /// Acts only while the clear icon is shown. Setting the text to empty fires TextChanged,
        /// which also resets the icon and flag, and subscribers get an empty string before the
        /// reload runs.
        /// </summary>
        private void label_search_Click(object sender, EventArgs e)
        {
            if (IsSearchClear)
            {
                this.label_search.Image = Melrorix.Windows.Properties.Resources.icon_search;
                IsSearchClear = false;
                textBox_search.Text = string.Empty;
                MyApplication.Loading();
            }
        }

        /// <summary>
        /// Changing precise search reloads first and then notifies subscribers with the current
        /// filter value, as the search button does.
        /// </summary>
        private void MyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            MyApplication.Loading();
            MyCommonArgs args = new MyCommonArgs();
            if (this.sn != null)
            {
                args.Num = (int)(SearchConType)((MyItem)comboBox_Condition.Items[comboBox_Condition.SelectedIndex]).Value;
                sn(sender, args, true);
            }
        }

        /// <summary>
        /// 获取当前选中的关键词筛选条件
        /// </summary>
        public int GetSelectedSearchComboBoxIndex()
        {
            return comboBox_Condition.SelectedIndex;
        }

        /// <summary>
        /// 根据索引设置当前选中的关键词筛选条件
        /// </summary>
        public void SetSelectedSearchComboBoxIndex(int index)
        {
            // Changing the index from code fires SelectedIndexChanged; set IsOnlyResetText first
            // if subscribers should not be notified.
            comboBox_Condition.SelectedIndex = index;
        }

        /// <summary>
        /// 重置搜索文本框
        /// </summary>
        public void ResetSearchText(Object sender, EventArgs e)
        {
            textBox_search.Text = "";
        }

        /// <summary>
        /// 重置筛选选择框
        /// </summary>
        public void ResetComboxCondition()
        {
            // Index 0 is the first item added in the constructor, value 21. The change fires
            // SelectedIndexChanged unless it was already selected.
            comboBox_Condition.SelectedIndex = 0;

        }

        public string GetComboxText()
        {
            // Trim removes the leading spaces used to indent child items, so callers get the bare
            // item text; an item must be selected.
            return ((MyItem)comboBox_Condition.Items[comboBox_Condition.SelectedIndex]).Text.ToString().Trim();
        }
    }
}
