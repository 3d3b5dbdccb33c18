/*
 * Checks the static RegionService conversions between region text and region codes.
 * MyRegionValidata fills a list of codes and reports success. ProvinceToCity expands a province
 * into city names or reports an error through its ref string. SmallAccountCitiesToProvince turns
 * codes back into province text.
 */
using System.Collections.Generic;
using RENNOTIA.Model;
using Xunit;

namespace Tests.RENNOTIAModel
{
    /// <summary>
    /// RegionService over the program's own region list (AppLanguage.Areas).
    /// </summary>
    public class RegionServiceTests
    {
        [Theory]
        [InlineData("北京", true, new[] { 1000 })]
        [InlineData("北京，上海,", true, new[] { 1000, 2000 })]
        [InlineData("所有地区", true, new[] { 1 })]
        [InlineData("", true, new[] { 35000 })]
        [InlineData("安徽省", false, new int[0])]
        [InlineData("北京,火星", false, new[] { 1000 })]
        public void PlanRegionsTurnIntoCodes(string input, bool ok, int[] codes)
        {
            var ids = new List<int>();
            // Codes are added as names are read, so a failing input keeps those already found:
            // "北京,火星" returns false yet holds 1000. Full-width and trailing commas pass, but the
            // province written with its suffix is refused.
            Assert.Equal(ok, RegionService.MyRegionValidata(ref ids, input));
            Assert.Equal(codes, ids.ToArray());
        }

        [Theory]
        [InlineData("安徽（合肥市；芜湖市）", "合肥市,芜湖市", "")]
        [InlineData("北京", "北京", "")]
        [InlineData("火星", "", "系统不允许添加您填写的省市：火星")]
        [InlineData("安徽(合肥市,芜湖市)", "", "投放地区不同省份之间用逗号分隔，一个省中的不同城市用分号分隔，如陕西（西安市；铜川市），北京，山东（威海市）")]
        public void ProvinceToCityExpandsOrRejects(string input, string expected, string expectedError)
        {
            string error = string.Empty;
            // Cities must sit in full-width brackets split by full-width semicolons; the ASCII
            // forms fail with the format message and an empty result, while success leaves error
            // empty.
            Assert.Equal(expected, RegionService.ProvinceToCity(input, ref error));
            Assert.Equal(expectedError, error);
        }

        [Fact]
        public void ProvinceToCityExpandsABareProvinceIntoAllItsCities()
        {
            string error = string.Empty;
            string cities = RegionService.ProvinceToCity("安徽", ref error);
            // Only the first two cities are pinned here, and the province name itself must not
            // appear among them.
            Assert.StartsWith("合肥市,芜湖市,", cities);
            Assert.DoesNotContain("安徽", cities);
        }

        [Theory]
        [InlineData(new[] { 5001, 5002 }, "安徽(合肥市;芜湖市)")]
        [InlineData(new[] { 5000, 1000 }, "安徽,北京")]
        [InlineData(new[] { 1000, 1 }, "所有地区")]
        [InlineData(new[] { 35000 }, "无地区")]
        public void SmallAccountRegionsShowByProvince(int[] regions, string expected)
        {
            // The reverse direction writes ASCII brackets and semicolons and keeps the provinces
            // in input order. Code 1 anywhere collapses the result to the all-regions text, and
            // 35000 shows as the no-region text.
            Assert.Equal(expected, RegionService.SmallAccountCitiesToProvince(regions));
        }
    }
}
