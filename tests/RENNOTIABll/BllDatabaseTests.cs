/*
 * Exercises the business layer's plan, group and keyword rules against an SQLite account database
 * that belongs to one test class instance. Each instance draws its own key from BllDb.NewKey, and
 * xUnit builds a new instance for every test, so every test starts on an empty account. The
 * private Add helpers insert a plan, a group under a plan, and a keyword under a group, with
 * backups equal to the values. The tests chain these helpers to build the hierarchy before they
 * call import, search, duplicate checks, state updates, restore and filters. Two tests change
 * BKeyWord's static filter set and clear it in finally, so later tests do not see a leftover
 * filter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Melrorix.MyControl;
using Melrorix.Windows;
using Melrorix.Windows.MyControl.Filter;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Model;
using Tests.Dal;
using Xunit;
using ErrorCode = RENNOTIA.Model.MelrorixEnum.ErrorCode;
using OnlineType = RENNOTIA.Model.MelrorixEnum.OnlineType;

namespace Tests.Bll
{
    /// <summary>
    /// The business rules through the B* classes, each on its own SQLite account database in a
    /// temporary folder (see Tests.Dal.DalDb).
    /// </summary>
    public class BllDatabaseTests
    {
        /// <summary>
        /// Set per instance, so each test's plans, groups and keywords live in their own account
        /// database.
        /// </summary>
        private readonly DBKey key = BllDb.NewKey();

        /// <summary>
        /// Every plan goes under account uuid "a1" with Tag Add; groups take its Planuuid as their
        /// parent.
        /// </summary>
        private MPlan AddPlan(string name)
        {
            var plan = new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", CpcPlanName = name, Budget = 100, MobilePriceRate = 1, Tag = OnlineType.Add };
            BPlan.Insert(key, plan);
            return plan;
        }

        private MGroup AddGroup(MPlan plan, string name, double price)
        {
            // Backups equal the values so the group starts unedited; the restore tests rely on
            // MaxPriceBackup holding the price given here.
            var group = new MGroup { Groupuuid = BGroup.NewUUID(key), Planuuid = plan.Planuuid, GroupName = name, GroupNameBackup = name, MaxPrice = price, MaxPriceBackup = price };
            BGroup.Insert(key, group, null);
            return group;
        }

        private MKeyWord AddKeyword(MGroup group, string cpc, double price)
        {
            // PriceBackup is what a keyword restore puts back; RepeatTag comes from KeywordValue
            // for this group uuid and text, as the duplicate checks read it.
            var keyword = new MKeyWord { KeyWorduuid = BKeyWord.NewUUID(key), Planuuid = group.Planuuid, Groupuuid = group.Groupuuid, Cpc = cpc, Price = price, PriceBackup = price, RepeatTag = KeywordValue.GetKeywordRepeatTag(group.Groupuuid, cpc) };
            BKeyWord.Insert(key, keyword, null);
            return keyword;
        }

        [Fact]
        public void ImportedKeywordGoesUnderItsOwnPlansGroupWhenTheGroupNameRepeats()
        {
            // The import looks up the account, so one is stored with the key's number as
            // AccountID; long.Parse works because BllDb builds every key from a number.
            new RENNOTIA.DalSqlite.DAccount().Insert(key, new List<MAccount> { new MAccount { Accountuuid = "a1", AccountID = long.Parse(key.Key), AccountName = "花店", domains = new[] { "shop.com" }, Regions = new int[0], ExcludeIps = new string[0] } }, null);
            // Two plans each hold a group with the same name, so the import has to pick the group
            // by plan name as well as group name.
            AddGroup(AddPlan("春季"), "鞋", 1);
            MGroup summer = AddGroup(AddPlan("夏季"), "鞋", 1);
            var imp = new ImportResultDTO { AccountID = key.Key };
            var rows = new List<ModelImpKeywordDTO>
            {
                new ModelImpKeywordDTO { PlanName = "春季", GroupName = "鞋", Keyword = "跑鞋", MatchType = "精确", NavigateUrl = "", MobileNavigateUrl = "", KeywordPrice = "1" },
                new ModelImpKeywordDTO { PlanName = "夏季", GroupName = "鞋", Keyword = "凉鞋", MatchType = "精确", NavigateUrl = "", MobileNavigateUrl = "", KeywordPrice = "1" }
            };
            // The BackgroundWorker is only created and passed in; it is never started here.
            BKeyWord.ImportKeywordFromExcel(key, rows, ref imp, new System.ComponentModel.BackgroundWorker());
            // Only the second plan's group is read, and its single keyword must be the one whose
            // row named that plan.
            Assert.Equal("凉鞋", BKeyWord.GetKeywordsByPlanUuid(key, summer.Planuuid, new[] { summer.Groupuuid })[summer.Groupuuid].Single().Cpc);
        }

        [Fact]
        public void ImportedPriceIsSavedOnAGroupNotYetUploaded()
        {
            // The group is saved again with Tag Add before the import reads it.
            MGroup group = AddGroup(AddPlan("春季"), "鞋", 1);
            group.Tag = OnlineType.Add;
            BGroup.Update(key, group, null);
            var imp = new ImportResultDTO { AccountID = key.Key };
            // The price arrives as the text "2.5" and is expected to be parsed and stored as
            // MaxPrice.
            BGroup.ModifyGroupFromExcel(key, new List<ModelImpGroupDTO> { new ModelImpGroupDTO { PlanName = "春季", GroupName = "鞋", GroupPrice = "2.5" } }, ref imp, null);
            Assert.Equal(2.5, BGroup.GetGroupByID(key, group.Groupuuid).MaxPrice);
        }

        [Fact]
        public void KeywordSearchWithANonNumericLowerPriceKeepsTheOtherConditions()
        {
            MGroup group = AddGroup(AddPlan("p"), "g", 1);
            AddKeyword(group, "shoes", 1);
            AddKeyword(group, "hats", 1);
            // Builds a WHERE fragment from two And conditions; the second gives a non-numeric
            // value to a numeric comparison.
            string where = BCommon.GetSqlWhere(new List<BCommon.ConnectParameterType>
            {
                new BCommon.ConnectParameterType { Connect = ConnectionSign.And, Name = "Cpc", Condition = SearchSign.Like, listValue = new List<object> { "shoe" } },
                new BCommon.ConnectParameterType { Connect = ConnectionSign.And, Name = "Price", Condition = SearchSign.Greater, listValue = new List<object> { "abc" } }
            });
            // Only the Like condition is expected to filter: "shoes" contains "shoe" and "hats"
            // does not, so the bad Price condition must neither throw nor drop the Cpc filter;
            // "where 1=1" lets a fragment that starts with And still form valid SQL.
            Assert.Equal(new[] { "shoes" }, BCommon.GetKeywordQuery(key, "select * from Keyword where 1=1" + where).Select(k => k.Cpc));
        }

        [Fact]
        public void PlanIsAddedFoundAndDeleted()
        {
            MPlan plan = AddPlan("夏季");
            Assert.Equal("夏季", BPlan.GetPlanByID(key, plan.Planuuid).CpcPlanName);
            // Looking the plan up by name returns exactly one match.
            Assert.Single(BPlan.GetPlansByName(key, new[] { "夏季" }));

            // After the delete by uuid, GetPlanByID is expected to return null rather than throw.
            BPlan.DeleteByPlanuuids(key, new[] { plan.Planuuid });
            Assert.Null(BPlan.GetPlanByID(key, plan.Planuuid));
        }

        [Fact]
        public void DuplicateNamesAreReportedPerLevel()
        {
            // Two plans share the name "p", so checking the second reports PlanNameRepeat.
            MPlan plan = AddPlan("p");
            MPlan other = AddPlan("p");
            Assert.Equal(ErrorCode.PlanNameRepeat, BCommon.GetPlanCount(key, other, false));
            // A fresh name "q" passes.
            Assert.Equal(ErrorCode.Succeed, BCommon.GetPlanCount(key, AddPlan("q"), false));

            MGroup group = AddGroup(plan, "g", 1);
            // A second "g" under the same plan is a repeat.
            Assert.Equal(ErrorCode.GroupNameRepeat, BCommon.GetGroupCount(key, AddGroup(plan, "g", 1), false));
            // The same name under the other plan succeeds, so group names only clash within one
            // plan.
            Assert.Equal(ErrorCode.Succeed, BCommon.GetGroupCount(key, AddGroup(other, "g", 1), false));

            AddKeyword(group, "shoes", 1);
            // Keyword repeats are checked on an unsaved MKeyWord that carries only Cpc and
            // Groupuuid: "shoes" clashes in this group and "hats" does not.
            Assert.Equal(ErrorCode.KeywordCpcRepeat, BCommon.GetKeyWordCount(key, new MKeyWord { Cpc = "shoes", Groupuuid = group.Groupuuid }));
            Assert.Equal(ErrorCode.Succeed, BCommon.GetKeyWordCount(key, new MKeyWord { Cpc = "hats", Groupuuid = group.Groupuuid }));
        }

        [Fact]
        public void PlanStateUpdateIsStored()
        {
            MPlan plan = AddPlan("p");
            // Sets the stored Tag of every plan in the list to the given state.
            BPlan.UpdateStateByIDs(key, new List<MPlan> { plan }, OnlineType.Delete);
            Assert.Equal(OnlineType.Delete, BPlan.GetPlanByID(key, plan.Planuuid).Tag);
        }

        [Fact]
        public void GroupEditIsRestoredFromBackup()
        {
            // Price 1.5 is the backup; the edit below changes the value to 3, marks the column
            // Changed and sets an error state, the way a grid edit would.
            MGroup group = AddGroup(AddPlan("p"), "g", 1.5);
            group.MaxPrice = 3;
            group.MaxPriceTag = MelrorixEnum.ColumnState.Changed;
            group.LocalState = ErrorCode.GroupMaxPriceError;
            BGroup.Update(key, group, null);
            Assert.Equal(3, BGroup.GetGroupByID(key, group.Groupuuid).MaxPrice);

            // Restore is given the freshly read group rather than the edited object, and is
            // expected to put MaxPriceBackup (1.5) back and reset LocalState to Succeed.
            BGroup.Restore(key, new List<MGroup> { BGroup.GetGroupByID(key, group.Groupuuid) }, null);
            MGroup restored = BGroup.GetGroupByID(key, group.Groupuuid);
            Assert.Equal(1.5, restored.MaxPrice);
            Assert.Equal(ErrorCode.Succeed, restored.LocalState);
        }

        [Fact]
        public void DeletedGroupIsRestoredWithItsKeywords()
        {
            MGroup group = AddGroup(AddPlan("p"), "g", 1);
            // The keyword's backup price is 2 and its edited price is 5; the group is then marked
            // Delete.
            MKeyWord keyword = AddKeyword(group, "shoes", 2);
            keyword.Price = 5;
            BKeyWord.Update(key, keyword, null);
            BGroup.UpdateStateByIDs(key, new List<MGroup> { group }, OnlineType.Delete, null);

            // Restoring the group must reach its keywords too, so the keyword's price returns to
            // its backup 2, not the edited 5.
            BGroup.Restore(key, new List<MGroup> { BGroup.GetGroupByID(key, group.Groupuuid) }, null);
            Assert.Equal(2, BKeyWord.GetKeywordByKeyworduuid(key, keyword.KeyWorduuid).Price);
        }

        [Fact]
        public void KeywordFilterKeepsTheKeywordsWithTheChosenValues()
        {
            MGroup group = AddGroup(AddPlan("p"), "g", 1);
            MKeyWord broad = AddKeyword(group, "shoes", 1);
            MKeyWord phrase = AddKeyword(group, "hats", 1);
            // "hats" becomes MatchType Group and "shoes" Widely, and each is saved.
            phrase.MatchType = MelrorixEnum.MatchType.Group;
            BKeyWord.Update(key, phrase, null);
            broad.MatchType = MelrorixEnum.MatchType.Widely;
            BKeyWord.Update(key, broad, null);

            // AddFilters sets a static filter keyed by column name; In with the Widely value
            // should keep only the broad keyword.
            BKeyWord.AddFilters(new Dictionary<string, BCommon.ParameterType> { { "MatchType", new BCommon.ParameterType("MatchType", ColumnSearchCondition.In, new List<object> { (int)MelrorixEnum.MatchType.Widely }) } });
            try
            {
                // Runs the query with the current filters and fills the static keywordIndexList
                // that the assertion reads.
                BKeyWord.GetBindingDataIndex(key, "SELECT KeyWorduuid FROM KeyWord");
                Assert.Equal(new[] { broad.KeyWorduuid }, BKeyWord.keywordIndexList);
            }
            finally
            {
                // A null value for the key removes the filter; this runs in finally because the
                // filter set is static and would otherwise carry over into other tests.
                BKeyWord.AddFilters(new Dictionary<string, BCommon.ParameterType> { { "MatchType", null } });
            }
        }

        [Fact]
        public void SingleChoiceFilterOnAllListsEveryKeywordAgain()
        {
            MGroup group = AddGroup(AddPlan("p"), "g", 1);
            MKeyWord running = AddKeyword(group, "shoes", 1);
            MKeyWord paused = AddKeyword(group, "hats", 1);
            // One keyword is paused and saved, so the C_Pause filter has a value to split on.
            paused.Pause = true;
            BKeyWord.Update(key, paused, null);
            // The keyword list's 启用/暂停 column, as it opens the form.
            var settings = new FilterMultiSelectType("C_Pause", "Pause", new Dictionary<string, string> { { "启用", "0" }, { "暂停", "1" } });
            // Drives the real single-choice popup inside a shown Form: it clicks the radio button
            // with the given text, then the confirm button, whose SetFilterEvent passes the
            // filters to BKeyWord.AddFilters; afterwards the index list is rebuilt.
            System.Action<string> choose = text =>
            {
                using (var host = new Form())
                using (var popup = new FilterSingleSelectPopupForm(EMAdvanceSearchType.ConditionFilter, "启用/暂停:", settings))
                {
                    popup.SetFilterEvent += fe => BKeyWord.AddFilters(fe.Filters);
                    host.Controls.Add(popup);
                    host.Show();
                    // Collects each top-level control of the popup together with its direct
                    // children, one level deep, so the radio buttons and the button can be found.
                    List<Control> controls = popup.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c })).ToList();
                    // Single throws if the text matches no radio button or more than one, which
                    // fails the test.
                    controls.OfType<RadioButton>().Single(r => r.Text == text).PerformClick();
                    controls.OfType<MyButton>().Single(b => b.Text == "确定").PerformClick();
                }
                BKeyWord.GetBindingDataIndex(key, "SELECT KeyWorduuid FROM KeyWord");
            };
            try
            {
                // The settings map 启用 to "0", so only the running keyword should remain.
                choose("启用");
                Assert.Equal(new[] { running.KeyWorduuid }, BKeyWord.keywordIndexList);
                // Choosing 全部 must remove the C_Pause filter instead of leaving the old one, so
                // both keywords come back; both lists are sorted because the query order is not
                // part of the rule.
                choose("全部");
                Assert.False(BKeyWord.CurrentFilters.ContainsKey("C_Pause"));
                Assert.Equal(new[] { running.KeyWorduuid, paused.KeyWorduuid }.OrderBy(u => u), BKeyWord.keywordIndexList.OrderBy(u => u));
            }
            finally
            {
                // Clears the filter in finally, because the static filter set outlives the test.
                BKeyWord.AddFilters(new Dictionary<string, BCommon.ParameterType> { { "C_Pause", null } });
            }
        }

        [Fact]
        public void KeywordEditIsRestoredAndDeleteRemovesIt()
        {
            MKeyWord keyword = AddKeyword(AddGroup(AddPlan("p"), "g", 1), "shoes", 2);
            keyword.Price = 5;
            BKeyWord.Update(key, keyword, null);
            Assert.Equal(5, BKeyWord.GetKeywordByKeyworduuid(key, keyword.KeyWorduuid).Price);

            // Restore is given the stored keyword and is expected to bring the price back to its
            // backup of 2.
            BKeyWord.Restore(key, new List<MKeyWord> { BKeyWord.GetKeywordByKeyworduuid(key, keyword.KeyWorduuid) }, null);
            Assert.Equal(2, BKeyWord.GetKeywordByKeyworduuid(key, keyword.KeyWorduuid).Price);

            // After the delete by uuid, reading the keyword is expected to return null.
            BKeyWord.DeleteById(key, new[] { keyword.KeyWorduuid }, null);
            Assert.Null(BKeyWord.GetKeywordByKeyworduuid(key, keyword.KeyWorduuid));
        }
    }
}
