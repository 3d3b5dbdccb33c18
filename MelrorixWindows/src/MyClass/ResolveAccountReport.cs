/*
 * Reads a downloaded account report file and saves its totals row for one account.
 * GetReportContent skips the first line, stops at the first later line starting with 总计, splits it
 * with getReadLine, and maps columns 3 to 7 into one MReportDay. SaveReport passes the list to
 * BAccount under this account's key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using RENNOTIA.Model;
using RENNOTIA.Bll;

namespace Melrorix.Windows.MyClass
{
    class ResolveAccountReport:ReadCSVBase,IResolveReport
    {
        DBKey aDbkey;
        public ResolveAccountReport(long accountID, string accountName)
            : base(accountID, accountName)
        {
            // The key is built once from the constructor's account id.
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = accountID.ToString() };
        }

        public List<MReportDay> GetReportContent(string filename, Encoding encoding)
        {
            List<MReportDay> rList = new List<MReportDay>();
            using (StreamReader sr = new StreamReader(filename,encoding))
            {
                bool frist = true;
                while (true)
                {
                    string str = sr.ReadLine();
                    if (str == null)
                        break;
                    // The first line is always skipped, even if it starts with 总计.
                    if (frist)
                        frist = false;
                    else if (str.StartsWith("总计"))
                    {
                        string[] arry = getReadLine(str);
                        // AccountID comes from BUser.CurrentUser, not from the constructor's id.
                        // Null characters are trimmed from columns 4 and 7. Malformed numbers
                        // throw FormatException, and fewer than 8 fields throw
                        // IndexOutOfRangeException.
                        rList.Add(new MReportDay()
                        {
                            AccountID = BUser.CurrentUser.AccountID,
                            RClick = Convert.ToInt32(arry[5]),
                            RCtr = Convert.ToInt64(arry[7].Trim(new char[] { '\0' })),
                            RCost = Convert.ToDouble(arry[3]),
                            RCpc = Convert.ToDouble(arry[4].Trim(new char[] { '\0' })),
                            RImpression = Convert.ToInt32(arry[6])
                        });
                        // Only the first matching line is read, so the list holds zero or one
                        // entry.
                        break;
                    }
                }
            }
            return rList;
        }
        public void SaveReport(List<MReportDay> report)
        {
            // The update runs first, and Loading is called only after it returns.
            BAccount.UpdateReport(aDbkey, report);
            MyApplication.C_Tab_Account.Loading();
        }
    }
}
