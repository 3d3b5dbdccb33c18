using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Melrorix.Present;
using Melrorix.Present.ViewInterface;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using Tests.Dal;
using Xunit;
using ErrorCode = RENNOTIA.Model.MelrorixEnum.ErrorCode;

namespace Tests.Present
{
    /// <summary>
    /// The presenters on a SQLite account database in a temporary folder (Tests.Dal.DalDb).
    /// 001's add-plan dialog does not compile yet, so AddPlans is driven through a queue-only view.
    /// </summary>
    public class PresenterTests
    {
        private class PlanQueue : IPlanAddView
        {
            public List<MPlan> PlansToAdd { get; set; } = new List<MPlan>();
        }

        private readonly DBKey key = DalDb.NewKey();

        private MPlan NewPlan(string name, double budget)
        {
            return new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", CpcPlanName = name, Budget = budget, MobilePriceRate = 1 };
        }

        [Fact]
        public void AddPlansStoresTheQueueWithEachPlansValidationResult()
        {
            BPlan.Insert(key, NewPlan("夏季", 100));
            MPlan valid = NewPlan("秋季", 100), badBudget = NewPlan("冬季", 10), sameName = NewPlan("夏季", 100);
            var view = new PlanQueue { PlansToAdd = new List<MPlan> { valid, badBudget, sameName } };
            var presenter = new PlanPresenter(view, key);
            var added = new List<MyPlanAddArgs>();
            presenter.OnPlanAdded += (s, e) => added.Add(e);

            Assert.True(presenter.AddPlans());

            Assert.Equal(ErrorCode.Succeed, BPlan.GetPlanByID(key, valid.Planuuid).LocalState);
            Assert.Equal(ErrorCode.PlanBudgetRangeError, BPlan.GetPlanByID(key, badBudget.Planuuid).LocalState);
            Assert.Equal(ErrorCode.PlanNameRepeat, BPlan.GetPlanByID(key, sameName.Planuuid).LocalState);
            Assert.Equal(new[] { valid.Planuuid, badBudget.Planuuid, sameName.Planuuid }, added.Select(a => a.Planuuid));
            Assert.All(added, a => Assert.Equal("a1", a.Accountuuid));
            // The queue is emptied, so nothing is stored twice.
            Assert.Empty(view.PlansToAdd);
            Assert.False(presenter.AddPlans());
        }

        [Theory]
        [InlineData("hats", true)]
        [InlineData("shoes", false)]
        [InlineData("", false)]
        public void KeywordEditPassesOnlyWhenValidAndNotRepeatedInItsGroup(string cpc, bool expected)
        {
            BAccount.CurrentAccount = new MAccount { AccountID = 9001 };
            string groupuuid = "g1";
            BKeyWord.Insert(key, new MKeyWord { KeyWorduuid = BKeyWord.NewUUID(key), Planuuid = "p1", Groupuuid = groupuuid, Cpc = "shoes", IsGroupPrice = true,
                RepeatTag = KeywordValue.GetKeywordRepeatTag(groupuuid, "shoes") }, null);
            var presenter = new KeywordPresenter(null, key);

            Assert.Equal(expected, presenter.GetKeywordValidate(new MKeyWord { Groupuuid = groupuuid, Cpc = cpc, IsGroupPrice = true }));
        }

        [Fact]
        public void PlanNodesAreNamedAndTaggedByPlanuuid()
        {
            var account = new TreeNode();
            new PlanPresenter().ShowPlan(new List<MPlan> { new MPlan { Planuuid = "p1", CpcPlanName = "夏季" } }).ShowTreeNodeView(account);

            TreeNode node = account.Nodes.Cast<TreeNode>().Single();
            // MySelectPlan takes the part after the underscore as the plan's uuid.
            Assert.Equal("p1", node.Name.Split('_')[1]);
            Assert.Equal("夏季", node.Text);
            var tag = Assert.IsType<TagModel>(node.Tag);
            Assert.Equal(MelrorixType.Plan, tag.Stype);
            Assert.Equal("p1", tag.Id);
        }

        [Fact]
        public void DropdownsGiveTheIdsTheScreensReadBack()
        {
            var accounts = new ComboBox { BindingContext = new BindingContext() };
            new AccountPresenter().ShowAccount(new List<MUser> { new MUser { Name = "u1", AccountID = 11 }, new MUser { Name = "u2", AccountID = 12 } }).ShowDropdownlist(accounts);
            accounts.SelectedValue = 12L;
            Assert.Equal("u2", accounts.Text);

            var plans = new ComboBox { BindingContext = new BindingContext() };
            new PlanPresenter().ShowPlan(new List<MPlan> { new MPlan { Planuuid = "p1", CpcPlanName = "夏季" } }).ShowDropDownView(plans);
            Assert.Equal("p1", plans.SelectedValue);

            var groups = new ComboBox { BindingContext = new BindingContext() };
            new GroupPresenter().ShowGroup(new List<MGroup> { new MGroup { Groupuuid = "g1", GroupName = "鞋" } }).ShowDropDownView(groups);
            Assert.Equal("g1", groups.SelectedValue);
        }

        [Fact]
        public void UploadGridKeepsStateAndCountRowsAboveTheFailures()
        {
            var grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add("C_message", "");
            UploadView view = new UploadPresenter().ShowUploadView();

            view.ShowInitItem(ref grid, "acc");
            view.ShowErrorDetailByRow(ref grid, new Dictionary<string, string> { { "objId", "k1K" }, { "cpc", "shoes" }, { "errorCode", "901" } });
            view.ShowErrorDetail(ref grid, "推广计划", "夏季", "名称重复");
            view.ShowListItemCount(ref grid, 1, 0, 1, 0, 2, 3, 4, 5, 0, 6);

            Assert.Equal(8, grid.Rows.Count);
            Assert.Contains("acc", (string)grid.Rows[0].Cells[0].Value);
            Assert.Equal("推广计划：成功 2 个，失败 1 个", grid.Rows[1].Cells[0].Value);
            Assert.Equal("附加创意：成功 6 个，失败 0 个", grid.Rows[5].Cells[0].Value);
            Assert.Equal("关键词“shoes”：错误码 901", grid.Rows[6].Cells[0].Value);
            Assert.Equal("推广计划“夏季”：名称重复", grid.Rows[7].Cells[0].Value);
        }
    }
}
