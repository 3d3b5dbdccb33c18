/*
 * Exports the selected plans and groups of one account to a tab-separated text stream. The
 * constructor reads the account once, and Export then queries the business layer for plans, groups
 * and the three kinds of group children as it writes each row. Every row writer rebuilds the same
 * leading account, plan and group columns. The idea and extra-idea writers insert runs of empty
 * tabs so their values fall under the matching header columns. GetTitle fixes the column order,
 * and the row writers must stay in step with it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static Melrorix.Windows.MyControl.MyExportTreeView;
using RENNOTIA.Model;
using RENNOTIA.Bll;
using RENNOTIA.Model.ModelService;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Common;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// Writes one account as tab-separated rows: a header, an account row, then per plan one plan
    /// row, and per group one group row followed by its keyword, idea and extra-idea rows. Every
    /// row repeats the account, plan and group columns so each row stands alone.
    /// </summary>
    class BasicExport : IExport
    {
        /// <summary>
        /// Selection being exported: the account id, the chosen plan uuids and, for each plan uuid,
        /// the chosen group uuids.
        /// </summary>
        private Model _m;
        private MAccount _account;
        /// <summary>
        /// Built once in the constructor and passed to every business-layer query, so all reads in
        /// one export go to the same account's data.
        /// </summary>
        private DBKey aDbkey;

        /// <summary>
        /// These header texts start empty and are overwritten with localized resources in the
        /// constructor.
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

        /// <summary>
        /// The full export's plan, group and later rows show this account status (from Tag), while
        /// the account row itself shows a status built from LocalState.
        /// </summary>
        protected string NormalAcc = "正常";
        /// <summary>
        /// Shown in place of the account status when the account Tag is Update. Both status labels
        /// are hard-coded and not localized.
        /// </summary>
        protected string UpdateAcc = "修改";

        protected string PlanRegions = "投放地区";
        protected string PlanPausePeriod = "投放时段";
        protected string PlanNegativeKeyword = "否定关键词";
        protected string PlanExactNegativeKeyword = "精确否定关键词";
        protected string PlanBudgetOffLine = "到达预算下线时间";

        /// <summary>
        /// From here on, header texts are fixed at field initialization and are not localized,
        /// unlike the account and plan headers set in the constructor.
        /// </summary>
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
        protected string KeywordAccessUrl = "默认访问URL";

        protected string IdeaName = "创意标题";
        protected string IdeaDes1 = "描述一";
        protected string IdeaDes2 = "描述二";
        protected string IdeaState = "状态";
        protected string IdeaPause = "启用/暂停";
        protected string IdeaURL = "默认访问URL";
        protected string IdeaShowURL = "默认显示URL";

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
        /// GetTitle places these four headers among the plan, keyword and idea columns.
        /// KeywordMobileVisitUrl and IdeaMobileVisitUrl share the same text, so readers of the file
        /// must tell those columns apart by position.
        /// </summary>
        protected string PlanMobilePriceRatio = "推广计划移动出价比例";
        protected string KeywordMobileVisitUrl = "移动访问URL";
        protected string IdeaMobileVisitUrl = "移动访问URL";
        protected string IdeaMobileShowUrl = "移动显示URL";

        /// <summary>
        /// The account is loaded once here from the account's own SQLite key, so the export
        /// reflects the stored data at construction time, not at Export time.
        /// </summary>
        public BasicExport(Melrorix.Windows.MyControl.MyExportTreeView.Model m)
        {
            // Only the account and plan headers are localized here; the group, keyword, idea and
            // extra-idea headers keep their field initializers.
            this.AccountName = Melrorix.Language.AppLanguage.MyExport_AccountName;
            this.AccountState = Melrorix.Language.AppLanguage.MyExport_AccountState;
            this.AccountBudget = Melrorix.Language.AppLanguage.MyExport_AccountBudget;
            this.AccountPutArea = Melrorix.Language.AppLanguage.MyExport_AccountPutArea;
            this.AccountIPExclude = Melrorix.Language.AppLanguage.MyExport_AccountIPExclude;
            this.PlanName = Melrorix.Language.AppLanguage.MyExport_PlanName;
            this.PlanStatus = Melrorix.Language.AppLanguage.MyExport_PlanStatus;
            this.PlanPause = Melrorix.Language.AppLanguage.MyExport_PlanPause;
            this.PlanBudget = Melrorix.Language.AppLanguage.MyExport_PlanBudget;
            this.PlanIsContentJoin = Melrorix.Language.AppLanguage.MyExport_PlanIsContentJoin;

            this._m = m;
            // The key is the account id as a string; the same id is also passed explicitly to the
            // account lookup below.
            this.aDbkey = new DBKey
            {
                Type = DBType.Melrorix,
                Key = _m.AccountID.ToString()
            };
            // Every later row repeats this account's name and budget, so this single read feeds
            // all rows.
            this._account = BAccount.GetAccountByAccountId(aDbkey, _m.AccountID);
        }
        /// <summary>
        /// Writes lines only, and flushing and closing sw is left to the caller. Plans, groups and
        /// children are read when this runs, while the account was read by the constructor.
        /// </summary>
        public void Export(StreamWriter sw)
        {
            sw.WriteLine(GetTitle());
            sw.WriteLine(GetAccount());

            string accstatus = string.Empty;
            // Only keep and update map to a label; any other Tag leaves the status column empty in
            // every plan, group and child row.
            switch (_account.Tag)
            {
                case MelrorixEnum.OnlineType.Default:
                    accstatus = NormalAcc;
                    break;
                case MelrorixEnum.OnlineType.Update:
                    accstatus = UpdateAcc;
                    break;
            }

            // Plans are written in the order this query returns them. Each plan row is followed
            // immediately by its own groups, so a plan's rows stay contiguous.
            List<MPlan> plans = BPlan.GetPlanByUuids(aDbkey, _m.Planuuids);
            foreach (var plan in plans)
            {
                // A plan row is written even when the plan has no groups.
                sw.WriteLine(GetPlan(plan, accstatus));

                // _m.Groupuuids must hold an entry for every plan uuid in _m.Planuuids, or the
                // indexer throws and the export stops part-way through the file.
                List<MGroup> groups = BGroup.GetGroupByIDs(aDbkey, _m.Groupuuids[plan.Planuuid]);
                // Children are fetched once per plan and grouped by group uuid, rather than
                // queried per group.
                Dictionary<string, List<MKeyWord>> keyGroupDic = BKeyWord.GetKeywordsByPlanUuid(aDbkey, plan.Planuuid, _m.Groupuuids[plan.Planuuid].ToArray());
                Dictionary<string, List<MIdea>> ideaGroupDic = BIdea.GetIdeasByPlanUuid(aDbkey, plan.Planuuid, _m.Groupuuids[plan.Planuuid].ToArray());
                Dictionary<string, List<MExtraidea>> extraideaGroupDic = BExtraidea.GetExtraideasByPlanUuid(aDbkey, plan.Planuuid, _m.Groupuuids[plan.Planuuid].ToArray());
                foreach (var group in groups)
                {
                    // The group row is written before any of its child rows.
                    sw.WriteLine(GetGroups(plan, group, accstatus));

                    List<MKeyWord> keys = null;
                    // A group with no keywords, ideas or extra ideas just has no child rows; the
                    // missing dictionary entry is treated as an empty list.
                    if (!keyGroupDic.TryGetValue(group.Groupuuid, out keys))
                    {
                        keys = new List<MKeyWord>();
                    }
                    // Within a group, all keyword rows come first, then ideas, then extra ideas.
                    foreach (var key in keys)
                    {
                        sw.WriteLine(GetKeywords(plan, group, key, accstatus));
                    }

                    List<MIdea> ideas = null;
                    if (!ideaGroupDic.TryGetValue(group.Groupuuid, out ideas))
                    {
                        ideas = new List<MIdea>();
                    }
                    foreach (var idea in ideas)
                    {
                        sw.WriteLine(GetIdeas(plan, group, idea, accstatus));
                    }

                    List<MExtraidea> extraideas = null;
                    if (!extraideaGroupDic.TryGetValue(group.Groupuuid, out extraideas))
                    {
                        extraideas = new List<MExtraidea>();
                    }
                    foreach (var extraidea in extraideas)
                    {
                        sw.WriteLine(GetExtraIdeas(plan, group, extraidea, accstatus));
                    }
                }
            }
        }

        /// <summary>
        /// Column order here is the contract for every row writer below: account 3, plan 5, group
        /// 4, keyword 10, idea 9, PC extra 12, mobile extra 10 columns. Adding a column means
        /// updating the padding counts in the idea and extra-idea rows.
        /// </summary>
        private string GetTitle()
        {
            // There are 53 columns in all (3+5+4+10+9+12+10). Several headers repeat the same
            // text, such as keyword and idea status and keyword and idea visit URL, so columns are
            // identified by position.
            return this.AccountName + "\t" + AccountState + "\t" + AccountBudget + "\t" +
                   this.PlanName + "\t" + PlanStatus + "\t" + PlanBudget + "\t" + PlanMobilePriceRatio + "\t" + PlanIsContentJoin + "\t" +
                   this.GroupName + "\t" + GroupStatus + "\t" + GroupPause + "\t" + GroupPrice + "\t" +
                   this.KeywordName + "\t" + KeywordStatus + "\t" + KeywordPause + "\t" + KeywordIsShow + "\t" +
                   this.KeywordQuality + "\t" + KeywordMbQuality + "\t" + KeywordMatchMethod + "\t" + KeywordPrice + "\t" +
                   this.KeywordAccessUrl + "\t" + KeywordMobileVisitUrl + "\t" + this.IdeaName + "\t" + IdeaDes1 + "\t" + IdeaDes2 + "\t" +
                   this.IdeaState + "\t" + IdeaPause + "\t" + this.IdeaURL + "\t" +
                   this.IdeaShowURL + "\t" + IdeaMobileVisitUrl + "\t" + IdeaMobileShowUrl + "\t" + ExtraIdeaSubChain1 + "\t" + ExtraIdeaSubChain1URL + "\t" +
                   this.ExtraIdeaSubChain2 + "\t" + ExtraIdeaSubChain2URL + "\t" + ExtraIdeaSubChain3 + "\t" + ExtraIdeaSubChain3URL + "\t" +
                   this.ExtraIdeaSubChain4 + "\t" + ExtraIdeaSubChain4URL + "\t" +ExtraIdeaSubChain5 + "\t" + ExtraIdeaSubChain5URL + "\t"+
                   this.ExtraIdeaPic + "\t" + ExtraIdeaPicURL + "\t" +
                   this.ExtraIdeaMobileSubChain1 + "\t" + ExtraIdeaMobileSubChain1URL + "\t" + ExtraIdeaMobileSubChain2 + "\t" + ExtraIdeaMobileSubChain2URL + "\t" +
                   this.ExtraIdeaMobileSubChain3 + "\t" + ExtraIdeaMobileSubChain3URL + "\t" + ExtraIdeaMobileSubChain4 + "\t" + ExtraIdeaMobileSubChain4URL + "\t" +
                   this.ExtraIdeaMobilePic + "\t" + ExtraIdeaMobilePicURL;
        }
        /// <summary>
        /// Three columns only: the name, the status and the account budget formatted by
        /// AccountValue.BudgetValue. The row ends there with no trailing tabs.
        /// </summary>
        private string GetAccount()
        {
            // The account row uses LocalState for its status, not the Tag mapping used by the rows
            // below it.
            string temp = this._account.LocalState == MelrorixEnum.ErrorCode.Succeed ? "正常" : "异常";
            return this._account.AccountName + "\t" + temp + "\t" + AccountValue.BudgetValue(this._account.Budget);
        }
        /// <summary>
        /// Fills the first 8 columns: the 3 account columns, using accstatus instead of the
        /// LocalState label, then the 5 plan columns. The plan budget is converted to a 64-bit
        /// integer before formatting. Nothing follows the join flag, so the row is shorter than the
        /// header.
        /// </summary>
        private string GetPlan(MPlan plan, string accstatus)
        {
            return this._account.AccountName + "\t" + accstatus + "\t" + AccountValue.BudgetValue(this._account.Budget) +
                   "\t" + plan.CpcPlanName + "\t" + PlanValue.StatusStr(plan.Status, plan.Tag) + "\t" +
                   PlanValue.BudgetValue(Convert.ToInt64(plan.Budget)) + "\t" + plan.MobilePriceRate + "\t" + PlanValue.JoinUnionStr(plan.JoinUnion);
        }
        /// <summary>
        /// Repeats the plan row's 8 columns and adds the 4 group columns, 12 in all. The group
        /// status is formatted from both the group Tag and its Status converted to an int.
        /// </summary>
        private string GetGroups(MPlan plan, MGroup group, string accstatus)
        {
            return this._account.AccountName + "\t" + accstatus + "\t" + AccountValue.BudgetValue(this._account.Budget) +
                   "\t" + plan.CpcPlanName + "\t" + PlanValue.StatusStr(plan.Status, plan.Tag) + "\t" +
                   PlanValue.BudgetValue(Convert.ToInt64(plan.Budget)) + "\t" + plan.MobilePriceRate + "\t" + PlanValue.JoinUnionStr(plan.JoinUnion) + "\t" +
                   group.GroupName + "\t" + GroupValue.StatusStr(group.Tag, Convert.ToInt32(group.Status)) + "\t" + GroupValue.PauseStr(group.Pause) + "\t" +
                   GroupValue.MaxPriceStr(group.MaxPrice);
        }
        /// <summary>
        /// Builds 22 columns: the 12 group-level columns plus the 10 keyword columns, ending after
        /// the mobile visit URL. When IsGroupPrice is true, the price column shows the group's max
        /// price in angle brackets, so a MaxPrice of 1.5 gives &lt;1.50&gt;. Otherwise it shows the
        /// keyword's own price, so 2 gives 2.00.
        /// </summary>
        private string GetKeywords(MPlan plan, MGroup group, MKeyWord key, string accstatus)
        {
            return this._account.AccountName + "\t" + accstatus + "\t" + AccountValue.BudgetValue(this._account.Budget) +
                   "\t" + plan.CpcPlanName + "\t" + PlanValue.StatusStr(plan.Status, plan.Tag) + "\t" +
                   PlanValue.BudgetValue(Convert.ToInt64(plan.Budget)) + "\t" + plan.MobilePriceRate + "\t" + PlanValue.JoinUnionStr(plan.JoinUnion) + "\t" +
                   group.GroupName + "\t" + GroupValue.StatusStr(group.Tag, Convert.ToInt32(group.Status)) + "\t" + GroupValue.PauseStr(group.Pause) + "\t" +
                   GroupValue.MaxPriceStr(group.MaxPrice) + "\t" + key.Cpc + "\t" + KeywordValue.StatusStr(key.Tag, Convert.ToInt32(key.Status)) + "\t" +
                   KeywordValue.PauseValue(key.Pause) + "\t" + KeywordValue.IsShowValue(key.IsShow) + "\t" + key.CpcQuality + "\t" +
                   key.CpcMobileQuality + "\t" + KeywordValue.MatchTypeValue(key.MatchType) + "\t" + (key.IsGroupPrice == true ? "<" + group.MaxPrice.ToString("0.00") + ">" : key.Price.ToString("0.00")) + "\t" +
                   key.VisitUrl + "\t" + key.MobileVisitUrl;
        }
        /// <summary>
        /// After the 12 group-level columns, 11 tabs close the max price column and leave the 10
        /// keyword columns empty. The title therefore lands in column 23, the first idea column.
        /// Pause is formatted with CommonMethod.GetPauseValue rather than an IdeaValue helper.
        /// </summary>
        private string GetIdeas(MPlan plan, MGroup group, MIdea idea, string accstatus)
        {
            return this._account.AccountName + "\t" + accstatus + "\t" + AccountValue.BudgetValue(this._account.Budget) +
                   "\t" + plan.CpcPlanName + "\t" + PlanValue.StatusStr(plan.Status, plan.Tag) + "\t" +
                   PlanValue.BudgetValue(Convert.ToInt64(plan.Budget)) + "\t" + plan.MobilePriceRate + "\t" + PlanValue.JoinUnionStr(plan.JoinUnion) + "\t" +
                   group.GroupName + "\t" + GroupValue.StatusStr(group.Tag, Convert.ToInt32(group.Status)) + "\t" + GroupValue.PauseStr(group.Pause) + "\t" +
                   GroupValue.MaxPriceStr(group.MaxPrice) + "\t\t\t\t\t\t\t\t\t\t\t" + idea.Title + "\t" +
                   idea.Description1 + "\t" + idea.Description2 + "\t" + IdeaValue.StatusStr(idea.Tag, Convert.ToInt32(idea.Status)) + "\t" +
                   CommonMethod.GetPauseValue(idea.Pause) + "\t" + idea.VisitUrl + "\t" + idea.ShowUrl + "\t" + idea.MobileVisitUrl + "\t" + idea.MobileShowUrl;
        }
        private string GetExtraIdeas(MPlan plan, MGroup group, MExtraidea extraidea, string accstatus)
        {
            // The 19 tabs, plus the leading tab of the first value below, leave columns 13 to 31
            // empty (the 10 keyword and 9 idea columns). The first chain name therefore lands in
            // column 32, the first extra-idea column.
            string extraIdea = this._account.AccountName + "\t" + accstatus + "\t" + AccountValue.BudgetValue(this._account.Budget) +
                   "\t" + plan.CpcPlanName + "\t" + PlanValue.StatusStr(plan.Status, plan.Tag) + "\t" +
                   PlanValue.BudgetValue(Convert.ToInt64(plan.Budget)) + "\t" + plan.MobilePriceRate + "\t" + PlanValue.JoinUnionStr(plan.JoinUnion) + "\t" +
                   group.GroupName + "\t" + GroupValue.StatusStr(group.Tag, Convert.ToInt32(group.Status)) + "\t" + GroupValue.PauseStr(group.Pause) + "\t" +
                   GroupValue.MaxPriceStr(group.MaxPrice) + "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t";

            // Fills the chain and picture lists first, since the loops below index them up to the
            // chain count and take PicList[0].
            extraidea = ExtraideaValue.CompleteChainAndPic(extraidea);

            // DeviceType 1 fills the PC chain and picture columns; any other value is written as
            // mobile.
            if (extraidea.DeviceType == 1)
            {
                //pc
                for (int i = 0; i < MExtraidea.PC_CHAIN_COUNT; i++)
                {
                    // Each chain adds two columns, name then URL. The header provides five PC
                    // chain pairs.
                    MExtraideaSubchain subchain = extraidea.SubchainList[i];
                    extraIdea += "\t" + subchain.Name + "\t" + subchain.Url;
                }
                // Only the first picture is exported, as two columns: the image location, then
                // PicUrl.
                MExtraideaPic pic = extraidea.PicList[0];
                // Online (keep) pictures export their CDN address; otherwise the local file path
                // is written.
                if (extraidea.Tag == MelrorixEnum.OnlineType.Default)
                {
                    extraIdea += "\t" + pic.PicCdnUrl;
                }
                else
                {
                    extraIdea += "\t" + BAccount.getLocalPath(pic.Pic);
                }
                extraIdea += "\t" + pic.PicUrl;
            }
            else
            {
                //mobile
                for (int i = 0; i < 2 * (MExtraidea.PC_CHAIN_COUNT + MExtraidea.PC_PIC_COUNT); i++)
                {
                    // Each pass writes one empty column. The header has 12 PC extra columns, so
                    // mobile values line up only while 2*(PC_CHAIN_COUNT + PC_PIC_COUNT) equals
                    // 12, as with 5 chains and 1 picture.
                    extraIdea += "\t";
                }
                // Mobile chain pairs follow, and the header provides four of them before the
                // mobile picture columns.
                for (int i = 0; i < MExtraidea.MOBILE_CHAIN_COUNT; i++)
                {
                    MExtraideaSubchain subchain = extraidea.SubchainList[i];
                    extraIdea += "\t" + subchain.Name + "\t" + subchain.Url;
                }
                MExtraideaPic pic = extraidea.PicList[0];
                // The picture source is chosen the same way as in the PC branch, by the extra
                // idea's own Tag rather than the account status.
                if (extraidea.Tag == MelrorixEnum.OnlineType.Default)
                {
                    extraIdea += "\t" + pic.PicCdnUrl;
                }
                else
                {
                    extraIdea += "\t" + BAccount.getLocalPath(pic.Pic);
                }
                extraIdea += "\t" + pic.PicUrl;
            }

            // A PC row stops after the PC picture URL, so the mobile columns are absent rather
            // than padded. A mobile row ends at the last header column.
            return extraIdea;
        }
    }
}
