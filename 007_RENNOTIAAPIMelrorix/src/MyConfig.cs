using RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.Common;

namespace RENNOTIA.API.Melrorix
{
    public class MyConfig
    {
        public static bool IsClientVersion = true;
        public static string ClientVersion = "1.0.0";
        public static readonly string URLBatchService = "http://api.agent.melrorix.com:8080/sem/sms/v1/BatchOperationService";
        public static readonly string UrlGetKey = "http://api.agent.melrorix.com:8080/getkey.do?username=";
        public static readonly string UrlGetPara = "http://api.agent.melrorix.com:8080/clientInfo.do";
        public static readonly string UrlGetSampleType = "http://api.agent.melrorix.com:8080/getSampleType.do?accountids=";
        public static readonly string URLAccounService = "http://api.agent.melrorix.com:8080/sem/sms/v1/AccountService";
        public static readonly string URLCpcPlanService = "http://api.agent.melrorix.com:8080/sem/sms/v1/CpcPlanService";
        public static readonly string URLCpcGrpService = "http://api.agent.melrorix.com:8080/sem/sms/v1/CpcGrpService";
        public static readonly string URLCpcService = "http://api.agent.melrorix.com:8080/sem/sms/v1/CpcService";
        public static readonly string URLCpcIdeaService = "http://api.agent.melrorix.com:8080/sem/sms/v1/CpcIdeaService";
        public static readonly string URLCpcExtraIdeaService = "http://api.agent.melrorix.com:8080/sem/sms/v1/CpcExtraIdeaService";
        public static readonly string URLReportService = "http://api.agent.melrorix.com:8080/sem/sms/v1/ReportService";
        public static readonly string URLAccountDownloadService = "http://api.agent.melrorix.com:8080/sem/sms/v1/AccountDownloadService";
        public static readonly string URLAdminService = "http://api.agent.melrorix.com:8080/sem/sms/v1/AdminService";
        public static readonly string URLKRService = "http://api.agent.melrorix.com:8080/sem/sms/v1/KRService";
        public static readonly string GetCityCode = "http://api.agent.melrorix.com:8080/getAllRegionCityDesc.do";

    }
}
