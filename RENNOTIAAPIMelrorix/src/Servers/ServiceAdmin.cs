/*
 * Wraps the remote admin service proxy for listing accounts. Each public method builds a proxy
 * carrying credentials from a MyAuthHeader, makes one or more calls, and then turns the response
 * header the proxy holds into a MyResHeader. ConvertAuthHeader validates and copies the
 * credentials, and GetAdminService attaches them to a fresh proxy. GetMyResHeader must run after
 * the remote call, because it reads what that call left on the proxy. GetUserInfo pages through
 * the account list by role and converts each account into an MUser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.Model;
using RENNOTIA.Log;
using RENNOTIA.API.Melrorix.AdminService;
using static RENNOTIA.Model.MelrorixEnum;

namespace RENNOTIA.API.Melrorix.Servers
{
    public class ServiceAdmin : MyService
    {
        /// <summary>
        /// Returns null when ValidationAuthHeader rejects the header. The header is passed by ref,
        /// so whatever that check changes is what gets copied. Agent and user names, passwords and
        /// the token map one to one onto the proxy's header.
        /// </summary>
        private AdminService.AuthHeader ConvertAuthHeader(MyAuthHeader aMyAuthHeader)
        {
            if (!ValidationAuthHeader(ref aMyAuthHeader))
            {
                return null;
            }
            AdminService.AuthHeader aH = new AuthHeader();
            aH.agentusername = aMyAuthHeader.AgentName;
            aH.agentpassword = aMyAuthHeader.AgentPassword;
            aH.username = aMyAuthHeader.UserName;
            aH.password = aMyAuthHeader.UserPassword;
            aH.token = aMyAuthHeader.token;
            return aH;
        }

        /// <summary>
        /// Reads the response header of the last call made on this proxy, so it only has meaning
        /// after a service method has run, and it returns null when there is none. On success the
        /// failures list stays unset. IsFail is set only when a failures array came back: true if
        /// it holds at least one entry, while an empty array gives an empty list and IsFail false.
        /// </summary>
        public MyResHeader GetMyResHeader(AdminService.AdminService planService)
        {
            if (planService.ResHeaderValue == null)
            {
                MyLog.APIMelrorix.Print.Error("获取账户信息结束 aResHeader is Null");
                return null;
            }
            MyResHeader aH = new MyResHeader();
            aH.desc = planService.ResHeaderValue.desc;
            aH.oprs = planService.ResHeaderValue.oprs;
            aH.oprtime = planService.ResHeaderValue.oprtime;
            aH.quota = planService.ResHeaderValue.quota;
            aH.rquota = planService.ResHeaderValue.rquota;
            aH.status = planService.ResHeaderValue.status;

            // 判断请求是否有错误
            if (planService.ResHeaderValue.failures == null)
            {
                MyLog.APIMelrorix.Print.Debug(string.Format("API 请求返回成功 {0}", aH.status.ToString()));
                return aH;
            }
            aH.failures = new List<MyFailure>();
            MyFailure aFailure;
            foreach (Failure f in planService.ResHeaderValue.failures)
            {
                aFailure = new MyFailure();
                aFailure.code = f.code;
                aFailure.content = f.content;
                aFailure.message = f.message;
                aFailure.position = f.position;
                aH.failures.Add(aFailure);
                MyLog.APIMelrorix.Print.Debug(string.Format("请求返回的错误信息 {0}", aFailure.ToString()));
            }
            aH.IsFail = (aH.failures.Count > 0);
            return aH;
        }

        /// <summary>
        /// 创建访问搜狗的API
        /// </summary>
        /// <param name="aMyAuthHeader"></param>
        /// <returns></returns>
        private AdminService.AdminService GetAdminService(MyAuthHeader aMyAuthHeader)
        {
            // A new proxy is made for each operation, so no credentials or response state carry
            // over between operations. If validation failed, the header is null and the proxy is
            // still returned.
            AdminService.AdminService aService = new AdminService.AdminService();
            aService.AuthHeaderValue = ConvertAuthHeader(aMyAuthHeader);
            return aService;
        }

        /// <summary>
        /// 管理账户调用
        /// </summary>
        /// <param name="aMyAuthHeader"></param>
        /// <param name="pType"></param>
        /// <param name="totalCount">取出数量</param>
        /// <param name="totalCountSpecified"></param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageSizeSpecified"></param>
        /// <param name="pageNo">页码号，取出分页数量</param>
        /// <param name="pageNoSpecified"></param>
        /// <returns></returns>
        public AccountType[] GetAccountTypeByAdmin(MyAuthHeader aMyAuthHeader, AdminService.PageType pType, out int totalCount
            , out bool totalCountSpecified, out int pageSize, out bool pageSizeSpecified, out int pageNo, out bool pageNoSpecified)
        {
            // The proxy carries the caller's auth header, as in GetUserInfo.
            AdminService.AdminService aService = GetAdminService(aMyAuthHeader);
            return aService.getAccountsByAdmin(pType, out totalCount, out totalCountSpecified, out pageSize, out pageSizeSpecified, out pageNo,
                out pageNoSpecified);
        }

        /// <summary>
        /// 代理商账户调用
        /// </summary>
        /// <param name="aMyAuthHeader"></param>
        /// <param name="pType"></param>
        /// <param name="totalCount">取出数量</param>
        /// <param name="totalCountSpecified"></param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageSizeSpecified"></param>
        /// <param name="pageNo">页码号，取出分页数量</param>
        /// <param name="pageNoSpecified"></param>
        /// <returns></returns>
        public static AccountType[] GetAccountTypeByAgent(MyAuthHeader aMyAuthHeader, AdminService.PageType pType, out int totalCount
            , out bool totalCountSpecified, out int pageSize, out bool pageSizeSpecified, out int pageNo, out bool pageNoSpecified)
        {
            // Static, and authenticated with the caller's auth header like the admin variant;
            // paging values come back through the out parameters.
            AdminService.AdminService aService = new ServiceAdmin().GetAdminService(aMyAuthHeader);
            // An instance is created only to reach the private GetAdminService, and no other state
            // of it is used.
            return aService.getAccountsByAgent(pType, out totalCount, out totalCountSpecified, out pageSize, out pageSizeSpecified, out pageNo,
                out pageNoSpecified);
        }

        /// <summary>
        /// 获取账户
        /// </summary>
        /// <returns></returns>
        public MyResHeader GetUserInfo(MyAuthHeader aMyAuthHeader, ref List<MUser> aModelUser)
        {
            AdminService.AdminService aService = GetAdminService(aMyAuthHeader);

            // 定义每页取出的账户数
            int totalCount = 201;
            // totalCount starts at 201, above the empty list's count, so the first request always
            // runs. After that, the total the server reports replaces it.
            int pageNum = 0;
            int pageSize = 200;
            bool totalSpecified = true;
            bool pageSizeSpecified = true;
            bool pageNumSpecified = true;

            // The caller's list is replaced, not appended to, so anything it held before is
            // dropped.
            aModelUser = new List<MUser>();
            PageType pType = null;
            // The loop ends once the collected count reaches the total the server reported. If a
            // page comes back empty while the count is still short, the loop stops. A role other
            // than Agent, SubAgent or Admin makes no call, so the loop also stops.
            while (aModelUser.Count < totalCount)
            {
                AdminService.AccountType[] aTypes = null;
                MUser aUser;
                // Each request asks for the current pageNum and pageSize, both as last returned by
                // the server, with the Specified flags forced true so the values are sent.
                pType = new PageType() { pageNo = pageNum, pageNoSpecified = true, pageSize = pageSize, pageSizeSpecified = true };
                // Agent and AgentCS list accounts through the agent call, and AdminCS through the
                // admin call. The out parameters overwrite totalCount, pageSize and pageNum with
                // the server's values.
                switch (aMyAuthHeader.MyRole)
                {
                    case MyRole.Agent:
                    case MyRole.AgentCS:
                        aTypes = aService.getAccountsByAgent(pType, out totalCount, out totalSpecified, out pageSize,
                            out pageSizeSpecified, out pageNum, out pageNumSpecified);
                        break;
                    case MyRole.AdminCS:
                        aTypes = aService.getAccountsByAdmin(pType, out totalCount, out totalSpecified, out pageSize,
                            out pageSizeSpecified, out pageNum, out pageNumSpecified);
                        break;
                }
                if (aTypes != null)
                {
                    foreach (AccountType type in aTypes)
                    {
                        // Every account becomes an MUser carrying the caller's agent name,
                        // password and role, fresh timestamps, a zero login count, platform type 3
                        // and UseType.None. Only company and user name come from the server.
                        aUser = new MUser();
                        aUser.AgentName = aMyAuthHeader.AgentName;
                        aUser.Password = aMyAuthHeader.Password;
                        aUser.Company = type.company;
                        aUser.Name = type.username;
                        aUser.CreateTime = DateTime.Now;
                        aUser.LoginTime = DateTime.Now;
                        aUser.LoginNumber = 0;
                        aUser.PlatformType = 3;
                        aUser.Use = UseType.None;
                        aUser.Role = aMyAuthHeader.MyRole;
                        aModelUser.Add(aUser);
                    }
                }
                if (aTypes == null || aTypes.Length == 0)
                {
                    break;
                }
                // The next page is the page number the server returned plus one. Example: with a
                // reported total of 450 and pages of 200, 200 and 50, the list reaches 450 after
                // three requests and the loop ends.
                pageNum++;
            }
            // The result reflects only the last request made in the loop, not the earlier pages.
            return GetMyResHeader(aService);
        }
    }
}
