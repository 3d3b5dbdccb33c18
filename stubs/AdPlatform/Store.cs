// Stand-in for the ad platform's account store: the accounts, agents, materials and statistics that
// the platform holds. It loads its starting data from data.xml; what the client adds, changes and
// deletes is kept in memory for as long as the program runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using RENNOTIA.API.Melrorix.AccountService;
using Plan = RENNOTIA.API.Melrorix.CpcPlanService.CpcPlanType;
using Group = RENNOTIA.API.Melrorix.CpcGrpService.CpcGrpType;
using Keyword = RENNOTIA.API.Melrorix.CpcService.CpcType;
using Idea = RENNOTIA.API.Melrorix.CpcIdeaService.CpcIdeaType;
using ExIdea = RENNOTIA.API.Melrorix.CpcExtraIdeaService.CpcExIdeaType;

namespace AdPlatform
{
    [XmlRoot("platform")]
    public class PlatformData
    {
        [XmlElement("region")] public List<Region> Regions = new List<Region>();
        [XmlElement("agent")] public List<Agent> Agents = new List<Agent>();
        [XmlElement("account")] public List<Account> Accounts = new List<Account>();

        public static PlatformData Load(string path)
        {
            using (var f = File.OpenRead(path))
                return (PlatformData)Serializer().Deserialize(f);
        }

        /// <summary>
        /// The opt blocks of keywords, ideas and extra ideas share one XML type name, so the store
        /// leaves them out; when it answers, the platform fills in a keyword's, with its mobile quality,
        /// and an extra idea's, with its validity (Show).
        /// </summary>
        static XmlSerializer Serializer()
        {
            var o = new XmlAttributeOverrides();
            o.Add(typeof(Keyword), "opt", new XmlAttributes { XmlIgnore = true });
            o.Add(typeof(Idea), "opt", new XmlAttributes { XmlIgnore = true });
            o.Add(typeof(ExIdea), "opt", new XmlAttributes { XmlIgnore = true });
            return new XmlSerializer(typeof(PlatformData), o);
        }

        public long MaxId()
        {
            long max = 0;
            foreach (Account a in Accounts)
            {
                max = Math.Max(max, a.Info.accountid);
                foreach (Plan p in a.Plans) max = Math.Max(max, p.cpcPlanId);
                foreach (Group g in a.Groups) max = Math.Max(max, g.cpcGrpId);
                foreach (Keyword k in a.Keywords) max = Math.Max(max, k.cpcId);
                foreach (Idea i in a.Ideas) max = Math.Max(max, i.cpcIdeaId);
                foreach (ExIdea e in a.ExtraIdeas)
                {
                    max = Math.Max(max, e.cpcExtraIdeaId);
                    if (e.exIdeaSubChains != null) foreach (var c in e.exIdeaSubChains) max = Math.Max(max, c.exIdeaSubChainId);
                }
            }
            return max;
        }
    }

    public class Region
    {
        [XmlAttribute("code")] public int Code;
        [XmlAttribute("name")] public string Name;
    }

    /// <summary>An agent (role agent) or an administrator (role admin) and the accounts it manages.</summary>
    public class Agent
    {
        [XmlAttribute("name")] public string Name;
        [XmlAttribute("password")] public string Password;
        [XmlAttribute("role")] public string Role = "agent";
        [XmlAttribute("accounts")] public string AccountNames = "";
    }

    public class Account
    {
        [XmlAttribute("username")] public string Username;
        [XmlAttribute("password")] public string Password;
        [XmlAttribute("company")] public string Company;
        /// <summary>Small-traffic features of the account, comma separated (getSampleType.do).</summary>
        [XmlAttribute("sampleTypes")] public string SampleTypes = "";
        [XmlElement("info")] public AccountInfoType Info;
        [XmlElement("plan")] public List<Plan> Plans = new List<Plan>();
        [XmlElement("group")] public List<Group> Groups = new List<Group>();
        [XmlElement("keyword")] public List<Keyword> Keywords = new List<Keyword>();
        [XmlElement("idea")] public List<Idea> Ideas = new List<Idea>();
        [XmlElement("extraIdea")] public List<ExIdea> ExtraIdeas = new List<ExIdea>();
        [XmlElement("stat")] public List<Stat> Stats = new List<Stat>();

        public Group GroupOf(long grpId) { return Groups.FirstOrDefault(g => g.cpcGrpId == grpId); }
        public Plan PlanOf(long planId) { return Plans.FirstOrDefault(p => p.cpcPlanId == planId); }
    }

    /// <summary>One day's performance of one keyword (cpcId) or one idea (ideaId).</summary>
    public class Stat
    {
        [XmlAttribute("date", DataType = "date")] public DateTime Date;
        [XmlAttribute("cpcId")] public long CpcId;
        [XmlAttribute("ideaId")] public long IdeaId;
        [XmlAttribute("impression")] public long Impression;
        [XmlAttribute("click")] public long Click;
        [XmlAttribute("cost")] public double Cost;
    }
}
