/*
 * Writes one self-contained HTML page to a writer owned by the caller. The account block comes
 * first, and only when TargetAccount is set. Then come plan tables loaded by uuid from
 * TargetDbkey, each followed by a table of its chosen groups, and last a footer with the local
 * time. Group rows query keywords and ideas one group at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Model;

namespace Melrorix.Windows.Template
{
    /// <summary>
    /// Writes the HTML account summary: the account (TargetAccount), then each chosen plan of
    /// the account database TargetDbkey with its settings, and under it each chosen group with
    /// its price, state and keyword and idea counts.
    /// </summary>
    public class Read
    {
        public DBKey TargetDbkey { get; set; }

        public MAccount TargetAccount { get; set; }

        /// <param name="accountUuid">the account whose plans are listed</param>
        /// <param name="planuuids">the plans to list</param>
        /// <param name="groupuuids">the groups to list, by plan uuid</param>
        public void WriteAccountInfo(string accountUuid, List<string> planuuids, Dictionary<string, List<string>> groupuuids, StreamWriter sw)
        {
            sw.WriteLine("<!DOCTYPE html>");
            sw.WriteLine("<html><head><meta charset=\"utf-8\"/><title>账户摘要</title>");
            // This line is written without format arguments, so its CSS braces stay literal.
            // Passing arguments here would turn them into format items.
            sw.WriteLine("<style>body{font-family:SimSun,sans-serif;font-size:12px}table{border-collapse:collapse;margin:6px 0 16px}"
                + "td,th{border:1px solid #a6c0d1;padding:3px 8px;text-align:left}th{background:#d2e4ee}</style></head><body>");
            if (TargetAccount != null)
            {
                sw.WriteLine("<h2>账户：{0}</h2>", Html(TargetAccount.AccountName));
                // A budget of 0 is shown as unlimited ("不限定").
                sw.WriteLine("<table><tr><th>账户预算</th><th>推广地域</th><th>IP排除</th></tr><tr><td>{0}</td><td>{1}</td><td>{2}</td></tr></table>",
                    TargetAccount.Budget == 0 ? "不限定" : TargetAccount.Budget.ToString(),
                    Html(RegionService.GetAreaToString(TargetAccount.Regions)), Html(Join(TargetAccount.ExcludeIps)));
            }
            // A null or empty uuid list skips the database lookup, so only the account part is
            // written.
            List<MPlan> plans = planuuids == null || planuuids.Count == 0 ? new List<MPlan>() : BPlan.GetPlanByUuids(TargetDbkey, planuuids);
            foreach (MPlan plan in plans)
            {
                // A plan is dropped only when both uuids are known and differ. A plan with no
                // account uuid is kept.
                if (!string.IsNullOrEmpty(accountUuid) && !string.IsNullOrEmpty(plan.Accountuuid) && plan.Accountuuid != accountUuid)
                    continue;
                sw.WriteLine("<h3>推广计划：{0}</h3>", Html(plan.CpcPlanName));
                sw.WriteLine("<table><tr><th>每日预算</th><th>状态</th><th>推广时段</th><th>推广地域</th><th>否定关键词</th><th>精确否定关键词</th><th>IP排除</th></tr>");
                sw.WriteLine("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td><td>{6}</td></tr></table>",
                    plan.Budget == 0 ? "不限定" : plan.Budget.ToString(), plan.Pause ? "暂停" : "启用",
                    Html(PlanValue.ScheduleToString(plan.Schedule == null ? null : plan.Schedule.ToArray())),
                    plan.IsAccountRegions == 1 ? "使用账户推广地域" : Html(RegionService.GetAreaToString(plan.Regions)),
                    Html(Join(plan.NegativeWords)), Html(Join(plan.ExactNegativeWords)), Html(Join(plan.ExcludeIps)));

                List<string> chosen;
                // A plan with no entry or an empty group list gets no group table.
                if (groupuuids == null || !groupuuids.TryGetValue(plan.Planuuid, out chosen) || chosen.Count == 0)
                    continue;
                sw.WriteLine("<table><tr><th>推广组</th><th>出价</th><th>状态</th><th>关键词数</th><th>创意数</th></tr>");
                foreach (MGroup group in BGroup.GetGroupByIDs(TargetDbkey, chosen))
                {
                    // One keyword query per group just to count rows.
                    int keywordCount = BKeyWord.GetKeywordsByGroupUuids(TargetDbkey, new[] { group.Groupuuid }).Count;
                    List<MIdea> ideas = BIdea.GetIdeaByGroupuuid(TargetDbkey, group.Groupuuid);
                    sw.WriteLine("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td></tr>",
                        Html(group.GroupName), Html(GroupValue.MaxPriceStr(group.MaxPrice)), group.Pause ? "暂停" : "启用",
                        keywordCount, ideas == null ? 0 : ideas.Count);
                }
                sw.WriteLine("</table>");
            }
            // DateTime.Now is local time.
            sw.WriteLine("<p>生成时间：{0:yyyy-MM-dd HH:mm:ss}</p></body></html>", DateTime.Now);
        }

        private static string Join(string[] values)
        {
            // Values are joined with a full-width comma, and a null array gives an empty cell.
            return values == null ? string.Empty : string.Join("，", values);
        }

        private static string Html(string text)
        {
            // Every database text goes through here, so names with < or & cannot break the markup.
            // Null becomes empty.
            return WebUtility.HtmlEncode(text ?? string.Empty);
        }
    }
}
