using System.Threading;
using RENNOTIA.Model;

namespace Tests.Bll
{
    /// <summary>
    /// Account database keys for the Bll tests: the data layer reads the key as the account id, so
    /// each key is a fresh number (the folder comes from Tests.Dal.DalDb).
    /// </summary>
    public static class BllDb
    {
        private static long next = 700000000L + System.DateTime.Now.Ticks % 100000000L;

        public static DBKey NewKey()
        {
            string unused = Tests.Dal.DalDb.Root;
            return new DBKey { Type = DBType.Melrorix, Key = Interlocked.Increment(ref next).ToString() };
        }
    }
}
