/*
 * Wraps the page-preview calls of the PagePreviewService proxy. Both public methods build the same
 * adQueryRequest from a key, a province, a city and a page number. They then create a fresh proxy
 * with a converted auth header and call the desktop or mobile preview method. The preview comes
 * back as a string through an out parameter. Status comes from the proxy's response header, which
 * is null when the server sent none.
 */
using System;
using System.Collections.Generic;

using RENNOTIA.API.Melrorix.PagePreviewService;
using RENNOTIA.Log;
namespace RENNOTIA.API.Melrorix.Servers 
{
    public class ServicePagePreview : MyService
    {
        /// <summary>
        /// On failed validation it returns null, and the request is sent without credentials.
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
        public MyResHeader GetMyResHeader(PagePreviewService.PagePreviewService pageService)
        {
            // Returns null, not a failed header, when no response header came back, so callers
            // must null-check before reading IsFail.
            if (pageService.ResHeaderValue == null)
            {
                MyLog.APIMelrorix.Print.Error("获取账户信息结束 aResHeader is Null");
                return null;
            }
            MyResHeader _aResHeader = new MyResHeader();
            _aResHeader.desc = pageService.ResHeaderValue.desc;
            _aResHeader.oprs = pageService.ResHeaderValue.oprs;
            _aResHeader.oprtime = pageService.ResHeaderValue.oprtime;
            _aResHeader.quota = pageService.ResHeaderValue.quota;
            _aResHeader.rquota = pageService.ResHeaderValue.rquota;
            _aResHeader.status = pageService.ResHeaderValue.status;
            if (pageService.ResHeaderValue.failures == null)
            {
                MyLog.APIMelrorix.Print.Debug(String.Format("API 请求返回成功 {0}", _aResHeader.status.ToString()));
                return _aResHeader;
            }

            // Each failure is copied and logged. IsFail is true only when at least one failure
            // arrived; with no failures array it keeps its initial value.
            _aResHeader.failures = new List<MyFailure>();
            foreach (RENNOTIA.API.Melrorix.PagePreviewService.Failure item in pageService.ResHeaderValue.failures)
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

        private PagePreviewService.PagePreviewService GetPageService(MyAuthHeader aMyAuthHeader)
        {
            PagePreviewService.PagePreviewService _aPageService = new PagePreviewService.PagePreviewService();
            _aPageService.AuthHeaderValue = ConvertAuthHeader(aMyAuthHeader);
            return _aPageService;
        }

        /// <summary>
        /// Sends the desktop preview query; the result string is exactly what the service returned.
        /// </summary>
        public MyResHeader GetPagePreview(MyAuthHeader authHeader,string key,string province,string city,int page,out string result)
        {
            adQueryRequest _areq = new adQueryRequest();
            _areq.adKey = key;
            _areq.province = province;
            _areq.city = city;
            _areq.page = page;
            // Without this flag the serializer leaves page out of the request, so the requested
            // page would not be sent.
            _areq.pageSpecified = true;
            PagePreviewService.PagePreviewService _aService = GetPageService(authHeader);
            result = _aService.getPagePreview(_areq);
            return GetMyResHeader(_aService);
        }
        /// <summary>
        /// 移动端页面预览
        /// </summary>
        public MyResHeader GetMobilePagePreview(MyAuthHeader authHeader, string key, string province, string city, int page, out string result)
        {
            adQueryRequest _areq = new adQueryRequest();
            _areq.adKey = key;
            _areq.province = province;
            _areq.city = city;
            _areq.page = page;
            _areq.pageSpecified = true;
            PagePreviewService.PagePreviewService _aService = GetPageService(authHeader);
            result = _aService.getMobilePagePreview(_areq);
            // The header is read after the call, from the same proxy, since that is where the
            // response header is stored.
            return GetMyResHeader(_aService);
        }

       
    }
}
