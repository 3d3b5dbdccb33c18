/*
 * Wraps the keyword operations of the CpcService proxy. Each public call builds a fresh proxy
 * carrying an auth header converted from MyAuthHeader, invokes one remote method, then turns the
 * response header left on that same proxy into a MyResHeader. Data travels back through ref
 * parameters, while the returned header reports status, quota and per-item failures. Nothing is
 * kept between calls, and proxy exceptions are not caught here, so they reach the caller. Two
 * static helpers read named values out of a keyword's opt maps.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.API.Melrorix.CpcService;
using RENNOTIA.Model;


namespace RENNOTIA.API.Melrorix.Servers
{
    public class ServiceCpc:MyService
    {
        /// <summary>
        /// Keys for the opt maps; GetDoubleOpt and GetStringOpt compare keys with ==, so a key must
        /// match the service's spelling and case exactly.
        /// </summary>
        public const string OPT_MOBILEQUALITY = "CpcMobileQuality";//移动端质量度
        public const string OPT_NOTSHOWREASON = "offlineReason";//下线原因
        public const string OPT_AUDITFAILEDREASON = "refuseReason";//审核为未通过的原因
        /// <summary>
        /// Copies the five credential fields into the proxy's header type. ValidationAuthHeader
        /// takes the parameter by ref, so the copy is made from whatever it leaves there. On failed
        /// validation it returns null, and the proxy then calls out with no auth header at all.
        /// </summary>
        private AuthHeader ConvertAuthHeader(MyAuthHeader aMyAuthHeader)
        {
            if (!ValidationAuthHeader(ref aMyAuthHeader))
            {
                return null;
            }

            AuthHeader _aAuthHeader = new AuthHeader();
            _aAuthHeader.agentusername = aMyAuthHeader.AgentName;
            _aAuthHeader.agentpassword = aMyAuthHeader.AgentPassword;
            _aAuthHeader.username = aMyAuthHeader.UserName;
            _aAuthHeader.password = aMyAuthHeader.UserPassword;
            _aAuthHeader.token = aMyAuthHeader.token;
            return _aAuthHeader;
        }
        /// <summary>
        /// 转换服务器返回流量数据
        /// </summary>
        public MyResHeader GetMyResHeader(CpcService.CpcService cpcService)
        {
            // Unlike the plan wrapper, a missing response header gives null rather than a failed
            // MyResHeader, so every caller of this method must null-check before reading IsFail.
            if (cpcService.ResHeaderValue == null)
            {
                MyLog.APIMelrorix.Print.Error("获取账户信息结束 aResHeader is Null");
                return null;
            }
            MyResHeader _aResHeader = new MyResHeader();
            _aResHeader.desc = cpcService.ResHeaderValue.desc;
            _aResHeader.oprs = cpcService.ResHeaderValue.oprs;
            _aResHeader.oprtime = cpcService.ResHeaderValue.oprtime;
            _aResHeader.quota = cpcService.ResHeaderValue.quota;
            _aResHeader.rquota = cpcService.ResHeaderValue.rquota;
            _aResHeader.status = cpcService.ResHeaderValue.status;
            // With no failures array, IsFail is not touched and keeps whatever MyResHeader
            // initializes it to.
            if (cpcService.ResHeaderValue.failures == null)
            {
                MyLog.APIMelrorix.Print.Debug(String.Format("API 请求返回成功 {0}", _aResHeader.status.ToString()));
                return _aResHeader;
            }

            _aResHeader.failures = new List<MyFailure>();
            foreach (RENNOTIA.API.Melrorix.CpcService.Failure item in  cpcService.ResHeaderValue.failures)
            {
                MyFailure _aMyFailure = new MyFailure();
                _aMyFailure.code = item.code;
                _aMyFailure.content = item.content;
                _aMyFailure.message = item.message;
                _aMyFailure.position = item.position;
                _aResHeader.failures.Add(_aMyFailure);
                MyLog.APIMelrorix.Print.Debug(String.Format("请求返回的错误信息 {0}", _aMyFailure.ToString()));
            }
            // A present but empty failures array gives IsFail false; for example, two entries give
            // a list of two and IsFail true.
            _aResHeader.IsFail = _aResHeader.failures.Count > 0;
            return _aResHeader;
        }

        private CpcService.CpcService GetCpcService(MyAuthHeader aMyAuthHeader)
        {
            // A new proxy per call keeps one call's response header from being read by another.
            CpcService.CpcService _aCpcService = new CpcService.CpcService();
            _aCpcService.AuthHeaderValue = ConvertAuthHeader(aMyAuthHeader);
            return _aCpcService;
        }

        #region 关键词 增加修改删除
        /// <summary>
        /// 增加关键词
        /// </summary>
        /// <param name="authHeader">验证</param>
        /// <param name="cpcType">新建关键词</param>
        public MyResHeader AddCpc(MyAuthHeader authHeader, ref CpcType[] cpcType)
        {
            CpcService.CpcService _aService = GetCpcService(authHeader);
            // The response header is read only after the call returns, because that is when the
            // proxy holds the server's header.
            _aService.addCpc(ref cpcType);
            return GetMyResHeader(_aService);
        }
        /// <summary>
        /// 修改关键词
        /// </summary>
        /// <param name="authHeader">验证</param>
        /// <param name="cpcType">修改后的关键词</param>
        public MyResHeader UpdateCpc(MyAuthHeader authHeader, ref CpcType[] cpcType)
        {
            CpcService.CpcService _aService = GetCpcService(authHeader);
            _aService.updateCpc(ref cpcType);
            return GetMyResHeader(_aService);
        }
        /// <summary>
        /// 删除关键词
        /// </summary>
        /// <param name="authHeader">验证</param>
        /// <param name="cpcids">要删除的关键词</param>
        public MyResHeader DeleteCpc(MyAuthHeader authHeader, long[] cpcids)
        {
            CpcService.CpcService _aService = GetCpcService(authHeader);
            // Logging happens before the call, so a null cpcids throws here and nothing is
            // deleted; unlike plan deletion, any number of ids is sent in one call.
            MyLog.APIMelrorix.Print.Warn("删除关键词：开始删除 Keyword Count:" + cpcids.Length.ToString() + " KeywordIDs:" + MyTools.IntsToString(cpcids));

            _aService.deleteCpc(cpcids);
            MyLog.APIMelrorix.Print.Warn("删除关键词：完成删除");
            return GetMyResHeader(_aService);
        }

        /// <summary>
        /// 获取所有关键词通过 搜狗关键词id
        /// </summary>
        /// <param name="cpcids">搜狗关键词id 数据</param>
        /// <param name="temp">模仿 他要的组合参数</param>
        /// <param name="cpcs">返回的搜狗关键词 集合</param>
        public MyResHeader GetCpcByCpcId(MyAuthHeader authHeader, long[] cpcids, int temp, ref CpcType[] cpcs)
        {
            CpcService.CpcService _aService = GetCpcService(authHeader);
            // The third argument is always passed as true; temp is forwarded unchanged.
            cpcs = _aService.getCpcByCpcId(cpcids, temp, true);
            return GetMyResHeader(_aService);
        }
        /// <summary>
        /// Returns the value of the first entry whose key matches, or 0 when cpc, opt or optDouble
        /// is null or no key matches. For example, with optDouble holding {CpcMobileQuality, 3.5}
        /// and key OPT_MOBILEQUALITY, the loop stops at that entry and returns 3.5, so 0 cannot be
        /// told apart from "absent".
        /// </summary>
        public static double GetDoubleOpt(CpcType cpc, string key)
        {

            double result = 0;
            if (cpc != null && cpc.opt != null && cpc.opt.optDouble != null)
            {
                foreach (RENNOTIA.API.Melrorix.CpcService.DoubleMapItemType item in cpc.opt.optDouble)
                {

                    if (item.key == key)
                    {

                        result = item.value;
                        break;
                    }

                }
            }
            return result;

        }
        /// <summary>
        /// Same lookup over optString, giving string.Empty when cpc, opt or optString is null or no
        /// key matches. A stored empty value and a missing key therefore look alike to the caller.
        /// </summary>
        public static string GetStringOpt(CpcType cpc, string key)
        {
            string result = string.Empty;
            if (cpc != null && cpc.opt != null && cpc.opt.optString != null)
            {
                foreach (RENNOTIA.API.Melrorix.CpcService.StringMapItemType item in cpc.opt.optString)
                {

                    if (item.key == key)
                    {
                        result = item.value.ToString();
                        break;
                    }

                }
            }
            return result;

        }

        #endregion
    }
}
