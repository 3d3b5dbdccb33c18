/*
 * A two-page dialog for adding or updating many ideas at once. Page one (MyIdeaAdds1) collects
 * rows and the target plan and group. The Next button checks that input, runs MyIdeasChecking on
 * it, and hands the add, update, error and new-group lists to page two (MyIdeaAdds2). Finish runs
 * EventUpdateOrAdd inside a ShowStateProgress, which stores plans, then groups, then ideas, and
 * then updates the account tree. iUpOrDown records which page is showing, and aDbkey is the store
 * key passed to every Bll call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.API.Melrorix;
using RENNOTIA.Model;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Log;
using Melrorix.Language;
using Melrorix.Windows.MyControl;
using Melrorix.Windows.MyClass;
using Melrorix.Windows.Properties;

namespace Melrorix.Windows
{
  /// <summary>
  /// 创意批量添加
  /// </summary>
  public class MyIdeaAdds : MyDialogForm
  {
    /// <summary>
    /// Declared with new so these designer-created fields hide same-named members inherited from
    /// MyDialogForm.
    /// </summary>
    private new System.ComponentModel.IContainer components;
    private new System.Windows.Forms.Panel panel1;
    private new Melrorix.MyControl.MyButton button_sueecccd;
    private new Melrorix.MyControl.MyButton button_cancel;
    private new Melrorix.MyControl.MyButton button_next;
    private Melrorix.Windows.MyControl.MyIdeaAdds1 myIdeaAddsNew1;
    private Melrorix.Windows.MyControl.MyIdeaAdds2 myIdeaAddsNew2;
    private int groupAddNum = 10000;
    /// <summary>
    /// Set to true after moving to page two, so the same button then goes back.
    /// </summary>
    private bool iUpOrDown;//true.下一页；false.上一页
    private MyMainForm mainform;
    /// <summary>
    /// Built once in the constructor from the account that is current at that moment, then reused
    /// for every read and write.
    /// </summary>
    private DBKey aDbkey;
    private new System.Windows.Forms.Label label1;
    private new System.Windows.Forms.Label label_Warning;
    private new System.Windows.Forms.Panel mainPanel;
    #region 构造函数
    /// <summary>
    /// Page two's SuccessEvent drives the Finish button and page one's NextEvent drives Next, which
    /// starts disabled until page one raises NextEvent with NextEnable set.
    /// </summary>
    public MyIdeaAdds()
    {
      InitializeComponent();
      this.myIdeaAddsNew2.SuccessEvent += new EventHandler(SuccessEventHandle);
      this.myIdeaAddsNew1.NextEvent += new DeleNextEvent(this.NextEventHandle);
      this.button_next.Enabled = false;
      // Page-one layout: Next at x 200 and Cancel at x 282, replacing the designer positions of
      // 162 and 243, with Finish still hidden.
      this.button_next.Location = new Point(200, 16);
      this.button_cancel.Location = new Point(282, 16);
      this.LanguageUpdate();
      // Reads BAccount.CurrentAccount, so an account must be current before this form is created.
      this.aDbkey = new DBKey
      {
        Type = RENNOTIA.Model.DBType.Melrorix,
        Key = RENNOTIA.Bll.BAccount.CurrentAccount.AccountID.ToString()
      };
    }
    #endregion

    #region 方法
    private void LanguageUpdate()
    {
      this.HeaderText = AppLanguage.MyIdeaAdds_Head;

      this.button_next.Text = AppLanguage.Btn_Down;
      this.button_cancel.Text = AppLanguage.Btn_Cancel;
      this.button_sueecccd.Text = AppLanguage.Btn_Finish;
    }

    /// <summary>
    /// One button moves both forward and back, and the input checks run in both directions, so
    /// going back from page two also needs page one's input to still pass them.
    /// </summary>
    private void button_next_Click(object sender, EventArgs e)
    {
      this.label_Warning.Text = "";
      // Plan and group are only required when page one's Promotion flag is set.
      if (this.myIdeaAddsNew1.Promotion)
      {
        if (this.myIdeaAddsNew1.PlanInfo == null || this.myIdeaAddsNew1.GroupInfo == null)
        {
          this.label_Warning.Text = "请选择推广计划或推广组！";
          return;
        }
      }
      // Exactly 10000 rows passes; 10001 shows the modal warning and stays on the current page.
      if (this.myIdeaAddsNew1.AddLineNum > 10000)
      {
        MyMessageDialog dialog = new MyMessageDialog("提示", "输入不超过10000行!",
               DialogType.WARNING, System.Windows.Forms.MessageBoxButtons.OK);
        dialog.ShowDialog(this);
        return;
      }
      if (this.myIdeaAddsNew1.Ideas == null || this.myIdeaAddsNew1.Ideas.Length == 0)
      {
        this.label_Warning.Text = "您输入或导入的创意信息为空！";
        return;
      }
      // Going back restores the page-one layout and hides Finish.
      if (this.iUpOrDown)//上一页
      {
        this.myIdeaAddsNew1.Show();
        this.myIdeaAddsNew2.Hide();
        this.button_next.Location = new Point(200, 16);
        this.button_cancel.Location = new Point(282, 16);

        this.button_next.Text = AppLanguage.Btn_Down;
        this.button_sueecccd.Visible = false;
        this.iUpOrDown = false;

      }
      else
      {
        // Going forward, three buttons share the bar, so Next and Cancel shift left by 40 px (200
        // to 160, 282 to 242) to leave x 324 for Finish.
        this.myIdeaAddsNew1.Hide();
        this.myIdeaAddsNew2.Show();

        this.button_next.Location = new Point(160, 16);
        this.button_cancel.Location = new Point(242, 16);
        this.button_sueecccd.Location = new Point(324, 16);

        this.button_next.Text = AppLanguage.Btn_Up;
        this.button_sueecccd.Visible = true;
        this.iUpOrDown = true;
        // The checking dialog gets page one's plan, group and rows, and the same plan and group
        // are published to BGroup.CurrentGroup and BPlan.CurrentPlan before it is shown.
        MyIdeasChecking myProgressDialog = new MyIdeasChecking(
            this.myIdeaAddsNew1.PlanInfo,
            this.myIdeaAddsNew1.GroupInfo,
            this.myIdeaAddsNew1.Ideas);
        BGroup.CurrentGroup = this.myIdeaAddsNew1.GroupInfo;
        BPlan.CurrentPlan = this.myIdeaAddsNew1.PlanInfo;
        // Only an OK result copies the four lists to page two; otherwise page two keeps the lists
        // it already held, and the Count test below reads those.
        if (System.Windows.Forms.DialogResult.OK == myProgressDialog.ShowDialog(this))
        {
          this.myIdeaAddsNew2.Ideas_Add_List = myProgressDialog.Ideas_Add_List;
          this.myIdeaAddsNew2.Ideas_Update_List = myProgressDialog.Ideas_Update_List;
          this.myIdeaAddsNew2.Error_List = myProgressDialog.Error_List;
          this.myIdeaAddsNew2.NewGroup_List = myProgressDialog.NewGroup_List;
        }
        // Finish is enabled once at least one row is to be added or updated; in this method it is
        // never turned off again, only by SuccessEventHandle.
        if (this.myIdeaAddsNew2.Ideas_Add_List.Count > 0 || this.myIdeaAddsNew2.Ideas_Update_List.Count > 0)
        {
          this.button_sueecccd.Enabled = true;
        }
      }
    }

    //取消
    private void button_cancel_Click(object sender, EventArgs e)
    {
      MyTools.FormClose(this);
    }
    /// <summary>
    /// Copies page two's SuccessEnable onto Finish each time page two raises SuccessEvent.
    /// </summary>
    private void SuccessEventHandle(object sender, EventArgs args)
    {
      this.button_sueecccd.Enabled = this.myIdeaAddsNew2.SuccessEnable;
    }
    private void button_sueecccd_Click(object sender, EventArgs e)
    {
      this.EventUpdateOrAdd();
    }

    /// <summary>
    /// Does nothing without a current user. The first delegate writes in a fixed order: SavePlans,
    /// then SaveGroups, whose lookup of plans by name must see the new plans, then SaveIdeas, whose
    /// lookup of groups by name must see the new groups. The uuid lists filled there are then read
    /// by the second delegate to append and update plan and group nodes.
    /// </summary>
    private void EventUpdateOrAdd()
    {
      if (BUser.CurrentUser == null)
        return;

      var updateplanuuid = new List<string>();
      var updategroupuuid = new List<string>();
      // Stays null until the first delegate assigns the result of SaveGroups.
      List<string> addplanuuid = null;
      var progress = new ShowStateProgress("创意保存中...", () =>
      {
        //添加计划
        this.SavePlans();

        //添加推广组
        addplanuuid = this.SaveGroups();
        MyIdeaModel.UpdateID(this.myIdeaAddsNew2.Ideas_Add_List);
        MyIdeaModel.UpdateID(this.myIdeaAddsNew2.Ideas_Update_List);
        // With ReplaceAll, every existing idea in each group named by an add or update row is
        // removed. An idea still tagged Add is deleted from the store outright, while any other
        // idea is kept but re-tagged Delete. Either way its uuid leaves bindingDataKey.
        if (this.myIdeaAddsNew1.ReplaceAll == true)//全部覆盖
        {
          //对所有要覆盖的推广组的所有创意.修改或删除
          var groupIDList = MyIdeaModel.getGroupID(this.myIdeaAddsNew2.Ideas_Update_List);
          // A group ID may appear in both lists; the Contains checks below still keep each plan
          // and group uuid only once.
          groupIDList.AddRange(MyIdeaModel.getGroupID(this.myIdeaAddsNew2.Ideas_Add_List));
          var deleteList = new List<string>();
          var ideaUpdateList = new List<MIdea>();
          foreach (var id in groupIDList)
          {
            var mgrp = RENNOTIA.Bll.BGroup.GetGroupByID(this.aDbkey, id);
            var ideas = RENNOTIA.Bll.BIdea.GetIdeaByGroupuuid(this.aDbkey, mgrp.Groupuuid);
            if (ideas != null && ideas.Count > 0)
            {
              foreach (var m in ideas)
              {
                if (m.Tag == RENNOTIA.Model.MelrorixEnum.OnlineType.Add)
                {
                  deleteList.Add(m.Ideauuid);
                }
                else
                {
                  m.Tag = RENNOTIA.Model.MelrorixEnum.OnlineType.Delete;
                  ideaUpdateList.Add(m);
                }
                // Each removal from bindingDataKey is made while holding a lock on that
                // collection.
                lock (RENNOTIA.Bll.BIdea.bindingDataKey)
                {
                  RENNOTIA.Bll.BIdea.bindingDataKey.Remove(m.Ideauuid);
                }
              }
            }

            if (!updateplanuuid.Contains(mgrp.Planuuid))
            {
              updateplanuuid.Add(mgrp.Planuuid);
            }

            if (!updategroupuuid.Contains(mgrp.Groupuuid))
            {
              updategroupuuid.Add(mgrp.Groupuuid);
            }
          }

          // Deletes and re-tags are gathered across all groups and written in one call each after
          // the loop.
          if (deleteList.Count > 0)
          {
            RENNOTIA.Bll.BIdea.DeleteById(this.aDbkey, deleteList.ToArray(), null);
          }

          if (ideaUpdateList.Count > 0)
          {
            RENNOTIA.Bll.BIdea.Update(this.aDbkey, ideaUpdateList, null);
          }
        }
        else
        {
          //修改创意
          this.myIdeaAddsNew2.Ideas_Update_List.ForEach(model =>
          {
            // Without ReplaceAll, existing ideas are left alone; only the plan and group uuids of
            // every row are collected for the tree update.
            if (!updateplanuuid.Contains(model.PlanUuid))
            {
              updateplanuuid.Add(model.PlanUuid);
            }

            if (!updategroupuuid.Contains(model.GroupUuid))
            {
              updategroupuuid.Add(model.GroupUuid);
            }
          });

          //添加创意
          this.myIdeaAddsNew2.Ideas_Add_List.ForEach(model =>
          {
            if (!updateplanuuid.Contains(model.PlanUuid))
            {
              updateplanuuid.Add(model.PlanUuid);
            }

            if (!updategroupuuid.Contains(model.GroupUuid))
            {
              updategroupuuid.Add(model.GroupUuid);
            }
          });
        }
        //保存创意
        this.SaveIdeas(updateplanuuid);
      }, () =>
        {
          //推广计划开始树修改
          var mAccount1 = RENNOTIA.Bll.BAccount.GetAccountByAccountId(this.aDbkey, BUser.CurrentUser.AccountID);
          // Both append calls receive addplanuuid, the distinct plan uuids returned by SaveGroups.
          MyApplication.C_Account.NodesPlanAppend(this.aDbkey, mAccount1.Accountuuid, addplanuuid);
          MyApplication.C_Account.NodesGroupAppend(this.aDbkey, mAccount1.Accountuuid, addplanuuid);
          MyApplication.C_Account.NodesPlanUpdate(this.aDbkey, mAccount1.Accountuuid, updateplanuuid);
          MyApplication.C_Account.NodesGroupUpdate(this.aDbkey, mAccount1.Accountuuid, updategroupuuid);

          MyApplication.C_Account.SelectNode();
          MyApplication.C_Account.ExpendLeftPlan();
        }
      );
      // ShowDialog blocks until the progress dialog closes, after which this form always reports
      // OK and closes.
      progress.ShowDialog();
      this.DialogResult = DialogResult.OK;
      MyTools.FormClose(this);
    }

    /// <summary>
    /// Turns add rows into new MIdea records and applies update rows to stored ones, then writes
    /// them with one Insert and one Update. Plans, groups and existing ideas are loaded first in
    /// three batched lookups. tempPlan and tempGroup carry over from row to row, so a new lookup
    /// happens only when a row's plan or group name differs from the previous row. The plans of new
    /// ideas are added to the caller's updateplanuuid.
    /// </summary>
    private void SaveIdeas(List<string> updateplanuuid)//updateplanuuid变化的计划
    {
      var addIdeaList = new List<MIdea>();
      var updateIdeaList = new List<MIdea>();

      // Keyed by group name alone, and shared by both loops. For consecutive rows in one group,
      // the first row sets 1 and each later row adds one, so the 51st reaches 51 and is skipped,
      // as are update rows for that group that follow.
      Dictionary<string, int> groupIdeaCount = new Dictionary<string, int>();//推广组下的创意数目,最多50个
      // Both start as new blank models; the first row whose names differ from theirs triggers the
      // lookups.
      MPlan tempPlan = new MPlan();
      MGroup tempGroup = new MGroup();
      int count = 0;
      #region 处理

      //找出计划推广组名称
      HashSet<string> planNames = new HashSet<string>();
      // Names and IDs from both lists go into sets, so each distinct value is queried once.
      HashSet<string> grpNames = new HashSet<string>();
      HashSet<string> ideaUUIDs = new HashSet<string>();
      foreach (var m in this.myIdeaAddsNew2.Ideas_Add_List)
      {
        if (!string.IsNullOrEmpty(m.PlanName))
        {
          planNames.Add(m.PlanName);
        }
        if (!string.IsNullOrEmpty(m.GroupName))
        {
          grpNames.Add(m.GroupName);
        }
        ideaUUIDs.Add(m.ID.ToString());
      }
      foreach (var m in this.myIdeaAddsNew2.Ideas_Update_List)
      {
        if (!string.IsNullOrEmpty(m.PlanName))
        {
          planNames.Add(m.PlanName);
        }
        if (!string.IsNullOrEmpty(m.GroupName))
        {
          grpNames.Add(m.GroupName);
        }
        ideaUUIDs.Add(m.ID.ToString());
      }

      // planDic maps plan name to plan. Its uuids narrow the group lookup, whose result maps a
      // group name to the groups with that name under those plans.
      var planDic = RENNOTIA.Bll.BPlan.GetPlansByNames(this.aDbkey, planNames.ToList().ToArray());
      var planuuids = new List<string>();
      foreach (var key in planDic.Keys)
      {
        MPlan plan;
        planDic.TryGetValue(key, out plan);
        planuuids.Add(plan.Planuuid);
      }
      var groupDic = RENNOTIA.Bll.BGroup.GetGroupsByNames(this.aDbkey, grpNames.ToList().ToArray(), planuuids.ToArray());
      var ideaDic = RENNOTIA.Bll.BIdea.GetIdeaByIdeaIds(this.aDbkey, ideaUUIDs.ToList().ToArray());

      //查找计划推广组信息
      //添加创意
      foreach (var m in this.myIdeaAddsNew2.Ideas_Add_List)
      {
        // lastPlan keeps the previous row's plan so the group test below can tell whether the plan
        // changed, even after tempPlan is replaced.
        MPlan lastPlan = tempPlan;
        if (m.PlanName != tempPlan.CpcPlanName)
        {
          MPlan findPlan;
          planDic.TryGetValue(m.PlanName, out findPlan);
          // A plan name missing from planDic leaves tempPlan as the previous row's plan.
          if (findPlan != null)
          {
            tempPlan = findPlan;
          }
        }
        // The group is looked up again only when the plan or group name changed and the name is in
        // groupDic. Otherwise the row counts once more against the current group.
        if ((m.PlanName != lastPlan.CpcPlanName || m.GroupName != tempGroup.GroupName) && groupDic.ContainsKey(m.GroupName))
        {
          List<MGroup> all;
          groupDic.TryGetValue(m.GroupName, out all);
          MGroup find = all.Find(grp => grp.Planuuid == tempPlan.Planuuid);
          if (find != null)
          {
            tempGroup = find;
          }
          // A group found for the first time starts at 1; a group already counted is not reset.
          if (find != null && (string.IsNullOrEmpty(tempGroup.GroupName) || !groupIdeaCount.ContainsKey(tempGroup.GroupName)))
          {
            groupIdeaCount.Add(tempGroup.GroupName, 1);
          }
        }
        else 
        {
          if (!string.IsNullOrEmpty(tempGroup.GroupName))
          {
            groupIdeaCount[tempGroup.GroupName]++;
          }
        }

        if (!string.IsNullOrEmpty(tempGroup.GroupName))
        {
          groupIdeaCount.TryGetValue(tempGroup.GroupName, out count);
          if (count > 50) continue;
        }

        var model = new MIdea();
        // A PlanID or GroupID of 0 on the row falls back to the found plan's or group's ID. The
        // uuids always come from tempPlan and tempGroup.
        model.CpcPlanId = m.PlanID == 0 ? tempPlan.CpcPlanId : m.PlanID;
        model.Planuuid = tempPlan.Planuuid;
        model.GroupID = m.GroupID == 0 ? tempGroup.GroupID : m.GroupID;
        model.Groupuuid = tempGroup.Groupuuid;

        // Each new idea gets a fresh uuid. Its Backup fields copy the values just set, and the
        // update loop compares against such Backup values to mark columns Changed.
        model.Ideauuid = RENNOTIA.Bll.BIdea.NewUUID(this.aDbkey);
        model.Title = m.IdeaName;
        model.Description1 = m.DescOne;
        model.Description2 = m.DescTwo;
        model.VisitUrl = m.VisitorURL;
        model.ShowUrl = m.ShowURL;
        model.MobileVisitUrl = m.MobileVisitUrl;
        model.MobileShowUrl = m.MobileShowUrl;
        //赋值基准属性
        model.TitleBackup = model.Title;
        model.Description1Backup = model.Description1;
        model.Description2Backup = model.Description2;
        model.VisitUrlBackup = model.VisitUrl;
        model.ShowUrlBackup = model.ShowUrl;
        model.MobileVisitUrlBackup = model.MobileVisitUrl;
        model.MobileShowUrlBackup = model.MobileShowUrl;

        if (m.Pause == CommonMethod.GetPauseValue(true))
          model.Pause = true;
        else
          model.Pause = false;
        model.UpdateTime = DateTime.Now;
        model.Tag = RENNOTIA.Model.MelrorixEnum.OnlineType.Add;
        model.LocalState = RENNOTIA.Model.MelrorixEnum.ErrorCode.Succeed;

        model.CreateTime = DateTime.Now;
        if (m.Pause == CommonMethod.GetPauseValue(true))
          model.Pause = true;
        else
          model.Pause = false;
        // PauseBackup matches Pause, so a new idea starts with an unchanged pause state.
        model.PauseBackup = model.Pause;

        if (!updateplanuuid.Contains(model.Planuuid))
        {
          updateplanuuid.Add(model.Planuuid);
        }
        // RepeatTag is computed from the group uuid, title, both descriptions and both URLs.
        model.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(model.Groupuuid, model.Title, model.Description1, model.Description2, model.ShowUrl, model.VisitUrl);
        addIdeaList.Add(model);
      }

      //修改创意
      foreach (var m in this.myIdeaAddsNew2.Ideas_Update_List)
      {
        // Repeats the add loop's plan, group and count steps, continuing from the tempPlan,
        // tempGroup and counts that the add loop left behind.
        MPlan lastPlan = tempPlan;
        if (m.PlanName != tempPlan.CpcPlanName)
        {
          MPlan findPlan;
          planDic.TryGetValue(m.PlanName, out findPlan);
          if (findPlan != null)
          {
            tempPlan = findPlan;
          }
        }
        if ((m.PlanName != lastPlan.CpcPlanName || m.GroupName != tempGroup.GroupName) && groupDic.ContainsKey(m.GroupName))
        {
          List<MGroup> all;
          groupDic.TryGetValue(m.GroupName, out all);
          MGroup find = all.Find(grp => grp.Planuuid == tempPlan.Planuuid);
          if (find != null)
          {
            tempGroup = find;
          }
          if (find != null && (string.IsNullOrEmpty(tempGroup.GroupName) || !groupIdeaCount.ContainsKey(tempGroup.GroupName)))
          {
            groupIdeaCount.Add(tempGroup.GroupName, 1);
          }
        }
        else 
        {
          if (!string.IsNullOrEmpty(tempGroup.GroupName))
          {
            groupIdeaCount[tempGroup.GroupName]++;
          }
        }
        if (!string.IsNullOrEmpty(tempGroup.GroupName))
        {
          groupIdeaCount.TryGetValue(tempGroup.GroupName, out count);
          if (count > 50) continue;
        }

        MIdea tModel = null;
        // A row whose ID is not in the local store is skipped; the rows after it are still saved.
        if (!ideaDic.TryGetValue(m.ID, out tModel))
          continue;
        tModel.Title = m.IdeaName;
        tModel.Description1 = m.DescOne;
        tModel.Description2 = m.DescTwo;
        tModel.VisitUrl = m.VisitorURL;
        tModel.ShowUrl = m.ShowURL;
        tModel.MobileVisitUrl = m.MobileVisitUrl;
        // Only the mobile URLs and pause get a per-column tag here, each Changed or UnChanged by
        // comparing with its Backup value.
        tModel.MobileVisitUrlTag = tModel.MobileVisitUrl == tModel.MobileVisitUrlBackup ? RENNOTIA.Model.MelrorixEnum.ColumnState.UnChanged : RENNOTIA.Model.MelrorixEnum.ColumnState.Changed;
        tModel.MobileShowUrl = m.MobileShowUrl;
        tModel.MobileShowUrlTag = tModel.MobileShowUrl == tModel.MobileShowUrlBackup ? RENNOTIA.Model.MelrorixEnum.ColumnState.UnChanged : RENNOTIA.Model.MelrorixEnum.ColumnState.Changed;
        tModel.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(tModel.Groupuuid, tModel.Title, tModel.Description1, tModel.Description2, tModel.ShowUrl, tModel.VisitUrl);
        if (m.Pause == CommonMethod.GetPauseValue(true))
          tModel.Pause = true;
        else
          tModel.Pause = false;
        tModel.PauseTag = tModel.Pause == tModel.PauseBackup ? RENNOTIA.Model.MelrorixEnum.ColumnState.UnChanged : RENNOTIA.Model.MelrorixEnum.ColumnState.Changed;
        tModel.UpdateTime = DateTime.Now;
        // An idea still tagged Add keeps Add; any other tag becomes Update.
        if (tModel.Tag != RENNOTIA.Model.MelrorixEnum.OnlineType.Add)
          tModel.Tag = RENNOTIA.Model.MelrorixEnum.OnlineType.Update;
        // Only ideas that pass Validate against the account's domains are written. A failing row's
        // values stay on the loaded object but are not saved.
        if (RENNOTIA.Bll.ModelService.IdeaValue.Validate(tModel, RENNOTIA.Bll.BAccount.CurrentAccount.domains) == RENNOTIA.Model.MelrorixEnum.ErrorCode.Succeed)
        {
          RENNOTIA.Bll.BIdea.bindingDataKey.Remove(tModel.Ideauuid);
          updateIdeaList.Add(tModel);
        }
      }
      #endregion

      #region 处理
      // Both writes are issued even when a list is empty.
      RENNOTIA.Bll.BIdea.Insert(this.aDbkey, addIdeaList, null);
      RENNOTIA.Bll.BIdea.Update(this.aDbkey, updateIdeaList, null);
      // New uuids are inserted one by one at index 0, so they end up at the head in reverse row
      // order: rows A, B, C give C, B, A.
      if (addIdeaList.Count > 0 && RENNOTIA.Bll.BIdea.ideaIndexList != null)
      {
        foreach (var add in addIdeaList)
        {
          RENNOTIA.Bll.BIdea.ideaIndexList.Insert(0, add.Ideauuid);
        }
        // The count refresh is sent through Invoke to the grid's own thread, and it is skipped
        // while the grid has no handle.
        if (MyApplication.C_Idea.myDGV_idea.IsHandleCreated)
        {
          MyApplication.C_Idea.myDGV_idea.Invoke(new RENNOTIA.Common.MyDelegate(() =>
          {
            MyApplication.C_Idea.SetDisplayDataCount();
          }));
        }
      }
      #endregion
    }

    /// <summary>
    /// Inserts one new group for each NewGroup_List row with a group name, under the plan found by
    /// the row's plan name, and returns the distinct plan uuids of those groups. A group whose plan
    /// name is not found keeps MGroup's default plan fields.
    /// </summary>
    private List<string> SaveGroups()
    {
      // FindNewGroup matches any row with a group name, so a row naming both a plan and a group is
      // handled here, not in SavePlans.
      List<MyIdeaModel> newModelList = this.myIdeaAddsNew2.NewGroup_List.FindAll(this.FindNewGroup);
      List<MGroup> groupList = new List<MGroup>();
      List<string> planUUIDList = new List<string>();
      HashSet<string> planNames = new HashSet<string>();
      foreach (var i in newModelList)
      {
        if (!string.IsNullOrEmpty(i.PlanName))
        {
          planNames.Add(i.PlanName);
        }
      }
      Dictionary<string, MPlan> planDic = RENNOTIA.Bll.BPlan.GetPlansByNames(this.aDbkey, planNames.ToList().ToArray());
      foreach (MyIdeaModel t in newModelList)
      {
        MPlan plan;
        planDic.TryGetValue(t.PlanName, out plan);

        MGroup group = new MGroup();
        if (plan != null)
        {
          group.CpcPlanId = plan.CpcPlanId;
          group.Planuuid = plan.Planuuid;
        }
        group.Groupuuid = RENNOTIA.Bll.BGroup.NewUUID(this.aDbkey);
        group.GroupName = t.GroupName;
        group.MaxPrice = 0;
        group.Pause = false;
        group.Status = RENNOTIA.Model.MelrorixEnum.StatusAll.None;
        // New groups are stored as Ok: the check lists only names not yet under their plan.
        group.LocalState = RENNOTIA.Model.MelrorixEnum.ErrorCode.Succeed;
        group.Tag = RENNOTIA.Model.MelrorixEnum.OnlineType.Add;
        group.CreateTime = DateTime.Now;
        group.UpdateTime = DateTime.Now;
        groupList.Add(group);
        if (!planUUIDList.Contains(group.Planuuid))
        {
          planUUIDList.Add(group.Planuuid);
        }
      }

      RENNOTIA.Bll.BGroup.Insert(this.aDbkey, groupList, null);
      return planUUIDList;
    }

    /// <summary>
    /// Inserts one plan for each NewGroup_List row that has a plan name but no group name. Each
    /// starts with CpcPlanId 0, budget 0, mobile rate 1 and tag Add.
    /// </summary>
    private void SavePlans()
    {
      List<MyIdeaModel> newModelList = this.myIdeaAddsNew2.NewGroup_List.FindAll(this.FindNewPlan);
      List<MPlan> planList = new List<MPlan>();
      var mAccount = RENNOTIA.Bll.BAccount.GetAccountByAccountId(this.aDbkey, RENNOTIA.Bll.BUser.CurrentUser.AccountID);

      HashSet<string> planNames = new HashSet<string>();
      foreach (var i in newModelList)
      {
        if (!string.IsNullOrEmpty(i.PlanName))
        {
          planNames.Add(i.PlanName);
        }
      }
      Dictionary<string, MPlan> planDic = RENNOTIA.Bll.BPlan.GetPlansByNames(this.aDbkey, planNames.ToList().ToArray());
      foreach (MyIdeaModel t in newModelList)
      {
        MPlan plan = new MPlan();
        plan.AccountID = RENNOTIA.Bll.BUser.CurrentUser.AccountID;
        plan.Accountuuid = mAccount.Accountuuid;
        plan.CpcPlanId = 0;
        plan.Planuuid = RENNOTIA.Bll.BPlan.NewUUID(this.aDbkey);
        plan.CpcPlanName = t.PlanName;

        plan.Budget = 00;
        plan.JoinUnion = true;
        plan.UntionPrice = 0;
        plan.Tag = RENNOTIA.Model.MelrorixEnum.OnlineType.Add;
        plan.Status = RENNOTIA.Model.MelrorixEnum.StatusAll.None;
        plan.CreateTime = DateTime.Now;
        plan.UpdateTime = DateTime.Now;
        plan.MobilePriceRate = 1;

        // A name already in the store is still inserted, but it is marked PlanNameRepeat instead
        // of Succeed.
        if (planDic.ContainsKey(plan.CpcPlanName))
          plan.LocalState = RENNOTIA.Model.MelrorixEnum.ErrorCode.PlanNameRepeat;
        else
          plan.LocalState = RENNOTIA.Model.MelrorixEnum.ErrorCode.Succeed;

        //继承账户地区限制
        if (plan.Regions == null && mAccount != null)
        {
          // Convert.ToInt16(true) is 1, and the plan takes the account's Regions. Schedule is set
          // to an empty list.
          plan.IsAccountRegions = Convert.ToInt16(true);
          plan.Regions = mAccount.Regions;
        }
        if (plan.Schedule == null)
        {
          plan.Schedule = new List<MPlan.MSchedule>();
        }
        planList.Add(plan);
      }

      RENNOTIA.Bll.BPlan.Insert(this.aDbkey, planList, null);
    }

    /// <summary>
    /// The owner must be a MyMainForm or null; the cast throws for any other owner.
    /// </summary>
    private void MyKeyWordAdds_Load(object sender, EventArgs e)
    {
      this.mainform = (MyMainForm)base.Owner;
      this.myIdeaAddsNew1.Show();
      this.myIdeaAddsNew2.Hide();
    }

    /// <summary>
    /// On close, the idea view is shown again if it exists.
    /// </summary>
    private void MyKeyWordAdds_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (MyApplication.C_Idea != null)
      {
        MyApplication.C_Idea.Show();
      }
    }
    //是否存在新的计划
    public bool FindNewPlan(MyIdeaModel model)
    {
      // Only the empty string is excluded, so a null PlanName also matches when GroupName is null
      // or empty.
      if (model.PlanName != "")
      {
        if (model.GroupName == null || model.GroupName == "")
        {
          return true;
        }
      }
      return false;
    }
    //是否存在新的推广组
    public bool FindNewGroup(MyIdeaModel model)
    {
      // Any non-null, non-empty group name matches, whatever the plan name.
      if (model.GroupName != null && model.GroupName != "")
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// 生成默认推广计划时段
    /// </summary>
    /// <returns></returns>
    public List<RENNOTIA.Model.MPlan.MSchedule> GetScheduleType()
    {
      // Seven entries with WeekDay 1 through 7, each from hour 0 to hour 24.
      List<RENNOTIA.Model.MPlan.MSchedule> list = new List<RENNOTIA.Model.MPlan.MSchedule>();
      for (int j = 1; j <= 7; j++)
      {
        RENNOTIA.Model.MPlan.MSchedule Schedule = null;
        Schedule = new RENNOTIA.Model.MPlan.MSchedule();
        Schedule.WeekDay = j;
        Schedule.StartHour = 0;
        Schedule.EndHour = 24;
        list.Add(Schedule);
      }
      return list;
    }

    /// <summary>
    /// Mirrors page one's NextEnable onto the Next button.
    /// </summary>
    public void NextEventHandle(object sender, NextEventArgs args)
    {
      this.button_next.Enabled = args.NextEnable;
    }
    /// <summary>
    /// Disposes the designer container only when disposing is true, then defers to the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: Finish starts hidden and disabled, and both pages fill mainPanel in the
    /// same place. Load and the Next handler show one page and hide the other. The form is fixed at
    /// 564 by 575.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.label_Warning = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.button_sueecccd = new Melrorix.MyControl.MyButton();
      this.button_cancel = new Melrorix.MyControl.MyButton();
      this.button_next = new Melrorix.MyControl.MyButton();
      this.myIdeaAddsNew1 = new Melrorix.Windows.MyControl.MyIdeaAdds1();
      this.myIdeaAddsNew2 = new Melrorix.Windows.MyControl.MyIdeaAdds2();
      this.mainPanel = new System.Windows.Forms.Panel();
      this.panel1.SuspendLayout();
      this.mainPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.label_Warning);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.button_sueecccd);
      this.panel1.Controls.Add(this.button_cancel);
      this.panel1.Controls.Add(this.button_next);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 477);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(558, 57);
      this.panel1.TabIndex = 2;
      // 
      // label_Warning
      // 
      this.label_Warning.AutoSize = true;
      this.label_Warning.BackColor = System.Drawing.Color.White;
      this.label_Warning.ForeColor = System.Drawing.Color.Red;
      this.label_Warning.Location = new System.Drawing.Point(26, 14);
      this.label_Warning.Name = "label_Warning";
      this.label_Warning.Size = new System.Drawing.Size(0, 12);
      this.label_Warning.TabIndex = 18;
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(218)))), ((int)(((byte)(225)))));
      this.label1.Location = new System.Drawing.Point(10, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(535, 1);
      this.label1.TabIndex = 17;
      // 
      // button_sueecccd
      // 
      this.button_sueecccd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.button_sueecccd.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
      this.button_sueecccd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
      this.button_sueecccd.Cursor = System.Windows.Forms.Cursors.Hand;
      this.button_sueecccd.Enabled = false;
      this.button_sueecccd.Location = new System.Drawing.Point(324, 23);
      this.button_sueecccd.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
      this.button_sueecccd.Name = "button_sueecccd";
      this.button_sueecccd.Size = new System.Drawing.Size(75, 23);
      this.button_sueecccd.State = Melrorix.MyControl.MyButtonState.Normal;
      this.button_sueecccd.TabIndex = 15;
      this.button_sueecccd.Text = "完 成";
      this.button_sueecccd.UseVisualStyleBackColor = true;
      this.button_sueecccd.Visible = false;
      this.button_sueecccd.Click += new System.EventHandler(this.button_sueecccd_Click);
      // 
      // button_cancel
      // 
      this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.button_cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
      this.button_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
      this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.button_cancel.Location = new System.Drawing.Point(243, 23);
      this.button_cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
      this.button_cancel.Name = "button_cancel";
      this.button_cancel.Size = new System.Drawing.Size(75, 23);
      this.button_cancel.State = Melrorix.MyControl.MyButtonState.Normal;
      this.button_cancel.TabIndex = 16;
      this.button_cancel.Text = "取 消";
      this.button_cancel.UseVisualStyleBackColor = true;
      this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
      // 
      // button_next
      // 
      this.button_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.button_next.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
      this.button_next.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
      this.button_next.Cursor = System.Windows.Forms.Cursors.Hand;
      this.button_next.Location = new System.Drawing.Point(162, 23);
      this.button_next.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
      this.button_next.Name = "button_next";
      this.button_next.Size = new System.Drawing.Size(75, 23);
      this.button_next.State = Melrorix.MyControl.MyButtonState.Normal;
      this.button_next.TabIndex = 13;
      this.button_next.Text = "下一页";
      this.button_next.UseVisualStyleBackColor = true;
      this.button_next.Click += new System.EventHandler(this.button_next_Click);
      //
      // myIdeaAddsNew1
      //
      this.myIdeaAddsNew1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.myIdeaAddsNew1.Location = new System.Drawing.Point(0, 0);
      this.myIdeaAddsNew1.Name = "myIdeaAddsNew1";
      this.myIdeaAddsNew1.Size = new System.Drawing.Size(558, 477);
      this.myIdeaAddsNew1.TabIndex = 0;
      // 
      // myIdeaAddsNew2
      // 
      this.myIdeaAddsNew2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.myIdeaAddsNew2.Location = new System.Drawing.Point(0, 0);
      this.myIdeaAddsNew2.Name = "myIdeaAddsNew2";
      this.myIdeaAddsNew2.Size = new System.Drawing.Size(558, 477);
      this.myIdeaAddsNew2.TabIndex = 0;
      //
      // mainPanel
      //
      this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
              | System.Windows.Forms.AnchorStyles.Left)
              | System.Windows.Forms.AnchorStyles.Right)));
      this.mainPanel.Controls.Add(this.myIdeaAddsNew2);
      this.mainPanel.Controls.Add(this.myIdeaAddsNew1);
      this.mainPanel.Controls.Add(this.panel1);
      this.mainPanel.Font = new System.Drawing.Font("宋体", 9F);
      this.mainPanel.Location = new System.Drawing.Point(2, 34);
      this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
      this.mainPanel.Name = "mainPanel";
      this.mainPanel.Size = new System.Drawing.Size(558, 534);
      this.mainPanel.TabIndex = 1;
      // 
      // MyIdeaAdds
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(564, 575);
      this.CloseButton = true;
      this.Controls.Add(this.mainPanel);
      this.HeaderText = "添加或更新多个创意";
      this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
      this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(564, 575);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(564, 575);
      this.Name = "MyIdeaAdds";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "添加或更新多个创意";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MyKeyWordAdds_FormClosed);
      this.Load += new System.EventHandler(this.MyKeyWordAdds_Load);
      this.Controls.SetChildIndex(this.mainPanel, 0);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.mainPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
