/*
 * Static helpers for checking and repairing the field values of an advertising account: IP
 * addresses, titles, descriptions, URLs, names, prices, budgets, regions, match methods and report
 * options. Each call builds a fresh filter from a factory and runs it through a pipe. Validator
 * methods add messages to a caller-supplied errorList and return either the normalised string or
 * the number, with CpcConstants.NUMBER_ERROR_VALUE on failure. Change methods run a change filter
 * and return the repaired string. The class has no static fields, so the only state shared between
 * calls is the lists a caller passes in. The validatorAndChange methods run the check first and
 * apply the repair only if errorList is still empty.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Factory;
using RENNOTIA.BizConst.Validator.Pipe;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Filter.Impl;
using RENNOTIA.BizConst.Validator.Domain.Util;

namespace RENNOTIA.BizConst.Validator.Businessvalidator
{
    /// <summary>
    /// Every member is static and stateless, so two calls can interfere only through an errorList
    /// or defaultKeyErrorList that their callers share.
    /// </summary>
    public class BusinessValidator
    {
        /**
        * 获得处理后的字符串。
        *
        * @param str
        * @return
        */
        public static string getFormatstring(string str)
        {

            // Null becomes the shared blank constant instead of null. getFormatUrl, by contrast,
            // passes null through.
            if (str == null)
            {

                return CpcConstants.BLANK_STRING_VALUE;
            }

            // Each carriage return, tab and the other two listed characters becomes one space, so
            // the length is unchanged. Line feeds inside the text are left alone. Trim then strips
            // whitespace from both ends, for example "\tab c\r" becomes " ab c " and then "ab c".
            str = Regex.Replace(str, @"[ÿ\r\t\uF8F5]", " ");
            return str.Trim();
        }

        /**
        * 获取符合格式的url。
        *
        * @param url
        * @return
        */
        public static string getFormatUrl(string url)
        {

            // Null comes back as null, and the blank constant is also returned as it is, so
            // neither one gets a protocol prefix.
            if (url == null)
            {

                return null;
            }

            if (url != CpcConstants.BLANK_STRING_VALUE)
            {

                // The converted copy is used only for the prefix test. When a prefix is needed, it
                // goes in front of the unconverted url, so the returned text keeps the characters
                // the caller gave.
                string temp = CharCodeUtils.w2h(url);

                // A value such as "abc/def" fails both prefix tests and becomes HTTP_URL_PROTOCOL
                // + "abc/def". A value that already starts with either protocol constant is
                // returned untouched.
                if (!temp.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !temp.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                {

                    url = CpcConstants.HTTP_URL_PROTOCOL + url;
                }
            }

            return url;
        }

        /**
        * 获取符合格式的url。
        *
        * @param url
        * @return
        */
        public static string formatUrl(string url)
        {

            // Same steps as getFormatUrl. For strings, both != and Equals compare contents, so the
            // two methods return the same result for every input.
            if (url == null)
            {

                return null;
            }

            if (!url.Equals(CpcConstants.BLANK_STRING_VALUE))
            {

                string temp = CharCodeUtils.w2h(url);

                if (!temp.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !temp.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                {

                    url = CpcConstants.HTTP_URL_PROTOCOL + url;
                }
            }

            return url;
        }

        /************************************
         * 帐户模块。
         *************************************/

        /**
        * 校验排除IP。
        *
        * @param ipAddress
        * @param errorList
        * @return
        */
        public static string validatorIPAddress(string ipAddress, List<string> errorList)
        {
            // The pipe is built on the trimmed text. Its Outstring is returned, and any messages
            // go into the caller's errorList.
            ipAddress = getFormatstring(ipAddress);
            IValidatorFilter filterpath = CpcAccountValidatorFilterFactory.createCpcAccountIPFilter();

            var validatorCpcAccountIP = new stringValidatorPipe(ipAddress, filterpath, errorList);
            return validatorCpcAccountIP.Outstring;
        }

        public static int validatorExcludeIPNumber(int num, List<string> errorList)
        {

            // The allowed count is bounded by MIN_EXCLUDE_IP_NUM and MAX_EXCLUDE_IP_NUM. Whether
            // the bounds themselves pass is decided inside IntegerValidatorFilter.
            INumberValidatorFilter<int> filterPath = new IntegerValidatorFilter(CpcConstants.MIN_EXCLUDE_IP_NUM,
                    CpcConstants.MAX_EXCLUDE_IP_NUM);

            var integerValidatorPipe = new NumberValidatorPipe<int>(num, filterPath, errorList);
            integerValidatorPipe.doFilter();

            // The test covers the whole list, not just what this call added. If the caller's list
            // already holds errors from earlier calls, NUMBER_ERROR_VALUE comes back even for an
            // in-range num. The same holds for every numeric validator below.
            if (errorList.Count == 0)
            {

                return num;
            }

            return CpcConstants.NUMBER_ERROR_VALUE;
        }
        /************************************
         * 创意模块。
         *************************************/
        public static string validatorTitle(string title, List<string> errorList, List<string> defaultKeyErrorList)
        {
            // The title is trimmed before both the segment checks and the whole-title check, so
            // both see the same text.
            title = getFormatstring(title);
            IValidatorFilter filterPath = CpcIdeaValidatorFilterFactory.createCpcIdeaTitleFilter();
            return validatorTitleOrDesc(title, filterPath, errorList, defaultKeyErrorList);

        }

        public static string validatorExtraIdeaChainName(string chainName, List<string> errorList,
                List<string> defaultKeyErrorList)
        {

            // The chain name is checked as one string with the sub-chain-name filter. It is not
            // split into key and idea segments, unlike titles and descriptions.
            chainName = getFormatstring(chainName);

            IValidatorFilter filterpath = CpcExtraIdeaValidatorFilterFactory.createCpcExIdeaSubChainNameFilter();
            var validatorChainName = new stringValidatorPipe(chainName, filterpath, errorList);
            return validatorChainName.Outstring;
        }

        /**
        * 分组分类获取标题或者描述并校验。
        *
        * @param title
        * @return
        */
        private static string sliptValidatorTitleOrDesc(string titleOrDesc, List<string> errorList, List<string> defaultKeyErrorList)
        {

            // SplitString divides the text into default-key parts and ordinary idea parts. The two
            // lists are kept apart so each kind gets its own filter and its own error list.
            List<string> defaultKeyList = SplitString.getDefaultKeyList(titleOrDesc);

            List<string> ideaList = SplitString.getIdeaList(titleOrDesc);
            IValidatorFilter keyFilter;

            foreach (string defaultWord in defaultKeyList)
            {
                // Each default key gets a fresh key filter, and its messages go to
                // defaultKeyErrorList rather than errorList. This lets callers tell key problems
                // from text problems.
                keyFilter = CpcValidatorFilterFactory.creatKeyFilter();
                var keyValidatorPipe = new stringValidatorPipe(defaultWord, keyFilter, defaultKeyErrorList);
                string temp = keyValidatorPipe.Outstring;
            }

            IValidatorFilter subOrDesFilter;


            foreach (string idea in ideaList)
            {

                // Blank idea segments are not validated, so they add no messages. They stay in
                // ideaList and still reach buildIdea.
                if (!idea.Equals(CpcConstants.BLANK_STRING_VALUE))
                {
                    subOrDesFilter = CpcIdeaValidatorFilterFactory.createCpcIdeaSubTitleOrSubDesFilter();
                    var subOrDesFilterPipe = new stringValidatorPipe(idea, subOrDesFilter, errorList);
                    string temp = subOrDesFilterPipe.Outstring;
                }

            }

            // The rebuild uses the unchanged lists. validatorTitleOrDesc discards this string and
            // relies only on the messages added to the two lists.
            return SplitString.buildIdea(ideaList, defaultKeyList);
        }

        /**
         * 分组分类获取标题或者描述并过滤。
         *
         * @param title
         * @return
         */
        private static string sliptChangeTitleOrDesc(string titleOrDesc)
        {
            // Changes are applied per segment, in contrast to changeTitleOrDesc, which runs one
            // filter over the whole text.
            var defaultKeyList = SplitString.getDefaultKeyList(titleOrDesc);

            var ideaList = SplitString.getIdeaList(titleOrDesc);
            // New lists are filled so that buildIdea receives lists built here. Keys are copied
            // one for one without change.
            List<string> defaultKeyList1 = new List<string>();
            List<string> ideaList1 = new List<string>();

            foreach (var defaultWord in defaultKeyList)
            {

                defaultKeyList1.Add(defaultWord);
            }
            IChangeFilter subOrDesFilter;

            // Exactly one entry is added per segment, blank ones as they are and the others after
            // the sub change filter. ideaList1 therefore keeps the count and order of ideaList,
            // which buildIdea pairs with the keys.
            foreach (string idea in ideaList)
            {
                if (idea.Equals(CpcConstants.BLANK_STRING_VALUE))
                {
                    ideaList1.Add(idea);
                }
                else
                {
                    subOrDesFilter = CpcIdeaChangeFilterFactory.createCpcIdeaSubChangeFilter();
                    var subOrDesFilterChange = new stringChangePipe(subOrDesFilter, idea);

                    ideaList1.Add(subOrDesFilterChange.Outstring);
                }
            }
            return SplitString.buildIdea(ideaList1, defaultKeyList1);
        }


        /**
        * 校验标题或者描述。
        *
        * @param titleOrDesc
        * @param filterTree
        * @param errorList
        * @return
        */
        private static string validatorTitleOrDesc(string titleOrDesc, IValidatorFilter filterTree, List<string> errorList, List<string> defaultKeyErrorList)
        {
            // The segment pass runs first, and its rebuilt string is dropped. The whole text then
            // goes through filterTree with the same errorList, so one call can add messages from
            // both passes. The returned value is the whole-text pipe's Outstring.
            sliptValidatorTitleOrDesc(titleOrDesc, errorList, defaultKeyErrorList);
            var validatorTitleOrDesc = new stringValidatorPipe(titleOrDesc, filterTree, errorList);
            return validatorTitleOrDesc.Outstring;

        }

        /**
        * 自动修复标题或者描述。
        *
        * @param titleOrDesc
        * @return
        */
        public static string changeTitleOrDesc(string titleOrDesc)
        {
            // Only null and the exact empty string return early. Whitespace-only text is not
            // trimmed here and goes through the filter as it is.
            if (titleOrDesc == null || titleOrDesc.Equals(""))
            {
                return titleOrDesc;
            }

            // The whole text goes through a single title-or-description change filter, not through
            // the per-segment path.
            IChangeFilter filterTree = CpcIdeaChangeFilterFactory.createCpcIdeaTitleOrDescribeFilter();
            var changeTitleOrDesc = new stringChangePipe(filterTree, titleOrDesc);
            return changeTitleOrDesc.Outstring;
        }

        /**
        * 自动修复短链副标题。
        *
        * @param chainName
        * @return
        */
        public static string changeExtraIdeaSubChainName(string chainName)
        {

            // Same early return as changeTitleOrDesc. No trimming is done before the
            // sub-chain-name change filter.
            if (chainName == null || chainName.Equals(""))
            {

                return chainName;
            }
            IChangeFilter filterTree = CpcExtraIdeaChangeFilterFactory.createCpcExIdeaSubChainNameFilter();
            var changeChainName = new stringChangePipe(filterTree, chainName);
            return changeChainName.Outstring;
        }

        /**
        * 自动修复额外链接。
        *
        * @param chainUrl
        * @return
        */
        public static string changeExtraIdeaSubChainUrl(string chainUrl)
        {

            // Null and "" return unchanged. Any other value goes through the sub-chain URL change
            // filter, and that filter's Outstring is returned.
            if (chainUrl == null || chainUrl.Equals(""))
            {

                return chainUrl;
            }
            IChangeFilter filterTree = CpcExtraIdeaChangeFilterFactory.createCpcExIdeaSubChainUrlFilter();

            var changeChainUrl = new stringChangePipe(filterTree, chainUrl);
            string url = changeChainUrl.Outstring;

            return url;
        }

        /**
        * 校验描述1.
        *
        * @param title
        * @param errorList
        * @return
        */
        public static string validatorDescOne(string descOne, List<string> errorList, List<string> defaultKeyErrorList)
        {
            // Description one follows the same path as the title, with segment checks first and
            // then the whole text, but uses the first-description filter.
            descOne = getFormatstring(descOne);
            IValidatorFilter filterPath = CpcIdeaValidatorFilterFactory.createCpcIdeaDesOneFilter();
            return validatorTitleOrDesc(descOne, filterPath, errorList, defaultKeyErrorList);

        }

        /**
        * 校验描述2.
        *
        * @param title
        * @param errorList
        * @return
        */
        public static string validatorDescSecond(string descSecond, List<string> errorList, List<string> defaultKeyErrorList)
        {

            // Description two takes the same path again, with the second-description filter.
            descSecond = getFormatstring(descSecond);
            IValidatorFilter filterPath = CpcIdeaValidatorFilterFactory.createCpcIdeaDesSecondFilter();
            return validatorTitleOrDesc(descSecond, filterPath, errorList, defaultKeyErrorList);

        }



        /**
        * 校验展示URL。
        *
        * @param url
        * @param errorList
        * @return
        */
        public static string validatorShowUrl(string url, List<string> errorList)
        {
            // Order matters here. Trimming first means the protocol test sees the first real
            // character: "  abc" becomes "abc" and then gets the prefix, instead of the prefix
            // being placed in front of the spaces.
            url = getFormatstring(url);
            url = getFormatUrl(url);
            IValidatorFilter filterPath = CpcIdeaValidatorFilterFactory.createShowUrlFilter();
            var validatorShowUrl = new stringValidatorPipe(url, filterPath, errorList);
            return validatorShowUrl.Outstring;

        }

        /**
        * 校验落地页URL。
        *
        * @param url
        * @param errorList
        * @return
        */
        public static string validatorVisitUrl(string url, List<string> errorList)
        {
            url = getFormatstring(url);
            url = getFormatUrl(url);
            // Visit URLs also get each ideographic full stop replaced with "." before the check,
            // which show URLs do not. Replace runs on getFormatUrl's output, which is null only
            // for null input, and getFormatstring has already turned null into the blank constant.
            url = url.Replace("。", ".");
            IValidatorFilter filterPath = CpcIdeaValidatorFilterFactory.createVisitUrlFilter();
            var validatorVisitUrl = new stringValidatorPipe(url, filterPath, errorList);
            return validatorVisitUrl.Outstring;
        }

        /**
        * 校验推广组名称。
        *
        * @param CpcGrpName
        * @param errorList
        * @return
        */
        public static string validatorCpcGrpName(string cpcGrpName, List<string> errorList)
        {

            // The group name is trimmed and checked with the group-name filter, and Outstring is
            // returned.
            cpcGrpName = getFormatstring(cpcGrpName);
            IValidatorFilter filterpath = CpcGrpValidatorFilterFactory.createCpcGrpNameFilter();
            var validatorCpcGrpName = new stringValidatorPipe(cpcGrpName, filterpath, errorList);
            return validatorCpcGrpName.Outstring;

        }

        /**
        * 判断推荐客资是否通过验证。
        *
        * @param tel
        * @return
        */
        public static bool validateRecommendCaseTel(string tel)
        {

            // A fresh local list is used, so the result depends only on tel and the caller sees no
            // messages. tel is not trimmed first, unlike most inputs here. The pipe is run with
            // doFilter, and success means no message was added.
            List<string> errorList = new List<string>();
            IValidatorFilter filterpath = RecommendCaseValidatorFilterFactory.createRecommendCaseTelFilter();
            var validatorTel = new stringValidatorPipe(tel, filterpath, errorList);
            validatorTel.doFilter();
            if (errorList.Count == 0)
            {

                return true;
            }

            return false;
        }

        /**
        * 编辑名称。
        *
        * @param cpcGrpName
        * @return
        */
        public static string changeCpcGrpName(string cpcGrpName)
        {

            // Null and "" return unchanged. Other names are not trimmed before the group-name
            // change filter.
            if (cpcGrpName == null || cpcGrpName.Equals(""))
            {

                return cpcGrpName;
            }
            IChangeFilter filterpath = CpcGrpChangeFilterFactory.createCpcGrpNameChangeFilter();
            var changeCpcGrpName = new stringChangePipe(filterpath, cpcGrpName);
            return changeCpcGrpName.Outstring;
        }

        /**
        * 校验推广组出价（人民币，不能带小数点）。
        *
        * @param CpcPrice
        * @param errorList
        */
        public static void validatorCpcGrpPrice(double price, List<string> errorList)
        {
            // This overload returns nothing, so its only effect is the messages appended to
            // errorList when price falls outside MIN_PRICE_YUAN and MAX_PRICE_YUAN.
            INumberValidatorFilter<double> filterPath = new doubleValidatorFilter(CpcConstants.MIN_PRICE_YUAN,
                    CpcConstants.MAX_PRICE_YUAN);
            var validatorCpcGrpPrice = new NumberValidatorPipe<double>(price, filterPath, errorList);
            validatorCpcGrpPrice.doFilter();

        }

        /**
        * 校验推广组出价（人民币，带小数点）。
        *
        * @param CpcPrice
        * @param errorList
        * @return
        */
        public static string validatorCpcGrpPrice(string price, List<string> errorList)
        {
            // The string overload passes price to the group price filter without trimming, unlike
            // the name validators.
            IValidatorFilter filterpath = CpcGrpValidatorFilterFactory.createCpcGrpPriceFilter();
            var validatorCpcGrpPrice = new stringValidatorPipe(price, filterpath, errorList);
            return validatorCpcGrpPrice.Outstring;
        }

        public static string validatorCpcPrice(string price, List<string> errorList)
        {
            // Keyword prices use the key price filter from CpcValidatorFilterFactory rather than
            // the group price filter. The input is again untrimmed.
            IValidatorFilter filterPath = CpcValidatorFilterFactory.createKeyPriceFilter();
            var validatorCpcPrice = new stringValidatorPipe(price, filterPath, errorList);
            return validatorCpcPrice.Outstring;
        }

        /**
        * 校验是否使用推广组价格。
        *
        * @param useGrpPrice
        * @param errorList
        * @return
        */
        public static string validatorCpcUseCpcGrpPrice(string useGrpPrice, List<string> errorList)
        {

            // The flag text is trimmed and checked against the use-group-price filter.
            useGrpPrice = getFormatstring(useGrpPrice);
            IValidatorFilter filterPath = CpcValidatorFilterFactory.createUseCpcGrpPriceFilter();
            var validatorUseCpcGrpPrice = new stringValidatorPipe(useGrpPrice, filterPath, errorList);
            return validatorUseCpcGrpPrice.Outstring;
        }
        /************************************
        * 计划模块。
        *************************************/

        /**
        * 校验推广计划名称。
        *
        * @param cpcPlanName
        * @param errorList
        * @return
        */
        public static string validatorCpcPlanName(string cpcPlanName, List<string> errorList)
        {

            // The plan name is trimmed and checked with the plan-name filter, and Outstring is
            // returned.
            cpcPlanName = getFormatstring(cpcPlanName);
            IValidatorFilter filterpath = CpcPlanValidatorFilterFactory.createCpcPlanNameFilter();
            var validatorCpcplanName = new stringValidatorPipe(cpcPlanName, filterpath, errorList);
            return validatorCpcplanName.Outstring;

        }


        /**
        * 编辑推广计划名称。
        *
        * @param cpcPlanName
        * @return
        */
        public static string changeCpcPlanName(string cpcPlanName)
        {
            // Null and "" return unchanged. Other names go through the plan-name change filter.
            if (cpcPlanName == null || cpcPlanName.Equals(""))
            {
                return cpcPlanName;
            }

            IChangeFilter filterpath = CpcPlanChangeFilterFactory.createCpcPlanNameChangeFilter();
            var changeCpcPlanName = new stringChangePipe(filterpath, cpcPlanName);
            return changeCpcPlanName.Outstring;
        }

        /**
        * 校验推广计划预算（人民币）。
        *
        * @param budget
        * @param errorList
        * @return
        */
        public static double validatorCpcPlanBudget(double budget, List<string> errorList)
        {
            // The budget is bounded by MIN_BUDGET_VALUE and MAX_BUDGET_VALUE. On success the same
            // double is returned; otherwise NUMBER_ERROR_VALUE is returned, widened to double.
            INumberValidatorFilter<double> filterPath = new doubleValidatorFilter(CpcConstants.MIN_BUDGET_VALUE,
                    CpcConstants.MAX_BUDGET_VALUE);
            var validatorCpcPlanBudget = new NumberValidatorPipe<double>(budget, filterPath, errorList);
            validatorCpcPlanBudget.doFilter();
            if (errorList.Count == 0)
            {

                return budget;
            }

            return CpcConstants.NUMBER_ERROR_VALUE;
        }

        /**
        * 校验推广计划地域范围
        *
        * @param region
        * @param errorList
        * @return
        */
        public static int validatorCpcPlanRegion(int region, List<string> errorList)
        {
            // The region is accepted only if REGION_CODE_LIST contains it. The whole-list error
            // rule described at validatorExcludeIPNumber applies here too.
            INumberValidatorFilter<int> filterPath = new FixedNumberFilter<int>(
                    CpcConstants.REGION_CODE_LIST);

            var validatorCpcPlanRegion = new NumberValidatorPipe<int>(region, filterPath, errorList);
            validatorCpcPlanRegion.doFilter();

            if (errorList.Count == 0)
            {

                return region;
            }

            return CpcConstants.NUMBER_ERROR_VALUE;
        }

        /**
         * 校验否定关键词。
         *
         * @param negativeKey
         * @param errorList
         * @return
         */
        public static string validatorAndChangeCpcPlanNegativeKey(string negativeKey, List<string> errorList)
        {

            // The text is trimmed here and again inside validateCpc. Trimming is idempotent, so
            // the double pass gives the same string.
            negativeKey = getFormatstring(negativeKey);
            validateCpc(negativeKey, errorList);

            // The repair runs only when the whole errorList is empty, so errors already in the
            // list from earlier calls also block it. In that case the trimmed but unrepaired text
            // is returned.
            if (errorList.Count == 0)
            {

                negativeKey = changeCpcKey(negativeKey);
            }

            return negativeKey;
        }

        public static string validatorAndChangeCpc(string cpc, List<string> errorList)
        {

            // Same sequence as the negative-keyword method: trim, validate with the key filter,
            // then repair only if the list has no messages.
            cpc = getFormatstring(cpc);
            validateCpc(cpc, errorList);

            if (errorList.Count == 0)
            {

                cpc = changeCpcKey(cpc);
            }

            return cpc;
        }

        public static void validateCpc(string cpc, List<string> errorList)
        {

            // This method returns nothing. Its callers decide by checking errorList.Count after it
            // returns, so it reports only through that list.
            cpc = getFormatstring(cpc);
            IValidatorFilter filterpath = CpcValidatorFilterFactory.creatKeyFilter();
            var validatorCpc = new stringValidatorPipe(cpc, filterpath, errorList);
            _ = validatorCpc.Outstring;
        }

        /**
        * 自动修复关键词。
        *
        * @param key
        * @return
        */
        public static string changeCpcKey(string key)
        {

            // Null and "" return unchanged. Other keys go through the keyword change filter.
            if (key == null || key.Equals(""))
            {
                return key;
            }

            IChangeFilter filterpath = CpcChangeFilterFactory.creatKeyChangeFilter();
            var changeKey = new stringChangePipe(filterpath, key);
            return changeKey.Outstring;

        }




        public static string validatorCpcVisitUrl(string url, List<string> errorList)
        {
            url = getFormatstring(url);
            url = getFormatUrl(url);
            url = url.Replace("。", ".");
            // Keyword visit URLs get the same trimming, prefixing and full-stop replacement as
            // validatorVisitUrl, but are checked with the key visit URL filter from
            // CpcValidatorFilterFactory.
            IValidatorFilter filterpath = CpcValidatorFilterFactory.createKeyVisitUrlFilter();
            var validatorVisitUrl = new stringValidatorPipe(url, filterpath, errorList);
            return validatorVisitUrl.Outstring;
        }
        /************************************
        * 额外创意模块。
        *************************************/

        /**
        * 校验额外创意URl。
        *
        * @param url
        * @param errorList
        * @return
        */
        public static string validatorExIdeaVisitUrl(string url, List<string> errorList)
        {

            // Extra-idea URLs take the same steps as validatorVisitUrl and use the same
            // createVisitUrlFilter, so both apply the same rules.
            url = getFormatstring(url);
            url = getFormatUrl(url);
            url = url.Replace("。", ".");
            IValidatorFilter filterpath = CpcIdeaValidatorFilterFactory.createVisitUrlFilter();
            var validatorVisitUrl = new stringValidatorPipe(url, filterpath, errorList);
            return validatorVisitUrl.Outstring;
        }



        public static string changeIdeaUrl(string url)
        {
            // The empty test comes before trimming. "   " passes this test, is trimmed to "", and
            // that empty string still goes through the idea URL change filter.
            if (url == null || url.Equals(""))
            {
                return url;
            }

            url = getFormatstring(url);
            IChangeFilter filterpath = CpcIdeaChangeFilterFactory.createCpcIdeaUrlFilter();
            var changeIdeaUrl = new stringChangePipe(filterpath, url);
            // The assignment to url does not change the return value, which is the pipe's
            // Outstring.
            return url = changeIdeaUrl.Outstring;
        }

        public static string changeCpcUrl(string url)
        {
            // As in changeIdeaUrl, the empty test precedes trimming.
            if (url == null || url.Equals(""))
            {
                return url;
            }

            url = getFormatstring(url);
            // This uses the same keyword change filter as changeCpcKey. The only differences are
            // the trimming and the order of the empty test.
            IChangeFilter filterpath = CpcChangeFilterFactory.creatKeyChangeFilter();
            var changeCpcUrl = new stringChangePipe(filterpath, url);
            return url = changeCpcUrl.Outstring;
        }



        /**
        * 校验匹配方式。
        *
        * @param matchTypes
        * @param matchMethod
        * @param errorList
        * @return
        */
        public static int validatorCpcMatchMethod(int matchMethod, HashSet<int> matchTypes,
                List<string> errorList)
        {

            // The caller's allowed codes are copied from the set into a list for
            // FixedNumberFilter. Because a set holds no duplicates, each code appears once.
            INumberValidatorFilter<int> filterPath = new FixedNumberFilter<int>(new List<int>(matchTypes));
            var validatorMethodCode = new NumberValidatorPipe<int>(matchMethod, filterPath, errorList);
            validatorMethodCode.doFilter();
            if (errorList.Count == 0)
            {

                return matchMethod;
            }

            return CpcConstants.NUMBER_ERROR_VALUE;
        }

        /**
        * 校验匹配方式。
        *
        * @param matchMethod
        * @param errorList
        * @return
        */
        public static int validatorCpcMatchMethod(int matchMethod, List<string> errorList)
        {

            // Without a caller set, the allowed codes come from getMatchMethodNumberList.
            INumberValidatorFilter<int> filterPath = new FixedNumberFilter<int>(CpcConstants.getMatchMethodNumberList());

            var validatorMethodCode = new NumberValidatorPipe<int>(matchMethod, filterPath, errorList);
            validatorMethodCode.doFilter();
            if (errorList.Count == 0)
            {

                return matchMethod;
            }

            return CpcConstants.NUMBER_ERROR_VALUE;
        }

        /**
        * 校验匹配方式。
        *
        * @param matchMethod
        * @param errorList
        * @return
        */
        public static int validatorCpcMatchMethodForOld(int matchMethod, List<string> errorList)
        {

            // This variant checks against getMatchMethodNumberListForOld instead, so the two
            // methods can accept different codes.
            INumberValidatorFilter<int> filterPath = new FixedNumberFilter<int>(
                    CpcConstants.getMatchMethodNumberListForOld());

            var validatorMethodCode = new NumberValidatorPipe<int>(matchMethod, filterPath, errorList);
            validatorMethodCode.doFilter();
            if (errorList.Count == 0)
            {

                return matchMethod;
            }

            return CpcConstants.NUMBER_ERROR_VALUE;
        }

        /**
        * 校验账户预算（人民币）。
        *
        * @param budget
        * @param errorList
        * @return
        */
        public static double validatorAccountBudget(double budget, List<string> errorList)
        {

            // Account budgets use the same MIN_BUDGET_VALUE and MAX_BUDGET_VALUE bounds as plan
            // budgets, so both accept the same range.
            INumberValidatorFilter<double> filterPath = new doubleValidatorFilter(CpcConstants.MIN_BUDGET_VALUE,
                    CpcConstants.MAX_BUDGET_VALUE);
            var validatorCpcPlanBudget = new NumberValidatorPipe<double>(budget, filterPath, errorList);
            validatorCpcPlanBudget.doFilter();
            if (errorList.Count == 0)
            {

                return budget;
            }

            return CpcConstants.NUMBER_ERROR_VALUE;
        }

        /**
        * 推广计划预算。
        *
        * @param cpcPlanBudget
        * @return
        */
        public static string validatorCpcPlanBudget(string cpcPlanBudget, List<string> errorList)
        {

            // The budget is trimmed and checked as text with the plan budget filter. The double
            // overload above checks the numeric range instead.
            cpcPlanBudget = getFormatstring(cpcPlanBudget);
            IValidatorFilter filterPath = CpcPlanValidatorFilterFactory.createCpcPlanBudgetFilter();
            var validatorCpcPlanBudget = new stringValidatorPipe(cpcPlanBudget, filterPath, errorList);
            return validatorCpcPlanBudget.Outstring;

        }

        /**
        * 推广计划地域范围。
        *
        * @param cpcPlanRegion
        * @return
        */
        public static string validatorCpcPlanRegion(string cpcPlanRegion, List<string> errorList)
        {

            // The region is trimmed and checked as text with the plan region filter, separately
            // from the REGION_CODE_LIST check in the int overload.
            cpcPlanRegion = getFormatstring(cpcPlanRegion);
            IValidatorFilter filterPath = CpcPlanValidatorFilterFactory.createCpcPlanRegionFilter();
            var validatorCpcPlanRegion = new stringValidatorPipe(cpcPlanRegion, filterPath, errorList);
            return validatorCpcPlanRegion.Outstring;
        }

        /**
        * 推广计划触屏比例。
        *
        * @param mobilePriceRate
        * @return
        */
        public static double validatorCpcPlanMobilePriceRate(double mobilePriceRate, List<string> errorList)
        {

            // The rate is bounded by MIN_MOBILE_PRICE_RATE and MAX_MOBILE_PRICE_RATE. The value
            // itself is returned on success.
            INumberValidatorFilter<double> filterPath = new doubleValidatorFilter(
                    CpcConstants.MIN_MOBILE_PRICE_RATE, CpcConstants.MAX_MOBILE_PRICE_RATE);
            var validatorCpcPlanMobilePriceRate = new NumberValidatorPipe<double>(mobilePriceRate, filterPath,
                    errorList);
            validatorCpcPlanMobilePriceRate.doFilter();

            if (errorList.Count == 0)
            {

                return mobilePriceRate;
            }

            return CpcConstants.NUMBER_ERROR_VALUE;
        }

        /**
        * 推广计划设备类型。
        *
        * @param deviceType
        * @return
        */
        public static int validatorCpcPlanDeviceType(long deviceType, HashSet<int> matchTypes,
                    List<string> errorList)
        {

            INumberValidatorFilter<int> filterPath = new FixedNumberFilter<int>(
                    new List<int>(matchTypes));

            // In the default unchecked context, the cast keeps only the low 32 bits. For example
            // 4294967297 becomes 1, is checked as 1, and 1 is returned.
            var validatorCpcPlanDeviceType = new NumberValidatorPipe<int>((int)deviceType, filterPath,
                    errorList);
            validatorCpcPlanDeviceType.doFilter();

            if (errorList.Count == 0)
            {

                return (int)deviceType;
            }

            return CpcConstants.NUMBER_ERROR_VALUE;
        }

        /**
        * 账户地域范围
        *
        * @param region
        * @return
        */
        public static int validatorAccountRegion(int region, List<string> errorList)
        {
            // Account regions are checked against the same REGION_CODE_LIST as plan regions.
            INumberValidatorFilter<int> filterPath = new FixedNumberFilter<int>(
                    CpcConstants.REGION_CODE_LIST);
            var validatorCpcPlanRegion = new NumberValidatorPipe<int>(region, filterPath, errorList);
            validatorCpcPlanRegion.doFilter();

            if (errorList.Count == 0)
            {
                return region;
            }

            return CpcConstants.NUMBER_ERROR_VALUE;
        }
        /************************************
        * 报表模块。
        *************************************/

        /**
        * 校验报表类别。
        * @param reportType
        * @param errorList
        * @return
        */
        public static int validatorReportType(int reportType, List<string> errorList)
        {
            // The report type must be in getReportTypeList. The whole-list error rule applies here
            // too.
            INumberValidatorFilter<int> filterPath = new FixedNumberFilter<int>(CpcConstants.getReportTypeList());
            var timeStampFilteredTree = new NumberValidatorPipe<int>(reportType, filterPath, errorList);
            timeStampFilteredTree.doFilter();
            if (errorList.Count == 0)
            {
                return reportType;

            }

            return CpcConstants.NUMBER_ERROR_VALUE;
        }

        public static int validatorReportStatRange(int reportType, List<string> errorList)
        {
            // Despite its name, reportType is checked here against getReportStatRangeList.
            INumberValidatorFilter<int> filterPath = new FixedNumberFilter<int>(CpcConstants.getReportStatRangeList());
            var timeStampFilteredTree = new NumberValidatorPipe<int>(reportType, filterPath, errorList);
            timeStampFilteredTree.doFilter();
            if (errorList.Count == 0)
            {
                return reportType;

            }

            return CpcConstants.NUMBER_ERROR_VALUE;
        }




        /**
        * 校验报表效果数据。
        *
        * @param performanceData
        * @param errorList
        * @return
        */
        public static string validatorReportPerformanceData(string performanceData, List<string> errorList)
        {

            // The performance data text is trimmed and checked with the report performance filter.
            performanceData = getFormatstring(performanceData);
            IValidatorFilter filterPath = ReportValidatorFilterFactory.createReportPerformanceDataFilter();
            var reportPlanName = new stringValidatorPipe(performanceData, filterPath, errorList);
            return reportPlanName.Outstring;

        }
        public static int validatorReportTimeUnit(int reportType, List<string> errorList)
        {
            // The time unit must be in getReportTimeUnit, and the same whole-list rule decides the
            // return value.
            INumberValidatorFilter<int> filterPath = new FixedNumberFilter<int>(CpcConstants.getReportTimeUnit());
            var timeStampFilteredTree = new NumberValidatorPipe<int>(reportType, filterPath, errorList);
            timeStampFilteredTree.doFilter();
            if (errorList.Count == 0)
            {
                return reportType;

            }

            return CpcConstants.NUMBER_ERROR_VALUE;
        }
        /**
        比较工具类内容处理
        */

        public static string changeForCompareDuplicate(string str)
        {
            // Null and "" return unchanged. Other text goes untrimmed through the generic string
            // change filter from ChangeFilterFactory.
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            IChangeFilter filterpath = ChangeFilterFactory.createStringFilter();
            stringChangePipe validator = new stringChangePipe(filterpath, str);
            return validator.Outstring;
        }



    }
}
