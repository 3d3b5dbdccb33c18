using System.Data.SQLite;
using System.Globalization;

namespace RENNOTIA.DalSqlite.Common
{
    /// <summary>
    /// The "PinYin" collation that every ORDER BY of MyTools.SortToString names: Chinese text sorts
    /// by the zh-CN culture's order (its pronunciation), other text as that culture compares it.
    /// ManagerConnection registers it before the first connection opens.
    /// </summary>
    [SQLiteFunction(Name = "PinYin", FuncType = FunctionType.Collation)]
    public class PinYin : SQLiteFunction
    {
        private static readonly CompareInfo aCompareInfo = CultureInfo.GetCultureInfo("zh-CN").CompareInfo;

        public override int Compare(string param1, string param2)
        {
            return aCompareInfo.Compare(param1, param2);
        }
    }
}
