/*
 * Checks a batch of keyword rows against the keywords already stored for their groups, on a
 * background worker so the dialog stays responsive. Load builds the database key and starts the
 * worker. DoWork fetches every involved group's keywords in one call, then sorts each row into an
 * accepted list or an error list, reporting progress every 500 rows. When the worker finishes, the
 * dialog closes with OK, and the caller reads the three public lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RENNOTIA.Model;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using Melrorix.Language;

namespace Melrorix.Windows
{
    public partial class MyKeyWordDeletesChecking : Melrorix.MyControl.MyDialogForm
    {
        private List<ModelKeywordChecking> _keyWords;
        /// <summary>
        /// Rows that were not duplicates within this batch; ContainKeyWord appends to it as a side
        /// effect.
        /// </summary>
        private List<ModelKeywordChecking> _keyWords_List;
        /// <summary>
        /// Rows rejected with an ErrorReason, either CpcNotExists or whatever modelMatch set.
        /// </summary>
        private List<ModelKeywordChecking> _error_List;
        /// <summary>
        /// The stored MKeyWord records matched by accepted rows, in row order.
        /// </summary>
        private List<MKeyWord> _keyWordslist;
        private MAccount _account;
        /// <summary>
        /// Set in Load before the worker starts; DoWork depends on it already holding the account
        /// key.
        /// </summary>
        private DBKey _dbkey;
        public List<ModelKeywordChecking> KeyWords_List { get { return _keyWords_List; } }
        public List<ModelKeywordChecking> Error_List { get { return _error_List; } }
        public List<MKeyWord> KeyWordsList { get { return _keyWordslist; } }
        int iMaxnum;
        /// <summary>
        /// Format string with {0} = rows processed and {1} = total, built by LanguageUpdate.
        /// </summary>
        private string iCheckingMessage = String.Empty;
        public MyKeyWordDeletesChecking(List<ModelKeywordChecking> keyWords)
        {
            InitializeComponent();
            LanguageUpdate();
            _keyWords = keyWords;
            progressBar_jindu.Maximum = keyWords.Count;
            progressBar_jindu.Value = 0;
            iMaxnum = keyWords != null ? keyWords.Count : 0;
            label_checking_message.Text = string.Format(iCheckingMessage, 0, iMaxnum);
            _keyWords_List = new List<ModelKeywordChecking>();
            _error_List = new List<ModelKeywordChecking>();
            _keyWordslist = new List<MKeyWord>();
        }

        //语言包变化，界面随之变化
        private void LanguageUpdate()
        {
            this.HeaderText = AppLanguage.MyGroupAddsChecking_Title;
            // Appends the counter suffix, e.g. "...(500/1200)".
            iCheckingMessage = AppLanguage.MyGroupAddsChecking_Label_Message + "({0}/{1})";
            label_checking_message.Text = string.Format(iCheckingMessage, 0, 0);
        }

        private void MyGroupAddsChecking_Load(object sender, EventArgs e)
        {
            // Scopes the keyword query to the current account's database.
            _dbkey = new DBKey()
            {
                Type = DBType.Melrorix,
                Key = BAccount.CurrentAccount.AccountID.ToString()
            };
            if (BUser.CurrentUser != null)
            {
                _account = BAccount.GetAccountByAccountId(_dbkey, BUser.CurrentUser.AccountID);
            }

            // Guards against starting the worker twice if Load fires again while a run is in
            // progress.
            if (!backgroundWorker.IsBusy)
            {
                backgroundWorker.RunWorkerAsync();
            }
        }

        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int i = 0;
            // Collects the distinct groups of non-empty rows so the stored keywords are fetched in
            // a single batch query, not once per row.
            var groupUuidSet = new HashSet<string>();
            foreach (var item in _keyWords)
            {
                if (!string.IsNullOrEmpty(item.Keyword))
                {
                    if (!groupUuidSet.Contains(item.GroupUuid))
                    {
                        groupUuidSet.Add(item.GroupUuid);
                    }
                }
            }
            var keywordsDic = BKeyWord.GetKeywordsByGroupId(_dbkey, new List<string>(groupUuidSet).ToArray());
            foreach (var item in _keyWords)
            {
                //从数据中获取每组下面的关键词
                if (!string.IsNullOrEmpty(item.Keyword))
                {
                    List<MKeyWord> keywords = null;
                    // A group with no entry gets an empty list, so its rows fall through to
                    // CpcNotExists.
                    if (!keywordsDic.ContainsKey(item.GroupUuid) || !keywordsDic.TryGetValue(item.GroupUuid, out keywords))
                    {
                        keywords = new List<MKeyWord>();
                    }
                    // Only the input is upper-cased, so stored Cpc values match only when they are
                    // themselves upper case.
                    var key = keywords.Find(k => k.Cpc == item.Keyword.ToUpper());
                    if (key == null)
                    {
                        item.ErrorReason = ModelKeywordChecking.Error.CpcNotExists;
                        this._error_List.Add(item);
                    }
                    else
                    {
                        if (modelMatch(item))
                        {
                            _keyWordslist.Add(key);
                        }
                        else
                        {
                            _error_List.Add(item);
                        }
                    }
                }
                // Rows with an empty Keyword are counted here but sorted into neither list; with
                // 1200 rows, progress is reported at 500 and 1000 only.
                i++;
                if (i % 500 == 0)
                {
                    backgroundWorker.ReportProgress(i, string.Empty);
                }
            }
        }

        private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                // Runs on the UI thread; ProgressPercentage carries the row count, not a
                // percentage, which fits because Maximum equals the row count.
                label_checking_message.Text = string.Format(iCheckingMessage, e.ProgressPercentage, iMaxnum);
                label_checking_message.Refresh();
                progressBar_jindu.Value = e.ProgressPercentage;
                if (e.ProgressPercentage == 1)
                {
                    this.Refresh();
                }
            }
            catch
            {
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Closes with OK whatever was rejected; callers inspect Error_List to find failures.
            this.DialogResult = DialogResult.OK;
            MyTools.FormClose(this);
        }

        /// <summary>
        /// 判断新增的Model是否有错误
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private bool modelMatch(ModelKeywordChecking model)
        {
            // The row's IsTrue result depends on the ErrorReason set here.
            if (string.IsNullOrEmpty(model.Keyword))
            {
                model.ErrorReason = ModelKeywordChecking.Error.CpcIsNull;
            }
            else if (ContainKeyWord(model))
            {
                model.ErrorReason = ModelKeywordChecking.Error.CpcExists;
            }
            return model.IsTrue;
        }

        private bool ContainKeyWord(ModelKeywordChecking model)
        {
            bool isContain = false;
            // Linear scan matching on plan, group and keyword case-insensitively. For rows (A, G,
            // "abc") then (A, G, "ABC"), the first is stored and the second reports a duplicate.
            foreach (var item in _keyWords_List)
            {
                if (item.PlanName == model.PlanName &&
                    item.GroupName == model.GroupName &&
                    item.Keyword.ToUpper() == model.Keyword.ToUpper())
                {
                    isContain = true;
                    break;
                }
            }
            if (!isContain)
            {
                // Only the first occurrence is recorded, so later repeats are the ones flagged
                // CpcExists.
                _keyWords_List.Add(model);
            }
            return isContain;

        }
    }
}
