/*
 * Integration tests of the Windows client's CSV import, sheet import, backup round trip, database
 * upgrade, platform queries, uploaders and pre-upload check, mostly on a fresh database key from
 * BllDb.NewKey. Every class is in the "AdPlatform" collection, so xunit never runs them in
 * parallel. That matters because they swap the process-wide BUser and BAccount current values and
 * put them back in Dispose or finally. Classes that take AdPlatformFixture use its User() wherever
 * a platform call needs a user. Private fields and methods of forms and business classes are
 * reached by reflection where the tests need them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Melrorix.Windows;
using Melrorix.Windows.MyClass;
using Melrorix.Windows.MyClass.KRWordLogic;
using Melrorix.Windows.MyClass.UpdateDB;
using Melrorix.Windows.MyControl;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.DalSqlite.Common;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using Tests.APIMelrorix;
using Tests.Bll;
using Xunit;
using static RENNOTIA.Model.MelrorixEnum;

namespace Tests.Windows
{
    // Sets the current account: runs in the one collection whose tests set the current user and account.
    [Collection("AdPlatform")]
    public class ReadOtherCSVTests : IDisposable
    {
        /// <summary>
        /// xunit builds a new instance per test, so each test gets its own database; the key's Key
        /// string is numeric and doubles as the account id.
        /// </summary>
        private readonly DBKey key = BllDb.NewKey();
        private readonly long accountId;
        /// <summary>
        /// Captured at construction so Dispose can restore the account the other tests expect.
        /// </summary>
        private readonly MAccount currentAccount = BAccount.CurrentAccount;

        /// <summary>
        /// Inserts one account whose uuid "a1" the imported and pre-inserted plans point to, and
        /// makes it current for the importer.
        /// </summary>
        public ReadOtherCSVTests()
        {
            accountId = long.Parse(key.Key);
            var account = new MAccount { Accountuuid = "a1", AccountID = accountId, AccountName = "花店", domains = new[] { "shop.com" }, Regions = new int[0], ExcludeIps = new string[0] };
            new RENNOTIA.DalSqlite.DAccount().Insert(key, new List<MAccount> { account }, null);
            BAccount.CurrentAccount = account;
        }

        public void Dispose()
        {
            BAccount.CurrentAccount = currentAccount;
        }

        /// <summary>
        /// Writes the header and rows to a UTF-8 temp CSV and runs ReadOtherCSV on it, which fills
        /// the lists passed by ref and sets result to its message. Returns the importer's success
        /// flag. Only the plans list is handed back; the tests read groups, keywords and ideas from
        /// the database instead.
        /// </summary>
        private bool Import(string header, string row, out string result, out List<ModelImpPlanDTO> plans)
        {
            string path = TempFile.Write(header + "\r\n" + row + "\r\n", Encoding.UTF8);
            plans = new List<ModelImpPlanDTO>();
            var groups = new List<ModelImpGroupDTO>();
            var keywords = new List<ModelImpKeywordDTO>();
            var ideas = new List<ModelImpIdeaDTO>();
            result = null;
            return new ReadOtherCSV(accountId, "花店").GetOtherDTO(path, Encoding.UTF8, ref plans, ref groups, ref keywords, ref ideas, ref result);
        }

        /// <summary>
        /// Twelve columns, matching the twelve fields of Row one for one.
        /// </summary>
        private const string Header = "推广计划名称,推广计划每日预算,推广单元名称,推广单元出价,关键词名称,关键词出价,关键词匹配模式,创意标题,创意描述1,创意描述2,创意默认访问URL,创意默认显示URL";
        private const string Row = "夏季,100,鞋,1.5,跑鞋,2,精确,好鞋特卖会,轻便透气的跑鞋,全场包邮,http://www.shop.com/a,www.shop.com";

        [Theory]
        [InlineData(false, "导入成功")]
        [InlineData(true, "部分失败")]
        public void OtherPlatformsRowsBecomeAPlanGroupKeywordAndIdea(bool planExists, string expected)
        {
            // The file's plan 夏季 is imported as 夏季_导入. So a plan already stored under that name
            // makes the import report 部分失败 and return false, and it flags the plan with a reason.
            if (planExists)
            {
                BPlan.Insert(key, new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", CpcPlanName = "夏季_导入", Budget = 100, MobilePriceRate = 1 });
            }

            bool ok = Import(Header, Row, out string result, out List<ModelImpPlanDTO> plans);

            Assert.Equal(expected, result);
            Assert.Equal(!planExists, ok);
            Assert.Equal(planExists ? "账户中已存在同名推广计划;" : "", plans.Single().FailedReason);
            // The rows go under the plan of that name, imported or already there.
            MPlan plan = BPlan.GetPlansByName(key, new[] { "夏季_导入" }).Single();
            MGroup group = BGroup.GetGroupsByName(key, new[] { "鞋" }, plan.Planuuid).Single();
            Assert.Equal(1.5, group.MaxPrice);
            MKeyWord kw = BKeyWord.GetKeywordsByPlanUuid(key, plan.Planuuid, new[] { group.Groupuuid })[group.Groupuuid].Single();
            Assert.Equal("跑鞋", kw.Cpc);
            // 精确 in the file becomes MatchType.Exacet, and the keyword bid 2 becomes Price.
            Assert.Equal(MatchType.Exacet, kw.MatchType);
            Assert.Equal(2, kw.Price);
            Assert.Equal("好鞋特卖会", BIdea.GetIdeasByPlanUuid(key, plan.Planuuid, new[] { group.Groupuuid })[group.Groupuuid].Single().Title);
        }

        [Fact]
        public void IdeasWithAndWithoutMobileUrlsImportOnTheAccountsSiteDomain()
        {
            // The domain as the platform gives it, a site URL: each URL given must hold its host.
            BAccount.CurrentAccount.domains = new[] { "http://www.shop.com" };
            // Fourteen columns, with the two mobile URL columns before the default ones.
            const string header = "推广计划名称,推广计划每日预算,推广单元名称,推广单元出价,关键词名称,关键词出价,关键词匹配模式,创意标题,创意描述1,创意描述2,创意移动访问URL,创意移动显示URL,创意默认访问URL,创意默认显示URL";
            string rows = "夏季,100,鞋,1.5,跑鞋,2,精确,好鞋特卖会,轻便透气的跑鞋,全场包邮,,,http://www.shop.com/a,www.shop.com\r\n"
                        + "夏季,100,鞋,1.5,球鞋,2,精确,球鞋特卖专场,轻便透气的球鞋,全场包邮,www.shop.com/m/b,,http://www.shop.com/b,www.shop.com";

            bool ok = Import(header, rows, out string result, out _);

            Assert.Equal("导入成功", result);
            Assert.True(ok);
            MPlan plan = BPlan.GetPlansByName(key, new[] { "夏季_导入" }).Single();
            MGroup group = BGroup.GetGroupsByName(key, new[] { "鞋" }, plan.Planuuid).Single();
            // Without mobile URLs the idea keeps them empty; the other's show URL comes from its visit URL.
            Assert.Equal(new[] { "好鞋特卖会 [] []", "球鞋特卖专场 [http://www.shop.com/m/b] [http://www.shop.com]" },
                BIdea.GetIdeaByGroupuuid(key, group.Groupuuid).Select(i => i.Title + " [" + i.MobileVisitUrl + "] [" + i.MobileShowUrl + "]").OrderBy(s => s, StringComparer.Ordinal));
        }

        [Fact]
        public void IdeaLinesEndingInEmptyFieldsImport()
        {
            // The mobile URLs last and empty: a line ending in ",," and one in ",\"\",\"\"".
            string rows = Row + ",,\r\n" + "夏季,100,鞋,1.5,球鞋,2,精确,球鞋特卖专场,轻便透气的球鞋,全场包邮,http://www.shop.com/b,www.shop.com,\"\",\"\"";

            bool ok = Import(Header + ",创意移动访问URL,创意移动显示URL", rows, out string result, out _);

            Assert.Equal("导入成功", result);
            Assert.True(ok);
            MPlan plan = BPlan.GetPlansByName(key, new[] { "夏季_导入" }).Single();
            MGroup group = BGroup.GetGroupsByName(key, new[] { "鞋" }, plan.Planuuid).Single();
            // Both rows name group 鞋, so two keywords there show that neither line was dropped.
            Assert.Equal(2, BKeyWord.GetKeywordsByPlanUuid(key, plan.Planuuid, new[] { group.Groupuuid })[group.Groupuuid].Count);
            Assert.Equal(new[] { "好鞋特卖会 [] []", "球鞋特卖专场 [] []" },
                BIdea.GetIdeaByGroupuuid(key, group.Groupuuid).Select(i => i.Title + " [" + i.MobileVisitUrl + "] [" + i.MobileShowUrl + "]").OrderBy(s => s, StringComparer.Ordinal));
        }

        [Fact]
        public void TheDeclaredExportTitlesImport()
        {
            // The titles of the platform's own export for the group bid, keyword and idea URL columns.
            string header = Header.Replace("推广单元出价", "推广单元默认最高出价").Replace("关键词名称", "关键词").Replace("创意默认访问URL", "访问URL").Replace("创意默认显示URL", "显示URL");

            Assert.True(Import(header, Row, out _, out _));

            MPlan plan = BPlan.GetPlansByName(key, new[] { "夏季_导入" }).Single();
            MGroup group = BGroup.GetGroupsByName(key, new[] { "鞋" }, plan.Planuuid).Single();
            Assert.Equal(1.5, group.MaxPrice);
            Assert.Equal("http://www.shop.com/a", BIdea.GetIdeaByGroupuuid(key, group.Groupuuid).Single().VisitUrl);
        }

        /// <summary>
        /// An Update-tagged keyword whose sheet price 2 equals its downloaded price is expected
        /// back at 2 with its Tag reset to Default. An Add-tagged one takes the sheet's 3 and stays
        /// Add.
        /// </summary>
        [Theory]
        [InlineData(OnlineType.Update, "2", 2, OnlineType.Default)]
        [InlineData(OnlineType.Add, "3", 3, OnlineType.Add)]
        public void UpdateSheetRowIsSavedOnAKeywordPutBackOrNotYetUploaded(OnlineType localTag, string sheetPrice, double expectedPrice, OnlineType expectedTag)
        {
            var plan = new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", CpcPlanName = "春季", Budget = 100, MobilePriceRate = 1 };
            BPlan.Insert(key, plan);
            var group = new MGroup { Groupuuid = BGroup.NewUUID(key), Planuuid = plan.Planuuid, GroupName = "鞋", GroupNameBackup = "鞋", MaxPrice = 1, MaxPriceBackup = 1 };
            BGroup.Insert(key, group, null);
            var keyword = new MKeyWord { KeyWorduuid = BKeyWord.NewUUID(key), Planuuid = plan.Planuuid, Groupuuid = group.Groupuuid, Cpc = "跑鞋", Price = 2, PriceBackup = 2 };
            BKeyWord.Insert(key, keyword, null);
            // Price 5 differs from both sheet prices, so the stored price shows whether the sheet
            // row was applied.
            keyword.Price = 5;
            keyword.PriceTag = ColumnState.Changed;
            keyword.Tag = localTag;
            BKeyWord.Update(key, keyword, null);
            // As 修改物料's keyword sheet: the downloaded price put back, or a new price for a keyword not yet uploaded.
            var row = new ModelImpKeywordDTO { PlanName = "春季", GroupName = "鞋", Keyword = "跑鞋", MatchType = "精确", NavigateUrl = "", MobileNavigateUrl = "", KeywordPrice = sheetPrice };
            // Collects the outcome of the sheet import for the account, keyed by the account id as
            // a string.
            var imp = new ImportResultDTO { AccountID = key.Key };

            BKeyWord.ModifyKeywordFromExcel(key, new List<ModelImpKeywordDTO> { row }, ref imp, null);

            MKeyWord stored = BKeyWord.GetKeywordByKeyworduuid(key, keyword.KeyWorduuid);
            Assert.Equal(expectedPrice, stored.Price);
            Assert.Equal(expectedTag, stored.Tag);
        }

        [Fact]
        public void FileWithoutGroupKeywordAndIdeaColumnsIsRefused()
        {
            // Assert.Throws needs the exact type: the importer is expected to throw a plain
            // Exception with this message rather than return false.
            var ex = Assert.Throws<Exception>(() => Import("推广计划名称,推广单元名称,关键词名称", "夏季,鞋,跑鞋", out _, out _));
            Assert.Equal("文件格式不支持", ex.Message);
        }
    }

    /// <summary>
    /// The program's own backup (导出账户信息(可导入), MyExportAccount) of the downloaded demo account,
    /// read back and imported as 修改物料 sheet by sheet as MyImportFrame does.
    /// </summary>
    [Collection("AdPlatform")]
    public class BackupRoundTripTests
    {
        /// <summary>
        /// Taking the fixture binds the class to the collection's shared AdPlatformFixture; nothing
        /// from it is kept.
        /// </summary>
        public BackupRoundTripTests(AdPlatformFixture platform) { }

        /// <summary>
        /// Reads a private instance field by name, first setting it when value is non-null, so a
        /// null is never written through this helper. A wrong name leaves f null and fails on the
        /// next call.
        /// </summary>
        private static object Member(object o, string name, object value = null)
        {
            FieldInfo f = o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            if (value != null) f.SetValue(o, value);
            return f.GetValue(o);
        }

        [Fact]
        public void BackupImportsBackChangingOnlyTheEditedBudgetAndPrice()
        {
            // Demo as added (its platform features loaded) and downloaded into its own database, which
            // the download clears first: a plan on the account's regions, a show url without http://,
            // an extra idea without picture.
            BUser.GetSmallAcount(1001);
            DBKey key = BllDb.NewKey();
            key.Key = "1001";
            var done = new ManualResetEvent(false);
            var down = new BAccountDown();
            // Since && binds tighter than ||, the event is set on any Failed state or on an End
            // state of the Complete step. The callback can come from another thread, hence the
            // event.
            down.AsyncDownCallback += (h, e) => { if (e.State == EnumState.Failed || e.State == EnumState.End && e.ProgressType == EnumProgressType.Complete) done.Set(); };
            down.BeginDownLoadFile(AdPlatformFixture.User(), key, new long[0], true, Guid.NewGuid().ToString("N"), "示例花店",
                new DataDownLoadType { IsKwdDown = true, IsIdeaDown = true, IsExtraideaDown = true });
            // The 60 second bound turns a download that never finishes into a failed assertion
            // instead of a stuck run.
            Assert.True(done.WaitOne(60000));
            MUser user = BUser.CurrentUser;
            MAccount account = BAccount.CurrentAccount;
            // Export and import both work on the current user and account, so they are switched to
            // demo account 1001 here and restored in finally.
            BUser.CurrentUser = new MUser { AccountID = 1001 };
            BAccount.CurrentAccount = BAccount.GetAccountByAccountId(key, 1001);
            Directory.CreateDirectory(TempFile.Dir);
            string file = Path.Combine(TempFile.Dir, Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                // Drives the export form without showing it. The tree is loaded for 1001 and every
                // plan and group checked. Then the private fields the dialog would otherwise fill
                // are set, and its private DowrkImp is invoked directly.
                using (var export = new MyExportAccount())
                {
                    var tree = (MyExportTreeView)Member(export, "U_ExportTreeView");
                    tree.AccountId = 1001;
                    tree.Loading();
                    // The inner TreeView's first root node holds the plans as children, and each
                    // plan holds its groups.
                    foreach (TreeNode plan in tree.Controls.OfType<TreeView>().Single().Nodes[0].Nodes)
                    {
                        plan.Checked = true;
                        foreach (TreeNode group in plan.Nodes) group.Checked = true;
                    }
                    Member(export, "aDbkey", key);
                    Member(export, "expFilePath", file);
                    Member(export, "expTempFilePath", file + ".tmp.xlsx");
                    Member(export, "excelVersion", MyExcelVersion.Excel07);
                    typeof(MyExportAccount).GetMethod("DowrkImp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(export, null);
                }
                // Reads the workbook back as a DataSet with one table per sheet, found below by
                // sheet name.
                DataSet ds = new MyExcel().GetExcelData(file, MyExcelVersion.Excel07);
                // The two edits: plan 绿植租摆's budget in column 1 becomes 60, and keyword 玫瑰花's
                // price in column 6 becomes 1.50. Price is numeric, so the change reads back below
                // as 1.5.
                ds.Tables["修改推广计划设置"].Rows.Cast<DataRow>().Single(r => r[0].ToString() == "绿植租摆")[1] = "60";
                ds.Tables["修改关键词设置"].Rows.Cast<DataRow>().Single(r => r[2].ToString() == "玫瑰花")[6] = "1.50";

                var result = new ImportResultDTO { AccountID = "1001" };
                // All six sheets write into one result object, and the assertion requires its
                // FailedReason to be empty after the last one.
                BPlan.ModifyPlanFromExcel(key, BPlan.GetPlanImportDTO(ds.Tables["修改推广计划设置"]), ref result, null);
                BGroup.ModifyGroupFromExcel(key, BGroup.GetGroupImportDTO(ds.Tables["修改推广组设置"]), ref result, null);
                BIdea.ModifyIdeaFromExcel(key, BIdea.GetIdeaImportUpdateDTO(ds.Tables["修改创意设置"]), ref result, null);
                BKeyWord.ModifyKeywordFromExcel(key, BKeyWord.GetKeywordImportDTO(ds.Tables["修改关键词设置"]), ref result, null);
                BExtraidea.ModifyPCExtraideaFromExcel(key, BExtraidea.GetPCExtraideaImportUpdateDTO(ds.Tables["修改附加创意"]), ref result, null);
                BExtraidea.ModifyMobileExtraideaFromExcel(key, BExtraidea.GetMobileExtraideaImportUpdateDTO(ds.Tables["修改移动附加创意"]), ref result, null);

                Assert.True(string.IsNullOrEmpty(result.FailedReason), result.FailedReason);
                List<MPlan> plans = BPlan.GetPlansByName(key, new[] { "鲜花速递", "绿植租摆" });
                string[] groups = plans.SelectMany(p => BGroup.GetGroupByPlanuuid(key, p.Planuuid)).Select(g => g.Groupuuid).ToArray();
                // Anything whose Tag left Default counts as changed: plans with their budget,
                // keywords with their price, ideas by title and extra ideas by id. If the rest of
                // the backup went back unchanged, this yields exactly the two edits.
                IEnumerable<string> changed = plans.Where(p => p.Tag != OnlineType.Default).Select(p => p.CpcPlanName + " " + p.Budget)
                    .Concat(groups.SelectMany(g => BKeyWord.GetKeywordsByGroupId(key, g)).Where(k => k.Tag != OnlineType.Default).Select(k => k.Cpc + " " + k.Price))
                    .Concat(groups.SelectMany(g => BIdea.GetIdeaByGroupuuid(key, g)).Where(i => i.Tag != OnlineType.Default).Select(i => i.Title))
                    .Concat(BExtraidea.GetExtraideaByGroupuuids(key, groups).Where(x => x.Tag != OnlineType.Default).Select(x => "附加创意 " + x.ExtraideaId));
                Assert.Equal(new[] { "绿植租摆 60", "玫瑰花 1.5" }, changed);
                // The plan still follows the account's regions.
                MPlan onAccountRegions = plans.Single(p => p.CpcPlanName == "绿植租摆");
                // IsAccountRegions 1 with an empty Regions list shows the plan still follows the
                // account's regions rather than holding a list of its own.
                Assert.Equal(1, onAccountRegions.IsAccountRegions);
                Assert.Empty(onAccountRegions.Regions);
            }
            finally
            {
                BUser.CurrentUser = user;
                BAccount.CurrentAccount = account;
                // The other downloads of demo find its database as before.
                ManagerConnection.DeleteDataBase(key);
            }
        }
    }

    // Sets the current users: runs in the one collection whose tests set them.
    [Collection("AdPlatform")]
    public class UpdateDBHelperTests
    {
        [Fact]
        public void OlderDatabaseGetsTheGroupCountersAtStart()
        {
            DBKey key = BllDb.NewKey();
            // A database of an older version: its Group table has no localstatecount or tagcount.
            string path = ManagerFile.GetDataBasePath(key);
            Directory.CreateDirectory(new FileInfo(path).DirectoryName);
            // Builds an empty SQLite file at the path the program uses for this key, holding only
            // a Group table without the two counter columns.
            SQLiteConnection.CreateFile(path);
            using (var conn = new SQLiteConnection("data source=" + path))
            {
                conn.Open();
                new SQLiteCommand("CREATE TABLE [Group] (Groupuuid TEXT(32) NOT NULL, Planuuid TEXT(32) NOT NULL, PRIMARY KEY (Groupuuid))", conn).ExecuteNonQuery();
            }
            List<MUser> users = BUser.CurrentUsers;
            // The users list holds only this key's account, so Validate meets just the database
            // built above; the original list is restored even if Validate throws.
            BUser.CurrentUsers = new List<MUser> { new MUser { AccountID = long.Parse(key.Key) } };
            try
            {
                new UpdateDBHelper().Validate();
            }
            finally
            {
                BUser.CurrentUsers = users;
            }

            foreach (string column in new[] { "localstatecount", "tagcount" })
            {
                // Searches the Group table's CREATE statement in sqlite_master for each column
                // name; a count of 1 means Validate added the column.
                Assert.Equal(1, BUpdateDB.SelectCount(key, "select count(1) from [sqlite_master] where tbl_name = 'Group' and sql like '%" + column + "%'"));
            }
        }
    }

    /// <summary>
    /// The jobs that ask the ad platform stand-in and show its answer, through the classes that the
    /// screens use, called as the screens call them for the current user.
    /// </summary>
    [Collection("AdPlatform")]
    public class PlatformQueryTests : IDisposable
    {
        /// <summary>
        /// Captured at construction so Dispose can restore the user the other tests expect.
        /// </summary>
        private readonly MUser user = BUser.CurrentUser;

        public PlatformQueryTests(AdPlatformFixture platform)
        {
            // The demo login for account 1001; LoginUserDicsGet turns it into what the services
            // and auth header are built from.
            BUser.CurrentUser = new MUser { Name = "demo", Password = "demo123", Role = MyRole.User, LoginTime = DateTime.Now, AccountID = 1001 };
        }

        public void Dispose()
        {
            BUser.CurrentUser = user;
        }

        [Fact]
        public void RecommendationsAreWordsTheAccountLacksByLevelAndSeed()
        {
            var header = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
            var query = new MyKRQueryModel();

            // Another account's "玫瑰花束" (800 impressions: the middle level) shares characters with the seed and with the account's words.
            KRResultType seed = new SeedWordsKR(header, query, new List<string> { "玫瑰" }).GetKRWordsModel().Single();
            Assert.Equal(new object[] { "玫瑰花束", "玫瑰", 2 }, new object[] { seed.Word, seed.SeedWord, seed.BroadPV });
            // Without seed words, CustomWordsKR is expected to give the same single word.
            Assert.Equal(new[] { "玫瑰花束" }, new CustomWordsKR(header, query).GetKRWordsModel().Select(r => r.Word));
            // Excluding 花束 removes 玫瑰花束, the only recommendation, leaving none.
            query.ExcludeKeywords = new List<string> { "花束" };
            Assert.Empty(new CustomWordsKR(header, query).GetKRWordsModel());
        }

        [Fact]
        public void ReportDownloadGivesTheAccountsDays()
        {
            // As the report dialog downloads each report: request, wait, download, unpack, read.
            var service = new MyReportService(BUser.LoginUserDicsGet(BUser.CurrentUser));
            // A two-day range; the expected lines below hold one entry per day.
            var range = new DateTimePair { BeginDate = new DateTime(2024, 3, 1), EndDate = new DateTime(2024, 3, 2) };
            string fileName = null, folder, file;
            // fileName starts null and is filled by GetReportFilePath. SaveReportFile returns the
            // saved file's path and gives its folder through out, and the unpack writes into that
            // folder.
            string url = service.GetReportFilePath(service.GetReportType(null, ReportType.Account, range), ref fileName);
            url = service.SaveReportFile(url, fileName, out folder);
            Assert.True(RENNOTIA.Common.MyZipCode.UnMakeGZipFile(url, Path.Combine(folder, fileName), fileName, out file, true));

            // Reads the unpacked report file as per-day account rows.
            List<MReportDay> days = new Melrorix.Windows.MyClass.ReadCSV(BUser.CurrentUser.AccountID, "demo").GetReportAccountDay(file);

            // Each day is formatted as date, cost, clicks and impressions, in the order the list
            // comes back.
            Assert.Equal(new[] { "2024-03-01 45.6 42 1500", "2024-03-02 33.9 30 1000" },
                days.Select(d => string.Format("{0:yyyy-MM-dd} {1} {2} {3}", d.RDateTime, d.RCost, d.RClick, d.RImpression)));
        }

        [Fact]
        public void PagePreviewShowsTheSearchedWordsAdsPageByPage()
        {
            // As the preview form asks for a computer page in 北京 for an account without city targeting.
            var header = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
            string province = PopualizeRegion.GetProvinceCodeForDaphane("北京", false), first, second;

            // Pages 1 and 2 of the same search; the ad 玫瑰花同城速递 is expected on the first page only.
            Assert.False(new ServicePagePreview().GetPagePreview(header, "玫瑰花", province, "", 1, out first).IsFail);
            Assert.False(new ServicePagePreview().GetPagePreview(header, "玫瑰花", province, "", 2, out second).IsFail);
            Assert.Contains("玫瑰花同城速递", first);
            Assert.DoesNotContain("玫瑰花同城速递", second);
        }
    }

    /// <summary>
    /// The keyword uploader against the ad platform stand-in: each failure the platform reports at
    /// a position names that item of the batch, and only the items that went through change locally.
    /// </summary>
    [Collection("AdPlatform")]
    public class UploaderTests
    {
        public UploaderTests(AdPlatformFixture platform) { }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DeleteFailuresNameTheirItemsAndOnlyTheRestGoLocally(bool listening)
        {
            DBKey key = BllDb.NewKey();
            MUser user = BUser.CurrentUser;
            // The current user is the demo login with this key's account id, so the uploader works
            // on this test's database; restored in finally.
            BUser.CurrentUser = new MUser { Name = "demo", Password = "demo123", Role = MyRole.User, LoginTime = DateTime.Now, AccountID = long.Parse(key.Key) };
            try
            {
                // Added to group 3001 of the platform, the keyword gets the platform's id locally.
                MKeyWord good = NewKeyword(key, 3001, "玫瑰花束" + Guid.NewGuid().ToString("N").Substring(0, 6));
                new KeywordUploader(new List<MKeyWord> { good }, true).Add();
                // The id is read back from the database, which is where the test expects Add to
                // have stored it.
                good.CpcId = BKeyWord.GetKeywordByKeyworduuids(key, new List<string> { good.KeyWorduuid }).Single().CpcId;
                Assert.True(good.CpcId > 0);

                // Deleted again in one batch with a keyword the platform does not know.
                MKeyWord unknown = NewKeyword(key, 3001, "百合");
                // The platform is given no keyword with this id, so its delete fails at position
                // [1] of the two-item batch.
                unknown.CpcId = 987654321;
                var failed = new List<UploadFailedArgs>();
                var deleter = new KeywordUploader(new List<MKeyWord> { good, unknown }, true);
                // The second case runs with no OnFailed subscriber, so the failure must be handled
                // without one.
                if (listening)
                {
                    deleter.OnFailed += (s, e) => failed.Add(e);
                }
                deleter.Delete();

                // The failure at "[1]" names the second keyword; heard or not, it stays locally.
                Assert.Equal(listening ? new[] { "百合" } : new string[0], failed.Select(f => f.ItemName));
                // Only good is gone locally; unknown remains.
                Assert.Equal(new[] { unknown.KeyWorduuid },
                    BKeyWord.GetKeywordByKeyworduuids(key, new List<string> { good.KeyWorduuid, unknown.KeyWorduuid }).Select(k => k.KeyWorduuid));
            }
            finally
            {
                BUser.CurrentUser = user;
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void GroupDeleteWithOneFailureStillDeletesTheOtherLocally(bool listening)
        {
            DBKey key = BllDb.NewKey();
            MUser user = BUser.CurrentUser;
            BUser.CurrentUser = new MUser { Name = "demo", Password = "demo123", Role = MyRole.User, LoginTime = DateTime.Now, AccountID = long.Parse(key.Key) };
            try
            {
                // good is new (Tag Add, no GroupID) and gets its id from Add. unknown carries an
                // id the platform does not have.
                var good = new MGroup { Groupuuid = "g0", Planuuid = "p1", CpcPlanId = 2001, GroupName = "百合" + Guid.NewGuid().ToString("N").Substring(0, 6), MaxPrice = 1.3, Tag = OnlineType.Add };
                var unknown = new MGroup { Groupuuid = "g1", Planuuid = "p1", CpcPlanId = 2001, GroupID = 987654321, GroupName = "玫瑰", MaxPrice = 1.3 };
                BGroup.Insert(key, good, null);
                BGroup.Insert(key, unknown, null);
                // Uploads good through the creator, as the upload flow does, so it has a platform
                // id to delete.
                new GroupUploaderCreator(new List<MGroup> { good }, new List<MKeyWord>(), new List<MIdea>(), new List<MExtraidea>()).CreateUploader(true).Add();

                var deleter = new GroupUploader(new List<MGroup> { good, unknown }, false);
                if (listening)
                {
                    // An empty handler, covering the path where a subscriber exists but records
                    // nothing.
                    deleter.OnFailed += (s, e) => { };
                }
                deleter.Delete();

                // GetGroupByID is given the Groupuuid; null means the group is deleted locally.
                Assert.Null(BGroup.GetGroupByID(key, good.Groupuuid));
                Assert.NotNull(BGroup.GetGroupByID(key, unknown.Groupuuid));
            }
            finally
            {
                BUser.CurrentUser = user;
            }
        }

        [Fact]
        public void NewGroupGoesUpAndItsKeywordsFollowUnderItsId()
        {
            DBKey key = BllDb.NewKey();
            MUser user = BUser.CurrentUser;
            BUser.CurrentUser = new MUser { Name = "demo", Password = "demo123", Role = MyRole.User, LoginTime = DateTime.Now, AccountID = long.Parse(key.Key) };
            try
            {
                // A new group of plan 2001 (no id yet: its keywords stand under "g0") with two new
                // keywords, handed to the group's uploader as the upload hands a batch on.
                string name = "百合" + Guid.NewGuid().ToString("N").Substring(0, 6);
                var group = new MGroup { Groupuuid = "g0", Planuuid = "p1", CpcPlanId = 2001, GroupName = name, MaxPrice = 1.3, Tag = OnlineType.Add };
                BGroup.Insert(key, group, null);
                // NewKeyword with group id 0 gives each keyword Groupuuid "g0" and GroupID 0,
                // matching the new group before it has an id.
                var keys = new List<MKeyWord> { NewKeyword(key, 0, name + "花束"), NewKeyword(key, 0, "香水" + name) };
                var groups = new List<MGroup> { group };
                // The group's uploader also receives the keywords, and the test expects them to
                // carry the group's new id once Add has run.
                new GroupUploaderCreator(groups, keys, new List<MIdea>(), new List<MExtraidea>()).CreateUploader(true).Add();
                Assert.True(group.GroupID > 0);
                // The keywords then go up through their own uploader.
                new KeywordUploaderCreator(keys).CreateUploader(false).Add();

                // Locally and on the platform the keywords have their ids, under the group's new id.
                List<MKeyWord> stored = BKeyWord.GetKeywordByKeyworduuids(key, keys.Select(k => k.KeyWorduuid).ToList());
                Assert.Equal(new[] { group.GroupID, group.GroupID }, stored.Select(k => k.GroupID));
                RENNOTIA.API.Melrorix.CpcService.CpcType[] read = null;
                // Reads the keywords back from the platform by their new ids. Sorting both sides
                // compares the words regardless of the order they come back in.
                new RENNOTIA.API.Melrorix.Servers.ServiceCpc().GetCpcByCpcId(AdPlatformFixture.User(), stored.Select(k => k.CpcId).ToArray(), 0, ref read);
                Assert.Equal(keys.Select(k => k.Cpc).OrderBy(c => c), read.Where(k => k.cpcGrpId == group.GroupID).Select(k => k.cpc).OrderBy(c => c));
                // Deletes the group from the platform again once the checks have passed.
                new GroupUploaderCreator(groups, keys, new List<MIdea>(), new List<MExtraidea>()).CreateUploader(false).Delete();
            }
            finally
            {
                BUser.CurrentUser = user;
            }
        }

        [Fact]
        public void BatchResultGivesTheNewGroupItsIdAndItsKeywordsFollow()
        {
            DBKey key = BllDb.NewKey();
            var group = new MGroup { Groupuuid = "g0", Planuuid = "p1", CpcPlanId = 2001, GroupName = "百合", MaxPrice = 1.3, Tag = OnlineType.Add };
            BGroup.Insert(key, group, null);
            MKeyWord keyword = NewKeyword(key, 0, "百合花束");
            // The batch result file's rows: the group and its keyword came through, with their new ids.
            Func<string, string, string, Dictionary<string, string>> row = (objId, cpcId, cpc) =>
            {
                Dictionary<string, string> r = Enum.GetNames(typeof(ETempateResult)).ToDictionary(n => n, n => "");
                r["objId"] = objId; r["cpcPlanId"] = "2001"; r["cpcPlanName"] = "鲜花"; r["cpcGrpId"] = "3005"; r["cpcGrpName"] = "百合";
                r["cpcId"] = cpcId; r["cpc"] = cpc; r["cpcStatus"] = cpcId == "" ? "" : "0";
                return r;
            };
            // objId is the local uuid plus a letter: "g0G" for the group, and the keyword's uuid
            // plus "K". Both rows name group 3005, and the keyword row gives id 7005.
            var rows = new List<Dictionary<string, string>> { row("g0G", "", ""), row(keyword.KeyWorduuid + "K", "7005", "百合花束") };
            var account = new MAccount { AccountID = long.Parse(key.Key), AccountName = "花店" };
            // The thread pool maximums are process-wide, so they are saved here and set back after
            // MyUpload is disposed.
            ThreadPool.GetMaxThreads(out int workers, out int ports);
            using (var upload = new MyUpload(new List<MPlan>(), new List<MGroup> { group }, new List<MKeyWord> { keyword }, new List<MIdea>(), new List<MExtraidea>(), account))
            {
                upload.ReadCSVUpdateDB(rows);
            }
            ThreadPool.SetMaxThreads(workers, ports);

            // The group takes 3005 from its row. The keyword follows it with GroupID 3005 and
            // takes its own CpcId 7005.
            Assert.Equal(3005, BGroup.GetGroupByID(key, "g0").GroupID);
            MKeyWord stored = BKeyWord.GetKeywordByKeyworduuids(key, new List<string> { keyword.KeyWorduuid }).Single();
            Assert.Equal(new[] { 3005L, 7005L }, new[] { stored.GroupID, stored.CpcId });
        }

        /// <summary>
        /// Inserts and returns a new local exact-match keyword of plan "p1" (platform plan 2001),
        /// priced 1 and tagged Add. Its Groupuuid is "g" plus the group id, so 3001 gives "g3001"
        /// and 0 gives "g0".
        /// </summary>
        private static MKeyWord NewKeyword(DBKey key, long groupId, string cpc)
        {
            var kw = new MKeyWord
            {
                KeyWorduuid = BKeyWord.NewUUID(key), Planuuid = "p1", Groupuuid = "g" + groupId, GroupID = groupId, CpcPlanId = 2001,
                Cpc = cpc, Price = 1, MatchType = MatchType.Exacet, Tag = OnlineType.Add, VisitUrl = "", MobileVisitUrl = ""
            };
            BKeyWord.Insert(key, kw, null);
            return kw;
        }
    }

    /// <summary>
    /// The check of 上传更新: a changed plan whose name breaks the rule is counted and listed as
    /// failed, with its reason, and held back; the valid change passes.
    /// </summary>
    [Collection("AdPlatform")]
    public class CheckTests
    {
        [Fact]
        public void FailedChangedPlanIsCountedListedAndHeldBack()
        {
            DBKey key = BllDb.NewKey();
            long accountId = long.Parse(key.Key);
            // The check reads the current account, so this one is inserted and made current; the
            // previous one is restored in finally.
            var account = new MAccount { Accountuuid = "a1", AccountID = accountId, AccountName = "花店", Regions = new int[0], ExcludeIps = new string[0] };
            new RENNOTIA.DalSqlite.DAccount().Insert(key, new List<MAccount> { account }, null);
            // good: a changed plan with a valid name and budget 66.
            var good = new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", AccountID = accountId, CpcPlanId = 2001, CpcPlanName = "鲜花速递", Budget = 66, MobilePriceRate = 1, Tag = OnlineType.Update };
            BPlan.Insert(key, good);
            // bad: a changed plan whose name is 19 characters long, which the check is expected to
            // reject.
            var bad = new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", AccountID = accountId, CpcPlanId = 2002, CpcPlanName = new string('绿', 19), Budget = 100, MobilePriceRate = 1, Tag = OnlineType.Update };
            BPlan.Insert(key, bad);
            MAccount current = BAccount.CurrentAccount;
            BAccount.CurrentAccount = account;
            // Saved so the test thread's synchronization context can be put back after FormContext
            // replaces it.
            SynchronizationContext context = SynchronizationContext.Current;
            try
            {
                using (MyCheck check = new MyCheck(BPlan.GetPlanByAccountID(key, accountId), account))
                {
                    // The worker's completion comes back to the check's own thread (see FormContext).
                    IntPtr created = check.Handle;
                    SynchronizationContext.SetSynchronizationContext(new FormContext(check));
                    check.OnCheckFinished += (s, e) => check.Close();
                    // ShowDialog blocks in the form's message loop until the finished handler
                    // closes it, so the assertions below run after the check has completed.
                    check.ShowDialog();

                    Assert.Equal(new[] { good.Planuuid }, check.PassedPlan.Select(p => p.Planuuid));
                    Assert.Equal("不可发布的更改(1)", check.Controls.Find("tabControlButton2", true).Single().Text);
                    DataGridView failed = (DataGridView)check.Controls.Find("dgv_fail", true).Single();
                    // In the failure grid, row 1 is expected to hold the plan count and row 6 the
                    // failed plan's entry, which begins with its name.
                    Assert.Equal("推广计划更改：1", failed.Rows[1].Cells[0].Value);
                    Assert.StartsWith("推广计划 " + bad.CpcPlanName + ":", (string)failed.Rows[6].Cells[0].Value);
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
                BAccount.CurrentAccount = current;
            }
        }
    }
}
