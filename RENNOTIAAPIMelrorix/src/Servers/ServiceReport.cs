/*
 * Each report request builds a new client with converted credentials, makes one call on it, and
 * then reads that same client's response header into a MyResHeader. The three public calls share
 * GetReportService for setup and GetMyResHeader for the result, so the header must come from the
 * instance that made the call. A missing header and a caught exception both give a null return,
 * while service-reported failures give a header with IsFail set.
 */
using System;
using System.Collections.Generic;

using RENNOTIA.API.Melrorix.ReportService;
using RENNOTIA.Log;
using RENNOTIA.Model;
namespace RENNOTIA.API.Melrorix.Servers
{
    /// <summary>
    /// Report wrapper, used in order: get a report id, poll its state, then fetch its path.
    /// </summary>
    public class ServiceReport:MyService
    {
        /// <summary>
        /// The fields are copied only after validation because the check takes the header by ref
        /// and may change what aMyAuthHeader refers to.
        /// </summary>
        private AuthHeader ConvertAuthHeader(MyAuthHeader aMyAuthHeader)
        {
            if (!ValidationAuthHeader(ref aMyAuthHeader))
            {
                // A failed check does not stop the request: the client is sent with a null auth
                // header and the service decides the outcome.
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
        public MyResHeader GetMyResHeader(ReportService.ReportService reportService)
        {
            // Returns null when the response header is missing, which callers cannot tell apart
            // from the caught-exception case below.
            if (reportService.ResHeaderValue == null)
            {
                MyLog.APIMelrorix.Print.Error("获取账户信息结束 aResHeader is Null");
                return null;
            }
            MyResHeader _aResHeader = new MyResHeader();
            _aResHeader.desc = reportService.ResHeaderValue.desc;
            _aResHeader.oprs = reportService.ResHeaderValue.oprs;
            _aResHeader.oprtime = reportService.ResHeaderValue.oprtime;
            _aResHeader.quota = reportService.ResHeaderValue.quota;
            _aResHeader.rquota = reportService.ResHeaderValue.rquota;
            _aResHeader.status = reportService.ResHeaderValue.status;
            // A null failures array counts as success, so failures stays null and IsFail keeps its
            // default.
            if (reportService.ResHeaderValue.failures == null)
            {
                MyLog.APIMelrorix.Print.Debug(String.Format("API 请求返回成功 {0}", _aResHeader.status.ToString()));
                return _aResHeader;
            }

            _aResHeader.failures = new List<MyFailure>();
            foreach (RENNOTIA.API.Melrorix.ReportService.Failure item in reportService.ResHeaderValue.failures)
            {
                MyFailure _aMyFailure = new MyFailure();
                _aMyFailure.code = item.code;
                _aMyFailure.content = item.content;
                _aMyFailure.message = item.message;
                _aMyFailure.position = item.position;
                _aResHeader.failures.Add(_aMyFailure);
                // Each failure is logged at Debug level here, so failed requests show up only when
                // Debug logging is enabled.
                MyLog.APIMelrorix.Print.Debug(String.Format("请求返回的错误信息 {0}", _aMyFailure.ToString()));
            }
            // An empty failures array also counts as success, because IsFail is true only when at
            // least one failure was copied.
            _aResHeader.IsFail = _aResHeader.failures.Count > 0;
            return _aResHeader;
        }

        /// <summary>
        /// Each call gets its own client, so ResHeaderValue holds the reply to that one request and
        /// not to an earlier one.
        /// </summary>
        private ReportService.ReportService GetReportService(MyAuthHeader aMyAuthHeader)
        {
            ReportService.ReportService _aReportService = new ReportService.ReportService();
            _aReportService.AuthHeaderValue = ConvertAuthHeader(aMyAuthHeader);
            return _aReportService;
        }

        public MyResHeader GetReportId(MyAuthHeader authHeader,ReportRequestType reportType,out string reportId)
        {
            try
            {
                ReportService.ReportService _aService = GetReportService(authHeader);
                // The returned id is the key that GetReportStatus and GetReportPath take later for
                // the same report.
                reportId = _aService.getReportId(reportType);
                // The header is read after the call returns, because ResHeaderValue is filled in
                // by that call.
                return GetMyResHeader(_aService);
            }
            catch (Exception ex)
            {
                reportId = null;
                // Exceptions are logged at Debug level only and turn into a null return, with
                // reportId set to null.
                MyLog.APIMelrorix.Print.Debug(ex);
                return null;
            }
        }
        public MyResHeader GetReportStatus(MyAuthHeader authHeader, string reportId, out int isGenerated)
        {
            try
            {
                // A new client is used for each poll, so repeated status checks do not share a
                // response header.
                ReportService.ReportService _aService = GetReportService(authHeader);
                bool _bIsReportOk=false;
                // Only the generation state comes back through isGenerated; the second out value
                // is thrown away.
                _aService.getReportState(reportId, out isGenerated,out _bIsReportOk);
                return GetMyResHeader(_aService);
            }
            catch (Exception ex)
            {
                isGenerated = 0;
                // On exception isGenerated is 0 (not generated yet), so callers should check for a
                // null return before reading it.
                MyLog.APIMelrorix.Print.Debug(ex);
                return null;
            }
        }
        /// <summary>
        /// The path is meant to be fetched once GetReportStatus has reported the report as
        /// generated, following the order in the class summary.
        /// </summary>
        public MyResHeader GetReportPath(MyAuthHeader authHeader, string reportId, out string reportPath)
        {
            try
            {
                ReportService.ReportService _aService = GetReportService(authHeader);
                reportPath = _aService.getReportPath(reportId);
                return GetMyResHeader(_aService);
            }
            catch (Exception ex)
            {
                // As in the other two calls, an exception sets the out value to null and is logged
                // at Debug level only.
                reportPath = null;
                MyLog.APIMelrorix.Print.Debug(ex);
                return null;
            }
        }
        

 
        
    }
}
