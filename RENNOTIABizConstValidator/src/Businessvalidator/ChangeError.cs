/*
 * Turns the error strings that a field check produced into numeric error codes, and gathers them
 * in a set that the caller supplies. The int constants of ChangeError name the field the strings
 * belong to, grouped by tens per entity: ads from 1, groups from 10, plans from 20, keywords from
 * 30, account from 40, reports from 50, sublinks from 60 and mobile app fields from 70. The caller
 * passes one of them as type to changeErrorList2ErrorCode, which picks a case, walks the error
 * list and adds the ErrorCode value matched to each string it knows. Codes are only ever added,
 * never removed, so one set can collect the results of many calls, one call per field.
 */
using System.Collections.Generic;
using RENNOTIA.BizConst.Validator.constants;

namespace RENNOTIA.BizConst.Validator.Businessvalidator  {
  
    /// <summary>
    /// The class holds no instance state. Every constant is a compile-time value and the one method
    /// is static, so callers use it without creating an object, and the only thing it changes is
    /// the set passed in.
    /// </summary>
    public class ChangeError {
        //类型
        //创意
        public const int CPCIDEA_ERROR = 1;
        /// <summary>
        /// Types 2 to 4 are the only ones whose case also reads the second list, the default
        /// keyword failures. Every other case ignores that argument, so a caller may pass an empty
        /// list for it there.
        /// </summary>
        public const int TITLE_ERROR = 2;//创意标题校验
        /// <summary>
        /// Each description has its own type and its own codes. A caller must pass 3 for the first
        /// description and 4 for the second, or the failures land under the other field's codes.
        /// </summary>
        public const int DESC_ONE_ERROR = 3;//描述
        public const int DESC_TWO_ERROR = 4;//描述
        public const int SHOW_URL_ERROR = 5;//推广链接
        public const int VISIT_URL_ERROR = 6;//落地页链接
        public const int MOBILE_SHOW_URL_ERROR = 7;//移动端推广链接
        /// <summary>
        /// Values such as 9, 19 and 29 are unused. Any number outside the listed constants goes to
        /// the default case and adds nothing to the set.
        /// </summary>
        public const int MOBILE_VISIT_URL_ERROR = 8;//移动端落地页链接

        //推广组
        public const int CPCGRP_NAME_ERROR = 10;//推广组名称
        /// <summary>
        /// Type 11 takes only number-shaped failures. A blank or character failure sent with this
        /// type finds no branch and is dropped.
        /// </summary>
        public const int CPCGRP_PRICE_ERROR = 11;//关键词默认出价校验

        //推广计划
        public const int CPCPLAN_NAME_ERROR = 20;//推广计划名称
        /// <summary>
        /// Several plan types (22, 23, 26, 27 and 28) map only one or two failure strings each.
        /// Most other strings sent with them are ignored rather than reported.
        /// </summary>
        public const int CPCPLAN_BUDGET_ERROR = 21;//预算
        public const int CPCPLAN_REGION_ERROR = 22;//推广地域
        /// <summary>
        /// Type 23 carries no note of its own. Its case maps only the invalid-string failure, to
        /// CPCPLAN_ISUNION_SHOW_INVALID.
        /// </summary>
        public const int CPCPLAN_ISUNION_SHOW_ERROR = 23;
        /// <summary>
        /// Types 24 and 25 take the same seven failure branches as the keyword type 30. Each adds
        /// its own plan-level code, so plain and exact negative keywords stay apart in the set.
        /// </summary>
        public const int CPCPLAN_NEGATIVE_KEY_ERROR = 24;//计划级否定关键词
        public const int CPCPLAN_EXACT_NEGATIVE_KEY_ERROR = 25;//计划级确切否定关键词
        public const int CPCPLAN_SCHEDULE_ERROR = 26;//推广时段
        public const int CPCPLAN_MOBILE_PRICE_RATE_ERROR = 27;//移动出价比例
        public const int CPCPLAN_DEVICE_TYPE_ERROR = 28;//推广计划设备

//关键词
        public const int CPC_KEY_ERROR = 30;//关键词
        public const int CPC_KEY_PRICE_ERROR = 31;//出价
        public const int CPC_KEY_VISIT_URL_ERROR = 32;//访问Url
        /// <summary>
        /// Type 33 maps both an invalid string and an invalid number to the one invalid code, so a
        /// caller can send either kind of failure for the match method.
        /// </summary>
        public const int CPC_KEY_MATCH_METHOD_ERROR = 33;//匹配方式
        /// <summary>
        /// Type 34 treats only BLANK_STRING_ERROR as blank. A null-string failure sent with it adds
        /// nothing.
        /// </summary>
        public const int CPC_KEY_USE_GRPPRICE_ERROR = 34;//使用组默认出价
        /// <summary>
        /// Type 35 is the only case that reads KEY_EXACT_MATCH. It adds the code for a keyword that
        /// supports only exact match.
        /// </summary>
        public const int CPC_KEY_MOBILE_VISIT_URL_ERROR = 35;//关键词移动端原样URL

//账户
        public const int ACCOUNT_ERROR = 40;//账户
        /// <summary>
        /// Cases exist for types 41 to 43. The general account type above them has no branch of its
        /// own.
        /// </summary>
        public const int ACCOUNT_BUDGET_ERROR = 41;//账户预算
        public const int ACCOUNT_REGION_ERROR = 42;//账户推广地域
        /// <summary>
        /// Type 43 is the only case that reads IP_ADDRESS_INVALID. Passing that string with any
        /// other type adds nothing.
        /// </summary>
        public const int ACCOUNT_EXCLUDE_IP_ERROR = 43;//账户IP排除名单
//报告
        public const int REPORT_TYPE_ERROR = 50;//报告
        /// <summary>
        /// Types 50 to 52 each have a single branch. Whatever their list holds, each adds at most
        /// one code per call.
        /// </summary>
        public const int REPORT_STATRANGE_ERROR = 51;//报告
        public const int REPORT_TIME_UNIT_ERROR = 52;//报告
        public const int REPORT_PERFORMANCEDATE_ERROR = 53;//报告数据查询日期
        //副链接错误
        public const int EXTRA_IDEA_SUBCHAIN_NAME_ERROR = 60;//副链名
        /// <summary>
        /// Types 61 and 62 check the same five failures but add codes from different families, so a
        /// sublink URL failure and a picture URL failure can be told apart in the set.
        /// </summary>
        public const int EXTRA_IDEA_SUBCHAIN_URL_ERROR = 61;//推广访问URL
        public const int EXTRA_IDEA_PIC_URL_ERROR = 62;//图片
        //CPC移动属性点击URL
        public const int MOBILE_APP_NAME_ERROR = 70;//应用名称错误
        /// <summary>
        /// Types 71 and 72 map blank, length, character and URL-format failures, but not the domain
        /// failure. A domain failure sent with them adds no code, unlike the other URL types.
        /// </summary>
        public const int MOBILE_APP_DOWNLOAD_URL_ERROR = 71;//应用下载地址错误
        public const int MOBILE_APP_DETAIL_URL_ERROR = 72;//应用详情页地址错误

        /// <summary>
        /// 错误键表转成错误码集合
        /// </summary>
        /// <param name="errorList"></param>
        /// <param name="defaultKeyErrorList"></param>
        /// <param name="errorCodeSet">错误码集合</param>
        /// <param name="type"></param>
        public static void changeErrorList2ErrorCode(List<string> errorList, List<string> defaultKeyErrorList,
            HashSet<int> errorCodeSet, int type) {
            // The switch runs on the field-type constants of this class, so the type values must
            // stay distinct or the switch will not compile.
            switch (type) {
                // Ad-level failures are count and duplicate checks, not field checks. One code for
                // too many ads, one for a clash with a stored ad, one for a clash inside the same
                // batch.
                case CPCIDEA_ERROR: {
                    //创意添加数量超过上限
                    foreach (string error in errorList) {
                        // Every loop compares each string with the constants through an else-if
                        // chain, so one string adds at most one code, and a string that matches no
                        // constant is skipped without error. A null list throws when the foreach
                        // starts, and a null entry throws on Equals, so any type that has a case
                        // needs non-null lists with non-null entries.
                        if (error.Equals(Constants.CpcConstants.OUT_MAX_NUMBER_ERROR)) {
                            // Adding a code that the HashSet already holds does nothing. Ten ads
                            // over the limit still leave a single CPCIDEA_OUT_MAX_NUMBER in the
                            // set, so the set shows which failures occurred but not how often.
                            errorCodeSet.Add(ErrorCode.CPCIDEA_OUT_MAX_NUMBER);
                        } else if (error.Equals(Constants.CpcConstants.DUPLICATE_WITH_EXSIT)) {
                            errorCodeSet.Add(ErrorCode.CPCIDEA_DUPLICATE_WITH_EXSIT);
                        } else if (error.Equals(Constants.CpcConstants.DUPLICATE_WITH_ADD)) {
                            errorCodeSet.Add(ErrorCode.CPCIDEA_DUPLICATE_WITH_ADD);
                        }
                    }
                }
                    // C# does not let a non-empty case fall through into the next, so each case
                    // ends in a break. Removing one would stop the file from compiling rather than
                    // merge two cases.
                    break;
                case TITLE_ERROR: {
                    //创意标题校验
                    foreach (string error in errorList) {
                        // Blank and null input share one code, so the set never tells an empty
                        // title from a missing one.
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            // Example: an errorList holding BLANK_STRING_ERROR and
                            // OUT_LENGTH_ERROR adds both TITLE_BLANK and TITLE_OUT_LEN. The set
                            // does not keep which string came first, because a HashSet has no
                            // order.
                            errorCodeSet.Add(ErrorCode.TITLE_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.TITLE_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.TITLE_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.EXIST_NESTING_BRACE_ERROR)) {
                            errorCodeSet.Add(ErrorCode.TITLE_EXIST_NESTING_BRACE);
                        } else if (error.Equals(Constants.CpcConstants.EXIST_INVALID_BRACE_ERROR)) {
                            errorCodeSet.Add(ErrorCode.TITLE_EXIST_INVALID_BRACE);
                        } else if (error.Equals(Constants.CpcConstants.EXIST_INVALID_REGION_WILDCARD_ERROR)) {
                            // The wildcard code carries a CPC_IDEA prefix, unlike the other title
                            // codes, but only type 2 adds it for the title. Types 3 and 4 add
                            // their own wildcard codes.
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_TITLE_INVALID_REGION_WILDCARD);
                        }
                    }
                    // Failures of the default keyword inside the title get their own codes, apart
                    // from failures of the title text itself. A blank default keyword therefore
                    // adds a different code than a blank title.
                    foreach (string error in defaultKeyErrorList) {
                        // Both lists are walked whether or not the other one is empty. With an
                        // empty errorList and one blank default keyword, the set gains only
                        // CPC_IDEA_TITLE_DEFAULT_KEY_BLANK and no title code.
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_TITLE_DEFAULT_KEY_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_TITLE_DEFAULT_KEY_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_TITLE_DEFAULT_KEY_ILLEGAL_CHAR);
                        }
                    }
                }
                    break;
                // Description one repeats the title mapping branch for branch, six text failures
                // and three default keyword failures, but adds DESCRIBE_ONE codes instead of title
                // codes.
                case DESC_ONE_ERROR: {
                    //描述
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.DESCRIBE_ONE_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.DESCRIBE_ONE_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.DESCRIBE_ONE_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.EXIST_NESTING_BRACE_ERROR)) {
                            errorCodeSet.Add(ErrorCode.DESCRIBE_ONE_EXIST_NESTING_BRACE);
                        } else if (error.Equals(Constants.CpcConstants.EXIST_INVALID_BRACE_ERROR)) {
                            errorCodeSet.Add(ErrorCode.DESCRIBE_ONE_EXIST_INVALID_BRACE);
                        } else if (error.Equals(Constants.CpcConstants.EXIST_INVALID_REGION_WILDCARD_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_DESCRIBE_ONE_INVALID_REGION_WILDCARD);
                        }
                    }
                    // The default keyword list here should hold the failures found in the first
                    // description. Passing the title's default keyword failures would report them
                    // under description one's codes.
                    foreach (string error in defaultKeyErrorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_DESC_ONE_DEFAULT_KEY_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_DESC_ONE_DEFAULT_KEY_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_DESC_ONE_DEFAULT_KEY_ILLEGAL_CHAR);
                        }
                    }
                }
                    break;
                case DESC_TWO_ERROR: {
                    //描述
                    foreach (string error in errorList) {
                        // Description two has no blank branch, so a blank or null second
                        // description adds no code.
                        if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            // Example: an errorList holding NULL_STRING_ERROR and OUT_LENGTH_ERROR
                            // under type 4 adds only DESCRIBE_TWO_OUT_LEN. The null-string entry
                            // matches none of the branches.
                            errorCodeSet.Add(ErrorCode.DESCRIBE_TWO_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.DESCRIBE_TWO_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.EXIST_NESTING_BRACE_ERROR)) {
                            errorCodeSet.Add(ErrorCode.DESCRIBE_TWO_EXIST_NESTING_BRACE);
                        } else if (error.Equals(Constants.CpcConstants.EXIST_INVALID_BRACE_ERROR)) {
                            errorCodeSet.Add(ErrorCode.DESCRIBE_TWO_EXIST_INVALID_BRACE);
                        } else if (error.Equals(Constants.CpcConstants.EXIST_INVALID_REGION_WILDCARD_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_DESCRIBE_TWO_INVALID_REGION_WILDCARD);
                        }
                    }
                    // Only BLANK_STRING_ERROR counts as blank here. NULL_STRING_ERROR adds
                    // nothing, while the title and description-one blocks accept either.
                    foreach (string error in defaultKeyErrorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)) {
                            // Example: a defaultKeyErrorList holding NULL_STRING_ERROR and
                            // INVALID_CHARACTER_ERROR adds only
                            // CPC_IDEA_DESC_TWO_DEFAULT_KEY_ILLEGAL_CHAR.
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_DESC_TWO_DEFAULT_KEY_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_DESC_TWO_DEFAULT_KEY_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_DESC_TWO_DEFAULT_KEY_ILLEGAL_CHAR);
                        }
                    }
                }
                    break;

                // Of the four ad URL types, the show URL case maps the most failures: six,
                // covering blank, length, characters, URL format, domain and Chinese characters.
                case SHOW_URL_ERROR: {
                    //推广链接
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.SHOW_URL_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.SHOW_URL_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.SHOW_URL_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.URL_INVALID_ERROR)) {
                            errorCodeSet.Add(ErrorCode.SHOW_URL_INVALID);
                        } else if (error.Equals(Constants.CpcConstants.NOT_MAIN_DOMAIN_ERROR)) {
                            errorCodeSet.Add(ErrorCode.SHOW_URL_DOMAIN_INCONSISTENT);
                        } else if (error.Equals(Constants.CpcConstants.EXIST_CHINESE_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_SHOW_URL_CHINESE_CHAR);
                        }
                    }
                }
                    break;
                // The landing URL case has no Chinese-character branch.
                // EXIST_CHINESE_CHARACTER_ERROR sent with type 6 therefore adds nothing, while the
                // same string with type 5 adds CPC_IDEA_SHOW_URL_CHINESE_CHAR.
                case VISIT_URL_ERROR: {
                    //跳转链接
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.VISIT_URL_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.VISIT_URL_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.VISIT_URL_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.URL_INVALID_ERROR)) {
                            errorCodeSet.Add(ErrorCode.VISIT_URL_INVALID);
                        } else if (error.Equals(Constants.CpcConstants.NOT_MAIN_DOMAIN_ERROR)) {
                            errorCodeSet.Add(ErrorCode.VISIT_URL_DOMAIN_INCONSISTENT);
                        }
                    }
                }
                    break;
                case MOBILE_SHOW_URL_ERROR: {
                    //创意移动展示地址
                    foreach (string error in errorList) {
                        // The mobile show URL has no blank branch, so an empty value adds no code
                        // and only format failures are reported.
                        if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            // Here the length failure adds a code named TO_LENGTH rather than
                            // OUT_LEN. What that code means to callers comes from ErrorCode, not
                            // from this class.
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_MOBILE_SHOW_URL_TO_LENGTH);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_MOBILE_SHOW_URL_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.URL_INVALID_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_INVALID_MOBILE_SHOW_URL);
                        } else if (error.Equals(Constants.CpcConstants.NOT_MAIN_DOMAIN_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_INVALID_MOBILE_SHOW_URL_DOMAIN);
                        }else if(error.Equals(Constants.CpcConstants.EXIST_CHINESE_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_MOBILE_SHOW_URL_CHINESE_CHAR);
                        }
                    }
                }
                    break;
                // Of the four ad URL cases this one maps the fewest failures: four, with neither a
                // blank nor a Chinese-character branch.
                case MOBILE_VISIT_URL_ERROR: {
                    //创意移动落地页地址
                    foreach (string error in errorList) {
                        // The mobile landing URL has no blank branch, so only length, character,
                        // format and domain failures add codes.
                        if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_MOBILE_VISIT_URL_TO_LENGTH);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_MOBILE_VISIT_URL_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.URL_INVALID_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_INVALID_MOBILE_VISIT_URL);
                        } else if (error.Equals(Constants.CpcConstants.NOT_MAIN_DOMAIN_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_IDEA_INVALID_MOBILE_VISIT_URL_DOMAIN);
                        }
                    }
                }
                    break;
                // Besides field failures, the name list also carries count and duplicate failures
                // for the group, each with its own code.
                case CPCGRP_NAME_ERROR: {
                    //推广组名称
                    foreach (string error in errorList) {
                        // Example: a group name that is blank and would also push past the group
                        // limit arrives as BLANK_STRING_ERROR and OUT_MAX_NUMBER_ERROR, which add
                        // CPCGRP_NAME_BLANK and CPCGRP_OUT_MAX_NUMBER.
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCGRP_NAME_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCGRP_NAME_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.OUT_MAX_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCGRP_OUT_MAX_NUMBER);
                        } else if (error.Equals(Constants.CpcConstants.DUPLICATE_WITH_EXSIT)) {
                            errorCodeSet.Add(ErrorCode.CPCGRP_DUPLICATE_WITH_EXSIT);
                        } else if (error.Equals(Constants.CpcConstants.DUPLICATE_WITH_ADD)) {
                            errorCodeSet.Add(ErrorCode.CPCGRP_DUPLICATE_WITH_ADD);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            // The branches are checked top to bottom. The order matters only if
                            // two CpcConstants values were equal, in which case the earlier branch
                            // would win and the later code would never be added.
                            errorCodeSet.Add(ErrorCode.CPCGRP_ILLEGAL_CHAR);
                        }
                    }
                }
                    break;
                case CPCGRP_PRICE_ERROR: {
                    //推广组默认出价
                    foreach (string error in errorList) {
                        // A price failure is either out of range or not a number; other strings
                        // add nothing.
                        if (error.Equals(Constants.CpcConstants.OUT_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCGRP_PRICE_OUT_RANGE);
                        } else if (error.Equals(Constants.CpcConstants.NOT_NUMBER_ERROR)) {
                            // Example: OUT_NUMBER_ERROR and NOT_NUMBER_ERROR in one list add both
                            // CPCGRP_PRICE_OUT_RANGE and CPCGRP_PRICE_NOT_NUMBER. The case does
                            // not treat them as exclusive.
                            errorCodeSet.Add(ErrorCode.CPCGRP_PRICE_NOT_NUMBER);
                        }
                    }
                }
                    break;
                // As with groups, plan name failures include the plan count limit and both kinds
                // of duplicate.
                case CPCPLAN_NAME_ERROR: {
                    //推广计划名称
                    foreach (string error in errorList) {
                        // Example: DUPLICATE_WITH_ADD under type 20 adds
                        // CPCPLAN_DUPLICATE_WITH_ADD, while the same string under type 10 adds
                        // CPCGRP_DUPLICATE_WITH_ADD. The type argument alone decides which family
                        // of codes is used.
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_NAME_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_NAME_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.OUT_MAX_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_OUT_MAX_NUMBER);
                        } else if (error.Equals(Constants.CpcConstants.DUPLICATE_WITH_EXSIT)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_DUPLICATE_WITH_EXSIT);
                        } else if (error.Equals(Constants.CpcConstants.DUPLICATE_WITH_ADD)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_DUPLICATE_WITH_ADD);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_ILLEGAL_CHAR);
                        }
                    }
                }
                    break;
                case CPCPLAN_BUDGET_ERROR: {
                    //推广计划预算
                    foreach (string error in errorList) {
                        // Integer and range failures for the plan budget give separate codes, so
                        // both can be reported at once.
                        if (error.Equals(Constants.CpcConstants.NOT_INTEGER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_BUDGET_NOT_INTEGER);
                        } else if (error.Equals(Constants.CpcConstants.OUT_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_BUDGET_OUT_RANGE);
                        }
                    }
                }
                    break;
                case CPCPLAN_REGION_ERROR: {
                    //推广计划推广地域
                    foreach (string error in errorList) {
                        // Both a bad string and a bad number give the same region code, so a
                        // caller cannot tell them apart from the set.
                        if (error.Equals(Constants.CpcConstants.INVALID_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_REGION_INVALID);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_REGION_INVALID);
                        }
                    }
                }
                    break;
                // Only INVALID_STRING_ERROR is mapped for union display. Blank, null or number
                // failures sent with type 23 add nothing.
                case CPCPLAN_ISUNION_SHOW_ERROR: {
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.INVALID_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_ISUNION_SHOW_INVALID);
                        }
                    }
                }
                    break;
                // Negative keywords run the full keyword branch set: blank or null, length,
                // characters, format, duplicate with a stored word, duplicate within the batch,
                // and the per-plan count.
                case CPCPLAN_NEGATIVE_KEY_ERROR: {
                    //计划级否定关键词
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_NEGATIVE_KEY_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_NEGATIVE_KEY_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_NEGATIVE_KEY_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.CPC_KEY_FORMMAT_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_NEGATIVE_KEY_FORMMAT_ERROR);
                        } else if (error.Equals(Constants.CpcConstants.DUPLICATE_WITH_EXSIT)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_EXSIT);
                        } else if (error.Equals(Constants.CpcConstants.DUPLICATE_WITH_ADD)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_ADD);
                        } else if (error.Equals(Constants.CpcConstants.OUT_MAX_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_NEGATIVE_KEY_OUT_MAX_NUMBER);
                        }
                    }
                }
                    break;
                // The shape matches the case above and only the codes differ, so an exact negative
                // keyword failure never appears as a plain negative keyword code.
                case CPCPLAN_EXACT_NEGATIVE_KEY_ERROR: {
                    //计划级确切否定关键词
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_EXACT_NEGATIVE_KEY_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_EXACT_NEGATIVE_KEY_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_EXACT_NEGATIVE_KEY_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.CPC_KEY_FORMMAT_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_EXACT_NEGATIVE_KEY_FORMMAT_ERROR);
                        } else if (error.Equals(Constants.CpcConstants.DUPLICATE_WITH_EXSIT)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_EXACT_NEGATIVE_KEY_DUPLICATE_WITH_EXSIT);
                        } else if (error.Equals(Constants.CpcConstants.DUPLICATE_WITH_ADD)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_EXACT_NEGATIVE_KEY_DUPLICATE_WITH_ADD);
                        } else if (error.Equals(Constants.CpcConstants.OUT_MAX_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_EXACT_NEGATIVE_KEY_OUT_MAX_NUMBER);
                        }
                    }
                }
                    break;

                case CPCPLAN_SCHEDULE_ERROR: {
                    //推广计划推广时段
                    foreach (string error in errorList) {
                        // Out-of-range and invalid numbers both give the single schedule code.
                        if (error.Equals(Constants.CpcConstants.OUT_NUMBER_ERROR)
                            || error.Equals(Constants.CpcConstants.INVALID_NUMBER_ERROR)) {
                            // Example: a list of three OUT_NUMBER_ERROR entries and one
                            // INVALID_NUMBER_ERROR still leaves a single CPCPLAN_SCHEDULE_INVALID
                            // in the set.
                            errorCodeSet.Add(ErrorCode.CPCPLAN_SCHEDULE_INVALID);
                        }
                    }
                }
                    break;
                case CPCPLAN_MOBILE_PRICE_RATE_ERROR: {
                    //移动出价比例
                    foreach (string error in errorList) {
                        // Only OUT_NUMBER_ERROR is mapped for the mobile price rate.
                        // NOT_NUMBER_ERROR or any other string sent with type 27 adds no code.
                        if (error.Equals(Constants.CpcConstants.OUT_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_MOBILE_PRICE_RATE_OUT_RANGE);
                        }
                    }
                }
                    break;
                case CPCPLAN_DEVICE_TYPE_ERROR: {
                    //推广计划设备
                    foreach (string error in errorList) {
                        // Only INVALID_NUMBER_ERROR is mapped for the device type. Blank or string
                        // failures sent with type 28 are dropped.
                        if (error.Equals(Constants.CpcConstants.INVALID_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPCPLAN_DEVICE_TYPE_ILLEGAL);
                        }
                    }
                }
                    break;
                // The plan negative keyword cases follow this keyword case, with the same seven
                // branches in the same order. A new keyword failure likely needs a branch in all
                // three to be reported the same way.
                case CPC_KEY_ERROR: {
                    //关键词
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.CPC_KEY_FORMMAT_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_FORMMAT_ERROR);
                        } else if (error.Equals(Constants.CpcConstants.DUPLICATE_WITH_EXSIT)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_DUPLICATE_WITH_EXSIT);
                        } else if (error.Equals(Constants.CpcConstants.DUPLICATE_WITH_ADD)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_DUPLICATE_WITH_ADD);
                        } else if (error.Equals(Constants.CpcConstants.OUT_MAX_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_OUT_MAX_NUMBER);
                        }
                    }
                }
                    break;
                case CPC_KEY_PRICE_ERROR: {
                    //出价
                    foreach (string error in errorList) {
                        // Keyword prices map the same two failures as the group default price.
                        if (error.Equals(Constants.CpcConstants.OUT_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_PRICE_OUT_RANGE);
                        } else if (error.Equals(Constants.CpcConstants.NOT_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_PRICE_NOT_NUMBER);
                        }
                    }
                }
                    break;
                case CPC_KEY_VISIT_URL_ERROR: {
                    //访问URL
                    foreach (string error in errorList) {
                        // No blank branch: a keyword may leave its visit URL empty without adding
                        // a code.
                        if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            // Example: OUT_LENGTH_ERROR and URL_INVALID_ERROR together add
                            // CPC_KEYWORD_VISIT_URL_OUT_LEN and CPC_KEYWORD_VISIT_URL_INVALID.
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_VISIT_URL_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_VISIT_URL_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.URL_INVALID_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_VISIT_URL_INVALID);
                        } else if (error.Equals(Constants.CpcConstants.NOT_MAIN_DOMAIN_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_VISIT_URL_DOMAIN_INCONSISTENT);
                        }
                    }
                }
                    break;
                case CPC_KEY_MATCH_METHOD_ERROR: {
                    //匹配方式
                    foreach (string error in errorList) {
                        // NULL_STRING_ERROR is not mapped in this case, so only BLANK_STRING_ERROR
                        // yields the blank match-method code.
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_MATCH_METHOD_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_MATCH_METHOD_INVALID);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_MATCH_METHOD_INVALID);
                        }
                    }
                }
                    break;
                case CPC_KEY_USE_GRPPRICE_ERROR: {
                    //使用组默认出价
                    foreach (string error in errorList) {
                        // Blank and invalid values give separate codes.
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)) {
                            // NULL_STRING_ERROR is not treated as blank here. A missing value
                            // reported as a null string adds nothing for type 34.
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_USE_GRPPRICE_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_USE_GRPPRICE_INVALID);
                        }
                    }
                }
                    break;
                case CPC_KEY_MOBILE_VISIT_URL_ERROR: {
                    //移动原样URL
                    foreach (string error in errorList) {
                        // No blank branch, so an empty keyword mobile URL adds no code.
                        if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_MOBILE_VISIT_URL_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_MOBILE_VISIT_URL_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.URL_INVALID_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_MOBILE_VISIT_URL_INVALID);
                        } else if (error.Equals(Constants.CpcConstants.NOT_MAIN_DOMAIN_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_MOBILE_VISIT_URL_DOMAIN_INCONSISTENT);
                        } else if (error.Equals(Constants.CpcConstants.KEY_EXACT_MATCH)) {
                            // A keyword mobile URL failure list can carry this exact-match string
                            // next to its URL failures. Each string adds its own code, so both
                            // kinds can appear together.
                            errorCodeSet.Add(ErrorCode.CPC_KEYWORD_ONLY_SUPPORT_PRECISE_MATH);
                        }
                    }
                }
                    break;
                case ACCOUNT_BUDGET_ERROR: {
                    //账户预算
                    foreach (string error in errorList) {
                        // Account budget follows the plan budget: one code for a non-integer, one
                        // for out of range.
                        if (error.Equals(Constants.CpcConstants.NOT_INTEGER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.ACCOUNT_BUDGET_NOT_INTEGER);
                        } else if (error.Equals(Constants.CpcConstants.OUT_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.ACCOUNT_BUDGET_OUT_RANGE);
                        }
                    }
                }
                    break;
                case ACCOUNT_REGION_ERROR: {
                    //账户推广地域
                    foreach (string error in errorList) {
                        // Only invalid numbers are mapped for the account region; other strings
                        // add nothing.
                        if (error.Equals(Constants.CpcConstants.INVALID_NUMBER_ERROR)) {
                            // Unlike the plan region case, INVALID_STRING_ERROR is not mapped
                            // here. Only a number failure reports an invalid account region.
                            errorCodeSet.Add(ErrorCode.ACCOUNT_REGION_INVALID);
                        }
                    }
                }
                    break;
                case ACCOUNT_EXCLUDE_IP_ERROR: {
                    //账户IP排除名单
                    foreach (string error in errorList) {
                        // An unparseable IP and an over-long exclusion list give separate codes,
                        // so both can appear together.
                        if (error.Equals(Constants.CpcConstants.IP_ADDRESS_INVALID)) {
                            errorCodeSet.Add(ErrorCode.ACCOUNT_IP_EXCLUSION_INVALID);
                        } else if (error.Equals(Constants.CpcConstants.OUT_MAX_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.ACCOUNT_IP_EXCLUSION_OUT_MAX_NUMBER);
                        }
                    }
                }
                    break;
                case REPORT_TYPE_ERROR: {
                    //报告
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.INVALID_NUMBER_ERROR)) {
                            // Report type, range and unit each turn one string into one code. Any
                            // other string, including BLANK_STRING_ERROR, adds nothing for them.
                            errorCodeSet.Add(ErrorCode.REPORT_TYPE_INVALID);
                        }
                    }
                }
                    break;
                case REPORT_STATRANGE_ERROR: {
                    //报告
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.INVALID_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.REPORT_STATRANGE_INVALID);
                        }
                    }
                }
                    break;
                case REPORT_TIME_UNIT_ERROR: {
                    //报告
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.INVALID_NUMBER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.REPORT_TIME_UNIT_INVALID);
                        }
                    }
                }
                    break;
                case REPORT_PERFORMANCEDATE_ERROR: {
                    //报告
                    foreach (string error in errorList) {
                        // The date query is the only report field mapped from string failures; the
                        // other report fields read only INVALID_NUMBER_ERROR.
                        if (error.Equals(Constants.CpcConstants.INVALID_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.REPORT_PERFORMANCE_DATA_INVALID);
                        } else if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)) {
                            // NULL_STRING_ERROR is not mapped for the query date, so only
                            // BLANK_STRING_ERROR reports a missing date.
                            errorCodeSet.Add(ErrorCode.REPORT_PERFORMANCE_DATA_BLANK);
                        }
                    }
                }
                    break;
                // A sublink name that is too long or too short gives the one length code.
                case EXTRA_IDEA_SUBCHAIN_NAME_ERROR: {
                    //副链名
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            // The blank and null failures both add the NAME_NULL code. The code's
                            // name does not tell whether the name was blank or missing.
                            errorCodeSet.Add(ErrorCode.CPC_EXTRA_IDEA_SUBCHAIN_NAME_NULL);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_EXTRA_IDEA_SUBCHAIN_SINGLE_NAME_MIN_LEN_INVALID);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_EXTRA_IDEA_SUBCHAIN_NAME_INVALID_CHARACTER);
                        }
                    }
                }
                    break;
                // The sublink URL maps the same five failures as the ad landing URL, each to a
                // sublink code, so a failure here never adds a VISIT_URL code.
                case EXTRA_IDEA_SUBCHAIN_URL_ERROR: {
                    //推广访问URL地址
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_EXTRA_IDEA_SUBCHAIN_VISIT_URL_BLANK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_EXTRA_IDEA_SUBCHAIN_VISIT_URL_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_EXTRA_IDEA_SUBCHAIN_VISIT_URL_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.URL_INVALID_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_EXTRA_IDEA_SUBCHAIN_VISIT_URL_INVALID);
                        } else if (error.Equals(Constants.CpcConstants.NOT_MAIN_DOMAIN_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_EXTRA_IDEA_SUBCHAIN_INVALID_PIC_ACCESS_URL_DOMAIN);
                        }
                    }
                }
                    break;
                // A blank picture URL gives the code for a picture that has no URL.
                case EXTRA_IDEA_PIC_URL_ERROR: {
                    //图片
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            // Unlike most URL cases, a blank picture URL adds a code for a picture
                            // without a URL rather than a code named BLANK.
                            errorCodeSet.Add(ErrorCode.CPC_EXTRA_IDEA_HAS_PIC_NO_URL);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_EXTRA_IDEA_PIC_VISIT_URL_OUT_LEN);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_EXTRA_IDEA_PIC_VISIT_URL_ILLEGAL_CHAR);
                        } else if (error.Equals(Constants.CpcConstants.URL_INVALID_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_EXTRA_IDEA_PIC_VISIT_URL_INVALID);
                        } else if (error.Equals(Constants.CpcConstants.NOT_MAIN_DOMAIN_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_EXTRA_IDEA_INVALID_PIC_ACCESS_URL_DOMAIN);
                        }
                    }
                }
                    break;
                // Blank and null names both give the one blank-name code.
                case MOBILE_APP_NAME_ERROR: {
                    //应用名称错误
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            // Length and character failures for the app name each have their own
                            // code, next to the single blank code.
                            errorCodeSet.Add(ErrorCode.CPC_MOBILE_APP_NAME_BLACK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_MOBILE_APP_NAME_LENGTH_OUT_OF_RANGE);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_MOBILE_APP_NAME_CHARACTER_ERROR);
                        }
                    }
                }
                    break;
                // The download URL case and the detail URL case have the same four branches and no
                // domain branch. They differ only in the codes they add.
                case MOBILE_APP_DOWNLOAD_URL_ERROR: {
                    //应用下载地址错误
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_MOBILE_APP_DOWNLOAD_URL_BLACK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_MOBILE_APP_DOWNLOAD_URL_LENGTH_OUT_OF_RANGE);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_MOBILE_APP_DOWNLOAD_URL_CHARACTER_ERROR);
                        } else if (error.Equals(Constants.CpcConstants.URL_INVALID_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_MOBILE_APP_DOWNLOAD_URL_INVALID);
                        }
                    }
                    // The break sits inside the braces here, unlike the cases above; the effect on
                    // control flow is the same.
                    break;
                }
                // This case matches the download URL case branch for branch. A change to one
                // probably belongs in the other as well.
                case MOBILE_APP_DETAIL_URL_ERROR: {
                    //应用详情页地址错误
                    foreach (string error in errorList) {
                        if (error.Equals(Constants.CpcConstants.BLANK_STRING_ERROR)
                            || error.Equals(Constants.CpcConstants.NULL_STRING_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_MOBILE_APP_DETAIL_URL_BLACK);
                        } else if (error.Equals(Constants.CpcConstants.OUT_LENGTH_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_MOBILE_APP_DETAIL_URL_LENGTH_OUT_OF_RANGE);
                        } else if (error.Equals(Constants.CpcConstants.INVALID_CHARACTER_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_MOBILE_APP_DETAIL_URL_CHARACTER_ERROR);
                        } else if (error.Equals(Constants.CpcConstants.URL_INVALID_ERROR)) {
                            errorCodeSet.Add(ErrorCode.CPC_MOBILE_APP_DETAIL_URL_INVALID);
                        }
                    }
                    // This break ends the last case that has branches. Any type not matched above
                    // goes to the default below.
                    break;
                }
                // A type with no case, such as ACCOUNT_ERROR, adds nothing and leaves the set as
                // it was.
                default:
                    // An unknown type returns without reading either list, so null lists cause no
                    // exception on this path only.
                    break;
            }
        }

    }
}
