/*
 * Runs insert, read, update and delete for each entity through its DAL interface and checks each
 * step by reading the rows back. Most tests read with a one-column filter built by DalDb.Where.
 * Updates use a model that holds only the row's uuid and the changed fields, and the tests then
 * check that the fields left unset keep their stored values. Extraidea and the extra shadow entity
 * take where clauses as raw SQL text. Both shadow entities also have a GetList with only the key
 * that returns their stored ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.DalInterface;
using RENNOTIA.DalSqlite;
using RENNOTIA.Model;
using Xunit;

namespace Tests.Dal
{
    /// <summary>
    /// Insert, select, update and delete of each entity through its DAL interface, on a fresh
    /// database file per test.
    /// </summary>
    public class EntityCrudTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so this initializer gives every
        /// test its own key and an empty database file.
        /// </summary>
        private readonly DBKey key = DalDb.NewKey();

        [Fact]
        public void Account()
        {
            IAccount dal = new DAccount();
            dal.Insert(key, new List<MAccount> { new MAccount { Accountuuid = "a1", AccountID = 7, AccountName = "shop", Budget = 100 } }, null);
            MAccount got = dal.GetList(key, DalDb.Where("AccountID", 7L), null, null, null).Single();
            Assert.Equal("shop", got.AccountName);
            Assert.Equal(100, got.Budget);

            // The update model holds only the uuid and the new budget, and AccountName still reads
            // "shop" afterwards, so the row is found by Accountuuid and fields left unset are not
            // overwritten.
            dal.Update(key, new List<MAccount> { new MAccount { Accountuuid = "a1", Budget = 250 } }, null);
            got = dal.GetList(key, DalDb.Where("Accountuuid", "a1"), null, null, null).Single();
            Assert.Equal(250, got.Budget);
            Assert.Equal("shop", got.AccountName);

            dal.Delete(key, DalDb.Where("Accountuuid", "a1"), null);
            // With a null filter and null remaining arguments, GetList reads the whole table, so
            // an empty result shows the delete removed the only row.
            Assert.Empty(dal.GetList(key, null, null, null, null));
        }

        [Fact]
        public void PlanGetsGeneratedUuidAndIsNewFromTag()
        {
            IPlan dal = new DPlan();
            // Neither model sets Planuuid. The asserts below show the insert generates a distinct,
            // non-empty one for each row.
            dal.Insert(key, new List<MPlan>
            {
                new MPlan { Accountuuid = "a1", AccountID = 7, CpcPlanName = "p1", Budget = 10, Tag = MelrorixEnum.OnlineType.Add },
                new MPlan { Accountuuid = "a1", AccountID = 7, CpcPlanName = "p2", Budget = 20, Tag = MelrorixEnum.OnlineType.Default },
            }, null);
            // Sorting by CpcPlanName fixes the row order, so plans[0] is p1 and plans[1] is p2 in
            // every check below.
            List<MPlan> plans = dal.GetList(key, null, new List<SqlSort> { new SqlSort { ColumnName = "CpcPlanName", Order = Order.Asc } }, null, null);
            Assert.Equal(new[] { "p1", "p2" }, plans.Select(p => p.CpcPlanName));
            Assert.Equal(2, plans.Select(p => p.Planuuid).Distinct().Count());
            Assert.All(plans, p => Assert.False(string.IsNullOrEmpty(p.Planuuid)));
            // IsNew follows Tag: the Add row reads 1 and the Default row reads 0.
            Assert.Equal(new short[] { 1, 0 }, plans.Select(p => (short)p.IsNew));

            // The generated uuid of p1 finds the row, and only the name is set in the update
            // model.
            dal.Update(key, new List<MPlan> { new MPlan { Planuuid = plans[0].Planuuid, CpcPlanName = "renamed" } }, null);
            Assert.Equal("renamed", dal.GetList(key, DalDb.Where("Planuuid", plans[0].Planuuid), null, null, null).Single().CpcPlanName);

            // Deleting p2 by its generated uuid leaves only the renamed p1 in the table.
            dal.Delete(key, DalDb.Where("Planuuid", plans[1].Planuuid), null);
            Assert.Equal(new[] { "renamed" }, dal.GetList(key, null, null, null, null).Select(p => p.CpcPlanName));
        }

        [Fact]
        public void ExecuteNonQueryLeavesTheKeysConnectionUsable()
        {
            IPlan dal = new DPlan();
            dal.Insert(key, new List<MPlan> { new MPlan { Accountuuid = "a1", CpcPlanId = 5, CpcPlanName = "p1" } }, null);
            // The raw statement runs on the same key between two DAL calls. Reading p2 afterwards
            // shows that it took effect and that GetList still works on the key's connection. Plan
            // is bracketed because PLAN is an SQLite keyword.
            dal.ExecuteNonQuery(key, "update [Plan] set CpcPlanName='p2' where CpcPlanId=5;");
            Assert.Equal("p2", dal.GetList(key, null, null, null, null).Single().CpcPlanName);
        }

        [Fact]
        public void Group()
        {
            IGroup dal = new DGroup();
            // 1.5 and 2.5 are exact binary doubles, so Assert.Equal can compare them after the
            // round trip without a tolerance.
            dal.Insert(key, new List<MGroup> { new MGroup { Groupuuid = "g1", Planuuid = "p1", GroupName = "shoes", MaxPrice = 1.5 } }, null);
            MGroup got = dal.GetList(key, DalDb.Where("Groupuuid", "g1"), null, null, null).Single();
            Assert.Equal("shoes", got.GroupName);
            Assert.Equal(1.5, got.MaxPrice);

            dal.Update(key, new List<MGroup> { new MGroup { Groupuuid = "g1", MaxPrice = 2.5 } }, null);
            Assert.Equal(2.5, dal.GetList(key, DalDb.Where("Groupuuid", "g1"), null, null, null).Single().MaxPrice);

            dal.Delete(key, DalDb.Where("Groupuuid", "g1"), null);
            Assert.Empty(dal.GetList(key, null, null, null, null));
        }

        [Fact]
        public void GroupUpdateWithAnUnchangedModelStillStoresTheOthers()
        {
            IGroup dal = new DGroup();
            dal.Insert(key, new List<MGroup> { new MGroup { Groupuuid = "g1", Planuuid = "p1", GroupName = "shoes", MaxPrice = 1.5 } }, null);
            // The first model carries nothing but its uuid. The stored 2.5 shows the batch goes on
            // past an unchanged model and writes the models after it.
            dal.Update(key, new List<MGroup> { new MGroup { Groupuuid = "g1" }, new MGroup { Groupuuid = "g1", MaxPrice = 2.5 } }, null);
            Assert.Equal(2.5, dal.GetList(key, DalDb.Where("Groupuuid", "g1"), null, null, null).Single().MaxPrice);
        }

        [Fact]
        public void KeyWord()
        {
            IKeyWord dal = new DKeyWord();
            // MatchType is read back as the same enum member, so the enum survives the way it is
            // stored.
            dal.Insert(key, new List<MKeyWord> { new MKeyWord { KeyWorduuid = "k1", Planuuid = "p1", Groupuuid = "g1", Cpc = "red shoes", Price = 0.8, MatchType = MelrorixEnum.MatchType.Exacet } }, null);
            MKeyWord got = dal.GetList(key, DalDb.Where("KeyWorduuid", "k1"), null, null, null).Single();
            Assert.Equal("red shoes", got.Cpc);
            Assert.Equal(MelrorixEnum.MatchType.Exacet, got.MatchType);

            // Price and VisitUrl change in one update model, and reading both back shows that
            // several set fields are written together.
            dal.Update(key, new List<MKeyWord> { new MKeyWord { KeyWorduuid = "k1", Price = 1.2, VisitUrl = "http://a.example" } }, null);
            got = dal.GetList(key, DalDb.Where("KeyWorduuid", "k1"), null, null, null).Single();
            Assert.Equal(1.2, got.Price);
            Assert.Equal("http://a.example", got.VisitUrl);

            dal.Delete(key, DalDb.Where("KeyWorduuid", "k1"), null);
            Assert.Empty(dal.GetList(key, null, null, null, null));
        }

        [Fact]
        public void Idea()
        {
            IIdea dal = new DIdea();
            dal.Insert(key, new List<MIdea> { new MIdea { Ideauuid = "i1", Planuuid = "p1", Groupuuid = "g1", Title = "Big sale", Description1 = "d1" } }, null);
            MIdea got = dal.GetList(key, DalDb.Where("Ideauuid", "i1"), null, null, null).Single();
            Assert.Equal("Big sale", got.Title);

            // Description1 still reading d1 after a Title-only update shows that unset text fields
            // are kept.
            dal.Update(key, new List<MIdea> { new MIdea { Ideauuid = "i1", Groupuuid = "g1", Title = "Bigger sale" } }, null);
            got = dal.GetList(key, DalDb.Where("Ideauuid", "i1"), null, null, null).Single();
            Assert.Equal("Bigger sale", got.Title);
            Assert.Equal("d1", got.Description1);

            dal.Delete(key, DalDb.Where("Ideauuid", "i1"), null);
            Assert.Empty(dal.GetList(key, null, null, null, null));
        }

        [Fact]
        public void IdeaUpdateStoresTheAuditFailedReason()
        {
            IIdea dal = new DIdea();
            dal.Insert(key, new List<MIdea> { new MIdea { Ideauuid = "i1", Planuuid = "p1", Groupuuid = "g1", Title = "Big sale", Description1 = "d1" } }, null);
            // The update gives only the uuid and a non-ASCII reason, and the same string has to
            // come back unchanged.
            dal.Update(key, new List<MIdea> { new MIdea { Ideauuid = "i1", AuditFailedReason = "标题含有违禁词" } }, null);
            Assert.Equal("标题含有违禁词", dal.GetList(key, DalDb.Where("Ideauuid", "i1"), null, null, null).Single().AuditFailedReason);
        }

        [Fact]
        public void ExtraideaWithPicturesAndSubLinks()
        {
            IExtraidea dal = new DExtraidea();
            // The parent carries child lists of sub-links and pictures, and both are stored by the
            // one Insert call.
            var model = new MExtraidea
            {
                Planuuid = "p1", Groupuuid = "g1", DeviceType = 0,
                SubchainList = new List<MExtraideaSubchain> { new MExtraideaSubchain { Name = "About", Url = "http://a.example/about", Rank = 1 } },
                PicList = new List<MExtraideaPic> { new MExtraideaPic { Pic = "p.png", PicUrl = "http://a.example" } },
            };
            // Insert returns the models with Extraideauuid filled in, even though the input left
            // it unset.
            string uuid = dal.Insert(key, new List<MExtraidea> { model }, null).Single().Extraideauuid;
            Assert.False(string.IsNullOrEmpty(uuid));

            // This DAL takes its filter as raw SQL text that begins with a space and "where", so
            // the uuid is put inside quotes by hand.
            MExtraidea got = dal.GetList(key, " where Extraideauuid='" + uuid + "'", null, null, null).Single();
            Assert.Equal("About", got.SubchainList.Single().Name);
            Assert.Equal("p.png", got.PicList.Single().Pic);

            // The model read back is edited and passed back whole, so one update covers both the
            // parent's Pause flag and the renamed sub-link in its child list.
            got.Pause = true;
            got.SubchainList[0].Name = "Contact";
            dal.Update(key, new List<MExtraidea> { got }, null);
            got = dal.GetList(key, " where Extraideauuid='" + uuid + "'", null, null, null).Single();
            Assert.True(got.Pause);
            // Single() also shows the update replaced the sub-link and did not add a second one.
            Assert.Equal("Contact", got.SubchainList.Single().Name);

            dal.Delete(key, " where Extraideauuid='" + uuid + "'", null);
            // Passing string.Empty as the where text reads every row.
            Assert.Empty(dal.GetList(key, string.Empty, null, null, null));
            // Counting ExtraideaSubchain directly shows that deleting the parent also removed its
            // sub-link rows. Convert.ToInt64 turns the scalar object into a long for the
            // comparison.
            Assert.Equal(0L, Convert.ToInt64(dal.ExecuteScalarCustom(key, "select count(*) from ExtraideaSubchain")));
        }

        [Fact]
        public void ExtraideaWithTwoPicturesIsReadWithBoth()
        {
            IExtraidea dal = new DExtraidea();
            var model = new MExtraidea
            {
                Planuuid = "p1", Groupuuid = "g1", DeviceType = 0,
                SubchainList = new List<MExtraideaSubchain>(),
                PicList = new List<MExtraideaPic> { new MExtraideaPic { Pic = "a.png" }, new MExtraideaPic { Pic = "b.png" } },
            };
            string uuid = dal.Insert(key, new List<MExtraidea> { model }, null).Single().Extraideauuid;
            MExtraidea got = dal.GetList(key, " where Extraideauuid='" + uuid + "'", null, null, null).Single();
            // The names are sorted before comparing, so the check does not depend on the order the
            // pictures come back in. Both pictures must appear, and neither may appear twice.
            Assert.Equal(new[] { "a.png", "b.png" }, got.PicList.Select(p => p.Pic).OrderBy(p => p));
        }

        [Fact]
        public void ReportDay()
        {
            IReportDay dal = new DReportDay();
            var day = new DateTime(2024, 3, 1);
            dal.Insert(key, new List<MReportDay> { new MReportDay { ReportDayuuid = "r1", Accountuuid = "a1", AccountID = 7, RType = 2, RDateTime = day, PlanID = 11, RClick = 5, RCost = 1.5 } }, null);
            MReportDay got = dal.GetList(key, DalDb.Where("ReportDayuuid", "r1"), null, null, null).Single();
            Assert.Equal(5, got.RClick);
            // The DateTime is compared with Equal after the round trip, so the stored form must
            // give back the same value.
            Assert.Equal(day, got.RDateTime);

            // Only RClick is set, and the filter by ReportDayuuid reads the changed count back.
            dal.Update(key, new List<MReportDay> { new MReportDay { ReportDayuuid = "r1", RClick = 9 } }, null);
            Assert.Equal(9, dal.GetList(key, DalDb.Where("ReportDayuuid", "r1"), null, null, null).Single().RClick);

            dal.Delete(key, DalDb.Where("ReportDayuuid", "r1"), null);
            Assert.Empty(dal.GetList(key, null, null, null, null));
        }

        [Fact]
        public void ReportDayKeepsItsMobileUrls()
        {
            IReportDay dal = new DReportDay();
            dal.Insert(key, new List<MReportDay> { new MReportDay { ReportDayuuid = "r1", IdeaShowUrl4Mobile = "m.a.example", IdeaVisitUrl4Mobile = "http://m.a.example/v" } }, null);
            // GetCustomQuery maps the rows of a hand-written SELECT to models, and both mobile URL
            // columns come back filled.
            MReportDay got = dal.GetCustomQuery(key, "select * from ReportDay").Single();
            Assert.Equal("m.a.example", got.IdeaShowUrl4Mobile);
            Assert.Equal("http://m.a.example/v", got.IdeaVisitUrl4Mobile);
        }

        [Fact]
        public void User()
        {
            IUser dal = new DUser();
            dal.Insert(key, new List<MUser> { new MUser { Useruuid = "u1", AccountID = 7, Name = "lee", Role = MelrorixEnum.MyRole.Agent, LoginNumber = 1 } }, null);
            MUser got = dal.GetList(key, DalDb.Where("Useruuid", "u1"), null, null, null).Single();
            Assert.Equal("lee", got.Name);
            Assert.Equal(MelrorixEnum.MyRole.Agent, got.Role);

            // Name still reading "lee" after a LoginNumber-only update shows that unset fields are
            // kept for users too.
            dal.Update(key, new List<MUser> { new MUser { Useruuid = "u1", LoginNumber = 2 } }, null);
            got = dal.GetList(key, DalDb.Where("Useruuid", "u1"), null, null, null).Single();
            Assert.Equal(2, got.LoginNumber);
            Assert.Equal("lee", got.Name);

            dal.Delete(key, DalDb.Where("Useruuid", "u1"), null);
            Assert.Empty(dal.GetList(key, null, null, null, null));
        }

        [Fact]
        public void ShadowIdea()
        {
            IShadowIdea dal = new DShadowIdea();
            // The GetList that takes only the key returns the stored IdeaID values, 42 here, while
            // the five-argument form returns full models.
            dal.Insert(key, new List<MShadowIdea> { new MShadowIdea { Planuuid = "p1", Groupuuid = "g1", IdeaID = 42, Title = "t" } }, null);
            Assert.Equal(new List<long> { 42 }, dal.GetList(key));
            Assert.Equal("t", dal.GetList(key, null, null, null, null).Single().Title);

            // The filter value is passed as a long, and afterwards the id list is empty.
            dal.Delete(key, DalDb.Where("IdeaID", 42L), null);
            Assert.Empty(dal.GetList(key));
        }

        [Fact]
        public void ExtraShadowIdea()
        {
            IExtraShadowIdea dal = new DExtraShadowIdea();
            // The insert gets an empty picture list next to one sub-link.
            dal.Insert(key, new List<MExtraShadowIdea> { new MExtraShadowIdea { Planuuid = "p1", Groupuuid = "g1", ExtraideaId = 77,
                PicList = new List<MExtraShadowIdeaPic>(),
                SubchainList = new List<MExtraShadowIdeaSubchain> { new MExtraShadowIdeaSubchain { Name = "n", Url = "http://a.example" } } } }, null);
            // The GetList that takes only the key returns the stored ExtraideaId values, 77 here.
            Assert.Equal(new List<long> { 77 }, dal.GetList(key));

            // Like DExtraidea, this DAL takes the where clause as raw SQL text.
            dal.Delete(key, " where ExtraideaId=77", null);
            Assert.Empty(dal.GetList(key));
        }
    }
}
