/*
 * Pushes one local account's edited settings to the Melrorix account service, and on success marks
 * the local record as synced. Update converts the model to the API type and clears a placeholder
 * exclude-IP list. It then sends the account with an auth header built from the current user's
 * login details. A failure response triggers one retry with a fresh auth header before OnFailed is
 * raised, while an exception is reported at once. After success the changed-column backups and
 * tags are reset and the account is saved through BAccount, under a database key built from the
 * current user's account ID.
 */
using System;
using RENNOTIA.Model;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.Common;
using RENNOTIA.Bll;
using RENNOTIA.Log;
using OnlineType = RENNOTIA.Model.MelrorixEnum.OnlineType;
using ColumnState = RENNOTIA.Model.MelrorixEnum.ColumnState;

namespace Melrorix.Windows
{
    class AccountUploader :IUploader
    {
        DBKey aDbKey;
        MAccount _account;
        ServiceAccount _accountService;
        /// <summary>
        /// Counts failed responses for this instance and decides whether Update retries or reports;
        /// it is reset to 0 only after a successful update.
        /// </summary>
        int failCount;
        MyAuthHeader _authHeader;
        MyResHeader _resHeader;
        public event EventHandler<UploadFailedArgs> OnFailed;
        public AccountUploader(MAccount account, Boolean isFirst)
        {
            _account = account;
            _authHeader = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
            _accountService = new ServiceAccount();
            failCount = 0;
            aDbKey = new DBKey
            {
                Type = DBType.Melrorix,
                Key = BUser.CurrentUser.AccountID.ToString()
            };

        }
        public void Add()
        {

        }

        public void Update()
        {
            //同步账户信息
            //复制为第三方的账户信息
            RENNOTIA.API.Melrorix.AccountService.AccountInfoType accountApi = MyModelConvert.ModelAccountToCpcAccountType(_account);
           UploadFailedArgs failArgs = new UploadFailedArgs();
            try
            {
                if (accountApi != null)
                {
                    // A single exclude-IP entry that is empty or the literal text [""] is sent as
                    // null instead, so the service does not receive one blank address.
                    if (accountApi.excludeIps != null && accountApi.excludeIps.Length == 1)
                    {
                        if (string.IsNullOrEmpty(accountApi.excludeIps[0])|| accountApi.excludeIps[0].Equals("[\"\"]"))
                        {
                            accountApi.excludeIps = null;
                        }
                    }
                }
                MyLog.APIMelrorix.Print.Info("更新账户信息：开始更新");
                _resHeader = _accountService.UpdateAccount(_authHeader, ref accountApi);
                MyLog.APIMelrorix.Print.Info("更新账户信息：完成更新");
            }
            catch (Exception e)
            {
                // Exceptions skip the retry logic. When conversion produced an object, one failure
                // is reported with the message for code 31, and the method returns without
                // touching the local record.
                MyLog.APIMelrorix.Print.Error("更新账户信息异常", e);
                if (accountApi != null)
                {
                    failArgs.ItemType = "账户";
                    failArgs.ItemName = _account.AccountName;
                    failArgs.FailCount = 1;
                    failArgs.ErrMessage = MyClass.MyExceptionErrorCode.GetErrorMessage(31);
                    if (OnFailed != null) OnFailed(this, failArgs);
                    accountApi = null;
                }
                return;
            }

            // A failure is when conversion gave nothing or the response lists failures. With a
            // subscriber, the first failure (failCount 0 to 1) rebuilds the auth header and calls
            // Update again, and a second failure (1 to 2) reports the first listed failure's code.
            // Without a subscriber there is no retry.
            if (accountApi == null || _resHeader.failures != null)
            {
                failCount++;
                if (OnFailed != null)
                {
                    if (_resHeader != null && _resHeader.failures != null)
                    {
                        if (failCount >= 2)
                        {
                            failArgs.ErrMessage = MyClass.MyExceptionErrorCode.GetErrorMessage(_resHeader.failures[0].code);
                        }
                        else
                        {
                            _authHeader = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
                            Update();
                            return;
                        }
                    }
                    MyLog.APIMelrorix.Print.Error("更新账户信息失败:" + MyJson.SerializeObject(_resHeader.failures));
                    MyLog.APIMelrorix.Print.Debug("更新账户信息失败。AuthHeader:" + MyJson.SerializeObject(_authHeader) + ";ResHeader:" + MyJson.SerializeObject(_resHeader));
                    failArgs.ItemType = "账户";
                    failArgs.ItemName = _account.AccountName;
                    failArgs.FailCount = 1;
                    OnFailed(this, failArgs);
                }
                return;
            }
            //更改修改状态
            _account.Tag = OnlineType.Default;
            // Together with the Default tag just set, this marks the account as in step with the
            // server and clears the failure count, so a later failure gets its retry again.
            _account.UpdateTime = DateTime.Now;
            failCount = 0;
            //更改更改列的database 状态和值
            if (_account.BudgetBackup != _account.Budget)
            {
                // Only columns whose backup differs from the current value are touched: the backup
                // takes the current value and the column tag becomes UnChanged.
                _account.BudgetBackup = _account.Budget;
                _account.BudgetTag = ColumnState.UnChanged;
            }
            if (_account.ExcludeIpsBackup != _account.ExcludeIps)
            {
                _account.ExcludeIpsBackup = _account.ExcludeIps;
                _account.ExcludeIpsTag = ColumnState.UnChanged;
            }
            if (_account.RegionsBackup != _account.Regions)
            {
                _account.RegionsBackup = _account.Regions;
                _account.RegionsTag = ColumnState.UnChanged;
            }
            // Persists the synced tags and backups locally; it is reached only after the server
            // accepted the update.
            BAccount.Update(aDbKey, _account, null);
        }

        public void Delete()
        {

        }
    }
}
