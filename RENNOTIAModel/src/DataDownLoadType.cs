/*
 * Holds four download switches: IsKwdDown, IsIdeaDown and IsExtraideaDown start true, while
 * IsReportDown starts false.
 */
namespace RENNOTIA.Model
{
    public class DataDownLoadType
    {
        bool isKwdDown = true;

        public bool IsKwdDown
        {
            get { return isKwdDown; }
            set { isKwdDown = value; }
        }
        bool isIdeaDown = true;

        public bool IsIdeaDown
        {
            get { return isIdeaDown; }
            set { isIdeaDown = value; }
        }
        bool isExtraideaDown = true;

        public bool IsExtraideaDown
        {
            get { return isExtraideaDown; }
            set { isExtraideaDown = value; }
        }
        /// <summary>
        /// Has no initializer, so it starts false and stays off unless a caller turns it on.
        /// </summary>
        bool isReportDown;

        public bool IsReportDown
        {
            get { return isReportDown; }
            set { isReportDown = value; }
        }
    }
}
