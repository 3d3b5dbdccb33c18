/*
 * Checks how MReportDay reads report figures from their text and how Add merges two days of one
 * item.
 */
using RENNOTIA.Model;
using Xunit;

namespace Tests.RENNOTIAModel
{
    public class ModelStateTests
    {
        [Theory]
        [InlineData("12,345.60", "1.5%", "3", 12345.6, 1500000)]
        [InlineData("-", "", "x", 0.0, 0)]
        public void ReportDayReadsFiguresAsTheReportWritesThem(string cost, string ctr, string click, double expectedCost, long expectedCtr)
        {
            var day = new MReportDay();
            // "12,345.60" still reads as 12345.6 despite the thousands separator, "1.5%" becomes
            // 1500000, and "-", "" and "x" all read as zero.
            day.SetRCost(cost);
            day.SetRCtr(ctr);
            day.SetRClick(click);
            Assert.Equal(expectedCost, day.RCost, 6);
            Assert.Equal(expectedCtr, day.RCtr);
            // The flag is expected to be set even when the cost text was "-".
            Assert.True(day.IsEnabled_RCost);
        }

        [Fact]
        public void ReportDaysOfOneItemAddUp()
        {
            var a = new MReportDay { RCost = 10, RClick = 4, RCpc = 2.5, RImpression = 100, RCtr = 4 };
            var b = new MReportDay { RCost = 6, RClick = 4, RCpc = 1.5, RImpression = 300, RCtr = 1 };
            // Counts add up, but CTR is recomputed: 8 clicks over 400 impressions is 2, where
            // averaging 4 and 1 would give 2.5; cost 16 over 8 clicks gives the 2.0 CPC.
            a.Add(b);
            Assert.Equal(16, a.RCost, 6);
            Assert.Equal(8, a.RClick);
            Assert.Equal(400, a.RImpression);
            Assert.Equal(2.0, a.RCpc, 6);
            Assert.Equal(2, a.RCtr);
        }
    }
}
