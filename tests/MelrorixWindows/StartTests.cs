/*
 * Drives the client's forms on the test thread in several scenarios. The first start runs through
 * the logo, adding the account, the login and the main form; other tests cover keyword search,
 * account switching, plan listing, batch edits of ideas and keywords, the upload check and the
 * offline report. Each scenario gets its own database from BllDb.NewKey, and most run inside
 * KeepingMyApplication. That wrapper saves MyApplication's writable static fields along with the
 * current user, account and plan, and puts them back afterwards. Private controls are reached by
 * reflection through Field, and modal boxes are answered by WinForms timers that press OK or close
 * them. Wherever a dialog's background worker must report back to this thread, a FormContext is
 * installed, and a finally restores the previous context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Melrorix.Windows;
using RENNOTIA.Bll;
using RENNOTIA.DalSqlite.Common;
using RENNOTIA.Model;
using Tests.APIMelrorix;
using Xunit;

namespace Tests.Windows
{
    /// <summary>
    /// The start in Program.Main's order on an empty machine: the logo (update check, local
    /// databases), adding the account against the ad platform stand-in, the login, the main form.
    /// </summary>
    [Collection("AdPlatform")]
    public class StartTests
    {
        /// <summary>
        /// Shared fixture of the AdPlatform collection; xUnit does not run tests of one collection
        /// in parallel. Its Host builds the update address in Start.
        /// </summary>
        private readonly AdPlatformFixture platform;

        public StartTests(AdPlatformFixture platform) { this.platform = platform; }

        /// <summary>
        /// Reads a private instance field through the object's runtime type. A wrong name makes
        /// GetField return null, and the call then throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void FirstStartAddsTheAccountLogsInAndShowsItInTheMainForm()
        {
            KeepingMyApplication(Start);
        }

        [Fact]
        public void RepeatedKeywordSearchInTheGroupListsOnlyTheKeywordsRepeatedThere()
        {
            KeepingMyApplication(() =>
            {
                DBKey key = Tests.Bll.BllDb.NewKey();
                // The user's AccountID equals the new database's key number, the database that
                // receives the rows below.
                BUser.CurrentUser = new MUser { AccountID = long.Parse(key.Key), Name = "u" + key.Key };
                BPlan.Insert(key, new MPlan { Planuuid = "p1", Accountuuid = "a1", CpcPlanName = "鲜花", MobilePriceRate = 1 });
                BGroup.Insert(key, new List<MGroup> { new MGroup { Groupuuid = "g1", Planuuid = "p1", GroupName = "玫瑰" }, new MGroup { Groupuuid = "g2", Planuuid = "p1", GroupName = "绿植" } }, null);
                // Inserts a broad-match keyword into plan p1 and returns its new uuid.
                Func<string, string, string> add = (group, cpc) =>
                {
                    var k = new MKeyWord { KeyWorduuid = BKeyWord.NewUUID(key), Planuuid = "p1", Groupuuid = group, Cpc = cpc, MatchType = MelrorixEnum.MatchType.Widely };
                    BKeyWord.Insert(key, k, null);
                    return k.KeyWorduuid;
                };
                // g1 gets 玫瑰花 and 红玫瑰 and g2 another 玫瑰花, so one text appears in two groups but
                // never twice in one group.
                string rose = add("g1", "玫瑰花");
                add("g1", "红玫瑰");
                add("g2", "玫瑰花");
                using (MyMainForm mainForm = new MyMainForm())
                {
                    mainForm.Show();
                    // What 查找重复关键词 does once its dialog is closed with 在同一推广组内.
                    MyApplication.SearchModel.Repeat = MelrorixEnum.SearchRepeat.Group;
                    MyApplication.SetTabContent_Click(Melrorix.MyControl.MyControl.TabItem.Keyword);
                    MyApplication.C_Search.SetCommboBoxSelected(MelrorixEnum.SearchConType.RepeatkeyWord);
                    // With the search limited to one group, the repeat across g1 and g2 does not
                    // count, so nothing is listed yet.
                    Assert.Empty(BKeyWord.keywordIndexList);

                    // A second 玫瑰花 in g1 makes a repeat inside one group.
                    string again = add("g1", "玫瑰花");
                    // Reloading reruns the search. Both g1 copies are listed, while the g2 copy
                    // and 红玫瑰 are not; the lists are sorted before comparing, since their order is
                    // not fixed by the test.
                    MyApplication.C_KeyWord.Loading();
                    Assert.Equal(new[] { rose, again }.OrderBy(u => u), BKeyWord.keywordIndexList.OrderBy(u => u));
                }
            });
        }

        [Fact]
        public void AnAccountSwitchListsTheNewAccountsPlansOnThePlanTab()
        {
            KeepingMyApplication(() =>
            {
                // Each call makes its own database, so the two accounts share no rows.
                MUser demo = AccountWithPlans("鲜花速递", "绿植租摆");
                MUser other = AccountWithPlans("花店");
                BUser.CurrentUser = demo;
                using (MyMainForm mainForm = new MyMainForm())
                {
                    mainForm.Show();
                    MyApplication.SetTabContent_Click(Melrorix.MyControl.MyControl.TabItem.Plan);
                    Assert.Equal(2, MyApplication.C_Plan.myDGV_plans.RowCount);

                    // What choosing the other account in the account combo does.
                    BUser.CurrentUser = other;
                    MyApplication.C_Search.SwitchAccount();
                    Assert.Equal(1, MyApplication.C_Plan.myDGV_plans.RowCount);
                    // The cell is addressed by its column name and row 0.
                    Assert.Equal("花店", MyApplication.C_Plan.myDGV_plans["C_CpcPlanName", 0].Value);
                }
            });
        }

        [Fact]
        public void AnAccountSwitchWithNoUserClearsTheAccountAndTheSameOneCanBeOpenedAgain()
        {
            KeepingMyApplication(() =>
            {
                MUser demo = AccountWithPlans("鲜花速递", "绿植租摆");
                BUser.CurrentUser = demo;
                using (MyMainForm mainForm = new MyMainForm())
                {
                    mainForm.Show();
                    MyApplication.SetTabContent_Click(Melrorix.MyControl.MyControl.TabItem.Plan);

                    BUser.CurrentUser = null;
                    MyApplication.C_Search.SwitchAccount();
                    // With no user, the switch leaves no current account and an empty account
                    // label.
                    Assert.Null(BAccount.CurrentAccount);
                    Assert.Equal("", MyApplication.C_Search.AccountButton.LabelAccountText);

                    BUser.CurrentUser = demo;
                    MyApplication.C_Search.SwitchAccount();
                    // Switching back reopens demo's account and lists its two plans again.
                    Assert.Equal(demo.AccountID, BAccount.CurrentAccount.AccountID);
                    Assert.Equal(2, MyApplication.C_Plan.myDGV_plans.RowCount);
                }
            });
        }

        [Fact]
        public void ListingOnePlanWhileTheThirdOfThreeIsSelectedKeepsTheGridWhole()
        {
            KeepingMyApplication(() =>
            {
                BUser.CurrentUser = AccountWithPlans("鲜花速递", "绿植租摆", "婚礼花艺");
                using (MyMainForm mainForm = new MyMainForm())
                {
                    mainForm.Show();
                    MyApplication.SetTabContent_Click(Melrorix.MyControl.MyControl.TabItem.Plan);
                    DataGridView grid = MyApplication.C_Plan.myDGV_plans;
                    // Moving the current cell to row 2 selects that row, so the later reload must
                    // shrink the grid to one row while the selection points past its end.
                    grid.CurrentCell = grid["C_CpcPlanName", 2];
                    Assert.True(grid.Rows[2].Selected);

                    // What a click on the first plan in the account tree does.
                    BPlan.CurrentPlan = BPlan.GetPlanByUuids(new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() }, new List<string> { "p0" })[0];
                    // With a current plan set, the reload lists only that plan.
                    MyApplication.Loading();
                    Assert.Equal(1, grid.RowCount);
                    Assert.Equal("鲜花速递", grid["C_CpcPlanName", 0].Value);
                }
            });
        }

        /// <summary>An account of its own database with these plans (uuids p0, p1 ...); its user.</summary>
        private static MUser AccountWithPlans(params string[] names)
        {
            DBKey key = Tests.Bll.BllDb.NewKey();
            var account = new MAccount { Accountuuid = "a" + key.Key, AccountID = long.Parse(key.Key), AccountName = "u" + key.Key, domains = new string[0], Regions = new int[0], ExcludeIps = new string[0] };
            // Stored through the data layer, so adding the account does not go through BAccount.
            new RENNOTIA.DalSqlite.DAccount().Insert(key, new List<MAccount> { account }, null);
            for (int i = 0; i < names.Length; i++)
                BPlan.Insert(key, new MPlan { Planuuid = "p" + i, Accountuuid = account.Accountuuid, CpcPlanName = names[i], MobilePriceRate = 1 });
            // The user takes the account's ID and name.
            return new MUser { AccountID = account.AccountID, Name = account.AccountName };
        }

        /// <summary>An account 花店 (domain www.shop.com) for the current user, with plan 鲜花 (p1) and its group 玫瑰 (g1).</summary>
        private static DBKey ShopWithRoseGroup(out MAccount account, out MPlan plan, out MGroup group)
        {
            DBKey key = Tests.Bll.BllDb.NewKey();
            account = new MAccount { Accountuuid = "a1", AccountID = long.Parse(key.Key), AccountName = "花店", domains = new[] { "http://www.shop.com" }, Regions = new int[0], ExcludeIps = new string[0] };
            new RENNOTIA.DalSqlite.DAccount().Insert(key, new List<MAccount> { account }, null);
            BUser.CurrentUser = new MUser { AccountID = account.AccountID, Name = "u" + key.Key };
            plan = new MPlan { Planuuid = "p1", Accountuuid = "a1", CpcPlanId = 11, CpcPlanName = "鲜花", MobilePriceRate = 1 };
            BPlan.Insert(key, plan);
            group = new MGroup { Groupuuid = "g1", Planuuid = "p1", CpcPlanId = 11, GroupID = 22, GroupName = "玫瑰" };
            BGroup.Insert(key, new List<MGroup> { group }, null);
            return key;
        }

        [Fact]
        public void TextReplaceOverBatchAddedIdeasAndADownloadedOneSavesThemAll()
        {
            KeepingMyApplication(() =>
            {
                DBKey key = ShopWithRoseGroup(out MAccount account, out MPlan plan, out MGroup group);
                // A downloaded idea: its backups hold the platform's values.
                BIdea.Insert(key, new MIdea
                {
                    Ideauuid = BIdea.NewUUID(key), Planuuid = "p1", Groupuuid = "g1", CpcPlanId = 11, GroupID = 22, IdeaID = 901,
                    Title = "玫瑰花同城速递", Description1 = "新鲜玫瑰 当天送达", Description2 = "满百包邮", VisitUrl = "http://www.shop.com/rose", ShowUrl = "www.shop.com", MobileVisitUrl = "", MobileShowUrl = "",
                    TitleBackup = "玫瑰花同城速递", Description1Backup = "新鲜玫瑰 当天送达", Description2Backup = "满百包邮", VisitUrlBackup = "http://www.shop.com/rose", ShowUrlBackup = "www.shop.com", MobileVisitUrlBackup = "", MobileShowUrlBackup = ""
                }, null);
                InMainForm(account, () =>
                {
                    // 批量添加 of two ideas to the chosen group.
                    BatchIdeas(plan, group, new[]
                    {
                        "♥♥郁金香花束同城特价♥郁金香花束 当天送达 新鲜♥节日特价♥http://www.shop.com/tulip♥www.shop.com",
                        "♥♥向日葵花束同城速递♥向日葵花束 当天送达 新鲜♥满百包邮♥http://www.shop.com/sun♥www.shop.com♥http://www.shop.com/m/sun♥www.shop.com"
                    });
                    // Two added ideas plus the downloaded one.
                    Assert.Equal(3, BIdea.GetIdeaByGroupuuid(key, "g1").Count);

                    // 文字替换 of 同城 in the titles of all three, 确定 pressed in the box that asks first.
                    using (var replace = new MyTextReplace(BIdea.GetIdeaByGroupuuid(key, "g1").Select(i => i.Ideauuid).ToList(), MelrorixEnum.AdvancedEditMaterialType.Idea))
                    {
                        Field<TextBox>(replace, "tbFind").Text = "同城";
                        Field<TextBox>(replace, "tbReplace").Text = "本地";
                        // IdeaReplace runs once the dialog is shown, and the timer presses OK in
                        // its confirm box.
                        ShowPressingOk(replace, replace.IdeaReplace);
                    }
                });

                // In every title 同城 has become 本地; the ordinal sort fixes the expected order.
                Assert.Equal(new[] { "向日葵花束本地速递", "玫瑰花本地速递", "郁金香花束本地特价" },
                    BIdea.GetIdeaByGroupuuid(key, "g1").Select(i => i.Title).OrderBy(t => t, StringComparer.Ordinal));
            });
        }

        [Fact]
        public void BatchUpdateOfAnUnuploadedIdeaStillSavesTheUpdatesAfterIt()
        {
            KeepingMyApplication(() =>
            {
                DBKey key = ShopWithRoseGroup(out MAccount account, out MPlan plan, out MGroup group);
                // A locally added idea, not yet uploaded (no idea ID), and a downloaded one.
                BIdea.Insert(key, new MIdea { Ideauuid = BIdea.NewUUID(key), Planuuid = "p1", Groupuuid = "g1", CpcPlanId = 11, GroupID = 22, Tag = MelrorixEnum.OnlineType.Add,
                    Title = "郁金香花束特价", Description1 = "郁金香花束 当天送达", Description2 = "满百包邮", VisitUrl = "http://www.shop.com/tulip", ShowUrl = "www.shop.com", MobileVisitUrl = "", MobileShowUrl = "" }, null);
                BIdea.Insert(key, new MIdea { Ideauuid = BIdea.NewUUID(key), Planuuid = "p1", Groupuuid = "g1", CpcPlanId = 11, GroupID = 22, IdeaID = 901,
                    Title = "玫瑰花同城速递", Description1 = "新鲜玫瑰 当天送达", Description2 = "满百包邮", VisitUrl = "http://www.shop.com/rose", ShowUrl = "www.shop.com", MobileVisitUrl = "", MobileShowUrl = "" }, null);
                // 批量添加/修改 of both ideas with new mobile URLs: two update rows, the unuploaded idea's first.
                InMainForm(account, () => Assert.Equal(2, BatchIdeas(plan, group, new[]
                {
                    "♥♥郁金香花束特价♥郁金香花束 当天送达♥满百包邮♥http://www.shop.com/tulip♥www.shop.com♥http://www.shop.com/m/tulip♥www.shop.com",
                    "♥♥玫瑰花同城速递♥新鲜玫瑰 当天送达♥满百包邮♥http://www.shop.com/rose♥www.shop.com♥http://www.shop.com/m/rose♥www.shop.com"
                }).Ideas_Update_List.Count));

                // The downloaded idea, which comes after the unuploaded one, still receives its
                // new mobile URL.
                Assert.Equal("http://www.shop.com/m/rose", BIdea.GetIdeaByGroupuuid(key, "g1").Single(i => i.IdeaID == 901).MobileVisitUrl);
            });
        }

        [Fact]
        public void PrefixOverIdeasLeavesALocallyDeletedOneDeleted()
        {
            KeepingMyApplication(() =>
            {
                DBKey key = ShopWithRoseGroup(out MAccount account, out MPlan plan, out MGroup group);
                // Inserts an idea with the given ID, title and tag; TitleBackup equals the title,
                // so the stored title counts as unedited.
                Func<long, string, MelrorixEnum.OnlineType, string> add = (id, title, tag) =>
                {
                    var idea = new MIdea { Ideauuid = BIdea.NewUUID(key), Planuuid = "p1", Groupuuid = "g1", CpcPlanId = 11, GroupID = 22, IdeaID = id, Tag = tag, Title = title, Description1 = "新鲜花束 当天送达", Description2 = "满百包邮", VisitUrl = "http://www.shop.com/" + id, ShowUrl = "www.shop.com", MobileVisitUrl = "", MobileShowUrl = "", TitleBackup = title };
                    BIdea.Insert(key, idea, null);
                    return idea.Ideauuid;
                };
                string kept = add(901, "玫瑰花同城速递", MelrorixEnum.OnlineType.Default);
                string deleted = add(902, "百合花同城速递", MelrorixEnum.OnlineType.Delete);
                InMainForm(account, () =>
                {
                    // 前后缀 of 特价 before the titles of both, 确定 pressed in the box that asks first.
                    using (var preSuffix = new MyPreSuffix(new List<string> { kept, deleted }, MelrorixEnum.AdvancedEditMaterialType.Idea))
                    {
                        Field<TextBox>(preSuffix, "tbAdd").Text = "特价";
                        ShowPressingOk(preSuffix, preSuffix.IdeaPreSuffix);
                    }
                });

                Dictionary<string, MIdea> ideas = BIdea.GetIdeaByGroupuuid(key, "g1").ToDictionary(i => i.Ideauuid);
                // The kept idea gets the prefix, and its Default tag becomes Update.
                Assert.Equal("特价玫瑰花同城速递", ideas[kept].Title);
                Assert.Equal(MelrorixEnum.OnlineType.Update, ideas[kept].Tag);
                // The deleted idea keeps its title and its Delete tag.
                Assert.Equal("百合花同城速递", ideas[deleted].Title);
                Assert.Equal(MelrorixEnum.OnlineType.Delete, ideas[deleted].Tag);
            });
        }

        [Fact]
        public void AdvancedPriceKeepsTheKeywordsOtherLocalStates()
        {
            // Runs without KeepingMyApplication or a main form; only the dialog and the business
            // layer take part.
            DBKey key = Tests.Bll.BllDb.NewKey();
            Func<MelrorixEnum.ErrorCode, string> add = state =>
            {
                // The state's number is part of the keyword text, so the two keywords stay
                // distinct.
                var k = new MKeyWord { KeyWorduuid = BKeyWord.NewUUID(key), Planuuid = "p1", Groupuuid = "g1", Cpc = "玫瑰" + (int)state, MatchType = MelrorixEnum.MatchType.Widely, Price = 1, LocalState = state };
                BKeyWord.Insert(key, k, null);
                return k.KeyWorduuid;
            };
            string wrongPrice = add(MelrorixEnum.ErrorCode.KeywordPriceError);
            string wrongUrl = add(MelrorixEnum.ErrorCode.KeywordVisitUrlNotDamain);

            // 高级出价 of 2.5 for both, 确定 pressed in the box that asks first; then what MyKeyWord runs.
            using (var price = new MyAdvancedPrice(new List<string> { wrongPrice, wrongUrl }))
            {
                // tb_SetNum is only read as a Control, because just its Text is set.
                Field<Control>(price, "tb_SetNum").Text = "2.5";
                // The click handler is private, so it is invoked through reflection with a null
                // sender.
                Assert.Equal(DialogResult.OK, ShowPressingOk(price, () => typeof(MyAdvancedPrice).GetMethod("btnCommit_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(price, new object[] { null, EventArgs.Empty })));
                // The dialog's SQL fragment gets a uuid condition appended, which limits the
                // update to these two keywords.
                BKeyWord.advancedUpdate(key, price.UpdateKeywordsSql + " and keyworduuid in ('" + wrongPrice + "','" + wrongUrl + "')");
            }

            Dictionary<string, MKeyWord> keywords = BKeyWord.GetKeywordByKeyworduuids(key, new List<string> { wrongPrice, wrongUrl }).ToDictionary(k => k.KeyWorduuid);
            // The new price clears the price error to Succeed, while the URL error is left as it
            // was.
            Assert.Equal(2.5, keywords[wrongPrice].Price);
            Assert.Equal(MelrorixEnum.ErrorCode.Succeed, keywords[wrongPrice].LocalState);
            Assert.Equal(MelrorixEnum.ErrorCode.KeywordVisitUrlNotDamain, keywords[wrongUrl].LocalState);
        }

        [Fact]
        public void IdeaCheckFlagsALineWithOnlyAKnownPlanAndChecksTheRest()
        {
            KeepingMyApplication(() =>
            {
                DBKey key = ShopWithRoseGroup(out MAccount account, out MPlan plan, out MGroup group);
                BAccount.CurrentAccount = account;
                // 批量添加 with no chosen group: a line naming only the plan, then a whole one.
                using (var check = new MyIdeasChecking(null, null, new[] { "鲜花", "鲜花♥玫瑰♥郁金香花束同城特价♥郁金香花束 当天送达 新鲜♥节日特价♥http://www.shop.com/tulip♥www.shop.com" }))
                {
                    // Reading Handle creates the window first, so BeginInvoke in FormContext has a
                    // handle to post to.
                    IntPtr created = check.Handle;
                    SynchronizationContext context = SynchronizationContext.Current;
                    SynchronizationContext.SetSynchronizationContext(new FormContext(check));
                    try { Assert.Equal(DialogResult.OK, check.ShowDialog()); }
                    finally { SynchronizationContext.SetSynchronizationContext(context); }
                    // The line naming only the plan ends up in Error_List under that plan's name,
                    // and the whole line yields one idea to add.
                    Assert.Equal("鲜花", check.Error_List.Single().PlanName);
                    Assert.Equal("郁金香花束同城特价", check.Ideas_Add_List.Single().IdeaName);
                }
            });
        }

        [Theory]
        [InlineData(null, "与输入的其它行重复")]
        [InlineData("鲜花", "缺少投放设备")]
        public void ExtraideaCheckFlagsARepeatedOrPlanOnlyLineAndKeepsTheOther(string firstLine, string reason)
        {
            KeepingMyApplication(() =>
            {
                DBKey key = ShopWithRoseGroup(out MAccount account, out MPlan plan, out MGroup group);
                BAccount.CurrentAccount = account;
                // 批量添加 of extra ideas with plan and group named in the line: the same line twice,
                // or a line holding only the plan before it.
                string line = "鲜花♥玫瑰♥母亲节♥http://www.shop.com/m♥教师节♥http://www.shop.com/t♥春节花束♥http://www.shop.com/s♥♥♥♥♥♥♥启用♥计算机";
                // With firstLine null, both lines are the same; otherwise the first line holds
                // only the plan.
                using (var check = new MyExtraideasChecking(null, null, new List<string> { firstLine ?? line, line }, false))
                {
                    // The worker's DoWork handler is called directly on this thread, so no worker
                    // thread or context is needed; the resulting lists are read back through
                    // Field.
                    typeof(MyExtraideasChecking).GetMethod("backgroundWorker_DoWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(check, new object[] { null, null });
                    // In both cases one extra idea is accepted and one line is refused with the
                    // expected reason.
                    Assert.Single(Field<List<MExtraidea>>(check, "extraideaAddList"));
                    Assert.Equal(reason, Field<List<Melrorix.Windows.MyClass.MyExtraideaModel>>(check, "errorList").Single().Reason);
                }
            });
        }

        [Fact]
        public void IdsFromNamesLeaveZeroForARowWhosePlanOrGroupIsNotFound()
        {
            KeepingMyApplication(() =>
            {
                ShopWithRoseGroup(out MAccount account, out MPlan plan, out MGroup group);
                var rows = new List<Melrorix.Windows.MyClass.MyCommonModel>
                {
                    new Melrorix.Windows.MyClass.MyCommonModel { PlanName = "鲜花", GroupName = "玫瑰" },
                    new Melrorix.Windows.MyClass.MyCommonModel { PlanName = "鲜花", GroupName = "百合" },
                    new Melrorix.Windows.MyClass.MyCommonModel { PlanName = "绿植", GroupName = "绿萝" }
                };
                // IDs are filled by name. 鲜花 and 玫瑰 give 11 and 22; 鲜花 and 百合 find the plan but
                // not the group, giving 11 and 0; 绿植 finds neither, giving 0 and 0.
                Melrorix.Windows.MyClass.MyCommonModel.UpdateID(rows);
                Assert.Equal(new long[] { 11, 22, 11, 0, 0, 0 }, rows.SelectMany(r => new[] { r.PlanID, r.GroupID }));
            });
        }

        [Fact]
        public void IdeaBatchAddStoresTheGroupItCreatesAsOk()
        {
            KeepingMyApplication(() =>
            {
                DBKey key = ShopWithRoseGroup(out MAccount account, out MPlan plan, out MGroup group);
                // 批量添加 with no chosen group: an idea for the new group 百合 of plan 鲜花.
                InMainForm(account, () => BatchIdeas(null, null, new[] { "鲜花♥百合♥百合花束同城特价♥百合花束 当天送达 新鲜♥节日特价♥http://www.shop.com/lily♥www.shop.com" }));
                MGroup lily = BGroup.GetGroupByPlanuuid(key, "p1").Single(g => g.GroupName == "百合");
                Assert.Equal(MelrorixEnum.ErrorCode.Succeed, lily.LocalState);
                Assert.Single(BIdea.GetIdeaByGroupuuid(key, lily.Groupuuid));
            });
        }

        [Fact]
        public void UploadCheckThatFailsShowsTheErrorAndDoesNotFinish()
        {
            KeepingMyApplication(() =>
            {
                DBKey key = ShopWithRoseGroup(out MAccount account, out MPlan plan, out MGroup group);
                BAccount.CurrentAccount = account;
                // A downloaded idea without a second description, edited here.
                BIdea.Insert(key, new MIdea
                {
                    Ideauuid = BIdea.NewUUID(key), Planuuid = "p1", Groupuuid = "g1", CpcPlanId = 11, GroupID = 22, IdeaID = 901, Tag = MelrorixEnum.OnlineType.Update,
                    Title = "玫瑰花本地速递", Description1 = "新鲜玫瑰 当天送达", VisitUrl = "http://www.shop.com/rose", ShowUrl = "www.shop.com", MobileVisitUrl = "", MobileShowUrl = "",
                    TitleBackup = "玫瑰花同城速递", Description1Backup = "新鲜玫瑰 当天送达", VisitUrlBackup = "http://www.shop.com/rose", ShowUrlBackup = "www.shop.com", MobileVisitUrlBackup = "", MobileShowUrlBackup = ""
                }, null);
                // finished is set by OnCheckFinished, done by the worker's completion; boxes
                // counts the modal windows closed.
                bool finished = false, done = false;
                int boxes = 0;
                using (MyCheck check = new MyCheck(new List<MPlan> { plan }, account))
                using (var press = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    check.OnCheckFinished += (s, e) => finished = true;
                    check._backWorker.RunWorkerCompleted += (s, e) => done = true;
                    press.Tick += (s, e) =>
                    {
                        // Each tick closes every modal form other than the check itself.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != check && f.Modal).ToList())
                        {
                            boxes++;
                            box.Close();
                        }
                    };
                    press.Start();
                    SynchronizationContext context = SynchronizationContext.Current;
                    SynchronizationContext.SetSynchronizationContext(new FormContext(check));
                    try
                    {
                        // Show rather than ShowDialog, so this loop pumps the messages itself.
                        check.Show();
                        DateTime end = DateTime.Now.AddSeconds(30);
                        // DoEvents handles the worker's posted completion and the timer's ticks;
                        // the loop gives up after 30 seconds, and Sleep keeps it from spinning.
                        while (!done && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
                    }
                    finally { SynchronizationContext.SetSynchronizationContext(context); }
                }
                // The worker completed, the finish event never fired, and exactly one box was
                // closed.
                Assert.True(done);
                Assert.False(finished);
                Assert.Equal(1, boxes);
            });
        }

        [Fact]
        public void AReportWhoseRowsCannotBeSavedEndsTheOfflineReportWithTheFailure()
        {
            KeepingMyApplication(() =>
            {
                DBKey key = Tests.Bll.BllDb.NewKey();
                // The account's database has lost its report table: saving the report rows fails.
                ManagerSqlite.ExecuteNonQuery(key, "ALTER TABLE [ReportDay] RENAME TO [ReportDayAside]");
                var demo = new MUser { AccountID = long.Parse(key.Key), Name = "demo", Password = "demo123", Role = MelrorixEnum.MyRole.User, LoginTime = DateTime.Now };
                // Offline report for 2024-03-01 to 2024-03-02.
                using (var report = new ReportBack(demo, ReportBack.Operate.OutLine, new DateTime(2024, 3, 1), new DateTime(2024, 3, 2), null, null))
                {
                    // aDbkey is private; setting it points the report at the database whose table
                    // was renamed.
                    typeof(ReportBack).GetField("aDbkey", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(report, key);
                    // DownReport is called on this thread, so the failure is recorded before the
                    // asserts run.
                    report.DownReport(MelrorixEnum.ReportType.Account);
                    Assert.Equal("保存报告失败", report.OutLineErrorMessage);
                    Assert.Equal(DialogResult.No, report.DialogResult);
                }
            });
        }

        /// <summary>
        /// Runs the body with the main form open on the account; the dialogs' workers report back
        /// to this thread (see FormContext).
        /// </summary>
        private static void InMainForm(MAccount account, Action body)
        {
            using (MyMainForm mainForm = new MyMainForm())
            {
                mainForm.Show();
                BAccount.CurrentAccount = account;
                SynchronizationContext context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new FormContext(mainForm));
                try { body(); }
                finally { SynchronizationContext.SetSynchronizationContext(context); }
            }
        }

        /// <summary>Shows the dialog and runs its step once it is up, pressing 确定 (or 是) in each box that asks first.</summary>
        private static DialogResult ShowPressingOk(Form dialog, MethodInvoker step)
        {
            // Every 200 ms the timer presses the single OK or Yes button of each modal
            // MyMessageDialog; Single throws if a box has none of these or more than one.
            using (var press = new System.Windows.Forms.Timer { Interval = 200 })
            {
                press.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.OfType<Melrorix.MyControl.MyMessageDialog>().Where(f => f.Modal).ToList())
                        box.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK || b.DialogResult == DialogResult.Yes).PerformClick();
                };
                press.Start();
                // BeginInvoke in Shown runs the step only after the dialog's modal loop has
                // started, so the boxes the step raises are pumped and the timer can answer them.
                dialog.Shown += (s, e) => dialog.BeginInvoke(step);
                return dialog.ShowDialog();
            }
        }

        /// <summary>批量添加/修改 of ideas as the dialog runs it: the check of 下一步, then 完成.</summary>
        private static MyIdeasChecking BatchIdeas(MPlan plan, MGroup group, string[] lines)
        {
            // The check is shown modally first. Its lists are then copied onto the second page of
            // MyIdeaAdds, and the private EventUpdateOrAdd is invoked in place of 完成; MyIdeaAdds
            // itself is never shown.
            using (MyIdeaAdds adds = new MyIdeaAdds())
            using (MyIdeasChecking check = new MyIdeasChecking(plan, group, lines))
            {
                Assert.Equal(DialogResult.OK, check.ShowDialog());
                var page = Field<Melrorix.Windows.MyControl.MyIdeaAdds2>(adds, "myIdeaAddsNew2");
                page.Ideas_Add_List = check.Ideas_Add_List;
                page.Ideas_Update_List = check.Ideas_Update_List;
                page.NewGroup_List = check.NewGroup_List;
                typeof(MyIdeaAdds).GetMethod("EventUpdateOrAdd", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(adds, null);
                // The check is returned after its using block has disposed it; callers only read
                // its lists.
                return check;
            }
        }

        /// <summary>The main form registers its parts in MyApplication: the other tests get theirs back.</summary>
        private static void KeepingMyApplication(Action test)
        {
            // Only fields that can be reassigned are collected: readonly and const fields are left
            // out.
            FieldInfo[] statics = typeof(MyApplication).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral).ToArray();
            // Only references are saved: objects the test changes stay changed, and only the field
            // assignments are undone.
            object[] before = statics.Select(f => f.GetValue(null)).ToArray();
            MUser user = BUser.CurrentUser;
            MAccount account = BAccount.CurrentAccount;
            MPlan plan = BPlan.CurrentPlan;
            try
            {
                test();
            }
            finally
            {
                // Restored in finally, so a failing test still leaves the fields as they were.
                for (int i = 0; i < statics.Length; i++) statics[i].SetValue(null, before[i]);
                BUser.CurrentUser = user;
                BAccount.CurrentAccount = account;
                BPlan.CurrentPlan = plan;
            }
        }

        private void Start()
        {
            string unused = Tests.Dal.DalDb.Root;
            // An empty machine: no user saved yet.
            ManagerSqlite.ExecuteNonQuery(new DBKey { Type = DBType.Local, Key = "User" }, "DELETE FROM [User]");
            BUser.CurrentUser = null;
            // No update server answers here: the logo's check finds no new version.
            Environment.SetEnvironmentVariable("MELRORIX_UPDATE_URL", platform.Host + "/none");

            // A failure shows a message box: after a while every open window is closed, so the
            // test fails instead of waiting.
            using (var watchdog = new System.Windows.Forms.Timer { Interval = 30000 })
            {
                // Forms are closed newest first, so a box closes before the form beneath it.
                watchdog.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close(); };
                watchdog.Start();
                MyMainForm mainForm = new MyMainForm();
                // Reading Handle creates the window before FormContext uses it for BeginInvoke.
                IntPtr created = mainForm.Handle;
                // The logo's worker reports back to this thread (Mono's own context posts to the
                // thread that first made one: in a test run, another test's).
                SynchronizationContext context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new FormContext(mainForm));
                try { Start(mainForm); }
                finally { SynchronizationContext.SetSynchronizationContext(context); }
            }
        }

        private static void Start(MyMainForm mainForm)
        {
            using (ShowLogo logo = new ShowLogo())
                Assert.Equal(DialogResult.Cancel, logo.ShowDialog());
            Assert.Null(BUser.CurrentUser);

            using (MyAccountAdd add = new MyAccountAdd())
            {
                // The form is filled in and the button clicked once it is shown, when its controls
                // exist and its modal loop is running.
                add.Shown += (s, e) =>
                {
                    Field<TextBox>(add, "textBox_UserAccount").Text = "demo";
                    Field<TextBox>(add, "textBox_UserPassword").Text = "demo123";
                    Field<Button>(add, "btn_UserAdd").PerformClick();
                };
                add.ShowDialog();
            }
            // The saved users are read again, and the account added above, ID 1001, becomes the
            // current user.
            BUser.LoadingUsers();
            Assert.NotNull(BUser.CurrentUser);
            Assert.Equal(1001, BUser.CurrentUser.AccountID);

            // The login dialog receives the current user's saved login data.
            using (MyUserLogin login = new MyUserLogin(BUser.LoginUserDicsGet(BUser.CurrentUser)))
                Assert.Equal(DialogResult.OK, login.ShowDialog());

            // Disposes the main form that the caller created.
            using (mainForm)
            {
                mainForm.Show();
                // DoEvents lets the form's pending messages run before it is checked.
                Application.DoEvents();
                Assert.True(mainForm.Visible);
                Assert.Equal("demo", BAccount.CurrentAccount.AccountName);
                Assert.Equal(880.5, BAccount.CurrentAccount.Balance);
            }
        }
    }

    /// <summary>
    /// Sends a BackgroundWorker's reports and completion to the given form's thread. Mono's own
    /// WindowsFormsSynchronizationContext posts to a control of the thread that first made one
    /// (in a test run, another test's thread, which pumps no messages), so a progress dialog
    /// waiting for its worker's completion would never close.
    /// </summary>
    internal class FormContext : SynchronizationContext
    {
        /// <summary>
        /// The control whose thread receives the callbacks; its handle must already exist for
        /// BeginInvoke and Invoke.
        /// </summary>
        private readonly Control control;
        public FormContext(Control control) { this.control = control; }
        /// <summary>
        /// Post queues the callback without waiting, while Send blocks until it has run on the
        /// control's thread.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state) { control.BeginInvoke(d, state); }
        public override void Send(SendOrPostCallback d, object state) { control.Invoke(d, state); }
        /// <summary>
        /// A copy is this same object, so any copy still posts to the same control.
        /// </summary>
        public override SynchronizationContext CreateCopy() { return this; }
    }
}
