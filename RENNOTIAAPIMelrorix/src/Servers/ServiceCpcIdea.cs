/*
 * Wraps the remote creative (idea) service: it adds, updates, deletes and fetches creatives by id,
 * and reads named string options from a creative. Each service method builds a fresh proxy with
 * credentials from a MyAuthHeader, makes one call, and converts the response header the proxy then
 * holds into a MyResHeader. GetStringOpt is a static helper that works on a fetched CpcIdeaType
 * and needs no proxy.
 */
using System.Collections.Generic;
using RENNOTIA.Model;
using RENNOTIA.Log;
using RENNOTIA.API.Melrorix.CpcIdeaService;

namespace RENNOTIA.API.Melrorix.Servers
{
    public class ServiceCpcIdea : MyService
    {
        /// <summary>
        /// A key name of the kind GetStringOpt looks up among a creative's option strings.
        /// </summary>
        public const string OPT_REFUSEREASON = "refuseReason";
        /// <summary>
        /// Returns null when ValidationAuthHeader rejects the header. Otherwise it copies the
        /// credentials and the token into the proxy's header type.
        /// </summary>
        private CpcIdeaService.AuthHeader ConvertAuthHeader(MyAuthHeader aMyAuthHeader)
        {
            if (!ValidationAuthHeader(ref aMyAuthHeader))
            {
                return null;
            }
            CpcIdeaService.AuthHeader aH = new CpcIdeaService.AuthHeader();
            aH.agentusername = aMyAuthHeader.AgentName;
            aH.agentpassword = aMyAuthHeader.AgentPassword;
            aH.username = aMyAuthHeader.UserName;
            aH.password = aMyAuthHeader.UserPassword;
            aH.token = aMyAuthHeader.token;
            return aH;
        }

        /// <summary>
        /// Valid only after a proxy call, since it reads the header that call produced, and returns
        /// null when that header is absent. Failures are copied and logged one at a time, and
        /// IsFail is true just when at least one arrived.
        /// </summary>
        public MyResHeader GetMyResHeader(CpcIdeaService.CpcIdeaService ideaService)
        {
            if (ideaService.ResHeaderValue == null)
            {
                MyLog.APIMelrorix.Print.Error("获取账户信息结束 aResHeader is Null");
                return null;
            }
            MyResHeader aH = new MyResHeader();
            aH.desc = ideaService.ResHeaderValue.desc;
            aH.oprs = ideaService.ResHeaderValue.oprs;
            aH.oprtime = ideaService.ResHeaderValue.oprtime;
            aH.quota = ideaService.ResHeaderValue.quota;
            aH.rquota = ideaService.ResHeaderValue.rquota;
            aH.status = ideaService.ResHeaderValue.status;

            // 判断请求是否有错误
            if (ideaService.ResHeaderValue.failures == null)
            {
                MyLog.APIMelrorix.Print.Debug(string.Format("API 请求返回成功 {0}", aH.status.ToString()));
                return aH;
            }
            aH.failures = new List<MyFailure>();
            MyFailure aFailure;
            foreach (Failure f in ideaService.ResHeaderValue.failures)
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
        private CpcIdeaService.CpcIdeaService GetCpcIdeaService(MyAuthHeader aMyAuthHeader)
        {
            // A fresh proxy is made for each operation. A null auth header is attached when
            // validation failed.
            CpcIdeaService.CpcIdeaService aService = new CpcIdeaService.CpcIdeaService();
            aService.AuthHeaderValue = ConvertAuthHeader(aMyAuthHeader);
            return aService;
        }

        /// <summary>
        /// 向指定推广组中添加创意－文本创意（网页二级／三级创意，网站链接创意，客户端下载创意，电话号码创意）
        /// </summary>
        /// <param name="authHeader"></param>
        /// <param name="cpcIdeaTypes">创意类型列表</param>
        public MyResHeader AddIdea(MyAuthHeader authHeader, ref CpcIdeaType[] cpcIdeaTypes)
        {
            CpcIdeaService.CpcIdeaService aService = GetCpcIdeaService(authHeader);
            // The array is passed by ref, so the caller's array is whatever is left in it after
            // the call.
            aService.addCpcIdea(ref cpcIdeaTypes);
            return GetMyResHeader(aService);
        }

        public MyResHeader UpdateIdea(MyAuthHeader authHeader, ref CpcIdeaType[] cpcIdeaTypes)
        {
            CpcIdeaService.CpcIdeaService aService = GetCpcIdeaService(authHeader);
            aService.updateCpcIdea(ref cpcIdeaTypes);
            return GetMyResHeader(aService);
       }

        public MyResHeader DeleteIdea(MyAuthHeader authHeader, long[] ideaIds)
        {
            CpcIdeaService.CpcIdeaService aService = GetCpcIdeaService(authHeader);
            // Warnings bracket the delete, and the closing one is written regardless of the
            // outcome, so check the returned header. A null ideaIds throws on Length before any
            // request is sent.
            MyLog.APIMelrorix.Print.Warn("删除创意：开始删除 Idea Count:" + ideaIds.Length.ToString()
                + " IdeaIDs:" + RENNOTIA.Common.MyTools.IntsToString(ideaIds));
            aService.deleteCpcIdea(ideaIds);
            MyLog.APIMelrorix.Print.Warn("删除创意：完成删除");
            return GetMyResHeader(aService);
        }

        public MyResHeader GetCpcIdeaByCpcIdeaId(MyAuthHeader authHeader, long[] ideaIds, int getTemp, ref CpcIdeaType[] cpcIdeas)
        {
            CpcIdeaService.CpcIdeaService aService = GetCpcIdeaService(authHeader);
            // getTemp is always sent flagged as specified, and the result replaces the caller's
            // array.
            cpcIdeas = aService.getCpcIdeaByCpcIdeaId(ideaIds, getTemp, true);
            return GetMyResHeader(aService);
        }

        /// <summary>
        /// 获取XML中的字符串
        /// </summary>
        /// <param name="cpcidea"></param>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        public static string GetStringOpt(CpcIdeaType cpcidea, string key)
        {
            string Result = string.Empty;
            // Returns an empty string when the creative, its opt or its optString is null, or when
            // no item's key matches.
            if (cpcidea != null && cpcidea.opt != null && cpcidea.opt.optString != null)
            {
                foreach (StringMapItemType aTMI in cpcidea.opt.optString)
                {
                    // Keys are compared with ordinal, case-sensitive equality, and the first match
                    // wins. For example, two items keyed refuseReason yield the first one's value.
                    if (aTMI.key == key)
                    {
                        Result = aTMI.value.ToString();
                        break;
                    }
                }
            }
            return Result;
        }
    }
}
