using System.Data.SQLite;
using System.Text;

namespace RENNOTIA.DalSqlite.Common
{
    /// <summary>
    /// The "PinYin" collation that every ORDER BY of MyTools.SortToString names. Texts compare by
    /// their GB2312 bytes: the common Chinese characters stand in GB2312 in pinyin order, and
    /// ASCII text sorts before Chinese text. ManagerConnection registers it before the first
    /// connection opens.
    /// </summary>
    [SQLiteFunction(Name = "PinYin", FuncType = FunctionType.Collation)]
    public class PinYin : SQLiteFunction
    {
        private static readonly Encoding aGb2312 = Encoding.GetEncoding("GB2312");

        public override int Compare(string param1, string param2)
        {
            byte[] a = aGb2312.GetBytes(param1 ?? string.Empty);
            byte[] b = aGb2312.GetBytes(param2 ?? string.Empty);
            for (int i = 0; i < a.Length && i < b.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return a[i] < b[i] ? -1 : 1;
                }
            }
            return a.Length.CompareTo(b.Length);
        }
    }
}
