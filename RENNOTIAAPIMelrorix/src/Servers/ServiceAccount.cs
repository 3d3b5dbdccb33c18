/*
 * Wraps the account web service proxy. Each public call builds a new proxy that carries
 * credentials converted from MyAuthHeader, makes one service call, and then maps the response
 * header the proxy stored into a MyResHeader. GetAccountInfo has two forms: one hands back the
 * service's AccountInfoType, and the other copies it into a Model.MAccount with its change
 * tracking reset. UpdateAccount sends an AccountInfoType back to the service. No state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.API.Melrorix.AccountService;
using RENNOTIA.Log;

namespace RENNOTIA.API.Melrorix.Servers
{
  public class ServiceAccount : MyService
  {
    #region private function
    /// <summary>
    /// Returns null when ValidationAuthHeader rejects the header, and the proxy is then used with
    /// no auth header. The header is passed by ref, so the copy reads it after validation has run.
    /// Agent credentials, user credentials and the token are then copied field by field.
    /// </summary>
    private RENNOTIA.API.Melrorix.AccountService.AuthHeader ConvertAuthHeader(MyAuthHeader aMyAuthHeader)
    {

      if (!ValidationAuthHeader(ref aMyAuthHeader))
        return null;

      AuthHeader aAuthHeader = new AuthHeader();
      aAuthHeader.agentusername = aMyAuthHeader.AgentName;
      aAuthHeader.agentpassword = aMyAuthHeader.AgentPassword;

      aAuthHeader.username = aMyAuthHeader.UserName;
      aAuthHeader.password = aMyAuthHeader.UserPassword;

      aAuthHeader.token = aMyAuthHeader.token;

      return aAuthHeader;
    }
    /// <summary>
    /// Reads the header the proxy kept from its last call, so it must run after the service call.
    /// It returns null when no header came back, and callers pass that null on. When failures is
    /// null, the header is returned without IsFail being set here. Otherwise each failure is copied
    /// and logged, and IsFail is true only if at least one exists, so an empty failure array gives
    /// false.
    /// </summary>
    private MyResHeader GetMyResHeader(AccountService.AccountService aService)
    {
      if (aService.ResHeaderValue == null)
      {
        MyLog.APIMelrorix.Print.Error("获取账户信息结束 aResHeader is Null");
        return null;
      }

      MyResHeader myResHeader = new MyResHeader();
      myResHeader.desc = aService.ResHeaderValue.desc;
      myResHeader.oprs = aService.ResHeaderValue.oprs;
      myResHeader.oprtime = aService.ResHeaderValue.oprtime;
      myResHeader.quota = aService.ResHeaderValue.quota;
      myResHeader.rquota = aService.ResHeaderValue.rquota;
      myResHeader.status = aService.ResHeaderValue.status;
      if (aService.ResHeaderValue.failures == null)
      {
        MyLog.APIMelrorix.Print.Debug(string.Format("API 请求返回成功 {0}", myResHeader.status.ToString()));
        //请求返回成功
        return myResHeader;
      }

      myResHeader.failures = new List<MyFailure>();
      foreach (Failure aFailure in aService.ResHeaderValue.failures)
      {
        MyFailure aMyFailure = new MyFailure();
        aMyFailure.code = aFailure.code;
        aMyFailure.content = aFailure.content;
        aMyFailure.message = aFailure.message;
        aMyFailure.position = aFailure.position;
        myResHeader.failures.Add(aMyFailure);
        MyLog.APIMelrorix.Print.Debug(string.Format("请求返回的错误信息 {0}", aMyFailure.ToString()));
      }
      myResHeader.IsFail = myResHeader.failures.Count > 0;

      return myResHeader;
    }
    /// <summary>
    /// A new proxy for every call keeps one call's auth and response headers from mixing with
    /// another's.
    /// </summary>
    private AccountService.AccountService GetAccountService(MyAuthHeader aMyAuthHeader)
    {
      AccountService.AccountService aAccountService = new AccountService.AccountService();
      aAccountService.AuthHeaderValue = ConvertAuthHeader(aMyAuthHeader);
      return aAccountService;
    }
    #endregion

    #region getAccountInfo

    /// <summary>
    /// 获取账户信息
    /// </summary>
    /// <param name="aMyAuthHeader">C#头标记</param>
    /// <param name="aModelUser">账户数据模型</param>
    /// <returns>接口返回头标记</returns>
    public MyResHeader GetAccountInfo(MyAuthHeader aMyAuthHeader, out AccountService.AccountInfoType aModelUser)
    {
      AccountService.AccountService aService = GetAccountService(aMyAuthHeader);
      // The out value is never null: when the service returns nothing, an empty AccountInfoType is
      // handed back, and the header shows the result.
      AccountInfoType aAccountInfoType = aService.getAccountInfo();
      if (aAccountInfoType != null)
      {
        aModelUser = aAccountInfoType;
      }
      else
      {
        aModelUser = new AccountInfoType();
      }
      return GetMyResHeader(aService);
    }
    /// <summary>
    /// On success this fills the caller's MAccount, creating one if it was null, and stamps
    /// CostUpdateTime. When the service returns nothing, the caller's reference is set to null,
    /// while the response header is still returned.
    /// </summary>
    public MyResHeader GetAccountInfo(MyAuthHeader aMyAuthHeader, ref Model.MAccount aModelUser)
    {
      AccountService.AccountService aService = GetAccountService(aMyAuthHeader);
      MyLog.APIMelrorix.Print.Debug("start call getAccountInfo");
      AccountInfoType aAccountInfoType = aService.getAccountInfo();
      MyLog.APIMelrorix.Print.Debug("start call getAccountInfo");
      if (aAccountInfoType != null)
      {
        if (aModelUser == null) aModelUser = new Model.MAccount();
        aModelUser = AccountInfoTypeToMAccount(aAccountInfoType, ref aModelUser);
        aModelUser.CostUpdateTime = DateTime.Now;
      } 
      else
      {
        aModelUser = null;
      }
      return GetMyResHeader(aService);
    }

    /// <summary>
    /// Copies the service fields into m and resets local edit tracking. Budget, ExcludeIps, Regions
    /// and Tag each get their backup set to the new value and, where a tag exists, the tag set to
    /// UnChanged, so the model starts with no pending edits. CreateTime and UpdateTime are set to
    /// the current time on every call, and the same instance is returned.
    /// </summary>
    private static Model.MAccount AccountInfoTypeToMAccount(AccountInfoType model,ref  Model.MAccount m)
    {
      m.AccountID = model.accountid;
      m.Balance = model.balance;
      m.Budget = model.budget;
      m.BudgetBackup = m.Budget;
      m.BudgetTag = Model.MelrorixEnum.ColumnState.UnChanged;
      m.CreateTime = DateTime.Now;
      m.domains = model.domains;
      m.ExcludeIps = model.excludeIps;
      m.ExcludeIpsBackup = m.ExcludeIps;
      m.ExcludeIpsTag = Model.MelrorixEnum.ColumnState.UnChanged;
      m.LocalState = Model.MelrorixEnum.ErrorCode.Succeed;
      m.Regions = model.regions;
      m.RegionsBackup = m.Regions;
      m.RegionsTag = Model.MelrorixEnum.ColumnState.UnChanged;
      m.Tag =  Model.MelrorixEnum.OnlineType.Default;
      m.TagBackup = m.Tag;
      m.TotalCost = model.totalCost;
      m.TotalPay = model.totalPay;
      m.UpdateTime = DateTime.Now;
      m.Type = model.type;
      return m;
    }
    #endregion

    #region updateAccount
    /// <summary>
    /// 更新账户信息 预算、排除Ip、区域
    /// </summary>
    /// <param name="aMyAuthHeader"></param>
    /// <param name="aModelUser"></param>
    /// <returns></returns>
    public MyResHeader UpdateAccount(MyAuthHeader aMyAuthHeader, ref RENNOTIA.API.Melrorix.AccountService.AccountInfoType aModelUser)
    {
      // The proxy receives aModelUser by ref, so after the call the caller's variable holds
      // whatever the proxy left in it.
      RENNOTIA.API.Melrorix.AccountService.AccountService aService = GetAccountService(aMyAuthHeader);
      aService.updateAccountInfo(ref aModelUser);
      return GetMyResHeader(aService);
    }
    #endregion
  }
}
