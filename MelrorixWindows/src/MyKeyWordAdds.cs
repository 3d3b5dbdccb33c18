/*
 * Runs a two-page dialog for adding or updating many keywords at once. The first panel collects
 * the target plan, group and keyword text. Next validates that input and opens a checking dialog,
 * whose add, update, error and new-group lists are handed to the second panel. Finish runs the
 * save in a fixed order inside a progress dialog: new plans, then new groups, an ID refresh on the
 * models, optional clearing of existing keywords, then keyword inserts and updates. Each later
 * step finds its parents by name in the database, and every save uses the database key built in
 * the Load handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

using Melrorix.MyControl;
using Melrorix.Language;
using RENNOTIA.Model;
using static RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.Bll;
using Melrorix.Windows.MyClass;

namespace Melrorix.Windows
{
    public partial class MyKeyWordAdds : MyDialogForm
    {
        #region 变量
        /// <summary>
        /// false while the first panel is shown; button_next_Click reads it to decide whether a
        /// click moves forward or back, then flips it.
        /// </summary>
        bool iUpOrDown = false;
        /// <summary>
        /// Set in the Load handler by casting Owner, so the cast throws there if the owner is not a
        /// MyMainForm.
        /// </summary>
        private MyMainForm mainform;
        /// <summary>
        /// Built in the Load handler from the current account ID and passed to every database call
        /// in the save methods, so saving relies on Load having run first.
        /// </summary>
        private DBKey aDbkey;
        #endregion


        #region new函数
        public MyKeyWordAdds()
        {
            InitializeComponent();

            // The first panel raises NextEvent to say whether its input allows moving on, and
            // NextEventHandle copies that flag onto the Next button.
            myKeyWordAdds1.NextEvent += new Melrorix.Windows.MyControl.DeleNextEvent(NextEventHandle);// 注册事件

            // Next stays disabled until the first panel reports usable input. The two buttons move
            // from their designer positions because Finish is hidden on the first page.
            button_next.Enabled = false;
            button_next.Location = new System.Drawing.Point(200, 16);
            button_cancel.Location = new System.Drawing.Point(282, 16);
        }
        #endregion


        /// <summary>
        /// Replaces the header and button captions with localized strings; it is called from Load,
        /// so the designer captions only show before the form loads.
        /// </summary>
        private void LanguageUpdate()
        {
            this.HeaderText = AppLanguage.MyMain_Menu_AddOrUpdate_Keyworld;
            button_next.Text = AppLanguage.Btn_Down;
            button_cancel.Text = AppLanguage.Btn_Cancel;
            button_sueecccd.Text = AppLanguage.Btn_Finish;
        }


        /// <summary>
        /// Forward and back clicks share this handler, and the three checks below run on both, so
        /// going back also needs valid first-page input.
        /// </summary>
        private void button_next_Click(object sender, EventArgs e)
        {
            label_Warning.Text = string.Empty;
            // Only in promotion mode must both a plan and a group be chosen; otherwise null
            // PlanInfo or GroupInfo pass through to the checking dialog unchanged.
            if (myKeyWordAdds1.Promotion)
            {
                if (myKeyWordAdds1.PlanInfo == null || myKeyWordAdds1.GroupInfo == null)
                {
                    this.label_Warning.Text = "请选择推广计划或推广组！";
                    return;
                }
            }

            // More than 10000 lines is rejected with a modal warning before any other step;
            // exactly 10000 is accepted.
            if (myKeyWordAdds1.AddLineNum > 10000)
            {
                MyMessageDialog myDialog = new MyMessageDialog("提示", "输入不超过10000行", DialogType.WARNING,MessageBoxButtons.OK);
                myDialog.ShowDialog(this);
                
                return;
            }

            if (myKeyWordAdds1.KeyWords == null || myKeyWordAdds1.KeyWords.Length == 0)
            {
                this.label_Warning.Text = "您输入或导入的关键词信息为空！";
                return;
            }


            // Second page showing: go back by swapping the panels, restoring the first-page button
            // layout, and hiding Finish. Finish keeps whatever Enabled state it had.
            if (iUpOrDown)
            {
                myKeyWordAdds1.Show();
                myKeyWordAdds2.Hide();

                button_next.Location = new System.Drawing.Point(200, 16);
                button_cancel.Location = new System.Drawing.Point(282, 16);
                button_next.Text = AppLanguage.Btn_Down;
                iUpOrDown = false;

                button_sueecccd.Visible = false;
            }
            else
            {
                // First page showing: go forward by swapping the panels and laying the three
                // buttons out 82 px apart (160, 242, 324), with Finish now visible.
                myKeyWordAdds1.Hide();
                myKeyWordAdds2.Show();

                button_next.Location = new System.Drawing.Point(160, 16);
                button_cancel.Location = new System.Drawing.Point(242, 16);
                button_sueecccd.Location = new System.Drawing.Point(324, 16);
                button_next.Text = AppLanguage.Btn_Up;
                button_sueecccd.Visible = true;
                iUpOrDown = true;

                // The checking dialog receives the chosen plan, group and keyword text. Its result
                // lists are copied to the second panel only when it returns OK; on any other
                // result, the second panel keeps the lists it already had.
                MyKeyWordAddsChecking frmKeyWordAddsChecking = new MyKeyWordAddsChecking(myKeyWordAdds1.PlanInfo, myKeyWordAdds1.GroupInfo, myKeyWordAdds1.KeyWords);
                // The current group and plan are published before the checking dialog opens, and
                // only non-null selections overwrite the previous values.
                if (myKeyWordAdds1.GroupInfo != null)
                {
                    BGroup.CurrentGroup = myKeyWordAdds1.GroupInfo;
                }

                if (myKeyWordAdds1.PlanInfo != null)
                {
                    BPlan.CurrentPlan = myKeyWordAdds1.PlanInfo;
                }
                if (DialogResult.OK == frmKeyWordAddsChecking.ShowDialog(this))
                {
                    myKeyWordAdds2.Add_List = frmKeyWordAddsChecking.KeyWords_Add_List;
                    myKeyWordAdds2.Update_List = frmKeyWordAddsChecking.KeyWords_Update_List;
                    myKeyWordAdds2.Error_List = frmKeyWordAddsChecking.Error_List;
                    myKeyWordAdds2.NewGroup_List = frmKeyWordAddsChecking.NewGroup_List;
                }

                // Finish is enabled once there is at least one keyword to add or update. Nothing
                // in this class sets it back to false, so it stays enabled for the life of the
                // form.
                if (myKeyWordAdds2.Add_List.Count > 0 || myKeyWordAdds2.Update_List.Count > 0)
                {
                    button_sueecccd.Enabled = true;
                }
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Closes through MyTools.FormClose without setting DialogResult.
            MyTools.FormClose(this);
        }




        private void button_sueecccd_Click(object sender, EventArgs e)
        {
            EventAddOrUpdate();
        }



        /// <summary>
        /// Returns without saving or closing when no user is logged in. Otherwise the save delegate
        /// is passed to ShowStateProgress and shown modally. After ShowDialog returns, the result
        /// is set to OK and the form closes.
        /// </summary>
        private void EventAddOrUpdate()
        {
            MyLog.Bll.Print.Debug("step 0");

            if (BUser.CurrentUser == null)
            {
                return;
            }

            ShowStateProgress show = new ShowStateProgress("关键词保存中...", delegate()
            {
                // Plans go first and groups second, because SaveGroups and SaveKeywords look up
                // plans and groups by name and must find the ones just inserted.
                SavePlans();
                MyLog.Bll.Print.Debug("step 1");

                SaveGroups();
                MyLog.Bll.Print.Debug("step 2");

                // Runs after plans and groups are inserted and before any keyword is built from
                // these two lists.
                Melrorix.Windows.MyClass.MyKeyWordModel.UpdateID(myKeyWordAdds2.Add_List);
                Melrorix.Windows.MyClass.MyKeyWordModel.UpdateID(myKeyWordAdds2.Update_List);

                MyLog.Bll.Print.Debug("step 3");
                

                // These lists are shared by ClearCurrentKeywords and SaveKeywords. When ReplaceAll
                // is set, clearing fills them first, and SaveKeywords then appends only uuids that
                // are not already present.
                List<string> aUpdatePlanIDs = new List<string>();
                List<string> aUpdateGroupIDs = new List<string>();
                List<MGroup> updateGroups = new List<MGroup>();

                // 删除原有关键词
                if (myKeyWordAdds1.ReplaceAll)
                {
                    ClearCurrentKeywords(aUpdatePlanIDs, aUpdateGroupIDs, updateGroups);
                }
                MyLog.Bll.Print.Debug("step 4");
                SaveKeywords(aUpdatePlanIDs, aUpdateGroupIDs, updateGroups);
                MyLog.Bll.Print.Debug("step 5");
                MyApplication.C_Account.SelectNode(); //搜狗API会修改，需要更新节点
                MyApplication.C_Account.ExpendLeftPlan();

                MyLog.Bll.Print.Debug("step 6");
            });

            // Blocks until the progress dialog closes, so DialogResult is set only after the save
            // delegate has been handed off and the dialog ends.
            show.ShowDialog();

            this.DialogResult = DialogResult.OK; // 设置返回值

            MyTools.FormClose(this);
        }


        /// <summary>
        /// Turns Add_List models into new keyword rows and applies Update_List models onto stored
        /// rows. It then inserts, updates and validates the rows, and refreshes the keyword grid
        /// count and the account tree. It first gathers the distinct plan names, group names and
        /// keyword uuids from both lists, so the database is queried once per kind instead of once
        /// per model.
        /// </summary>
        private void SaveKeywords(List<string> aUpdatePlanIDs, List<string> aUpdateGroupIDs, List<MGroup> updateGroups)
        {
            List<MKeyWord> newKeywords = new List<MKeyWord>();
            List<MKeyWord> updateKeywords = new List<MKeyWord>();

            MPlan tempPlan = new MPlan();
            MGroup UpdatedGroup = new MGroup();

            // The sets drop empty names and duplicates; for example, three models in plan "A"
            // produce a single lookup name "A".
            var planNames = new HashSet<string>();
            var groupNames = new HashSet<string>();
            var replacedKeywordUuids = new HashSet<string>();
            foreach (MyKeyWordModel model in myKeyWordAdds2.Add_List)
            {
                if (!string.IsNullOrEmpty(model.PlanName))
                    planNames.Add(model.PlanName);
                if (!string.IsNullOrEmpty(model.GroupName))
                    groupNames.Add(model.GroupName);
                replacedKeywordUuids.Add(model.UuID.ToString());
            }

            foreach (MyKeyWordModel model in myKeyWordAdds2.Update_List)
            {
                if (!string.IsNullOrEmpty(model.PlanName))
                    planNames.Add(model.PlanName);
                if (!string.IsNullOrEmpty(model.GroupName))
                    groupNames.Add(model.GroupName);
                replacedKeywordUuids.Add(model.UuID.ToString());
            }

            Dictionary<string, MPlan> plans =
                BPlan.GetPlansByNames(aDbkey, new List<string>(planNames).ToArray());
            var planIds = new List<string>();
            // Reading a key taken from Keys always succeeds. The collected plan uuids narrow the
            // group lookup, whose result maps one group name to a list of groups from different
            // plans.
            foreach (string key in plans.Keys)
            {
                MPlan planTemp;
                plans.TryGetValue(key, out planTemp);
                planIds.Add(planTemp.Planuuid);
            }

            Dictionary<string, List<MGroup>> groupsByName =
                BGroup.GetGroupsByNames(aDbkey, new List<string>(groupNames).ToArray(), planIds.ToArray());

            List<MKeyWord> groupKeywords =
                BKeyWord.GetKeywordByKeyworduuids(aDbkey, new List<string>(replacedKeywordUuids));

            // Only the first stored row per keyword uuid is kept, so a uuid returned twice still
            // maps to a single row.
            var keywordToReplace = new Dictionary<string, MKeyWord>();
            foreach (MKeyWord kw in groupKeywords)
            {
                if (!keywordToReplace.ContainsKey(kw.KeyWorduuid))
                {
                    keywordToReplace.Add(kw.KeyWorduuid, kw);
                }
            }

            var updateGroupUuids = new List<string>();

            // Collects the repeat tag of each new keyword, which is later passed to
            // DataValidation.
            var repeatTags = new HashSet<string>();  //重复项备用
            foreach (MyKeyWordModel model in myKeyWordAdds2.Add_List)
            {
                MKeyWord newKeyword = new MKeyWord();

                // tempPlan and UpdatedGroup act as a cache across iterations, and tempPlanPlev
                // remembers the plan before this model's lookup. When a name is not found, the
                // previous plan or group is kept; on the first iteration those are the empty
                // defaults.
                var tempPlanPlev = tempPlan;
                if (model.PlanName != tempPlan.CpcPlanName)
                {
                    MPlan plan;
                    plans.TryGetValue(model.PlanName, out plan);
                    if (plan != null)
                    {
                        tempPlan = plan;
                    }
                } 

                // The group is looked up again when the plan changed or the group name differs.
                // For example, with (P1,G1), (P1,G1), (P2,G1), the second model reuses the cached
                // group and the third looks G1 up again under P2.
                if (tempPlanPlev .CpcPlanName!= model.PlanName ||  model.GroupName != UpdatedGroup.GroupName)
                {
                    List<MGroup> groups;
                    if (groupsByName.ContainsKey(model.GroupName))
                    {
                        groupsByName.TryGetValue(model.GroupName, out groups);
                        // Among same-named groups, only the one whose plan uuid matches the
                        // resolved plan is taken.
                        MGroup group = groups.Find(grp=>grp.Planuuid==tempPlan.Planuuid);
                        if (group != null)
                        {
                            UpdatedGroup = group;
                        }
                    }
                }

                //keyword是增量信息
                newKeyword.CpcPlanId = model.PlanID != 0 ? model.PlanID : tempPlan.CpcPlanId;
                newKeyword.Planuuid = tempPlan.Planuuid;
                // A nonzero plan or group ID on the model wins; zero falls back to the ID of the
                // resolved plan or group.
                newKeyword.GroupID = model.GroupID != 0 ? model.GroupID : UpdatedGroup.GroupID;
                newKeyword.Groupuuid = UpdatedGroup.Groupuuid;
                newKeyword.Cpc = model.KeyWordName;
                newKeyword.Price = Convert.ToDouble(model.Price);
                newKeyword.IsGroupPrice = model.IsGroupPrice;
                // With group pricing, the price parsed above is replaced by the group's MaxPrice.
                // For groups created by SaveGroups, that is 0.00.
                if (model.IsGroupPrice)
                    newKeyword.Price = UpdatedGroup.MaxPrice;
                newKeyword.VisitUrl = model.VisitorURL;
                newKeyword.MobileVisitUrl = model.MobileVisitUrl;
                // Each new row gets a fresh local uuid and a CpcId of 0.
                newKeyword.KeyWorduuid = BKeyWord.NewUUID(aDbkey);
                newKeyword.CpcId = 0;
                if (model.Pause == CommonMethod.GetPauseValue(true))
                {
                    newKeyword.Pause = true;
                }
                else
                {
                    newKeyword.Pause = false;
                }
                newKeyword.UpdateTime = DateTime.Now;
                newKeyword.Tag = OnlineType.Add;
                newKeyword.LocalState = ErrorCode.Succeed;
                newKeyword.CreateTime = DateTime.Now;
                // A value equal to method 1 maps to Widely and method 2 maps to Group; any other
                // value, including one unrecognized, becomes Exacet.
                if (model.MatchType == CommonMethod.GetKeywordMatchMethodValue(1))
                {
                    newKeyword.MatchType = MatchType.Widely;
                }
                else if (model.MatchType == CommonMethod.GetKeywordMatchMethodValue(2))
                {
                    newKeyword.MatchType = MatchType.Group;
                }
                else
                {
                    newKeyword.MatchType = MatchType.Exacet;
                }
                // This second Pause test overwrites the value chosen above, so the comparison with
                // GetKeywordPauseValue(true) decides the stored flag.
                if (model.Pause == CommonMethod.GetKeywordPauseValue(true))
                {
                    newKeyword.Pause = true;
                }
                else
                {
                    newKeyword.Pause = false;
                }
                // The tag combines the group uuid with the lowercased keyword text, so "Shoes" and
                // "shoes" in the same group get equal tags.
                newKeyword.RepeatTag = RENNOTIA.Bll.ModelService.KeywordValue.GetKeywordRepeatTag(
                                                                       newKeyword.Groupuuid, newKeyword.Cpc.ToLower());


                repeatTags.Add(newKeyword.RepeatTag.ToString());
                newKeywords.Add(newKeyword);

                // updateGroupUuids is local to this call, while aUpdateGroupIDs is shared.
                // UpdatedGroup is added to updateGroups only the first time its uuid appears in
                // the shared list.
                if (!updateGroupUuids.Contains(newKeyword.Groupuuid))
                {
                    updateGroupUuids.Add(newKeyword.Groupuuid);
                }
                
                if (!aUpdatePlanIDs.Contains(newKeyword.Planuuid))
                {
                    aUpdatePlanIDs.Add(newKeyword.Planuuid);
                }
                if (!aUpdateGroupIDs.Contains(newKeyword.Groupuuid))
                {
                    aUpdateGroupIDs.Add(newKeyword.Groupuuid);
                    updateGroups.Add(UpdatedGroup);
                }
            }

            // keyword 是数据库中的信息
            foreach (MyKeyWordModel model in myKeyWordAdds2.Update_List)
            {
                MKeyWord theKeywordToU = null;
                // An update model whose uuid has no stored row is skipped without notice.
                if (!keywordToReplace.TryGetValue(model.UuID.ToString(), out theKeywordToU))
                {
                    continue;
                }
                theKeywordToU.Cpc = model.KeyWordName;
                theKeywordToU.IsGroupPrice = model.IsGroupPrice;
                // Each Tag field compares the new value with its Backup, so only fields that
                // really differ are marked Changed; a price of 1.5 against a backup of 1.5 stays
                // UnChanged.
                theKeywordToU.IsGroupPriceTag = (theKeywordToU.IsGroupPrice == theKeywordToU.IsGroupPriceBackup) ? ColumnState.UnChanged : ColumnState.Changed;
                // With group pricing the stored Price is left as it is; otherwise the model's
                // OldPrice is written.
                if (!model.IsGroupPrice)
                {
                    theKeywordToU.Price = Convert.ToDouble(model.OldPrice);
                }
                theKeywordToU.PriceTag = (theKeywordToU.Price == theKeywordToU.PriceBackup) ? ColumnState.UnChanged : ColumnState.Changed;
                theKeywordToU.VisitUrl = model.VisitorURL;
                theKeywordToU.VisitUrlTag = (model.VisitorURL == theKeywordToU.VisitUrlBackup) ? ColumnState.UnChanged : ColumnState.Changed;
                theKeywordToU.MobileVisitUrl = model.MobileVisitUrl;
                theKeywordToU.MobileVisitUrlTag = (model.MobileVisitUrl == theKeywordToU.MobileVisitUrlBackup) ? ColumnState.UnChanged : ColumnState.Changed;
                if (model.Pause == CommonMethod.GetPauseValue(true))
                {
                    theKeywordToU.Pause = true;
                }
                else
                {
                    theKeywordToU.Pause = false;
                }
                theKeywordToU.PauseTag = (theKeywordToU.Pause == theKeywordToU.PauseBackup) ? ColumnState.UnChanged : ColumnState.Changed;
                if (model.MatchType == CommonMethod.GetKeywordMatchMethodValue(1))
                {
                    theKeywordToU.MatchType = MatchType.Widely;
                }
                else if (model.MatchType == CommonMethod.GetKeywordMatchMethodValue(2))
                {
                    theKeywordToU.MatchType = MatchType.Group;
                }
                else
                {
                    theKeywordToU.MatchType = MatchType.Exacet;
                }
                theKeywordToU.MatchTypeTag = (theKeywordToU.MatchType == theKeywordToU.MatchTypeBackup) ? ColumnState.UnChanged : ColumnState.Changed;
                theKeywordToU.UpdateTime = DateTime.Now;
                // A row still tagged Add keeps that tag, so it remains a pending insert; every
                // other touched row becomes an Update.
                if (theKeywordToU.Tag != OnlineType.Add)
                {
                    theKeywordToU.Tag = OnlineType.Update;
                }

                if (!updateGroupUuids.Contains(theKeywordToU.Groupuuid))
                {
                    updateGroupUuids.Add(theKeywordToU.Groupuuid);
                }
                updateKeywords.Add(theKeywordToU);
            }


            // Inserts and updates run before validation, which then covers every touched group and
            // the repeat tags of the new keywords.
            BKeyWord.Insert(aDbkey, newKeywords, null);
            BKeyWord.Update(aDbkey, updateKeywords, null);
            BKeyWord.DataValidation(aDbkey, new List<string>(updateGroupUuids).ToArray(),
                null, new List<string>(repeatTags).ToArray(), new EValidationcolumn[1] {EValidationcolumn.none});


            // Each new uuid is inserted at index 0, so the last keyword in newKeywords ends up
            // first in the index list.
            if (newKeywords.Count > 0 && BKeyWord.keywordIndexList != null)
            {
                foreach (MKeyWord kw in newKeywords)
                {
                    BKeyWord.keywordIndexList.Insert(0, kw.KeyWorduuid);
                }
                //在表格添加新记录
                if (MyApplication.C_KeyWord.myDGV_keywords.IsHandleCreated)
                {
                    // Invoke runs the count refresh on the thread that owns the grid, and it is
                    // skipped while the grid has no handle.
                    MyApplication.C_KeyWord.myDGV_keywords.Invoke(
                        (MyDelegate) delegate() { MyApplication.C_KeyWord.SetDisplayDataCount(); });
                }
            }

            MAccount account = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
            // Only the groups touched in this call are refreshed in the account tree.
            MyApplication.C_Account.NodesGroupUpdate(aDbkey, account.Accountuuid, updateGroupUuids);
        }

        /// <summary>
        /// When ReplaceAll is set, clears the existing keywords of every group named in Update_List
        /// and Add_List. Rows tagged Add are deleted outright and dropped from bindingDataKey.
        /// Other rows are retagged Delete and updated, both in storage and in bindingDataKey. Each
        /// touched plan and group is recorded in the shared lists that SaveKeywords reads next.
        /// </summary>
        private void ClearCurrentKeywords(List<string> aUpdatePlanIDs, List<string> aUpdateGroupIDs, List<MGroup> updateGroups)
        {
            List<string> updateGroupIDs = Melrorix.Windows.MyClass.MyKeyWordModel.getGroupID(myKeyWordAdds2.Update_List);
            updateGroupIDs.AddRange(Melrorix.Windows.MyClass.MyKeyWordModel.getGroupID(myKeyWordAdds2.Add_List));

            List<MKeyWord> lstAllKeywordsInGroup = BKeyWord.GetKeywordsByGroupUuids(aDbkey, updateGroupIDs.ToArray());
            List<MGroup> lstAllGroupsInGroupIDs = BGroup.GetListByIndex(aDbkey, updateGroupIDs.ToArray());
            List<MKeyWord> UpdatekeywordList = new List<MKeyWord>();
            List<string> DelKeywordList = new List<string>();

            foreach (string Groupuuid in updateGroupIDs)
            {
                MGroup UpdatedGroup =
                    lstAllGroupsInGroupIDs.Find(x => x.Groupuuid == Groupuuid);
                List<MKeyWord> subKeywordList =
                    lstAllKeywordsInGroup.FindAll(x => x.Groupuuid == Groupuuid);
                if (subKeywordList != null && subKeywordList.Count > 0)
                {
                    foreach (MKeyWord model in subKeywordList)
                    {
                        if (model.Tag == OnlineType.Add)
                        {
                            DelKeywordList.Add(model.KeyWorduuid);
                            // bindingDataKey is a shared static dictionary, so every check and
                            // change to it is done under its own lock.
                            lock (BKeyWord.bindingDataKey)
                            {
                                if (BKeyWord.bindingDataKey.ContainsKey(model.KeyWorduuid))
                                {
                                    BKeyWord.bindingDataKey.Remove(model.KeyWorduuid);
                                }
                            }
                        }
                        else
                        {
                            model.Tag = OnlineType.Delete;
                            lock (BKeyWord.bindingDataKey)
                            {
                                if (BKeyWord.bindingDataKey.ContainsKey(model.KeyWorduuid))
                                {
                                    BKeyWord.bindingDataKey[model.KeyWorduuid][EKeyWord.Tag.ToString()] =
                                        MyTools.MyToInt32(model.Tag);
                                }
                            }
                            UpdatekeywordList.Add(model);
                        }
                    }
                }
                
                // The group's plan and the group itself are recorded once each; updateGroups grows
                // in step with aUpdateGroupIDs.
                if (!aUpdatePlanIDs.Contains(UpdatedGroup.Planuuid))
                {
                    aUpdatePlanIDs.Add(UpdatedGroup.Planuuid);
                }
                if (!aUpdateGroupIDs.Contains(UpdatedGroup.Groupuuid))
                {
                    aUpdateGroupIDs.Add(UpdatedGroup.Groupuuid);
                    updateGroups.Add(UpdatedGroup);
                }
            }
            //删除更新信息，多删少增
            if (DelKeywordList.Count > 0)
            {
                // Deletes and updates run only when their lists are non-empty.
                BKeyWord.DeleteById(aDbkey, DelKeywordList.ToArray(), null);
            }

            if (UpdatekeywordList.Count > 0)
            {
                BKeyWord.Update(aDbkey, UpdatekeywordList, null);
            }
        }

        /// <summary>
        /// Creates the groups named in NewGroup_List that do not yet exist under their resolved
        /// plan. It runs after SavePlans so that newly inserted plans are found by name. A model
        /// whose group already exists under the same plan is skipped. New groups start with
        /// MaxPrice 0.00, local state GroupMaxPriceError and tag Add. Afterward the plan nodes of
        /// the account tree are extended with the affected plans.
        /// </summary>
        private void SaveGroups()
        {
            List<MyKeyWordModel> addGroups =
                myKeyWordAdds2.NewGroup_List.FindAll(FindNewGroup);
            List<MGroup> newGroups = new List<MGroup>();
            List<string> aUpdatePlanIDs = new List<string>();

            var planNames = new HashSet<string>();
            var groupNames = new HashSet<string>();
            foreach (MyKeyWordModel model in addGroups)
            {
                if (!string.IsNullOrEmpty(model.PlanName))
                    planNames.Add(model.PlanName);
                if (!string.IsNullOrEmpty(model.GroupName))
                    groupNames.Add(model.GroupName);
            }

            MPlan tempPlan = new MPlan();
            Dictionary<string, MPlan> plans = BPlan.GetPlansByNames(aDbkey, new List<string>(planNames).ToArray());
            var planIds = new List<string>();
            foreach (string key in plans.Keys)
            {
                MPlan planTemp;
                plans.TryGetValue(key, out planTemp);
                planIds.Add(planTemp.Planuuid);
            }

            Dictionary<string, List<MGroup>> groupsByName =
                BGroup.GetGroupsByNames(aDbkey, new List<string>(groupNames).ToArray(), planIds.ToArray());

            foreach (MyKeyWordModel model in addGroups)
            {
                MGroup newGroup = new MGroup();

                // As in SaveKeywords, the resolved plan is cached across models. An unknown plan
                // name keeps the previous plan, and a found plan also becomes BPlan.CurrentPlan.
                if (tempPlan.CpcPlanName != model.PlanName)
                {
                    MPlan plan;
                    plans.TryGetValue(model.PlanName, out plan);
                    if (plan != null)
                    {
                        tempPlan = plan;
                        BPlan.CurrentPlan = plan;
                    }
                }
                if (groupsByName.ContainsKey(model.GroupName))
                {
                    List<MGroup> groups;
                    groupsByName.TryGetValue(model.GroupName, out groups);
                    MGroup group = groups.Find(grp=>grp.Planuuid==tempPlan.Planuuid);
                    if (group != null)
                    {
                        continue;
                    }
                }

                newGroup.CpcPlanId = tempPlan.CpcPlanId;
                newGroup.Planuuid = tempPlan.Planuuid;
                newGroup.GroupName = model.GroupName;
                newGroup.MaxPrice = 0.00;
                newGroup.Pause = false;
                newGroup.Status = StatusAll.None;
                newGroup.LocalState = ErrorCode.GroupMaxPriceError;
                newGroup.Tag = OnlineType.Add;
                newGroup.CreateTime = DateTime.Now;
                newGroup.UpdateTime = DateTime.Now;

                newGroup.Groupuuid = BGroup.NewUUID(aDbkey);
                newGroup.RepeatTag = RENNOTIA.Bll.ModelService.GroupValue.GetGroupRepeatTag(newGroup.Planuuid, newGroup.GroupName);

                newGroups.Add(newGroup);

                if (!aUpdatePlanIDs.Contains(newGroup.Planuuid))
                {
                    aUpdatePlanIDs.Add(newGroup.Planuuid);
                }
            }
            BGroup.Insert(aDbkey, newGroups, null);
            MAccount account = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
            MyApplication.C_Account.NodesGroupAppend(aDbkey, account.Accountuuid, aUpdatePlanIDs);
        }
        /// <summary>
        /// Creates one plan for each model that names a plan but no group. Each plan gets a fresh
        /// uuid, CpcPlanId 0, zero budget, tag Add and the account's regions. Names that already
        /// exist are still inserted, but their local state is PlanNameRepeat instead of Succeed.
        /// </summary>
        private void SavePlans()
        {
            List<MyKeyWordModel> addPlans = myKeyWordAdds2.NewGroup_List.FindAll(FindNewPlan);
            List<MPlan> newPlans = new List<MPlan>();
            List<string> aUpdatePlanIDs = new List<string>();
            MAccount account = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);

            var planNames = new HashSet<string>();
            foreach (MyKeyWordModel model in addPlans)
            {
                if (!string.IsNullOrEmpty(model.PlanName))
                    planNames.Add(model.PlanName);
            }

            Dictionary<string, MPlan> plans =
                BPlan.GetPlansByNames(aDbkey, new List<string>(planNames).ToArray());
            foreach (MyKeyWordModel model in addPlans)
            {
                MPlan newPlan = new MPlan();
                newPlan.AccountID = BUser.CurrentUser.AccountID;
                newPlan.Accountuuid = account.Accountuuid;
                newPlan.Planuuid = BPlan.NewUUID(aDbkey);
                newPlan.CpcPlanId = 0;
                newPlan.CpcPlanName = model.PlanName;
                newPlan.Budget = 0.00;
                newPlan.JoinUnion = true;
                newPlan.UntionPrice = 0.00;
                newPlan.Tag = OnlineType.Add;
                newPlan.Status = StatusAll.None;
                newPlan.CreateTime = DateTime.Now;
                newPlan.UpdateTime = DateTime.Now;
                if (newPlan.Schedule == null)
                    newPlan.Schedule = new List<MPlan.MSchedule>();

                if (plans.ContainsKey(model.PlanName))
                {
                    newPlan.LocalState = ErrorCode.PlanNameRepeat;
                }
                else
                {
                    newPlan.LocalState = ErrorCode.Succeed;
                }

                if (newPlan.Regions == null && account != null)
                    newPlan.Regions = account.Regions;
                if (newPlan.Schedule == null)
                    newPlan.Schedule = GetScheduleType();

                newPlan.RepeatTag = RENNOTIA.Bll.ModelService.PlanValue.GetPlanRepeatTag(newPlan.CpcPlanName);
                aUpdatePlanIDs.Add(newPlan.Planuuid);
                newPlans.Add(newPlan);
            }
            BPlan.Insert(aDbkey, newPlans, null);
            MAccount accounttemp = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
            MyApplication.C_Account.NodesPlanUpdate(aDbkey, accounttemp.Accountuuid, aUpdatePlanIDs);
        }

        /// <summary>
        /// LanguageUpdate runs first so the captions are localized before the form shows. The
        /// database key is built from the current account here, so every later save depends on this
        /// handler.
        /// </summary>
        private void MyKeyWordAdds_Load(object sender, EventArgs e)
        {
            LanguageUpdate();
            mainform = (MyMainForm)this.Owner;
            myKeyWordAdds1.Show();
            myKeyWordAdds2.Hide();
            aDbkey = new DBKey { Type = DBType.Melrorix, Key = BAccount.CurrentAccount.AccountID.ToString() };
        }

        private void MyKeyWordAdds_FormClosed(object sender, FormClosedEventArgs e)
        {
            // When this dialog closes, the keyword view is shown again if it exists.
            if (MyApplication.C_KeyWord != null)
            {
                MyApplication.C_KeyWord.Show();
            }
        }

        #region new方法
        /// <summary>
        /// Predicate for SavePlans: a non-empty plan name with a null or empty group name. A null
        /// PlanName also passes, since only the empty string is excluded.
        /// </summary>
        public bool FindNewPlan(MyKeyWordModel model)
        {
            if (model.PlanName != "")
            {
                if (model.GroupName == null || model.GroupName == "")
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Predicate for SaveGroups: any model with a group name that is neither null nor empty,
        /// whatever its plan name.
        /// </summary>
        public bool FindNewGroup(MyKeyWordModel model)
        {
            if (model.GroupName != null && model.GroupName != "")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 得到计划推广时期值
        /// </summary>
        /// <returns></returns>
        public List<MPlan.MSchedule> GetScheduleType()
        {
            // Builds seven entries, WeekDay 1 through 7, each running from hour 0 to 24, which
            // covers the whole week.
            List<MPlan.MSchedule> temp = new List<MPlan.MSchedule>();

            for (int i = 1; i <= 7; i++)
            {
                MPlan.MSchedule schable = null;
                schable = new MPlan.MSchedule();
                schable.WeekDay = i;
                schable.StartHour = 0;
                schable.EndHour = 24;
                temp.Add(schable);
            }
            return temp;
        }
        #endregion

        /// <summary>
        /// Handler for the first panel's NextEvent; it mirrors the reported flag onto the Next
        /// button's Enabled state.
        /// </summary>
        public void NextEventHandle(object sender, Melrorix.Windows.MyClass.NextEventArgs args)
        {
            this.button_next.Enabled = args.NextEnable;
        }
    }
}
