/*
 * Writes one account's selected plans, groups, keywords, ideas and extra ideas to a StreamWriter
 * as tab-separated lines under a single header row. The constructor loads the account record and
 * builds the database key once. Export then walks from each plan to its groups, and from each
 * group to its keyword, idea and extra-idea rows, calling one Get* builder per row kind. Each
 * builder repeats the account, plan and group cells that lead to its row, so a line can be read on
 * its own under the header from GetTitle. The schedule string is computed once per plan in Export
 * and handed down to every builder for that plan.
 */
using Melrorix.Language;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static Melrorix.Windows.MyControl.MyExportTreeView;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// The header built by GetTitle has 59 cells: account 1–4, plan 5–14, group 15–18, keyword
    /// 19–28, idea 29–37, PC extra idea 38–49 and mobile extra idea 50–59. Each row builder places
    /// its values by counting tabs against this layout. A column added to the title therefore has
    /// to be added at the same position in every builder that reaches it.
    /// </summary>
    class AllExport : IExport
    {
        /// <summary>
        /// Header labels: the fields starting out empty here are replaced with AppLanguage text in
        /// the constructor, while the fields with literal text go into the header as written.
        /// </summary>
        protected string AccountName = string.Empty;
        protected string AccountState = string.Empty;
        protected string AccountBudget = string.Empty;
        protected string AccountPutArea = string.Empty;
        protected string AccountIPExclude = string.Empty;

        protected string PlanName = string.Empty;
        protected string PlanStatus = string.Empty;
        protected string PlanPause = string.Empty;
        protected string PlanBudget = string.Empty;
        protected string PlanIsContentJoin = string.Empty;
        protected string NormalAcc = "正常";
        protected string UpdateAcc = "修改";
        protected string PlanRegions = "投放地区";
        protected string PlanPausePeriod = "暂停投放时段";
        protected string PlanNegativeKeyword = "否定关键词";
        protected string PlanExactNegativeKeyword = "精确否定关键词";
        protected string PlanBudgetOffLine = "到达预算下线时间";

        protected string GroupName = "推广组名称";
        protected string GroupStatus = "推广组状态";
        protected string GroupPause = "推广组启用/暂停信息";
        protected string GroupPrice = "推广组出价";

        protected string KeywordName = "关键词";
        protected string KeywordStatus = "状态";
        protected string KeywordPause = "启用/暂停信息";
        protected string KeywordIsShow = "能否展现";
        protected string KeywordQuality = "计算机质量度";
        protected string KeywordMbQuality = "移动质量度";
        protected string KeywordMatchMethod = "匹配方式";
        protected string KeywordPrice = "出价";
        protected string KeywordAccessUrl = "关键词默认访问URL";

        protected string IdeaName = "创意标题";
        protected string IdeaDes1 = "描述一";
        protected string IdeaDes2 = "描述二";
        protected string IdeaState = "状态";
        protected string IdeaPause = "启用/暂停";
        protected string IdeaURL = "创意默认访问URL";
        protected string IdeaShowURL = "创意默认显示URL";

        protected string ExtraIdeaSubChain1 = "子链1名称";
        protected string ExtraIdeaSubChain1URL = "子链1访问URL";
        protected string ExtraIdeaSubChain2 = "子链2名称";
        protected string ExtraIdeaSubChain2URL = "子链2访问URL";
        protected string ExtraIdeaSubChain3 = "子链3名称";
        protected string ExtraIdeaSubChain3URL = "子链3访问URL";
        protected string ExtraIdeaSubChain4 = "子链4名称";
        protected string ExtraIdeaSubChain4URL = "子链4访问URL";
        protected string ExtraIdeaSubChain5 = "子链5名称";
        protected string ExtraIdeaSubChain5URL = "子链5访问URL";
        protected string ExtraIdeaPic = "图片";
        protected string ExtraIdeaPicURL = "图片访问URL";
        protected string ExtraIdeaMobileSubChain1 = "子链1移动名称";
        protected string ExtraIdeaMobileSubChain1URL = "子链1移动访问URL";
        protected string ExtraIdeaMobileSubChain2 = "子链2移动名称";
        protected string ExtraIdeaMobileSubChain2URL = "子链2移动访问URL";
        protected string ExtraIdeaMobileSubChain3 = "子链3移动名称";
        protected string ExtraIdeaMobileSubChain3URL = "子链3移动访问URL";
        protected string ExtraIdeaMobileSubChain4 = "子链4移动名称";
        protected string ExtraIdeaMobileSubChain4URL = "子链4移动访问URL";
        protected string ExtraIdeaMobilePic = "移动图片";
        protected string ExtraIdeaMobilePicURL = "图片移动访问URL";

        /// <summary>
        /// These four mobile labels are not written last: GetTitle puts each one right after its PC
        /// counterpart, for example the mobile price ratio right after the plan budget.
        /// </summary>
        protected string PlanMobilePriceRatio = "推广计划移动出价比例";
        protected string KeywordMobileVisitUrl = "关键词移动访问URL";
        protected string IdeaMobileVisitUrl = "创意移动访问URL";
        protected string IdeaMobileShowUrl = "创意移动显示URL";
        /// <summary>
        /// _m supplies the account id, the plan uuid list and the group uuid lists per plan.
        /// _account is loaded once and read by every row builder, and aDbkey is passed to every
        /// data lookup.
        /// </summary>
        Model _m;
        RENNOTIA.Model.MAccount _account;
        RENNOTIA.Model.DBKey aDbkey;

        /// <summary>
        /// Must complete before Export, since _account and aDbkey are set only here and every row
        /// and lookup reads them. The key carries the account id as text, e.g. AccountID 12345
        /// gives Key "12345", and the same id selects the account record.
        /// </summary>
        public AllExport(Model m)
        {
            AccountName = AppLanguage.MyExport_AccountName;
            AccountState = AppLanguage.MyExport_AccountState;
            AccountBudget = AppLanguage.MyExport_AccountBudget;
            AccountPutArea = AppLanguage.MyExport_AccountPutArea;
            AccountIPExclude = AppLanguage.MyExport_AccountIPExclude;

            PlanName = AppLanguage.MyExport_PlanName;
            PlanStatus = AppLanguage.MyExport_PlanStatus;
            PlanPause = AppLanguage.MyExport_PlanPause;
            PlanBudget = AppLanguage.MyExport_PlanBudget;
            PlanIsContentJoin = AppLanguage.MyExport_PlanIsContentJoin;
            _m = m;
            aDbkey = new RENNOTIA.Model.DBKey
            {
                Type = RENNOTIA.Model.DBType.Melrorix,
                Key = _m.AccountID.ToString()
            };

            _account = RENNOTIA.Bll.BAccount.GetAccountByAccountId(aDbkey, _m.AccountID);
        }

        /// <summary>
        /// Output order is the header line, the account line, then for each plan in the order
        /// GetPlanByUuids returns: its plan line, then for each group its group line followed by
        /// all its keyword lines, all its idea lines and all its extra-idea lines. A group with no
        /// keywords, ideas or extra ideas still gets its group line.
        /// </summary>
        public void Export(StreamWriter sw)
        {
            sw.WriteLine(this.GetTitle());
            sw.WriteLine(this.GetAccount());
            // Only the plans whose uuids are in _m.Planuuids are fetched, so unselected plans
            // never appear in the output.
            List<RENNOTIA.Model.MPlan> planList = RENNOTIA.Bll.BPlan.GetPlanByUuids(aDbkey, _m.Planuuids);
            for (int i = 0; i < planList.Count; i++)
            {
                RENNOTIA.Model.MPlan plan = planList[i];
                // Formatted once per plan and reused for the plan line and every line under it;
                // when Schedule is null the ?. operator passes null to ScheduleToString instead of
                // calling ToArray.
                string scheduleToString = RENNOTIA.Bll.ModelService.PlanValue.ScheduleToString(plan.Schedule?.ToArray());
                sw.WriteLine(this.GetPlan(plan, scheduleToString));
                // Groupuuids is indexed by the plan uuid, so each selected plan needs an entry
                // there; that list also limits which groups, keywords, ideas and extra ideas are
                // fetched for the plan.
                List<string> groupUuids = _m.Groupuuids[plan.Planuuid];
                List<RENNOTIA.Model.MGroup> groupList = RENNOTIA.Bll.BGroup.GetGroupByIDs(aDbkey, groupUuids);
                // Keywords, ideas and extra ideas for all of the plan's selected groups are
                // fetched with one call each and keyed by group uuid, so the group loop below only
                // does dictionary reads.
                Dictionary<string, List<RENNOTIA.Model.MKeyWord>> keywordDict = RENNOTIA.Bll.BKeyWord.GetKeywordsByPlanUuid(aDbkey, plan.Planuuid, groupUuids.ToArray());
                Dictionary<string, List<RENNOTIA.Model.MIdea>> ideaDict = RENNOTIA.Bll.BIdea.GetIdeasByPlanUuid(aDbkey, plan.Planuuid, groupUuids.ToArray());
                Dictionary<string, List<RENNOTIA.Model.MExtraidea>> extraideaDict = RENNOTIA.Bll.BExtraidea.GetExtraideasByPlanUuid(aDbkey, plan.Planuuid, _m.Groupuuids[plan.Planuuid].ToArray());
                foreach (RENNOTIA.Model.MGroup group in groupList)
                {
                    sw.WriteLine(this.GetGroup(plan, scheduleToString, group));
                    List<RENNOTIA.Model.MKeyWord> keywords = null;
                    // A group missing from a dictionary gets an empty list, so it writes no lines
                    // of that kind instead of throwing.
                    if (!keywordDict.TryGetValue(group.Groupuuid, out keywords))
                    {
                        keywords = new List<RENNOTIA.Model.MKeyWord>();
                    }
                    List<RENNOTIA.Model.MIdea> ideas = null;
                    if (!ideaDict.TryGetValue(group.Groupuuid, out ideas))
                    {
                        ideas = new List<RENNOTIA.Model.MIdea>();
                    }
                    foreach (RENNOTIA.Model.MKeyWord key in keywords)
                    {
                        sw.WriteLine(this.GetKeyword(plan, scheduleToString, group, key));
                    }
                    foreach (RENNOTIA.Model.MIdea idea in ideas)
                    {
                        sw.WriteLine(this.GetIdea(plan, scheduleToString, group, idea));
                    }
                    List<RENNOTIA.Model.MExtraidea> extraideas = null;
                    if (!extraideaDict.TryGetValue(group.Groupuuid, out extraideas))
                    {
                        extraideas = new List<RENNOTIA.Model.MExtraidea>();
                    }
                    // Extra ideas come after ideas within each group; each one becomes a single
                    // line whose layout depends on its device type.
                    foreach (RENNOTIA.Model.MExtraidea extraidea in extraideas)
                    {
                        sw.WriteLine(this.GetExtraIdeas(plan, scheduleToString, group, extraidea));
                    }
                }
            }
        }

        /// <summary>
        /// Builds an idea line: the 18 account, plan and group cells, ten empty keyword cells, then
        /// nine idea cells ending at cell 37. The extra-idea cells are left off the end of the line
        /// rather than padded.
        /// </summary>
        private string GetIdea(RENNOTIA.Model.MPlan _plan, string aScheduleToString, RENNOTIA.Model.MGroup _group, RENNOTIA.Model.MIdea _idea)
        {
            // The plan's region cell: when the plan uses the account regions (IsAccountRegions
            // true) it holds the AppSetting.UseAccountRegions text. Otherwise the plan's own
            // region ids are rendered by SmallAccountCitiesToProvince when isSmallAccount reports
            // the "region_city" case for the plan's account, and by RegionService.GetAreaToString
            // in every other case. The same choice is repeated in each plan-level builder.
            string _regions = string.Empty;
            if (RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(_plan.AccountID, "region_city"))
            {

                _regions = Convert.ToBoolean(_plan.IsAccountRegions) ? AppSetting.UseAccountRegions : SmallAccountCitiesToProvince(_plan.Regions);
            }
            else
            {
                _regions = Convert.ToBoolean(_plan.IsAccountRegions) ? AppSetting.UseAccountRegions : RENNOTIA.Model.RegionService.GetAreaToString(_plan.Regions);
            }
            // Cells 1–4 repeat the account line, using the account's own small-account check for
            // its regions; cells 5–14 match GetPlan with cell 14 empty; cells 15–18 match
            // GetGroup. The tab after the group price plus the ten lone tabs that follow it leave
            // cells 19–28 blank, so the idea title lands in cell 29.
            string record = string.Concat(_account.AccountName, "\t",
                         RENNOTIA.Model.ModelService.AccountValue.BudgetValue(_account.Budget), "\t",
                         RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(_account.AccountID, "region_city") ? SmallAccountCitiesToProvince(_account.Regions ): RENNOTIA.Model.RegionService.GetAreaToString(_account.Regions), "\t",
                         RENNOTIA.Common.MyTools.StrsToString(_account.ExcludeIps, ";"), "\t",
                         _plan.CpcPlanName, "\t",
                         RENNOTIA.Bll.ModelService.PlanValue.StatusStr(_plan.Status, _plan.Tag), "\t",
                         RENNOTIA.Bll.ModelService.PlanValue.BudgetValue(Convert.ToInt64(_plan.Budget)), "\t",
                         _plan.MobilePriceRate, "\t",
                         RENNOTIA.Bll.ModelService.PlanValue.JoinUnionStr(_plan.JoinUnion), "\t",
                         _regions, "\t",
                         aScheduleToString, "\t",
                         RENNOTIA.Common.MyTools.StrsToString(_plan.NegativeWords, ";"), "\t",
                         RENNOTIA.Common.MyTools.StrsToString(_plan.ExactNegativeWords, ";"), "\t",
                         string.Empty, "\t",
                         _group.GroupName, "\t",
                         RENNOTIA.Bll.ModelService.GroupValue.StatusStr(_group.Tag, Convert.ToInt32(_group.Status)), "\t",
                         RENNOTIA.Bll.ModelService.GroupValue.PauseStr(_group.Pause), "\t",
                         RENNOTIA.Bll.ModelService.GroupValue.MaxPriceStr(_group.MaxPrice), "\t",
                         "\t",
                        "\t",
                        "\t",
                        "\t",
                        "\t",
                        "\t",
                        "\t",
                        "\t",
                        "\t",
                        "\t",
                         _idea.Title, "\t",
                         _idea.Description1, "\t",
                         _idea.Description2, "\t",
                         RENNOTIA.Bll.ModelService.IdeaValue.StatusStr(_idea.Tag, Convert.ToInt32(_idea.Status)), "\t",
                         RENNOTIA.Bll.ModelService.IdeaValue.PauseStr(_idea.Pause), "\t",
                         _idea.VisitUrl, "\t",
                         _idea.ShowUrl, "\t",
                         _idea.MobileVisitUrl, "\t",
                         _idea.MobileShowUrl);
            return record;
        }

        /// <summary>
        /// Builds an extra-idea line: 18 leading cells, 19 blank keyword and idea cells, then
        /// either the PC block in cells 38–49, or blank PC cells followed by the mobile block in
        /// cells 50–59.
        /// </summary>
        private string GetExtraIdeas(RENNOTIA.Model.MPlan _plan, string aScheduleToString, RENNOTIA.Model.MGroup _group, RENNOTIA.Model.MExtraidea extraidea)
        {
            string _regions = string.Empty;
            if (RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(_plan.AccountID, "region_city"))
            {

                _regions = Convert.ToBoolean(_plan.IsAccountRegions) ? AppSetting.UseAccountRegions : SmallAccountCitiesToProvince(_plan.Regions);
                    
            }
            else
            {
                _regions = Convert.ToBoolean(_plan.IsAccountRegions) ? AppSetting.UseAccountRegions : RENNOTIA.Model.RegionService.GetAreaToString(_plan.Regions); 
            }

            // Unlike GetIdea, this Concat stops right after the group price with no trailing tab.
            // The padding appended next supplies every separator from that point on.
            string record = string.Concat(_account.AccountName, "\t",
                         RENNOTIA.Model.ModelService.AccountValue.BudgetValue(_account.Budget), "\t",
                         RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(_account.AccountID, "region_city") ? SmallAccountCitiesToProvince(_account.Regions) : RENNOTIA.Model.RegionService.GetAreaToString(_account.Regions), "\t",
                         RENNOTIA.Common.MyTools.StrsToString(_account.ExcludeIps, ";"), "\t",
                         _plan.CpcPlanName, "\t",
                         RENNOTIA.Bll.ModelService.PlanValue.StatusStr(_plan.Status, _plan.Tag), "\t",
                         RENNOTIA.Bll.ModelService.PlanValue.BudgetValue(Convert.ToInt64(_plan.Budget)), "\t",
                         _plan.MobilePriceRate, "\t",
                         RENNOTIA.Bll.ModelService.PlanValue.JoinUnionStr(_plan.JoinUnion), "\t",
                         _regions, "\t",
                         aScheduleToString, "\t",
                         RENNOTIA.Common.MyTools.StrsToString(_plan.NegativeWords, ";"), "\t",
                         RENNOTIA.Common.MyTools.StrsToString(_plan.ExactNegativeWords, ";"), "\t",
                         string.Empty, "\t",
                         _group.GroupName, "\t",
                         RENNOTIA.Bll.ModelService.GroupValue.StatusStr(_group.Tag, Convert.ToInt32(_group.Status)), "\t",
                         RENNOTIA.Bll.ModelService.GroupValue.PauseStr(_group.Pause), "\t",
                         RENNOTIA.Bll.ModelService.GroupValue.MaxPriceStr(_group.MaxPrice));
            // Each tab opens one blank cell, so these 19 tabs leave cells 19–37 blank, and the
            // first "\t" + name below opens cell 38.
            record += "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t";

            // The completed extra idea replaces the argument. The loops below index SubchainList
            // up to the chain count and always read PicList[0], so the returned object must hold
            // at least that many subchains and one picture.
            extraidea = RENNOTIA.Bll.ModelService.ExtraideaValue.CompleteChainAndPic(extraidea);
            // Only DeviceType Pc takes the PC block; any other value is written into the mobile
            // cells.
            if (extraidea.DeviceType == (int)RENNOTIA.Model.MelrorixEnum.DeviceType.Pc)
            {
                // Each subchain adds two cells, name then URL, in list order, so subchain i lands
                // under the header pair for chain i+1.
                for (int i = 0; i < RENNOTIA.Model.MExtraidea.PC_CHAIN_COUNT; i++)
                {
                    RENNOTIA.Model.MExtraideaSubchain ch = extraidea.SubchainList[i];
                    record += "\t" + ch.Name + "\t" + ch.Url;
                }
                RENNOTIA.Model.MExtraideaPic pic = extraidea.PicList[0];
                // Picture cell: Tag 0 writes the CDN URL, and any other tag writes the local path
                // that getLocalPath derives from pic.Pic. The picture's link URL always follows in
                // the next cell.
                if (extraidea.Tag == 0)
                {
                    record += "\t" + pic.PicCdnUrl;
                }
                else
                {
                    record += "\t" +RENNOTIA.Bll.BAccount.getLocalPath( pic.Pic);
                }
                record += "\t" + pic.PicUrl;
            }
            else
            {
                // Writes two blank cells per PC chain and two for each PC picture, covering name
                // and URL. This keeps the mobile block under its own header cells, which requires
                // the header's five PC chain pairs and one picture pair to match the
                // PC_CHAIN_COUNT and PC_PIC_COUNT constants.
                for (int i = 0; i < (RENNOTIA.Model.MExtraidea.PC_CHAIN_COUNT + RENNOTIA.Model.MExtraidea.PC_PIC_COUNT)*2; i++)
                {
                    record += "\t";
                }
                // Mobile subchains take the next cells in the same name-then-URL pairs, read from
                // the start of SubchainList just as the PC block does.
                for (int i = 0; i < RENNOTIA.Model.MExtraidea.MOBILE_CHAIN_COUNT; i++)
                {
                    RENNOTIA.Model.MExtraideaSubchain ch = extraidea.SubchainList[i];
                    record += "\t" + ch.Name + "\t" + ch.Url;
                }
                RENNOTIA.Model.MExtraideaPic pic = extraidea.PicList[0];
                // Same picture rule as the PC block: CDN URL for Tag 0, local path otherwise, then
                // the link URL.
                if (extraidea.Tag == 0)
                {
                    record += "\t" + pic.PicCdnUrl;
                }
                else
                {
                    record += "\t" + RENNOTIA.Bll.BAccount.getLocalPath(pic.Pic);
                }
                record += "\t" + pic.PicUrl;
                
            }
            return record;
        }

        /// <summary>
        /// Builds a keyword line: the 18 leading cells plus ten keyword cells ending at cell 28.
        /// The idea and extra-idea cells are left off the end of the line.
        /// </summary>
        private string GetKeyword(RENNOTIA.Model.MPlan _plan, string aScheduleToString, RENNOTIA.Model.MGroup _group, RENNOTIA.Model.MKeyWord _key)
        {
            string _regions = string.Empty;
            if (RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(_plan.AccountID, "region_city"))
            {
                _regions = Convert.ToBoolean(_plan.IsAccountRegions) ? AppSetting.UseAccountRegions : SmallAccountCitiesToProvince(_plan.Regions);
            }
            else
            {
                _regions = Convert.ToBoolean(_plan.IsAccountRegions) ? AppSetting.UseAccountRegions : RENNOTIA.Model.RegionService.GetAreaToString(_plan.Regions);
            }
            // The price cell shows the group's max price in angle brackets when IsGroupPrice is
            // set, e.g. MaxPrice 1.5 gives "<1.50>". Otherwise it shows the keyword's own price
            // with two decimals, e.g. 2 gives "2.00". The keyword column under the header's
            // keyword label is filled from _key.Cpc.
            string record = string.Concat(_account.AccountName, "\t",
                         RENNOTIA.Model.ModelService.AccountValue.BudgetValue(_account.Budget), "\t",
                         RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(_account.AccountID, "region_city") ? SmallAccountCitiesToProvince(_account.Regions) : RENNOTIA.Model.RegionService.GetAreaToString(_account.Regions), "\t",
                         RENNOTIA.Common.MyTools.StrsToString(_account.ExcludeIps, ";"), "\t",
                         _plan.CpcPlanName, "\t",
                         RENNOTIA.Bll.ModelService.PlanValue.StatusStr(_plan.Status, _plan.Tag), "\t",
                         RENNOTIA.Bll.ModelService.PlanValue.BudgetValue(Convert.ToInt64(_plan.Budget)), "\t",
                         _plan.MobilePriceRate, "\t",
                         RENNOTIA.Bll.ModelService.PlanValue.JoinUnionStr(_plan.JoinUnion), "\t",
                         _regions, "\t",
                         aScheduleToString, "\t",
                         RENNOTIA.Common.MyTools.StrsToString(_plan.NegativeWords, ";"), "\t",
                         RENNOTIA.Common.MyTools.StrsToString(_plan.ExactNegativeWords, ";"), "\t",
                         string.Empty, "\t",
                         _group.GroupName, "\t",
                         RENNOTIA.Bll.ModelService.GroupValue.StatusStr(_group.Tag, Convert.ToInt32(_group.Status)), "\t",
                         RENNOTIA.Bll.ModelService.GroupValue.PauseStr(_group.Pause), "\t",
                         RENNOTIA.Bll.ModelService.GroupValue.MaxPriceStr(_group.MaxPrice), "\t",
                         _key.Cpc, "\t",
                         RENNOTIA.Bll.ModelService.KeywordValue.StatusStr(_key.Tag, Convert.ToInt32(_key.Status)), "\t",
                         RENNOTIA.Bll.ModelService.KeywordValue.PauseValue(_key.Pause), "\t",
                         RENNOTIA.Bll.ModelService.KeywordValue.IsShowValue(_key.IsShow), "\t",
                         _key.CpcQuality, "\t",
                         _key.CpcMobileQuality, "\t",
                         RENNOTIA.Bll.ModelService.KeywordValue.MatchTypeValue(_key.MatchType), "\t",
                         _key.IsGroupPrice ? "<" + _group.MaxPrice.ToString("0.00") + ">" : _key.Price.ToString("0.00"), "\t",
                         _key.VisitUrl, "\t",
                         _key.MobileVisitUrl);
            return record;
        }

        /// <summary>
        /// Builds a group line of 18 cells: the same 14 account and plan cells as GetPlan, then
        /// group name, status, pause text and max price, with no trailing tab.
        /// </summary>
        private string GetGroup(RENNOTIA.Model.MPlan _plan, string aScheduleToString, RENNOTIA.Model.MGroup _group)
        {
            string _regions = string.Empty;
            if (RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(_plan.AccountID, "region_city"))
            {
                _regions = Convert.ToBoolean(_plan.IsAccountRegions) ? AppSetting.UseAccountRegions : SmallAccountCitiesToProvince(_plan.Regions);
            }
            else
            {
                _regions = Convert.ToBoolean(_plan.IsAccountRegions) ? AppSetting.UseAccountRegions : RENNOTIA.Model.RegionService.GetAreaToString(_plan.Regions);
            }
            // Group status is rendered from Tag and Status together, with Status converted to int
            // first; the price cell uses MaxPriceStr rather than the fixed two-decimal format that
            // keyword lines use.
            string record = string.Concat(_account.AccountName, "\t",
                         RENNOTIA.Model.ModelService.AccountValue.BudgetValue(_account.Budget), "\t",
                        RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(_account.AccountID, "region_city") ? SmallAccountCitiesToProvince(_account.Regions) : RENNOTIA.Model.RegionService.GetAreaToString(_account.Regions), "\t",
                         RENNOTIA.Common.MyTools.StrsToString(_account.ExcludeIps, ";"), "\t",
                         _plan.CpcPlanName, "\t",
                         RENNOTIA.Bll.ModelService.PlanValue.StatusStr(_plan.Status, _plan.Tag), "\t",
                         RENNOTIA.Bll.ModelService.PlanValue.BudgetValue(Convert.ToInt64(_plan.Budget)), "\t",
                         _plan.MobilePriceRate, "\t",
                        RENNOTIA.Bll.ModelService.PlanValue.JoinUnionStr(_plan.JoinUnion), "\t",
                         _regions, "\t",
                         aScheduleToString, "\t",
                        RENNOTIA.Common.MyTools.StrsToString(_plan.NegativeWords, ";"), "\t",
                        RENNOTIA.Common.MyTools.StrsToString(_plan.ExactNegativeWords, ";"), "\t",
                         string.Empty, "\t",
                         _group.GroupName, "\t",
                         RENNOTIA.Bll.ModelService.GroupValue.StatusStr(_group.Tag, Convert.ToInt32(_group.Status)), "\t",
                         RENNOTIA.Bll.ModelService.GroupValue.PauseStr(_group.Pause), "\t",
                         RENNOTIA.Bll.ModelService.GroupValue.MaxPriceStr(_group.MaxPrice));
            return record;
        }


        /// <summary>
        /// Builds a plan line of 14 cells: the four account cells, then plan name, status, budget,
        /// mobile price rate, content-join text, regions, the schedule string passed in, negative
        /// words and exact negative words. The final cell is always written empty.
        /// </summary>
        private string GetPlan(RENNOTIA.Model.MPlan _plan, string aScheduleToString)
        {
            string _regions = string.Empty;
            if (RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(_plan.AccountID, "region_city"))
            {
                _regions = Convert.ToBoolean(_plan.IsAccountRegions) ? AppSetting.UseAccountRegions : SmallAccountCitiesToProvince(_plan.Regions);
            }
            else
            {
                _regions = Convert.ToBoolean(_plan.IsAccountRegions) ? AppSetting.UseAccountRegions : RENNOTIA.Model.RegionService.GetAreaToString(_plan.Regions);
            }
            // Negative and exact negative word lists are each joined with ";" into a single cell,
            // so the tab between cells stays the only column separator.
            string record = string.Concat(_account.AccountName, "\t",
                         RENNOTIA.Model.ModelService.AccountValue.BudgetValue(_account.Budget), "\t",
                         RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(_account.AccountID, "region_city") ? SmallAccountCitiesToProvince(_account.Regions) : RENNOTIA.Model.RegionService.GetAreaToString(_account.Regions), "\t",
                         RENNOTIA.Common.MyTools.StrsToString(_account.ExcludeIps, ";"), "\t",
                        _plan.CpcPlanName, "\t",
                        RENNOTIA.Bll.ModelService.PlanValue.StatusStr(_plan.Status, _plan.Tag), "\t",
                        RENNOTIA.Bll.ModelService.PlanValue.BudgetValue(Convert.ToInt64(_plan.Budget)), "\t",
                        _plan.MobilePriceRate, "\t",
                        RENNOTIA.Bll.ModelService.PlanValue.JoinUnionStr(_plan.JoinUnion), "\t",
                         _regions, "\t",
                        aScheduleToString, "\t",
                        RENNOTIA.Common.MyTools.StrsToString(_plan.NegativeWords, ";"), "\t",
                        RENNOTIA.Common.MyTools.StrsToString(_plan.ExactNegativeWords, ";"), "\t",
                         string.Empty);
            return record;
        }

        /// <summary>
        /// Passes the region ids unchanged to RegionService and returns its text; every builder
        /// uses it for region cells whenever the small-account check applies.
        /// </summary>
        public string SmallAccountCitiesToProvince(int[] regions)
        {

            return RENNOTIA.Model.RegionService.SmallAccountCitiesToProvince( regions);
        }

        /// <summary>
        /// The account line has four cells. It has no plan, so only the account's own small-account
        /// check picks the region formatting, and no UseAccountRegions substitution happens.
        /// </summary>
        private string GetAccount()
        {
            string _regions = string.Empty;
            if (RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(_account.AccountID, "region_city"))
            {
                _regions = SmallAccountCitiesToProvince(_account.Regions);
            }
            else
            {
                _regions = RENNOTIA.Model.RegionService.GetAreaToString(_account.Regions);
            }
            // Excluded IPs are joined with ";" into one cell, the same way the four account cells
            // are repeated at the start of every later line.
            string record = _account.AccountName + "\t" + RENNOTIA.Model.ModelService.AccountValue.BudgetValue(_account.Budget)+ "\t" + _regions + "\t" + RENNOTIA.Common.MyTools.StrsToString(_account.ExcludeIps, ";");
            return record;
        }

        /// <summary>
        /// Joins the labels in the exact cell order the row builders write, starting with account
        /// name, budget, regions and excluded IPs. The localized labels from the constructor and
        /// the literal ones are mixed in that single row.
        /// </summary>
        private string GetTitle()
        {
            return AccountName + "\t" + AccountBudget + "\t" + AccountPutArea + "\t" + AccountIPExclude
               + "\t" + PlanName + "\t" + PlanStatus + "\t" + PlanBudget + "\t" + PlanMobilePriceRatio + "\t" + PlanIsContentJoin + "\t" + PlanRegions + "\t" + PlanPausePeriod + "\t" + PlanNegativeKeyword + "\t" + PlanExactNegativeKeyword + "\t" + PlanBudgetOffLine
               + "\t" + GroupName + "\t" + GroupStatus + "\t" + GroupPause + "\t" + GroupPrice
               + "\t" + KeywordName + "\t" + KeywordStatus + "\t" + KeywordPause + "\t" + KeywordIsShow + "\t" + KeywordQuality + "\t" + KeywordMbQuality + "\t" + KeywordMatchMethod + "\t" + KeywordPrice + "\t" + KeywordAccessUrl + "\t" + KeywordMobileVisitUrl
               + "\t" + IdeaName + "\t" + IdeaDes1 + "\t" + IdeaDes2 + "\t" + IdeaState + "\t" + IdeaPause + "\t" + IdeaURL + "\t" + IdeaShowURL + "\t" + IdeaMobileVisitUrl + "\t" + IdeaMobileShowUrl
               + "\t" + ExtraIdeaSubChain1 + "\t" + ExtraIdeaSubChain1URL + "\t" + ExtraIdeaSubChain2 + "\t" + ExtraIdeaSubChain2URL + "\t" + ExtraIdeaSubChain3 + "\t" + ExtraIdeaSubChain3URL + "\t" + ExtraIdeaSubChain4 + "\t" + ExtraIdeaSubChain4URL + "\t" + ExtraIdeaSubChain5 + "\t" + ExtraIdeaSubChain5URL + "\t" + ExtraIdeaPic + "\t" + ExtraIdeaPicURL
               + "\t" + ExtraIdeaMobileSubChain1 + "\t" + ExtraIdeaMobileSubChain1URL + "\t" + ExtraIdeaMobileSubChain2 + "\t" + ExtraIdeaMobileSubChain2URL + "\t" + ExtraIdeaMobileSubChain3 + "\t" + ExtraIdeaMobileSubChain3URL + "\t" + ExtraIdeaMobileSubChain4 + "\t" + ExtraIdeaMobileSubChain4URL + "\t" + ExtraIdeaMobilePic + "\t" + ExtraIdeaMobilePicURL;
        }
    }
}
