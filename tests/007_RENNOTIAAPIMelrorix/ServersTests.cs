using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.Common;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.Model;
using Xunit;
using static RENNOTIA.Model.MelrorixEnum;
using Plan = RENNOTIA.API.Melrorix.CpcPlanService;
using Grp = RENNOTIA.API.Melrorix.CpcGrpService;
using Cpc = RENNOTIA.API.Melrorix.CpcService;
using IdeaS = RENNOTIA.API.Melrorix.CpcIdeaService;
using ExS = RENNOTIA.API.Melrorix.CpcExtraIdeaService;

namespace Tests.APIMelrorix
{
    [Collection("AdPlatform")]
    public class ServersTests
    {
        readonly AdPlatformFixture platform;
        public ServersTests(AdPlatformFixture f) { platform = f; }

        static MyAuthHeader Demo { get { return AdPlatformFixture.User(); } }

        [Fact]
        public void AccountInfoMapsIntoTheModelAndUpdatesAreKept()
        {
            var service = new ServiceAccount();
            MAccount account = null;
            MyResHeader res = service.GetAccountInfo(Demo, ref account);
            Assert.False(res.IsFail);
            Assert.Equal(0, res.status);
            Assert.Equal(1001, account.AccountID);
            Assert.Equal(new[] { 1000, 3001 }, account.Regions);
            Assert.Equal(880.5, account.Balance);

            var info = new RENNOTIA.API.Melrorix.AccountService.AccountInfoType { budget = 150, budgetSpecified = true };
            Assert.False(service.UpdateAccount(Demo, ref info).IsFail);
            service.GetAccountInfo(Demo, out info);
            Assert.Equal(150, info.budget);
            Assert.Equal(new[] { "http://flowers.example.com" }, info.domains);
        }

        [Fact]
        public void AccountDomainsRefuseAUrlOutsideThem()
        {
            MAccount account = null;
            Assert.False(new ServiceAccount().GetAccountInfo(Demo, ref account).IsFail);
            // As the batch idea check: a URL must lie on one of the account's domains.
            Assert.True(RENNOTIA.Common.MyTools.ValidateDomain(account.domains, "http://flowers.example.com/rose", true));
            Assert.False(RENNOTIA.Common.MyTools.ValidateDomain(account.domains, "http://other.example.org/rose", true));
        }

        [Theory]
        [InlineData("demo", "wrong", 8)]
        [InlineData("nobody", "demo123", 6)]
        public void RefusedLoginMapsToIsFail(string user, string password, int code)
        {
            List<MPlan> plans;
            MyResHeader res = new ServiceCpcPlan().GetAllPlan(AdPlatformFixture.User(user, password), out plans);
            Assert.True(res.IsFail);
            Assert.Equal(code, res.failures.Single().code);
            Assert.Empty(plans);
        }

        [Fact]
        public void FaultMapsToIsFail()
        {
            // An expired login sends no AuthHeader; the platform answers with a SOAP fault.
            var expired = Demo;
            expired.LoginTime = DateTime.Now.AddDays(-1);
            List<MPlan> plans;
            MyResHeader res = new ServiceCpcPlan().GetAllPlan(expired, out plans);
            Assert.True(res.IsFail);
            Assert.Null(plans);
            Assert.Equal(1, res.failures.Single().code);
        }

        [Fact]
        public void PlanAddUpdateReadDelete()
        {
            var service = new ServiceCpcPlan();
            var added = new[] { new Plan.CpcPlanType { cpcPlanName = "测试计划", budget = 20, budgetSpecified = true } };
            Assert.False(service.AddPlan(Demo, ref added).IsFail);
            long id = added[0].cpcPlanId;
            Assert.True(id > 0);

            var change = new[] { new Plan.CpcPlanType { cpcPlanId = id, cpcPlanIdSpecified = true, budget = 35, budgetSpecified = true, pause = true, pauseSpecified = true } };
            Assert.False(service.UpdatePlan(Demo, ref change).IsFail);

            List<MPlan> plans;
            Assert.False(service.GetAllPlan(Demo, out plans).IsFail);
            MPlan plan = plans.Single(p => p.CpcPlanId == id);
            Assert.Equal("测试计划", plan.CpcPlanName);
            Assert.Equal(35, plan.Budget);
            Assert.Equal(StatusAll.PlanPause, plan.Status);

            Assert.False(service.DeletePlan(Demo, new[] { id }).IsFail);
            Plan.CpcPlanType[] read = null;
            MyResHeader res = service.GetCpcPlanByCpcPlanId(Demo, new[] { id }, ref read);
            Assert.True(res.IsFail);
            Assert.Equal(1000011, res.failures[0].code);
            Assert.Null(service.DeletePlan(Demo, new long[] { 1, 2 }));
        }

        [Fact]
        public void BeginGetAllPlanCallsBack()
        {
            var service = new ServiceCpcPlan();
            var done = new ManualResetEvent(false);
            MyResHeader header = null; object result = null;
            service.BeginGetALLPlanCompleted += (h, r) => { header = h; result = r; done.Set(); };
            service.BeginGetALLPlan(Demo);
            Assert.True(done.WaitOne(20000));
            Assert.False(header.IsFail);
            Assert.Contains(((List<MPlan>)result), p => p.CpcPlanName == "鲜花速递");
        }

        [Fact]
        public void GroupNeedsAnExistingPlan()
        {
            var service = new ServiceCpcGrp();
            var groups = new[] {
                new Grp.CpcGrpType { cpcPlanId = 2001, cpcPlanIdSpecified = true, cpcGrpName = "百合", maxPrice = 1, maxPriceSpecified = true },
                new Grp.CpcGrpType { cpcPlanId = 999999, cpcPlanIdSpecified = true, cpcGrpName = "孤儿" } };
            MyResHeader res = service.AddGroup(Demo, ref groups);
            Assert.True(res.IsFail);
            Assert.Equal(1000015, res.failures.Single().code);
            Assert.Equal("cpcGrpTypes[1]", res.failures[0].position);

            Grp.CpcGrpType[] read = null;
            Assert.False(service.GetCpcGrpByCpcGrpId(Demo, new[] { groups[0].cpcGrpId }, ref read).IsFail);
            Assert.Equal("百合", read.Single().cpcGrpName);
            Assert.False(service.DeleteGroup(Demo, new[] { groups[0].cpcGrpId }).IsFail);
        }

        [Fact]
        public void KeywordDuplicateIsRefusedAndChangesAreKept()
        {
            var service = new ServiceCpc();
            var dup = new[] { new Cpc.CpcType { cpcGrpId = 3001, cpcGrpIdSpecified = true, cpc = "玫瑰花" } };
            Assert.Equal(1020006, service.AddCpc(Demo, ref dup).failures.Single().code);

            var change = new[] { new Cpc.CpcType { cpcId = 4002, cpcIdSpecified = true, price = 2.5, priceSpecified = true } };
            Assert.False(service.UpdateCpc(Demo, ref change).IsFail);
            Cpc.CpcType[] read = null;
            Assert.False(service.GetCpcByCpcId(Demo, new long[] { 4002 }, 0, ref read).IsFail);
            Assert.Equal(2.5, read.Single().price);
            Assert.Equal("红玫瑰", read[0].cpc);
        }

        [Fact]
        public void IdeaAndExtraIdeaRoundTrip()
        {
            var ideas = new ServiceCpcIdea();
            var idea = new[] { new IdeaS.CpcIdeaType { cpcGrpId = 3002, cpcGrpIdSpecified = true, title = "绿植", description1 = "d1", pause = false, pauseSpecified = true } };
            Assert.False(ideas.AddIdea(Demo, ref idea).IsFail);
            IdeaS.CpcIdeaType[] readIdea = null;
            ideas.GetCpcIdeaByCpcIdeaId(Demo, new[] { idea[0].cpcIdeaId }, 0, ref readIdea);
            Assert.Equal((int)StatusAll.IdeaNormal, readIdea.Single().status);
            Assert.False(ideas.DeleteIdea(Demo, new[] { idea[0].cpcIdeaId }).IsFail);

            var extra = new ServiceCpcExtraIdea();
            var ex = new[] { new ExS.CpcExIdeaType { cpcGrpId = 3002, cpcGrpIdSpecified = true, cpcExtraIdeaDeviceType = 2, cpcExtraIdeaDeviceTypeSpecified = true,
                exIdeaSubChains = new[] { new ExS.ExIdeaSubChainType { name = "租摆", url = "http://flowers.example.com/z", rank = 1, rankSpecified = true } } } };
            Assert.False(extra.AddIdea(Demo, ref ex).IsFail);
            ExS.CpcExIdeaType[] readEx = null;
            Assert.False(extra.GetCpcIdeaByCpcIdeaId(Demo, new[] { ex[0].cpcExtraIdeaId }, 0, ref readEx).IsFail);
            Assert.Equal((int)StatusAll.ExtraideaSubchainNormal, readEx.Single().subChainCheckStatus);
            Assert.Equal("租摆", readEx[0].exIdeaSubChains.Single().name);
            Assert.True(extra.DeleteIdea(Demo, new long[] { 424242 }).IsFail);
        }

        [Fact]
        public void ReportIsComputedFromTheStatistics()
        {
            var service = new ServiceReport();
            var request = new RENNOTIA.API.Melrorix.ReportService.ReportRequestType
            {
                reportType = 1, startDate = new DateTime(2024, 3, 1), endDate = new DateTime(2024, 3, 1),
                performanceData = new[] { "cost", "click", "impression" }, statRange = 1, statRangeSpecified = true
            };
            string id, path; int generated;
            Assert.False(service.GetReportId(Demo, request, out id).IsFail);
            Assert.False(service.GetReportStatus(Demo, id, out generated).IsFail);
            Assert.Equal(1, generated);
            Assert.False(service.GetReportPath(Demo, id, out path).IsFail);

            byte[] gz = new WebClient().UploadData(path, "POST", Encoding.ASCII.GetBytes("accountId=1001&token=&fid=&accountFileId=" + id));
            string[] lines;
            using (var r = new StreamReader(new GZipStream(new MemoryStream(gz), CompressionMode.Decompress), Encoding.GetEncoding("GB2312")))
                lines = r.ReadToEnd().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("编号\t日期\t账户\t消耗\t点击均价\t点击数\t展示数\t点击率", lines[0]);
            Assert.Equal("1\t2024-03-01\tdemo\t45.6\t1.09\t42\t1500\t2.8%", lines.Single(l => !l.StartsWith("编号")));
        }

        [Fact]
        public void AccountFileDownloadEndsInUnzippedFiles()
        {
            var service = new ServiceAccountDownload();
            var done = new ManualResetEvent(false);
            DownFileNames names = null;
            var failed = new List<string>();
            service.AsyncDownCallback += (h, e) =>
            {
                if (e.State == EnumState.Failed) { failed.Add(e.ProgressType.ToString()); done.Set(); }
                if (e.State == EnumState.End && e.ProgressType == EnumProgressType.应用下载文件) { names = (DownFileNames)e.Data; done.Set(); }
            };
            service.BeginFileDownLoad(Demo, new long[] { 2001 }, new DataDownLoadType { IsKwdDown = true, IsIdeaDown = false, IsExtraideaDown = true });
            Assert.True(done.WaitOne(60000));
            Assert.Empty(failed);
            string plans = File.ReadAllText(names.PlanFilePath, Encoding.GetEncoding("GB2312"));
            Assert.Contains("鲜花速递", plans);
            Assert.DoesNotContain("绿植租摆", plans);
            Assert.Contains("玫瑰花", File.ReadAllText(names.KeywordFilePath, Encoding.GetEncoding("GB2312")));
            Assert.True(File.Exists(names.AccountFilePath));
            Assert.True(File.Exists(names.PCExtraIdeaFilePath));
            Assert.Null(names.IdeaFilePath);
        }

        [Fact]
        public void AgentListsItsAccounts()
        {
            var agent = new MyAuthHeader { AgentName = "agent1", Password = "agentpass", MyRole = MyRole.Agent, LoginTime = DateTime.Now };
            List<MUser> users = null;
            MyResHeader res = new ServiceAdmin().GetUserInfo(agent, ref users);
            Assert.False(res.IsFail);
            Assert.Equal("demo", users.Single().Name);
            Assert.Equal("示例花店", users[0].Company);
        }

        [Fact]
        public void KeywordRecommendationsComeFromStoredWords()
        {
            var service = new ServiceKR();
            RENNOTIA.API.Melrorix.KRService.SeedWordKRResultType[] result = null;
            Assert.False(service.GetKRBySeedWord(Demo, new[] { "玫瑰" }, new RENNOTIA.API.Melrorix.KRService.FilterType(), ref result).IsFail);
            var word = result.Single().krResults.Single();
            Assert.Equal("玫瑰花束", word.word);
            Assert.Equal(800, word.pv);

            RENNOTIA.API.Melrorix.KRService.KRResultType[] custom = null;
            Assert.False(service.GetKRCustomByAccount(Demo, new RENNOTIA.API.Melrorix.KRService.FilterType(), ref custom).IsFail);
            Assert.Contains(custom, r => r.word == "玫瑰花束");
        }

        [Fact]
        public void PagePreviewShowsTheRunningIdeasAndBatchKeepsTheUpload()
        {
            string html;
            Assert.False(new ServicePagePreview().GetPagePreview(Demo, "玫瑰花", "北京", "北京", 1, out html).IsFail);
            Assert.Contains("玫瑰花同城速递", html);

            var batch = new ServiceBatch();
            long task = 0; bool taskSpecified = false; int status = 0; bool statusSpecified = false; string path = null;
            Assert.False(batch.UploadFile(Demo, 1, true, Encoding.UTF8.GetBytes("a,b"), ref task, ref taskSpecified).IsFail);
            Assert.False(batch.QueryTaskStatus(Demo, task, ref status, ref statusSpecified).IsFail);
            Assert.Equal(1, status);
            Assert.False(batch.GetDownloadFilePath(Demo, task, ref path).IsFail);
            Assert.Equal("a,b", new WebClient().DownloadString(path));
        }
    }
}
