/*
 * Tests of the Windows client's helper classes, each run against throwaway data. The tests check
 * that account validation stops at the first failing rule and returns its message, derive last
 * week's Monday from any day, and parse CSV lines and platform report files into plans and report
 * rows. Further tests check how local models are converted for the service and that exports are
 * written as tab-separated text. TempFile gives every test file a unique name inside one folder
 * per run. ExportTests fills a fresh database in its constructor, and xUnit builds a new instance
 * for each test, so each export test sees only its own account, plan, group, keyword and idea.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Melrorix.Windows;
using Melrorix.Windows.MyClass;
using Melrorix.Windows.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using Tests.Bll;
using Xunit;
using static RENNOTIA.Model.MelrorixEnum;

namespace Tests.Windows
{
    /// <summary>Files the tests write, in a temp folder.</summary>
    internal static class TempFile
    {
        /// <summary>
        /// Fixed once per process by the static initializer, so every file of one run shares this
        /// folder; a new Guid keeps runs apart.
        /// </summary>
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "win001_" + Guid.NewGuid().ToString("N"));

        public static string Write(string text, Encoding encoding)
        {
            // CreateDirectory does nothing when the folder already exists, so calling it on every
            // write is harmless and the first write cannot fail for a missing folder.
            Directory.CreateDirectory(Dir);
            string path = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".csv");
            // The text is written in the encoding given; the ReadCSV tests pass GB2312 so the
            // Chinese captions are stored as GB2312 bytes.
            File.WriteAllText(path, text, encoding);
            return path;
        }
    }

    public class MyClassValidateTests
    {
        /// <summary>
        /// The rows build on one another: each row repairs the value that failed in the row before
        /// and breaks the next rule, so the codes follow the order of the checks. For example, the
        /// row with budget 51 and 11 changes fails on the change count; the next row lowers the
        /// count to 10 and adds 21 addresses instead.
        /// </summary>
        [Theory]
        [InlineData(0d, 0, 0, "1.1.1.1", 0)]
        [InlineData(-5d, 0, 0, "1.1.1.1", 1000002)]      // not digits
        [InlineData(50d, 0, 0, "1.1.1.1", 1000003)]      // 0 or above 50
        [InlineData(51d, 11, 0, "1.1.1.1", 1000004)]     // at most 10 budget changes a day
        [InlineData(51d, 10, 21, "1.1.1.1", 1000006)]    // at most 20 excluded addresses
        [InlineData(51d, 10, 1, "256.1.1.1", 1000007)]   // each part 0..255
        public void AccountChecksStopAtTheFirstFailure(double budget, int dailyMods, int extraIps, string ip, long code)
        {
            var ips = new List<string> { ip };
            // The given address comes first and extraIps copies of a valid one follow, so 21 extra
            // addresses make 22 in all.
            ips.AddRange(Enumerable.Repeat("10.0.0.1", extraIps));
            var account = new MAccount { Budget = budget, DailyPriceModTimes = dailyMods, ExcludeIps = ips.ToArray() };
            string err = null;

            // Only the row with code 0 is expected to pass; otherwise the message comes back
            // through the ref parameter, and err stays null on success.
            Assert.Equal(code == 0, new AccountValidate(account).Validate(ref err));
            // The expected text is looked up from the code, so the test follows GetErrorMessage's
            // table rather than fixed wording.
            Assert.Equal(code == 0 ? null : MyExceptionErrorCode.GetErrorMessage(code), err);
        }
    }

    public class MyAccountReportTests
    {
        [Theory]
        [InlineData("2026-12-07")]   // Monday
        [InlineData("2026-12-09")]
        [InlineData("2026-12-13")]   // Sunday, whose DayOfWeek is 0
        public void LastWeekRunsFromTheMondayBeforeTheDaysWeek(string day)
        {
            // All three days lie in the week starting Monday 2026-12-07, so the answer is seven
            // days before that Monday. For Sunday 2026-12-13 this means thirteen days back: Sunday
            // counts as the week's last day even though its DayOfWeek value is the lowest.
            Assert.Equal(new DateTime(2026, 11, 30), MyAccountReport.LastWeekMonday(DateTime.Parse(day)));
        }
    }

    public class ReadCSVTests
    {
        /// <summary>
        /// The same encoding object writes the files and is passed to GetPlanReport.
        /// </summary>
        private static readonly Encoding Gb = Encoding.GetEncoding("GB2312");

        [Theory]
        [InlineData("a\tb,c", new[] { "a", "b,c" })]                      // tabs win over commas
        [InlineData("\"a,b\",c", new[] { "a,b", "c" })]                  // a quoted field keeps its comma
        [InlineData("x,\"say \"\"hi\"\"\",y", new[] { "x", "say \"hi\"", "y" })] // doubled quote is one quote
        public void LinesSplitOnTabsElseOnCommasOutsideQuotes(string line, string[] expected)
        {
            Assert.Equal(expected, ReadCSVBase.GetReadLine(line));
        }

        /// <summary>
        /// getReadLineList can only be reached from a derived class, so this subclass exposes it to
        /// the test.
        /// </summary>
        private class ListReader : ReadCSVBase
        {
            public List<string> Split(string line) { return getReadLineList(line); }
        }

        [Fact]
        public void ListSplitKeepsTheEmptyFieldAfterALastComma()
        {
            Assert.Equal(new[] { "a", "b", "" }, new ListReader().Split("a,b,"));
        }

        [Fact]
        public void PlanDayReportReadsColumnsByCaptionAndSkipsTheTotal()
        {
            // The report's thirteen captions in reverse order.
            string path = TempFile.Write(
                "有消耗词量,关键词平均排名,转化次数,点击率,展示数,点击数,点击均价,消耗,推广计划,推广计划ID,账户,日期,编号\n" +
                "1,2.5,0,7%,100,7,1.8,12.5,夏季,2001,acc,2024-03-01,1\n" +
                "1,2.5,0,7%,100,7,1.8,12.5,--,--,--,--,总计\n", Gb);

            // The captions are in reverse order, yet each value is still found through its
            // caption. The 总计 row must be skipped, otherwise Single() would throw on two rows;
            // 9001 becomes each row's AccountID.
            MReportDay row = new ReadCSV(9001, "acc").GetReportPlanDay(path).Single();

            Assert.Equal("夏季", row.PlanName);
            Assert.Equal(2001, row.PlanID);
            Assert.Equal(new DateTime(2024, 3, 1), row.RDateTime);
            Assert.Equal(12.5, row.RCost);
            Assert.Equal(7, row.RClick);
            Assert.Equal(9001, row.AccountID);
            // RType is stored as a long, so the enum is cast before comparing.
            Assert.Equal((long)ItemType.Plan, row.RType);
        }

        [Fact]
        public void PlanFileReadsByPositionWithItsScheduleAndIds()
        {
            string path = TempFile.Write(
                "推广计划ID,推广计划名称,推广计划每日预算,投放地区代码,投放地区名称,IP排除列表,否定关键词列表,精确否定关键词列表,推广暂停时段\n" +
                "31,夏季,80,1||2,,,鞋||帽,,1**8**12||2**0\n", Gb);
            string[] ids = null;

            // Besides returning the plans, GetPlans fills ids through the ref parameter with each
            // row's first column.
            MPlan plan = new ReadCSV(9001, "acc").GetPlans(path, ref ids).Single();

            Assert.Equal(new[] { "31" }, ids);
            Assert.Equal("夏季", plan.CpcPlanName);
            Assert.Equal(80, plan.Budget);
            // "1||2" splits on "||" into region codes 1 and 2; the negative words are split the
            // same way.
            Assert.Equal(new[] { 1, 2 }, plan.Regions);
            Assert.Equal(new[] { "鞋", "帽" }, plan.NegativeWords);
            // An empty list field is read as null, not as an empty array.
            Assert.Null(plan.ExactNegativeWords);
            // "2**0" has fewer than three parts and is dropped.
            var s = plan.Schedule.Single();
            // A kept entry such as "1**8**12" splits on "**" into weekday 1, start hour 8 and end
            // hour 12.
            Assert.Equal(new long[] { 1, 8, 12 }, new long[] { s.WeekDay, s.StartHour, s.EndHour });
            Assert.Equal(OnlineType.Add, plan.Tag);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PlanReportIsTabbedAndWithMaterialTakesTheStoredPlan(bool isMaterial)
        {
            // A fresh database whose key text parses as the account ID used below.
            DBKey key = BllDb.NewKey();
            long accountId = long.Parse(key.Key);
            // The stored plan's CpcPlanId 2001 matches the report row's plan ID; that link
            // supplies the material columns, such as budget 80 and JoinUnion.
            BPlan.Insert(key, new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", CpcPlanId = 2001, CpcPlanName = "夏季", Budget = 80, MobilePriceRate = 1, JoinUnion = true });
            string path = TempFile.Write(
                "编号,日期,账户,推广计划ID,推广计划,消耗,点击均价,点击数,展示数,点击率\n" +
                "1,2024-03-01,acc,2001,夏季,5,1,5,50,10%\n" +
                "总计,--,--,--,--,5,1,5,50,10%\n", Gb);

            // The result is split on CRLF, and RemoveEmptyEntries drops the empty piece after the
            // last line break.
            string[] lines = new ReadCSV(accountId, "acc").GetPlanReport(path, Gb, isMaterial).ToString()
                .Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            if (!isMaterial)
            {
                // Without material, the data row is the input row with its commas turned into
                // tabs.
                Assert.Equal("1\t2024-03-01\tacc\t2001\t夏季\t5\t1\t5\t50\t10%", lines[1]);
                return;
            }
            // With material, the account column is gone and the plan's state, budget and union
            // columns follow the plan name.
            Assert.StartsWith("编号\t日期\t推广计划ID\t推广计划\t推广计划状态\t推广计划每日预算\t是否内容关联\t消耗", lines[0]);
            string[] row = lines[1].Split('\t');
            Assert.Equal(new[] { "1", "2024-03-01", "2001", "夏季" }, row.Take(4));
            // Index 5 is the 推广计划每日预算 column, filled from the stored plan's Budget of 80.
            Assert.Equal("80", row[5]);
            Assert.Equal(RENNOTIA.Bll.ModelService.PlanValue.JoinUnionStr(true), row[6]);
            // The total row names no plan, so the three inserted columns (indices 4 to 6) show
            // "--".
            Assert.Equal(new[] { "--", "--", "--" }, lines[2].Split('\t').Skip(4).Take(3));
        }
    }

    public class MyModelConvertTests
    {
        [Theory]
        [InlineData(false, OnlineType.Update)]
        [InlineData(true, OnlineType.Add)]
        [InlineData(false, OnlineType.Add)]
        public void EmptyWordsAndScheduleGoOutAsTheServiceNeeds(bool isNew, OnlineType tag)
        {
            // Only BudgetTag is marked Changed, which is why budgetSpecified holds in every row.
            var plan = new MPlan { CpcPlanName = "夏季", Budget = 80, Tag = tag, NegativeWords = new[] { "" }, Schedule = new List<MPlan.MSchedule>(), BudgetTag = ColumnState.Changed };

            // The true argument selects the add conversion. The third row sends an Add-tagged plan
            // through the update conversion: there the tag alone decides the schedule, while the
            // call decides the words and the name.
            var sent = isNew ? MyModelConvert.ModelPlanToCpcPlanType(new List<MPlan> { plan }, true).Single()
                             : MyModelConvert.ModelPlanToCpcPlanType(new List<MPlan> { plan }).Single();

            // An update sends "$" for "no words" (an empty list would keep the server's), an add sends none.
            Assert.Equal(isNew ? null : new[] { "$" }, sent.negativeWords);
            // An existing plan with no schedule gets one empty entry that clears the server's.
            Assert.Equal(tag == OnlineType.Add ? 0 : 1, sent.schedule == null ? 0 : sent.schedule.Length);
            // An update names only changed fields.
            Assert.Equal(isNew ? "夏季" : null, sent.cpcPlanName);
            Assert.True(sent.budgetSpecified);
        }

        [Theory]
        [InlineData(OnlineType.Add, false)]
        [InlineData(OnlineType.Update, true)]
        public void GroupPricedKeywordSendsNoPriceWhenNew(OnlineType tag, bool priceSpecified)
        {
            var key = new MKeyWord { Cpc = "鞋", IsGroupPrice = true, Price = 3, Tag = tag };

            // Both rows use the conversion with true and expect price 0; only the tag decides
            // whether a group-priced keyword marks its price as specified.
            var sent = MyModelConvert.ModelKeywordToCpcType(new List<MKeyWord> { key }, true).Single();

            Assert.Equal(0, sent.price);
            Assert.Equal(priceSpecified, sent.priceSpecified);
        }

        [Fact]
        public void KeywordTextIsSimplifiedAndLowerCased()
        {
            MKeyWord key = MyModelConvert.ConvertKeyWord(new MKeyWord { Cpc = "ABC鞋櫃", VisitUrl = "", MobileVisitUrl = "" });

            // "ABC鞋櫃" becomes "abc鞋柜": the letters are lower-cased and 櫃 is mapped to 柜.
            Assert.Equal("abc鞋柜", key.Cpc);
        }
    }

    public class ExportTests
    {
        /// <summary>
        /// Runs once per test instance, so each test gets its own database.
        /// </summary>
        private readonly DBKey key = BllDb.NewKey();
        private readonly MyExportTreeView.Model model;

        public ExportTests()
        {
            long accountId = long.Parse(key.Key);
            // Stored through the data layer: BAccount.Insert also asks the platform for the account's features.
            new RENNOTIA.DalSqlite.DAccount().Insert(key, new List<MAccount> { new MAccount { Accountuuid = "a1", AccountID = accountId, AccountName = "花店", Budget = 0, Tag = OnlineType.Update, ExcludeIps = new string[0], Regions = new int[0] } }, null);
            var plan = new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", AccountID = accountId, CpcPlanId = 11, CpcPlanName = "夏季", Budget = 80, MobilePriceRate = 1, IsAccountRegions = 1 };
            BPlan.Insert(key, plan);
            var group = new MGroup { Groupuuid = BGroup.NewUUID(key), Planuuid = plan.Planuuid, CpcPlanId = 11, GroupID = 22, GroupName = "鞋", MaxPrice = 1.5 };
            BGroup.Insert(key, group, null);
            BKeyWord.Insert(key, new MKeyWord { KeyWorduuid = BKeyWord.NewUUID(key), Planuuid = plan.Planuuid, Groupuuid = group.Groupuuid, Cpc = "跑鞋", IsGroupPrice = true, VisitUrl = "http://a.com" }, null);
            BIdea.Insert(key, new MIdea { Ideauuid = BIdea.NewUUID(key), Planuuid = plan.Planuuid, Groupuuid = group.Groupuuid, Title = "好鞋", Description1 = "d1", Description2 = "d2" }, null);
            // The model names what to export: the account, the single plan, and under that plan's
            // uuid a list holding its one group.
            model = new MyExportTreeView.Model
            {
                AccountID = accountId,
                Planuuids = new List<string> { plan.Planuuid },
                Groupuuids = new Dictionary<string, List<string>> { { plan.Planuuid, new List<string> { group.Groupuuid } } }
            };
        }

        private string[][] Export(IExport export)
        {
            // The stream is read only after the writer is disposed, so everything has been
            // flushed; ToArray still works on a closed MemoryStream.
            var ms = new MemoryStream();
            using (var sw = new StreamWriter(ms, Encoding.UTF8))
            {
                export.Export(sw);
            }
            // The UTF-8 writer puts a byte-order mark first; it decodes as U+FEFF and is trimmed
            // so the first header cell compares. Lines may end in CRLF or LF, blank lines are
            // dropped, and each row is split into tab cells.
            return Encoding.UTF8.GetString(ms.ToArray()).TrimStart('\uFEFF').Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(l => l.Split('\t')).ToArray();
        }

        [Fact]
        public void SimpleExportListsAccountPlanAndGroupRows()
        {
            string[][] rows = Export(new SimpleExport(model));

            // rows[0] is the header; each level repeats its parents' names, so the group row has
            // three cells.
            Assert.Equal(new[] { "花店" }, rows[1]);
            Assert.Equal(new[] { "花店", "夏季" }, rows[2]);
            Assert.Equal(new[] { "花店", "夏季", "鞋" }, rows[3]);
            Assert.Equal(4, rows.Length);
        }

        [Fact]
        public void BasicExportWritesAKeywordAndIdeaRowUnderEachGroup()
        {
            string[][] rows = Export(new BasicExport(model));

            // Header, account, plan, group, keyword, idea; the account's Update tag reads "修改".
            Assert.Equal(6, rows.Length);
            Assert.Equal("修改", rows[2][1]);
            // Columns are found by their header caption rather than by position.
            int cpc = Array.IndexOf(rows[0], "关键词");
            Assert.Equal("跑鞋", rows[4][cpc]);
            // A keyword on the group's price shows that price in angle brackets.
            Assert.Equal("<1.50>", rows[4][Array.IndexOf(rows[0], "出价")]);
            Assert.Equal("好鞋", rows[5][Array.IndexOf(rows[0], "创意标题")]);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ExtraIdeaRowPutsItsSublinksUnderTheirHeaders(bool all)
        {
            // The plan is read back from the database instead of reusing the constructor's object.
            MPlan plan = BPlan.GetPlanByUuids(key, model.Planuuids).Single();
            BExtraidea.Insert(key, new MExtraidea { Planuuid = plan.Planuuid, Groupuuid = model.Groupuuids[plan.Planuuid][0], DeviceType = (int)DeviceType.Pc,
                SubchainList = new List<MExtraideaSubchain> { new MExtraideaSubchain { Name = "情人节", Url = "http://a.com/v", Rank = 1 } },
                PicList = new List<MExtraideaPic> { new MExtraideaPic { Pic = "", PicUrl = "" } } }, null);

            string[][] rows = Export(all ? (IExport)new AllExport(model) : new BasicExport(model));

            // After the header, account, plan, group, keyword and idea rows, the extra idea is row
            // 6; Rank 1 places its sublink in the 子链1 columns.
            Assert.Equal("情人节", rows[6][Array.IndexOf(rows[0], "子链1名称")]);
            Assert.Equal("http://a.com/v", rows[6][Array.IndexOf(rows[0], "子链1访问URL")]);
        }

        [Fact]
        public void AllExportPutsEachRowsColumnsUnderTheHeader()
        {
            string[][] rows = Export(new AllExport(model));

            // The same six rows as BasicExport, and the cells are still found through the header's
            // captions.
            Assert.Equal(6, rows.Length);
            Assert.Equal("跑鞋", rows[4][Array.IndexOf(rows[0], "关键词")]);
            Assert.Equal("好鞋", rows[5][Array.IndexOf(rows[0], "创意标题")]);
            Assert.Equal("d2", rows[5][Array.IndexOf(rows[0], "描述二")]);
            // A plan without a schedule runs all day.
            Assert.Equal("全部投放", rows[2][Array.IndexOf(rows[0], "暂停投放时段")]);
        }
    }

    public class ExtraideaUrlBoxTests
    {
        [Fact]
        public void AChineseSublinkUrlOverItsAllowanceIsCutAfterItsPrefix()
        {
            using (var extraidea = new MyExtraidea())
            {
                // The box is private, so it is fetched by field name through reflection; renaming
                // the field breaks this test.
                var box = (TextBox)typeof(MyExtraidea).GetField("textBox_subchain1Url", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(extraidea);
                // 510 two-byte characters: 1020 bytes, over the 1017 allowed and under MaxLength 1024.
                box.Text = "http://" + new string('花', 510);

                Assert.StartsWith("http://花花", box.Text);
                // The prefix's seven characters are left out of the byte count. At two bytes per
                // 花, 1017 bytes allow at most 508 characters.
                Assert.True(Encoding.Default.GetByteCount(box.Text.Substring(7)) <= 1017);
            }
        }
    }
}
