/*
 * Requests a report from the remote report service, waits until the report is ready, downloads it
 * and unpacks it to a local file. FileNameReport runs the whole sequence. GetReportType builds the
 * request, and GetReportFilePath gets a report id and polls until the service hands out a download
 * path. SaveReportFile then posts to that path and stores the response as a .zip named after the
 * id, and MyZipCode unpacks it. Each service call stores its response header in _resHeader, and
 * GetResHeaderValue raises the first failure listed there as a MyException.
 */
using System;
using System.Net;
using System.Threading;
using System.Text;
using System.IO;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.API.Melrorix.ReportService;
using RENNOTIA.Model;
using RENNOTIA.Bll;
using static RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.Common;
using RENNOTIA.Log;

namespace Melrorix.Windows.MyClass
{
    public class MyReportService
    {
        private ServiceReport _reportService;
        /// <summary>
        /// Built once from the user in the constructor and sent with every service call.
        /// </summary>
        private MyAuthHeader _authHeader;
        /// <summary>
        /// Overwritten by every service call and read by GetResHeaderValue right after the call.
        /// </summary>
        private MyResHeader _resHeader;
        private string accountId;
        private string token;

        public MyReportService(MUser aUser)
        {
            _authHeader = new MyAuthHeader(aUser);
            _reportService = new ServiceReport();  
        }

        /// <summary>
        /// Returns the path of the unpacked report file. The download is stored as
        /// DownTemp\ReportDB\&lt;id&gt;.zip under the application folder and unpacked into a
        /// subfolder named after the report id. For id 123 that subfolder is
        /// ...\DownTemp\ReportDB\123.
        /// </summary>
        public string FileNameReport(ReportType reportType, DateTimePair dateRange)
        {
            // Passing null ids means the request carries no statIds.
            ReportRequestType rType = GetReportType(null, reportType, dateRange);
            string reportId = string.Empty;
            string filePath = string.Empty;
            string newFilePath = string.Empty;
            filePath = GetReportFilePath(rType, ref reportId);            

            if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(reportId))
            {
                throw new MyException(1025000, MyExceptionErrorCode.GetErrorMessage(1025000L));
            }
            // The out value newFilePath is the download folder, which becomes the base of the
            // unpack target.
            filePath = SaveReportFile(filePath, reportId, out newFilePath);

            if (string.IsNullOrEmpty(filePath))
            {
                throw new MyException(2025001, MyExceptionErrorCode.GetErrorMessage(2025001L));
            }
            string toPath = Path.Combine(newFilePath, reportId);
            string aFile = string.Empty;
            if (!MyZipCode.UnMakeGZipFile(filePath, toPath, reportId, out aFile))
            {
                throw new MyException(2025002, MyExceptionErrorCode.GetErrorMessage(2025002L));
            }
            return aFile;
        }
        /// <summary>
        /// 获取报表请求类型
        /// </summary>
        /// <returns></returns>
        public ReportRequestType GetReportType(long[] ids, ReportType reportType, DateTimePair dateRange)
        {
            // ids may be null. Only the date range and report type vary between calls, and every
            // other field gets the same value each time.
            ReportRequestType rType = new ReportRequestType();
            // Each xxxSpecified flag marks its paired optional value as present, since
            // XmlSerializer-style proxies leave an optional value type out of the request while
            // its flag is false.
            rType.statRangeSpecified = true;
            rType.performanceData = new string[] { "cost", "cpc", "click", "impression", "ctr" };
            rType.startDate = dateRange.BeginDate;
            rType.endDate = dateRange.EndDate;
            rType.idOnly = false;
            rType.idOnlySpecified = true;
            rType.format = 1;
            rType.formatSpecified = true;
            // The enum member is sent as its numeric value.
            rType.reportType = Convert.ToInt32(reportType);
            rType.statIds = ids;
            rType.statRange = 1;
            rType.unitOfTime = 1;
            rType.unitOfTimeSpecified = true;

            return rType;
        }
        /// <summary>
        /// 解析服务响应头部信息
        /// </summary>
        private void GetResHeaderValue()
        {
            // A null header, which happens before any call has been made, means there is nothing
            // to check.
            if (_resHeader == null)
            {
                return;
            }
            if (_resHeader.failures != null)
            {
                // Only the first non-null failure is raised, and its code serves as both the
                // exception code and the message lookup key.
                foreach (var failure in _resHeader.failures)
                {
                    if (failure != null)
                    {
                        throw new MyException(failure.code, MyExceptionErrorCode.GetErrorMessage(failure.code));
                    }
                }
            }
        }
        /// <summary>
        /// Returns the download path, or an empty string when no id comes back or the status ends
        /// at -1. FileNameReport turns an empty result into an exception.
        /// </summary>
        public string GetReportFilePath(ReportRequestType rType, ref string reportId)
        {
            MyLog.APIMelrorix.Print.Info("获取报表任务ID：开始获取");
            _resHeader = _reportService.GetReportId(_authHeader, rType, out reportId);
            MyLog.APIMelrorix.Print.Info("获取报表任务ID：完成获取");
            // With no id, any failure in the header is raised first, and an empty path is returned
            // only if the header lists none.
            if (reportId == null || reportId.Equals(string.Empty))
            {
                GetResHeaderValue();
                return string.Empty;
            }
            int code = 0;
            // Polls while the status is 0 and sleeps 2 seconds after every call, including the one
            // that ends the loop. A failure in the header ends the loop by throwing.
            while (code == 0)
            {
                MyLog.APIMelrorix.Print.Info("获取报表文件状态：开始获取");
                _resHeader = _reportService.GetReportStatus(_authHeader, reportId, out code);
                MyLog.APIMelrorix.Print.Info("获取报表文件状态：完成获取");
                GetResHeaderValue();
                Thread.Sleep(2 * 1000);
            }
            // Only -1 is treated as failed, and any other nonzero status goes on to fetch the
            // path.
            if (code == -1)
            {
                return string.Empty;
            }
            string path = string.Empty;
            MyLog.APIMelrorix.Print.Info("获取报表文件路径：开始获取");
            _resHeader = _reportService.GetReportPath(_authHeader, reportId, out path);
            MyLog.APIMelrorix.Print.Info("获取报表文件路径：完成获取");
            GetResHeaderValue();
            return path;
        }

        /// <summary>
        /// Posts the form fields accountId, token, an empty fid and accountFileId (set to the
        /// report id) to aWebFilePath. It writes the whole response body to the .zip file,
        /// replacing any earlier file of that name because of FileMode.Create. Request and file
        /// errors propagate as exceptions.
        /// </summary>
        public string SaveReportFile(string aWebFilePath, string aFileID, out string aFolder)
        {
            aFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DownTemp\ReportDB\");
            if (!Directory.Exists(aFolder))
            {
                Directory.CreateDirectory(aFolder);
            }
            string aFile = Path.Combine(aFolder, aFileID + ".zip");
            HttpWebRequest httpRq = (HttpWebRequest)WebRequest.Create(aWebFilePath);
            ASCIIEncoding myAscii = new ASCIIEncoding();
            string reqParam = "accountId=" + accountId;
            reqParam += "&token=" + token;
            reqParam += "&fid=";
            reqParam += "&accountFileId=" + aFileID;

            byte[] clientReqParams = myAscii.GetBytes(reqParam);
            httpRq.Method = "POST";
            httpRq.ContentType = "application/x-www-form-urlencoded";
            // ContentLength has to be set before GetRequestStream and has to equal the number of
            // bytes written.
            httpRq.ContentLength = clientReqParams.Length;
            Stream st = httpRq.GetRequestStream();
            st.Write(clientReqParams, 0, clientReqParams.Length);
            // The request stream is closed before GetResponse so the body is complete when the
            // request is sent.
            st.Close();
            HttpWebResponse httpRs = (HttpWebResponse)httpRq.GetResponse();
            long totalBytes = httpRs.ContentLength;//总大小
            using (Stream rsSt = httpRs.GetResponseStream())
            {
                using (Stream fsSt = new FileStream(aFile, FileMode.Create))
                {
                    long totalDownloadedByte = 0;
                    var by = new byte[1024];
                    var osize = rsSt.Read(by, 0, (int)by.Length);
                    // Copies the body in 1024-byte chunks until Read returns 0 at the end of the
                    // stream.
                    while (osize > 0)
                    {
                        totalDownloadedByte = osize + totalDownloadedByte;
                        fsSt.Write(by, 0, osize);
                        osize = rsSt.Read(by, 0, (int)by.Length);
                    }
                }
            }
            return aFile;
        }
    }
}
