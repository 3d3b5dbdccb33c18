/*
 * Reads an unpacked campaign report and builds one MReportDay per campaign, using the column 3
 * text as the key instead of a parsed number. Rows after the header that are not total rows are
 * split, parsed and merged by that key. SaveReport stores a list through BPlan under this
 * account's DBKey and then reloads the campaign view.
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
    /// Turns campaign report rows into per-campaign totals, keyed by the id in column 3 as a
    /// string.
    /// </summary>
    public class ResolvePlanReport : ReadCSVBase, IResolveReport
    {
        /// <summary>
        /// The account-level store key, set once in the constructor.
        /// </summary>
        DBKey aDbkey;
        public ResolvePlanReport(long accountID, string accountName)
            : base(accountID, accountName)
        {
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = accountID.ToString() };
        }

        /// <summary>
        /// Rows with the same ReportDayuuid are merged with MReportDay.Add. Cost, cpc, click,
        /// impression and ctr are in columns 4 to 8.
        /// </summary>
        public List<MReportDay> GetReportContent(string filename, Encoding encoding)
        {
            List<MReportDay> rList = new List<MReportDay>();
            using (StreamReader sr = new StreamReader(filename, encoding))
            {
                // Only the first line is skipped as the header.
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
                        // Total rows are skipped and reading goes on to the end of the file.
                        if (!str.StartsWith("总计"))
                        {
                        string[] arry = getReadLine(str);
                        // The id is kept as text, so it is never parsed, and a non-numeric id
                        // cannot throw here. The metric columns still go through Convert, and a
                        // row needs at least 9 fields.
                        MReportDay fc = new MReportDay()
                        {
                            ReportDayuuid = arry[3].ToString(),
                            RClick = Convert.ToInt32(arry[6]),
                            RCtr = Convert.ToInt64(arry[8].Trim(new char[] { '\0' })),
                            RCost = Convert.ToDouble(arry[4]),
                            RCpc = Convert.ToDouble(arry[5].Trim(new char[] { '\0' })),
                            RImpression = Convert.ToInt32(arry[7])
                        };
                        // String Equals compares ordinally and is case-sensitive, so "12" and
                        // "012" make two separate entries. Every key comes from a split field and
                        // is never null.
                        MReportDay model = rList.Find((m) => { return m.ReportDayuuid.Equals(fc.ReportDayuuid); });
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
            // The campaign view is reloaded only after the store update succeeds.
            BPlan.UpdateReport(aDbkey, report);
            MyApplication.C_Plan.Loading();
        }
    }
}
