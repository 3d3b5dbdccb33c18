/*
 * Holds process-wide endpoint settings. Every service URL is Host plus a fixed path, computed once
 * when the class is first used, so the environment variable must be set before that point to take
 * effect.
 */
namespace RENNOTIA.API.Melrorix
{
    public class MyConfig
    {
        /// <summary>
        /// 接口服务器地址（协议://主机:端口），环境变量 MELRORIX_API_HOST 可改指其它服务器，例如 http://127.0.0.1:8080
        /// </summary>
        public static readonly string Host = System.Environment.GetEnvironmentVariable("MELRORIX_API_HOST") ?? "http://api.agent.melrorix.com:8080";
        /// <summary>
        /// These are mutable statics, unlike the URLs, so any code can change them at run time.
        /// </summary>
        public static bool IsClientVersion = true;
        public static string ClientVersion = "1.0.0";
        /// <summary>
        /// Static readonly fields initialize in textual order, and these rely on Host being
        /// declared above them. Moving Host below them would leave them holding just the path.
        /// </summary>
        public static readonly string URLBatchService = Host + "/sem/sms/v1/BatchOperationService";
        /// <summary>
        /// Ends with the query key, so callers append the user name directly, as GeneratePwd does.
        /// </summary>
        public static readonly string UrlGetKey = Host + "/getkey.do?username=";
        public static readonly string UrlGetPara = Host + "/clientInfo.do";
        public static readonly string UrlGetSampleType = Host + "/getSampleType.do?accountids=";
        public static readonly string URLAccounService = Host + "/sem/sms/v1/AccountService";
        public static readonly string URLCpcPlanService = Host + "/sem/sms/v1/CpcPlanService";
        public static readonly string URLCpcGrpService = Host + "/sem/sms/v1/CpcGrpService";
        public static readonly string URLCpcService = Host + "/sem/sms/v1/CpcService";
        public static readonly string URLCpcIdeaService = Host + "/sem/sms/v1/CpcIdeaService";
        public static readonly string URLCpcExtraIdeaService = Host + "/sem/sms/v1/CpcExtraIdeaService";
        public static readonly string URLReportService = Host + "/sem/sms/v1/ReportService";
        public static readonly string URLAccountDownloadService = Host + "/sem/sms/v1/AccountDownloadService";
        public static readonly string URLAdminService = Host + "/sem/sms/v1/AdminService";
        public static readonly string URLKRService = Host + "/sem/sms/v1/KRService";
        public static readonly string URLPagePreviewService = Host + "/sem/sms/v1/PagePreviewService";
        public static readonly string GetCityCode = Host + "/getAllRegionCityDesc.do";

    }
}
