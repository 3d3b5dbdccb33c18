/*
 * Wraps the keyword-research calls of the KRService proxy. Each method marks the filter's device
 * type as specified, builds a fresh proxy with a converted auth header, runs one query and returns
 * the results through a ref parameter. The response header is then read from the same proxy into a
 * MyResHeader, which is null when the server sent none. Exceptions are not caught here.
 */
using System;
using System.Collections.Generic;

using RENNOTIA.Log;
using RENNOTIA.API.Melrorix.KRService;
using RENNOTIA.Common;
namespace RENNOTIA.API.Melrorix.Servers
{
    public class ServiceKR:MyService
    {
        /// <summary>
        /// On failed validation it returns null, and the request goes out with no credentials.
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
        public MyResHeader GetMyResHeader(KRService.KRService krService)
        {
            // A missing response header gives null, not a failed header, so callers must check for
            // null first.
            if (krService.ResHeaderValue == null)
            {
                MyLog.APIMelrorix.Print.Error("获取账户信息结束 aResHeader is Null");
                return null;
            }
            MyResHeader _aResHeader = new MyResHeader();
            _aResHeader.desc = krService.ResHeaderValue.desc;
            _aResHeader.oprs = krService.ResHeaderValue.oprs;
            _aResHeader.oprtime = krService.ResHeaderValue.oprtime;
            _aResHeader.quota = krService.ResHeaderValue.quota;
            _aResHeader.rquota = krService.ResHeaderValue.rquota;
            _aResHeader.status = krService.ResHeaderValue.status;
            // With no failures array, IsFail keeps MyResHeader's initial value; an empty array
            // sets it false.
            if (krService.ResHeaderValue.failures == null)
            {
                MyLog.APIMelrorix.Print.Debug(String.Format("API 请求返回成功 {0}", _aResHeader.status.ToString()));
                return _aResHeader;
            }

            _aResHeader.failures = new List<MyFailure>();
            foreach (RENNOTIA.API.Melrorix.KRService.Failure item in krService.ResHeaderValue.failures)
            {
                MyFailure _aMyFailure = new MyFailure();
                _aMyFailure.code = item.code;
                _aMyFailure.content = item.content;
                _aMyFailure.message = item.message;
                _aMyFailure.position = item.position;
                _aResHeader.failures.Add(_aMyFailure);
                MyLog.APIMelrorix.Print.Debug(String.Format("请求返回的错误信息 {0}", _aMyFailure.ToString()));
            }
            _aResHeader.IsFail = _aResHeader.failures.Count > 0;
            return _aResHeader;
        }

        private KRService.KRService GetKRService(MyAuthHeader aMyAuthHeader)
        {
            KRService.KRService _aKRService = new KRService.KRService();
            _aKRService.AuthHeaderValue = ConvertAuthHeader(aMyAuthHeader);
            return _aKRService;  
        }

        /// <summary>
        /// 根据账户id取关键词词库
        /// </summary>
        public MyResHeader GetKRCustomByAccount(MyAuthHeader authHeader, FilterType filter, ref KRResultType[] krResult)
        {
            // The serializer sends deviceType only when this flag is true, so without it the
            // filter's device type would be left out of the request.
            filter.deviceTypeSpecified = true;//由于编译时就要知道这个参数 ，所以搜狗的程序不合理
            KRService.KRService _aService = GetKRService(authHeader);
            // Apart from the filter, every argument is fixed here, so the query always runs with
            // these same values.
            krResult = _aService.getKRCustom(0L, false, 3, false, filter);
            return GetMyResHeader(_aService);
        }
        /// <summary>
        /// 根据关键词取词库
        /// </summary>
        public MyResHeader GetKRBySeedWord(MyAuthHeader authHeader,string[] seedKeywords, FilterType filter, ref SeedWordKRResultType[] seedKRResult)
        {
            filter.deviceTypeSpecified = true;//由于编译时就要知道这个参数 ，所以搜狗的程序不合理
            KRService.KRService _aService = GetKRService(authHeader);
            // The result comes back through ref, while the status and failures come back in the
            // returned header.
            seedKRResult = _aService.getKRBySeedWords(seedKeywords, filter);
            return GetMyResHeader(_aService);
        }
        
    }
}
