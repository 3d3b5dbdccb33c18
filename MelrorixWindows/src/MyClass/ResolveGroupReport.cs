/*
 * Reads an unpacked ad group report one line at a time and splits each data row with the inherited
 * getReadLine. Each row becomes one MReportDay, and rows with the same group id are folded into
 * the first entry for that id. SaveReport passes a list to BGroup under this account's DBKey and
 * then reloads the group view.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using RENNOTIA.Model;
using RENNOTIA.Bll;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// Turns ad group report rows into per-group totals. The header row and the total row are
    /// skipped.
    /// </summary>
    public class ResolveGroupReport : ReadCSVBase, IResolveReport
    {
        /// <summary>
        /// Built once in the constructor from the account id; SaveReport is its only user.
        /// </summary>
        DBKey aDbkey;
        public ResolveGroupReport(long accountID, string accountName)
            : base(accountID, accountName)
        {
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = accountID.ToString() };
        }

        /// <summary>
        /// Rows that share a GroupID are merged into one entry through MReportDay.Add. Lookup is
        /// linear, so n rows cost O(n²) comparisons.
        /// </summary>
        public List<MReportDay> GetReportContent(string filename, Encoding encoding)
        {
            List<MReportDay> rList = new List<MReportDay>();
            using (StreamReader sr = new StreamReader(filename, encoding))
            {
                // Only the very first line is dropped as the header, whatever it contains.
                bool frist = true;
                while (true)
                {
                    string str = sr.ReadLine();
                    if (str == null)
                        break;
                    if (frist)
                        frist = false;
                    else
                    {
                         // A total row is skipped but the loop goes on, so any rows after it are
                         // still read.
                         if (!str.StartsWith("总计"))
                        {
                        string[] arry = getReadLine(str);
                        // Column map: 4 group id, 5 cost, 6 cpc, 7 click, 8 impression, 9 ctr. A
                        // row with fewer than 10 fields, or a field Convert cannot parse, throws
                        // and ends the whole read.
                        MReportDay fc = new MReportDay()
                        {
                            GroupID = Convert.ToInt64(arry[4]),
                            RClick = Convert.ToInt32(arry[7]),
                            RCtr = Convert.ToInt64(arry[9].Trim(new char[] { '\0' })),
                            RCost = Convert.ToDouble(arry[5]),
                            RCpc = Convert.ToDouble(arry[6].Trim(new char[] { '\0' })),
                            RImpression = Convert.ToInt32(arry[8])
                        };
                        // Example: rows for groups 7, 9, 7 leave two entries, and the second row
                        // for 7 goes to the first entry's Add.
                        MReportDay model = rList.Find((m) => { return m.GroupID.Equals(fc.GroupID); });
                        if (model != null)
                            model.Add(fc);
                        else
                            rList.Add(fc);
                        }
                    }
                   
                }
            }
            return rList;
        }
        public void SaveReport(List<MReportDay> report)
        {
            // The view is reloaded only after UpdateReport returns, and an exception from it skips
            // the reload.
            BGroup.UpdateReport(aDbkey, report);
            MyApplication.C_Group.Loading();
        }
    }
}
