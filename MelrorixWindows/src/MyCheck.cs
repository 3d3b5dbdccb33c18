/*
 * A borderless WinForms dialog that checks locally changed plans, groups, keywords, ideas and
 * extra ideas on a BackgroundWorker before they are published. Load fills both grids with six
 * zeroed count rows, builds the database key and starts the worker. DoWork then runs
 * CheckValidate, whose phases hand the uuids of failed new plans and groups on to the loaders of
 * the later phases. Each phase posts its grid updates to the UI thread and reports its own 0–100
 * progress. On completion the tab captions show the totals, and either OnCheckFinished or
 * OnUserCanceled is raised; the Passed* properties hold what was accepted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Melrorix.Language;
using Melrorix.MyControl;
using Melrorix.MyControl.MyControl;
using Melrorix.Windows.Properties;

using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.Model;

namespace Melrorix.Windows
{
    /// <summary>
    /// Background check run before publishing: validates changed plans, groups, keywords, ideas and
    /// extra ideas in that order, and fills the pass and fail grids from a worker thread via
    /// UI-thread delegates.
    /// </summary>
    public class MyCheck : Form
    {
        /// <summary>
        /// Created and wired only by the constructor that takes plans and an account; MyCheck_Load
        /// starts it.
        /// </summary>
        public BackgroundWorker _backWorker = null;
        /// <summary>
        /// The caller's full plan list. GetValidatedPlans filters it by Tag, while the later phases
        /// pass it whole to their loaders, together with the failed uuid lists.
        /// </summary>
        private List<MPlan> _plans = null;
        /// <summary>
        /// Per-group counts of keywords, ideas and extra ideas accepted in this run, keyed by
        /// Groupuuid, used to enforce the per-upload limits.
        /// </summary>
        private Dictionary<String, int> _dIdeasCount = new Dictionary<String, int>();
        private Dictionary<String, int> _dExtraideasCount = new Dictionary<String, int>();
        /// <summary>
        /// Filled only with accepted keywords; GetValidateKeywords rejects the next keyword of a
        /// group once its entry reaches 5000.
        /// </summary>
        private Dictionary<String, int> _dKeywordCount = new Dictionary<String, int>();

        /// <summary>
        /// Each counter is assigned from its phase's local count once that phase's loop ends, even
        /// after a cancel break; CheckValidate sums all five into FailedTotal.
        /// </summary>
        private int failedPlansCount;
        private int failedGroupsCount;
        private int failedKeysCount;
        private int failedIdeasCount;
        private int failedExtrasCount;
        /// <summary>
        /// Built in MyCheck_Load from BAccount.CurrentAccount's AccountID. It is passed to every
        /// loader, to the plan and group upload checks and to GetGroupByID.
        /// </summary>
        private DBKey aDbKey;

        /// <summary>
        /// Win32 LockWindowUpdate returns false when it fails, for example when another window is
        /// already locked; callers use it only through the wrapper below.
        /// </summary>
        [DllImport("user32.dll ", EntryPoint = "LockWindowUpdate")]
        private static extern bool LockWindowUpdateNative(IntPtr handle);

        /// <summary>
        /// Stops redrawing of a window while a tab is switched; a redraw optimisation only, so
        /// where user32 is missing (Mono) it does nothing.
        /// </summary>
        private static bool LockWindowUpdate(IntPtr handle)
        {
            // Only a missing library or entry point is turned into false; any other exception from
            // the call propagates to the caller.
            try
            {
                return LockWindowUpdateNative(handle);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Read at the start of each item in every validation loop; when true the loops stop early
        /// and the completion handler raises OnUserCanceled instead of OnCheckFinished.
        /// </summary>
        public bool IsUserCancel { get; set; }

        /// <summary>
        /// Set only by the constructor. ShowAccount reads its Tag, its domains feed the keyword,
        /// idea and extra idea model checks, and the object itself goes to their upload checks.
        /// </summary>
        public MAccount PassedAccount { get; private set; }

        /// <summary>
        /// These five lists are assigned on the worker thread by CheckValidate. After a cancel,
        /// each holds only the items accepted before the break, and a phase started after the
        /// cancel accepts none.
        /// </summary>
        public List<MPlan> PassedPlan { get; private set; }

        public List<MGroup> PassedGroup { get; private set; }

        public List<MKeyWord> PassedKey { get; private set; }

        public List<MIdea> PassedIdea { get; private set; }

        public List<MExtraidea> PassedExtraIdea { get; private set; }


        /// <summary>
        /// Raised from the completion handler only when the worker threw nothing and IsUserCancel
        /// is false. The sender is the BackgroundWorker and the args are its
        /// RunWorkerCompletedEventArgs.
        /// </summary>
        public event EventHandler OnCheckFinished;

        /// <summary>
        /// Raised instead of OnCheckFinished when IsUserCancel is true. If the worker threw,
        /// neither event is raised and only the message box appears.
        /// </summary>
        public event EventHandler OnUserCanceled;

        /// <summary>
        /// Builds the controls only; _backWorker stays null with this constructor.
        /// </summary>
        public MyCheck()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Parameterless delegate type, used for the Invoke calls that set the progress bar from
        /// the worker thread.
        /// </summary>
        private delegate void ShowItemCountHandler(); 
        /// <summary>
        /// 多语言支持
        /// </summary>
        private void LanguageUpdate()
        {
            // Runs once from MyCheck_Load. A completed, uncancelled check later replaces
            // label_CheckResult's text with a fixed message.
            label_CheckResult.Text                 = AppLanguage.MyCheck_Label_CheckResult;
            tabPage_Passed.Text                    = AppLanguage.MyCheck_Tabcontrol_Passed;
            tabPage_Failed.Text                    = AppLanguage.MyCheck_Tabcontrol_Failed;
        }

        /// <summary>
        /// WorkerSupportsCancellation is enabled, but the validation loops here stop on
        /// IsUserCancel, not on CancellationPending.
        /// </summary>
        public MyCheck(List<MPlan> plans, MAccount account)
        {
            InitializeComponent();
            this._plans = plans;
            this.PassedAccount = account;
            _backWorker = new BackgroundWorker();
            _backWorker.WorkerReportsProgress = true;
            _backWorker.WorkerSupportsCancellation = true;
            _backWorker.ProgressChanged += new ProgressChangedEventHandler(_backWorker_ProgressChanged);
            _backWorker.DoWork += new DoWorkEventHandler(_backWorker_DoWork);
            _backWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Picks one of three outcomes. An exception from DoWork shows a message box. Otherwise the
        /// totals are shown and OnCheckFinished is raised when the run was not cancelled, or
        /// OnUserCanceled when it was.
        /// </summary>
        void _backWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!IsUserCancel)
            {
                // Caption counts come from the fields CheckValidate filled. Example: 4 failed
                // keywords and 1 failed group give 5 on the failed tab. passTotal leaves out the
                // account change shown in row 0.
                tabControlButton2.Text = "不可发布的更改("+FailedTotal.ToString()+")";
                tabControlButton1.Text = "可发布的更改(" + passTotal.ToString() + ")";
                progressBar_Check.Value = 100;

                label_CheckResult.Text = "检查完成，需将本地更改内容发布到线上。请点击\" 发布更改\"";
                label_CheckResult.ForeColor = Color.Red;

                // Refresh repaints synchronously so the final captions, message and full bar show
                // before the finished handlers run.
                Thread.Sleep(100);
                this.Refresh();


                // Set here as well as in AfterPaint, so the caption is already red before the
                // finished handlers run.
                if (FailedTotal > 0)
                {
                    tabControlButton2.ForeColor = Color.Red;
                }
                if (this.OnCheckFinished != null)
                {
                    this.OnCheckFinished.Invoke(sender, e);
                }
            }
            else
            {
                if (this.OnUserCanceled != null)
                {
                    this.OnUserCanceled.Invoke(sender, e);
                }
            }
            // Keeps the failed-tab caption colour in step with FailedTotal on every later repaint.
            tabControlButton2.AfterPaint += tabControlButton2_AfterPaint;
        }

        /// <summary>
        /// Red while there are failures; otherwise normal text colour when the tab is Up and the
        /// light colour when it is Down.
        /// </summary>
        private void tabControlButton2_AfterPaint(object sender, EventArgs e)
        {
            // FailedTotal is read on the UI thread after the worker assigned it; while a run is in
            // progress it is still the 0 set at the start of CheckValidate.
            if (FailedTotal > 0)
            {
                tabControlButton2.ForeColor = Color.Red;
            }
            else
            {
                if (tabControlButton2.State == TabControlButtonState.Up)
                {
                    tabControlButton2.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    tabControlButton2.ForeColor = SystemColors.ControlLightLight;
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. An exception thrown by CheckValidate ends the run and
        /// reaches the completion handler as e.Error.
        /// </summary>
        private void _backWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MyLog.DalSqlite.Print.Debug("Start call CheckValidate");
            CheckValidate();
            MyLog.DalSqlite.Print.Debug("Start call CheckValidate");
        }

        /// <summary>
        /// Runs on the worker thread. Every touch of a control goes through Invoke, BeginInvoke or
        /// MyDelegateEvent, and IsUserCancel is read once per item by each phase loop.
        /// </summary>
        private void CheckValidate()
        {
            // DoWork runs off the UI thread, so the account row is written through a UI-thread
            // delegate.
            MyControlDelegate.MyDelegateEvent(this, new MyControlDelegate.DisplayHandler(() => 
                {
                    ShowAccount();
                }));

            // failedPlansCount and failedGroupsCount are not reset here; their phases assign them
            // at the end of every run that gets that far.
            failedKeysCount = 0;
            failedExtrasCount = 0;
            failedIdeasCount = 0;

            FailedTotal = 0;
            passTotal = 0;

            // 计划审验
            List<string> failedPlan = new List<string>();
            // Order matters: plans run first so failedPlan is filled before groups are loaded, and
            // groups run before the rest so failedGroup is filled. failedPlan holds Planuuid
            // values, failedGroup Groupuuid values, as the loaders read them.
            List<string> failedGroup = new List<string>();

            //Validate Plan
            PassedPlan = GetValidatedPlans(ref failedPlan);
            //Validate Group
            PassedGroup = GetValidateGroups(this._plans, failedPlan, ref failedGroup);
            //Validate Keyword
            PassedKey = GetValidateKeywords(this._plans, failedPlan, failedGroup);
            //Validate Idea
            PassedIdea = GetValidateIdeas(this._plans, failedPlan, failedGroup);
            //Validate Extraidea
            PassedExtraIdea = GetValidateExtraIdeas(this._plans, failedPlan, failedGroup);

            // Every rejection counts, of new and changed items alike.
            FailedTotal = failedKeysCount + failedIdeasCount + failedExtrasCount + failedGroupsCount + failedPlansCount;

            // Sums the five accepted lists. Example: 2 plans, 3 groups, 10 keywords, 0 ideas and 1
            // extra idea give 16.
            passTotal = PassedPlan.Count + PassedGroup.Count + PassedIdea.Count + PassedExtraIdea.Count + PassedKey.Count;

            // When no item of any kind passes, the bar is set to 100 here. This branch is reached
            // even if nothing was loaded and no progress was reported.
            if (PassedPlan == null || PassedPlan.Count < 1)
                if (PassedGroup == null || PassedGroup.Count < 1)
                    if (PassedIdea == null || PassedIdea.Count < 1)
                        if (PassedExtraIdea == null || PassedExtraIdea.Count < 1)
                            if (PassedKey == null || PassedKey.Count < 1)
                                if (this.InvokeRequired)
                                {
                                    // On the worker thread InvokeRequired is true, so DoWork takes
                                    // this branch. Invoke blocks the worker until the UI thread
                                    // has set the bar.
                                    ShowItemCountHandler his = new
                                          ShowItemCountHandler(
                                          delegate()
                                          {
                                              progressBar_Check.Value = 100;
                                          });
                                    this.Invoke(his);
                                }
                                else
                                {
                                    progressBar_Check.Value = 100;
                                }
        }

        /// <summary>
        /// Runs on the UI thread. It needs the rows added by DisplayItemInit, which MyCheck_Load
        /// adds before it starts the worker.
        /// </summary>
        private void ShowAccount()
        {
            // Only an updated account counts as one change; otherwise row 0 keeps its initial "0"
            // text.
            if (PassedAccount.Tag == MelrorixEnum.OnlineType.Update)
            {
                dgv_pass.Rows[0].Cells[0].Value = "账户更改:" + 1;
            }
        }

        /// <summary>
        /// Each phase restarts the percentage at its first item, so the bar climbs to 100 once per
        /// non-empty phase.
        /// </summary>
        void _backWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises ProgressChanged on the thread that created it; the Invoke
            // branch covers a call arriving on another thread.
            if (this.InvokeRequired) //在副进程中修改用户界面
            {
                this.Invoke(new ShowItemCountHandler(
                    delegate()
                    {
                        progressBar_Check.Value = e.ProgressPercentage;
                    }));
            }
            else
            {
                progressBar_Check.Value = e.ProgressPercentage;
            }
        }

        /// <summary>
        /// This handler runs on the UI thread, so delegates the worker posts to that thread run
        /// only after it returns, that is after the rows, key, language text and tab are set.
        /// </summary>
        private void MyCheck_Load(object sender, EventArgs e)
        {
            // Double buffering and full repaint on resize to reduce flicker while the grids and
            // bar update.
            this.SetStyle(ControlStyles.UserPaint
                    | ControlStyles.ResizeRedraw
                    | ControlStyles.SupportsTransparentBackColor
                    | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            // Matches ReportProgress, which always passes a percentage from 0 to 100.
            progressBar_Check.Maximum = 100;
            // The worker writes the rows' counts and reads the key at once: both are in place
            // before it starts.
            DisplayItemInit(ref this.dgv_pass);
            DisplayItemInit(ref this.dgv_fail);
            aDbKey = new DBKey { Type = DBType.Melrorix, Key = BAccount.CurrentAccount.AccountID.ToString() };
            // RunWorkerAsync throws InvalidOperationException while the worker is busy; the IsBusy
            // check avoids that.
            if (!_backWorker.IsBusy)
            {
                _backWorker.RunWorkerAsync();
            }


            //多语言支持。
            LanguageUpdate();
            // Opens on the failed list, matching tabControlButton2 starting in the Down state.
            this.tabControl_CheckResult.SelectedTab = tabPage_Failed;

        }

        /// <summary>
        /// Rows are added in a fixed order, and the validators address them by index: 0 account, 1
        /// plan, 2 group, 3 idea, 4 keyword, 5 extra idea. Keep this order in step with those
        /// indices.
        /// </summary>
        private void DisplayItemInit(ref DataGridView dgv)
        {
            // Each row is formatted with a count of "0", so a phase that finds nothing leaves "0"
            // shown. In dgv_fail, failure messages appended later start at row 6.
            AddMessage(string.Format(AppErrors.MyCheck_AccountChanged_Content, "0"),ref dgv);
            AddMessage(string.Format(AppErrors.MyCheck_PlanChanged_Content, "0"),ref dgv);
            AddMessage(string.Format(AppErrors.MyCheck_GroupChanged_Content, "0"),ref dgv);
            AddMessage(string.Format(AppErrors.MyCheck_IdeaChanged_Content, "0"),ref dgv);
            AddMessage(string.Format(AppErrors.MyCheck_KeywordChanged_Content, "0"),ref dgv);
            AddMessage(string.Format(AppErrors.MyCheck_ExtraIdeaChanged_Content, "0"),ref dgv);
        }

        /// <summary>
        /// Shared by both tab buttons' Click, and also called from their MouseEnter handlers, so
        /// hovering over a button switches tabs. sender must be an UpLoadTabButton.
        /// </summary>
        private void tabControlButton1_Click(object sender, EventArgs e)
        {
            // Both buttons are reset to Up first, so afterwards only the clicked or hovered one is
            // Down.
            tabControlButton1.State = TabControlButtonState.Up;
            tabControlButton2.State = TabControlButtonState.Up;
            UpLoadTabButton btn = sender as UpLoadTabButton;
            btn.State = TabControlButtonState.Down;

            // Buttons are told apart by Name, so renaming one of them in the designer breaks the
            // page switch.
            if (btn.Name == tabControlButton1.Name)
            {
                // BeginInvoke defers the tab switch until this handler has finished setting the
                // button states.
                this.tabControl_CheckResult.BeginInvoke(new MyControlDelegate.DisplayHandler(delegate()
                {
                    // LockWindowUpdate suppresses redraw of the tab control during the switch;
                    // passing IntPtr.Zero releases it. Win32 allows only one locked window at a
                    // time.
                    LockWindowUpdate(this.tabControl_CheckResult.Handle);
                    this.tabControl_CheckResult.SelectedTab = tabPage_Passed;
                    LockWindowUpdate(IntPtr.Zero);
                }), null);
            }
            else if (btn.Name == tabControlButton2.Name)
            {
                this.tabControl_CheckResult.BeginInvoke(new MyControlDelegate.DisplayHandler(delegate()
                {
                    LockWindowUpdate(this.tabControl_CheckResult.Handle);
                    this.tabControl_CheckResult.SelectedTab = tabPage_Failed;
                    LockWindowUpdate(IntPtr.Zero);
                }), null);
                tabControlButton1.ForeColor = SystemColors.ControlText;
            }
            tabControlButton2.AfterPaint += tabControlButton2_AfterPaint;
            // tabControlButton1's colour follows its state: Up gives ControlText, Down gives the
            // light colour used for the selected tab.
            if (this.tabControlButton1.State == TabControlButtonState.Up)
            {
                tabControlButton1.ForeColor = SystemColors.ControlText;
            }
            else
            {
                tabControlButton1.ForeColor = SystemColors.ControlLightLight;
            }
            // While there are failures, tabControlButton2's colour is left to
            // tabControlButton2_AfterPaint, which paints it red.
            if (FailedTotal == 0)
            {
                if (tabControlButton2.State == TabControlButtonState.Up)
                {
                    tabControlButton2.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    tabControlButton2.ForeColor = SystemColors.ControlLightLight;
                }
            }
        }
        /// <summary>
        /// 校验计划,过滤出可以上传的所有计划
        /// </summary>
        private List<MPlan> GetValidatedPlans(ref List<string> failedPlan)
        {
            int count = 0;        //失败的计数
            int indexCount = 0;   //进度条计数

            // Unchanged (ONLINE) plans are skipped; only added, updated or deleted plans are
            // checked.
            List<MPlan> planList = this._plans.FindAll(model =>
            {
                if (model.Tag == MelrorixEnum.OnlineType.Default)
                {
                    return false;
                }
                return true;
            });
            List<MPlan> planPass = new List<MPlan>();

            // An empty planList skips the loop, so the division by planList.Count in
            // ReportProgress never sees zero; the same holds in every later phase.
            foreach (MPlan p in planList)
            {
                // Cancellation leaves planPass holding only the plans checked so far.
                if (IsUserCancel) break;

                // The model check runs for every item, deletions included, but a deletion's result
                // is never looked at.
                MelrorixEnum.ErrorCode ret = RENNOTIA.Bll.ModelService.PlanValue.Validate(p);

                // PlanUploadValidate may write its reason into errmsg through the ref parameter.
                string errmsg = string.Empty;
                // && binds tighter than ||, so a deletion passes without either check, and
                // PlanUploadValidate is not called for it. Otherwise both the upload check and the
                // model check must succeed.
                if (p.Tag == MelrorixEnum.OnlineType.Delete || MyUploadService.PlanUploadValidate(aDbKey, p, ref errmsg) && ret == MelrorixEnum.ErrorCode.Succeed)
                {
                    planPass.Add(p);
                }
                else
                {
                    // A message from the upload check takes precedence; the error-code text is
                    // used only when it left none.
                    if (string.IsNullOrEmpty(errmsg))
                    {
                        errmsg = ErrorCodeMessage.GetMessage(ret);
                    }
                    count++;
                    // Only failed new plans are recorded, and every later loader receives this
                    // list; a failed update or delete is counted and listed, its children still go.
                    if (MelrorixEnum.OnlineType.Add == p.Tag)
                    {
                        // Failed updates and deletes are not added, so the loaders still return
                        // their groups, keywords and ideas.
                        failedPlan.Add(p.Planuuid);
                    }
                    // The delegate runs later on the UI thread and reads count at that moment, so
                    // the cell shows the latest failure count rather than the count at queue time.
                    this.dgv_fail.BeginInvoke(
                        new MyControlDelegate.DisplayHandler(
                            delegate()
                            {
                                this.dgv_fail.Rows[1].Cells[0].Value = string.Format(AppErrors.MyCheck_PlanChanged_Content, count.ToString());
                                AddMessage(string.Format("推广计划 {0}:" + errmsg, p.CpcPlanName), ref dgv_fail);
                            }), null);
                }
                // Plans and groups refresh the pass cell after every item; the keyword, idea and
                // extra idea phases throttle it.
                MyControlDelegate.MyDelegateEvent(this, delegate()
                {
                    this.dgv_pass.Rows[1].Cells[0].Value = string.Format(AppErrors.MyCheck_PlanChanged_Content, planPass.Count.ToString());
                }
                );
                // Each phase drives the bar from 0 to 100 on its own. Integer division: with 7
                // plans, the third gives 300 / 7 = 42.
                this._backWorker.ReportProgress(((++indexCount) * 100) / planList.Count);
            }
            // Assigned after the loop, so a cancel break still records the failures counted so
            // far.
            this.failedPlansCount = count;
            return planPass;
        }

        /// <summary>
        /// 校验组,过滤出可以上传的所有组
        /// </summary>
        /// <param name="planSelected">选中的计划</param>
        private List<MGroup> GetValidateGroups(List<MPlan> planSelected, List<string> failedPlan, ref List<string> failedGroup)
        {
            int count = 0;      //失败的计数
            int indexCount = 0; //进度条计数

            // Groups are loaded for all plans passed in, with failedPlan handed to the loader.
            List<MGroup> groupList = BGroup.GetUploadGroupsAll(aDbKey, planSelected, failedPlan);
            List<MGroup> groupPass = new List<MGroup>();


            // Groups whose plan uuid is in failedPlan are not re-checked here; what the loader
            // returns for them is left to BGroup.
            foreach (MGroup g in groupList)
            {
                if (IsUserCancel) break;

                string errmsg = string.Empty;
                MelrorixEnum.ErrorCode ret = RENNOTIA.Bll.ModelService.GroupValue.Validate(g);
                // Same rule as for plans: a deletion is accepted without the upload check, and
                // anything else needs both checks to succeed.
                if (g.Tag == MelrorixEnum.OnlineType.Delete || MyUploadService.GroupUploadValidate(aDbKey, g, ref errmsg) && ret == MelrorixEnum.ErrorCode.Succeed)
                {
                    groupPass.Add(g);
                }
                else
                {
                    if (string.IsNullOrEmpty(errmsg))
                    {
                        errmsg = ErrorCodeMessage.GetMessage(ret);
                    }
                    count++;
                    if (MelrorixEnum.OnlineType.Add == g.Tag)
                    {
                        // As with plans, only failed new groups are recorded for the later
                        // loaders.
                        failedGroup.Add(g.Groupuuid);
                    }
                    // Row 2 holds the group count; each failure also appends one message row below
                    // the six count rows.
                    this.dgv_fail.BeginInvoke(
                        new MyControlDelegate.DisplayHandler(
                            delegate()
                            {
                                this.dgv_fail.Rows[2].Cells[0].Value = string.Format(AppErrors.MyCheck_GroupChanged_Content, count.ToString());
                                AddMessage(string.Format("推广组 {0}:" + errmsg, g.GroupName), ref dgv_fail);
                            }), null);
                }
                MyControlDelegate.MyDelegateEvent(this, delegate()
                {
                    this.dgv_pass.Rows[2].Cells[0].Value = string.Format(AppErrors.MyCheck_GroupChanged_Content, groupPass.Count.ToString());
                }
                );
                // Progress restarts from this phase's own item count. Example: 4 groups report 25,
                // 50, 75 and 100.
                this._backWorker.ReportProgress(((++indexCount) * 100) / groupList.Count);
            }
            // Read by CheckValidate when it builds FailedTotal.
            this.failedGroupsCount = count;
            return groupPass;
        }



        /// <summary>
        /// 校验关键词,过滤出可以上传的所有
        /// </summary>
        /// <param name="planSelected">选中的计划</param>
        private List<MKeyWord> GetValidateKeywords(List<MPlan> planSelected, List<string> failedPlan, List<string> failedGroup)
        {
            int count = 0;      //失败的计数
            int indexCount = 0; //进度条计数
            List<MKeyWord> keyPass = new List<MKeyWord>();


            MyLog.Bll.Print.Debug("Begin GetUploadKeywordsAll");
            // Both failed lists go to the loader, which can leave out items under new plans or new
            // groups that failed.
            List<MKeyWord> keywordList = BKeyWord.GetUploadKeywordsAll(aDbKey, planSelected, failedPlan, failedGroup);
            MyLog.Bll.Print.Debug("End GetUploadKeywordsAll");

            foreach (MKeyWord k in keywordList)
            {
                if (IsUserCancel) break;

                // Keywords are checked against the account's domains as well as their own fields.
                MelrorixEnum.ErrorCode ret = RENNOTIA.Bll.ModelService.KeywordValue.Validate(k, PassedAccount.domains);

                string errmsg = string.Empty;
                // Find returns the first plan with the keyword's Planuuid, or null when none
                // matches; the result goes to KeyUploadValidate as is.
                MPlan plan = planSelected.Find(p => p.Planuuid.Equals(k.Planuuid));
                // The upload check gets the account and the keyword's plan, which is null when no
                // plan in planSelected shares its Planuuid.
                if (k.Tag == RENNOTIA.Model.MelrorixEnum.OnlineType.Delete || MyUploadService.KeyUploadValidate(this.PassedAccount, plan, k, ref errmsg) && ret == RENNOTIA.Model.MelrorixEnum.ErrorCode.Succeed)
                {
                    if (_dKeywordCount.ContainsKey(k.Groupuuid))
                    {
                        // At most 5000 keywords per group per upload. Only accepted keywords are
                        // counted, deletions included. Example: the 5001st accepted keyword in one
                        // group is rejected here.
                        if (_dKeywordCount[k.Groupuuid] >= 5000)
                        {
                            count++;
                            // Appended, so any text the upload check left in errmsg stays in front
                            // of the limit message.
                            errmsg += "一次上传同组下的关键词数不能超过5000个;";
                            // Row 4 is the keyword row. The limit rejection counts toward
                            // failedKeysCount and FailedTotal, but the group is not added to any
                            // failed list.
                            this.dgv_fail.BeginInvoke(
                                new MyControlDelegate.DisplayHandler(
                                    delegate()
                                    {
                                        this.dgv_fail.Rows[4].Cells[0].Value = string.Format(AppErrors.MyCheck_KeywordChanged_Content, count.ToString());
                                        AddMessage(string.Format("关键词 {0}:" + errmsg, k.Cpc), ref dgv_fail);
                                    }
                                    ), null);
                        }
                        else
                        {
                            _dKeywordCount[k.Groupuuid] += 1;
                            keyPass.Add(k);
                        }
                    }
                    else
                    {
                        // A group's first accepted keyword starts its count at 1; the count grows
                        // only with accepted keywords.
                        _dKeywordCount.Add(k.Groupuuid, 1);
                        keyPass.Add(k);
                    }

                }
                else
                {
                    if (string.IsNullOrEmpty(errmsg))
                    {
                        errmsg = ErrorCodeMessage.GetMessage(ret);
                    }
                    count++;
                    this.dgv_fail.BeginInvoke(
                        new MyControlDelegate.DisplayHandler(
                            delegate()
                            {
                                this.dgv_fail.Rows[4].Cells[0].Value = string.Format(AppErrors.MyCheck_KeywordChanged_Content, count.ToString());
                                AddMessage(string.Format("关键词 {0}:" + errmsg, k.Cpc), ref dgv_fail);
                            }), null);
                }


                // Refreshes the pass count only when it is a multiple of 100, which cuts
                // cross-thread calls. The cell can lag: with 250 passed it shows 200 until the
                // final update after the loop.
                if (keyPass.Count % 100 == 0)
                {
                    // Also true while keyPass is still empty, since 0 % 100 is 0, so each leading
                    // rejection rewrites the cell with 0.
                    MyControlDelegate.MyDelegateEvent(this, new MyControlDelegate.DisplayHandler(
                        delegate()
                        {
                            this.dgv_pass.Rows[4].Cells[0].Value = string.Format(AppErrors.MyCheck_KeywordChanged_Content, keyPass.Count.ToString());
                        }));
                }
                // Example: with 3 keywords, the calls report 33, 66 and 100.
                this._backWorker.ReportProgress(((++indexCount) * 100) / keywordList.Count);
            }
            // Stored on the form because CheckValidate sums the failure counts after all phases
            // finish.
            this.failedKeysCount = count;
            // Writes the exact final count that the throttled updates may have left behind.
            MyControlDelegate.MyDelegateEvent(this, delegate()
            {
                this.dgv_pass.Rows[4].Cells[0].Value = string.Format(AppErrors.MyCheck_KeywordChanged_Content, keyPass.Count.ToString());
            });
            return keyPass;
        }

        /// <summary>
        /// 校验创意,过滤出可以上传的所有
        /// </summary>
        /// <param name="planSelected">选中的计划</param>
        private List<MIdea> GetValidateIdeas(List<MPlan> planSelected, List<string> failedPlan, List<string> failedGroup)
        {
            int count = 0;      //失败的计数
            int indexCount = 0; //进度条计数
            List<MIdea> ideaPass = new List<MIdea>();

            MyLog.Bll.Print.Debug("Begin GetUploadIdeas");
            // Like the keyword loader, it gets both failed lists.
            List<MIdea> ideaList = BIdea.GetUploadIdeas(aDbKey, planSelected, failedPlan, failedGroup);
            MyLog.Bll.Print.Debug("END GetUploadIdeas");

            foreach (MIdea idea in ideaList)
            {
                if (IsUserCancel) break;

                string errmsg = string.Empty;

                // The idea model check also uses the account's domains.
                MelrorixEnum.ErrorCode ret = RENNOTIA.Bll.ModelService.IdeaValue.Validate(idea, PassedAccount.domains);
                // IdeaUploadValidate receives the account and the idea but no plan, unlike the
                // keyword check.
                if (idea.Tag == MelrorixEnum.OnlineType.Delete || MyUploadService.IdeaUploadValidate(this.PassedAccount, idea, ref errmsg) && ret == MelrorixEnum.ErrorCode.Succeed)
                {
                    if (_dIdeasCount.ContainsKey(idea.Groupuuid))
                    {
                        // At most 50 ideas per group per upload, counted the same way as keywords.
                        // The 51st accepted idea in one group is rejected.
                        if (_dIdeasCount[idea.Groupuuid] >= 50)
                        {
                            count++;
                            // Appended after any text the upload check left in errmsg.
                            errmsg += "一次上传同组下的创意数不能超过50个;";
                            this.dgv_fail.BeginInvoke(
                                new MyControlDelegate.DisplayHandler(
                                    delegate()
                                    {
                                        // Row 3 is the idea row. The limit rejection adds to
                                        // failedIdeasCount like any other failure.
                                        this.dgv_fail.Rows[3].Cells[0].Value = string.Format(AppErrors.MyCheck_IdeaChanged_Content, count.ToString());
                                        AddMessage(string.Format("创意 {0}:" + errmsg, idea.Title), ref dgv_fail);
                                    }), null);
                        }
                        else
                        {
                            _dIdeasCount[idea.Groupuuid] += 1;
                            ideaPass.Add(idea);
                        }
                    }
                    else
                    {
                        // The first accepted idea of a group starts its count at 1; together with
                        // the 50 check, at most 50 ideas per group are accepted.
                        _dIdeasCount.Add(idea.Groupuuid, 1);
                        ideaPass.Add(idea);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(errmsg))
                    {
                        errmsg = ErrorCodeMessage.GetMessage(ret);
                    }
                    count++;
                    this.dgv_fail.BeginInvoke(
                        new MyControlDelegate.DisplayHandler(
                            delegate()
                            {
                                this.dgv_fail.Rows[3].Cells[0].Value = string.Format(AppErrors.MyCheck_IdeaChanged_Content, count.ToString());
                                AddMessage(string.Format("创意 {0}:" + errmsg, idea.Title), ref dgv_fail);
                            }), null);
                }
                // Same throttling as for keywords; the final count is written after the loop.
                if (ideaPass.Count % 100 == 0)
                {
                    // Also fires while ideaPass is empty, writing 0, and then at 100, 200 and so
                    // on.
                    MyControlDelegate.MyDelegateEvent(this, new MyControlDelegate.DisplayHandler(
                        delegate()
                        {
                            this.dgv_pass.Rows[3].Cells[0].Value = string.Format(AppErrors.MyCheck_IdeaChanged_Content, ideaPass.Count.ToString());
                        }));
                }
                this._backWorker.ReportProgress(((++indexCount) * 100) / ideaList.Count);
            }
            // Stored for the FailedTotal sum in CheckValidate.
            this.failedIdeasCount = count;
            MyControlDelegate.MyDelegateEvent(this, delegate()
            {
                this.dgv_pass.Rows[3].Cells[0].Value = string.Format(AppErrors.MyCheck_IdeaChanged_Content, ideaPass.Count.ToString());
            });
            MyLog.Bll.Print.Debug("END Validate");
            return ideaPass;

        }

        /// <summary>
        /// 校验扩展创意,过滤出可以上传的所有
        /// </summary>
        /// <param name="planSelected">选中的计划</param>
        private List<MExtraidea> GetValidateExtraIdeas(List<MPlan> planSelected, List<string> failedPlan, List<string> failedGroup)
        {
            int count = 0;      //失败的计数
            int indexCount = 0; //进度条计数
            List<MExtraidea> extraideaPass = new List<MExtraidea>();

            MyLog.Bll.Print.Debug("Begin GetUploadExtraIdeas");
            // Extra ideas are loaded with the same plan and failed lists as ideas.
            List<MExtraidea> extraideaList = BExtraidea.GetUploadExtraideas(aDbKey, planSelected, failedPlan, failedGroup);
            MyLog.Bll.Print.Debug("END GetUploadExtraIdeas");


            // Group names by Groupuuid, so GetGroupByID runs at most once per group among rejected
            // extra ideas.
            Dictionary<String, String> d = new Dictionary<String, String>();

            foreach (MExtraidea extraidea in extraideaList)
            {
                if (IsUserCancel) break;

                string errmsg = string.Empty;

                // Extra ideas are also validated against the account's domains.
                MelrorixEnum.ErrorCode ret = RENNOTIA.Bll.ModelService.ExtraideaValue.Validate(extraidea, PassedAccount.domains);
                // Extra ideas have no per-group limit here; every item that passes the checks is
                // accepted.
                if (extraidea.Tag == MelrorixEnum.OnlineType.Delete || MyUploadService.ExtraIdeaUploadValidate(this.PassedAccount, extraidea, ref errmsg) && ret == MelrorixEnum.ErrorCode.Succeed)
                {
                    extraideaPass.Add(extraidea);
                }
                else
                {
                    if (string.IsNullOrEmpty(errmsg))
                    {
                        errmsg = ErrorCodeMessage.GetMessage(ret);
                    }
                    count++;
                    // The copy is equal in value to Groupuuid, so lookups in d match every extra
                    // idea of the same group.
                    string key = string.Copy(extraidea.Groupuuid);

                    string grpName = "";
                    // Copied into locals so the queued UI delegate formats this item's group and
                    // device.
                    int device = extraidea.DeviceType;
                    if (d.ContainsKey(key))
                    {
                        grpName = d[key];
                    }
                    else
                    {
                        // Asked only on a cache miss. The returned group's GroupName is read
                        // directly, and the name is cached under the group uuid.
                        MGroup grp = BGroup.GetGroupByID(aDbKey, key);
                        grpName = grp.GroupName;
                        d.Add(key, grpName);
                    }

                    this.dgv_fail.BeginInvoke(
                        new MyControlDelegate.DisplayHandler(
                            delegate()
                            {
                                // Row 5 is the extra idea row; the message names the group and the
                                // device type text for the stored DeviceType.
                                this.dgv_fail.Rows[5].Cells[0].Value = string.Format(AppErrors.MyCheck_ExtraIdeaChanged_Content, count.ToString());
                                AddMessage(string.Format("附加创意 {0}:" + errmsg, "推广组：" + grpName
                                    + "(" + RENNOTIA.Bll.ModelService.ExtraideaValue.DeviceTypeStr(device) + ")"), ref dgv_fail);
                            }), null);
                }
                // Same throttling as ideas: true while nothing has passed and at every multiple of
                // 100.
                if (extraideaPass.Count % 100 == 0)
                {
                    MyControlDelegate.MyDelegateEvent(this, new MyControlDelegate.DisplayHandler(
                        delegate()
                        {
                            this.dgv_pass.Rows[5].Cells[0].Value = string.Format(AppErrors.MyCheck_ExtraIdeaChanged_Content, extraideaPass.Count.ToString());
                        }));
                }
                // Example: 8 extra ideas report 12, 25, 37, 50, 62, 75, 87 and 100 through integer
                // division.
                this._backWorker.ReportProgress(((++indexCount) * 100) / extraideaList.Count);
            }
            // The last failure counter; CheckValidate adds it into FailedTotal right after this
            // method returns.
            this.failedExtrasCount = count;
            MyControlDelegate.MyDelegateEvent(this, delegate()
            {
                // Final exact count, written whether the loop finished or broke on cancel.
                this.dgv_pass.Rows[5].Cells[0].Value = string.Format(AppErrors.MyCheck_ExtraIdeaChanged_Content, extraideaPass.Count.ToString());
            });
            MyLog.Bll.Print.Debug("END Validate");
            return extraideaPass;

        }
        /// <summary>
        /// 获取tablePanel控件中的空格Label
        /// </summary>
        /// <returns>返回Label</returns>
        private Label GetSpaceLabel(FlowLayoutPanel flp)
        {
            // AutoSize is switched off so the fixed 5-pixel height and the width of the panel less
            // 10 pixels are kept.
            Label label = new Label();
            label.AutoSize = false;
            label.Height = 5;
            label.Width = flp.Width - 10;
            return label;
        }


        /// <summary>
        /// Appends one row holding the message in the grid's only column. It touches the control,
        /// so it must run on the UI thread.
        /// </summary>
        private void AddMessage(string message, ref DataGridView dgv)
        {
            // Rows.Add with one value creates a row whose first cell holds the message.
            dgv.Rows.Add(message);
        }

        /// <summary>
        /// Passes the hovered button on as sender, so hovering over it acts like clicking it.
        /// </summary>
        private void tabControl1_MouseEnter(object sender, EventArgs e)
        {
            tabControlButton1_Click(sender, e);
        }

        /// <summary>
        /// Same forwarding for the failed-changes button.
        /// </summary>
        private void tabControl2_MouseEnter(object sender, EventArgs e)
        {
            tabControlButton1_Click(sender, e);
        }

        /// <summary>
        /// Assigned twice by CheckValidate on the worker thread, first 0 and then the sum after all
        /// phases. It is read on the UI thread by the completion, paint and click handlers.
        /// </summary>
        private int FailedTotal;

        /// <summary>
        /// Set alongside FailedTotal. It counts accepted plans, groups, keywords, ideas and extra
        /// ideas, but not the account change.
        /// </summary>
        public int passTotal;

        /// <summary>
        /// Designer container released in Dispose; no components are added to it here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. AllowUserToAddRows is false, so no placeholder row upsets the 0–5 row
        /// indices. Both grids are read-only, with one headerless column filling the width. The
        /// failed button starts Down in the light colour, and both buttons' Click go to
        /// tabControlButton1_Click. The tab strip's ItemSize height is 1 pixel, so pages are
        /// switched through panel1's two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label_CheckResult = new System.Windows.Forms.Label();
            this.progressBar_Check = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControlButton1 = new UpLoadTabButton();
            this.tabControlButton2 = new UpLoadTabButton();
            this.tabControlBarBackGround1 = new TabControlBarBackGround();
            this.tabControl_CheckResult = new MyTabControl();
            this.tabPage_Passed = new System.Windows.Forms.TabPage();
            this.dgv_pass = new System.Windows.Forms.DataGridView();
            this.C_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_Failed = new System.Windows.Forms.TabPage();
            this.dgv_fail = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.tabControl_CheckResult.SuspendLayout();
            this.tabPage_Passed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_pass)).BeginInit();
            this.tabPage_Failed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fail)).BeginInit();
            this.SuspendLayout();
            // 
            // label_CheckResult
            // 
            this.label_CheckResult.AutoSize = true;
            this.label_CheckResult.Location = new System.Drawing.Point(12, 8);
            this.label_CheckResult.Name = "label_CheckResult";
            this.label_CheckResult.Size = new System.Drawing.Size(71, 12);
            this.label_CheckResult.TabIndex = 0;
            this.label_CheckResult.Text = "正在检查...";
            // 
            // progressBar_Check
            // 
            this.progressBar_Check.Location = new System.Drawing.Point(10, 27);
            this.progressBar_Check.Name = "progressBar_Check";
            this.progressBar_Check.Size = new System.Drawing.Size(408, 23);
            this.progressBar_Check.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.tabControlButton1);
            this.panel1.Controls.Add(this.tabControlButton2);
            this.panel1.Controls.Add(this.tabControlBarBackGround1);
            this.panel1.Location = new System.Drawing.Point(10, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(408, 40);
            this.panel1.TabIndex = 3;
            // 
            // tabControlButton1
            // 
            this.tabControlButton1.BackColor = System.Drawing.Color.White;
            this.tabControlButton1.BorderAnchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlButton1.BottomColor = System.Drawing.Color.White;
            this.tabControlButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabControlButton1.Font = new System.Drawing.Font("SimSun", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControlButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabControlButton1.Location = new System.Drawing.Point(138, 0);
            this.tabControlButton1.Name = "tabControlButton1";
            this.tabControlButton1.Size = new System.Drawing.Size(120, 40);
            this.tabControlButton1.State = TabControlButtonState.Up;
            this.tabControlButton1.TabIndex = 2;
            this.tabControlButton1.Text = "可发布的更改(0)";
            this.tabControlButton1.Click += new System.EventHandler(this.tabControlButton1_Click);
            this.tabControlButton1.MouseEnter += new System.EventHandler(this.tabControl1_MouseEnter);
            // 
            // tabControlButton2
            // 
            this.tabControlButton2.BorderAnchor = System.Windows.Forms.AnchorStyles.Right;
            this.tabControlButton2.BottomColor = System.Drawing.Color.White;
            this.tabControlButton2.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabControlButton2.Font = new System.Drawing.Font("SimSun", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControlButton2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlButton2.Location = new System.Drawing.Point(0, 0);
            this.tabControlButton2.Name = "tabControlButton2";
            this.tabControlButton2.Size = new System.Drawing.Size(138, 40);
            this.tabControlButton2.State = TabControlButtonState.Down;
            this.tabControlButton2.TabIndex = 1;
            this.tabControlButton2.Text = "不可发布的更改(0)";
            this.tabControlButton2.Click += new System.EventHandler(this.tabControlButton1_Click);
            this.tabControlButton2.MouseEnter += new System.EventHandler(this.tabControl2_MouseEnter);
            // 
            // tabControlBarBackGround1
            // 
            this.tabControlBarBackGround1.BottomColor = System.Drawing.Color.White;
            this.tabControlBarBackGround1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlBarBackGround1.DrawBorder = true;
            this.tabControlBarBackGround1.Location = new System.Drawing.Point(0, 0);
            this.tabControlBarBackGround1.Name = "tabControlBarBackGround1";
            this.tabControlBarBackGround1.Size = new System.Drawing.Size(408, 40);
            this.tabControlBarBackGround1.TabIndex = 0;
            this.tabControlBarBackGround1.Text = "tabControlBarBackGround1";
            // 
            // tabControl_CheckResult
            // 
            this.tabControl_CheckResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_CheckResult.Controls.Add(this.tabPage_Passed);
            this.tabControl_CheckResult.Controls.Add(this.tabPage_Failed);
            this.tabControl_CheckResult.ItemSize = new System.Drawing.Size(102, 1);
            this.tabControl_CheckResult.Location = new System.Drawing.Point(10, 98);
            this.tabControl_CheckResult.Name = "tabControl_CheckResult";
            this.tabControl_CheckResult.SelectedIndex = 0;
            this.tabControl_CheckResult.Size = new System.Drawing.Size(408, 170);
            this.tabControl_CheckResult.TabIndex = 2;
            // 
            // tabPage_Passed
            // 
            this.tabPage_Passed.Controls.Add(this.dgv_pass);
            this.tabPage_Passed.Location = new System.Drawing.Point(4, 5);
            this.tabPage_Passed.Name = "tabPage_Passed";
            this.tabPage_Passed.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Passed.Size = new System.Drawing.Size(400, 161);
            this.tabPage_Passed.TabIndex = 1;
            this.tabPage_Passed.Text = "可发布的更改";
            this.tabPage_Passed.UseVisualStyleBackColor = true;
            // 
            // dgv_pass
            // 
            this.dgv_pass.AllowUserToAddRows = false;
            this.dgv_pass.AllowUserToDeleteRows = false;
            this.dgv_pass.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgv_pass.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_pass.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_pass.BackgroundColor = System.Drawing.Color.White;
            this.dgv_pass.ColumnHeadersVisible = false;
            this.dgv_pass.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_message});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_pass.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_pass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_pass.Location = new System.Drawing.Point(3, 3);
            this.dgv_pass.MultiSelect = false;
            this.dgv_pass.Name = "dgv_pass";
            this.dgv_pass.ReadOnly = true;
            this.dgv_pass.RowHeadersVisible = false;
            this.dgv_pass.RowTemplate.Height = 23;
            this.dgv_pass.Size = new System.Drawing.Size(394, 155);
            this.dgv_pass.TabIndex = 4;
            // 
            // C_message
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.C_message.DefaultCellStyle = dataGridViewCellStyle3;
            this.C_message.HeaderText = "";
            this.C_message.Name = "C_message";
            this.C_message.ReadOnly = true;
            // 
            // tabPage_Failed
            // 
            this.tabPage_Failed.Controls.Add(this.dgv_fail);
            this.tabPage_Failed.Location = new System.Drawing.Point(4, 5);
            this.tabPage_Failed.Name = "tabPage_Failed";
            this.tabPage_Failed.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Failed.Size = new System.Drawing.Size(400, 161);
            this.tabPage_Failed.TabIndex = 0;
            this.tabPage_Failed.Text = "不可发布的更改";
            this.tabPage_Failed.UseVisualStyleBackColor = true;
            // 
            // dgv_fail
            // 
            this.dgv_fail.AllowUserToAddRows = false;
            this.dgv_fail.AllowUserToDeleteRows = false;
            this.dgv_fail.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgv_fail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_fail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_fail.BackgroundColor = System.Drawing.Color.White;
            this.dgv_fail.ColumnHeadersVisible = false;
            this.dgv_fail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_fail.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_fail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_fail.Location = new System.Drawing.Point(3, 3);
            this.dgv_fail.MultiSelect = false;
            this.dgv_fail.Name = "dgv_fail";
            this.dgv_fail.ReadOnly = true;
            this.dgv_fail.RowHeadersVisible = false;
            this.dgv_fail.RowTemplate.Height = 23;
            this.dgv_fail.Size = new System.Drawing.Size(394, 155);
            this.dgv_fail.TabIndex = 4;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // MyCheck
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(430, 270);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl_CheckResult);
            this.Controls.Add(this.progressBar_Check);
            this.Controls.Add(this.label_CheckResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = Resources.melrorix_ico;
            this.Name = "MyCheck";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MyCheck";
            this.Load += new System.EventHandler(this.MyCheck_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl_CheckResult.ResumeLayout(false);
            this.tabPage_Passed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_pass)).EndInit();
            this.tabPage_Failed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_CheckResult;
        private System.Windows.Forms.ProgressBar progressBar_Check;
        private System.Windows.Forms.TabPage tabPage_Failed;
        private System.Windows.Forms.TabPage tabPage_Passed;
        /// <summary>
        /// Switched in tabControlButton1_Click between tabPage_Passed and tabPage_Failed, with
        /// window updates locked during the switch.
        /// </summary>
        private MyTabControl tabControl_CheckResult;
        private System.Windows.Forms.Panel panel1;
        private TabControlBarBackGround tabControlBarBackGround1;
        /// <summary>
        /// The failed-changes button. Its caption colour is set by the completion handler, the
        /// click handler and tabControlButton2_AfterPaint.
        /// </summary>
        private UpLoadTabButton tabControlButton2;
        private UpLoadTabButton tabControlButton1;
        /// <summary>
        /// Only rows 0–5, which the worker updates with accepted counts.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_pass;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_message;
        /// <summary>
        /// Rows 0–5 hold failure counts, and one message row is appended after them for each
        /// rejected item.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_fail;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    }
}
