// Stand-in for the ad platform's file generation: the zipped whole-account download (the
// download_<kind>_<id>.csv files that RENNOTIA.Bll's BAccountDown reads) and the gzipped report
// files (read by the program's ReadCSV report readers), both built from the stand-in's own store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using RENNOTIA.API.Melrorix.ReportService;
using Plan = RENNOTIA.API.Melrorix.CpcPlanService.CpcPlanType;
using Group = RENNOTIA.API.Melrorix.CpcGrpService.CpcGrpType;
using Keyword = RENNOTIA.API.Melrorix.CpcService.CpcType;
using Idea = RENNOTIA.API.Melrorix.CpcIdeaService.CpcIdeaType;
using ExIdea = RENNOTIA.API.Melrorix.CpcExtraIdeaService.CpcExIdeaType;

namespace AdPlatform
{
    public static class FileBuilder
    {
        static readonly Encoding Gb = Encoding.GetEncoding("GB2312");

        static string J<T>(IEnumerable<T> values) { return values == null ? "" : string.Join("||", values); }
        static string B(bool b) { return b ? "1" : "0"; }
        static string N(double d) { return d.ToString(CultureInfo.InvariantCulture); }

        static string RegionNames(PlatformData data, int[] codes)
        {
            return J((codes ?? new int[0]).Select(c => data.Regions.Where(r => r.Code == c).Select(r => r.Name).FirstOrDefault() ?? ""));
        }

        /// <summary>Tab-separated lines, header first.</summary>
        static byte[] Table(string[] header, IEnumerable<string[]> rows)
        {
            var sb = new StringBuilder();
            sb.Append(string.Join("\t", header)).Append("\r\n");
            foreach (string[] r in rows)
                sb.Append(string.Join("\t", r.Select(v => (v ?? "").Replace("\t", " ").Replace("\r", " ").Replace("\n", " ")))).Append("\r\n");
            return Gb.GetBytes(sb.ToString());
        }

        /// <summary>
        /// The account download: the account, the chosen plans (all when none are named) with their
        /// groups, and keywords, ideas and extra ideas as downloadType ("kwd idea extraIdea" flags, e.g. "101") asks.
        /// </summary>
        public static byte[] AccountZip(Platform platform, Account a, long[] planIds, string downloadType)
        {
            PlatformData data = platform.Data;
            long id = a.Info.accountid;
            var plans = Platform.Show(a, a.Plans.Where(p => planIds == null || planIds.Length == 0 || planIds.Contains(p.cpcPlanId)).ToArray());
            var planSet = new HashSet<long>(plans.Select(p => p.cpcPlanId));
            var groups = Platform.Show(a, a.Groups.Where(g => planSet.Contains(g.cpcPlanId)).ToArray());
            var grpPlan = groups.ToDictionary(g => g.cpcGrpId, g => g.cpcPlanId);
            string flags = (downloadType ?? "111").PadRight(3, '1');
            var files = new Dictionary<string, byte[]>();

            var i = a.Info;
            files["download_account_" + id + ".csv"] = Table(
                new[] { "账户ID", "账户余额", "账户累积消费", "账户投资", "账户预算", "投放地区代码", "投放地区名称", "IP排除列表", "账户开放域名列表" },
                new[] { new[] { id.ToString(), N(i.balance), N(i.totalCost), N(i.totalPay), N(i.budget), J(i.regions), RegionNames(data, i.regions), J(i.excludeIps), J(i.domains) } });

            files["download_cpcplan_" + id + ".csv"] = Table(
                new[] { "推广计划ID", "推广计划名称", "推广计划每日预算", "投放地区代码", "投放地区名称", "IP排除列表", "否定关键词列表", "精确否定关键词列表", "推广暂停时段", "到达预算下线时段", "创意展现方式", "暂停/启用推广计划", "是否内容关联", "内容关联出价", "推广计划状态", "移动出价比例" },
                plans.Select(p => new[] { p.cpcPlanId.ToString(), p.cpcPlanName, N(p.budget), J(p.regions), RegionNames(data, p.regions), J(p.excludeIps), J(p.negativeWords), J(p.exactNegativeWords),
                    J((p.schedule ?? new RENNOTIA.API.Melrorix.CpcPlanService.ScheduleType[0]).Select(s => s.weekDay + "**" + s.startHour + "**" + s.endHour)),
                    J((p.budgetOfflineTime ?? new RENNOTIA.API.Melrorix.CpcPlanService.OfflineTimeType[0]).Select(o => o.flag + "**" + o.time.ToString("yyyy-MM-dd HH:mm:ss"))),
                    p.showProb.ToString(), B(p.pause), B(p.joinUnion), N(p.unionPrice), p.status.ToString(), N(p.mobilePriceRate) }));

            files["download_cpcgrp_" + id + ".csv"] = Table(
                new[] { "推广计划ID", "推广组ID", "推广组名称", "推广组出价", "推广组否定关键词", "推广组精确否定关键词", "暂停/取消暂停推广组", "推广组状态" },
                groups.Select(g => new[] { g.cpcPlanId.ToString(), g.cpcGrpId.ToString(), g.cpcGrpName, N(g.maxPrice), "", "", B(g.pause), g.status.ToString() }));

            if (flags[0] == '1')
                files["download_cpc_" + id + ".csv"] = Table(
                    new[] { "推广计划ID", "推广组ID", "关键词ID", "关键词", "关键词出价", "访问URL", "关键词移动访问URL", "匹配方式", "暂停/取消暂停关键词", "关键词状态", "关键词质量度", "是否为修改未生效物料", "能否展现", "是否使用组出价", "关键词移动质量度", "关键词不能展示原因", "审核不通过原因" },
                    Platform.Show(a, a.Keywords.Where(k => grpPlan.ContainsKey(k.cpcGrpId)).ToArray()).Select(k => new[] {
                        grpPlan[k.cpcGrpId].ToString(), k.cpcGrpId.ToString(), k.cpcId.ToString(), k.cpc, N(k.price), k.visitUrl, k.mobileVisitUrl, k.matchType.ToString(),
                        B(k.pause), k.status.ToString(), N(k.cpcQuality), "0", B(!k.pause), k.priceSpecified ? "0" : "1", N(k.cpcQuality), "", "" }));

            if (flags[1] == '1')
                files["download_cpcidea_" + id + ".csv"] = Table(
                    new[] { "推广计划ID", "推广组ID", "创意ID", "加密创意ID", "创意标题", "创意描述第一行", "创意描述第二行", "访问URL", "显示URL", "创意移动访问URL", "创意移动显示URL", "暂停/取消暂停创意", "创意状态", "是否为修改未生效物料", "创意审核不通过原因" },
                    Platform.Show(a, a.Ideas.Where(x => grpPlan.ContainsKey(x.cpcGrpId)).ToArray()).Select(x => new[] {
                        grpPlan[x.cpcGrpId].ToString(), x.cpcGrpId.ToString(), x.cpcIdeaId.ToString(), x.cpcIdeaId.ToString("x"), x.title, x.description1, x.description2,
                        x.visitUrl, x.showUrl, x.mobileVisitUrl, x.mobileShowUrl, B(x.pause), x.status.ToString(), "0", "" }));

            if (flags[2] == '1')
            {
                var ex = Platform.Show(a, a.ExtraIdeas.Where(x => grpPlan.ContainsKey(x.cpcGrpId)).ToArray());
                files["download_cpcexidea_" + id + ".csv"] = ExIdeas(ex.Where(x => x.cpcExtraIdeaDeviceType != 2), grpPlan, "");
                files["download_cpcmobiexidea_" + id + ".csv"] = ExIdeas(ex.Where(x => x.cpcExtraIdeaDeviceType == 2), grpPlan, "移动");
            }

            using (var ms = new MemoryStream())
            {
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                    foreach (var f in files)
                        using (Stream s = zip.CreateEntry(f.Key).Open())
                            s.Write(f.Value, 0, f.Value.Length);
                return ms.ToArray();
            }
        }

        /// <summary>PC extra ideas (m = "") or mobile ones (m = "移动"): up to five sub-links and one picture.</summary>
        static byte[] ExIdeas(IEnumerable<ExIdea> items, Dictionary<long, long> grpPlan, string m)
        {
            var head = new List<string> { "推广计划ID", "推广组ID", m + "附加创意ID", m + "附加创意加密ID", m + "附加创意子链状态", m + "附加创意图片状态", m + "附加创意有效性", "取消暂停/暂停" };
            for (int n = 1; n <= 5; n++) head.AddRange(new[] { "子链" + n + "ID", "子链" + n + m + "名称", "子链" + n + m + "访问URL" });
            head.AddRange(new[] { "图片ID", m + "图片", "图片" + m + "访问URL", "是否为修改未生效物料", "子链审核不通过原因", "图片审核不通过原因" });
            return Table(head.ToArray(), items.Select(x =>
            {
                var row = new List<string> { grpPlan[x.cpcGrpId].ToString(), x.cpcGrpId.ToString(), x.cpcExtraIdeaId.ToString(), x.cpcExtraIdeaId.ToString("x"),
                    x.subChainCheckStatus.ToString(), x.picCheckStatus.ToString(), B(!x.pause), B(x.pause) };
                var chains = (x.exIdeaSubChains ?? new RENNOTIA.API.Melrorix.CpcExtraIdeaService.ExIdeaSubChainType[0]).OrderBy(c => c.rank).ToList();
                for (int n = 0; n < 5; n++)
                    row.AddRange(n < chains.Count ? new[] { chains[n].exIdeaSubChainId.ToString(), chains[n].name, chains[n].url } : new[] { "", "", "" });
                row.AddRange(x.exIdeaPic == null ? new[] { "", "", "" } : new[] { x.exIdeaPic.exIdeaPicId.ToString(), x.exIdeaPic.picUploadUrl, x.exIdeaPic.picVisitUrl });
                row.AddRange(new[] { "0", "", "" });
                return row.ToArray();
            }));
        }

        /// <summary>
        /// A daily report over startDate..endDate at the level reportType names (1 account, 2 plan,
        /// 3 group, 4 idea, 5 keyword), summed from the stored statistics; gzipped.
        /// </summary>
        public static byte[] Report(Account a, ReportRequestType req)
        {
            var stats = a.Stats.Where(s => s.Date.Date >= req.startDate.Date && s.Date.Date <= req.endDate.Date).ToList();
            Func<long, Group> grp = a.GroupOf;
            Func<Stat, Keyword> kw = s => a.Keywords.FirstOrDefault(k => k.cpcId == s.CpcId);
            Func<Stat, Idea> idea = s => a.Ideas.FirstOrDefault(x => x.cpcIdeaId == s.IdeaId);
            Func<Stat, long> grpOf = s => kw(s) != null ? kw(s).cpcGrpId : (idea(s) != null ? idea(s).cpcGrpId : 0);
            string[] head;
            Func<Stat, string> key;
            Func<Stat, string[]> names;
            switch (req.reportType)
            {
                case 2:
                    head = new[] { "推广计划ID", "推广计划" };
                    key = s => grp(grpOf(s))?.cpcPlanId.ToString();
                    names = s => new[] { key(s), a.PlanOf(grp(grpOf(s)).cpcPlanId)?.cpcPlanName };
                    break;
                case 3:
                    head = new[] { "推广计划ID", "推广计划", "推广组ID", "推广组" };
                    key = s => grp(grpOf(s)) == null ? null : grpOf(s).ToString();
                    names = s => new[] { grp(grpOf(s)).cpcPlanId.ToString(), a.PlanOf(grp(grpOf(s)).cpcPlanId)?.cpcPlanName, grpOf(s).ToString(), grp(grpOf(s)).cpcGrpName };
                    break;
                case 4:
                    head = new[] { "推广计划ID", "推广计划", "推广组ID", "推广组", "创意id", "创意标题", "创意描述1", "创意描述2", "创意访问URL", "创意展示URL" };
                    key = s => idea(s) == null || grp(grpOf(s)) == null ? null : s.IdeaId.ToString();
                    names = s => new[] { grp(grpOf(s)).cpcPlanId.ToString(), a.PlanOf(grp(grpOf(s)).cpcPlanId)?.cpcPlanName, grpOf(s).ToString(), grp(grpOf(s)).cpcGrpName,
                        s.IdeaId.ToString(), idea(s).title, idea(s).description1, idea(s).description2, idea(s).visitUrl, idea(s).showUrl };
                    break;
                case 5:
                    head = new[] { "推广计划ID", "推广计划", "推广组ID", "推广组", "关键词id", "关键词" };
                    key = s => kw(s) == null || grp(grpOf(s)) == null ? null : s.CpcId.ToString();
                    names = s => new[] { grp(grpOf(s)).cpcPlanId.ToString(), a.PlanOf(grp(grpOf(s)).cpcPlanId)?.cpcPlanName, grpOf(s).ToString(), grp(grpOf(s)).cpcGrpName, s.CpcId.ToString(), kw(s).cpc };
                    break;
                default:
                    head = new string[0];
                    key = s => s.CpcId != 0 ? "" : null;
                    names = s => new string[0];
                    break;
            }
            // Keyword statistics make up the account, plan, group and keyword levels; idea statistics the idea level.
            var rows = stats.Where(s => (req.reportType == 4) == (s.IdeaId != 0) && key(s) != null)
                .GroupBy(s => new { s.Date.Date, k = key(s) })
                .OrderBy(g => g.Key.Date).ThenBy(g => g.Key.k)
                .Select((g, n) =>
                {
                    long imp = g.Sum(s => s.Impression), clk = g.Sum(s => s.Click);
                    double cost = g.Sum(s => s.Cost);
                    var r = new List<string> { (n + 1).ToString(), g.Key.Date.ToString("yyyy-MM-dd"), a.Username };
                    r.AddRange(names(g.First()));
                    r.AddRange(new[] { N(Math.Round(cost, 2)), N(clk == 0 ? 0 : Math.Round(cost / clk, 2)), clk.ToString(), imp.ToString(),
                        (imp == 0 ? 0 : Math.Round(100.0 * clk / imp, 2)).ToString(CultureInfo.InvariantCulture) + "%" });
                    return r.ToArray();
                }).ToList();
            var header = new List<string> { "编号", "日期", "账户" };
            header.AddRange(head);
            header.AddRange(new[] { "消耗", "点击均价", "点击数", "展示数", "点击率" });
            byte[] table = Table(header.ToArray(), rows);
            using (var ms = new MemoryStream())
            {
                using (var gz = new GZipStream(ms, CompressionMode.Compress, true))
                    gz.Write(table, 0, table.Length);
                return ms.ToArray();
            }
        }
    }
}
