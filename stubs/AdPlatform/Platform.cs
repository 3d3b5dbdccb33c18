// Stand-in for the ad platform's service logic: signs callers in against the accounts it holds and
// answers each SOAP operation that the client (RENNOTIA.API.Melrorix.Servers) calls from its store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using RENNOTIA.API.Melrorix.AccountService;
using Plan = RENNOTIA.API.Melrorix.CpcPlanService.CpcPlanType;
using Group = RENNOTIA.API.Melrorix.CpcGrpService.CpcGrpType;
using Keyword = RENNOTIA.API.Melrorix.CpcService.CpcType;
using Idea = RENNOTIA.API.Melrorix.CpcIdeaService.CpcIdeaType;
using ExIdea = RENNOTIA.API.Melrorix.CpcExtraIdeaService.CpcExIdeaType;
using KR = RENNOTIA.API.Melrorix.KRService;
using Admin = RENNOTIA.API.Melrorix.AdminService;

namespace AdPlatform
{
    public class Platform
    {
        public readonly PlatformData Data;
        public readonly object Sync = new object();
        long nextId;
        readonly Dictionary<string, string> keys = new Dictionary<string, string>();
        /// <summary>Client information posted to clientInfo.do.</summary>
        public readonly List<string> ClientInfos = new List<string>();
        /// <summary>Generated files by id: account downloads and reports.</summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

        public Platform(PlatformData data)
        {
            Data = data;
            nextId = data.MaxId();
        }

        /// <summary>The key of getkey.do: one per user name, made at the first request.</summary>
        public string KeyFor(string username)
        {
            lock (keys)
            {
                string k;
                if (!keys.TryGetValue(username ?? "", out k))
                    keys[username ?? ""] = k = Guid.NewGuid().ToString("N").Substring(0, 16);
                return k;
            }
        }

        static string Md5(string s)
        {
            byte[] h = MD5.Create().ComputeHash(Encoding.Default.GetBytes(s));
            return string.Concat(h.Select(b => b.ToString("x2")));
        }

        bool PasswordMatches(string name, string stored, string sent)
        {
            return !string.IsNullOrEmpty(sent) && sent == Md5(Md5(stored) + KeyFor(name));
        }

        class Caller { public Account Account; public Agent Agent; }

        static string Get(object o, string prop)
        {
            return (string)o.GetType().GetProperty(prop).GetValue(o);
        }

        Caller SignIn(object auth, ResHeaderBuilder res)
        {
            if (auth == null)
                throw new SoapFaultException("AuthHeader is missing");
            var c = new Caller();
            string agentName = Get(auth, "agentusername"), user = Get(auth, "username");
            if (!string.IsNullOrEmpty(agentName))
            {
                c.Agent = Data.Agents.FirstOrDefault(a => a.Name == agentName);
                if (c.Agent == null) { res.Fail(23, "无效的代理商用户名", "agentusername"); return null; }
                string sent = Get(auth, "agentpassword");
                bool ok = c.Agent.Role == "admin" ? sent == c.Agent.Password : PasswordMatches(c.Agent.Name, c.Agent.Password, sent);
                if (!ok) { res.Fail(24, "代理商密码错误", "agentpassword"); return null; }
                if (!string.IsNullOrEmpty(user))
                {
                    c.Account = AccountsOf(c.Agent).FirstOrDefault(a => a.Username == user);
                    if (c.Account == null) { res.Fail(6, "无效的用户名", "username"); return null; }
                }
                return c;
            }
            if (string.IsNullOrEmpty(user)) { res.Fail(5, "请输入用户名", "username"); return null; }
            c.Account = Data.Accounts.FirstOrDefault(a => a.Username == user);
            if (c.Account == null) { res.Fail(6, "无效的用户名", "username"); return null; }
            if (!PasswordMatches(user, c.Account.Password, Get(auth, "password"))) { res.Fail(8, "密码错误", "password"); return null; }
            return c;
        }

        IEnumerable<Account> AccountsOf(Agent agent)
        {
            if (agent.Role == "admin") return Data.Accounts;
            var names = agent.AccountNames.Split(',').Select(n => n.Trim()).ToList();
            return Data.Accounts.Where(a => names.Contains(a.Username));
        }

        /// <summary>Answers one SOAP call; baseUrl is this stand-in's own address for file links.</summary>
        public object[] Handle(SoapOperation op, object auth, object[] args, ResHeaderBuilder res, string baseUrl)
        {
            lock (Sync)
            {
                Caller c = SignIn(auth, res);
                if (c == null) return null;
                if (c.Account == null && op.Service != "AdminService")
                {
                    res.Fail(6, "无效的用户名", "username");
                    return null;
                }
                Account a = c.Account;
                switch (op.Service + "." + op.Name)
                {
                    case "AccountService.getAccountInfo":
                        return new object[] { a.Info };
                    case "AccountService.updateAccountInfo":
                        Merge(a.Info, args[0]); res.Oprs++;
                        return new object[] { a.Info };

                    case "CpcPlanService.getAllCpcPlan":
                        return new object[] { Show(a, a.Plans.ToArray()) };
                    case "CpcPlanService.getAllCpcPlanId":
                        return new object[] { a.Plans.Select(p => p.cpcPlanId).ToArray() };
                    case "CpcPlanService.getCpcPlanByCpcPlanId":
                        return new object[] { Show(a, ByIds(a.Plans, (long[])args[0], "cpcPlanId", 1000011, "cpcPlanIds", res)) };
                    case "CpcPlanService.addCpcPlan":
                        return new object[] { Show(a, Add(a.Plans, (Plan[])args[0], "cpcPlanId", null, null, "cpcPlanTypes", res)) };
                    case "CpcPlanService.updateCpcPlan":
                        return new object[] { Show(a, Update(a.Plans, (Plan[])args[0], "cpcPlanId", 1000011, "cpcPlanTypes", res)) };
                    case "CpcPlanService.deleteCpcPlan":
                        foreach (Plan p in Delete(a.Plans, (long[])args[0], "cpcPlanId", 1000011, "cpcPlanIds", res))
                            DeleteGroups(a, a.Groups.Where(g => g.cpcPlanId == p.cpcPlanId).ToList());
                        return new object[0];

                    case "CpcGrpService.getCpcGrpByCpcGrpId":
                        return new object[] { Show(a, ByIds(a.Groups, (long[])args[0], "cpcGrpId", 1000012, "cpcGrpIds", res)) };
                    case "CpcGrpService.addCpcGrp":
                        return new object[] { Show(a, Add(a.Groups, (Group[])args[0], "cpcGrpId", "cpcPlanId", id => a.PlanOf(id) != null, "cpcGrpTypes", res)) };
                    case "CpcGrpService.updateCpcGrp":
                        return new object[] { Show(a, Update(a.Groups, (Group[])args[0], "cpcGrpId", 1000012, "cpcGrpTypes", res)) };
                    case "CpcGrpService.deleteCpcGrp":
                        DeleteGroups(a, Delete(a.Groups, (long[])args[0], "cpcGrpId", 1000012, "cpcGrpIds", res));
                        return new object[0];

                    case "CpcService.getCpcByCpcId":
                        return new object[] { Show(a, (int)args[1] == 1 ? new Keyword[0] : ByIds(a.Keywords, (long[])args[0], "cpcId", 1000013, "cpcIds", res)) };
                    case "CpcService.addCpc":
                        {
                            var items = (Keyword[])args[0];
                            return new object[] { Show(a, Add(a.Keywords, items, "cpcId", "cpcGrpId", id => a.GroupOf(id) != null, "cpcTypes", res,
                                k => a.Keywords.Any(o => o.cpcGrpId == k.cpcGrpId && o.cpc == k.cpc) ? 1020006 : 0)) };
                        }
                    case "CpcService.updateCpc":
                        return new object[] { Show(a, Update(a.Keywords, (Keyword[])args[0], "cpcId", 1000013, "cpcTypes", res)) };
                    case "CpcService.deleteCpc":
                        Delete(a.Keywords, (long[])args[0], "cpcId", 1000013, "cpcIds", res);
                        return new object[0];

                    case "CpcIdeaService.getCpcIdeaByCpcIdeaId":
                        return new object[] { Show(a, (int)args[1] == 1 ? new Idea[0] : ByIds(a.Ideas, (long[])args[0], "cpcIdeaId", 1000014, "cpcIdeaIds", res)) };
                    case "CpcIdeaService.addCpcIdea":
                        return new object[] { Show(a, Add(a.Ideas, (Idea[])args[0], "cpcIdeaId", "cpcGrpId", id => a.GroupOf(id) != null, "cpcIdeaTypes", res)) };
                    case "CpcIdeaService.updateCpcIdea":
                        return new object[] { Show(a, Update(a.Ideas, (Idea[])args[0], "cpcIdeaId", 1000014, "cpcIdeaTypes", res)) };
                    case "CpcIdeaService.deleteCpcIdea":
                        Delete(a.Ideas, (long[])args[0], "cpcIdeaId", 1000014, "cpcIdeaIds", res);
                        return new object[0];

                    case "CpcExtraIdeaService.getCpcExIdeaByCpcExIdeaId":
                        return new object[] { Show(a, (int)args[1] == 1 ? new ExIdea[0] : ByIds(a.ExtraIdeas, (long[])args[0], "cpcExtraIdeaId", 1030010, "cpcExIdeaIds", res)) };
                    case "CpcExtraIdeaService.addCpcExIdea":
                        return new object[] { Show(a, Add(a.ExtraIdeas, (ExIdea[])args[0], "cpcExtraIdeaId", "cpcGrpId", id => a.GroupOf(id) != null, "cpcExIdeaTypes", res)) };
                    case "CpcExtraIdeaService.updateCpcExIdea":
                        return new object[] { Show(a, Update(a.ExtraIdeas, (ExIdea[])args[0], "cpcExtraIdeaId", 1030010, "cpcExIdeaTypes", res)) };
                    case "CpcExtraIdeaService.deleteCpcExIdea":
                        Delete(a.ExtraIdeas, (long[])args[0], "cpcExtraIdeaId", 1030010, "cpcExIdeaIds", res);
                        return new object[0];

                    case "AccountDownloadService.getAccountFile":
                        {
                            var req = (RENNOTIA.API.Melrorix.AccountDownloadService.AccountFileType)args[0];
                            string type = req.opt == null || req.opt.optString == null ? "111"
                                : req.opt.optString.Where(o => o.key == "downloadType").Select(o => o.value).FirstOrDefault() ?? "111";
                            string id = Guid.NewGuid().ToString("N");
                            Files["account:" + id] = FileBuilder.AccountZip(this, a, req.cpcPlanIds, type);
                            return new object[] { id };
                        }
                    case "AccountDownloadService.getAccountFileStatus":
                        if (!Files.ContainsKey("account:" + (string)args[0])) { res.Fail(53, "整账户下载fileId无效", "accountFileId"); return new object[] { 0, true }; }
                        return new object[] { 1, true };
                    case "AccountDownloadService.getAccountFilePath":
                        if (!Files.ContainsKey("account:" + (string)args[0])) { res.Fail(53, "整账户下载fileId无效", "accountFileId"); return new object[] { null }; }
                        return new object[] { baseUrl + "/download/account?fid=" + (string)args[0] };

                    case "ReportService.getReportId":
                        {
                            string id = Guid.NewGuid().ToString("N");
                            Files["report:" + id] = FileBuilder.Report(a, (RENNOTIA.API.Melrorix.ReportService.ReportRequestType)args[0]);
                            return new object[] { id };
                        }
                    case "ReportService.getReportState":
                        if (!Files.ContainsKey("report:" + (string)args[0])) { res.Fail(1025008, "查询报告的ReportID无效", "reportId"); return new object[] { -1, true }; }
                        return new object[] { 1, true };
                    case "ReportService.getReportPath":
                        if (!Files.ContainsKey("report:" + (string)args[0])) { res.Fail(1025008, "查询报告的ReportID无效", "reportId"); return new object[] { null }; }
                        return new object[] { baseUrl + "/download/report?fid=" + (string)args[0] };

                    case "AdminService.getAccountsByAgent":
                    case "AdminService.getAccountsByAdmin":
                        {
                            if (c.Agent == null || (op.Name == "getAccountsByAdmin") != (c.Agent.Role == "admin"))
                            {
                                res.Fail(2, "用户操作没权限", "agentusername");
                                return new object[] { null, 0, true, 0, true, 0, true };
                            }
                            var page = (Admin.PageType)args[0];
                            var all = AccountsOf(c.Agent).ToList();
                            int size = page != null && page.pageSizeSpecified && page.pageSize > 0 ? page.pageSize : 100;
                            int no = page != null && page.pageNoSpecified ? page.pageNo : 0;
                            var slice = all.Skip(no * size).Take(size).Select(x => new Admin.AccountType { accountid = x.Info.accountid, username = x.Username, company = x.Company }).ToArray();
                            return new object[] { slice, all.Count, true, size, true, no, true };
                        }

                    case "KRService.getKRBySeedWords":
                        return new object[] { ((string[])args[0] ?? new string[0]).Select(s => new KR.SeedWordKRResultType { seedWord = s, krResults = Recommend(a, a.Keywords, s) }).ToArray() };
                    case "KRService.getKRCustom":
                        {
                            long id = (long)args[0]; int idType = (int)args[2];
                            var scope = a.Keywords.Where(k => idType == 2 ? k.cpcGrpId == id : idType == 1 ? a.GroupOf(k.cpcGrpId)?.cpcPlanId == id : true).ToList();
                            return new object[] { Recommend(a, scope, string.Join("", scope.Select(k => k.cpc))) };
                        }

                    case "PagePreviewService.getPagePreview":
                    case "PagePreviewService.getMobilePagePreview":
                        return new object[] { Preview((RENNOTIA.API.Melrorix.PagePreviewService.adQueryRequest)args[0], op.Name == "getMobilePagePreview") };
                }
                throw new SoapFaultException("Operation not supported: " + op.Service + "." + op.Name);
            }
        }

        #region materials

        static long GetId(object o, string prop) { return (long)o.GetType().GetProperty(prop).GetValue(o); }

        static void SetId(object o, string prop, long v)
        {
            o.GetType().GetProperty(prop).SetValue(o, v);
            PropertyInfo spec = o.GetType().GetProperty(prop + "Specified");
            if (spec != null) spec.SetValue(o, true);
        }

        /// <summary>Copies the fields the caller sent: value fields whose Specified is set, and non-null references.</summary>
        static void Merge(object target, object source)
        {
            Type t = target.GetType();
            foreach (PropertyInfo p in t.GetProperties())
            {
                if (p.Name.EndsWith("Specified")) continue;
                PropertyInfo spec = t.GetProperty(p.Name + "Specified");
                object v = p.GetValue(source);
                if (spec != null)
                {
                    if ((bool)spec.GetValue(source)) { p.SetValue(target, v); spec.SetValue(target, true); }
                }
                else if (v != null && !p.PropertyType.IsValueType)
                    p.SetValue(target, Cleared(v));
            }
        }

        /// <summary>The marks a caller sends to clear a field: a word list of one "$" is emptied, a schedule of one all-zero entry dropped.</summary>
        static object Cleared(object v)
        {
            var words = v as string[];
            if (words != null && words.Length == 1 && words[0] == "$") return new string[0];
            var schedule = v as RENNOTIA.API.Melrorix.CpcPlanService.ScheduleType[];
            if (schedule != null && schedule.Length == 1 && schedule[0].weekDay == 0 && schedule[0].startHour == 0 && schedule[0].endHour == 0) return null;
            return v;
        }

        static T[] ByIds<T>(List<T> list, long[] ids, string idProp, int code, string pos, ResHeaderBuilder res)
        {
            var found = new List<T>();
            for (int i = 0; ids != null && i < ids.Length; i++)
            {
                T item = list.FirstOrDefault(x => GetId(x, idProp) == ids[i]);
                if (item == null) res.Fail(code, "ID不存在", pos + "[" + i + "]");
                else found.Add(item);
            }
            return found.ToArray();
        }

        T[] Add<T>(List<T> list, T[] items, string idProp, string parentProp, Func<long, bool> parentOk, string pos, ResHeaderBuilder res, Func<T, int> refuse = null)
        {
            for (int i = 0; items != null && i < items.Length; i++)
            {
                T item = items[i];
                if (parentProp != null && !parentOk(GetId(item, parentProp)))
                {
                    res.Fail(parentProp == "cpcPlanId" ? 1000015 : 1000016, parentProp == "cpcPlanId" ? "计划不存在" : "推广组不存在", pos + "[" + i + "]");
                    continue;
                }
                int code = refuse == null ? 0 : refuse(item);
                if (code != 0) { res.Fail(code, "重复", pos + "[" + i + "]"); continue; }
                SetId(item, idProp, ++nextId);
                var ex = item as ExIdea;
                if (ex != null && ex.exIdeaSubChains != null)
                    foreach (var sc in ex.exIdeaSubChains) { sc.exIdeaSubChainId = ++nextId; sc.exIdeaSubChainIdSpecified = true; sc.cpcExtraIdeaId = ex.cpcExtraIdeaId; }
                list.Add(item);
                res.Oprs++;
            }
            return items;
        }

        T[] Update<T>(List<T> list, T[] items, string idProp, int code, string pos, ResHeaderBuilder res)
        {
            for (int i = 0; items != null && i < items.Length; i++)
            {
                T stored = list.FirstOrDefault(x => GetId(x, idProp) == GetId(items[i], idProp));
                if (stored == null) { res.Fail(code, "ID不存在", pos + "[" + i + "]"); continue; }
                var ex = items[i] as ExIdea;
                if (ex != null) UpdateSubItems(stored as ExIdea, ex);
                Merge(stored, items[i]);
                items[i] = stored;
                res.Oprs++;
            }
            return items;
        }

        /// <summary>
        /// An extra idea's sub-links and picture as the caller sends them, the edited ones only: a
        /// sent id updates its own, an id sent with name and URL (picture and URL) empty removes it,
        /// id 0 adds one with a new id; those not sent stay. Takes them off the sent idea.
        /// </summary>
        void UpdateSubItems(ExIdea stored, ExIdea sent)
        {
            if (sent.exIdeaSubChains != null)
            {
                var chains = (stored.exIdeaSubChains ?? new RENNOTIA.API.Melrorix.CpcExtraIdeaService.ExIdeaSubChainType[0]).ToList();
                foreach (var sc in sent.exIdeaSubChains)
                {
                    int at = chains.FindIndex(c => c.exIdeaSubChainId == sc.exIdeaSubChainId);
                    if (sc.exIdeaSubChainId == 0) { sc.exIdeaSubChainId = ++nextId; sc.exIdeaSubChainIdSpecified = true; sc.cpcExtraIdeaId = stored.cpcExtraIdeaId; chains.Add(sc); }
                    else if (at >= 0 && string.IsNullOrEmpty(sc.name) && string.IsNullOrEmpty(sc.url)) chains.RemoveAt(at);
                    else if (at >= 0) chains[at] = sc;
                }
                stored.exIdeaSubChains = chains.Count == 0 ? null : chains.ToArray();
                sent.exIdeaSubChains = null;
            }
            var pic = sent.exIdeaPic;
            if (pic != null)
            {
                if (pic.exIdeaPicId == 0) { pic.exIdeaPicId = ++nextId; pic.exIdeaPicIdSpecified = true; stored.exIdeaPic = pic; }
                else if (stored.exIdeaPic?.exIdeaPicId == pic.exIdeaPicId && (pic.picBytes == null || pic.picBytes.Length == 0) && string.IsNullOrEmpty(pic.picVisitUrl)) stored.exIdeaPic = null;
                else if (stored.exIdeaPic?.exIdeaPicId == pic.exIdeaPicId) Merge(stored.exIdeaPic, pic);
                sent.exIdeaPic = null;
            }
        }

        static List<T> Delete<T>(List<T> list, long[] ids, string idProp, int code, string pos, ResHeaderBuilder res)
        {
            var removed = new List<T>();
            for (int i = 0; ids != null && i < ids.Length; i++)
            {
                T item = list.FirstOrDefault(x => GetId(x, idProp) == ids[i]);
                if (item == null) { res.Fail(code, "ID不存在", pos + "[" + i + "]"); continue; }
                list.Remove(item);
                removed.Add(item);
                res.Oprs++;
            }
            return removed;
        }

        static void DeleteGroups(Account a, List<Group> groups)
        {
            foreach (Group g in groups)
            {
                a.Groups.Remove(g);
                a.Keywords.RemoveAll(k => k.cpcGrpId == g.cpcGrpId);
                a.Ideas.RemoveAll(k => k.cpcGrpId == g.cpcGrpId);
                a.ExtraIdeas.RemoveAll(k => k.cpcGrpId == g.cpcGrpId);
            }
        }

        /// <summary>Sets the status that the platform derives from the pause switches.</summary>
        public static T[] Show<T>(Account a, T[] items)
        {
            foreach (object o in items ?? new T[0])
            {
                if (o is Plan p) { p.status = p.pause ? 12 : 11; p.statusSpecified = true; }
                if (o is Group g) { g.status = g.pause ? 22 : (a.PlanOf(g.cpcPlanId)?.pause == true ? 23 : 21); g.statusSpecified = true; }
                if (o is Keyword k)
                {
                    k.status = k.pause ? 32 : 35; k.statusSpecified = true;
                    // The mobile quality that the account file gives for the keyword.
                    k.opt = new RENNOTIA.API.Melrorix.CpcService.OptType { optDouble = new[] { new RENNOTIA.API.Melrorix.CpcService.DoubleMapItemType { key = "CpcMobileQuality", value = k.cpcQuality } } };
                }
                if (o is Idea i) { i.status = i.pause ? 42 : 44; i.statusSpecified = true; }
                if (o is ExIdea e)
                {
                    e.subChainCheckStatus = e.exIdeaSubChains == null ? 0 : 53; e.picCheckStatus = e.exIdeaPic == null ? 0 : 63;
                    // The validity that the account file gives for the extra idea.
                    e.opt = new RENNOTIA.API.Melrorix.CpcExtraIdeaService.OptType { optInt = new[] { new RENNOTIA.API.Melrorix.CpcExtraIdeaService.IntMapItemType { key = "status", value = e.pause ? 0 : 1 } } };
                }
            }
            return items;
        }

        #endregion

        /// <summary>Impressions of one keyword over all the statistics held.</summary>
        long Pv(Account a, Keyword k)
        {
            return a.Stats.Where(s => s.CpcId == k.cpcId).Sum(s => s.Impression);
        }

        /// <summary>
        /// Words from every account held that the given keywords do not have yet and that share a
        /// character with the seed, ranked by their impressions.
        /// </summary>
        KR.KRResultType[] Recommend(Account a, List<Keyword> own, string seed)
        {
            var have = new HashSet<string>(own.Select(k => k.cpc));
            return Data.Accounts.SelectMany(acc => acc.Keywords.Select(k => new { k.cpc, pv = Pv(acc, k) }))
                .Where(x => !have.Contains(x.cpc) && x.cpc.Any(ch => (seed ?? "").IndexOf(ch) >= 0))
                .GroupBy(x => x.cpc)
                .Select(g => new KR.KRResultType { word = g.Key, pv = g.Sum(x => x.pv) })
                .OrderByDescending(r => r.pv).ThenBy(r => r.word).ToArray();
        }

        /// <summary>The result page of a search: the running ideas of the groups that bid on the word, five a page.</summary>
        string Preview(RENNOTIA.API.Melrorix.PagePreviewService.adQueryRequest q, bool mobile)
        {
            var sb = new StringBuilder("<html><body>");
            int page = q.pageSpecified && q.page > 0 ? q.page : 1;
            var ads = Data.Accounts.SelectMany(acc => acc.Keywords.Where(k => k.cpc == q.adKey && !k.pause)
                    .SelectMany(k => acc.Ideas.Where(i => i.cpcGrpId == k.cpcGrpId && !i.pause)))
                .Distinct().Skip((page - 1) * 5).Take(5);
            foreach (Idea i in ads)
                sb.AppendFormat("<div class=\"ad\"><h3>{0}</h3><p>{1} {2}</p><cite>{3}</cite></div>",
                    System.Security.SecurityElement.Escape(i.title), System.Security.SecurityElement.Escape(i.description1),
                    System.Security.SecurityElement.Escape(i.description2), System.Security.SecurityElement.Escape(mobile ? i.mobileShowUrl : i.showUrl));
            return sb.Append("</body></html>").ToString();
        }
    }
}
