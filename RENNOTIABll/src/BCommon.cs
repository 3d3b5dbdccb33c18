/*
 * Moves or copies advertising-account data from one database key to another, and builds SQL WHERE
 * fragments from search-condition objects. The data is plans, their groups, and each group's
 * keywords, ideas and extra ideas. PlanCut and PlanCopy insert each plan and then call GroupCut or
 * GroupCopy with the new plan values; those insert each group and call the keyword, idea and
 * extra-idea variants with the new group values. Each level therefore needs its parent row already
 * in the target. Cut variants clone items, give the clones new target uuids and insert them,
 * delete source rows tagged Add or mark the rest Delete, and drop the old uuid from a shared
 * bindingDataKey collection under a lock. The GetSqlWhere overloads join connector-prefixed
 * clauses, and ToSqlInValue formats each IN-list value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using RENNOTIA.Model;
using System.IO;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.Bll.ModelService;
using log4net;
using RENNOTIA.API.Melrorix;
using Melrorix.Language;
using CommonPaste = RENNOTIA.Model.MelrorixEnum.CommonPaste;
using ErrorCode = RENNOTIA.Model.MelrorixEnum.ErrorCode;
using OnlineType = RENNOTIA.Model.MelrorixEnum.OnlineType;
using StatusAll = RENNOTIA.Model.MelrorixEnum.StatusAll;
using DeviceType = RENNOTIA.Model.MelrorixEnum.DeviceType;
namespace RENNOTIA.Bll
{
    /// <summary>
    /// Every method here is static and the class keeps no state of its own. The only shared state
    /// it touches is the static bindingDataKey collection on BPlan, BGroup, BKeyWord, BIdea and
    /// BExtraidea, and each access to it is made under a lock on that collection.
    /// </summary>
    public class BCommon
    {
        /// <summary>
        /// 计划级剪切
        /// </summary>
        /// <param name="keyOrigin">源数据库</param>
        /// <param name="keyTarget">目标数据库</param>
        /// <param name="oldPlans">剪切数据</param>
        /// <param name="newPlans">返回重名数据</param>
        public static Dictionary<CommonPaste, MusterID> PlanCut(DBKey keyOrigin, DBKey keyTarget, List<MPlan> oldPlans, List<MPlan> newPlans)
        {
            // For each source plan, PlanCut clones it and gives the copy to the current user with
            // a new target uuid. It inserts the copy into keyTarget and then cuts the plan's
            // source groups under it. All three result keys are created up front so callers can
            // index them without checking. In this method only SourcePlanIDsUpdate is filled, with
            // the CpcPlanId of each new plan; the other two lists stay empty.
            Dictionary<CommonPaste, MusterID> enumResult = new Dictionary<CommonPaste, MusterID>();
            enumResult[CommonPaste.SourcePlanIDsDelete] = new MusterID();
            enumResult[CommonPaste.PlanIDs] = new MusterID();
            enumResult[CommonPaste.SourcePlanIDsUpdate] = new MusterID();

            // Uuids of source plans whose Tag is Add are gathered here and deleted from keyOrigin
            // in one batch after the loop; source plans with any other Tag go to pastedModelLsit
            // instead.
            List<string> planuuids = new List<string>(); //剪切计划

            List<MPlan> pastedModelLsit = new List<MPlan>();//粘贴SQL计划
            List<MPlan> cutModelLsit = new List<MPlan>();  //修改SQL计划
            MPlan newPlan;
            List<MGroup> groupoLsit, newGroupList;
            foreach (var oldPlan in oldPlans)
            {
                // The clone is taken before any change, so oldPlan keeps its source identity for
                // the name check, the group lookup and the lock removal below, while newPlan
                // receives the target identity.
                newPlan = PlanValue.Clone(oldPlan);
                // The name check reruns only when the clone's state is Succeed or the source state
                // was PlanNameRepeat, so any other error state carried over by Clone is kept. For
                // example, a target that already holds a plan of the same name yields
                // PlanNameRepeat.
                if (newPlan.LocalState == ErrorCode.Succeed || oldPlan.LocalState == ErrorCode.PlanNameRepeat)
                {
                    newPlan.LocalState = GetPlanCount(keyTarget, oldPlan, true);
                }
                // The copy is tagged Add whatever the source tag was, so in the target it is
                // always a new local row.
                newPlan.Tag = OnlineType.Add;
                // The source Tag decides how the source row is retired after the loop: Add means
                // it is deleted outright, and anything else means it is kept and updated to the
                // Delete state.
                if (oldPlan.Tag == OnlineType.Add)
                {
                    planuuids.Add(oldPlan.Planuuid);
                    cutModelLsit.Add(oldPlan);
                }
                else
                {
                    pastedModelLsit.Add(oldPlan);
                }
                // The groups are read from keyOrigin with the old plan uuid inside the loop,
                // before the batch delete or state update after the loop can touch the source
                // plan.
                groupoLsit = BGroup.GetGroupByPlanuuid(keyOrigin, oldPlan.Planuuid);

                newGroupList = new List<MGroup>();
                // The copy is always owned by BUser.CurrentUser, whatever account owned the source
                // plan.
                newPlan.Accountuuid = BUser.CurrentUser.Useruuid;
                newPlan.AccountID = BUser.CurrentUser.AccountID;
                // A new uuid is drawn from keyTarget; the CpcPlanId stays the cloned value, and
                // that value is what the result reports and what GroupCut receives as the new plan
                // id.
                newPlan.Planuuid = BPlan.NewUUID(keyTarget);
                enumResult[CommonPaste.SourcePlanIDsUpdate].Add(newPlan.CpcPlanId);
                // The plan's repeat tag is derived from its name alone.
                newPlan.RepeatTag = PlanValue.GetPlanRepeatTag(newPlan.CpcPlanName);
                // The old uuid is removed from the shared plan binding collection under a lock on
                // that collection, because the source plan is deleted or marked Delete below.
                lock (BPlan.bindingDataKey)
                {
                    BPlan.bindingDataKey.Remove(oldPlan.Planuuid.ToString());
                }
                // newPlans belongs to the caller and receives every inserted copy, in the order of
                // oldPlans.
                newPlans.Add(newPlan);
                // The insert has to come before GroupCut: the keyword, idea and extra-idea cuts
                // beneath it look the plan up by uuid in keyTarget and skip all their items when
                // it is missing.
                BPlan.Insert(keyTarget, newPlan);
                GroupCut(keyOrigin, keyTarget, groupoLsit, newGroupList, Convert.ToInt64(newPlan.CpcPlanId), newPlan.Planuuid);
                // The in-memory source object is re-tagged Delete, so the caller's oldPlans list
                // reflects the cut once this method returns.
                oldPlan.Tag = OnlineType.Delete;
            }
            // The batch delete runs only when at least one source plan was tagged Add; with an
            // empty oldPlans list nothing is deleted and the result lists stay empty.
            if (planuuids != null && planuuids.Count > 0)
            {
                BPlan.DeleteByPlanuuids(keyOrigin, planuuids.ToArray());
            }
            if (pastedModelLsit != null && pastedModelLsit.Count > 0)
            {
                // This runs when at least one source plan had a Tag other than Add, and it passes
                // the caller's oldPlans list together with the Delete state.
                BPlan.UpdateStateByIDs(keyOrigin, oldPlans, OnlineType.Delete);
            }
            return enumResult;
        }


        /// <summary>
        /// 计划级复制
        /// </summary>
        /// <param name="DbKeySource">源数据库</param>
        /// <param name="DbKeyTarget">目标数据库</param>
        /// <param name="plans">要复制的计划</param>
        /// <param name="accountId">账户ID</param>
        public static Dictionary<CommonPaste, MusterID> PlanCopy(DBKey DbKeySource, DBKey DbKeyTarget, List<MPlan> plans, long accountId)
        {

            // PlanCopy returns a single key, SourcePlanIDsUpdate, holding the CpcPlanId of each
            // inserted copy. The source plans are neither deleted nor re-tagged, so the source
            // database is left as it was.
            Dictionary<CommonPaste, MusterID> enumResult = new Dictionary<CommonPaste, MusterID>();
            enumResult[CommonPaste.SourcePlanIDsUpdate] = new MusterID();
            MPlan plan;
            List<MGroup> groupList;

            foreach (var p in plans)
            {
                // A fresh MPlan is filled from p by PlanValue.Copy, so the target values set below
                // go onto the new object and p keeps its source uuid for the group lookup.
                plan = new MPlan();
                PlanValue.Copy(p, ref plan);
                plan.AccountID = accountId;
                // The owner uuid is read directly from the account with accountId in the target
                // database, so that account must exist there.
                plan.Accountuuid = BAccount.GetAccountByAccountId(DbKeyTarget, accountId).Accountuuid;
                plan.Tag = OnlineType.Add;
                // This is the same rerun rule as in PlanCut, but here it is tested on the copy's
                // own state: only Succeed or PlanNameRepeat triggers a new name check against the
                // target.
                if (plan.LocalState == ErrorCode.Succeed || plan.LocalState == ErrorCode.PlanNameRepeat)
                {
                    plan.LocalState = GetPlanCount(DbKeyTarget, plan, false);
                }
                // Groups are fetched by the source plan's uuid from the source key, before the
                // copy is inserted.
                groupList = BGroup.GetGroupByPlanuuid(DbKeySource, p.Planuuid);
                plan.RepeatTag = PlanValue.GetPlanRepeatTag(plan.CpcPlanName);
                // The plan is inserted before GroupCopy, so the group and child copies can find
                // their parent plan in the target.
                BPlan.Insert(DbKeyTarget, plan);
                GroupCopy(DbKeySource, DbKeyTarget, groupList, Convert.ToInt64(plan.CpcPlanId), plan.Planuuid);
                enumResult[CommonPaste.SourcePlanIDsUpdate].Add(plan.CpcPlanId);
            }
            return enumResult;
        }
        /// <summary>
        /// 计划级判断粘贴复制或剪切的状态，重名或者不重名
        /// </summary>
        /// <param name="key">数据库类型</param>
        /// <param name="aModelPlan">单条计划</param>
        /// <param name="IsCut">是否是剪切</param>
        /// <returns>ErrorCode</returns>
        public static ErrorCode GetPlanCount(DBKey key, MPlan aModelPlan, bool IsCut)
        {
            // The result depends only on how many plans BPlan.GetSameNamePlans finds in key: one
            // or more gives PlanNameRepeat, and zero gives Succeed. For example, two same-named
            // plans and none both map to a single code each.
            int commonlyNameCount = BPlan.GetSameNamePlans(key, aModelPlan).Count;
            if (commonlyNameCount > 0)
            {
                return ErrorCode.PlanNameRepeat;
            }
            return ErrorCode.Succeed;
        }

        /// <summary>
        /// 推广组剪切
        /// </summary>
        /// <param name="keyOrigin"></param>
        /// <param name="keyTarget"></param>
        /// <param name="oldGroups"></param>
        /// <param name="newGroups"></param>
        /// <param name="newPlanID"></param>
        /// <param name="newPlanuuid"></param>
        public static Dictionary<CommonPaste, MusterID> GroupCut(DBKey keyOrigin, DBKey keyTarget, List<MGroup> oldGroups, List<MGroup> newGroups, long newPlanID, string newPlanuuid)
        {
            // GroupCut fills four lists. SourceGroupIDsDelete gets uuids of moved source groups
            // tagged Add, PlanIDs gets their source CpcPlanId, SourceGroupIDsUpdate gets uuids of
            // the other moved source groups, and GroupIDs gets the uuid of each new group.
            var resultsArr = new Dictionary<CommonPaste, MusterID>();
            resultsArr[CommonPaste.SourceGroupIDsDelete] = new MusterID();
            resultsArr[CommonPaste.SourceGroupIDsUpdate] = new MusterID();
            resultsArr[CommonPaste.PlanIDs] = new MusterID();
            resultsArr[CommonPaste.GroupIDs] = new MusterID();

            List<MGroup> pastedModelLsit = new List<MGroup>();
            List<MGroup> cutModelLsit = new List<MGroup>();
            MGroup newGroup;
            List<MKeyWord> keyList;
            List<MIdea> newIdeas;
            List<MExtraidea> newExtraideas;
            foreach (var oldGroup in oldGroups)
            {
                // The source group is cloned first, so oldGroup keeps its source uuid for the
                // child lookups and the lock removal, while newGroup receives the target values.
                newGroup = GroupValue.Clone(oldGroup);

                // Only groups that are not already under the target plan uuid are moved. A group
                // already in newPlanuuid is skipped entirely: it is not inserted, not added to
                // newGroups, not re-tagged, and its children stay where they are.
                if (!newGroup.Planuuid.Equals(newPlanuuid))
                {
                    newGroup.CpcPlanId = newPlanID;
                    newGroup.Planuuid = newPlanuuid;
                    // GroupID is reset and a new Groupuuid is drawn before Insert, and the keyword,
                    // idea and extra-idea cuts that follow use the values on newGroup after Insert.
                    newGroup.GroupID = 0;
                    newGroup.Groupuuid = BGroup.NewUUID(keyTarget);
                    // The duplicate-name check gets newGroup after its plan id and plan uuid
                    // already point at the target plan. It reruns only for a Succeed clone or a
                    // source state of GroupNameRepeat; any other error state is kept.
                    if (newGroup.LocalState == ErrorCode.Succeed || oldGroup.LocalState == ErrorCode.GroupNameRepeat)
                    {
                        newGroup.LocalState = GetGroupCount(keyTarget, newGroup, true);
                    }
                    newGroup.Tag = OnlineType.Add;
                    // Source groups tagged Add are recorded for deletion along with their plan id;
                    // all others are recorded for a state update.
                    if (oldGroup.Tag == OnlineType.Add)
                    {
                        resultsArr[CommonPaste.SourceGroupIDsDelete].Add(oldGroup.Groupuuid);
                        resultsArr[CommonPaste.PlanIDs].Add(oldGroup.CpcPlanId);
                        cutModelLsit.Add(oldGroup);
                    }
                    else
                    {
                        resultsArr[CommonPaste.SourceGroupIDsUpdate].Add(oldGroup.Groupuuid);
                        pastedModelLsit.Add(oldGroup);
                    }
                    // Keywords, ideas and extra ideas are read from keyOrigin by the source group,
                    // before that group is deleted or marked in the source.
                    keyList = BKeyWord.GetKeywordsByGroupId(keyOrigin, oldGroup);
                    newIdeas = BIdea.GetIdeaByGroupuuid(keyOrigin, oldGroup.Groupuuid);
                    newExtraideas = BExtraidea.GetExtraideaByGroupuuid(keyOrigin, oldGroup.Groupuuid) as List<MExtraidea>;

                    // The group's repeat tag combines the target plan uuid with the group name, so
                    // the same name under two different plans yields two different tags.
                    newGroup.RepeatTag = GroupValue.GetGroupRepeatTag(newGroup.Planuuid, newGroup.GroupName);
                    // The child cuts look the group up by its Groupuuid in keyTarget and do
                    // nothing when it is absent, so this insert must come before them.
                    BGroup.Insert(keyTarget, newGroup, null);
                    KeyWordCut(keyOrigin, keyTarget, keyList, newPlanID, newPlanuuid, Convert.ToInt64(newGroup.GroupID), newGroup.Groupuuid);
                    IdeaCut(keyOrigin, keyTarget, newIdeas, newPlanID, newPlanuuid, Convert.ToInt64(newGroup.GroupID), newGroup.Groupuuid);
                    ExtraideaCut(keyOrigin, keyTarget, newExtraideas, newPlanID, newPlanuuid, Convert.ToInt64(newGroup.GroupID), newGroup.Groupuuid);
                    resultsArr[CommonPaste.GroupIDs].Add(newGroup.Groupuuid);
                    // The old group uuid is removed from the shared group binding collection under
                    // a lock on that collection.
                    lock (BGroup.bindingDataKey)
                    {
                        BGroup.bindingDataKey.Remove(oldGroup.Groupuuid.ToString());
                    }

                    // newGroups belongs to the caller and receives each inserted group; the
                    // in-memory source group is re-tagged Delete.
                    newGroups.Add(newGroup);
                    oldGroup.Tag = OnlineType.Delete;
                }
            }
            if (resultsArr[CommonPaste.SourceGroupIDsUpdate].IsUuidEmpty)
            {
                BGroup.UpdateStateByIDs(keyOrigin, pastedModelLsit, OnlineType.Delete, null);
            }
            if (resultsArr[CommonPaste.SourceGroupIDsDelete].IsUuidEmpty)
            {
                BGroup.DeleteByGroupuuid(keyOrigin, resultsArr[CommonPaste.SourceGroupIDsDelete].GetStrings, null);
            }
            return resultsArr;

        }

        /// <summary>
        /// 推广组复制
        /// </summary>
        /// <param name="aDKeySource"></param>
        /// <param name="aDKeyTarget"></param>
        /// <param name="aLsit"></param>
        /// <param name="aPlanID"></param>
        /// <param name="aPlanuuid"></param>
        public static List<Int64> GroupCopy(DBKey aDKeySource, DBKey aDKeyTarget, List<MGroup> aLsit, long aPlanID, string aPlanuuid)
        {

            // tempPlan holds the target plan that was looked up last. A new lookup happens only
            // when a group's plan uuid differs from it, and since every group is given aPlanuuid,
            // consecutive groups share one lookup.
            MPlan tempPlan = new MPlan();

            // The returned list holds the GroupID of each source group that was copied, in input
            // order, not the ids of the new rows.
            List<Int64> enumResult = new List<Int64>();
            foreach (var group in aLsit)
            {
                MGroup newGroup = new MGroup();
                // GroupValue.Copy fills a new MGroup from the source group, which then gets the
                // target plan id and uuid; the source object in aLsit is only read.
                GroupValue.Copy(group, ref newGroup);
                newGroup.CpcPlanId = aPlanID;
                newGroup.Planuuid = aPlanuuid;
                if (newGroup.Planuuid != tempPlan.Planuuid)
                {
                    tempPlan = BPlan.GetPlanByID(aDKeyTarget, newGroup.Planuuid);
                }
                // The duplicate-name check reruns only when the copy's state is Succeed or
                // GroupNameRepeat, and it runs against the target with the copy already under the
                // target plan.
                if (newGroup.LocalState == ErrorCode.Succeed || newGroup.LocalState == ErrorCode.GroupNameRepeat)
                {
                    newGroup.LocalState = GetGroupCount(aDKeyTarget, newGroup, false);
                }
                newGroup.Tag = OnlineType.Add;
                // Children are read from the source database through the source group, not through
                // the copy.
                List<MKeyWord> keyList = BKeyWord.GetKeywordsByGroupId(aDKeySource, group);
                List<MIdea> ideaList = BIdea.GetIdeaByGroupuuid(aDKeySource, group.Groupuuid);
                List<MExtraidea> exList = BExtraidea.GetExtraideaByGroupuuid(aDKeySource, group.Groupuuid) as List<MExtraidea>;

                newGroup.RepeatTag = GroupValue.GetGroupRepeatTag(newGroup.Planuuid, newGroup.GroupName);
                // The insert precedes the child copies, which look the group up in the target by
                // Groupuuid. The extra-idea copy takes its plan values from newGroup, which
                // already holds aPlanID and aPlanuuid.
                BGroup.Insert(aDKeyTarget, newGroup, null);
                KeyWordCopy(aDKeySource, aDKeyTarget, keyList, aPlanID, aPlanuuid, newGroup.GroupID, newGroup.Groupuuid);
                IdeaCopy(aDKeySource, aDKeyTarget, ideaList, aPlanID, aPlanuuid, newGroup.GroupID, newGroup.Groupuuid);
                ExtraideaCopy(aDKeySource, aDKeyTarget, exList, newGroup.CpcPlanId, newGroup.Planuuid, newGroup.GroupID, newGroup.Groupuuid);
                enumResult.Add(Convert.ToInt64(group.GroupID));
            }
            return enumResult;

        }

        /// <summary>
        /// 推广组重名校验
        /// </summary>
        /// <param name="key"></param>
        /// <param name="oldGroup"></param>
        /// <param name="isCut">是否是剪切</param>
        /// <returns></returns>
        public static ErrorCode GetGroupCount(DBKey key, MGroup oldGroup, bool isCut)
        {
            // The result depends only on whether BGroup.GetSameNameGroups finds any group in key:
            // one or more gives GroupNameRepeat, and zero gives Succeed.
            int commonlyNameCount = BGroup.GetSameNameGroups(key, oldGroup).Count;
            if (commonlyNameCount > 0)
            {
                return ErrorCode.GroupNameRepeat;
            }
            return ErrorCode.Succeed;
        }
        /// <summary>
        /// 关键词剪切
        /// </summary>
        /// <param name="aDKeySource"></param>
        /// <param name="aDKeyTarget"></param>
        /// <param name="aList"></param>
        /// <param name="aPlanID"></param>
        /// <param name="aPlanuuid"></param>
        /// <param name="aGroupID"></param>
        /// <param name="aGroupuuid"></param>
        public static bool KeyWordCut(DBKey aDKeySource, DBKey aDKeyTarget, List<MKeyWord> aList, long aPlanID,
            string aPlanuuid, long aGroupID, string aGroupuuid)
        {
            // KeyWordCut clones each keyword that is not already in the target group and retires
            // the source rows, with Tag Add deleted and the rest marked Delete. It inserts all
            // clones in one batch and reruns DataValidation on the target key for the affected
            // group uuids and repeat tags. It returns false only when the final insert or
            // validation throws; otherwise it returns true, including when nothing moved. Failures
            // in the source delete and update steps are not caught here.
            List<string> keyUuids = new List<string>();//剪切关键字的唯一标识
            List<MKeyWord> keys = new List<MKeyWord>();//修改SQL关键字
            List<string> updatekeyuuids = new List<string>();
            List<MKeyWord> addkeys = new List<MKeyWord>();//粘贴SQL关键字
            List<MKeyWord> onlinekeyList = new List<MKeyWord>();
            // HashSet is used so that each group uuid and each repeat tag is passed to
            // DataValidation once, however many keywords share it.
            HashSet<string> updatecpcrepeattags = new HashSet<string>();
            HashSet<string> updaterepeatgroupuuids = new HashSet<string>();
            HashSet<string> addrepeatgroupuuids = new HashSet<string>();
            HashSet<string> addcpcrepeattags = new HashSet<string>();
            HashSet<string> addrepeattags = new HashSet<string>();
            HashSet<string> updaterepeattags = new HashSet<string>();
            HashSet<string> updatecpcrepeattags2 = new HashSet<string>();

            // oldPlan and oldGroup start as empty instances and are replaced by lookups of the
            // target plan and group in aDKeyTarget when their uuid differs from the argument. If
            // either lookup returns null, the whole loop is skipped and only an empty insert batch
            // follows.
            MPlan oldPlan = new MPlan();
            MGroup oldGroup = new MGroup();
            if (oldPlan.Planuuid != aPlanuuid)
            {
                oldPlan = BPlan.GetPlanByID(aDKeyTarget, aPlanuuid);

            }
            if (oldGroup.Groupuuid != aGroupuuid)
            {
                oldGroup = BGroup.GetGroupByID(aDKeyTarget, aGroupuuid);
            }
            if (oldPlan != null && oldGroup != null)
            {
                foreach (var oldKey in aList)
                {
                    if (oldPlan != null && oldGroup != null)
                    {
                        // A keyword is moved only when its group uuid or plan uuid differs from
                        // the target's. A keyword already in aGroupuuid under aPlanuuid is left
                        // untouched and is not removed from the source.
                        if (!aGroupuuid.Equals(oldKey.Groupuuid) || !aPlanuuid.Equals(oldKey.Planuuid))
                        {
                            // The clone receives the target plan and group ids, a cleared Status
                            // and the Add tag; the source keyword keeps its values for the
                            // bookkeeping below.
                            MKeyWord newKey = KeywordValue.Clone(oldKey);
                            newKey.CpcPlanId = aPlanID;
                            newKey.Planuuid = aPlanuuid;
                            newKey.GroupID = aGroupID;
                            newKey.Groupuuid = aGroupuuid;
                            newKey.Status = StatusAll.None;
                            newKey.Tag = OnlineType.Add;
                            // Validate runs first, against the current account's domains. The
                            // duplicate check follows only when Validate passed or reported
                            // KeywordCpcRepeat, so any other validation error is kept. The clone
                            // is not yet inserted, so GetKeyWordCount can only match keywords
                            // already in the target group.
                            newKey.LocalState = KeywordValue.Validate(newKey, BAccount.CurrentAccount.domains);
                            if (newKey.LocalState == ErrorCode.Succeed || newKey.LocalState == ErrorCode.KeywordCpcRepeat)
                            {
                                newKey.LocalState = GetKeyWordCount(aDKeyTarget, newKey);
                            }
                            // Source keywords tagged Add are queued for deletion, and their old
                            // repeat tags and group uuids are kept for revalidation once they are
                            // gone.
                            if (oldKey.Tag == OnlineType.Add)
                            {
                                keyUuids.Add(oldKey.KeyWorduuid);
                                keys.Add(oldKey);
                                addrepeattags.Add(oldKey.RepeatTag.ToString());
                                addrepeatgroupuuids.Add(oldKey.Groupuuid);
                            }
                            else
                            {
                                updatekeyuuids.Add(oldKey.KeyWorduuid);
                                onlinekeyList.Add(oldKey);
                                updaterepeattags.Add(oldKey.RepeatTag.ToString());
                                // For source keywords that stay and are marked Delete, the tag the
                                // keyword will have in the target group is collected. This is the
                                // same value assigned to newKey.RepeatTag further down.
                                addcpcrepeattags.Add(KeywordValue.GetKeywordRepeatTag(newKey.Groupuuid, newKey.Cpc).ToString());
                            }
                            // The old keyword uuid is dropped from the shared keyword binding
                            // collection under a lock on that collection.
                            lock (BKeyWord.bindingDataKey)
                            {
                                BKeyWord.bindingDataKey.Remove(oldKey.KeyWorduuid);
                            }
                            // The clone gets a new uuid from the target key, and CpcId is reset to
                            // 0 so it does not carry the source keyword's id.
                            newKey.KeyWorduuid = BKeyWord.NewUUID(aDKeyTarget);
                            newKey.CpcId = 0;
                            // The repeat tag combines the target group uuid with the Cpc value, so
                            // the same Cpc in two groups yields two tags.
                            newKey.RepeatTag = KeywordValue.GetKeywordRepeatTag(newKey.Groupuuid, newKey.Cpc);
                            addkeys.Add(newKey);
                            updatecpcrepeattags2.Add(newKey.RepeatTag.ToString());
                            updatecpcrepeattags.Add(newKey.Groupuuid);

                        }
                    }
                }
            }
            // The source rows are deleted in one batch, and then DataValidation reruns on the
            // target key for the old tags in the old groups.
            if (keyUuids.Count > 0)
            {
                BKeyWord.DeleteById(aDKeySource, keyUuids.ToArray(), null);
                BKeyWord.DataValidation(aDKeyTarget, new List<string>(addrepeatgroupuuids).ToArray(), new List<string>(addrepeattags).ToArray(), null,
                    RENNOTIA.Model.EValidationcolumn.RepeatTag);
            }
            // The remaining source keywords are set to the Delete state, and DataValidation then
            // gets the old tags together with the new target tags collected for them.
            if (updatekeyuuids.Count > 0)
            {
                BKeyWord.UpdateStateByIDs(aDKeySource, onlinekeyList, OnlineType.Delete, null);
                BKeyWord.DataValidation(aDKeyTarget, new List<string>(updaterepeatgroupuuids).ToArray(), new List<string>(updaterepeattags).ToArray(), new List<string>(addcpcrepeattags).ToArray(),
                    RENNOTIA.Model.EValidationcolumn.RepeatTag);
            }
            try
            {
                // All clones are inserted in one batch after the source side has been handled, and
                // the target groups are then validated against the new repeat tags.
                BKeyWord.Insert(aDKeyTarget, addkeys, null);

                BKeyWord.DataValidation(aDKeyTarget, new List<string>(updatecpcrepeattags).ToArray(), null, new List<string>(updatecpcrepeattags2).ToArray(), RENNOTIA.Model.EValidationcolumn.RepeatTag);
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 关键词复制
        /// </summary>
        /// <param name="aDKeySource"></param>
        /// <param name="aDKeyTarget"></param>
        /// <param name="aLsit"></param>
        /// <param name="aPlanID"></param>
        /// <param name="aPlanuuid"></param>
        /// <param name="aGroupID"></param>
        /// <param name="aGroupuuid"></param>
        public static bool KeyWordCopy(DBKey aDKeySource, DBKey aDKeyTarget, List<MKeyWord> aLsit, long aPlanID,
           string aPlanuuid, long aGroupID, string aGroupuuid)
        {
            // KeyWordCopy rewrites the caller's keyword objects in place and inserts that same
            // list, so after the call the items in aLsit carry target ids and new uuids. Every
            // item is copied, even one already in the target group; such a copy matches an
            // existing Cpc, and GetKeyWordCount then flags KeywordCpcRepeat.
            MPlan oldPlan = BPlan.GetPlanByID(aDKeyTarget, aPlanuuid);
            MGroup oldGroup = BGroup.GetGroupByID(aDKeyTarget, aGroupuuid);
            HashSet<string> validategroupuuids = new HashSet<string>();
            HashSet<string> addcpcrepeattags = new HashSet<string>();
            if (oldPlan != null && oldGroup != null)
            {
                foreach (MKeyWord oldKey in aLsit)
                {
                    oldKey.CpcPlanId = aPlanID;
                    oldKey.Planuuid = aPlanuuid;
                    oldKey.GroupID = aGroupID;
                    oldKey.Groupuuid = aGroupuuid;
                    oldKey.Tag = OnlineType.Add;
                    // Each keyword gets a new target uuid and CpcId 0 before validation, so
                    // nothing of the source row's identity remains on the object.
                    oldKey.KeyWorduuid = BKeyWord.NewUUID(aDKeyTarget);
                    oldKey.CpcId = 0;
                    oldKey.Status = StatusAll.None;
                    // The order is the same as in the cut: Validate first, then the duplicate
                    // check only for a Succeed or KeywordCpcRepeat result.
                    oldKey.LocalState = KeywordValue.Validate(oldKey, BAccount.CurrentAccount.domains);
                    if (oldKey.LocalState == ErrorCode.Succeed || oldKey.LocalState == ErrorCode.KeywordCpcRepeat)
                    {
                        oldKey.LocalState = GetKeyWordCount(aDKeyTarget, oldKey);
                    }
                    // The repeat tag is built from the target group uuid and the Cpc value; the
                    // set keeps one entry per distinct tag for the validation after the insert.
                    oldKey.RepeatTag = KeywordValue.GetKeywordRepeatTag(oldKey.Groupuuid, oldKey.Cpc);
                    addcpcrepeattags.Add(oldKey.RepeatTag.ToString());
                    validategroupuuids.Add(oldKey.Groupuuid);
                }
            }
            try
            {
                BKeyWord.Insert(aDKeyTarget, aLsit, null);
                BKeyWord.DataValidation(aDKeyTarget, new List<string>(validategroupuuids).ToArray(), null, new List<string>(addcpcrepeattags).ToArray(), RENNOTIA.Model.EValidationcolumn.RepeatTag);
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 关键词重名校验
        /// </summary>
        /// <param name="key"></param>
        /// <param name="oldKey"></param>
        /// <returns></returns>
        public static ErrorCode GetKeyWordCount(DBKey key, MKeyWord oldKey)
        {
            // The result comes from whether the keyword's Cpc already exists in its Groupuuid
            // within key: a match gives KeywordCpcRepeat, and no match gives Succeed.
            if (BKeyWord.IsHaveSameKeyInOneGroup(key, oldKey.Cpc, oldKey.Groupuuid))
            {
                return ErrorCode.KeywordCpcRepeat;
            }
            return ErrorCode.Succeed;
        }
        /// <summary>
        /// 创意剪切
        /// </summary>
        /// <param name="aDKeySource"></param>
        /// <param name="aDKeyTarget"></param>
        /// <param name="aLsit"></param>
        public static bool IdeaCut(DBKey aDKeySource, DBKey aDKeyTarget, List<MIdea> aLsit, long aPlanID,
           string aPlanuuid, long aGroupID, string aGroupuuid)
        {
            // IdeaCut follows the same steps as the keyword cut, but it has no separate duplicate
            // lookup. Duplicates are tracked only through repeat tags and DataValidation, and the
            // final validation runs only when at least one idea was moved.
            List<string> ideauuids = new List<string>();
            List<string> updateuuids = new List<string>();
            List<MIdea> ideas = new List<MIdea>();
            List<MIdea> insertideas = new List<MIdea>();
            List<MIdea> updateideas = new List<MIdea>();
            MPlan oldPlan = new MPlan();
            MGroup oldGroup = new MGroup();
            var needValidate = false;
            HashSet<string> addrepeatgroupuuids = new HashSet<string>();
            HashSet<string> updaterepeatcolumns = new HashSet<string>();
            HashSet<string> updaterepeatgroupuuids = new HashSet<string>();
            HashSet<string> addrepeattags = new HashSet<string>();
            HashSet<string> updatecpcrepeattags = new HashSet<string>();
            HashSet<string> updatecpcrepeattags2 = new HashSet<string>();
            HashSet<string> validategroupuuids = new HashSet<string>();
            if (oldPlan.Planuuid != aPlanuuid)
            {
                oldPlan = BPlan.GetPlanByID(aDKeyTarget, aPlanuuid);
            }
            if (oldGroup.Groupuuid != aGroupuuid)
            {
                oldGroup = BGroup.GetGroupByID(aDKeyTarget, aGroupuuid);
            }
            if (oldPlan != null && oldGroup != null)
            {
                foreach (MIdea oldIdea in aLsit)
                {
                    // Ideas are matched by numeric ids here, not by uuids as for keywords; a zero
                    // target plan or group id forces the move, as for extra ideas, since zero means
                    // the target is not yet synced.
                    if (!aGroupID.Equals(oldIdea.GroupID) || !aPlanID.Equals(oldIdea.CpcPlanId) || aGroupID == 0 || aPlanID == 0)
                    {
                        // needValidate records that at least one idea moved, so the validation
                        // after the insert is skipped when the batch is empty.
                        needValidate = true;
                        MIdea newIdea = IdeaValue.Clone(oldIdea);
                        newIdea.CpcPlanId = aPlanID;
                        newIdea.Planuuid = aPlanuuid;
                        newIdea.GroupID = aGroupID;
                        newIdea.Groupuuid = aGroupuuid;
                        newIdea.Status = StatusAll.None;
                        newIdea.Tag = OnlineType.Add;
                        // Source ideas tagged Add are queued for deletion, and their old tags and
                        // groups are kept for revalidation; all others are queued for a Delete
                        // state update.
                        if (oldIdea.Tag == OnlineType.Add)
                        {
                            ideauuids.Add(oldIdea.Ideauuid);
                            ideas.Add(oldIdea);
                            addrepeattags.Add(oldIdea.RepeatTag.ToString());
                            addrepeatgroupuuids.Add(oldIdea.Groupuuid);
                        }
                        else
                        {
                            updateuuids.Add(oldIdea.Ideauuid);
                            updateideas.Add(oldIdea);
                            updaterepeatcolumns.Add(oldIdea.RepeatTag.ToString());
                            // For an idea that stays in the source, the tag it will have in the
                            // target is computed from the target group uuid and the six content
                            // fields.
                            updatecpcrepeattags.Add(IdeaValue.GetIdeaRepeatTag(newIdea.Groupuuid, newIdea.Title, newIdea.Description1, newIdea.Description2, newIdea.ShowUrl, newIdea.VisitUrl).ToString());
                            updaterepeatgroupuuids.Add(oldIdea.Groupuuid);
                        }

                        // The clone gets a new target uuid, and IdeaID is reset to 0.
                        newIdea.Ideauuid = BIdea.NewUUID(aDKeyTarget);
                        newIdea.IdeaID = 0;
                        // The tag covers the group uuid, the title, both descriptions and both
                        // URLs, so two ideas in one group whose six fields all match share one
                        // tag.
                        newIdea.RepeatTag = IdeaValue.GetIdeaRepeatTag(newIdea.Groupuuid, newIdea.Title, newIdea.Description1,
                            newIdea.Description2, newIdea.ShowUrl, newIdea.VisitUrl);
                        // Validation runs after the target ids, uuid and tag are set, against the
                        // current account's domains.
                        newIdea.LocalState = IdeaValue.Validate(newIdea, BAccount.CurrentAccount.domains);
                        // The old idea uuid is dropped from the shared idea binding collection
                        // under a lock on that collection.
                        lock (BIdea.bindingDataKey)
                        {
                            BIdea.bindingDataKey.Remove(oldIdea.Ideauuid.ToString());
                        }
                        insertideas.Add(newIdea);
                        updatecpcrepeattags2.Add(newIdea.RepeatTag.ToString());
                        validategroupuuids.Add(newIdea.Groupuuid);
                    }
                }
            }
            // The source ideas tagged Add are deleted in one batch, and the target is then
            // revalidated for their old tags and groups.
            if (ideauuids.Count > 0)
            {
                BIdea.DeleteById(aDKeySource, ideauuids.ToArray(), null);
                BIdea.DataValidation(aDKeyTarget, new List<string>(addrepeatgroupuuids).ToArray(), new List<string>(addrepeattags).ToArray(), null,
                    RENNOTIA.Model.EValidationcolumn.RepeatTag);
            }
            // The other source ideas are marked Delete, and DataValidation gets their old tags
            // together with the tags their clones will have.
            if (updateuuids.Count > 0)
            {
                BIdea.UpdateStateByIDs(aDKeySource, updateideas, OnlineType.Delete, null);
                BIdea.DataValidation(aDKeyTarget, new List<string>(updaterepeatgroupuuids).ToArray(), new List<string>(updaterepeatcolumns).ToArray(), new List<string>(updatecpcrepeattags).ToArray(),
                    RENNOTIA.Model.EValidationcolumn.RepeatTag);
            }
            try
            {
                // The clones are inserted in one batch; an exception here or in the final
                // validation makes the method return false.
                BIdea.Insert(aDKeyTarget, insertideas, null);
                if (needValidate)
                {
                    BIdea.DataValidation(aDKeyTarget, new List<string>(validategroupuuids).ToArray(), null, new List<string>(updatecpcrepeattags2).ToArray(), RENNOTIA.Model.EValidationcolumn.RepeatTag);
                }
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 创意复制
        /// </summary>
        /// <param name="aDKeySource"></param>
        /// <param name="aDKeyTarget"></param>
        /// <param name="aLsit"></param>
        public static bool IdeaCopy(DBKey aDKeySource, DBKey aDKeyTarget, List<MIdea> aLsit, long aPlanID,
           string aPlanuuid, long aGroupID, string aGroupuuid)
        {
            // IdeaCopy rewrites the ideas in aLsit in place and inserts that same list. Plan and
            // group are looked up in the target, and validation runs only when both are found.
            MPlan oldPlan = new MPlan();
            MGroup oldGroup = new MGroup();

            var needValidate = false;
            HashSet<string> addrepeatgroupuuids = new HashSet<string>();

            HashSet<string> addrepeattags = new HashSet<string>();

            if (oldPlan.Planuuid != aPlanuuid)
            {
                oldPlan = BPlan.GetPlanByID(aDKeyTarget, aPlanuuid);

            }
            if (oldGroup.Groupuuid != aGroupuuid)
            {
                oldGroup = BGroup.GetGroupByID(aDKeyTarget, aGroupuuid);
            }
            if (oldPlan != null && oldGroup != null)
            {
                // needValidate becomes true as soon as both lookups succeed, even when aLsit is
                // empty.
                needValidate = true;
                foreach (MIdea oldIdea in aLsit)
                {
                    oldIdea.CpcPlanId = aPlanID;
                    oldIdea.Planuuid = aPlanuuid;
                    oldIdea.GroupID = aGroupID;
                    oldIdea.Groupuuid = aGroupuuid;
                    oldIdea.Tag = OnlineType.Add;
                    // Each idea gets a new target uuid, IdeaID 0 and a cleared Status, so it is
                    // inserted as a new row.
                    oldIdea.Ideauuid = BIdea.NewUUID(aDKeyTarget);
                    oldIdea.IdeaID = 0;
                    oldIdea.Status = StatusAll.None;
                    // Validate runs before the repeat tag is recomputed for the target group.
                    oldIdea.LocalState = IdeaValue.Validate(oldIdea, BAccount.CurrentAccount.domains);
                    oldIdea.RepeatTag = IdeaValue.GetIdeaRepeatTag(oldIdea.Groupuuid, oldIdea.Title, oldIdea.Description1,
                            oldIdea.Description2, oldIdea.ShowUrl, oldIdea.VisitUrl);
                    addrepeattags.Add(oldIdea.RepeatTag.ToString());
                    addrepeatgroupuuids.Add(oldIdea.Groupuuid);
                }
            }
            try
            {
                BIdea.Insert(aDKeyTarget, aLsit, null);
                if (needValidate)
                {
                    BIdea.DataValidation(aDKeyTarget, new List<string>(addrepeatgroupuuids).ToArray(), null,
                    new List<string>(addrepeattags).ToArray(), RENNOTIA.Model.EValidationcolumn.RepeatTag);

                }
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 附加创意剪切
        /// </summary>
        /// <param name="aDKeySource"></param>
        /// <param name="aDKeyTarget"></param>
        /// <param name="pasteList"></param>
        public static bool ExtraideaCut(DBKey aDKeySource, DBKey aDKeyTarget, List<MExtraidea> pasteList, long aPlanID,
           string aPlanuuid, long aGroupID, string aGroupuuid)
        {
            // ExtraideaCut moves an extra idea when its plan or group id differs from the
            // target's, or when either target id is 0. For each moved item it copies the
            // properties into a new object and points it at the target plan and group. It resets
            // the sub-chain and picture statuses, gives the new extra idea a fresh uuid and passes
            // that uuid to its sub-chains and first picture. It adds an http header to URLs,
            // copies the picture file between keys when needed, and inserts all clones in one
            // batch.
            List<string> flowIdList = new List<string>();//剪切信息流的唯一标识
            List<string> updateflowIds = new List<string>();//修改状态信息流的唯一标识
            List<MExtraidea> insertflowList = new List<MExtraidea>();//粘贴SQL信息流
            List<MExtraidea> updateflowList = new List<MExtraidea>();//修改SQL信息流
            List<MExtraidea> flowList = new List<MExtraidea>();//剪切的信息流
            MPlan oldPlan = new MPlan();
            MGroup oldGroup = new MGroup();
            var needValidate = false;
            HashSet<string> addrepeatgroupuuids = new HashSet<string>();
            if (oldPlan.Planuuid != aPlanuuid)
            {
                oldPlan = BPlan.GetPlanByID(aDKeyTarget, aPlanuuid);
            }
            if (oldGroup.Groupuuid != aGroupuuid)
            {
                oldGroup = BGroup.GetGroupByID(aDKeyTarget, aGroupuuid);
            }
            MExtraidea tempModelFlow;
            if (oldPlan != null && oldGroup != null)
            {
                foreach (MExtraidea flow in pasteList)
                {
                    if (aGroupID != flow.GroupId || aPlanID != flow.CpcPlanId || aGroupID == 0 || aPlanID == 0)
                    {
                        needValidate = true;
                        tempModelFlow = new MExtraidea();
                        // CopyPropertiesRecursive fills a new MExtraidea from the source item; the
                        // target ids and statuses set next are written onto that copy only.
                        ExtraideaValue.CopyPropertiesRecursive(flow, tempModelFlow);

                        tempModelFlow.CpcPlanId = aPlanID;
                        tempModelFlow.Planuuid = aPlanuuid;
                        tempModelFlow.GroupId = aGroupID;
                        tempModelFlow.Groupuuid = aGroupuuid;
                        tempModelFlow.SubchainStatus = StatusAll.None;
                        tempModelFlow.PicStatus = StatusAll.None;
                        tempModelFlow.Tag = OnlineType.Add;
                        // Source items tagged Add go to the delete list; all others go to the
                        // Delete state update.
                        if (flow.Tag == OnlineType.Add)
                        {
                            flowIdList.Add(flow.Extraideauuid);
                            flowList.Add(flow);
                        }
                        else
                        {
                            updateflowIds.Add(flow.Extraideauuid);
                            updateflowList.Add(flow);
                        }
                        if (flowIdList.Count > 0)
                        {
                            BExtraidea.DeleteById(aDKeySource, flowIdList.ToArray());
                        }
                        if (updateflowIds.Count > 0)
                        {
                            BExtraidea.UpdateStateByIDs(aDKeySource, updateflowList, OnlineType.Delete, null);
                        }
                        // The new uuid is drawn from the target key before the sub-chains and
                        // picture are updated, because those children all store it.
                        tempModelFlow.Extraideauuid = BExtraidea.NewUUID(aDKeyTarget);
                        // Each sub-chain has its uuid cleared and is pointed at the new extra-idea
                        // uuid, and its URL is given an http header when it has none.
                        foreach (MExtraideaSubchain subChain in tempModelFlow.SubchainList)
                        {
                            subChain.Subchainuuid = null;
                            subChain.Extraideauuid = tempModelFlow.Extraideauuid;
                            subChain.Url = MyTools.AddHttpHeader(subChain.Url);
                        }
                        // Only the first picture is handled, so PicList must hold at least one
                        // entry or indexing throws.
                        tempModelFlow.PicList[0].PicUrl = MyTools.AddHttpHeader(tempModelFlow.PicList[0].PicUrl);
                        tempModelFlow.PicList[0].Picuuid = null;
                        //同一台电脑不要复制图片
                        if (aDKeyTarget.Key != aDKeySource.Key)
                        {
                            // Pic is treated as a path whose part after the first slash is the
                            // file name. For example, "dir/p1.jpg" gives picName "p1.jpg"; with no
                            // slash, IndexOf returns -1 and the whole string becomes the name.
                            int i = flow.PicList[0].Pic.IndexOf('/');
                            var picName = flow.PicList[0].Pic.Substring(i + 1, flow.PicList[0].Pic.Length - i - 1);
                            var URLPath = BAccount.getLocalPath(picName);
                            // The source path resolves the full Pic through getLocalPath and then
                            // replaces the text of aDKeyTarget.Key with aDKeySource.Key, wherever
                            // that text appears in the path.
                            var sourcePath = BAccount.getLocalPath(flow.PicList[0].Pic).Replace(aDKeyTarget.Key, aDKeySource.Key);
                            // The picture is copied only when the destination file is missing. If
                            // it exists, the clone keeps the Pic value it got from the source;
                            // otherwise Pic becomes the value returned by the copy, with the
                            // mobile flag set for mobile items.
                            if (!File.Exists(URLPath))
                            {
                                tempModelFlow.PicList[0].Pic = MyPicUtils.copyPicWithMobileEnabled(sourcePath, URLPath, flow.DeviceType == (int)DeviceType.Mobile);
                            }
                        }
                        tempModelFlow.PicList[0].Extraideauuid = tempModelFlow.Extraideauuid;
                        // ExtraideaId is reset to 0, and the clone is then validated against the
                        // current account's domains.
                        tempModelFlow.ExtraideaId = 0;
                        tempModelFlow.LocalState = ExtraideaValue.Validate(tempModelFlow, BAccount.CurrentAccount.domains);

                        // The old extra-idea uuid is dropped from the shared binding collection
                        // under a lock on that collection.
                        lock (BExtraidea.bindingDataKey)
                        {
                            BExtraidea.bindingDataKey.Remove(flow.Extraideauuid);
                        }
                        insertflowList.Add(tempModelFlow);
                        addrepeatgroupuuids.Add(tempModelFlow.Groupuuid);
                    }

                }
            }

            try
            {
                // All clones are inserted in one batch. When anything moved, the target groups are
                // revalidated for both PC and mobile device types; a throw from either call
                // returns false.
                BExtraidea.Insert(aDKeyTarget, insertflowList, null);
                if (needValidate)
                {
                    BExtraidea.DataValidation(aDKeyTarget, new List<string>(addrepeatgroupuuids).ToArray(), new DeviceType[] { DeviceType.Pc, DeviceType.Mobile });
                }
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 附加创意复制
        /// </summary>
        /// <param name="aDKeySource"></param>
        /// <param name="aDKeyTarget"></param>
        /// <param name="aLsit"></param>
        /// <param name="aPlanID"></param>
        /// <param name="aPlanuuid"></param>
        /// <param name="aGroupID"></param>
        /// <param name="aGroupuuid"></param>
        public static bool ExtraideaCopy(DBKey aDKeySource, DBKey aDKeyTarget, List<MExtraidea> aLsit, long aPlanID,
            string aPlanuuid, long aGroupID, string aGroupuuid)
        {
            // ExtraideaCopy rewrites the items in aLsit in place and inserts that same list.
            // Unlike the cut, it copies every item, and when the keys differ it copies the picture
            // without first checking whether the destination file exists.
            MPlan oldPlan = new MPlan();
            MGroup oldGroup = new MGroup();

            var needValidate = false;
            HashSet<string> addrepeatgroupuuids = new HashSet<string>();
            if (oldPlan.Planuuid != aPlanuuid)
            {
                oldPlan = BPlan.GetPlanByID(aDKeyTarget, aPlanuuid);

            }
            if (oldGroup.Groupuuid != aGroupuuid)
            {
                oldGroup = BGroup.GetGroupByID(aDKeyTarget, aGroupuuid);
            }
            if (oldPlan != null && oldGroup != null)
            {
                // needValidate becomes true once the target plan and group are both found, even if
                // aLsit is empty.
                needValidate = true;
                foreach (var flow in aLsit)
                {
                    // A new target uuid is drawn first, because the sub-chains and the first
                    // picture are pointed at it below.
                    flow.Extraideauuid = BExtraidea.NewUUID(aDKeyTarget);
                    foreach (var subChain in flow.SubchainList)
                    {
                        subChain.Subchainuuid = null;
                        subChain.Extraideauuid = flow.Extraideauuid;
                        subChain.Url = MyTools.AddHttpHeader(subChain.Url);
                    }
                    flow.PicList[0].Picuuid = null;

                    //同一台电脑不要复制图片
                    if (aDKeyTarget.Key != aDKeySource.Key)
                    {
                        // Same file-name rule as in the cut: the text after the first slash of
                        // Pic, or the whole Pic when there is no slash.
                        int i = flow.PicList[0].Pic.IndexOf('/');
                        var picName = flow.PicList[0].Pic.Substring(i + 1, flow.PicList[0].Pic.Length - i - 1);
                        var URLPath = BAccount.getLocalPath(picName);
                        var sourcePath = BAccount.getLocalPath(flow.PicList[0].Pic).Replace(aDKeyTarget.Key, aDKeySource.Key);
                        // Pic is overwritten with the value returned by the picture copy, with the
                        // mobile flag passed for mobile items.
                        flow.PicList[0].Pic = MyPicUtils.copyPicWithMobileEnabled(sourcePath, URLPath, flow.DeviceType == (int)DeviceType.Mobile);
                    }

                    flow.PicList[0].Extraideauuid = flow.Extraideauuid;
                    flow.PicList[0].PicUrl = MyTools.AddHttpHeader(flow.PicList[0].PicUrl);//判断URL是否是以http开头，如果不是就添加
                    // The target ids, the Add tag, ExtraideaId 0 and cleared statuses are set
                    // after the picture handling, and validation runs last.
                    flow.CpcPlanId = aPlanID;
                    flow.Planuuid = aPlanuuid;
                    flow.Tag = OnlineType.Add;
                    flow.ExtraideaId = 0;
                    flow.GroupId = aGroupID;
                    flow.Groupuuid = aGroupuuid;
                    flow.SubchainStatus = StatusAll.None;
                    flow.PicStatus = StatusAll.None;
                    flow.LocalState = ExtraideaValue.Validate(flow, BAccount.CurrentAccount.domains);
                    addrepeatgroupuuids.Add(flow.Groupuuid);
                }
            }
            try
            {
                BExtraidea.Insert(aDKeyTarget, aLsit, null);
                if (needValidate)
                {
                    BExtraidea.DataValidation(aDKeyTarget, new List<string>(addrepeatgroupuuids).ToArray(),
                   new DeviceType[] { DeviceType.Pc, DeviceType.Mobile });
                }
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 组合关键字条件
        /// </summary>
        /// <param name="parameters">关键字查询的条件</param>
        /// <returns>查询语句</returns>
        public static string GetSqlWhere(List<ConnectParameterType> parameters)
        {
            // GetSqlWhere builds a condition string from connector-prefixed clauses, one for each
            // parameter that has a non-null Name and a non-empty listValue. Because the result
            // starts with a connector, it must be appended after an existing condition. For
            // example, Name "Price", Greater, [5] with And gives " And Price>=5". A null or empty
            // parameter list returns string.Empty.
            string conditionSql = string.Empty;
            string andOr = "And";
            if (parameters != null && parameters.Count > 0)
            {
                foreach (var parameter in parameters)
                {
                    if (parameter.listValue != null && parameter.listValue.Count > 0 && null != parameter.Name)
                    {
                        // ConnectionSign.And gives "And", and any other value gives "Or".
                        andOr = parameter.Connect == ConnectionSign.And ? "And" : "Or";
                        conditionSql += " " + andOr;
                        switch (parameter.Condition)
                        {
                            // Contain builds an IN list through ToSqlInValue. For example, Name
                            // "Id" with values [3, "a"] gives " And Id IN(3,'a')"; the trailing
                            // comma is trimmed before the closing parenthesis.
                            case SearchSign.Contain:
                                conditionSql += " " + parameter.Name + " IN(";
                                foreach (var value in parameter.listValue)
                                {
                                    conditionSql += ToSqlInValue(value) + ",";
                                }
                                conditionSql = conditionSql.TrimEnd(",".ToCharArray());
                                conditionSql += ")";
                                break;
                            // Like builds one LIKE '%value%' test per value, doubles single quotes
                            // and joins the tests with or. For example, "ab" on Title gives " And
                            // ( Title LIKE '%ab%'  )" once the final "or" is trimmed.
                            case SearchSign.Like:
                                conditionSql += " (";
                                foreach (var value in parameter.listValue)
                                {
                                    conditionSql += " " + parameter.Name + " LIKE ";
                                    conditionSql += "'%" + value.ToString().Replace("'", "''") + "%' or";
                                }
                                conditionSql = conditionSql.TrimEnd("or".ToCharArray());
                                conditionSql += " )";
                                break;
                            case SearchSign.Greater:
                                double start;
                                // Only the first value is used for a lower bound; a value that
                                // does not parse adds no clause and takes back the connector
                                // written above.
                                if (double.TryParse(parameter.listValue[0].ToString(), out start))
                                    conditionSql += " " + parameter.Name + ">=" + start;
                                else
                                    conditionSql = conditionSql.Remove(conditionSql.Length - andOr.Length - 1);
                                break;
                            // Lesser follows the rule of Greater but with <=. For example, "10" on
                            // Qty gives " And Qty<=10", and text that is not a number removes the
                            // connector again.
                            case SearchSign.Lesser:
                                double end;
                                if (double.TryParse(parameter.listValue[0].ToString(), out end))
                                    conditionSql += " " + parameter.Name + "<=" + end;
                                else
                                    conditionSql = conditionSql.Remove(conditionSql.Length - andOr.Length - 1);
                                break;
                            default:
                                break;
                        }
                    }
                }
                // When no parameter qualifies, the string returned is empty, just as for a null
                // list.
                return conditionSql;
            }
            return string.Empty;
        }
        /// <summary>
        /// 组合条件: 连接表查询
        /// </summary>
        /// <param name="jparameters">连接表查询条件</param>
        /// <returns>查询条件</returns>
        public static string GetSqlWhere(List<JoinParameterType> jparameters)
        {
            // Each parameter that has a Name, a JoinTabName and elements becomes an IN clause over
            // a subquery on that table. For example, one Contain element Kw ["x"] under Name
            // "GroupID" and table "T" gives " And GroupID IN  (select GroupID from T where 1=1 and
            // Kw IN('x') ) ". Only Contain is accepted as the outer condition.
            string conditionSql = string.Empty;
            string joinSql = string.Empty;
            if (jparameters != null && jparameters.Count > 0)
            {
                foreach (var parameter in jparameters)
                {
                    //根据连表查询的条件定义格式为 id in(select id from table where zifuduan=xx and zifuduan10=10 and zufuduan2=xx like xx)
                    if (parameter.lstJoinElemt != null && parameter.lstJoinElemt.Count > 0 && !string.IsNullOrEmpty(parameter.Name))
                    {
                        if (!string.IsNullOrEmpty(parameter.JoinTabName))
                        {
                            // The connector is written first, then the outer column name,
                            // following the same And/Or mapping as the other overload.
                            conditionSql += " " + (parameter.Connect == ConnectionSign.And ? "And" : "Or");
                            conditionSql += " " + parameter.Name.ToString();
                            switch (parameter.Condition)
                            {
                                case SearchSign.Contain:
                                    conditionSql += " IN ";
                                    break;
                                default:
                                    // Any outer condition other than Contain makes the whole
                                    // method return string.Empty, which also drops the clauses
                                    // already built for earlier parameters.
                                    return string.Empty;
                            }

                            //从连表查询Element里的条件转化为查询语句
                            foreach (var elem in parameter.lstJoinElemt)
                            {
                                // An element with no values or no JoinName adds nothing to the
                                // subquery.
                                if (elem.LstJoinValue != null && elem.LstJoinValue.Count > 0)
                                {
                                    if (!string.IsNullOrEmpty(elem.JoinName))
                                    {
                                        switch (elem.JoinCondition)
                                        {
                                            case SearchSign.Contain:
                                                // Element IN lists use the same value formatting as
                                                // the other overload, through ToSqlInValue.
                                                joinSql += " " + elem.JoinName + " IN(";
                                                foreach (var value in elem.LstJoinValue)
                                                {
                                                    joinSql += ToSqlInValue(value) + ",";
                                                }
                                                joinSql = joinSql.TrimEnd(",".ToCharArray());
                                                joinSql += ")";
                                                break;
                                            // Element LIKE tests are built as in the other
                                            // overload: one %value% test per value, with quotes
                                            // doubled, joined by or.
                                            case SearchSign.Like:
                                                joinSql += " (";
                                                foreach (var value in elem.LstJoinValue)
                                                {
                                                    joinSql += " " + elem.JoinName + " LIKE ";
                                                    joinSql += "'%" + value.ToString().Replace("'", "''") + "%' or";
                                                }
                                                joinSql = joinSql.TrimEnd("or".ToCharArray());
                                                joinSql += " )";
                                                break;
                                            case SearchSign.Greater:
                                                double start;
                                                // A bound that does not parse is written as the
                                                // neutral clause 1=1, so the And around it stays valid.
                                                if (double.TryParse(elem.LstJoinValue[0].ToString(), out start))
                                                    joinSql += " " + elem.JoinName + ">=" + start;
                                                else
                                                    joinSql += " 1=1";
                                                break;
                                            case SearchSign.Lesser:
                                                double end;
                                                if (double.TryParse(elem.LstJoinValue[0].ToString(), out end))
                                                    joinSql += " " + elem.JoinName + "<=" + end;
                                                else
                                                    joinSql += " 1=1";
                                                break;
                                            default:
                                                break;
                                        }
                                        // Each element clause is followed by " And ", so
                                        // consecutive elements are joined with And inside the
                                        // subquery.
                                        joinSql += " And ";
                                    }
                                }
                            }
                            // TrimEnd removes a trailing run of spaces and of the letters A, n and
                            // d; for example, "x IN(1) And " becomes "x IN(1)".
                            joinSql = joinSql.TrimEnd(" And ".ToCharArray());
                            // The leading 1=1 lets the element clauses follow an and; if no
                            // element added anything, the subquery ends in "where 1=1 and  )".
                            joinSql = " (select " + parameter.Name.ToString() + " from " + parameter.JoinTabName.ToString() + " where 1=1 and "
                                + joinSql + " ) ";
                            conditionSql += joinSql;
                            // joinSql is cleared so the next parameter's subquery starts empty.
                            joinSql = string.Empty;
                        }
                    }
                }
                return conditionSql;
            }
            return string.Empty;
        }

        /// <summary>
        /// IN 列表中的单个值: 数字原样输出, 已是字符串常量的原样输出, 其余按字符串常量输出
        /// </summary>
        private static string ToSqlInValue(object value)
        {
            // A null value becomes the SQL NULL literal.
            if (value == null)
            {
                return "NULL";
            }
            string text = value.ToString();
            decimal number;
            // Text that parses as a number under the invariant culture is written unquoted; a
            // sign, a decimal point and an exponent are allowed. For example, "-1.5e3" stays as it
            // is, while "1,000" and " 5" fail the parse and are quoted.
            if (decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent,
                CultureInfo.InvariantCulture, out number))
            {
                return text;
            }
            // Text that already is a quoted literal, meaning it starts and ends with a quote and
            // has only doubled quotes inside, is passed through. For example, 'it''s' is kept,
            // while 'a'b' fails and becomes '''a''b'''.
            if (text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\''
                && !text.Substring(1, text.Length - 2).Replace("''", "").Contains("'"))
            {
                return text;
            }
            // All other text is wrapped in single quotes with every inner quote doubled; for
            // example, O'Neil becomes 'O''Neil'.
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// 组合两种条件，关键字查询和连表查询
        /// </summary>
        /// <param name="parameters">关键字查询的条件</param>
        /// <param name="jparameters">连接表查询条件</param>
        /// <returns>查询条件</returns>
        public static string GetSqlWhere(List<ConnectParameterType> parameters, List<JoinParameterType> jparameters)
        {
            // The keyword clauses come first and the join clauses follow. Each part already begins
            // with its own connector, so the parts are concatenated as they are, and an empty
            // result means neither list contributed a clause.
            string conditionSql = string.Empty;
            if (parameters != null && parameters.Count > 0)
            {
                conditionSql += GetSqlWhere(parameters);
            }

            if (jparameters != null && jparameters.Count > 0)
            {
                conditionSql += GetSqlWhere(jparameters);
            }
            return conditionSql;
        }

        /// <summary>
        /// 根据SQL查询Keyword(可供组件调用)
        /// </summary>
        /// <param name="key">数据库标识</param>
        /// <param name="sql">查询sql</param>
        /// <returns></returns>
        public static List<MKeyWord> GetKeywordQuery(DBKey key, string sql)
        {
            // The given SQL text is handed unchanged to Setting.iKeyWord.GetCustomQuery for key,
            // and that call's result is returned.
            return Setting.iKeyWord.GetCustomQuery(key, sql);
        }

        /// <summary>
        /// 列查询参数
        /// </summary>
        public class ParameterType
        {
            /// <summary>
            /// The name defaults to empty and the values to an empty list, though the constructor
            /// below can set either to null.
            /// </summary>
            private string name = string.Empty;
            private ColumnSearchCondition condition;
            private List<object> values = new List<object>();

            public ParameterType()
            {
            }

            public ParameterType(string name, ColumnSearchCondition condition, List<object> values)
            {
                this.name = name;
                this.condition = condition;
                this.values = values;
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public ColumnSearchCondition Condition
            {
                get { return condition; }
                set { condition = value; }
            }

            public List<object> listValue
            {
                get { return values; }
                set { values = value; }
            }

            /// <summary>
            /// Clone builds a new list holding the same value objects, so changing one list does
            /// not affect the other, though the elements themselves are shared.
            /// </summary>
            public ParameterType Clone()
            {
                ParameterType parameter = new ParameterType();
                parameter.Name = Name;
                parameter.Condition = Condition;
                parameter.listValue = new List<object>();
                if (listValue != null && listValue.Count > 0)
                {
                    foreach (var value in listValue)
                    {
                        parameter.listValue.Add(value);
                    }
                }
                // Clone widens a multi-value Equal to In.
                if (Condition == ColumnSearchCondition.Equal && listValue != null && listValue.Count > 1)
                {
                    parameter.Condition = ColumnSearchCondition.In;
                }
                return parameter;
            }
        }

        /// <summary>
        /// 关键字查询条件
        /// </summary>
        public class ConnectParameterType
        {
            /// <summary>
            /// listValue is null unless it is set, and GetSqlWhere skips a parameter whose list is
            /// null or empty or whose Name is null.
            /// </summary>
            public ConnectionSign Connect;
            public string Name;
            public SearchSign Condition;
            public List<object> listValue;
        }

        /// <summary>
        /// 连表查询的单个条件
        /// </summary>
        public class JoinElementType
        {
            /// <summary>
            /// One condition inside a join subquery: JoinName is the column, JoinCondition picks
            /// the clause form, and LstJoinValue supplies the values.
            /// </summary>
            public string JoinName;
            public SearchSign JoinCondition;
            public List<object> LstJoinValue;

            public JoinElementType()
            {
            }

            public JoinElementType(string joinname, SearchSign joincondition, List<object> lstvalue)
            {
                JoinName = joinname;
                JoinCondition = joincondition;
                LstJoinValue = lstvalue;
            }
        }

        /// <summary>
        /// 连表查询条件
        /// </summary>
        public class JoinParameterType
        {
            /// <summary>
            /// Name is both the outer column tested with IN and the column the subquery selects
            /// from JoinTabName, so both tables must have a column of that name.
            /// </summary>
            public ConnectionSign Connect;
            public string Name;
            public SearchSign Condition;
            public string JoinTabName;
            public List<JoinElementType> lstJoinElemt;

            public JoinParameterType()
            {
            }

            public JoinParameterType(ConnectionSign con, string name, SearchSign cond, string tabname, List<JoinElementType> lstElem)
            {
                Connect = con;
                Name = name;
                Condition = cond;
                JoinTabName = tabname;
                lstJoinElemt = lstElem;
            }
        }
    }
}
