/*
 * Table-driven checks of Validate on PlanValue, GroupValue, KeywordValue and ExtraideaValue. Each
 * case fills only the fields one rule reads and expects a single ErrorCode, with Succeed when
 * every rule passes. The cases sit on either side of a limit, so moving a bound breaks one row.
 */
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Model;
using Xunit;
using ErrorCode = RENNOTIA.Model.MelrorixEnum.ErrorCode;

namespace Tests.Bll
{
    /// <summary>
    /// The validation rules of the model services, one case per rule.
    /// </summary>
    public class BllValidationTests
    {
        [Theory]
        [InlineData("", 100, 1, ErrorCode.PlanNameIsNull)]
        [InlineData("0123456789012345678901234567890123456", 100, 1, ErrorCode.PlanNameLengthError)]
        [InlineData("plan", 10, 1, ErrorCode.PlanBudgetRangeError)]
        [InlineData("plan", 0, 1, ErrorCode.Succeed)]
        [InlineData("plan", 100, 1.234, ErrorCode.PlanMobilePriceDigitalError)]
        [InlineData("plan", 100, 200, ErrorCode.PlanMobilePriceRateRangeError)]
        [InlineData("plan", 100, 1, ErrorCode.Succeed)]
        public void PlanRules(string name, double budget, double rate, ErrorCode expected)
        {
            var plan = new MPlan { CpcPlanName = name, Budget = budget, MobilePriceRate = rate };
            Assert.Equal(expected, PlanValue.Validate(plan));
        }

        [Theory]
        [InlineData("", 1, ErrorCode.GroupNameIsNull)]
        [InlineData("0123456789012345678901234567890", 1, ErrorCode.GroupNameLengthError)]
        [InlineData("group", 1000, ErrorCode.GroupMaxPriceError)]
        [InlineData("group", 999.99, ErrorCode.Succeed)]
        public void GroupRules(string name, double price, ErrorCode expected)
        {
            Assert.Equal(expected, GroupValue.Validate(new MGroup { GroupName = name, MaxPrice = price }));
        }

        [Theory]
        [InlineData("", 1, false, null, ErrorCode.KeywordCpcIsNull)]
        [InlineData("01234567890123456789012345678901234567890", 1, false, null, ErrorCode.KeywordCpcLengthError)]
        [InlineData("shoes", 0, false, null, ErrorCode.KeywordPriceError)]
        [InlineData("shoes", 0, true, null, ErrorCode.Succeed)]
        [InlineData("shoes", 1, false, "http://www.other.com/a", ErrorCode.KeywordVisitUrlNotDamain)]
        [InlineData("shoes", 1, false, "http://www.shop.com/a", ErrorCode.Succeed)]
        public void KeywordRules(string cpc, double price, bool groupPrice, string url, ErrorCode expected)
        {
            var keyword = new MKeyWord { Cpc = cpc, Price = price, IsGroupPrice = groupPrice, VisitUrl = url };
            Assert.Equal(expected, KeywordValue.Validate(keyword, new[] { "http://www.shop.com" }));
        }

        [Fact]
        public void PcExtraideaWithoutSublinksIsRejected()
        {
            // A null SubchainList on a PC extra idea is expected to give its own error code.
            var extraidea = new MExtraidea { DeviceType = (int)MelrorixEnum.DeviceType.Pc, SubchainList = null };
            Assert.Equal(ErrorCode.ExtraideaSubchainIsNull, ExtraideaValue.Validate(extraidea, new[] { "shop.com" }));
        }

        [Fact]
        public void PcExtraideaNeedsThreeNamedSublinks()
        {
            // CompleteChainAndPic fills in the sublink list. Only the first filled sublink gets a
            // name, so fewer than three are named.
            var extraidea = ExtraideaValue.CompleteChainAndPic(new MExtraidea { DeviceType = (int)MelrorixEnum.DeviceType.Pc });
            extraidea.SubchainList[0].Name = "a";
            Assert.Equal(ErrorCode.ExtraideaPcSubchainExceedMin, ExtraideaValue.Validate(extraidea, new[] { "shop.com" }));
        }
    }
}
