/*
 * Runs the data layer's queries against a real SQLite database that is new for each test. Keywords
 * and Reports seed fixed rows. Each test then queries them through GetList with where and sort
 * lists, through string, number and join column searches read by ColumnSearchRst, through
 * caller-written report SQL and through batch execution. It compares the uuids or IDs it gets
 * back. Because each test has its own key, every test seeds the rows it needs itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.DalInterface;
using RENNOTIA.DalSqlite;
using RENNOTIA.Interface;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using Xunit;

namespace Tests.Dal
{
    /// <summary>
    /// The WHERE/ORDER BY builder behind every GetList, the column searches of RENNOTIA.Interface and
    /// the report-day queries, each run against a real database.
    /// </summary>
    public class QueryTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test case, so each case gets a new key and an
        /// empty database.
        /// </summary>
        private readonly DBKey key = DalDb.NewKey();

        /// <summary>
        /// Prices run 1, 2 and 3; k2 has no VisitUrl, and its quote in "o'neil" exercises the
        /// quoting of values.
        /// </summary>
        private void Keywords()
        {
            new DKeyWord().Insert(key, new List<MKeyWord>
            {
                new MKeyWord { KeyWorduuid = "k1", Planuuid = "p1", Groupuuid = "g1", Cpc = "red shoes", Price = 1, VisitUrl = "http://a.example" },
                new MKeyWord { KeyWorduuid = "k2", Planuuid = "p1", Groupuuid = "g1", Cpc = "blue o'neil", Price = 2 },
                new MKeyWord { KeyWorduuid = "k3", Planuuid = "p1", Groupuuid = "g2", Cpc = "red hat", Price = 3, VisitUrl = "http://b.example" },
            }, null);
        }

        /// <summary>
        /// Sorting by KeyWorduuid ascending lets the expected lists be written in order; the where
        /// list may be null, and no limit is passed.
        /// </summary>
        private string[] Uuids(List<SqlWhere> wheres)
        {
            return new DKeyWord().GetList(key, wheres, new List<SqlSort> { new SqlSort { ColumnName = "KeyWorduuid", Order = Order.Asc } }, null, null)
                .Select(k => k.KeyWorduuid).ToArray();
        }

        /// <summary>
        /// Each row gives the sign, the column, the value and the expected uuids, ascending and
        /// joined by commas.
        /// </summary>
        public static IEnumerable<object[]> WhereCases()
        {
            yield return new object[] { SearchSign.Equal, "Price", 2.0, "k2" };
            // Equal with null picks the one row with no VisitUrl, and UnEqual picks the other two,
            // so null is matched as SQL NULL.
            yield return new object[] { SearchSign.Equal, "VisitUrl", null, "k2" };
            yield return new object[] { SearchSign.UnEqual, "VisitUrl", null, "k1,k3" };
            // Like passes SQL wildcards through as given, so "red%" matches k1 and k3.
            yield return new object[] { SearchSign.Like, "Cpc", "red%", "k1,k3" };
            yield return new object[] { SearchSign.NotLike, "Cpc", "red%", "k2" };
            yield return new object[] { SearchSign.Greater, "Price", 1.0, "k2,k3" };
            yield return new object[] { SearchSign.LesserEqual, "Price", 2.0, "k1,k2" };
            // BetweenAnd takes a pair and includes both ends: 2.0 to 3.0 gives k2 and k3. Contain
            // and NotContain take a list of values.
            yield return new object[] { SearchSign.BetweenAnd, "Price", new object[] { 2.0, 3.0 }, "k2,k3" };
            yield return new object[] { SearchSign.Contain, "KeyWorduuid", new object[] { "k1", "k3" }, "k1,k3" };
            yield return new object[] { SearchSign.NotContain, "KeyWorduuid", new object[] { "k1", "k3" }, "k2" };
        }

        [Theory]
        [MemberData(nameof(WhereCases))]
        public void WhereSignSelectsRows(SearchSign sign, string column, object value, string expected)
        {
            Keywords();
            Assert.Equal(expected.Split(','), Uuids(DalDb.Where(column, value, sign)));
        }

        [Fact]
        public void NestedWheresAreGroupedAndJoinedByConnection()
        {
            Keywords();
            // Groupuuid = g1 AND (Price = 2 OR Price = 3): the group keeps the OR inside its brackets.
            var inner = new List<SqlWhere>
            {
                new SqlWhere { ColumnName = "Price", Value = 2.0, Search = SearchSign.Equal },
                new SqlWhere { ColumnName = "Price", Value = 3.0, Search = SearchSign.Equal, Connection = ConnectionSign.Or },
            };
            var wheres = DalDb.Where("Groupuuid", "g1");
            // A where with SearchSign.None and its own Wheres is a bracketed group, joined to the
            // Groupuuid condition by its And while the inner Or joins the two prices; k3 costs 3
            // but is in g2, so only k2 remains.
            wheres.Add(new SqlWhere { Search = SearchSign.None, Wheres = inner, Connection = ConnectionSign.And });
            Assert.Equal(new[] { "k2" }, Uuids(wheres));
        }

        [Fact]
        public void SortUsesPinYinCollationAndLimit()
        {
            IGroup dal = new DGroup();
            dal.Insert(key, new List<MGroup>
            {
                new MGroup { Groupuuid = "g1", Planuuid = "p1", GroupName = "鞋子" },   // xie
                new MGroup { Groupuuid = "g2", Planuuid = "p1", GroupName = "帽子" },   // mao
                new MGroup { Groupuuid = "g3", Planuuid = "p1", GroupName = "暗色" },   // an
            }, null);
            var sort = new List<SqlSort> { new SqlSort { ColumnName = "GroupName", Order = Order.Asc } };
            // The expected order follows the pinyin noted beside each name, an, mao, xie, not the
            // order the rows were inserted.
            Assert.Equal(new[] { "g3", "g2", "g1" }, dal.GetList(key, null, sort, null, null).Select(g => g.Groupuuid));
            // StartLine 1 with EndLine 1 yields one row, the second in sort order.
            Assert.Equal(new[] { "g2" }, dal.GetList(key, null, sort, null, new SqlLimit { StartLine = 1, EndLine = 1 }).Select(g => g.Groupuuid));
        }

        /// <summary>
        /// Values are split on '|'. In and Equal match whole texts, Like matches a part, and
        /// MoreOrEq "red" keeps the texts at or after "red".
        /// </summary>
        [Theory]
        [InlineData(ColumnSearchCondition.In, "red shoes|blue o'neil", "k1,k2")]
        [InlineData(ColumnSearchCondition.Equal, "blue o'neil", "k2")]
        [InlineData(ColumnSearchCondition.Unequal, "red shoes", "k2,k3")]
        [InlineData(ColumnSearchCondition.Like, "shoes|hat", "k1,k3")]
        [InlineData(ColumnSearchCondition.NotLike, "shoes|hat", "k2")]
        [InlineData(ColumnSearchCondition.MoreOrEq, "red", "k1,k3")]
        public void StringColumnSearch(ColumnSearchCondition condition, string values, string expected)
        {
            Keywords();
            // Arguments are the searched column, the returned column, the table, the condition and
            // the values; the last flag is true here and false in the number searches.
            var para = new NonJoinParameterType("Cpc", "KeyWorduuid", "KeyWord", condition, values.Split('|').Cast<object>().ToList(), true);
            // GetValues returns KeyWorduuid values in no fixed order, so they are sorted first.
            Assert.Equal(expected.Split(','), new ColumnSearchRst(key, new ColumnSearchForString(para)).GetValues().OrderBy(v => v));
        }

        [Theory]
        [InlineData(ColumnSearchCondition.In, "1|3", "k1,k3")]
        [InlineData(ColumnSearchCondition.Xes, "2|3", "k2,k3")]
        [InlineData(ColumnSearchCondition.LessOrEq, "2", "k1,k2")]
        public void NumberColumnSearch(ColumnSearchCondition condition, string values, string expected)
        {
            Keywords();
            var para = new NonJoinParameterType("Price", "KeyWorduuid", "KeyWord", condition, values.Split('|').Cast<object>().ToList(), false);
            Assert.Equal(expected.Split(','), new ColumnSearchRst(key, new ColumnSearchForOther(para)).GetValues().OrderBy(v => v));
        }

        [Fact]
        public void NumberColumnSearchTurnsNullIntoIsNull()
        {
            Keywords();
            // The text "null" among the values should become an is NULL condition; only the
            // generated where is checked, and the search is never run.
            var para = new NonJoinParameterType("VisitUrl", "KeyWorduuid", "KeyWord", ColumnSearchCondition.In, new List<object> { "http://b.example", "null" }, false);
            para.IsStringType = false;
            var search = new ColumnSearchForOther(para);
            Assert.Contains("is NULL", search.GetSqlWhere().Single());
        }

        [Fact]
        public void LongValueListIsSplitIntoBatchesWithTheSameResult()
        {
            Keywords();
            // 121 values in all, with only the last one, "red hat", present in the table.
            var values = Enumerable.Range(0, 120).Select(i => (object)("x" + i)).ToList();
            values.Add("red hat");
            var search = new ColumnSearchForString(new NonJoinParameterType("Cpc", "KeyWorduuid", "KeyWord", ColumnSearchCondition.In, values, true));
            Assert.Equal(4, search.GetSqlWhere().Count);   // 21 + 50 + 50, then the whole list
            // The batched wheres still return k3 once.
            Assert.Equal(new[] { "k3" }, new ColumnSearchRst(key, search).GetValues());
        }

        [Theory]
        [InlineData(ColumnSearchCondition.In, "g1", "G1")]
        [InlineData(ColumnSearchCondition.Equal, "g2", "G2")]
        [InlineData(ColumnSearchCondition.Like, "x", "")]
        public void JoinSearchSelectsThroughTheJoinTable(ColumnSearchCondition outer, string groupuuid, string expected)
        {
            Keywords();
            new DGroup().Insert(key, new List<MGroup> { new MGroup { Groupuuid = "g1", Planuuid = "p1", GroupName = "G1" }, new MGroup { Groupuuid = "g2", Planuuid = "p1", GroupName = "G2" } }, null);
            // For g1 the keywords are k1 and k2, and Price ≠ 2 leaves k1, in the group named G1.
            // For g2 only k3, price 3, remains, giving G2. The Like row expects no names.
            var element = new JoinElementType("Groupuuid", ColumnSearchCondition.In, new List<object> { groupuuid }, true);
            var price = new JoinElementType("Price", ColumnSearchCondition.Unequal, new List<object> { 2 }, false);
            // Group is an SQL keyword, so the table name is bracketed.
            var para = new JoinParameterType("Groupuuid", "GroupName", "[Group]", outer, "KeyWord", new List<JoinElementType> { element, price });
            var got = new ColumnSearchRst(key, new JoinNameColumnSearch(para)).GetValues();
            Assert.Equal(expected, string.Join(",", got));
        }

        /// <summary>
        /// Account 7: plan 11 on two days, with clicks 5 and 3 and costs 1.5 and 0.5, and plan 12
        /// on the first day.
        /// </summary>
        private void Reports()
        {
            var day = new DateTime(2024, 3, 1);
            new DReportDay().Insert(key, new List<MReportDay>
            {
                new MReportDay { ReportDayuuid = "r1", AccountID = 7, PlanID = 11, RType = 2, RDateTime = day, RClick = 5, RCost = 1.5, RImpression = 50 },
                new MReportDay { ReportDayuuid = "r2", AccountID = 7, PlanID = 11, RType = 2, RDateTime = day.AddDays(1), RClick = 3, RCost = 0.5, RImpression = 30 },
                new MReportDay { ReportDayuuid = "r3", AccountID = 7, PlanID = 12, RType = 2, RDateTime = day, RClick = 1, RCost = 2, RImpression = 10 },
            }, null);
        }

        [Fact]
        public void ReportOtherSumsPerId()
        {
            Reports();
            // The caller writes the whole SQL, aliasing the columns to the names that the checks
            // below read from MyReportModel.
            List<MyReportModel> rows = new DReportDay().GetModelReportOther(key,
                "select PlanID as MyID, sum(RCost) as RCost, avg(RCpc) as RCpc, sum(RClick) as RClick, sum(RImpression) as RImpression, avg(RCtr) as RCtr, avg(RAvgRank) as RAvgRank, sum(RKeyCount) as RKeyCount, sum(RTs) as RTs from ReportDay group by PlanID order by PlanID");
            Assert.Equal(new long[] { 11, 12 }, rows.Select(r => r.MyID));
            // Plan 11 sums to 5 + 3 = 8 clicks and 1.5 + 0.5 = 2.0 cost.
            Assert.Equal(8, rows[0].RClick);
            Assert.Equal(2.0, rows[0].RCost);
        }

        [Fact]
        public void ReportAllReadsEveryLevelId()
        {
            Reports();
            List<MyReportall> rows = new DReportDay().GetModelReportAll(key,
                "select AccountID, PlanID, GroupID, KeywordID, IdeaID, sum(RCost) as RCost, 0 as RCpc, sum(RClick) as RClick, sum(RImpression) as RImpression, 0 as RCtr, 2.6 as RAvgRank, 0 as RKeyCount, 0 as RTs from ReportDay where RDateTime = @d group by PlanID".Replace("@d", "'" + new DateTime(2024, 3, 1).ToString("yyyy-MM-dd HH:mm:ss") + "'"));
            Assert.Equal(new long[] { 11, 12 }, rows.Select(r => r.PlanID).OrderBy(x => x));
            Assert.All(rows, r => Assert.Equal(7, r.AccountID));
        }

        [Fact]
        public void ReportBatchRollsBackWhollyOnFailure()
        {
            Reports();
            IReportDay dal = new DReportDay();
            // The second statement fails on a missing table, and three rows remaining afterwards
            // show that the first delete was undone as well.
            dal.ExecuteCustomNonQuery(key, new List<string> { "delete from ReportDay where PlanID = 11", "delete from NoSuchTable" });
            Assert.Equal(3, dal.GetList(key, null, null, null, null).Count);
            // Run alone, the same delete removes r1 and r2 and leaves r3.
            dal.ExecuteCustomNonQuery(key, new List<string> { "delete from ReportDay where PlanID = 11" });
            Assert.Equal(new[] { "r3" }, dal.GetList(key, null, null, null, null).Select(r => r.ReportDayuuid));
        }

        [Fact]
        public void KeywordRepeatValidationMarksOnlyRepeatedTags()
        {
            IKeyWord dal = new DKeyWord();
            // k1 has tag 7 and is already marked as a repeat; k2 and k3 share tag 8 and are not
            // marked yet.
            dal.Insert(key, new List<MKeyWord>
            {
                new MKeyWord { KeyWorduuid = "k1", Planuuid = "p1", Groupuuid = "g1", Cpc = "a", RepeatTag = 7, LocalState = MelrorixEnum.ErrorCode.KeywordCpcRepeat },
                new MKeyWord { KeyWorduuid = "k2", Planuuid = "p1", Groupuuid = "g1", Cpc = "b", RepeatTag = 8 },
                new MKeyWord { KeyWorduuid = "k3", Planuuid = "p1", Groupuuid = "g1", Cpc = "b", RepeatTag = 8 },
            }, null);
            // The expected states show tag 7's mark cleared and both tag 8 rows marked as repeats.
            dal.DataValidation(key, new[] { "g1" }, new[] { "7" }, new[] { "8" }, EValidationcolumn.RepeatTag);
            var states = dal.GetList(key, null, new List<SqlSort> { new SqlSort { ColumnName = "KeyWorduuid", Order = Order.Asc } }, null, null).Select(k => k.LocalState).ToArray();
            Assert.Equal(new[] { MelrorixEnum.ErrorCode.Succeed, MelrorixEnum.ErrorCode.KeywordCpcRepeat, MelrorixEnum.ErrorCode.KeywordCpcRepeat }, states);
        }
    }
}
