using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using Tests.APIMelrorix;
using Tests.Dal;
using Xunit;
using static RENNOTIA.Model.MelrorixEnum;

namespace Tests.Bll
{
    /// <summary>
    /// Report-day summaries of BReportDay on a SQLite account database.
    /// </summary>
    public class BllReportDayTests
    {
        private readonly DBKey key = BllDb.NewKey();

        private void AddRow(DateTime day, double cost, long clicks)
        {
            // Every row is plan level, for plan 2001, with a fixed 100 impressions; only day, cost
            // and clicks vary between calls.
            BReportDay.Insert(key, new MReportDay
            {
                ReportDayuuid = BReportDay.NewUUID(key), AccountID = long.Parse(key.Key), PlanID = 2001, RType = (long)ItemType.Plan,
                RDateTime = day, RCost = cost, RClick = clicks, RImpression = 100
            }, null);
        }

        [Fact]
        public void DaysOutsideTheRangeAreLeftOutOfQueriesAndSums()
        {
            BPlan.Insert(key, new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", CpcPlanId = 2001, CpcPlanName = "夏季", Budget = 100, MobilePriceRate = 1 });
            AddRow(new DateTime(2024, 3, 1), 10, 2);
            AddRow(new DateTime(2024, 3, 2), 20, 3);
            // The April row lies outside the March range used below, so its cost 99 and its 9
            // clicks must not reach the query count, the plan totals or the CSV.
            AddRow(new DateTime(2024, 4, 1), 99, 9);

            Assert.Equal(2, BReportDay.GetReportByDate(key, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)).Count);

            // The range totals are copied onto the plan: costs 10 plus 20 give RCost 30, and
            // clicks 2 plus 3 give RClick 5.
            BReportDay.UpdateReportDay(key, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
            // The plan is looked up by its CPC plan id as text, not by its uuid.
            MPlan plan = BPlan.GetPlanByIDs(key, new List<string> { "2001" }).Single();
            Assert.Equal(30, plan.RCost);
            Assert.Equal(5, plan.RClick);

            // StreamWriter writes UTF-8 by default, so the bytes can be decoded as UTF-8 to find
            // the Chinese plan name. Flush is needed first because the writer buffers.
            var ms = new MemoryStream();
            var sw = new StreamWriter(ms);
            BReportDay.WriteTypeSumarize(key, "demo", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), new List<string> { "2001" }, sw, EnumWriteType.CSV);
            sw.Flush();
            string written = System.Text.Encoding.UTF8.GetString(ms.ToArray());
            Assert.Contains("夏季", written);
            Assert.Contains("30", written);
            Assert.DoesNotContain("99", written);
        }

        [Fact]
        public void SummaryAllRowWithoutKeywordHasTheHeadersCellsAndThePercentInItsCell()
        {
            BPlan.Insert(key, new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", CpcPlanId = 2001, CpcPlanName = "夏季", Budget = 100, MobilePriceRate = 1 });
            AddRow(new DateTime(2024, 3, 1), 10, 2);

            var ms = new MemoryStream();
            var sw = new StreamWriter(ms);
            BReportDay.WriteTypeSumarizeAll(key, "demo", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), new List<string> { "2001" }, sw, EnumWriteType.CSV);
            sw.Flush();
            // Splitting on both CR and LF and dropping empty entries works for either line ending;
            // index 1 holds the header and index 2 the summary row.
            string[] lines = System.Text.Encoding.UTF8.GetString(ms.ToArray()).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // A trailing comma on the header is dropped before counting, so the row must have one
            // cell per header name.
            Assert.Equal(lines[1].TrimEnd(',').Split(',').Length, lines[2].Split(',').Length);
            // The 2.00% matches the row's 2 clicks over its 100 impressions and is expected as the
            // last, quoted cell.
            Assert.EndsWith(",\"2.00%\"", lines[2]);
        }

        [Fact]
        public void AccountReportSkipsARowWhoseAccountIsNotStored()
        {
            long id = long.Parse(key.Key);
            new RENNOTIA.DalSqlite.DAccount().Insert(key, new List<MAccount> { new MAccount { Accountuuid = "a1", AccountID = id, AccountName = "花店", domains = new string[0], Regions = new int[0], ExcludeIps = new string[0] } }, null);
            // The first report row names id plus one, which has no stored account. The test
            // expects that row to be skipped without an error, so only the second row's 5 clicks
            // reach the account.
            BAccount.UpdateReport(key, new List<MReportDay> { new MReportDay { AccountID = id + 1, RClick = 9 }, new MReportDay { AccountID = id, RClick = 5 } });
            Assert.Equal(5, BAccount.GetAccountByAccountId(key, id).RClick);
        }
    }

    /// <summary>
    /// The account download of BAccountDown from the ad platform stand-in into the database.
    /// </summary>
    [Collection("AdPlatform")]
    public class BllAccountDownTests
    {
        public BllAccountDownTests(AdPlatformFixture platform) { }

        [Fact]
        public void DownloadedAccountIsStoredPlanByPlan()
        {
            var user = new MUser { Useruuid = Guid.NewGuid().ToString("N"), Name = "demo", AccountID = 1001, Use = UseType.Yes };
            BUser.Insert(user, null);
            // The saved users that are in use are the ones a start offers.
            Assert.Contains(BUser.GetListUse(), u => u.Useruuid == user.Useruuid);
            DBKey key = BllDb.NewKey();
            var down = new BAccountDown();
            // The download runs asynchronously and reports through AsyncDownCallback, so the test
            // blocks on this event. Failed stages are collected by name so the assertion shows
            // which one broke.
            var done = new ManualResetEvent(false);
            var failed = new List<string>();
            down.AsyncDownCallback += (h, e) =>
            {
                // A failure also sets the event, so the wait returns at once instead of running to
                // its 60-second limit.
                if (e.State == EnumState.Failed) { failed.Add(e.ProgressType.ToString()); done.Set(); }
                if (e.State == EnumState.End && e.ProgressType == EnumProgressType.Complete) done.Set();
            };
            // An empty account id array is passed, with keywords, ideas and extra ideas all turned
            // on for download.
            down.BeginDownLoadFile(AdPlatformFixture.User(), key, new long[0], true, user.Useruuid, "示例花店",
                new DataDownLoadType { IsKwdDown = true, IsIdeaDown = true, IsExtraideaDown = true });

            Assert.True(done.WaitOne(60000));
            Assert.Empty(failed);
            // The key now holds the downloaded account id 1001, not the fresh number it was given,
            // so the download rewrites it.
            Assert.Equal("1001", key.Key);
            MPlan plan = BPlan.GetPlansByName(key, new[] { "鲜花速递" }).Single();
            Assert.Equal(2001, plan.CpcPlanId);
            MGroup group = BGroup.GetGroupByPlanuuid(key, plan.Planuuid).Single();
            Assert.Equal("玫瑰", group.GroupName);
            // Keywords are sorted by text length, longest first, so the assertion does not depend
            // on storage order.
            Assert.Equal(new[] { "玫瑰花", "红玫瑰" }, BKeyWord.GetKeywordsByGroupId(key, group.Groupuuid).Select(k => k.Cpc).OrderByDescending(c => c.Length));
            Assert.Single(BIdea.GetIdeaByGroupuuid(key, group.Groupuuid));
            // The download also writes the account id back onto the saved user.
            Assert.Equal(1001, BUser.GetModelByUseruuid(user.Useruuid).AccountID);
        }
    }
}
