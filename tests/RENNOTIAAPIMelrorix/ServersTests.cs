/*
 * Runs the Melrorix service wrappers against the ad platform process that the "AdPlatform"
 * collection fixture starts, signing in with the fixture's demo header unless a test builds its
 * own. The wrappers answer with a MyResHeader whose IsFail, status and failures the tests check,
 * and fill their results through ref, out, or a completion callback. Platform data lives in that
 * one process for the whole collection, so the account update is still there when it is read back,
 * and the plan test adds and then deletes its own plan. The download test waits on callback events
 * until the last step ends or any step fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.Common;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.Model;
using Xunit;
using static RENNOTIA.Model.MelrorixEnum;
using Plan = RENNOTIA.API.Melrorix.CpcPlanService;

namespace Tests.APIMelrorix
{
    /// <summary>
    /// Joining the collection makes xUnit create one AdPlatformFixture for every class in it and
    /// run those classes one after another, so all tests share the same platform process and its
    /// data.
    /// </summary>
    [Collection("AdPlatform")]
    public class ServersTests
    {
        readonly AdPlatformFixture platform;
        /// <summary>
        /// Asking for the fixture in the constructor is what ties this class to the started
        /// platform and to the MELRORIX_API_HOST value it sets before config is first read.
        /// </summary>
        public ServersTests(AdPlatformFixture f) { platform = f; }

        /// <summary>
        /// Each read calls User, which builds a new header, so a test that changes its copy (as
        /// FaultMapsToIsFail does with LoginTime) leaves other tests' headers untouched.
        /// </summary>
        static MyAuthHeader Demo { get { return AdPlatformFixture.User(); } }

        [Fact]
        public void AccountInfoMapsIntoTheModelAndUpdatesAreKept()
        {
            var service = new ServiceAccount();
            MAccount account = null;
            // The ref overload starts from null and is expected to come back filled with the
            // mapped MAccount: ID 1001, regions 1000 and 8001, balance 880.5.
            MyResHeader res = service.GetAccountInfo(Demo, ref account);
            Assert.False(res.IsFail);
            Assert.Equal(0, res.status);
            Assert.Equal(1001, account.AccountID);
            Assert.Equal(new[] { 1000, 8001 }, account.Regions);
            Assert.Equal(880.5, account.Balance);

            // The matching budgetSpecified flag has to be true, or XmlSerializer leaves budget out
            // of the request and the platform never sees the new value.
            var info = new RENNOTIA.API.Melrorix.AccountService.AccountInfoType { budget = 150, budgetSpecified = true };
            Assert.False(service.UpdateAccount(Demo, ref info).IsFail);
            // The out overload returns the raw AccountInfoType, so the read-back shows both the
            // new budget of 150 and the domains that the update did not touch.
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
            // The same check refuses a URL whose host is not one of the account's domains.
            Assert.False(RENNOTIA.Common.MyTools.ValidateDomain(account.domains, "http://other.example.org/rose", true));
        }

        [Theory]
        [InlineData("demo", "wrong", 8)]
        public void RefusedLoginMapsToIsFail(string user, string password, int code)
        {
            List<MPlan> plans;
            // A wrong password gets a normal reply that carries refusal code 8 as the single
            // failure, and the plan list comes back empty rather than null.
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
            // Moving LoginTime back one day makes the header count as expired; unlike a refused
            // login, this failure leaves plans null and reports code 1.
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
            // Only name and budget are sent; AddPlan is expected to write the new cpcPlanId back
            // into the array passed by ref.
            var added = new[] { new Plan.CpcPlanType { cpcPlanName = "测试计划", budget = 20, budgetSpecified = true } };
            Assert.False(service.AddPlan(Demo, ref added).IsFail);
            long id = added[0].cpcPlanId;
            Assert.True(id > 0);

            // Each changed field needs its Specified flag, including the id; pause = true is
            // expected to read back as StatusAll.PlanPause.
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
            // Once the plan is deleted, a lookup by its id fails with code 1000011.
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
            // The handler is added before the call starts so a quick completion is not missed; it
            // runs on another thread and signals the event, and WaitOne gives up after 20 seconds.
            service.BeginGetALLPlanCompleted += (h, r) => { header = h; result = r; done.Set(); };
            service.BeginGetALLPlan(Demo);
            Assert.True(done.WaitOne(20000));
            Assert.False(header.IsFail);
            Assert.Contains(((List<MPlan>)result), p => p.CpcPlanName == "鲜花速递");
        }

        [Fact]
        public void AccountFileDownloadEndsInUnzippedFiles()
        {
            var service = new ServiceAccountDownload();
            var done = new ManualResetEvent(false);
            DownFileNames names = null;
            var failed = new List<string>();
            // The event is set on the first failure of any step, or when the last progress step
            // ends, whose Data holds the unzipped file paths.
            service.AsyncDownCallback += (h, e) =>
            {
                if (e.State == EnumState.Failed) { failed.Add(e.ProgressType.ToString()); done.Set(); }
                if (e.State == EnumState.End && e.ProgressType == EnumProgressType.应用下载文件) { names = (DownFileNames)e.Data; done.Set(); }
            };
            // Only plan 2001 is asked for, so the other plan's name must be missing from the plan
            // file; IsIdeaDown = false is why IdeaFilePath is expected to stay null.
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
            // Agents sign in with AgentName rather than UserName; agent1's listing is expected to
            // hold only the demo account.
            var agent = new MyAuthHeader { AgentName = "agent1", Password = "agentpass", MyRole = MyRole.Agent, LoginTime = DateTime.Now };
            List<MUser> users = null;
            MyResHeader res = new ServiceAdmin().GetUserInfo(agent, ref users);
            Assert.False(res.IsFail);
            Assert.Equal("demo", users.Single().Name);
            Assert.Equal("示例花店", users[0].Company);
        }

        [Fact]
        public void AdminAccountListingIsSignedInAsTheAdmin()
        {
            var admin = new MyAuthHeader { AgentName = "admin", Password = "adminpass", MyRole = MyRole.AdminCS, LoginTime = DateTime.Now };
            int total, size, no; bool totalSet, sizeSet, noSet;
            // Each paging value comes with its Specified flag; with a page size of 50 every
            // account fits on one page, so total must equal the number returned.
            var accounts = new ServiceAdmin().GetAccountTypeByAdmin(admin, new RENNOTIA.API.Melrorix.AdminService.PageType { pageSize = 50, pageSizeSpecified = true },
                out total, out totalSet, out size, out sizeSet, out no, out noSet);
            Assert.Contains(accounts, a => a.username == "demo");
            Assert.Equal(accounts.Length, total);
        }

        [Fact]
        public void AgentAccountListingIsSignedInAsTheAgent()
        {
            var agent = new MyAuthHeader { AgentName = "agent1", Password = "agentpass", MyRole = MyRole.Agent, LoginTime = DateTime.Now };
            int total, size, no; bool totalSet, sizeSet, noSet;
            // Unlike the admin listing, this one is reached through a static method.
            var accounts = ServiceAdmin.GetAccountTypeByAgent(agent, new RENNOTIA.API.Melrorix.AdminService.PageType { pageSize = 50, pageSizeSpecified = true },
                out total, out totalSet, out size, out sizeSet, out no, out noSet);
            Assert.Equal("demo", accounts.Single().username);
            Assert.Equal(1, total);
        }
    }
}
