/*
 * Wraps the generated CpcExtraIdeaService client for adding, updating, deleting and reading
 * additional ideas (附加创意). Each public call builds a fresh client from the caller's MyAuthHeader,
 * makes one request on it, and then turns the response header left on that same client into a
 * MyResHeader. Request results travel back through the ref and array parameters, while the
 * returned header carries status, quota and failures, or is null when no response header came
 * back. GetIntOpt and GetStringOpt read keyed options off a returned idea.
 */
using System.Collections.Generic;
using RENNOTIA.Log;
using RENNOTIA.API.Melrorix.CpcExtraIdeaService;

namespace RENNOTIA.API.Melrorix.Servers
{
    public class ServiceCpcExtraIdea : MyService
    {
        private CpcExtraIdeaService.AuthHeader ConvertAuthHeader(MyAuthHeader aMyAuthHeader)
        {
            // The header is passed by ref, so the fields copied below are read after validation
            // and include any change it makes; when validation fails the client gets a null auth
            // header and the request still goes out.
            if (!ValidationAuthHeader(ref aMyAuthHeader))
            {
                return null;
            }
            CpcExtraIdeaService.AuthHeader aH = new CpcExtraIdeaService.AuthHeader();
            aH.agentusername = aMyAuthHeader.AgentName;
            aH.agentpassword = aMyAuthHeader.AgentPassword;
            aH.username = aMyAuthHeader.UserName;
            aH.password = aMyAuthHeader.UserPassword;
            aH.token = aMyAuthHeader.token;
            return aH;
        }

        public MyResHeader GetMyResHeader(CpcExtraIdeaService.CpcExtraIdeaService exIdeaService)
        {
            // Must run after a request on the same client, since it reads the header that call
            // left; a missing header is logged and the caller receives null.
            if (exIdeaService.ResHeaderValue == null)
            {
                MyLog.APIMelrorix.Print.Error("获取账户信息结束 aResHeader is Null");
                return null;
            }
            MyResHeader aH = new MyResHeader();
            aH.desc = exIdeaService.ResHeaderValue.desc;
            aH.oprs = exIdeaService.ResHeaderValue.oprs;
            aH.oprtime = exIdeaService.ResHeaderValue.oprtime;
            aH.quota = exIdeaService.ResHeaderValue.quota;
            aH.rquota = exIdeaService.ResHeaderValue.rquota;
            aH.status = exIdeaService.ResHeaderValue.status;

            // A null failure list is the success path and leaves IsFail at its default.
            if (exIdeaService.ResHeaderValue.failures == null)
            {
                MyLog.APIMelrorix.Print.Debug(string.Format("API 请求返回成功 {0}", aH.status.ToString()));
                return aH;
            }
            aH.failures = new List<MyFailure>();
            MyFailure aFailure;
            foreach (Failure f in exIdeaService.ResHeaderValue.failures)
            {
                aFailure = new MyFailure();
                aFailure.code = f.code;
                aFailure.content = f.content;
                aFailure.message = f.message;
                aFailure.position = f.position;
                aH.failures.Add(aFailure);
                MyLog.APIMelrorix.Print.Debug(string.Format("请求返回的错误信息 {0}", aFailure.ToString()));
            }
            // An empty failure array also gives IsFail false, but with an empty list instead of
            // null.
            aH.IsFail = (aH.failures.Count > 0);
            return aH;
        }

        private CpcExtraIdeaService.CpcExtraIdeaService GetCpcExtraIdeaService(MyAuthHeader aMyAuthHeader)
        {
            CpcExtraIdeaService.CpcExtraIdeaService aService = new CpcExtraIdeaService.CpcExtraIdeaService();
            aService.AuthHeaderValue = ConvertAuthHeader(aMyAuthHeader);
            return aService;
        }

        public MyResHeader AddIdea(MyAuthHeader authHeader, ref CpcExIdeaType[] cpcExIdeaTypes)
        {
            CpcExtraIdeaService.CpcExtraIdeaService aService = GetCpcExtraIdeaService(authHeader);
            // The ref array goes through, so anything the client writes back into it reaches the
            // caller.
            aService.addCpcExIdea(ref cpcExIdeaTypes);
            return GetMyResHeader(aService);
        }

        public MyResHeader UpdateIdea(MyAuthHeader authHeader, ref CpcExIdeaType[] cpcExIdeaTypes)
        {
            CpcExtraIdeaService.CpcExtraIdeaService aService = GetCpcExtraIdeaService(authHeader);
            aService.updateCpcExIdea(ref cpcExIdeaTypes);
            return GetMyResHeader(aService);
        }

        public MyResHeader DeleteIdea(MyAuthHeader authHeader, long[] exIdeaIds)
        {
            CpcExtraIdeaService.CpcExtraIdeaService aService = GetCpcExtraIdeaService(authHeader);
            MyLog.APIMelrorix.Print.Warn("删除附加创意：开始删除 Count:" + exIdeaIds.Length.ToString()
                + " IDs:" + RENNOTIA.Common.MyTools.IntsToString(exIdeaIds));
            aService.deleteCpcExIdea(exIdeaIds);
            MyLog.APIMelrorix.Print.Warn("删除附加创意：完成删除");
            return GetMyResHeader(aService);
        }

        /// <summary>
        /// getTemp 0：已生效的附加创意，1：未生效（影子）附加创意
        /// </summary>
        public MyResHeader GetCpcIdeaByCpcIdeaId(MyAuthHeader authHeader, long[] exIdeaIds, int getTemp, ref CpcExIdeaType[] cpcExIdeas)
        {
            CpcExtraIdeaService.CpcExtraIdeaService aService = GetCpcExtraIdeaService(authHeader);
            // cpcExIdeas is replaced by whatever the call returns, even when the header reports
            // failures.
            cpcExIdeas = aService.getCpcExIdeaByCpcExIdeaId(exIdeaIds, getTemp, true);
            return GetMyResHeader(aService);
        }

        public static int GetIntOpt(CpcExIdeaType cpcExIdea, string key)
        {
            // Missing idea, options, list or key all give 0, which cannot be told apart from a
            // stored 0. The first matching key wins: for items {a:5},{b:7}, key "b" gives 7.
            int Result = 0;
            if (cpcExIdea != null && cpcExIdea.opt != null && cpcExIdea.opt.optInt != null)
            {
                foreach (IntMapItemType aTMI in cpcExIdea.opt.optInt)
                {
                    if (aTMI.key == key)
                    {
                        Result = aTMI.value;
                        break;
                    }
                }
            }
            return Result;
        }

        public static string GetStringOpt(CpcExIdeaType cpcExIdea, string key)
        {
            // Same lookup as GetIntOpt, with string.Empty as the default for anything missing.
            string Result = string.Empty;
            if (cpcExIdea != null && cpcExIdea.opt != null && cpcExIdea.opt.optString != null)
            {
                foreach (StringMapItemType aTMI in cpcExIdea.opt.optString)
                {
                    if (aTMI.key == key)
                    {
                        Result = aTMI.value;
                        break;
                    }
                }
            }
            return Result;
        }
    }
}
