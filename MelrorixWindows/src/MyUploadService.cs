/*
 * After an upload to the remote service, this code writes the ids and statuses the service
 * returned back into the local plan, group, keyword, idea and extra-idea objects and saves them
 * through the Bll layer. It also checks objects before upload. The work runs top-down:
 * SetUploadedPlan pushes the new plan id into every child that carries the plan's uuid, and
 * SetUploadedGroup maps each group uuid to its new group id by list position. The keyword, idea
 * and extra-idea setters then match each returned row to a local object, store its id and status,
 * and save the matched set. Throughout, a column that was edited is marked in sync by copying its
 * current value into its Backup field and setting its Tag to UnChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.Model;
using static RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.API.Melrorix.CpcIdeaService;
using System.Text.RegularExpressions;
using RENNOTIA.API.Melrorix.CpcService;
using RENNOTIA.API.Melrorix.CpcGrpService;
using RENNOTIA.Common;
using System.Web;
using RENNOTIA.Log;
using RENNOTIA.Bll;
using RENNOTIA.API;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.CpcExtraIdeaService;

namespace Melrorix.Windows
{
    public  class MyUploadService 
    {
         /// <summary>
         /// Regex alternation of control characters and symbol characters. A single match anywhere
         /// in the text rejects it, so a title containing '@' or a carriage return fails
         /// IdeaUploadValidate, and a keyword containing '★' fails KeyUploadValidate.
         /// </summary>
         private static string _pattern = @"\u0003|\u000d|｜|＠|@|\|＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤";
         private static string _urlPattern = @"http://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?";

        /// <summary>
        /// Takes the id the service assigned to an uploaded plan. For each child kind it sets the
        /// id on the in-memory objects whose Planuuid matches and updates the stored rows keyed by
        /// the same uuid. It then clears the plan's change markers and saves the plan itself last.
        /// The lists may hold items of other plans; those items are left alone.
        /// </summary>
        public static void SetUploadedPlan(DBKey dbkey, Int64 planId, MPlan plan,List<MGroup> groups, List<MKeyWord> keywords, List<MIdea> ideas, List<MExtraidea> extraideas)
        {
            // In-memory and stored copies are updated separately, so both must happen for the list
            // and the database to agree after the upload.
            keywords.FindAll(key => { if (key.Planuuid == plan.Planuuid) return true; else return false; }).ForEach(key => key.CpcPlanId = planId);
            RENNOTIA.Bll.BKeyWord.UpdateKeywordPlanId(dbkey, plan.Planuuid, planId);

            extraideas.FindAll(extridea => { if (extridea.Planuuid == plan.Planuuid) { return true; } else { return false; } }).ForEach(idea => { idea.CpcPlanId = planId; });
            RENNOTIA.Bll.BExtraidea.UpdateExtraideaPlanId(dbkey, plan.Planuuid, planId);
            ideas.FindAll(idea => { if (idea.Planuuid == plan.Planuuid) { return true; } else { return false; } }).ForEach(idea => { idea.CpcPlanId = planId; });
            RENNOTIA.Bll.BIdea.UpdateIdeaPlanId(dbkey, plan.Planuuid, planId);

            groups.FindAll(group => { if (group.Planuuid == plan.Planuuid) { return true; } else { return false; } }).ForEach(group => { group.CpcPlanId = planId; });
            RENNOTIA.Bll.BGroup.UpdateGroupPlanId(dbkey, plan.Planuuid, planId);

            
            // Tag is reset to Default so the plan no longer counts as pending for the next upload.
            plan.CpcPlanId = planId;
            plan.Tag = OnlineType.Default;
            // Every column follows one rule: if the value differs from its backup or is flagged
            // Changed, the backup takes the current value and the flag is cleared. For example,
            // Budget 50 with BudgetBackup 30 leaves BudgetBackup at 50 and BudgetTag UnChanged, so
            // later diffs start from the uploaded value.
            if (plan.BudgetBackup != plan.Budget || plan.BudgetTag == ColumnState.Changed)
            {plan.BudgetBackup = plan.Budget;plan.BudgetTag = ColumnState.UnChanged;}
            if (plan.CpcPlanNameBackup != plan.CpcPlanName || plan.CpcPlanNameTag == ColumnState.Changed)
            { plan.CpcPlanNameBackup = plan.CpcPlanName; plan.CpcPlanNameTag = ColumnState.UnChanged; }
            if (plan.ExactNegativeWordsBackup != plan.ExactNegativeWords || plan.ExactNegativeWordsTag == ColumnState.Changed)
            { plan.ExactNegativeWordsBackup = plan.ExactNegativeWords; plan.ExactNegativeWordsTag = ColumnState.UnChanged; }
            if (plan.ExcludeIpsBackup != plan.ExcludeIps || plan.ExcludeIpsTag == ColumnState.Changed)
            { plan.ExcludeIpsBackup = plan.ExcludeIps; plan.ExcludeIpsTag = ColumnState.UnChanged; }
            if (plan.JoinUnionBackup != plan.JoinUnion || plan.JoinUnionTag == ColumnState.Changed)
            { plan.JoinUnionBackup = plan.JoinUnion; plan.JoinUnionTag = ColumnState.UnChanged; }
            if (plan.NegativeWordsBackup != plan.NegativeWords || plan.NegativeWordsTag == ColumnState.Changed)
            { plan.NegativeWordsBackup = plan.NegativeWords; plan.NegativeWordsTag = ColumnState.UnChanged; }
            if (plan.PauseBackup != plan.Pause || plan.PauseTag == ColumnState.Changed)
            { plan.PauseBackup = plan.Pause; plan.PauseTag = ColumnState.UnChanged; }
            if (plan.RegionsBackup != plan.Regions || plan.RegionsTag == ColumnState.Changed)
            { plan.RegionsBackup = plan.Regions; plan.RegionsTag = ColumnState.UnChanged; }
            // The object casts make this a reference comparison, so a separate Schedule instance
            // counts as different even when its contents match. In that case the backup is simply
            // re-pointed at the current instance.
            if ((object)plan.ScheduleBackup != (object)plan.Schedule || plan.ScheduleTag == ColumnState.Changed)
            { plan.ScheduleBackup = plan.Schedule; plan.ScheduleTag = ColumnState.UnChanged; }
            if (plan.ShowProbBackup != plan.ShowProb || plan.ShowProbTag == ColumnState.Changed)
            { plan.ShowProbBackup = plan.ShowProb; plan.ShowProbTag = ColumnState.UnChanged; }
            // The repeat marker is recomputed from the plan name as uploaded, after the name
            // backup above has been refreshed.
            plan.RepeatTag = RENNOTIA.Bll.ModelService.PlanValue.GetPlanRepeatTag(plan.CpcPlanName);
            // The plan row is written after its children, with the id and the cleared tags set
            // above.
            RENNOTIA.Bll.BPlan.Update(dbkey, plan, null);
        }

        /// <summary>
        /// Expects groupArray to be parallel to groups: element i of the response holds the id for
        /// groups[i]. A shorter array throws IndexOutOfRangeException. Two groups with the same
        /// Groupuuid throw ArgumentException at Add. Every keyword, idea and extra idea passed in
        /// must belong to one of these groups, or the dictionary lookups below throw
        /// KeyNotFoundException.
        /// </summary>
        public static void SetUploadedGroup(DBKey dbkey, CpcGrpType[] groupArray, List<MGroup> groups, List<MKeyWord> keywords, List<MIdea> ideas, List<MExtraidea> extraideas)
        {
            Dictionary<string, Int64> groupUuidAndIdDic = new Dictionary<string, Int64>();
            for (int i = 0; i < groups.Count; i++)
            {
                // Example: groups [A, B] with response ids [101, 102] give A→101 and B→102. The
                // map is then reused for every child list and for the stored rows.
                groupUuidAndIdDic.Add(groups[i].Groupuuid, groupArray[i].cpcGrpId);
                groups[i].GroupID = groupArray[i].cpcGrpId;
                groups[i].Tag = OnlineType.Default;
                if (groups[i].ExactNegativeWordsBackup != groups[i].ExactNegativeWords || groups[i].ExactNegativeWordsTag == ColumnState.Changed)
                { groups[i].ExactNegativeWordsBackup = groups[i].ExactNegativeWords; groups[i].ExactNegativeWordsTag = ColumnState.UnChanged; }
                if (groups[i].GroupNameBackup != groups[i].GroupName || groups[i].GroupNameTag == ColumnState.Changed)
                { groups[i].GroupNameBackup = groups[i].GroupName; groups[i].GroupNameTag = ColumnState.UnChanged; }
                if (groups[i].MaxPriceBackup != groups[i].MaxPrice || groups[i].MaxPriceTag == ColumnState.Changed)
                { groups[i].MaxPriceBackup = groups[i].MaxPrice; groups[i].MaxPriceTag = ColumnState.UnChanged; }
                if (groups[i].NegativeWordsBackup != groups[i].NegativeWords || groups[i].NegativeWordsTag == ColumnState.Changed)
                { groups[i].NegativeWordsBackup = groups[i].NegativeWords; groups[i].NegativeWordsTag = ColumnState.UnChanged; }
                if (groups[i].PauseBackup != groups[i].Pause || groups[i].PauseTag == ColumnState.Changed)
                { groups[i].PauseBackup = groups[i].Pause; groups[i].PauseTag = ColumnState.UnChanged; }
                // Recomputed per group from its plan uuid and current name.
                groups[i].RepeatTag = RENNOTIA.Bll.ModelService.GroupValue.GetGroupRepeatTag(groups[i].Planuuid, groups[i].GroupName);
            }

            // A keyword whose Groupuuid is not in the map makes this indexer throw before any
            // database update.
            keywords.ForEach(keyword => keyword.GroupID = groupUuidAndIdDic[keyword.Groupuuid]);
            // The stored keyword rows are rewritten from the whole uuid→id map, not only from the
            // in-memory list.
            RENNOTIA.Bll.BKeyWord.UpdateKeywordGroupId(dbkey, groupUuidAndIdDic);

            ideas.ForEach(idea => idea.GroupID = groupUuidAndIdDic[idea.Groupuuid]);
            RENNOTIA.Bll.BIdea.UpdateIdeaGroupId(dbkey, groupUuidAndIdDic);
            extraideas.ForEach(extridea => extridea.GroupId = groupUuidAndIdDic[extridea.Groupuuid]);
            RENNOTIA.Bll.BExtraidea.UpdateExtraideaGroupId(dbkey, groupUuidAndIdDic);
            // Groups are saved last, after their children already carry the new ids.
            RENNOTIA.Bll.BGroup.Update(dbkey, groups, null);
        }

         /// <summary>
         /// Deleted plans always pass. Any other plan must have LocalState Succeed. A new plan also
         /// needs fewer than 300 plans already uploaded for its account: a count of 299 passes and
         /// 300 fails. The message is assigned rather than appended, so when both checks fail only
         /// the count message remains.
         /// </summary>
         public static bool PlanUploadValidate(DBKey key,MPlan plan,ref string errMsg)
         {
             bool flag = true;
             if (plan.Tag != OnlineType.Delete)
             {if (plan.LocalState != ErrorCode.Succeed)
                 { flag = false;errMsg = "本地信息设置错误";}
                 if (plan.Tag == OnlineType.Add && RENNOTIA.Bll.BPlan.GetUploadedCount(key, plan.AccountID) >= 300)
                 { flag = false; errMsg = "推广计划数目超过限制"; }
             }
             return flag;
         }

         /// <summary>
         /// Same scheme as the plan check, except the limit is 1000 uploaded groups in the group's
         /// plan, counted by Planuuid.
         /// </summary>
         public static bool GroupUploadValidate(DBKey key, MGroup group,ref string errMsg)
         {
             
             bool flag = true;
             if (group.Tag != OnlineType.Delete)
             {
                 if (group.LocalState != ErrorCode.Succeed)
                 {
                     flag = false;
                     errMsg = "本地设置错误";
                 }
                if (group.Tag == OnlineType.Add && RENNOTIA.Bll.BGroup.GetUploadGroupCount(key,group.Planuuid) >= 1000)
                 {
                     flag = false;
                     errMsg = "推广组数目超过限制";
                 }

             }
             return flag;
         }

         /// <summary>
         /// Deleted ideas always pass. Otherwise title, first description and a non-empty second
         /// description are each tested against _pattern, and each failure appends its message. The
         /// domain check assigns its message instead of appending, which replaces any text added
         /// before it.
         /// </summary>
         public static bool IdeaUploadValidate(MAccount account,MIdea idea,ref string errMsg)
         {
             bool flag = true;
             if (idea.Tag != OnlineType.Delete)
             {if (Regex.IsMatch(idea.Title, _pattern))
                 {flag = false;errMsg += "标题包含非法字节;";}
             if (Regex.IsMatch(idea.Description1, _pattern))
             { flag = false; errMsg += "描述1包含非法字节;"; }
             if (idea.Description2 != string.Empty)
             { if (Regex.IsMatch(idea.Description2, _pattern))
                 { flag = false; errMsg += "描述2包含非法字节"; }
             }
             if (account != null && account.domains != null)
             {
                 // Checks the visit URL against the account's bound domains. The check runs only
                 // when the account and its domain list are present.
                 if (!MyTools.ValidateDomain(account.domains, idea.VisitUrl, false)) { flag = false; errMsg = "访问URL连接主域名和绑定的URL的主域名不一致"; }
             }

             }
             return flag;
         }
         /// <summary>
         /// Returns true for every extra idea and leaves errMsg unchanged.
         /// </summary>
         public static bool ExtraIdeaUploadValidate(MAccount account,MExtraidea idea,ref string errMsg)
         {
            
             bool flag = true;
             return flag;
         }

         /// <summary>
         /// Deleted keywords always pass. Otherwise messages are appended, so one call can report
         /// the pattern, negative-word and both domain failures together.
         /// </summary>
         public static bool KeyUploadValidate(RENNOTIA.Model.MAccount account, MPlan plan, MKeyWord key,ref string errMsg)
         {
             bool flag = true;
             if (key.Tag != OnlineType.Delete)
             {if (Regex.IsMatch(key.Cpc, _pattern))
                 { flag = false; errMsg += "关键词包含非法字节;";}
             // Array.IndexOf uses exact string equality, so a word that differs only in case or
             // width is not found.
             bool isPlanNegWords = false;
             if (plan.NegativeWords != null && plan.NegativeWords.Length > 0 && Array.IndexOf(plan.NegativeWords, key.Cpc) >= 0)
             {isPlanNegWords = true;}
             // The negative-word rejection sits inside this block. A keyword listed only in
             // NegativeWords is rejected only when ExactNegativeWords is non-empty: NegativeWords
             // ["x"] with ExactNegativeWords empty lets "x" pass.
             if (plan.ExactNegativeWords != null && plan.ExactNegativeWords.Length > 0)
             {
                 if (isPlanNegWords || Array.IndexOf(plan.ExactNegativeWords, key.Cpc) >= 0)
                 {flag = false;errMsg += "该词为否定关键词;";}
             }
             // Both the PC and the mobile visit URL are checked against the account domains, with
             // the last argument true, unlike the idea check.
             if (account != null && account.domains != null)
             {
                 if (!MyTools.ValidateDomain(account.domains, key.VisitUrl, true))
                 { flag = false; errMsg += "访问URL连接主域名和注册推广的URL的主域名不一致;"; }
                 if (!MyTools.ValidateDomain(account.domains, key.MobileVisitUrl, true))
                 { flag = false; errMsg += "访问URL连接主域名和注册推广的移动访问URL的主域名不一致;"; }
             }
             }
             return flag;
         }
         private static object diclock = new object();
         /// <summary>
         /// Matches each returned keyword to a local one by group id plus normalized text, copies
         /// its id and status, clears its change markers and saves all matches in one call. A null
         /// response array returns without touching anything.
         /// </summary>
         public static void SetUploadKeyword(DBKey  dbkey,CpcType[] keywordArray, List<MKeyWord> keys)
         {
             if (keywordArray == null)
                 return;
             Dictionary<string, MKeyWord> dickeys = new Dictionary<string, MKeyWord>();
             try
             {
                 string key = string.Empty;
                 foreach (MKeyWord o in keys)
                 {
                     // Key is the group id followed by the text after MyConvert.ConvertFullToHalf
                     // and Trim, with no separator: GroupID 12 and normalized text "abc" give
                     // "12abc".
                     key = o.GroupID.ToString() + MyConvert.ConvertFullToHalf(o.Cpc).Trim();
                     // When several local keywords share a key, only the first one is kept. Every
                     // returned row with that key then updates that same object.
                     if (!dickeys.Keys.Contains(key))
                     {
                         dickeys.Add(key, o);
                     }
                 }
                 // Only clears the local parameter; the caller's list is unaffected.
                 keys = null;
                 List<MKeyWord> keyList = new List<MKeyWord>();
                 {
                     for (int i = 0; i != keywordArray.Length; i++)
                     {
                         // Rows with no positive cpcId are skipped, so their local keywords keep
                         // their pending state.
                         if (keywordArray[i].cpcId > 0)
                         {

                             // The lookup key must be built exactly as when the dictionary was
                             // filled: group ID followed by the half-width, trimmed keyword. A
                             // returned keyword with no local match throws KeyNotFoundException
                             // here, which the catch below logs and passes up, so no keyword in
                             // this call gets saved.
                             MKeyWord okey = dickeys[keywordArray[i].cpcGrpId.ToString() + MyConvert.ConvertFullToHalf(keywordArray[i].cpc).Trim()];
                             if (okey != null)
                             {
                                 okey.CpcId = keywordArray[i].cpcId;
                                 // The numeric status from the response is cast directly to
                                 // StatusAll.
                                 okey.Status = (StatusAll)keywordArray[i].status;
                                 okey.Tag = OnlineType.Default;
                                 if (okey.MatchTypeBackup != okey.MatchType || okey.MatchTypeTag == ColumnState.Changed)
                                 {
                                     okey.MatchTypeBackup = okey.MatchType;
                                     okey.MatchTypeTag = ColumnState.UnChanged;
                                 }
                                 if (okey.PauseBackup != okey.Pause || okey.PauseTag == ColumnState.Changed)
                                 {
                                     okey.PauseBackup = okey.Pause;
                                     okey.PauseTag = ColumnState.UnChanged;
                                 }
                                 if (okey.PriceBackup != okey.Price || okey.PriceTag == ColumnState.Changed)
                                 {
                                     okey.PriceBackup = okey.Price;
                                     okey.PriceTag = ColumnState.UnChanged;
                                 }
                                 if (okey.VisitUrlBackup != okey.VisitUrl || okey.VisitUrlTag == ColumnState.Changed)
                                 {
                                     okey.VisitUrlBackup = okey.VisitUrl;
                                     okey.VisitUrlTag = ColumnState.UnChanged;
                                 }
                                 if (okey.MobileVisitUrlBackup != okey.MobileVisitUrl || okey.MobileVisitUrlTag == ColumnState.Changed)
                                 {
                                     okey.MobileVisitUrlBackup = okey.MobileVisitUrl;
                                     okey.MobileVisitUrlTag = ColumnState.UnChanged;
                                 }
                                 if (okey.IsGroupPriceBackup != okey.IsGroupPrice || okey.IsGroupPriceTag == ColumnState.Changed)
                                 {
                                     okey.IsGroupPriceBackup = okey.IsGroupPrice;
                                     okey.IsGroupPriceTag = ColumnState.UnChanged;
                                 }
                                 // Repeat marker recomputed from the keyword's group uuid and
                                 // text.
                                 okey.RepeatTag = RENNOTIA.Bll.ModelService.KeywordValue.GetKeywordRepeatTag(okey.Groupuuid, okey.Cpc);
                                 keyList.Add(okey);
                             }
                         }
                     }
                     // Only the keywords that were matched are saved. This call sits inside the
                     // try, so any failure is logged and then passed up to the caller.
                     RENNOTIA.Bll.BKeyWord.Update(dbkey, keyList, null);
                 }
             }
             catch (Exception ex)
             {MyLog.DalSqlite.Print.Debug("上传完成，更新本地数据出错", ex); throw;}
             finally
             {dickeys = null;}
         }

         /// <summary>
         /// Matches each returned idea to a local one, sets its id and status, clears its change
         /// markers and saves the matched set. In batch mode ideaUuids must be parallel to
         /// ideaArray and names the local idea for each row. Otherwise ideas are matched by
         /// content. A null response array returns with nothing changed.
         /// </summary>
         public static void SetUploadIdea(DBKey dbkey, CpcIdeaType[] ideaArray, List<MIdea> ideas, bool isBatch, List<string> ideaUuids)
         {
             if (ideaArray == null)
                 return;
             List<MIdea> ideaList = new List<MIdea>();
             Dictionary<string, MIdea> dicIdea = new Dictionary<string, MIdea>();
             try
             {
                 // Throws if two ideas share an Ideauuid. The catch below logs it and passes it up, and then
                 // no idea in this call is updated.
                 dicIdea = ideas.ToDictionary(i => i.Ideauuid);
                  MIdea tempIdea;
                  for (int i = 0; i != ideaArray.Length; i++)
                  {
                      // Rows without a positive id are skipped and their local ideas stay pending.
                      if (ideaArray[i].cpcIdeaId > 0)
                      {
                          tempIdea = null;
                          // Batch lookup throws KeyNotFoundException for an unknown uuid, or
                          // ArgumentOutOfRangeException if ideaUuids is shorter than the response.
                          if (isBatch)
                          {tempIdea = dicIdea[ideaUuids[i]];}
                          else
                          {
                              string resultVisitUrl = ideaArray[i].visitUrl.StartsWith("http://") ? ideaArray[i].visitUrl.Substring(7) : ideaArray[i].visitUrl;
                              string resultShowUrl = ideaArray[i].showUrl.StartsWith("http://") ? ideaArray[i].showUrl.Substring(7) : ideaArray[i].showUrl;
                              string resultMobileVisitUrl = string.Empty;
                              string resultMobileShowUrl = string.Empty;
                              if (!string.IsNullOrEmpty(ideaArray[i].mobileVisitUrl))
                              {resultMobileVisitUrl = ideaArray[i].mobileVisitUrl.StartsWith("http://") ? ideaArray[i].mobileVisitUrl.Substring(7) : ideaArray[i].mobileVisitUrl;}
                              if (!string.IsNullOrEmpty(ideaArray[i].mobileShowUrl))
                              {resultMobileShowUrl = ideaArray[i].mobileShowUrl.StartsWith("http://") ? ideaArray[i].mobileShowUrl.Substring(7) : ideaArray[i].mobileShowUrl;}
                              // A local idea matches when title and both descriptions are equal
                              // after MyConvert.ConvertFullToHalf, and the group id and all four
                              // stripped URLs are equal. Find returns the first hit, so identical
                              // ideas in one group all resolve to the same object.
                              tempIdea = ideas.Find(idea => { string visitUrl = idea.VisitUrl.StartsWith("http://") ? idea.VisitUrl.Substring(7) : idea.VisitUrl; string showUrl = idea.ShowUrl.StartsWith("http://") ? idea.ShowUrl.Substring(7) : idea.ShowUrl; string mVisitUrl = idea.MobileVisitUrl.StartsWith("http://") ? idea.MobileVisitUrl.Substring(7) : idea.MobileVisitUrl; string mShowUrl = idea.MobileShowUrl.StartsWith("http://") ? idea.MobileShowUrl.Substring(7) : idea.MobileShowUrl; if (MyConvert.ConvertFullToHalf(idea.Title).Equals(MyConvert.ConvertFullToHalf(ideaArray[i].title)) && MyConvert.ConvertFullToHalf(idea.Description1).Equals(MyConvert.ConvertFullToHalf(ideaArray[i].description1)) && MyConvert.ConvertFullToHalf(idea.Description2).Equals(MyConvert.ConvertFullToHalf(ideaArray[i].description2))) { if (idea.GroupID.Equals(ideaArray[i].cpcGrpId) && visitUrl.Equals(resultVisitUrl) && showUrl.Equals(resultShowUrl) && mVisitUrl.Equals(resultMobileVisitUrl) && mShowUrl.Equals(resultMobileShowUrl)) { return true; } }return false; });
                          }
                          // A response row with no local match is ignored rather than treated as
                          // an error.
                          if (tempIdea != null)
                          {
                              tempIdea.IdeaID = ideaArray[i].cpcIdeaId;
                              tempIdea.Tag = OnlineType.Default;
                              tempIdea.Status = (StatusAll)ideaArray[i].status;
                              if (tempIdea.Description1Backup != tempIdea.Description1 || tempIdea.Description1Tag == ColumnState.Changed)
                              { tempIdea.Description1Backup = tempIdea.Description1; tempIdea.Description1Tag = ColumnState.UnChanged; }
                              if (tempIdea.Description2Backup != tempIdea.Description2 || tempIdea.Description2Tag == ColumnState.Changed)
                              { tempIdea.Description2Backup = tempIdea.Description2; tempIdea.Description2Tag = ColumnState.UnChanged; }
                              if (tempIdea.TitleBackup != tempIdea.Title || tempIdea.TitleTag == ColumnState.Changed)
                              { tempIdea.TitleBackup = tempIdea.Title; tempIdea.TitleTag = ColumnState.UnChanged; }
                              if (tempIdea.VisitUrlBackup != tempIdea.VisitUrl || tempIdea.VisitUrlTag == ColumnState.Changed)
                              { tempIdea.VisitUrlBackup = tempIdea.VisitUrl; tempIdea.VisitUrlTag = ColumnState.UnChanged; }
                              if (tempIdea.ShowUrlBackup != tempIdea.ShowUrl || tempIdea.ShowUrlTag == ColumnState.Changed)
                              { tempIdea.ShowUrlBackup = tempIdea.ShowUrl; tempIdea.ShowUrlTag = ColumnState.UnChanged; }
                              if (tempIdea.MobileVisitUrlBackup != tempIdea.MobileVisitUrl || tempIdea.MobileVisitUrlTag == ColumnState.Changed)
                              { tempIdea.MobileVisitUrlBackup = tempIdea.MobileVisitUrl; tempIdea.MobileVisitUrlTag = ColumnState.UnChanged; }
                              if (tempIdea.MobileShowUrlBackup != tempIdea.MobileShowUrl || tempIdea.MobileShowUrlTag == ColumnState.Changed)
                              { tempIdea.MobileShowUrlBackup = tempIdea.MobileShowUrl; tempIdea.MobileShowUrlTag = ColumnState.UnChanged; }
                              if (tempIdea.PauseBackup != tempIdea.Pause || tempIdea.PauseTag == ColumnState.Changed)
                              { tempIdea.PauseBackup = tempIdea.Pause; tempIdea.PauseTag = ColumnState.UnChanged; }
                              // Repeat marker recomputed from the group uuid, the texts and both
                              // URLs.
                              tempIdea.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(tempIdea.Groupuuid, tempIdea.Title, tempIdea.Description1, tempIdea.Description2, tempIdea.ShowUrl, tempIdea.VisitUrl);
                              ideaList.Add(tempIdea);
                          }
                      }
                  }
                  // Only the matched ideas are saved, together in one call.
                  RENNOTIA.Bll.BIdea.Update(dbkey, ideaList, null);
             }
             catch (Exception ex)
             {
                 MyLog.DalSqlite.Print.Debug("上传完成，更新本地数据出错", ex);
                 throw;
             }
             finally
             {dicIdea = null;ideas = null;}
         }

         /// <summary>
         /// Same flow as the idea method, but without a try block. In batch mode an unknown uuid
         /// gives null and the row is skipped instead of throwing. In content mode the first extra
         /// idea with the same group id and device type is taken.
         /// </summary>
         public static void SetUploadExtraIdea(DBKey dbkey, CpcExIdeaType[] extraideaArray, List<MExtraidea> extraideas, bool isBatch, List<string> extraideaUuids)
         {
             if (extraideaArray == null)
                 return;
             List<MExtraidea> extraIdeaList = new List<MExtraidea>();
             MExtraidea tempExtraidea;
             MExtraideaSubchain esc;
             for (int i = 0; i != extraideaArray.Length; i++)
             {
                 if (extraideaArray[i].cpcExtraIdeaId > 0)
                 {
                     tempExtraidea = null;
                     if (isBatch)
                     {
                         tempExtraidea = extraideas.Find(o => o.Extraideauuid == extraideaUuids[i]);
                     }
                     else
                     { tempExtraidea = extraideas.Find(extraidea => {  if (extraidea.GroupId.Equals( extraideaArray[i].cpcGrpId) )  { return extraidea.DeviceType.Equals( extraideaArray[i].cpcExtraIdeaDeviceType); } return false; }); }
                     if (tempExtraidea != null)
                     {
                         tempExtraidea.ExtraideaId = extraideaArray[i].cpcExtraIdeaId;
                         tempExtraidea.Tag = OnlineType.Default;
                         // Unlike the other setters, the pause backup is copied without checking
                         // its tag, and LocalState is forced to Succeed.
                         tempExtraidea.PauseBackup = tempExtraidea.Pause;
                         tempExtraidea.LocalState = ErrorCode.Succeed;
                         // Sub-chain and picture review statuses are cast straight from the
                         // response codes.
                         tempExtraidea.SubchainStatus = (StatusAll)extraideaArray[i].subChainCheckStatus;
                         tempExtraidea.PicStatus = (StatusAll)extraideaArray[i].picCheckStatus;
                         if (extraideaArray[i].exIdeaSubChains != null)
                         {
                             foreach (ExIdeaSubChainType chainType in extraideaArray[i].exIdeaSubChains)
                             {
                                 // Sub-chains are paired by Rank. Two local entries with the same
                                 // rank make SingleOrDefault throw. A returned rank with no local
                                 // entry yields null, and the next line then throws.
                                 esc = tempExtraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == chainType.rank);
                                 esc.SubchainId = chainType.exIdeaSubChainId;
                                 esc.NameTag = ColumnState.UnChanged;
                                 esc.NameBackup = esc.Name;
                                 esc.UrlTag = ColumnState.UnChanged;
                                 esc.UrlBackup = esc.Url;
                             }
                         }
                         if (extraideaArray[i].exIdeaPic != null)
                         {
                             // The response holds one picture, so every local picture receives the
                             // same id and CDN URL.
                             foreach (MExtraideaPic pic in tempExtraidea.PicList)
                             {
                                 pic.PicId = extraideaArray[i].exIdeaPic.exIdeaPicId;
                                 pic.PicCdnUrl = extraideaArray[i].exIdeaPic.picUploadUrl;
                                 pic.PicTag = ColumnState.UnChanged;
                                 pic.PicBackup = pic.Pic;
                                 pic.PicUrlTag = ColumnState.UnChanged;
                                 pic.PicUrlBackup = pic.PicUrl;
                             }
                         }
                         // Added even when no sub-chains or picture came back, so its id and
                         // status are still saved.
                         extraIdeaList.Add(tempExtraidea);
                     }
                 }
             }
             // As in the keyword and idea methods, an exception here reaches the caller and
             // nothing is saved.
             RENNOTIA.Bll.BExtraidea.Update(dbkey, extraIdeaList, null);
         }

    }
}
