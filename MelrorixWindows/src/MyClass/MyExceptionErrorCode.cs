using RENNOTIA.API.Melrorix;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// The message shown for a result code of the ad platform or of the program's own checks.
    /// </summary>
    public static class MyExceptionErrorCode
    {
        private static readonly ResHeaderError errors = new ResHeaderError();

        /// <summary>No report file came back for the request (the platform's report error).</summary>
        public const long GET_REPORT_ERROR = 1025000;
        /// <summary>The report file could not be downloaded and saved.</summary>
        public const long SAVED_REPORT_ERROR = 2025001;
        /// <summary>The downloaded report could not be unpacked.</summary>
        public const long UNCOMPRESS_REPORT_ERROR = 2025002;

        public static string GetErrorMessage(long code)
        {
            return errors.GetMessage(code);
        }
    }
}

namespace Melrorix.Windows
{

    /// <summary>
    /// The columns of an upload result row, by their names in the result template.
    /// </summary>
    public enum ETempateResult
    {
        objId,
        errorCode,
        cpcPlanId,
        cpcPlanName,
        cpcGrpId,
        cpcGrpName,
        cpcId,
        cpc,
        cpcStatus,
        cpcIdeaId,
        cpcIdeaStatus
    }

    /// <summary>
    /// How an import ended.
    /// </summary>
    public enum ImportSuccessType
    {
        Success = 0,
        PartFailure = 1,
        Fail = 2
    }
}
