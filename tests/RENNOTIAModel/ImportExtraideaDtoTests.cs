using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using RENNOTIA.Model;
using Xunit;

namespace Tests.RENNOTIAModel
{
    /// <summary>
    /// The import rows of extra ideas (mobile and PC), new and modified, and the values the import
    /// rows rewrite into the form the model stores.
    /// </summary>
    public class ImportExtraideaDtoTests
    {
        private static readonly string[] Domains = { "http://www.shop.com" };
        /// <summary>
        /// A fresh folder per run, named with a Guid, so picture files left by an earlier run are
        /// never picked up.
        /// </summary>
        private static readonly string PicDir = Path.Combine(Path.GetTempPath(), "imp010_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Guards creation of the shared picture files, so two overlapping calls can't both write
        /// the same path at once.
        /// </summary>
        private static readonly object PicLock = new object();

        /// <summary>"OK" is a 128×128 png, "WIDE" a 128×64 png, "TEXT" a png file holding text, "MISSING" a path with no file; other text stands as it is.</summary>
        private static string Picture(string kind)
        {
            // Empty text, the delete mark or a url passes straight through, so one InlineData
            // column can hold either a picture kind or a literal value.
            if (kind != "OK" && kind != "WIDE" && kind != "TEXT" && kind != "MISSING") return kind;
            string path = Path.Combine(PicDir, kind + ".png");
            lock (PicLock)
            {
                // The text file is written first; the bitmap branch below then sees the path
                // exists and skips it, so "TEXT" is never overwritten by a real image.
                if (kind == "TEXT" && !File.Exists(path))
                {
                    Directory.CreateDirectory(PicDir);
                    File.WriteAllText(path, "not a picture");
                }
                // "MISSING" never gets a file, which yields a path that fails the existence check;
                // every other file is made once and reused by later calls.
                if (kind != "MISSING" && !File.Exists(path))
                {
                    Directory.CreateDirectory(PicDir);
                    // Only "OK" is square; "WIDE" gets height 64, so it is a valid png that still
                    // fails the 128×128 rule.
                    using (var bitmap = new Bitmap(128, kind == "OK" ? 128 : 64))
                    {
                        bitmap.Save(path, ImageFormat.Png);
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// A null expected message means the row must pass with no messages at all; otherwise it
        /// must fail with exactly that one message, so a row that also reports a second error
        /// breaks the test.
        /// </summary>
        private static void AssertResult(bool ok, List<string> errMsg, string expectedMessage)
        {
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

        private static void AssertInsert(IFormatValidate dto, string expected)
        {
            var errMsg = new List<string>();
            // errMsg is passed by ref, so the list checked afterwards is whatever the validator
            // leaves in that variable.
            AssertResult(dto.InsertValidate(ref errMsg), errMsg, expected);
        }

        private static void AssertUpdate(IFormatValidate dto, string expected)
        {
            var errMsg = new List<string>();
            AssertResult(dto.UpdateValidate(ref errMsg), errMsg, expected);
        }

        [Theory]
        [InlineData("", "单元", "推广计划未填写")]
        [InlineData("LONG37", "单元", "推广计划名称长度超过36字节")]
        [InlineData("计划", "", "推广组未填写")]
        [InlineData("计划", "LONG31", "推广组名称长度超过30字节")]
        public void ExtraideaRowsNeedPlanAndGroup(string plan, string group, string expected)
        {
            // 37 single-byte letters are one byte past the 36 the expected message names; likewise
            // 31 letters for the group against 30.
            plan = plan == "LONG37" ? new string('p', 37) : plan;
            group = group == "LONG31" ? new string('g', 31) : group;
            // Both row types must give the same plan and group messages on insert and on update,
            // with a fresh DTO each time so one run can't change what the next one sees.
            AssertInsert(new ModelImpPCExtraideaDTO { PlanName = plan, GroupName = group }, expected);
            AssertUpdate(new ModelImpPCExtraideaDTO { PlanName = plan, GroupName = group }, expected);
            AssertInsert(new ModelImpMobileExtraideaDTO { PlanName = plan, GroupName = group }, expected);
            AssertUpdate(new ModelImpMobileExtraideaDTO { PlanName = plan, GroupName = group }, expected);
        }

        [Theory]
        [InlineData("Fresh roses", "www.shop.com/1", "", "", "", "", "", null)]
        [InlineData("Roses", "www.shop.com/1", "Lilies", "www.shop.com/2", "", "", "", null)]
        [InlineData("", "", "", "", "", "OK", "www.shop.com/p", null)]
        [InlineData("", "", "", "", "", "", "", "子链1和图片请至少添加1个")]
        [InlineData("Fresh roses", "www.shop.com/1", "Lilies", "", "", "", "", "子链2名称和子链2访问URL必须同时存在")]
        [InlineData("Seventeen letters", "www.shop.com/1", "", "", "", "", "", "子链1移动名称长度必须<=16个字节")]
        [InlineData("Fresh roses★", "www.shop.com/1", "", "", "", "", "", "子链1移动名称不符合要求")]
        [InlineData("Fresh roses", "www.other.com/1", "", "", "", "", "", "子链1移动URL主域名与推广主域名不一致")]
        [InlineData("Fresh roses", "www.shop.com/1", "", "", "", "OK", "", "移动图片和图片移动访问URL必须同时存在")]
        [InlineData("Fresh roses", "www.shop.com/1", "", "", "", "MISSING", "www.shop.com/p", "图片不存在")]
        [InlineData("Fresh roses", "www.shop.com/1", "", "", "", "WIDE", "www.shop.com/p", "图片不符合要求，图片要求128*128像素，小于55k，格式jpg、jpeg、png")]
        [InlineData("Fresh roses", "www.shop.com/1", "", "", "", "OK", "www.other.com/p", "图片移动访问URL主域名与推广主域名不一致")]
        [InlineData("Roses", "www.shop.com/1", "Roses", "www.shop.com/2", "", "", "", "同个移动附加创意下的子链名称不允许重复")]
        [InlineData("Roses", "www.shop.com/1", "", "", "", "", "", "如果文字子链的个数<=1，则子链的总字节数x需要满足：8<=x<=16")]
        [InlineData("Fresh roses", "www.shop.com/1", "Fresh lilies", "www.shop.com/2", "Fresh tulips", "", "", "移动皇冠的子链名称总字节数必须大于等于8字节且小于等于32字节")]
        public void MobileExtraideaRow(string name1, string url1, string name2, string url2, string name3, string pic, string picUrl, string expected)
        {
            // Byte counts from the cases: a lone "Fresh roses" is 11 bytes, inside 8..16, and
            // passes, while a lone "Roses" is 5 and fails; three names of 11, 12 and 12 bytes
            // total 35, over the 32 named by the last case.
            var dto = new ModelImpMobileExtraideaDTO
            {
                PlanName = "计划", GroupName = "单元",
                SubchainName1 = name1, SubchainUrl1 = url1,
                SubchainName2 = name2, SubchainUrl2 = url2,
                SubchainName3 = name3, SubchainUrl3 = name3 == "" ? "" : "www.shop.com/3",
                Pic = Picture(pic), PicUrl = picUrl,
                DomainUrls = Domains
            };
            AssertInsert(dto, expected);
            if (expected == null)
            {
                // Every filled url gets its scheme.
                Assert.Equal(url1 == "" ? "" : "http://" + url1, dto.SubchainUrl1);
                // With only a sublink given, an empty picUrl must stay empty rather than become a
                // bare scheme.
                Assert.Equal(picUrl == "" ? "" : "http://" + picUrl, dto.PicUrl);
            }
        }

        [Theory]
        [InlineData("", "", "", "", "", "", null)]
        [InlineData("Roses", "www.shop.com/1", "删除", "删除", "删除", "删除", null)]
        [InlineData("删除", "", "", "", "", "", "子链1不能删除")]
        [InlineData("Seventeen letters", "", "", "", "", "", "子链1名称长度必须<=16个字节")]
        [InlineData("Roses★", "", "", "", "", "", "子链1名称不符合要求")]
        [InlineData("", "www.other.com/1", "", "", "", "", "子链1URL主域名与推广主域名不一致")]
        [InlineData("", "", "删除", "www.shop.com/2", "", "", "子链2名称与其对应子链访问URL必须同时删除")]
        [InlineData("", "", "Lilies", "", "", "", "子链2名称和子链2URL必须同时存在")]
        [InlineData("", "", "", "", "删除", "www.shop.com/p", "图片与其对应的图片访问URL必须同时删除")]
        [InlineData("", "", "", "", "OK", "", "图片和图片访问URL需同时存在")]
        [InlineData("", "", "", "", "OK", "www.other.com/p", "图片访问URL主域名与推广主域名不一致")]
        [InlineData("", "", "", "", "WIDE", "www.shop.com/p", "图片不符合要求，图片要求128*128像素，小于55k，格式jpg、jpeg、png")]
        public void ModifiedMobileExtraideaRow(string name1, string url1, string name2, string url2, string pic, string picUrl, string expected)
        {
            var dto = new ModelImpMobileExtraideaDTO
            {
                PlanName = "计划", GroupName = "单元",
                SubchainName1 = name1, SubchainUrl1 = url1,
                SubchainName2 = name2, SubchainUrl2 = url2,
                Pic = Picture(pic), PicUrl = picUrl,
                DomainUrls = Domains
            };
            // Update rules differ from insert: an all-empty row passes here although it fails on
            // insert, and the delete mark is accepted for sublink 2 and the picture but refused
            // for sublink 1's name.
            AssertUpdate(dto, expected);
            if (expected == null)
            {
                // "删除" asks to drop the sublink and stands as it is; other urls get their scheme.
                Assert.Equal(url1 == "" ? "" : "http://" + url1, dto.SubchainUrl1);
                // In passing cases url2 is either empty or the delete mark, and neither gains a
                // scheme.
                Assert.Equal(url2, dto.SubchainUrl2);
            }
        }

        [Theory]
        [InlineData("", "", "", "", "", "子链1/2/3访问URL未填写")]
        [InlineData("Orchids", "www.other.com/4", "", "", "", "访问URL与注册推广的URL的主域名不一致")]
        [InlineData("", "", "MISSING", "www.shop.com/p", "", "图片不存在")]
        [InlineData("", "", "WIDE", "www.shop.com/p", "", "图片不符合要求，图片要求128*128像素，小于55k，格式jpg、jpeg、png")]
        [InlineData("", "", "TEXT", "www.shop.com/p", "", "图片不符合要求，图片要求128*128像素，小于55k，格式jpg、jpeg、png")]
        [InlineData("", "", "OK", "www.other.com/p", "", "图片访问URL主域名与推广主域名不一致")]
        [InlineData("Orchids", "www.shop.com/4", "OK", "www.shop.com/p", "http://www.shop.com/p", null)]
        public void PcExtraideaRowUrlsAndPicture(string name4, string url4, string pic, string picUrl, string expectedPicUrl, string expected)
        {
            var dto = new ModelImpPCExtraideaDTO
            {
                PlanName = "计划", GroupName = "单元",
                SubchainName1 = "Roses", SubchainUrl1 = expected == "子链1/2/3访问URL未填写" ? "" : "www.shop.com/1",
                SubchainName2 = "Lilies", SubchainUrl2 = "www.shop.com/2",
                SubchainName3 = "Tulips", SubchainUrl3 = "www.shop.com/3",
                SubchainName4 = name4, SubchainUrl4 = url4,
                Pic = Picture(pic), PicUrl = picUrl,
                DomainUrls = Domains
            };
            AssertInsert(dto, expected);
            if (expected == null)
            {
                Assert.Equal(expectedPicUrl, dto.PicUrl);
                Assert.Equal("http://www.shop.com/4", dto.SubchainUrl4);
            }
        }

        [Theory]
        [InlineData("", "", "", "", "", "", null)]
        [InlineData(null, "", "", "", "", "", null)]
        [InlineData("Roses", "www.shop.com/1", "删除", "删除", "删除", "删除", null)]
        [InlineData("删除", "", "", "", "", "", "子链1不能删除")]
        [InlineData("Seventeen letters", "", "", "", "", "", "子链1名称长度必须<=16个字节")]
        [InlineData("Roses★", "", "", "", "", "", "子链1名称不符合要求")]
        [InlineData("", "www.other.com/1", "", "", "", "", "子链1URL主域名与推广主域名不一致")]
        [InlineData("", "", "删除", "www.shop.com/4", "", "", "子链4名称与其对应子链访问URL必须同时删除")]
        [InlineData("", "", "Orchids", "", "", "", "子链4名称和子链4URL必须同时存在")]
        [InlineData("", "", "", "", "删除", "www.shop.com/p", "图片与其对应的图片访问URL必须同时删除")]
        [InlineData("", "", "", "", "OK", "", "图片和图片访问URL需同时存在")]
        [InlineData("", "", "", "", "OK", "www.other.com/p", "图片访问URL主域名与推广主域名不一致")]
        [InlineData("", "", "", "", "WIDE", "www.shop.com/p", "图片不符合要求，图片要求128*128像素，小于55k，格式jpg、jpeg、png")]
        public void ModifiedPcExtraideaRow(string name1, string url1, string name4, string url4, string pic, string picUrl, string expected)
        {
            var dto = new ModelImpPCExtraideaDTO
            {
                PlanName = "计划", GroupName = "单元",
                SubchainName1 = name1, SubchainUrl1 = url1,
                SubchainName2 = "", SubchainName3 = "",
                SubchainName4 = name4, SubchainUrl4 = url4, SubchainName5 = "",
                Pic = Picture(pic), PicUrl = picUrl,
                DomainUrls = Domains
            };
            AssertUpdate(dto, expected);
            if (expected == null)
            {
                Assert.Equal(url1 == "" ? "" : "http://" + url1, dto.SubchainUrl1);
                // url4 is empty or the delete mark whenever the row passes, so it must come back
                // unchanged.
                Assert.Equal(url4, dto.SubchainUrl4);
            }
        }

        [Fact]
        public void ModifiedKeywordRowKeepsTheDeleteMarkAndGivesOtherUrlsTheirScheme()
        {
            var dto = new ModelImpKeywordDTO
            {
                PlanName = "计划", GroupName = "单元", Keyword = "鲜花", MatchType = "精确",
                NavigateUrl = "删除", MobileNavigateUrl = "m.shop.com/a", KeywordPrice = "1",
                DomainUrls = Domains
            };
            AssertUpdate(dto, null);
            Assert.Equal("删除", dto.NavigateUrl);
            Assert.Equal("http://m.shop.com/a", dto.MobileNavigateUrl);
        }

        [Fact]
        public void ModifiedIdeaRowTakesItsShowUrlFromTheVisitUrlAndKeepsTheDeleteMark()
        {
            var dto = new ModelImpIdeaDTO
            {
                PlanName = "计划", GroupName = "单元", IdeaTitle = "Fresh flowers", IdeaDescp1 = "Delivered in one hour",
                IdeaDescp2 = "", NavigateUrl = "www.shop.com/roses", DisplayUrl = "",
                MobileNavigateUrl = "删除", MobileDisplayUrl = "删除", DomainUrls = Domains
            };
            AssertUpdate(dto, null);
            Assert.Equal("http://www.shop.com/roses", dto.NavigateUrl);
            Assert.Equal("http://www.shop.com", dto.DisplayUrl);
            Assert.Equal("删除", dto.MobileNavigateUrl);
            Assert.Equal("删除", dto.MobileDisplayUrl);
        }

        [Theory]
        [InlineData("所有地区", new[] { 1 })]
        [InlineData("", new[] { 35000 })]
        [InlineData("北京,上海", new[] { 1000, 2000 })]
        [InlineData("安徽（合肥市；芜湖市）", new[] { 5001, 5002 })]
        public void SmallAccountRegionsTurnIntoCityCodes(string regions, int[] codes)
        {
            // A small account accepts an empty budget, and its region text yields the same codes
            // as the plan's; a province given with cities becomes the city codes, not the
            // province's own.
            var account = new ModelImpAccountDTO { Budget = "", Regions = regions, IsSmallAccount = true };
            AssertInsert(account, null);
            Assert.Equal(codes, account.RegionID.ToArray());

            // The other plan fields hold values every case accepts, so the region text alone
            // decides the outcome.
            var plan = new ModelImpPlanDTO { PlanName = "计划", PlanBudget = "100", MobilePriceRate = 1.0, PlanRegions = regions, JoinUnion = "", IsSmallAccount = true };
            AssertInsert(plan, null);
            Assert.Equal(codes, plan.RegionID.ToArray());
        }

        [Fact]
        public void SmallAccountRowsNameTheRegionTheSystemRefuses()
        {
            // An unknown place fails with a message that repeats the name exactly as written.
            AssertInsert(new ModelImpAccountDTO { Budget = "", Regions = "火星", IsSmallAccount = true }, "系统不允许添加您填写的省市：火星");
            AssertInsert(new ModelImpPlanDTO { PlanName = "计划", PlanBudget = "100", MobilePriceRate = 1.0, PlanRegions = "火星", JoinUnion = "", IsSmallAccount = true },
                "系统不允许添加您填写的省市：火星");
        }

        [Theory]
        [InlineData("所有地区", new[] { 1 })]
        [InlineData("北京", new[] { 1000 })]
        public void AccountRegionsTurnIntoCodes(string regions, int[] codes)
        {
            // Without IsSmallAccount a budget is filled in, and the same region text still yields
            // the same codes.
            var account = new ModelImpAccountDTO { Budget = "500", Regions = regions };
            AssertInsert(account, null);
            Assert.Equal(codes, account.RegionID.ToArray());
        }
    }
}
