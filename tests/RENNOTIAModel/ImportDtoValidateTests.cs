/*
 * Exercises InsertValidate on the import rows for plans, groups, keywords, ideas, PC extra ideas
 * and accounts. AssertResult gives every case one shape. A pass means an empty message list and
 * true; a failure means false and exactly one expected message. A check that reports twice, or
 * that goes on past its first failure, therefore breaks its case. LONG markers in the inline data
 * are replaced with generated strings of the stated length. Some tests then read the row back to
 * see how validation rewrites URLs, regions and budget.
 */
using System.Collections.Generic;
using RENNOTIA.Model;
using Xunit;

namespace Tests.RENNOTIAModel
{
    /// <summary>
    /// The IFormatValidate rules of the import rows: each check stops at the first failure and
    /// leaves one message.
    /// </summary>
    public class ImportDtoValidateTests
    {
        /// <summary>
        /// Builds the over-length values that the LONG markers are replaced with, such as 37 'p'
        /// characters for a plan name.
        /// </summary>
        private static string Repeat(char c, int n)
        {
            return new string(c, n);
        }

        private static void AssertResult(IFormatValidate dto, string expectedMessage)
        {
            // The list starts empty, so any message in it came from this one call.
            List<string> errMsg = new List<string>();
            bool ok = dto.InsertValidate(ref errMsg);
            if (expectedMessage == null)
            {
                Assert.Empty(errMsg);
                Assert.True(ok);
            }
            else
            {
                Assert.False(ok);
                Assert.Equal(new[] { expectedMessage }, errMsg);
            }
        }

        [Theory]
        [InlineData("计划", "单元", "1.50", null)]
        [InlineData("", "单元", "1", "推广计划未填写")]
        [InlineData("计划", "", "1", "推广组未填写")]
        [InlineData("LONG37", "单元", "1", "推广计划名称超过36字节")]
        [InlineData("计划", "LONG31", "1", "推广组名称超过30字节")]
        [InlineData("计划", "单元", "", "未填写推广组出价")]
        [InlineData("计划", "单元", "1.2.3", "填写两个以上的小数位")]
        [InlineData("计划", "单元", "1.234", "推广组出价小数点后填写的数字多于两位")]
        [InlineData("计划", "单元", "abc", "推广组出价填写了数字和小数点以外的字节")]
        [InlineData("计划", "单元", "1000", "999.99元<推广组出价、或者推广组出价<=0元")]
        public void GroupRow(string plan, string group, string price, string expected)
        {
            var dto = new ModelImpGroupDTO
            {
                PlanName = plan == "LONG37" ? Repeat('p', 37) : plan,
                GroupName = group == "LONG31" ? Repeat('g', 31) : group,
                GroupPrice = price
            };
            AssertResult(dto, expected);
        }

        [Theory]
        [InlineData("鲜花", "精确", "", "", "2.5", false, false, null)]
        [InlineData("鲜花", "广泛匹配", "", "", "", true, false, null)]
        [InlineData("", "精确", "", "", "1", false, false, "关键词未填写")]
        [InlineData("LONG41", "精确", "", "", "1", false, false, "关键字长度超过40字节")]
        [InlineData("鲜花?", "精确", "", "", "1", false, false, "关键词不符合要求")]
        [InlineData("鲜花", "", "", "", "1", false, false, "匹配方式未填写")]
        [InlineData("鲜花", "模糊", "", "", "1", false, false, "匹配方式填写了除“精确匹配”、“广泛匹配”，“词组匹配”以外的词")]
        [InlineData("鲜花", "精确", "www.other.com/a", "", "1", false, false, "访问URL与注册推广的URL的主域名不一致")]
        [InlineData("鲜花", "精确", "", "m.other.com", "1", false, false, "访问URL与注册推广的URL的主域名不一致")]
        [InlineData("鲜花", "精确", "", "", "1", false, true, "未填写是否使用组出价")]
        [InlineData("鲜花", "精确", "", "", "", false, false, "未填写出价，且不使用组出价")]
        [InlineData("鲜花", "精确", "", "", "1.234", false, false, "出价填写了两个以上的小数位或多个小数点")]
        [InlineData("鲜花", "精确", "", "", "x1", false, false, "出价填写数字或小数点以外的字节")]
        [InlineData("鲜花", "精确", "", "", "1000", false, false, "999.99元<关键词价格、或者关键词价格<=0元")]
        public void KeywordRow(string keyword, string match, string url, string mobileUrl, string price,
            bool useGroupPrice, bool groupPriceEmpty, string expected)
        {
            var dto = new ModelImpKeywordDTO
            {
                PlanName = "计划",
                GroupName = "单元",
                Keyword = keyword == "LONG41" ? Repeat('k', 41) : keyword,
                MatchType = match,
                NavigateUrl = url,
                MobileNavigateUrl = mobileUrl,
                KeywordPrice = price,
                IsUseGroupPrice = useGroupPrice,
                IsGroupPriceEmpty = groupPriceEmpty,
                DomainUrls = new[] { "http://www.shop.com" }
            };
            AssertResult(dto, expected);
        }

        [Fact]
        public void KeywordRowGetsSchemeOnItsUrls()
        {
            var dto = new ModelImpKeywordDTO
            {
                PlanName = "计划", GroupName = "单元", Keyword = "鲜花", MatchType = "精确",
                NavigateUrl = "www.shop.com/a", MobileNavigateUrl = "https://m.shop.com", KeywordPrice = "1",
                DomainUrls = new[] { "http://shop.com" }
            };
            AssertResult(dto, null);
            Assert.Equal("http://www.shop.com/a", dto.NavigateUrl);
            Assert.Equal("https://m.shop.com", dto.MobileNavigateUrl);
        }

        [Theory]
        [InlineData("计划", "100", 1.0, "所有地区", "是", null)]
        [InlineData("计划", "不限定", 1.0, "", "", null)]
        [InlineData("", "100", 1.0, "所有地区", "是", "未填写推广计划")]
        [InlineData("LONG37", "100", 1.0, "所有地区", "是", "推广计划名称超过36字节")]
        [InlineData("计划", "49.9", 1.0, "所有地区", "是", "每日预算小于50元")]
        [InlineData("计划", "1000001", 1.0, "所有地区", "是", "每日预算大于1000000元")]
        [InlineData("计划", "一百", 1.0, "所有地区", "是", "每日预算填写了数字以外的字节")]
        [InlineData("计划", "", 1.0, "所有地区", "是", null)]
        [InlineData("计划", "100", 100.5, "所有地区", "是", "移动出价比例需在0.10~100.00之间")]
        [InlineData("计划", "100", 1.0, "陕西省", "是", "推广计划投放地区不存在")]
        [InlineData("计划", "100", 1.0, "所有地区", "可能", "是否内容关联填写了是、否以外的文字")]
        public void PlanRow(string plan, string budget, double mobileRate, string regions, string joinUnion, string expected)
        {
            var dto = new ModelImpPlanDTO
            {
                PlanName = plan == "LONG37" ? Repeat('p', 37) : plan,
                PlanBudget = budget,
                MobilePriceRate = mobileRate,
                PlanRegions = regions,
                JoinUnion = joinUnion
            };
            AssertResult(dto, expected);
        }

        /// <summary>
        /// The whole-country text maps to region code 1 and empty regions to 35000, each as a
        /// one-item list.
        /// </summary>
        [Theory]
        [InlineData("所有地区", 1)]
        [InlineData("", 35000)]
        public void PlanRowTurnsWholeCountryAndNoRegionIntoCodes(string regions, int code)
        {
            var dto = new ModelImpPlanDTO
            {
                PlanName = "计划", PlanBudget = "120.75", MobilePriceRate = 1.0, PlanRegions = regions, JoinUnion = ""
            };
            AssertResult(dto, null);
            Assert.Equal(new List<int> { code }, dto.RegionID);
            // The decimal part of the budget is cut off, not rounded.
            Assert.Equal("120", dto.PlanBudget);
        }

        [Fact]
        public void SmallAccountPlanRowRejectsProvinces()
        {
            var dto = new ModelImpPlanDTO
            {
                PlanName = "计划", PlanBudget = "100", MobilePriceRate = 1.0, PlanRegions = "陕西省", JoinUnion = "",
                IsSmallAccount = true
            };
            AssertResult(dto, "不在计划投放地区内");
        }

        [Theory]
        [InlineData("", "所有地区", false, null)]
        [InlineData("500", "", false, null)]
        [InlineData("abc", "所有地区", false, "填写数字以外的字节")]
        [InlineData("30", "所有地区", false, "预算范围必须在50~1000000之间")]
        [InlineData("500", "河北省", false, "不在计划投放地区内")]
        [InlineData("500", "河北省", true, "不在计划投放地区内")]
        public void AccountRow(string budget, string regions, bool smallAccount, string expected)
        {
            var dto = new ModelImpAccountDTO { Budget = budget, Regions = regions, IsSmallAccount = smallAccount };
            AssertResult(dto, expected);
        }

        [Theory]
        [InlineData("Fresh flowers", "Delivered in one hour", "", "www.shop.com", "", null)]
        [InlineData("", "Delivered in one hour", "", "www.shop.com", "", "没有填写标题")]
        [InlineData("Short", "Delivered in one hour", "", "www.shop.com", "", "标题不在【9—50】个字节范围")]
        [InlineData("Fresh flowers@", "Delivered in one hour", "", "www.shop.com", "", "标题包含非法字符")]
        [InlineData("Fresh flowers", "", "", "www.shop.com", "", "填写了标题但没有填写描述1")]
        [InlineData("Fresh flowers", "Delivered★in one hour", "", "www.shop.com", "", "描述1包含非法字符")]
        [InlineData("Fresh flowers", "Too shrt", "", "www.shop.com", "", "描述1不在【9—80】个字节范围")]
        [InlineData("Fresh flowers", "Delivered in one hour", "LONG81", "www.shop.com", "", "描述2超过80字节")]
        [InlineData("Fresh flowers", "Delivered in one hour", "", "", "", "默认访问URL未填写")]
        [InlineData("Fresh flowers", "Delivered in one hour", "", "www.other.com", "", "默认访问URL与注册推广的URL的主域名不一致")]
        [InlineData("Fresh flowers", "Delivered in one hour", "", "www.shop.com", "www.other.com", "默认显示URL与注册推广的URL的主域名不一致")]
        [InlineData("Fresh flowers", "Delivered in one hour", "", "www.shop.com", "LONG37", "默认显示URL超过36字节")]
        public void IdeaRow(string title, string desc1, string desc2, string url, string showUrl, string expected)
        {
            var dto = new ModelImpIdeaDTO
            {
                PlanName = "计划",
                GroupName = "单元",
                IdeaTitle = title,
                IdeaDescp1 = desc1,
                IdeaDescp2 = desc2 == "LONG81" ? Repeat('d', 81) : desc2,
                NavigateUrl = url,
                DisplayUrl = showUrl == "LONG37" ? "www.shop.com/" + Repeat('s', 24) : showUrl,
                MobileNavigateUrl = "www.shop.com/m",
                MobileDisplayUrl = "",
                DomainUrls = new[] { "http://www.shop.com" }
            };
            AssertResult(dto, expected);
        }

        [Fact]
        public void IdeaRowTakesItsShowUrlsFromTheVisitUrls()
        {
            // DomainUrls is not set here, and the row is still expected to pass.
            var dto = new ModelImpIdeaDTO
            {
                PlanName = "计划", GroupName = "单元", IdeaTitle = "Fresh flowers", IdeaDescp1 = "Delivered in one hour",
                IdeaDescp2 = "", NavigateUrl = "www.shop.com/roses", DisplayUrl = "",
                MobileNavigateUrl = "m.shop.com/roses", MobileDisplayUrl = ""
            };
            AssertResult(dto, null);
            Assert.Equal("http://www.shop.com/roses", dto.NavigateUrl);
            Assert.Equal("http://www.shop.com", dto.DisplayUrl);
            Assert.Equal("http://m.shop.com/roses", dto.MobileNavigateUrl);
            Assert.Equal("http://m.shop.com", dto.MobileDisplayUrl);
        }
            [Theory]
        [InlineData("Roses", "Lilies", "Tulips", "", "", "", null)]
        [InlineData("", "Lilies", "Tulips", "", "", "", "没有填写标题")]
        [InlineData("Seventeen letters", "Lilies", "Tulips", "", "", "", "标题不在【1—16】个字节范围")]
        [InlineData("Roses★", "Lilies", "Tulips", "", "", "", "标题包含非法字符")]
        [InlineData("Roses", "Lilies", "Tulips", "Orchids", "", "", "子链4/5名称和子链4/5访问URL必须同时存在；")]
        [InlineData("Roses", "Roses", "Tulips", "", "", "", "同个附加创意下的子链名称不允许重复")]
        [InlineData("Roses", "Lilies", "Tulips", "", "www.other.com", "", "子链1/2/3访问URL与注册推广的URL的主域名不一致")]
        [InlineData("Roses", "Lilies", "Tulips", "", "", "www.shop.com/p", "图片和图片访问URL必须同时存在")]
        [InlineData("Roses and lilies", "Tulips in pots", "Orchid gift box", "", "", "", "子链名称的总字节数超过最大限制44个字节")]
        public void PcExtraideaRow(string name1, string name2, string name3, string name4, string url3, string picUrl, string expected)
        {
            var dto = new ModelImpPCExtraideaDTO
            {
                PlanName = "计划",
                GroupName = "单元",
                SubchainName1 = name1, SubchainUrl1 = "www.shop.com/1",
                SubchainName2 = name2, SubchainUrl2 = "www.shop.com/2",
                SubchainName3 = name3, SubchainUrl3 = url3 == "" ? "www.shop.com/3" : url3,
                SubchainName4 = name4,
                PicUrl = picUrl,
                DomainUrls = new[] { "http://www.shop.com" }
            };
            AssertResult(dto, expected);
            if (expected == null)
            {
                Assert.Equal("http://www.shop.com/1", dto.SubchainUrl1);
            }
        }
    }
}
