/*
 * Wraps the remote promotion-group service, which adds, updates, deletes and fetches groups by id.
 * Every method builds a fresh proxy carrying credentials from a MyAuthHeader, makes one call, and
 * then converts the proxy's response header to a MyResHeader, which is how callers learn of
 * failures.
 */
using System.Collections.Generic;
using RENNOTIA.Model;
using RENNOTIA.API.Melrorix.CpcGrpService;
using RENNOTIA.Log;

namespace RENNOTIA.API.Melrorix.Servers
{
    public class ServiceCpcGrp : MyService
    {
        /// <summary>
        /// Returns null when ValidationAuthHeader rejects the header. Otherwise it makes a
        /// field-by-field copy of the agent and user credentials and the token.
        /// </summary>
        private CpcGrpService.AuthHeader ConvertAuthHeader(MyAuthHeader aMyAuthHeader)
        {
            if (!ValidationAuthHeader(ref aMyAuthHeader))
            {
                return null;
            }
            CpcGrpService.AuthHeader aH = new CpcGrpService.AuthHeader();
            aH.agentusername = aMyAuthHeader.AgentName;
            aH.agentpassword = aMyAuthHeader.AgentPassword;
            aH.username = aMyAuthHeader.UserName;
            aH.password = aMyAuthHeader.UserPassword;
            aH.token = aMyAuthHeader.token;
            return aH;
        }

        /// <summary>
        /// Reads the response header of the call just made on this proxy, so it must follow that
        /// call, and returns null when none is present. IsFail becomes true only when the failures
        /// array is non-empty, and the list stays unset on success.
        /// </summary>
        public MyResHeader GetMyResHeader(CpcGrpService.CpcGrpService groupService)
        {
            if (groupService.ResHeaderValue == null)
            {
                MyLog.APIMelrorix.Print.Error("获取账户信息结束 aResHeader is Null");
                return null;
            }
            MyResHeader aH = new MyResHeader();
            aH.desc = groupService.ResHeaderValue.desc;
            aH.oprs = groupService.ResHeaderValue.oprs;
            aH.oprtime = groupService.ResHeaderValue.oprtime;
            aH.quota = groupService.ResHeaderValue.quota;
            aH.rquota = groupService.ResHeaderValue.rquota;
            aH.status = groupService.ResHeaderValue.status;

            // 判断请求是否有错误
            if (groupService.ResHeaderValue.failures == null)
            {
                MyLog.APIMelrorix.Print.Debug(string.Format("API 请求返回成功 {0}", aH.status.ToString()));
                return aH;
            }
            aH.failures = new List<MyFailure>();
            MyFailure aFailure;
            foreach (Failure f in groupService.ResHeaderValue.failures)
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
        private CpcGrpService.CpcGrpService GetCpcGrpService(MyAuthHeader aMyAuthHeader)
        {
            // One proxy per operation keeps the response headers separate. Its auth header is null
            // when validation failed.
            CpcGrpService.CpcGrpService aService = new CpcGrpService.CpcGrpService();
            aService.AuthHeaderValue = ConvertAuthHeader(aMyAuthHeader);
            return aService;
        }

        /// <summary>
        /// 向指定推广计划中添加推广组
        /// </summary>
        /// <param name="authHeader"></param>
        /// <param name="cpcgrpTypes"></param>
        public MyResHeader AddGroup(MyAuthHeader authHeader, ref CpcGrpType[] cpcgrpTypes)
        {
            CpcGrpService.CpcGrpService aService = GetCpcGrpService(authHeader);
            // The array is passed by ref, so after the call the caller holds whatever was written
            // back into it.
            aService.addCpcGrp(ref cpcgrpTypes);
            return GetMyResHeader(aService);
        }

        public MyResHeader UpdateGroup(MyAuthHeader authHeader, ref CpcGrpType[] cpcgrpTypes)
        {
            CpcGrpService.CpcGrpService aService = GetCpcGrpService(authHeader);
            aService.updateCpcGrp(ref cpcgrpTypes);
            return GetMyResHeader(aService);
        }

        public MyResHeader DeleteGroup(MyAuthHeader authHeader, long[] groupIds)
        {
            CpcGrpService.CpcGrpService aService = GetCpcGrpService(authHeader);
            // Warnings are logged before and after the call. The second one appears whether or not
            // the deletion succeeded, so only the returned header tells the outcome. A null
            // groupIds throws here on Length, before any request is sent.
            MyLog.APIMelrorix.Print.Warn("删除推广组：开始删除 Group Count:" + groupIds.Length.ToString()
                + " GroupIDs:" + RENNOTIA.Common.MyTools.IntsToString(groupIds));
            aService.deleteCpcGrp(groupIds);
            MyLog.APIMelrorix.Print.Warn("删除推广组：完成删除");
            return GetMyResHeader(aService);
        }

        public MyResHeader GetCpcGrpByCpcGrpId(MyAuthHeader authHeader, long[] groupIds, ref CpcGrpType[] cpcGroups)
        {
            CpcGrpService.CpcGrpService aService = GetCpcGrpService(authHeader);
            // The returned array replaces the caller's reference outright.
            cpcGroups = aService.getCpcGrpByCpcGrpId(groupIds);
            return GetMyResHeader(aService);
        }
    }
}
