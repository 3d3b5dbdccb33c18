/*
 * Holds one shared static instance per data-access interface, each bound to its DalSqlite
 * implementation, so Bll code reaches storage through these fields. All of them are created when
 * the class is first used.
 */
using RENNOTIA.DalInterface;
using RENNOTIA.DalSqlite;

namespace RENNOTIA.Bll
{
    class Setting
    {
        internal static IIdea iIdea = new DIdea();
        internal static IShadowIdea iShadowIdea = new DShadowIdea();
        internal static IExtraidea iExtraidea = new DExtraidea();
        internal static IExtraShadowIdea iExtraShadowIdea = new DExtraShadowIdea();
        internal static IAccount iAccount = new DAccount();
        internal static IKeyWord iKeyWord = new DKeyWord();
        internal static IGroup iGroup=new DGroup();
        internal static IPlan iPlan = new DPlan();
        internal static IReportDay iReportDay = new DReportDay();
        internal static IUser iUser = new DUser();
        internal static IOther iOther = new DOther();
    }
}
