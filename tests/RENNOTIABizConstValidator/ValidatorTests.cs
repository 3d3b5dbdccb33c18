/*
 * Calls the BizConst validators, text converters and filters directly, with no platform running.
 * Each validate method takes a value and an empty set of error codes, returns whether the value
 * passed, and adds ErrorCode constants for what failed; AssertCodes turns an expected constant
 * name into its number and checks both parts. Filters instead append message strings to a list
 * through match, and the change methods return the normalized text. Lengths are counted in GBK
 * bytes, so one Chinese character counts as two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.utils.charprocess;
using RENNOTIA.BizConst.Validator.Businessvalidator;
using RENNOTIA.BizConst.Validator.constants;
using RENNOTIA.BizConst.Validator.Filter.Factory;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Filter.Impl;
using Xunit;

namespace Tests.BizConstValidator
{
    public class ValidatorTests
    {
        // Expected codes are named as in ErrorCode; "" means the value passes.
        private static void AssertCodes(bool ok, HashSet<int> set, string expected)
        {
            // A pass needs both a true result and an empty set; a failure only needs the expected
            // code somewhere in the set, since several may be reported.
            if (expected == "")
            {
                Assert.True(ok);
                Assert.Empty(set);
                return;
            }
            Assert.False(ok);
            // The constant is found by name through reflection; a misspelled name makes GetField
            // return null and the test fails with a NullReferenceException instead of passing.
            // GetValue(null) works because the fields are static.
            Assert.Contains((int)typeof(ErrorCode).GetField(expected).GetValue(null), set);
        }

        private static List<string> Match(IValidatorFilter filter, string value)
        {
            // A filter reports errors by adding message text to the list it is given, so an empty
            // list means the value passed.
            var errors = new List<string>();
            filter.match(value, errors);
            return errors;
        }

        private static readonly string Cn20 = new string('花', 20);

        /// <summary>
        /// The limit is 40 GBK bytes: 20 Chinese characters are 40 bytes and pass, 21 are 42 and
        /// fail; a value of only spaces counts as blank.
        /// </summary>
        [Theory]
        [InlineData("   ", "CPC_KEYWORD_BLANK")]
        [InlineData("花花花花花花花花花花花花花花花花花花花花", "")]           // 20 Chinese = 40 GBK bytes
        [InlineData("花花花花花花花花花花花花花花花花花花花花花", "CPC_KEYWORD_OUT_LEN")]
        public void Keyword_is_blank_checked_and_measured_in_GBK_bytes(string key, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcValidator.validateCpcKey(key, set), set, expected);
        }

        [Theory]
        [InlineData(ChangeError.CPC_KEY_ERROR, "鲜花★速递", "CPC_KEYWORD_ILLEGAL_CHAR")]
        [InlineData(ChangeError.TITLE_ERROR, "欢迎光临【本店】", "TITLE_ILLEGAL_CHAR")]
        [InlineData(ChangeError.SHOW_URL_ERROR, "www.example.com/●", "SHOW_URL_ILLEGAL_CHAR")]
        public void Shipped_character_sets_refuse_decorative_symbols(int field, string value, string expected)
        {
            var set = new HashSet<int>();
            // The ChangeError constants serve here only to pick the validator for the field, so
            // each character check reports under its own code.
            bool ok = field == ChangeError.CPC_KEY_ERROR ? CpcValidator.validateCpcKey(value, set)
                : field == ChangeError.TITLE_ERROR ? CpcIdeaValidator.validateCpcIdeaTitle(value, set)
                : CpcIdeaValidator.validateCpcIdeaShowUrl(value, set);
            AssertCodes(ok, set, expected);
        }

        [Fact]
        public void Validator_refuses_a_non_empty_error_set()
        {
            // A validator requires the error set to be empty when called; passing one that already
            // holds a code throws ArgumentException.
            Assert.Throws<ArgumentException>(() => CpcValidator.validateCpcKey("a", new HashSet<int> { 1 }));
        }

        /// <summary>
        /// Keys are compared after conversion and lower-casing: for "a", "B", "A", index 2 matches
        /// index 0 and only the later index, 2, is returned.
        /// </summary>
        [Theory]
        [InlineData(new[] { "a", "B", "A" }, new[] { 2 })]
        [InlineData(new[] { "a", "b" }, new int[0])]
        public void Duplicates_are_found_after_key_conversion_and_lower_case(string[] keys, int[] expected)
        {
            Assert.Equal(expected, CpcValidator.isDuplicate(keys));
        }

        [Fact]
        public void Duplicate_check_of_nothing_gives_null_and_nulls_match_each_other()
        {
            // An empty input gives null rather than an empty array, while two nulls count as
            // equal, so index 1 is reported.
            Assert.Null(CpcValidator.isDuplicate(new string[0]));
            Assert.Equal(new[] { 1 }, CpcValidator.isDuplicate(new string[] { null, null }));
        }

        [Fact]
        public void Duplicate_check_by_position_marks_the_later_copy()
        {
            var index = new List<int>();
            // Dictionary keys stand for positions; "ＦＬＯＷＥＲ" narrows and lowers to "flower", the
            // same as key 3, so the later position 7 is added to the list.
            CpcValidator.isDuplicate(new Dictionary<int, string> { { 3, "Flower" }, { 7, "ＦＬＯＷＥＲ" }, { 9, "rose" } }, index);
            Assert.Equal(new[] { 7 }, index);
        }

        /// <summary>
        /// Spaces are trimmed and runs merged into one, full-width letters and digits become ASCII,
        /// traditional characters become simplified, and an empty key stays empty.
        /// </summary>
        [Theory]
        [InlineData("  鲜花   速递 ", "鲜花 速递")]
        [InlineData("ＡＢＣ１２３", "ABC123")]
        [InlineData("鮮花速遞", "鲜花速递")]
        [InlineData("", "")]
        public void Keyword_change_merges_spaces_narrows_and_simplifies(string key, string expected)
        {
            Assert.Equal(expected, CpcValidator.changeCpcKey(key));
        }

        /// <summary>
        /// Type 0 is accepted and type 3 is refused.
        /// </summary>
        [Theory]
        [InlineData(0, true)]
        [InlineData(3, false)]
        public void Match_type_must_be_exact_wide_or_phrase(int type, bool expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcValidator.validateCpcMatchType(type, set), set, expected ? "" : "CPC_KEYWORD_MATCH_METHOD_INVALID");
        }

        [Fact]
        public void Match_type_outside_the_allowed_set_is_refused()
        {
            var set = new HashSet<int>();
            // The overload with an allowed set accepts only the types in that set, so type 1 is
            // refused when only 0 is allowed.
            AssertCodes(CpcValidator.validateCpcMatchType(1, new HashSet<int> { 0 }, set), set, "CPC_KEYWORD_MATCH_METHOD_INVALID");
        }

        /// <summary>
        /// 0.01 sits at the lower bound and passes; 1000.0 is out of range.
        /// </summary>
        [Theory]
        [InlineData(0.01, "")]
        [InlineData(1000.0, "CPC_KEYWORD_PRICE_OUT_RANGE")]
        public void Keyword_price_is_within_bounds(double price, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcValidator.validateCpcPrice(price, set), set, expected);
        }

        /// <summary>
        /// The text overload reports text that does not parse under its own code, and a number out
        /// of range under the range code.
        /// </summary>
        [Theory]
        [InlineData("1.5", "")]
        [InlineData("abc", "CPC_KEYWORD_PRICE_NOT_NUMBER")]
        [InlineData("1000", "CPC_KEYWORD_PRICE_OUT_RANGE")]
        public void Keyword_price_text_must_be_a_number_in_bounds(string price, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcValidator.validateCpcPrice(price, set), set, expected);
        }

        /// <summary>
        /// An empty URL passes because the field is optional; the full-width dot and the Chinese
        /// domain with https are both expected to pass.
        /// </summary>
        [Theory]
        [InlineData("www.example.com/a?b=1", "")]
        [InlineData("", "")]
        [InlineData("www.example。com", "")]
        [InlineData("not a url", "CPC_KEYWORD_VISIT_URL_INVALID")]
        [InlineData("https://例子.中国/页", "")]
        public void Keyword_visit_url_must_have_a_domain(string url, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcValidator.validateCpcVisitUrl(url, set), set, expected);
        }

        [Fact]
        public void Keyword_visit_url_longer_than_1024_is_refused_on_desktop_and_mobile()
        {
            // The prefix is 16 characters, so with 1010 more the URL is 1026 long, just over the
            // 1024 limit for both desktop and mobile.
            string url = "www.example.com/" + new string('a', 1010);
            var set = new HashSet<int>();
            AssertCodes(CpcValidator.validateCpcVisitUrl(url, set), set, "CPC_KEYWORD_VISIT_URL_OUT_LEN");
            set = new HashSet<int>();
            AssertCodes(CpcValidator.validateCpcMobileVisitUrl(url, set), set, "CPC_KEYWORD_MOBILE_VISIT_URL_OUT_LEN");
        }

        /// <summary>
        /// The limit is 36 GBK bytes: 18 Chinese characters are exactly 36 and pass, while the
        /// ASCII name is longer than 36 letters and fails.
        /// </summary>
        [Theory]
        [InlineData("", "CPCPLAN_NAME_BLANK")]
        [InlineData("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa", "CPCPLAN_NAME_OUT_LEN")]
        [InlineData("花花花花花花花花花花花花花花花花花花", "")]   // 18 Chinese = 36 bytes
        public void Plan_name_is_required_and_at_most_36_bytes(string name, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcPlanValidator.validateCpcPlanName(name, set), set, expected);
        }

        [Theory]
        [InlineData(50.0, "")]
        [InlineData(1000001.0, "CPCPLAN_BUDGET_OUT_RANGE")]
        public void Plan_budget_is_within_bounds(double budget, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcPlanValidator.validateCpcPlanBudget(budget, set), set, expected);
        }

        /// <summary>
        /// Surrounding spaces are ignored; a fraction gets its own code; 10 is below the lower
        /// bound and the 11-digit value is above the upper one.
        /// </summary>
        [Theory]
        [InlineData(" 100 ", "")]
        [InlineData("100.5", "CPCPLAN_BUDGET_NOT_INTEGER")]
        [InlineData("10", "CPCPLAN_BUDGET_OUT_RANGE")]
        [InlineData("12345678901", "CPCPLAN_BUDGET_OUT_RANGE")]
        public void Plan_budget_text_must_be_a_whole_number_in_bounds(string budget, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcPlanValidator.validateCpcPlanBudget(budget, set), set, expected);
        }

        /// <summary>
        /// 10.0 is the top of the range and passes; 10.5 is just over it.
        /// </summary>
        [Theory]
        [InlineData(10.0, "")]
        [InlineData(10.5, "CPCPLAN_MOBILE_PRICE_RATE_OUT_RANGE")]
        public void Plan_mobile_price_rate_is_0_to_10(double rate, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcPlanValidator.validateCpcPlanMobilePriceRate(rate, set), set, expected);
        }

        [Fact]
        public void Plan_mobile_price_rate_keeps_its_fraction()
        {
            // The rate is returned as given, 1.75, so it is not rounded to a whole number.
            Assert.Equal(1.75, BusinessValidator.validatorCpcPlanMobilePriceRate(1.75, new List<string>()));
        }

        [Fact]
        public void Plan_device_type_outside_the_allowed_set_is_reported_as_a_device_error()
        {
            var set = new HashSet<int>();
            // Type 3 is outside the allowed set {1, 2} and gets the device code; type 2 is inside
            // it and passes.
            AssertCodes(CpcPlanValidator.validateCpcPlanDeviceType(3, new HashSet<int> { 1, 2 }, set), set, "CPCPLAN_DEVICE_TYPE_ILLEGAL");
            Assert.True(CpcPlanValidator.validateCpcPlanDeviceType(2, new HashSet<int> { 1, 2 }, new HashSet<int>()));
        }

        /// <summary>
        /// An empty region passes; a name that is not a known region fails.
        /// </summary>
        [Theory]
        [InlineData("浙江", "")]
        [InlineData("", "")]
        [InlineData("火星", "CPCPLAN_REGION_INVALID")]
        public void Plan_region_must_be_a_known_region_name(string region, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcPlanValidator.validateCpcPlanRegion(region, set), set, expected);
        }

        [Theory]
        [InlineData(ChangeError.CPCPLAN_NEGATIVE_KEY_ERROR, "CPCPLAN_NEGATIVE_KEY_BLANK")]
        [InlineData(ChangeError.CPCPLAN_EXACT_NEGATIVE_KEY_ERROR, "CPCPLAN_EXACT_NEGATIVE_KEY_BLANK")]
        public void Deny_key_errors_are_reported_under_the_given_kind(int kind, string expected)
        {
            var set = new HashSet<int>();
            // The same blank input is reported under the blank code that belongs to the kind
            // passed as the third argument.
            AssertCodes(CpcPlanValidator.validatePlanDenyKey(" ", set, kind), set, expected);
        }

        [Theory]
        [InlineData("推广单元", "")]
        [InlineData(" ", "CPCGRP_NAME_BLANK")]
        [InlineData("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa", "CPCGRP_NAME_OUT_LEN")]
        public void Group_name_is_required_and_at_most_30_bytes(string name, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcGrpValidator.validateCpcGrpName(name, set), set, expected);
        }

        [Theory]
        [InlineData("0.01", "")]
        [InlineData("x", "CPCGRP_PRICE_NOT_NUMBER")]
        [InlineData("1000", "CPCGRP_PRICE_OUT_RANGE")]
        public void Group_max_price_text_must_be_a_number_in_bounds(string price, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcGrpValidator.validateCpcGrpMaxPrice(price, set), set, expected);
        }

        [Fact]
        public void Group_max_price_number_out_of_bounds_is_refused()
        {
            var set = new HashSet<int>();
            AssertCodes(CpcGrpValidator.validateCpcGrpMaxPrice(0.001, set), set, "CPCGRP_PRICE_OUT_RANGE");
        }

        [Theory]
        [InlineData("a   b ", "a b")]
        [InlineData("", "")]
        public void Plan_and_group_names_merge_spaces(string name, string expected)
        {
            Assert.Equal(expected, CpcPlanValidator.changeCpcPlanName(name));
            Assert.Equal(expected, CpcGrpValidator.changeCpcGrpName(name));
        }

        /// <summary>
        /// Braces hold a default keyword: nested or unclosed braces give the brace code, a region
        /// wildcard inside them is refused, and braces holding an overly long or blank keyword get
        /// their own codes. The long title is 28 Chinese characters, 56 GBK bytes, which is over
        /// the limit.
        /// </summary>
        [Theory]
        [InlineData("欢迎{鲜花}光临本店", "")]
        [InlineData("", "TITLE_BLANK")]
        [InlineData("欢迎光临本店铺欢迎光临本店铺欢迎光临本店铺欢迎光临本店铺", "TITLE_OUT_LEN")]
        [InlineData("欢迎{a{b}c}光临本店", "TITLE_EXIST_INVALID_BRACE")]
        [InlineData("欢迎{鲜花光临本店", "TITLE_EXIST_INVALID_BRACE")]
        [InlineData("欢迎光临{DIYU#}本店", "CPC_IDEA_TITLE_INVALID_REGION_WILDCARD")]
        [InlineData("欢迎{aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa}光临", "CPC_IDEA_TITLE_DEFAULT_KEY_OUT_LEN")]
        [InlineData("欢迎{ }光临本店铺", "CPC_IDEA_TITLE_DEFAULT_KEY_BLANK")]
        public void Idea_title_rules(string title, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcIdeaValidator.validateCpcIdeaTitle(title, set), set, expected);
        }

        /// <summary>
        /// "好" is only 2 GBK bytes, under the 9-byte minimum; the eight-character description is 16
        /// bytes and passes.
        /// </summary>
        [Theory]
        [InlineData("", "DESCRIBE_ONE_BLANK")]
        [InlineData("好", "DESCRIBE_ONE_OUT_LEN")]
        [InlineData("新鲜花卉当日送达", "")]
        public void Idea_first_description_is_required_and_at_least_9_bytes(string desc, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcIdeaValidator.validateCpcIdeaDescOne(desc, set), set, expected);
        }

        [Theory]
        [InlineData("", "")]
        [InlineData("{a{b}c}新鲜花卉", "DESCRIBE_TWO_EXIST_INVALID_BRACE")]
        public void Idea_second_description_may_be_empty(string desc, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcIdeaValidator.validateCpcIdeaDescTwo(desc, set), set, expected);
        }

        /// <summary>
        /// Chinese characters in a show URL get their own code, an overly long host fails on
        /// length, and a name with no dot is not a valid URL.
        /// </summary>
        [Theory]
        [InlineData("www.example.com", "")]
        [InlineData("www.例子.com", "CPC_IDEA_SHOW_URL_CHINESE_CHAR")]
        [InlineData("www.example-example-example-example.com", "SHOW_URL_OUT_LEN")]
        [InlineData("example", "SHOW_URL_INVALID")]
        public void Idea_show_url_rules(string url, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcIdeaValidator.validateCpcIdeaShowUrl(url, set), set, expected);
        }

        [Fact]
        public void Idea_mobile_show_url_reports_under_mobile_codes()
        {
            var set = new HashSet<int>();
            AssertCodes(CpcIdeaValidator.validateCpcIdeaMobileShowUrl("www.例子.com", set), set, "CPC_IDEA_MOBILE_SHOW_URL_CHINESE_CHAR");
        }

        /// <summary>
        /// A space inside the path makes the visit URL invalid.
        /// </summary>
        [Theory]
        [InlineData("www.example.com/x", "")]
        [InlineData("", "VISIT_URL_BLANK")]
        [InlineData("www.example.com/a b", "VISIT_URL_INVALID")]
        public void Idea_visit_url_is_required_and_valid(string url, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcIdeaValidator.validateCpcIdeaVisitUrl(url, set), set, expected);
        }

        [Fact]
        public void Idea_mobile_visit_url_reports_under_mobile_codes()
        {
            var set = new HashSet<int>();
            AssertCodes(CpcIdeaValidator.validateCpcIdeaMobileVisitUrl("bad url", set), set, "CPC_IDEA_INVALID_MOBILE_VISIT_URL");
        }

        [Theory]
        [InlineData("鮮花  速遞", "鲜花 速递")]
        [InlineData("ＡＢＣ", "ABC")]
        public void Idea_text_change_simplifies_narrows_and_merges(string text, string expected)
        {
            Assert.Equal(expected, CpcIdeaValidator.changeCpcIdeaTitleOrDesc(text));
        }

        [Fact]
        public void Idea_url_change_narrows_and_turns_tabs_into_one_space()
        {
            // Full-width letters and dots become ASCII, and the two tabs together become one
            // space.
            Assert.Equal("www.a.com /x", CpcIdeaValidator.changeShowUrlOrVisitUrl("ｗｗｗ．ａ．ｃｏｍ\t\t/x"));
        }

        [Theory]
        [InlineData("官网首页", "")]
        [InlineData("", "CPC_EXTRA_IDEA_SUBCHAIN_NAME_NULL")]
        [InlineData("aaaaaaaaaaaaaaaaa", "CPC_EXTRA_IDEA_SUBCHAIN_SINGLE_NAME_MIN_LEN_INVALID")]
        public void Extra_idea_chain_name_is_required_and_at_most_16_bytes(string name, string expected)
        {
            var set = new HashSet<int>();
            AssertCodes(CpcExtraIdeaValidator.validateCpcExtraIdeaName(name, set), set, expected);
        }

        [Fact]
        public void Extra_idea_urls_report_under_chain_and_picture_codes()
        {
            var set = new HashSet<int>();
            AssertCodes(CpcExtraIdeaValidator.validateCpcExIdeaSubChainVisitUrl("", set), set, "CPC_EXTRA_IDEA_SUBCHAIN_VISIT_URL_BLANK");
            set = new HashSet<int>();
            AssertCodes(CpcExtraIdeaValidator.validateCpcExIdeaPicVisitUrl("bad url", set), set, "CPC_EXTRA_IDEA_PIC_VISIT_URL_INVALID");
            Assert.True(CpcExtraIdeaValidator.validateCpcExIdeaSubChainVisitUrl("www.example.com", new HashSet<int>()));
        }

        [Fact]
        public void Extra_idea_changes_simplify_names_and_narrow_urls()
        {
            Assert.Equal("鲜花 礼品", CpcExtraIdeaValidator.changeExtraIdeaChainName("鮮花  禮品"));
            // The chain name is simplified and its two spaces merged into one; the chain URL is
            // narrowed, with its spaces merged the same way.
            Assert.Equal("www.a.com /x", CpcExtraIdeaValidator.changeExtraIdeaChainUrl("ｗｗｗ．ａ．ｃｏｍ  /x"));
        }

        [Fact]
        public void Compare_string_filter_also_lowers_case()
        {
            // This filter also trims and lower-cases: " ＡＢＣ   國 " becomes "abc 国".
            Assert.Equal("abc 国", ChangeFilterFactory.createStringFilter().change(" ＡＢＣ   國 "));
        }

        [Theory]
        [InlineData("精确", null)]
        [InlineData("模糊", "不是允许的值")]
        [InlineData("", "为空字符串")]
        public void Match_method_filter_takes_the_three_names(string value, string error)
        {
            // A null expected message means the filter must add nothing; otherwise the filter's
            // own message text must be in the list.
            var errors = Match(CpcValidatorFilterFactory.createMatchMethodFilter(), value);
            if (error == null) Assert.Empty(errors); else Assert.Contains(error, errors);
        }

        [Theory]
        [InlineData("是", true)]
        [InlineData("maybe", false)]
        public void Use_group_price_filter_takes_yes_or_no(string value, bool ok)
        {
            Assert.Equal(ok, Match(CpcValidatorFilterFactory.createUseCpcGrpPriceFilter(), value).Count == 0);
        }

        [Fact]
        public void Mobile_url_filter_merges_spaces_but_refuses_an_address_with_one()
        {
            Assert.Empty(Match(CpcValidatorFilterFactory.createKeyVisitUrlFilter4Mobile(), "ｍ．example．com"));
            // Full-width dots in the mobile visit URL are accepted, but the tabs in the mobile
            // show URL leave a space inside the address and give URL_INVALID_ERROR.
            Assert.Contains(CpcConstants.URL_INVALID_ERROR, Match(CpcValidatorFilterFactory.createKeyShowUrlFilter4Mobile(), "m.example.com/\t\tx"));
        }

        /// <summary>
        /// An address needs four parts, each 0 to 255, a first part that is not 0, and a star only
        /// in the last place.
        /// </summary>
        [Theory]
        [InlineData("203.0.113.1", true)]
        [InlineData("203.0.113.*", true)]
        [InlineData("256.0.113.1", false)]
        [InlineData("0.1.1.1", false)]
        [InlineData("203.0.113", false)]
        [InlineData("*.0.113.1", false)]
        public void Excluded_ip_is_ipv4_with_optional_star_at_the_end(string ip, bool ok)
        {
            var errors = new List<string>();
            BusinessValidator.validatorIPAddress(ip, errors);
            Assert.Equal(ok, errors.Count == 0);
            Assert.True(ok || errors.Contains(CpcConstants.IP_ADDRESS_INVALID));
        }

        /// <summary>
        /// A count of 20 or fewer is returned unchanged; 21 returns int.MinValue as the failure
        /// value.
        /// </summary>
        [Theory]
        [InlineData(20, 20)]
        [InlineData(21, int.MinValue)]
        public void Excluded_ip_count_is_at_most_20(int count, int expected)
        {
            Assert.Equal(expected, BusinessValidator.validatorExcludeIPNumber(count, new List<string>()));
        }

        /// <summary>
        /// 50 is the lowest budget accepted; 49 is out of range and "5a" is not a whole number,
        /// each with its own message.
        /// </summary>
        [Theory]
        [InlineData("50", null)]
        [InlineData("49", "数字不在限定范围之内")]
        [InlineData("5a", "不是整数")]
        public void Account_budget_filter_takes_whole_numbers_from_50(string budget, string error)
        {
            var errors = Match(CpcAccountValidatorFilterFactory.createCpcAccountBudgetFilter(), budget);
            if (error == null) Assert.Empty(errors); else Assert.Contains(error, errors);
        }

        [Theory]
        [InlineData("北京", true)]
        [InlineData("Beijing", false)]
        public void Account_region_filter_takes_region_names(string region, bool ok)
        {
            Assert.Equal(ok, Match(CpcAccountValidatorFilterFactory.createCpcAccountRegionFilter(), region).Count == 0);
        }

        /// <summary>
        /// Brackets are allowed only as one pair around the whole key with something inside; a
        /// plain key with no brackets also passes.
        /// </summary>
        [Theory]
        [InlineData("[shoes]", true)]
        [InlineData("shoes", true)]
        [InlineData("a[b]", false)]
        [InlineData("[]", false)]
        public void Key_format_filter_takes_one_bracket_pair_around_the_whole_key(string key, bool ok)
        {
            Assert.Equal(ok, Match(new KeyFormatFilter(), key).Count == 0);
        }

        /// <summary>
        /// The protocol, subdomain, port and path are dropped, a two-level suffix such as com.cn is
        /// kept with its label, and an IP address is returned whole.
        /// </summary>
        [Theory]
        [InlineData("http://www.example.com.cn/a", "example.com.cn")]
        [InlineData("shop.example.com:8080/x", "example.com")]
        [InlineData("http://203.0.113.5/x", "203.0.113.5")]
        public void Main_domain_is_the_registered_domain(string url, string expected)
        {
            Assert.Equal(expected, BizUrlUtils.getMainDomain(url));
        }

        /// <summary>
        /// Only the protocol is dropped, so the path stays; a space in the address makes the result
        /// null.
        /// </summary>
        [Theory]
        [InlineData("https://www.a.com/x", "www.a.com/x")]
        [InlineData("www.a.com", "www.a.com")]
        [InlineData("a b.com", null)]
        public void Left_trimmed_domain_drops_the_protocol(string url, string expected)
        {
            Assert.Equal(expected, BizUrlUtils.validateDomainLeftTrim(url));
        }

        [Fact]
        public void Width_conversions_round_trip()
        {
            // The ASCII space maps to the full-width ideographic space and back, along with the
            // letters and digits.
            Assert.Equal("ＡＢ　１", RENNOTIA.BizConst.Validator.Domain.Util.CharCodeUtils.h2w("AB 1"));
            Assert.Equal("AB 1", RENNOTIA.BizConst.Validator.Domain.Util.CharCodeUtils.w2h("ＡＢ　１"));
        }

        [Theory]
        [InlineData("cost", null)]
        [InlineData("", "为空字符串")]
        [InlineData("money", "不是允许的值")]
        public void Report_performance_data_must_be_a_known_column(string value, string error)
        {
            var errors = Match(ReportValidatorFilterFactory.createReportPerformanceDataFilter(), value);
            if (error == null) Assert.Empty(errors); else Assert.Contains(error, errors);
        }

        /// <summary>
        /// The second number is 28 digits, 28 bytes, over the 26-byte limit.
        /// </summary>
        [Theory]
        [InlineData("010-12345678", true)]
        [InlineData("0123456789012345678901234567", false)]
        public void Recommend_case_phone_is_at_most_26_bytes(string tel, bool ok)
        {
            Assert.Equal(ok, BusinessValidator.validateRecommendCaseTel(tel));
        }
    }
}
