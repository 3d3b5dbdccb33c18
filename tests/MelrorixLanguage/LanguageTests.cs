using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Melrorix.Language;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.Model;
using Xunit;

namespace Tests.Language
{
    public class LanguageTests
    {
        static readonly Type[] Classes = { typeof(AppLanguage), typeof(AppErrors), typeof(AppSetting) };

        static string Get(string cls, string key)
        {
            Type type = Classes.Single(t => t.Name == cls);
            PropertyInfo p = type.GetProperty(key, BindingFlags.Public | BindingFlags.Static);
            return p == null ? null : (string)p.GetValue(null, null);
        }

        static string RepoRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Enterprise.sln")))
                dir = dir.Parent;
            Assert.NotNull(dir);
            return dir.FullName;
        }

        [Fact]
        public void Every_key_the_code_reads_has_text()
        {
            var empty = new List<string>();
            foreach (Type t in Classes)
                foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.PropertyType == typeof(string)))
                    if (string.IsNullOrEmpty((string)p.GetValue(null, null))) empty.Add(t.Name + "." + p.Name);

            // The keys are read from the sources of every part, so a key a file starts to read
            // without a value in the .resx fails here.
            string root = RepoRoot();
            var uses = new HashSet<string>();
            Regex use = new Regex(@"\b(AppLanguage|AppErrors|AppSetting)\.([A-Za-z_]\w*)");
            foreach (string file in Directory.GetFiles(root, "*.cs", SearchOption.AllDirectories))
            {
                string rel = file.Substring(root.Length + 1).Replace('\\', '/');
                if (rel.StartsWith("tests/") || rel.StartsWith("MelrorixLanguage/") || rel.Contains("/obj/") || rel.Contains("/bin/")) continue;
                foreach (Match m in use.Matches(File.ReadAllText(file)))
                    if (m.Groups[2].Value != "ResourceManager" && m.Groups[2].Value != "Culture")
                        uses.Add(m.Groups[1].Value + "." + m.Groups[2].Value);
            }
            Assert.True(uses.Count > 350, "only " + uses.Count + " keys found under " + root);
            foreach (string u in uses)
                if (string.IsNullOrEmpty(Get(u.Split('.')[0], u.Split('.')[1]))) empty.Add(u);
            Assert.Empty(empty);
        }

        [Theory]
        [InlineData("AppErrors", "MyAccountSelect_DeleteAccountCount_Content", "", 1)]
        [InlineData("AppErrors", "MyAdvancedUrl_ChangeUrlPrompt", "", 1)]
        [InlineData("AppErrors", "MyCheck_AccountChanged_Content", "", 1)]
        [InlineData("AppErrors", "MyCheck_PlanChanged_Content", "", 1)]
        [InlineData("AppErrors", "MyCheck_GroupChanged_Content", "", 1)]
        [InlineData("AppErrors", "MyCheck_KeywordChanged_Content", "", 1)]
        [InlineData("AppErrors", "MyCheck_IdeaChanged_Content", "", 1)]
        [InlineData("AppErrors", "MyCheck_ExtraIdeaChanged_Content", "", 1)]
        [InlineData("AppErrors", "MyGroupKeyword1_MostKeyword_Var", "", 1)]
        [InlineData("AppErrors", "MyGroupKeyword1_PutKeyword_Var", "", 2)]
        [InlineData("AppErrors", "MyPreSuffix_IsAddWorld_Content", "", 1)]
        [InlineData("AppErrors", "MyTextReplace_EnsureIsReplace_Content", "", 1)]
        [InlineData("AppLanguage", "MyImportFrame_File_ImportResult", "", 1)]
        [InlineData("AppLanguage", "MyPagedListView_Label_SumNum", "", 1)]
        [InlineData("AppLanguage", "MyGroupAdds2_Label_NewGroup", "[{0}]", 1)]
        [InlineData("AppLanguage", "MyGroupAdds2_Label_ErrorGroup", "[{0}]", 1)]
        [InlineData("AppLanguage", "MyGroupAddsChecking_Label_Message", "({0}/{1})", 2)]
        public void Format_strings_take_the_arguments_their_callers_pass(string cls, string key, string suffix, int args)
        {
            string text = string.Format(Get(cls, key) + suffix, "77", "88");
            Assert.Contains("77", text);
            Assert.Equal(args == 2, text.Contains("88"));
            Assert.DoesNotContain("{", text);
        }

        [Fact]
        public void Areas_builds_the_region_tree_and_round_trips_through_RegionService()
        {
            // RegionService builds Regions from AppLanguage.Areas on first use.
            ModelRegion root = RegionService.Regions;
            Assert.Equal(RegionService.ALL_REG, root.Code);
            Dictionary<string, int> codes = RegionService.getRegionsCodeDic(); // throws on a repeated name
            Assert.Equal(root.ModelRegions.Count, codes.Count);
            Assert.DoesNotContain(RegionService.NONE_REG, codes.Values);

            // Every province of the map's eight areas is present under its area number, and every
            // other region hangs under a province.
            string[][] areas = { RegionService.huabei, RegionService.dongbei, RegionService.huadong, RegionService.huazhong,
                RegionService.huanan, RegionService.xinan, RegionService.xibei, RegionService.qita };
            for (int i = 0; i < areas.Length; i++)
                Assert.All(areas[i], n => Assert.Equal(i + 1, root.ModelRegions.Single(r => r.Name == n).ParentID));
            Assert.Equal(areas.Sum(a => a.Length), root.ModelRegions.Count(r => RegionService.IsProvince(r.Code)));
            Assert.All(root.ModelRegions.Where(r => !RegionService.IsProvince(r.Code)), r => Assert.Equal(r.Code / 1000 * 1000, r.ParentID));
            Assert.All(RegionService.shenghui, n => Assert.False(RegionService.IsProvince(codes[n])));

            // Codes shown as text and typed back give the same regions.
            string shown = RegionService.SmallAccountCitiesToProvince(new[] { codes["西安市"], codes["铜川市"], codes["北京"] });
            Assert.Equal("陕西(西安市;铜川市),北京", shown);
            string error = string.Empty;
            Assert.Equal("西安市,铜川市,北京", RegionService.ProvinceToCity(shown, ref error));
            Assert.Equal(string.Empty, error);
        }

        [Theory]
        [InlineData("IdeaHtml", 0)]
        [InlineData("IdeaHtml1", 1)]
        [InlineData("IdeaHtml1", 2)]
        [InlineData("IdeaHtml1", 3)]
        [InlineData("IdeaHtml1", 4)]
        public void Idea_preview_templates_fill_every_field(string template, int view)
        {
            // As MyIdeaAdd (all four views) and MyIdea (one view) build and fill the preview.
            string html = Get("AppSetting", template);
            for (int i = 1; i <= 4; i++)
                if (view == 0 || view == i)
                    html = Regex.Replace(html, Regex.Escape("{" + (view == 0 ? i - 1 : 0) + "}"), Get("AppSetting", "IdeaHtmlView" + i));
            foreach (string field in new[] { "Title", "Description1", "Description2", "ShowUrl", "VisitUrl", "MobileShowUrl", "MobileVisitUrl" })
                html = Regex.Replace(html, "{" + field + "}", "v" + field);
            Assert.Contains("vTitle", html);
            Assert.Contains("vDescription1", html);
            Assert.True(html.Contains("vShowUrl") || html.Contains("vMobileShowUrl"));
            Assert.DoesNotContain("{", html.Substring(html.IndexOf("<body>")));
        }

        [Theory]
        [InlineData("ExtraideaCoreNoPic", false, "子链预览", 5)]
        [InlineData("ExtraideaNormalNoPic", false, "子链预览", 5)]
        [InlineData("ExtraideaCoreHasPic", true, "子链预览", 5)]
        [InlineData("ExtraideaNormalHasPic", true, "子链预览", 5)]
        [InlineData("ExtraideaMobileNoPic", false, "子链之", 4)]
        [InlineData("ExtraideaMobileHasPic", true, "子链之", 0)]
        [InlineData("ExtraideaMobileHasBoth", true, "子链之", 4)]
        public void Extra_idea_preview_templates_take_picture_and_subchains(string fragment, bool pic, string marker, int subchains)
        {
            // As MyExtraideaAdd.SetExtraideaViewHtml and MyExtraideaPreview fill the preview.
            string html = Regex.Replace(AppSetting.ExtraideaPreview, Regex.Escape("{0}"), Get("AppSetting", fragment));
            Assert.Equal(pic, html.Contains("ApplicationPath/logo.png"));
            html = html.Replace("ApplicationPath/logo.png", "chosen.png").Replace("ApplicationPath", "install");
            for (int i = 1; i <= subchains; i++)
            {
                Assert.Contains(marker + i, html);
                html = html.Replace(marker + i, "链接" + i);
            }
            Assert.DoesNotContain(marker, html);
            Assert.DoesNotContain("{0}", html);
            Assert.Equal(pic, html.Contains("chosen.png"));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void Match_type_names_start_with_the_short_names_imports_use(int code)
        {
            // MyKeyWordAddsChecking takes an imported "精确", "广泛" or "词组" by StartsWith on
            // these names; BKeyWord and ModelImpKeywordDTO accept the short name plus "匹配".
            string shortName = code == CpcConstants.KEY_EXACT_MATH_VALUE ? CpcConstants.KEY_EXACT_MATCH
                : code == CpcConstants.KEY_WIDE_MATH_VALUE ? CpcConstants.KEY_WIDE_MATCH : CpcConstants.KEY_WORD_MATCH;
            Assert.Equal(shortName + "匹配", Get("AppSetting", "KeywordMatchTypeString" + code));
        }

        [Theory]
        [InlineData("KeywordPauseTrueString", "暂停")]
        [InlineData("KeywordPauseFalseString", "启用")]
        [InlineData("IdeaPauseTrueString", "暂停")]
        [InlineData("IdeaPauseFalseString", "启用")]
        [InlineData("GroupPauseTrueString", "暂停")]
        [InlineData("PlanPauseTrueString", "暂停")]
        [InlineData("LocalNew", "本地新增")]
        [InlineData("UseAccountRegions", "使用账户推广地域")]
        [InlineData("DonotLimitAmount", "不限定")]
        [InlineData("Yes", "是")]
        [InlineData("No", "否")]
        public void Values_the_code_compares_with_its_own_literals(string key, string literal)
        {
            // GetPauseValue, the grid filters, ComData/ReadOtherCSV and ModelImpPlanDTO use these
            // literals against the values shown or exported.
            Assert.Equal(literal, Get("AppSetting", key));
        }

        [Theory]
        [InlineData("KeywordPauseFalseString,KeywordPauseTrueString")]
        [InlineData("IdeaPauseFalseString,IdeaPauseTrueString")]
        [InlineData("Can,PartShow,No")]
        [InlineData("LocalNew,Status31String,Status32String,Status33String,Status34String,Status35String,Status36String,Status37String")]
        [InlineData("LocalNew,Status41String,Status42String,Status43String,Status44String,Status45String")]
        [InlineData("LocalNew,Status51String,Status52String,Status53String")]
        [InlineData("LocalNew,Status61String,Status62String,Status63String")]
        public void Values_used_together_as_dictionary_keys_differ(string keys)
        {
            // The grid filters add these texts to one Dictionary each, which throws on a repeat.
            var values = keys.Split(',').Select(k => Get("AppSetting", k)).ToList();
            Assert.Equal(values.Count, values.Distinct().Count());
        }

        [Theory]
        [InlineData("MyIdeaAdd_Label_IdeaNameLength", "50")]
        [InlineData("MyIdeaAdd_Label_DescOneLength", "80")]
        [InlineData("MyIdeaAdd_Label_LinkURLLength", "1017")]
        [InlineData("MyIdeaAdd_Label_URLLength", "36")]
        [InlineData("MyGroupAdd_Label_name_lenght", "30")]
        public void Byte_counter_labels_hold_the_budget_their_screen_replaces(string key, string budget)
        {
            // MyIdeaAdd and MyGroupAdd show what is left by replacing the budget number.
            Assert.Contains("还可以输入7个字节", Get("AppLanguage", key).Replace(budget, "7"));
        }
    }
}
