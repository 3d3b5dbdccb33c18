/*
 * Exercises presenters and their screens against a SQLite account database that is new for each
 * test. The constructor installs a current user and account derived from the key, first saving the
 * previous user, account and the three MyApplication tabs; Dispose restores them. Each test seeds
 * rows through the business classes, shows a form, fills controls it finds by name and presses
 * buttons. It then reads the rows back to see what was stored. Dialogs that a button opens are
 * answered by WinForms timers that poll Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Melrorix.Present;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Model;
using Melrorix.Language;
using Melrorix.Windows;
using Melrorix.Windows.MyControl;
using Tests.Bll;
using Xunit;
using static RENNOTIA.Model.MelrorixEnum;

namespace Tests.Present
{
    /// <summary>
    /// Turns off parallel runs, so tests that share the static user, account, tabs and display
    /// never overlap.
    /// </summary>
    [CollectionDefinition("Screens", DisableParallelization = true)]
    public class ScreensCollection { }

    /// <summary>
    /// The presenters on a SQLite account database in a temporary folder (Tests.Bll.BllDb), driven
    /// through 001's own screens that implement their views, under Xvfb. They set the current user
    /// and account and show 001's windows, so they run by themselves, after the other tests.
    /// </summary>
    [Collection("Screens")]
    public class PresenterTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own key and therefore its own database.
        /// </summary>
        private readonly DBKey key = BllDb.NewKey();
        private readonly MAccount account;
        /// <summary>
        /// These fields are read before the constructor body runs, so they hold the previous values
        /// that Dispose puts back.
        /// </summary>
        private readonly MUser user = BUser.CurrentUser;
        private readonly MAccount currentAccount = BAccount.CurrentAccount;
        private readonly MyAccount tabAccount = MyApplication.C_Account;
        private readonly MyPlan tabPlan = MyApplication.C_Plan;
        private readonly MyKeyWord tabKeyWord = MyApplication.C_KeyWord;

        public PresenterTests()
        {
            // The key's text also serves as the account ID, so it has to parse as a long; the
            // account uuid and user name are built from it.
            long accountId = long.Parse(key.Key);
            account = new MAccount { Accountuuid = "a" + key.Key, AccountID = accountId, AccountName = "花店" };
            BUser.CurrentUser = new MUser { AccountID = accountId, Name = "u" + key.Key };
            BAccount.CurrentAccount = account;
        }

        public void Dispose()
        {
            BUser.CurrentUser = user;
            BAccount.CurrentAccount = currentAccount;
            MyApplication.C_Account = tabAccount;
            MyApplication.C_Plan = tabPlan;
            MyApplication.C_KeyWord = tabKeyWord;
        }

        /// <summary>
        /// Builds a plan of the test account that has not been stored yet, with a uuid drawn from
        /// this key's database.
        /// </summary>
        private MPlan NewPlan(string name, double budget)
        {
            return new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = account.Accountuuid, AccountID = account.AccountID, CpcPlanName = name, Budget = budget, MobilePriceRate = 1 };
        }

        /// <summary>
        /// Searches the whole control tree by name; Single fails if the name is missing or appears
        /// more than once.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void SelectPlanListsTheAccountsPlansAndGivesBackTheTickedOnes()
        {
            MPlan summer = NewPlan("夏季", 100), autumn = NewPlan("秋季", 100);
            BPlan.Insert(key, new List<MPlan> { summer, autumn }, null);
            using (var form = new MySelectPlan(account))
            {
                form.Show();
                TreeView tree = Find<TreeView>(form, "treeView_Plans");
                // Node order is not part of the check, so the texts are sorted before they are
                // compared.
                Assert.Equal(new[] { "夏季", "秋季" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));

                // With the selected-only option on and only 秋季 ticked, SelectedPlans should hold
                // just that plan.
                Find<RadioButton>(form, "radioButton_PublishSelected").Checked = true;
                tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "秋季").Checked = true;

                Assert.Equal(autumn.Planuuid, form.SelectedPlans.Single().Planuuid);
            }
        }

        /// <summary>
        /// A new name is stored as Succeed. A repeated name is still stored but marked
        /// PlanNameRepeat. A blank name is stopped by the dialog and nothing is stored.
        /// </summary>
        [Theory]
        [InlineData("秋季", ErrorCode.Succeed)]
        [InlineData("夏季", ErrorCode.PlanNameRepeat)]  // the presenter's check, stored with the plan
        [InlineData(" ", null)]                          // the dialog's own check: nothing stored
        public void AddPlanDialogStoresThePlanWithThePresentersCheck(string name, ErrorCode? expected)
        {
            BPlan.Insert(key, NewPlan("夏季", 100));
            // New tabs, with the account tree filled by LoadingMain, give the test a tree whose
            // nodes it counts afterwards.
            MyApplication.C_Plan = new MyPlan();
            MyApplication.C_Account = new MyAccount();
            MyApplication.C_Account.LoadingMain();
            using (var form = new MyPlanAdd())
            {
                form.Show();
                Find<TextBox>(form, "textBox_cpcPlanName").Text = name;
                Find<Button>(form, "mybutton_add").PerformClick();

                // Trimming matches the name as stored; for " " this looks for rows named "", which
                // should not exist.
                List<MPlan> named = BPlan.GetPlanByAccountuuid(key, account.Accountuuid).Where(p => p.CpcPlanName == name.Trim()).ToList();
                if (expected == null)
                {
                    Assert.Empty(named);
                    Assert.Equal(AppErrors.MyPlanAdd_WritePlanName_Ver, Find<Label>(form, "label_Warning").Text);
                    return;
                }
                // Picks the newly added plan, which has CpcPlanId 0 and tag Add, apart from the 夏季
                // seeded above.
                MPlan added = named.Single(p => p.CpcPlanId == 0 && p.Tag == OnlineType.Add);
                Assert.Equal(expected, added.LocalState);
                // The added plan joins the account tree, and the queue is emptied.
                Assert.Equal(named.Count, MyApplication.C_Account.treeView_plan.Nodes.Cast<TreeNode>().Count(n => n.Text.Contains(name)));
                Assert.Empty(form.PlansToAdd);
            }
        }

        [Fact]
        public void AddPlanDialogWarnsOfABudgetOfOnlyADot()
        {
            MyApplication.C_Plan = new MyPlan();
            MyApplication.C_Account = new MyAccount();
            using (var form = new MyPlanAdd())
            {
                form.Show();
                Find<TextBox>(form, "textBox_cpcPlanName").Text = "秋季";
                // With no-limit unticked, the budget box is what gets validated.
                Find<CheckBox>(form, "checkBox_NoLimited").Checked = false;
                Find<TextBox>(form, "textBox_budget").Text = ".";
                Find<Button>(form, "mybutton_add").PerformClick();

                Assert.Equal(AppErrors.MyPlanAdd_MoneyRange_Ver, Find<Label>(form, "label_Warning").Text);
                Assert.Empty(BPlan.GetPlanByAccountuuid(key, account.Accountuuid));
            }
        }

        /// <summary>
        /// "hats" is new, "shoes" repeats the keyword already stored in group g1, and an empty text
        /// fails validation.
        /// </summary>
        [Theory]
        [InlineData("hats", true)]
        [InlineData("shoes", false)]
        [InlineData("", false)]
        public void KeywordEditPassesOnlyWhenValidAndNotRepeatedInItsGroup(string cpc, bool expected)
        {
            string groupuuid = "g1";
            // The stored RepeatTag is built from the group and the text, the same value the repeat
            // check compares against.
            BKeyWord.Insert(key, new MKeyWord { KeyWorduuid = BKeyWord.NewUUID(key), Planuuid = "p1", Groupuuid = groupuuid, Cpc = "shoes", IsGroupPrice = true,
                RepeatTag = KeywordValue.GetKeywordRepeatTag(groupuuid, "shoes") }, null);
            using (var view = new MyPreSuffix(new List<string>(), AdvancedEditMaterialType.Keyword))
            {
                var presenter = new KeywordPresenter(view, key);

                // The keyword checked here is never stored; it is only compared with the stored
                // rows.
                Assert.Equal(expected, presenter.GetKeywordValidate(new MKeyWord { Groupuuid = groupuuid, Cpc = cpc, IsGroupPrice = true }));
            }
        }

        [Fact]
        public void NegativeWordAdvanceEditSavesTheChangedWordOfEachTickedPlan()
        {
            MPlan roses = NewPlan("鲜花速递", 100), plants = NewPlan("绿植租摆", 100);
            roses.NegativeWords = roses.NegativeWordsBackup = new[] { "免费" };
            plants.NegativeWords = plants.NegativeWordsBackup = new[] { "假花" };
            BPlan.Insert(key, new List<MPlan> { roses, plants }, null);
            // The account row is stored as well, next to the two plans.
            new RENNOTIA.DalSqlite.DAccount().Insert(key, new List<MAccount> { account }, null);
            MyApplication.C_Plan = new MyPlan();
            MyApplication.C_Account = new MyAccount();
            // Reading Handle forces the plan tab's window handle to be created even though the tab
            // is never shown.
            IntPtr created = MyApplication.C_Plan.Handle;
            // The plan tab lists and selects both plans, whose words the dialog lists.
            BPlan.planIndexList = new List<string> { roses.Planuuid, plants.Planuuid };
            MyApplication.C_Plan.PlanSelect(BPlan.planIndexList.ToList());
            using (var form = new MyNegativeWordAdvanceEdit(true))
            using (var answer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // The edit dialog changes the ticked words to 赠品; its "修改成功!" is answered with OK.
                answer.Tick += (s, e) =>
                {
                    // Setting DialogResult on a modal message dialog ends its ShowDialog, so each
                    // open one is closed with OK on every tick.
                    foreach (Form f in Application.OpenForms.OfType<Melrorix.MyControl.MyMessageDialog>().ToList()) f.DialogResult = DialogResult.OK;
                    // Only edit dialogs whose input is still empty are filled, so a dialog that is
                    // already answered is not clicked a second time on a later tick.
                    foreach (UpdateNegativeWords f in Application.OpenForms.OfType<UpdateNegativeWords>().Where(f => Find<TextBox>(f, "InputTextbox").Text == "").ToList())
                    {
                        Find<TextBox>(f, "InputTextbox").Text = "赠品";
                        // The click is posted so that it runs on the dialog's own loop after this
                        // tick handler returns.
                        f.BeginInvoke((MethodInvoker)Find<Button>(f, "btOK").PerformClick);
                    }
                };
                answer.Start();
                form.Show();
                // Ticks every listed word, as the header's check box does.
                typeof(MyNegativeWordAdvanceEdit).GetMethod("ckBox_CheckedChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { true });
                // Modify runs while the timer answers the nested dialogs; leaving the using block
                // then disposes the form and the timer.
                Find<Button>(form, "myButtonModify").PerformClick();
            }

            // Each plan should now hold only the new word, with that column marked Changed and the
            // row tagged Update.
            foreach (MPlan stored in BPlan.GetPlanByUuids(key, new List<string> { roses.Planuuid, plants.Planuuid }))
            {
                Assert.Equal(new[] { "赠品" }, stored.NegativeWords);
                Assert.Equal(ColumnState.Changed, stored.NegativeWordsTag);
                Assert.Equal(OnlineType.Update, stored.Tag);
            }
        }

        [Fact]
        public void ReplaceDialogSavesNewKeywordsWithTheirCheck()
        {
            string group = "g1";
            // Stores one keyword of plan p1 in group g1 with tag None and returns its uuid.
            Func<string, string> insert = cpc =>
            {
                var k = new MKeyWord { KeyWorduuid = BKeyWord.NewUUID(key), Planuuid = "p1", Groupuuid = group, Cpc = cpc, IsGroupPrice = true, Tag = OnlineType.None,
                    RepeatTag = KeywordValue.GetKeywordRepeatTag(group, cpc) };
                BKeyWord.Insert(key, k, null);
                return k.KeyWorduuid;
            };
            // 蓝鞋 exists before the replace, so copying 红鞋 to 蓝鞋 repeats it.
            insert("蓝鞋");
            // The replace ends by refreshing the group nodes of the stored current account.
            new RENNOTIA.DalSqlite.DAccount().Insert(key, new List<MAccount> { account }, null);
            // Only 红鞋 and 红帽 are selected; the seeded 蓝鞋 is not.
            var selected = new List<string> { insert("红鞋"), insert("红帽") };
            MyApplication.C_KeyWord = new MyKeyWord();
            MyApplication.C_Account = new MyAccount();
            // The current context is kept so the finally block can restore it.
            SynchronizationContext context = SynchronizationContext.Current;
            using (var form = new MyTextReplace(selected, AdvancedEditMaterialType.Keyword))
            using (var confirm = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Answers the dialog's "replace n items?" with OK.
                confirm.Tick += (s, e) => { foreach (Form f in Application.OpenForms.OfType<Melrorix.MyControl.MyMessageDialog>().ToList()) f.DialogResult = DialogResult.OK; };
                confirm.Start();
                form.Show();
                Find<TextBox>(form, "tbFind").Text = "红";
                Find<TextBox>(form, "tbReplace").Text = "蓝";
                // Copy mode keeps the original rows and adds the replaced texts as new rows.
                Find<CheckBox>(form, "cbIsCopy").Checked = true;
                // A Tests.Windows.FormContext for the form is installed only while the button
                // runs; the finally block puts the saved context back even if the click throws.
                SynchronizationContext.SetSynchronizationContext(new Tests.Windows.FormContext(form));
                try { Find<Button>(form, "btnFnd").PerformClick(); }
                finally { SynchronizationContext.SetSynchronizationContext(context); }
            }

            // Copies are new rows; the one that repeats a keyword of its group is marked so, with that keyword.
            List<MKeyWord> stored = BKeyWord.GetKeywordsByPlanUuid(key, "p1", new[] { group })[group];
            // Five rows: the two originals, the seeded 蓝鞋, and the copies 蓝帽 and 蓝鞋.
            Assert.Equal(new[] { "红帽", "红鞋", "蓝帽", "蓝鞋", "蓝鞋" }, stored.Select(k => k.Cpc).OrderBy(c => c));
            Assert.Equal(OnlineType.Add, stored.Single(k => k.Cpc == "蓝帽").Tag);
            Assert.Equal(ErrorCode.Succeed, stored.Single(k => k.Cpc == "蓝帽").LocalState);
            // Both 蓝鞋 rows, the seeded one and the copy, carry the repeat mark.
            Assert.All(stored.Where(k => k.Cpc == "蓝鞋"), k => Assert.Equal(ErrorCode.KeywordCpcRepeat, k.LocalState));
        }
    }
}
