/*
 * Reads an unpacked ad (idea) report and turns every data row after the header into an MReportDay
 * keyed by idea id. Rows for an id that is already in the list are passed to that entry's Add
 * instead of being appended. SaveReport hands a list to BIdea under this account's DBKey and then
 * reloads the idea view.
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
    /// Turns ad (idea) report rows into per-ad totals. The header row and the total row are
    /// skipped.
    /// </summary>
    public class ResolveIdeaReport : ReadCSVBase, IResolveReport
    {
        /// <summary>
        /// Holds the account id as a string key of type Melrorix and is set once per instance.
        /// </summary>
        DBKey aDbkey;
        public ResolveIdeaReport(long accountID, string accountName)
            : base(accountID, accountName)
        {
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = accountID.ToString() };
        }

        /// <summary>
        /// Rows with the same IdeaID are merged with MReportDay.Add. Any malformed number throws
        /// and stops the whole read.
        /// </summary>
        public List<MReportDay> GetReportContent(string filename, Encoding encoding)
        {
            List<MReportDay> rList = new List<MReportDay>();

            using (StreamReader sr = new StreamReader(filename, encoding))
            {
                // Only the first line of the file is treated as the header.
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
                        // Total rows are passed over without stopping the loop.
                        if (!str.StartsWith("总计"))
                        {
                        string[] arry = getReadLine(str);
                        // Column map: 5 idea id, 6 cost, 7 cpc, 8 click, 9 impression, 10 ctr. A
                        // row needs at least 11 fields. Only the cpc and ctr fields have trailing
                        // or leading '\0' trimmed before parsing.
                        MReportDay fc = new MReportDay()
                        {
                            IdeaID = Convert.ToInt64(arry[5]),
                            RClick = Convert.ToInt32(arry[8]),
                            RCtr = Convert.ToInt64(arry[10].Trim(new char[] { '\0' })),
                            RCost = Convert.ToDouble(arry[6]),
                            RCpc = Convert.ToDouble(arry[7].Trim(new char[] { '\0' })),
                            RImpression = Convert.ToInt32(arry[9])
                        };
                        // Find stops at the first match, and each new id is appended only once, so
                        // every IdeaID appears in at most one entry.
                        MReportDay model = rList.Find((m) => { return m.IdeaID.Equals(fc.IdeaID); });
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
            // The store is updated before C_Idea reloads, so a failed update leaves the view
            // unreloaded.
            BIdea.UpdateReport(aDbkey, report);
            MyApplication.C_Idea.Loading();
        }
    }
}
