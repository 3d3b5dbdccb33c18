/*
 * Checks that the text classes AppLanguage, AppErrors and AppSetting have a value for every key,
 * and that the region tree built from AppLanguage.Areas is consistent. The first test gathers the
 * empty public static string properties of the three classes. It then walks up to the folder
 * holding Enterprise.sln, scans every source file there for Class.Key uses, and looks each one up
 * by reflection, so a single failure lists every bad key. The second test checks the tree's codes,
 * names and parents through RegionService, then shows region codes as text and parses that text
 * back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Melrorix.Language;
using RENNOTIA.Model;
using Xunit;

namespace Tests.Language
{
    public class LanguageTests
    {
        /// <summary>
        /// Get looks classes up here by name; the scan's pattern only matches these three names, so
        /// Single always finds one.
        /// </summary>
        static readonly Type[] Classes = { typeof(AppLanguage), typeof(AppErrors), typeof(AppSetting) };

        /// <summary>
        /// Returns null when the class has no such public static property, so a key the code reads
        /// but the class lacks is reported the same way as one whose value is empty.
        /// </summary>
        static string Get(string cls, string key)
        {
            Type type = Classes.Single(t => t.Name == cls);
            PropertyInfo p = type.GetProperty(key, BindingFlags.Public | BindingFlags.Static);
            return p == null ? null : (string)p.GetValue(null, null);
        }

        /// <summary>
        /// Walks parent folders from the test's base directory until one holds Enterprise.sln; the
        /// assertion fails the test when the search runs off the top of the tree.
        /// </summary>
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
            // Names are collected as Class.Key so that one run reports all failures together.
            var empty = new List<string>();
            foreach (Type t in Classes)
                foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.PropertyType == typeof(string)))
                    if (string.IsNullOrEmpty((string)p.GetValue(null, null))) empty.Add(t.Name + "." + p.Name);

            // The keys are read from the sources of every part, so a key a file starts to read
            // without a value in the .resx fails here.
            string root = RepoRoot();
            var uses = new HashSet<string>();
            // For example, "AppErrors.MyPlanAdd_MoneyRange_Ver" gives group 1 AppErrors and group
            // 2 MyPlanAdd_MoneyRange_Ver; \b stops a longer name such as "MyAppErrors." from
            // matching.
            Regex use = new Regex(@"\b(AppLanguage|AppErrors|AppSetting)\.([A-Za-z_]\w*)");
            foreach (string file in Directory.GetFiles(root, "*.cs", SearchOption.AllDirectories))
            {
                // The relative path uses forward slashes, so the prefix and folder tests below
                // behave the same on either path separator.
                string rel = file.Substring(root.Length + 1).Replace('\\', '/');
                // Leaves out the tests folder, the MelrorixLanguage folder and obj or bin build
                // output.
                if (rel.StartsWith("tests/") || rel.StartsWith("MelrorixLanguage/") || rel.Contains("/obj/") || rel.Contains("/bin/")) continue;
                // ResourceManager and Culture are members of the classes, not text keys, so they
                // are not looked up.
                foreach (Match m in use.Matches(File.ReadAllText(file)))
                    if (m.Groups[2].Value != "ResourceManager" && m.Groups[2].Value != "Culture")
                        uses.Add(m.Groups[1].Value + "." + m.Groups[2].Value);
            }
            // A lower bound on the number of uses keeps a wrong root or pattern, which would find
            // almost nothing, from passing; the message gives the count and the root.
            Assert.True(uses.Count > 350, "only " + uses.Count + " keys found under " + root);
            // Each use is split back into class and key; a missing property and an empty value
            // both land in the list.
            foreach (string u in uses)
                if (string.IsNullOrEmpty(Get(u.Split('.')[0], u.Split('.')[1]))) empty.Add(u);
            Assert.Empty(empty);
        }

        [Fact]
        public void Areas_builds_the_region_tree_and_round_trips_through_RegionService()
        {
            // RegionService builds Regions from AppLanguage.Areas on first use.
            ModelRegion root = RegionService.Regions;
            // The root carries the ALL_REG code, and its ModelRegions is the flat list of every
            // region.
            Assert.Equal(RegionService.ALL_REG, root.Code);
            Dictionary<string, int> codes = RegionService.getRegionsCodeDic(); // throws on a repeated name
            // Because the dictionary is keyed by name, equal counts show that every region has its
            // own distinct name.
            Assert.Equal(root.ModelRegions.Count, codes.Count);
            Assert.DoesNotContain(RegionService.NONE_REG, codes.Values);

            // Every province of the map's eight areas is present under its area number, and every
            // other region hangs under a province.
            string[][] areas = { RegionService.huabei, RegionService.dongbei, RegionService.huadong, RegionService.huazhong,
                RegionService.huanan, RegionService.xinan, RegionService.xibei, RegionService.qita };
            // Area array i is expected under ParentID i + 1, so the array order fixes the
            // numbering: huabei is 1 and qita is 8.
            for (int i = 0; i < areas.Length; i++)
                Assert.All(areas[i], n => Assert.Equal(i + 1, root.ModelRegions.Single(r => r.Name == n).ParentID));
            // The number of provinces equals the number of names in the eight arrays, so no
            // province lies outside them.
            Assert.Equal(areas.Sum(a => a.Length), root.ModelRegions.Count(r => RegionService.IsProvince(r.Code)));
            // A region that is not a province has its code rounded down to thousands as its
            // parent; for example, 61023 / 1000 * 1000 = 61000.
            Assert.All(root.ModelRegions.Where(r => !RegionService.IsProvince(r.Code)), r => Assert.Equal(r.Code / 1000 * 1000, r.ParentID));
            // Each name in shenghui maps to a code that is not a province code.
            Assert.All(RegionService.shenghui, n => Assert.False(RegionService.IsProvince(codes[n])));

            // Codes shown as text and typed back give the same regions.
            string shown = RegionService.SmallAccountCitiesToProvince(new[] { codes["西安市"], codes["铜川市"], codes["北京"] });
            // Two cities of one province are grouped as Province(city;city), a region given
            // directly stays bare, and the items are joined by commas.
            Assert.Equal("陕西(西安市;铜川市),北京", shown);
            string error = string.Empty;
            // ProvinceToCity expands the grouped text back to a comma list of names and leaves
            // error empty when all of them parse.
            Assert.Equal("西安市,铜川市,北京", RegionService.ProvinceToCity(shown, ref error));
            Assert.Equal(string.Empty, error);
        }
    }
}
