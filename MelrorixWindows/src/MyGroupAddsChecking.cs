/*
 * Checks, on a background worker, the group models handed in by the caller and filters them in
 * place. DoWork looks up which plan names already exist and collects the existing "plan|group"
 * name pairs under those plans. It then drops new groups that repeat an earlier entry or an
 * existing group, and keeps only the first update per plan and group name, moving rejected models
 * to Models.Errors. One progress step is reported per plan name, add entry and update entry, and
 * the form closes when the work ends.
 */
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;
using Melrorix.Language;
using Melrorix.MyControl;
using Melrorix.Windows.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Melrorix.Windows
{
    public partial class MyGroupAddsChecking : MyDialogForm
    {
        /// <summary>
        /// Total number of progress steps, used as the progress bar maximum and as the denominator
        /// in the label.
        /// </summary>
        private int iMaxnum = 0;
        private DBKey aDbkey;
        private string iCheckingMessage = string.Empty;
        public MyGroupAdds.MyModels Models;

        public MyGroupAddsChecking(MyGroupAdds.MyModels models)
        {
            InitializeComponent();
            LanguageUpdate();
            Models = models;
            // For example, 3 plan names, 2 additions and 4 updates give 9 steps.
            iMaxnum = Models.PlanNames.Count + Models.AddList.Count + Models.UpdateList.Count;
            progressBar_jindu.Maximum = iMaxnum;
            this.progressBar_jindu.Value = 0;
            // LanguageUpdate must run first, because it builds the "({0}/{1})" format string used
            // here.
            label_checking_message.Text = string.Format(iCheckingMessage, 0, iMaxnum);
        }
        private void LanguageUpdate()
        {
            this.HeaderText = AppLanguage.MyGroupAddsChecking_Title;
            iCheckingMessage = AppLanguage.MyGroupAddsChecking_Label_Message + "({0}/{1})";
            label_checking_message.Text = string.Format(iCheckingMessage,0,0);
        }
        private void MyGroupAddsChecking_Load(object sender, EventArgs e)
        {
            // DoWork reads this key, so it is built before the worker is started.
            aDbkey = new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            if (!this.backgroundWorker.IsBusy)
                this.backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int iProgress = 0;
            // Returning here leaves every list unchanged and the form still closes with OK.
            if (Models == null) return;
            //CPC计划验证
            var _gnames = new List<string>();
            // Returns only the plans that already exist; if it returns null, PlanNames is kept as
            // given and no steps are reported for it.
            var aMPlans = BPlan.GetPlansByName(aDbkey, Models.PlanNames.ToArray());//获取存在的计划列表
            if (aMPlans != null)
            {
                //获取不存在的计划名列表
                var aNames = new List<string>();
                foreach (var item in Models.PlanNames)
                {
                    // Plans are matched by exact name.
                    var x = aMPlans.Find(p => p.CpcPlanName == item);
                    if (x == null)
                       aNames.Add(item);
                    backgroundWorker.ReportProgress(iProgress++, string.Empty);
                }
                // After this, PlanNames holds only the names that were not found.
                Models.PlanNames = aNames;
                foreach (var item in aMPlans)//获取存在的计划下面的推广组
                {
                    var aMGroups = BGroup.GetGroupByPlanuuid(aDbkey, item.Planuuid);
                    foreach (var aMGroup in aMGroups)
                    {
                        // These name pairs are compared against each addition below.
                        _gnames.Add(item.CpcPlanName + "|" + aMGroup.GroupName);
                    }
                }
            }
            #region 新创建的如果存在则不添加
            {
                var aEs = new List<MyGroupAdds.MyModel>();
                foreach (var aMyModel in Models.AddList)
                {
                    var _key = aMyModel.Planuuid + "|" + aMyModel.Groupuuid;
                    // Entries with a null Groupuuid never match here, so they are rejected only
                    // when their plan and group name pair already exists.
                    var aMyModelT = aEs.Find(M => (M.Planuuid + "|" + M.Groupuuid == _key) && M.Groupuuid != null);
                    if (aMyModelT == null && !_gnames.Contains(aMyModel.PlanName + "|" + aMyModel.GroupName))
                        aEs.Add(aMyModel);
                    else
                    {
                        aMyModel.ErrorType = MyGroupAdds.MyModel.Error.GroupExists;
                        aMyModel.IsTrue = false;
                        Models.Errors.Add(aMyModel);
                    }
                    backgroundWorker.ReportProgress(iProgress++, string.Empty);
                }
                Models.AddList = aEs;
                //如果更新时候遇到重复的推广组名称只修改一条
                var aUs = new List<MyGroupAdds.MyModel>();
                foreach (var aMyModel in Models.UpdateList)
                {
                    var _key = aMyModel.PlanName + "|" + aMyModel.GroupName;
                    // The first update with a given plan and group name is kept, and later ones
                    // become errors.
                    var aMyModelT = aUs.Find(M => (M.PlanName + "|" + M.GroupName) == _key);
                    if (aMyModelT == null)
                        aUs.Add(aMyModel);
                    else
                    {
                        aMyModel.ErrorType = MyGroupAdds.MyModel.Error.GroupExists;
                        aMyModel.IsTrue = false;
                        Models.Errors.Add(aMyModel);
                    }
                    backgroundWorker.ReportProgress(iProgress++, string.Empty);
                }
                Models.UpdateList = aUs;
            }
            #endregion
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // ProgressPercentage carries the step count, not a percentage; iProgress++ reports
                // the value before incrementing, so the first report is 0.
                label_checking_message.Text = string.Format(iCheckingMessage, e.ProgressPercentage, iMaxnum);
                label_checking_message.Refresh();
                this.progressBar_jindu.Value = e.ProgressPercentage;
                if (e.ProgressPercentage == 1) this.Refresh();
            }
            catch { }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //设置 窗体 DialogResult
            DialogResult = e.Error == null ? DialogResult.OK : DialogResult.Cancel;
            //关闭
            MyTools.FormClose(this);
        }
    }
}
