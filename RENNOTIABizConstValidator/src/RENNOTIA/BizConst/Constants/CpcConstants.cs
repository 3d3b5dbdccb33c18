/*
 * Holds the shared limits, error message texts, keyword match-mode definitions and region code map
 * used when validating CPC data, and fills a group of character-set arrays once when the type is
 * initialized. The static constructor reads an embedded properties resource line by line, turns
 * backslash escapes into real characters through UniToGB, sorts the values into lists by
 * substrings of their lowercased keys, and stores those lists in the public static arrays. Because
 * an explicit static constructor exists, the runtime runs it before the first use of any static
 * member, so callers always see the loaded arrays rather than the null initializers. Every
 * list-returning helper builds a new list on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Reflection;

namespace RENNOTIA.BizConst.Constants
{
    /// <summary>
    /// CPC常量定义类
    /// </summary>
    public class CpcConstants
    {
        // 账户级别下行关键词总数量
        public static int ACCOUNT_CPC_KEY_MAX_NUM = 5000000;

        // 推广计划名称的最大长度
        public readonly static int MAX_CPCPLAN_LENGTH = 36;
        // 推广计划名称的最小长度
        public readonly static int MIN_CPCPLAN_LENGTH = 1;
        // 推广组名称的最大长度
        public readonly static int MAX_GRPNAME_LENGTH = 30;
        // 推广组名称的最小长度
        public readonly static int MIN_GRPNAME_LENGTH = 1;
        // 创意标题的最大长度
        public readonly static int MAX_TITLE_LENTGH = 50;
        // 创意标题的最小长度
        public readonly static int MIN_TITLE_LENGTH = 9;
        // 创意描述的最大长度
        public readonly static int MAX_DESC_LENTGH = 80;
        // 创意描述的最小长度
        public readonly static int MIN_DESC_LENGTH = 9;
        // 创意描述2的最大长度
        public readonly static int MAX_SECONDDESC_LENGTH = 80;
        // 创意描述2的最小长度
        public readonly static int MIN_SECONDDESC_LENGTH = 0;
        // 创意的访问URL的最大长度
        public readonly static int MAX_VISITURL_LENGTH = 1024;
        // 创意显示URL的最大长度
        public readonly static int MAX_SHOWURL_LENTGH = 43;
        // 创意显示URL的最大长度 - 移动版
        public readonly static int MAX_SHOWURL_MOBILE_LENGTH = 36;
        // URL的最小长度
        public readonly static int MIN_URL_LENGTH = 8;
        // url的最小长度
        public readonly static int MIN_KEY_VISIT_URL_LENGTH = 0;
        // 关键词的最大长度
        public readonly static int MAX_KEY_LENGTH = 40;
        // 关键词的最小长度
        public readonly static int MIN_KEY_LENGTH = 1;
        // 排除IP的个数上限
        public readonly static int MAX_EXCLUDE_IP_NUM = 20;
        // 排除IP的个数下限
        public readonly static int MIN_EXCLUDE_IP_NUM = 0;
        // 星期：与推广时段的 WeekDay 相同，星期一为1……星期日为7，无法识别为0
        public enum EmWeek { Unknown = 0, Monday = 1, Tuesday = 2, Wednesday = 3, Thursday = 4, Friday = 5, Saturday = 6, Sunday = 7 }
        // 否定关键词的个数下限
        public readonly static int MIN_NEGATIVE_NUM = 0;
        // 否定关键词样本个数的配置键 (抽样检查弹出框有关)
        public readonly static string DENY_KEY_SAMPLE = "deny_key_size_sample";
        // 否定关键词样本的个数上限
        public readonly static int MAX_NEGATIVE_NUM_SAMPLE = 200;
        // 否定关键词的个数上限(真正存储)
        public readonly static int MAX_NEGATIVE_NUM = 100;
        // 账户投放长尾词组限制
        public readonly static int MAX_KEY_NUM_IN_GROUP = 5000;
        // 价格（元）最小限制值
        public readonly static double MIN_PRICE_YUAN = 0.01;
        // 价格（元）最大限制值
        public readonly static double MAX_PRICE_YUAN = 999.99;
        // 价格（分）最小限制值
        public readonly static int MIN_PRICE_CENT = 1;
        // 价格（分）最大限制值
        public readonly static int MAX_PRICE_CENT = 99999;
        // 移动溢价比率最小限制值
        public readonly static double MIN_MOBILE_PRICE_RATE = 0;
        // 移动溢价比率最大限制值
        public readonly static double MAX_MOBILE_PRICE_RATE = 10;

        // 预算（元）最小限制值
        public static readonly int MIN_BUDGET_VALUE = 50;
        // 预算（元）最大限制值
        public static readonly int MAX_BUDGET_VALUE = 1000000;

        // 识王系统相关常量
        // 文本 字段最大长度，变量在识王描述中出现
        public readonly static int SWZT_KEY_MAXLENGTH = 200;

        // CPC关键词最大数量
        public readonly static int CPC_MAX_KEYS = 10000;

        //cpc关键词上限数量
        public readonly static int CPC_PUB_LIMIT = 100000;

        // 关键词数量限制变量
        public readonly static int CPC_KEY_LIMITBYGRP = 5000;

        // http协议
        public readonly static string HTTP_URL_PROTOCOL = "http://";

        // https协议
        public readonly static string HTTPS_URL_PROTOCOL = "https://";


        // 创意个数上限(不含后续版本)
        public readonly static int MAX_IDEA_NUM_IN_GROUP = 50;
        // 创意个数下限(不含后续版本)
        public readonly static int MIN_IDEA_NUM_IN_GROUP = 0;
        // 有价值链接图片后缀名
        public static string[] cpcExtraIdeaPicSuffixSet = {"jpg", "jpeg", "png"};
        // 多图下载子链个数上限
        public readonly static int CPC_EXTRA_IDEA_SUBCHAIN_MAX_SIZE = 5;
        // 多图下载子链个数下限
        public readonly static int CPC_EXTRA_IDEA_SUBCHAIN_MIN_SIZE = 3;
        // 有价值链接子链个数上限 - 移动版
        public readonly static int CPC_EXTRA_IDEA_MOBILE_SUBCHAIN_MAX_SIZE = 4;
        // 有价值链接子链个数下限 - 移动版
        public readonly static int CPC_EXTRA_IDEA_MOBILE_SUBCHAIN_MIN_SIZE = 1;
        // 多图下载子链和的最大字数
        public readonly static int CPC_EXTRA_IDEA_SUBCHAIN_NAME_TOTAL_MAX_LEN = 50;
        // 有价值链接移动版子链最小字数 - 移动版
        public readonly static int CPC_EXTRA_IDEA_MOBILE_SUBCHAIN_NAME_SINGLE_MIN_LEN = 8;
        // 有价值链接子链单个标题字数下限
        public readonly static int CPC_EXTRA_IDEA_SINGLE_SUBCHAIN_NAME_MIN_LEN = 0;
        // 有价值链接子链单个标题字数上限
        public readonly static int CPC_EXTRA_IDEA_SINGLE_SUBCHAIN_NAME_MAX_LEN = 16;//不含标点正文全角下限8，不含标点正文全、半角下限16
        // 有价值链接移动版子链最大字数 - 移动版
        public readonly static int CPC_EXTRA_IDEA_MOBILE_SUBCHAIN_NAME_TOTAL_MAX_LEN = 32;//不含标点正文全角上限16，不含标点正文全、半角上限32

        // 有价值链接子链和的最小字数 - 移动版
        public readonly static int CPC_EXTRA_IDEA_MOBILE_SUBCHAIN_NAME_TOTAL_MIN_LEN = 8;//不含标点正文全角下限4，不含标点正文全、半角下限8
        // 有价值链接的图片上限
        public readonly static int CPC_EXTRA_PIC_MAX_SIZE = 56320;
        // 多图下载的图片高度
        public readonly static int CPC_EXTRA_PIC_HEIGTH = 128;
        // 多图下载的图片宽度
        public readonly static int CPC_EXTRA_PIC_WIDTH = 128;

        //审核系统营销活动创意有价值链接小图片高度
        public readonly static int CPC_EXTRA_SMALL_PIC_HEIGTH = 52;
        //审核系统营销活动创意有价值链接小图片宽度
        public readonly static int CPC_EXTRA_SMALL_PIC_WIDTH = 52;

        //审核系统营销活动创意有价值链接小图片高度-移动版
        public readonly static int CPC_EXTRA_MOBILE_SMALL_PIC_HEIGTH = 114;
        //审核系统营销活动创意有价值链接小图片宽度-移动版
        public readonly static int CPC_EXTRA_MOBILE_SMALL_PIC_WIDTH = 114;

        //有价值链接使用的搜狗开发平台appid
        public readonly static string DYNAMIC_SOGOUOP_IMAGE_SERVER_INTERFACE_APPID = "YOUR_APP_ID";

        //搜狗开发平台上传图片接口重试次数
        public readonly static int DYNAMIC_SOGOUOP_IMAGE_SERVER_RETRY_TIMES = 3;

        //搜狗开发平台上传图片接口host
        public readonly static string DYNAMIC_SOGOUOP_IMAGE_SERVER_INTERFACE_HOST = "";

        //搜狗开发平台上传图片接口uri
        public readonly static string DYNAMIC_SOGOUOP_IMAGE_SERVER_INTERFACE_URI = "";

        //cpc移动APP应用名称最小长度
        public readonly static int CPC_MOBILE_APP_NAME_MIN_LEN = 2;

        //cpc移动APP应用名称最大长度
        public readonly static int CPC_MOBILE_APP_NAME_MAX_LEN = 20;

        //关键词url不加默认http://的长度
        public readonly static int HTTPHEAD_LENTGH = 7;

        //关键词url不加默认https://的长度
        public readonly static int HTTPSHEAD_LENTGH = 8;
        //一周最小日期值
        public readonly static int MIN_WEEK_VALUE = 1;
        //一周最大日期值
        public readonly static int MAX_WEEK_VALUE = 7;
        //一天最小时间值
        public readonly static int MIN_START_TIME_VALUE = 0;
        //一天最大时间值
        public readonly static int MAX_START_TIME_VALUE = 23;
        //一天最小结束时间值
        public readonly static int MIN_END_TIME_VALUE = 1;
        //一天最大结束时间值
        public readonly static int MAX_END_TIME_VALUE = 24;

        // CPC特殊字符集
        //计划名称中非法的特殊字符
        public static string[] invalidPlanChartSet = null;
        // 推广计划特殊字符
        public static string[] planSpecCharSet = null;
        // 推广组名称中非法的特殊字符
        public static string[] invalidGrpCharSet = null;
        // 推广组特殊字符
        public static string[] groupSpecCharSet = null;
        // 标题和描述的非法无效字符
        public static string[] invalidTitleOrDescCharset = null;
        // 关键词非法无效字符
        public static string[] invalidKeyCharset = null;
        // 有价值链接子链名称的非法无效字符
        public static string[] invalidExtraIdeaSubChainNameCharset = null;
        // 推广目标网址非法无效字符
        public static string[] invalidIdeaVisitUrlCharset = null;
        // url非法无效字符
        public static string[] invalidUrlCharset = null;
        // 关键词特殊字符
        public static string[] keySpecCharset = null;
        // 创意标题和描述特殊字符
        public static string[] titleOrDescCharset = null;
        // 有价值链接子链名称特殊字符
        public static string[] exIdeaSubChainNameCharset = null;
        // 有价值链接子链url特殊字符
        public static string[] exIdeaSubChainUrlCharset = null;
        // url特殊字符
        public static string[] URL_SPEC_CHAR = null;

        // 半角字符集
        public static string[] halfCharSet = null; //@comment: use utf-8

        // 全角字符
        public static string[] fullCharSet2 = null;//@comment: use utf-8

        // 错误信息定义
        // 空字符串
        public readonly static string NULL_STRING_ERROR = "字符串为NULL";
        // 空白字符串
        public readonly static string BLANK_STRING_ERROR = "为空字符串";
        // 空白值
        public readonly static string BLANK_STRING_VALUE = "";
        // 字符串和数据长度超过范围限制
        public readonly static string OUT_LENGTH_ERROR = "长度不在限定范围之内";
        // 不是一个合法的URL
        public readonly static string URL_INVALID_ERROR = "不是一个合法的URL";
        // 不合法的域名
        public readonly static string NOT_MAIN_DOMAIN_ERROR = "不是五个主域名之一";
        // 无效字符Error
        public readonly static string INVALID_CHARACTER_ERROR = "存在无效字符";
        // 括号双引号存在嵌套Error
        public readonly static string EXIST_NESTING_BRACE_ERROR = "存在嵌套的{}";
        // 括号存在无效Error
        public readonly static string EXIST_INVALID_BRACE_ERROR = "存在非法的{或}";
        // 省市通配符Error
        public readonly static string EXIST_INVALID_REGION_WILDCARD_ERROR = "存在非法的地域通配符";
        // 数字超过范围限制
        public readonly static string OUT_NUMBER_ERROR = "数字不在限定范围之内";
        // 非数字Error
        public readonly static string NOT_NUMBER_ERROR = "不是数字";
        // 非整数Error
        public readonly static string NOT_INTEGER_ERROR = "不是整数";
        // 返回错误
        public readonly static string CPC_KEY_FORMMAT_ERROR = "关键词格式错误";
        // 不是允许的值Error
        public readonly static string INVALID_STRING_ERROR = "不是允许的值";
        // 数字不是允许的值Error
        public readonly static string INVALID_NUMBER_ERROR = "不允许的数字值";
        // 超过最大数目
        public readonly static string OUT_MAX_NUMBER_ERROR = "超过最大数目";
        // 未达到最小数目
        public readonly static string OUT_MIN_NUMBER_ERROR = "未达到最小数目";
        // 重复
        public readonly static string DUPLICATE_WITH_EXSIT = "与已经存在的重复";
        // 重复
        public readonly static string DUPLICATE_WITH_ADD = "与新增的重复";
        // 返回结果错误
        public readonly static string ERROR_STRING = "ERROR";
        // !IP地址无效
        public readonly static string IP_ADDRESS_INVALID = "IP地址无效";
        // 错误的默认整型值，不能使consts中数值了，因为有可能是正常的值！
        public readonly static int NUMBER_ERROR_VALUE = int.MinValue;
        // 中文字符出现错误
        public readonly static string EXIST_CHINESE_CHARACTER_ERROR = "存在中文字符";
        //关键词的匹配模式相关定义
        public readonly static string KEY_EXACT_MATCH = "精确";//精确
        /// <summary>
        /// Each match mode has a display name, a numeric value and a left/right symbol pair; exact
        /// uses 0 with brackets, wide uses 1 with empty symbols, and phrase uses 2 with double
        /// quotes.
        /// </summary>
        public readonly static int KEY_EXACT_MATH_VALUE = 0;
        public readonly static string KEY_EXACT_SYMBLE_LEFT = "[";
        public readonly static string KEY_EXACT_SYMBLE_RIGHT = "]";
        public readonly static string KEY_WIDE_MATCH = "广泛";//广泛
        public readonly static int KEY_WIDE_MATH_VALUE = 1;
        public readonly static string KEY_WIDE_SYMBLE_LEFT = "";
        public readonly static string KEY_WIDE_SYMBLE_RIGHT = "";
        public readonly static string KEY_WORD_MATCH = "词组";//词组
        public readonly static int KEY_WORD_MATH_VALUE = 2;
        public readonly static string KEY_WORD_SYMBLE_LEFT = "\"";
        public readonly static string KEY_WORD_SYMBLE_RIGHT = "\"";

        //是否是指定出价的关键词
        public readonly static string KEY_IS_GPRPRICE = "是";
        /// <summary>
        /// The two strings here are the same "是"/"否" values that getUseCpcGrpPrice returns, so its
        /// list can be compared against these constants directly.
        /// </summary>
        public readonly static string KEY_IS_NOT_GPRPRICE = "否";


        // 地域编码/区域分类
        public static readonly Dictionary<int, string> REGION_MAP_CODE2DESC = new Dictionary<int, string>()
        {
            {1,     "所有地区"},
            {1000,  "北京"   },
            {2000,  "上海"   },
            {3000,  "天津"   },
            {4000,  "广东"   },
            {5000,  "福建"   },
            {8000,  "海南"   },
            {9000,  "安徽"   },
            {10000, "贵州"   },
            {11000, "甘肃"   },
            {12000, "广西"   },
            {13000, "河北"   },
            {14000, "河南"   },
            {15000, "黑龙江" },
            {16000, "湖北"   },
            {17000, "湖南"   },
            {18000, "吉林"   },
            {19000, "江苏"   },
            {20000, "江西"   },
            {21000, "辽宁"   },
            {22000, "内蒙古" },
            {23000, "宁夏"   },
            {24000, "青海"   },
            {25000, "山东"   },
            {26000, "山西"   },
            {27000, "陕西"   },
            {28000, "四川"   },
            {29000, "西藏"   },
            {30000, "新疆"   },
            {31000, "云南"   },
            {32000, "浙江"   },
            {33000, "重庆"   },
            {34000, "港澳台及其他地区"},
            {35000, "无地区" }
        };

        /// <summary>
        /// 从嵌入资源中加载CPC特殊字符集
        /// </summary>
        static CpcConstants()
        {
            // Only IOException is caught here; any other exception escaping the list-building code
            // would leave the type uninitialized and surface as a TypeInitializationException on
            // the first access to any member of the class.
            try
            {
                // Maps each raw property key to its value; it is filled once from the resource and
                // then only read by the grouping loop below.
                Dictionary<string, string> specCharMap = new Dictionary<string, string>();
                // This inner catch takes every exception from opening or reading the resource, so
                // a missing or unreadable resource leaves specCharMap with whatever was read so
                // far (possibly nothing), and each character set below becomes an empty array
                // rather than null.
                try
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    string assemblyName = assembly.GetName().Name;
                    // The resource name is the assembly's simple name plus
                    // ".sunrise_spec_char_utf8.properties"; if no such resource exists,
                    // GetManifestResourceStream returns null, the StreamReader constructor throws,
                    // and the inner catch absorbs it.
                    StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(assemblyName + ".sunrise_spec_char_utf8.properties"));
                    string line = string.Empty;
                    // ReadLine returns null at end of stream, which ends the do-while; the
                    // null/empty check inside skips that final null and any blank lines.
                    do
                    {
                        line = reader.ReadLine();
                        if (!string.IsNullOrEmpty(line))
                        {
                            line = UniToGB(line.Replace("\\\\", "\\").Replace("\\t", "\\u0009").Replace("\\r", "\\u000d").Replace("\\n", "\\u000a"));
                            // The key is the text before the first '='; a line with no '=' gives
                            // the whole line as key and an empty value.
                            string key = line.Split('=')[0];
                            // The remaining pieces are rejoined with '=' so values that themselves
                            // contain '=' survive; for "k=a=b" the key is "k" and the value "a=b".
                            string value = string.Join("=", line.Split('=').Skip(1).ToArray());
                            // When a key appears more than once, the first occurrence wins and
                            // later ones are dropped.
                            if (!specCharMap.ContainsKey(key))
                            {
                                specCharMap.Add(key, value);
                            }
                        }
                    } while (line != null);
                }
                catch (Exception)
                {
                }

                // One list per category; they are gathered here and converted to arrays only after
                // every property has been classified.
                List<string> ideaInvalidList = new List<string>();
                List<string> ideaConvertList = new List<string>();
                List<string> urlInvalidList = new List<string>();
                List<string> visitUrlInvalidList = new List<string>();
                List<string> urlSpecList = new List<string>();
                List<string> keyInvalidList = new List<string>();
                List<string> keySpecList = new List<string>();
                List<string> planInvalidList = new List<string>();
                List<string> planSpecList = new List<string>();
                List<string> groupInvalidList = new List<string>();
                List<string> groupSpecList = new List<string>();
                List<string> extraIdeaInvalidList = new List<string>();
                List<string> extraIdeaConvertList = new List<string>();
                List<string> extraIdeaUrlConvertList = new List<string>();

                // The tests below are independent ifs, not else-ifs, so one key can feed several
                // lists; for example a key containing "extra_idea_invalid_char" also contains
                // "idea_invalid_char", and one containing "idea_visit_url_invalid_char" also
                // contains "url_invalid_char", so each value lands in both lists.
                foreach (KeyValuePair<string, string> pair in specCharMap)
                {
                    // Lowercasing makes the substring tests below case-insensitive with respect to
                    // the keys in the resource.
                    string key = pair.Key.ToLower();
                    if (key.Contains("idea_invalid_char"))
                    {
                        ideaInvalidList.Add(pair.Value);
                    }
                    if (key.Contains("idea_need_convert_char"))
                    {
                        ideaConvertList.Add(pair.Value);
                    }
                    if (key.Contains("url_invalid_char"))
                    {
                        urlInvalidList.Add(pair.Value);
                        // Both the raw value and its HttpUtility.UrlEncode form are stored, so a
                        // check against this set catches the character whether it appears
                        // literally or percent-encoded in a URL; a space, for instance, is stored
                        // as " " and as "+".
                        urlInvalidList.Add(HttpUtility.UrlEncode(pair.Value));
                    }
                    if (key.Contains("idea_visit_url_invalid_char"))
                    {
                        visitUrlInvalidList.Add(pair.Value);
                        // As with the general URL set, the visit-URL set keeps each character in
                        // raw and URL-encoded form.
                        visitUrlInvalidList.Add(HttpUtility.UrlEncode(pair.Value));
                    }
                    if (key.Contains("url_spec_char"))
                    {
                        urlSpecList.Add(pair.Value);
                    }
                    if (key.Contains("key_invalid_char"))
                    {
                        keyInvalidList.Add(pair.Value);
                    }
                    if (key.Contains("key_spec_char"))
                    {
                        keySpecList.Add(pair.Value);
                    }
                    if (key.Contains("plan_invalid_char"))
                    {
                        planInvalidList.Add(pair.Value);
                    }
                    if (key.Contains("plan_spec_char"))
                    {
                        planSpecList.Add(pair.Value);
                    }
                    if (key.Contains("group_invalid_char"))
                    {
                        groupInvalidList.Add(pair.Value);
                    }
                    if (key.Contains("group_spec_char"))
                    {
                        groupSpecList.Add(pair.Value);
                    }
                    if (key.Contains("extra_idea_invalid_char"))
                    {
                        extraIdeaInvalidList.Add(pair.Value);
                    }
                    if (key.Contains("extra_idea_need_convert_char"))
                    {
                        extraIdeaConvertList.Add(pair.Value);
                    }
                    if (key.Contains("extra_idea_url_need_convert_char"))
                    {
                        extraIdeaUrlConvertList.Add(pair.Value);
                    }
                }

                // Each array is a snapshot of its list; the arrays, not the lists, are what the
                // rest of the program reads through the public static fields.
                invalidPlanChartSet = planInvalidList.ToArray();
                invalidGrpCharSet = groupInvalidList.ToArray();
                invalidTitleOrDescCharset = ideaInvalidList.ToArray();
                // The idea conversion characters are published under halfCharSet.
                halfCharSet = ideaConvertList.ToArray();
                invalidUrlCharset = urlInvalidList.ToArray();
                invalidIdeaVisitUrlCharset = visitUrlInvalidList.ToArray();
                URL_SPEC_CHAR = urlSpecList.ToArray();
                invalidKeyCharset = keyInvalidList.ToArray();
                keySpecCharset = keySpecList.ToArray();
                // titleOrDescCharset is assigned the same array instance as keySpecCharset, not a
                // copy, so a change to an element through one field is visible through the other.
                titleOrDescCharset = keySpecCharset;
                planSpecCharSet = planSpecList.ToArray();
                groupSpecCharSet = groupSpecList.ToArray();
                invalidExtraIdeaSubChainNameCharset = extraIdeaInvalidList.ToArray();
                exIdeaSubChainNameCharset = extraIdeaConvertList.ToArray();
                exIdeaSubChainUrlCharset = extraIdeaUrlConvertList.ToArray();
            }
            catch (IOException)
            {
            }
            // ACCOUNT_CPC_KEY_MAX_NUM is a plain static field, not readonly, so it is reassigned
            // here at the end of initialization and other code can still change it afterwards.
            ACCOUNT_CPC_KEY_MAX_NUM = 5000000;
        }

        /// <summary>
        /// Builds a new list of region codes on every access, so callers may modify it without
        /// affecting REGION_MAP_CODE2DESC.
        /// </summary>
        public static List<int> REGION_CODE_LIST
        {
            get
            {
                return REGION_MAP_CODE2DESC.Keys.ToList<int>();
            }
        }

        /// <summary>
        /// Dictionary keys and values enumerate in matching order, so index i of REGION_NAME_LIST
        /// is the name of the code at index i of REGION_CODE_LIST, as long as the map is not
        /// changed between the two reads.
        /// </summary>
        public static List<string> REGION_NAME_LIST
        {
            get
            {
                return REGION_MAP_CODE2DESC.Values.ToList<string>();
            }
        }

        /// <summary>
        /// Returns a new list each call holding the three accepted display values.
        /// </summary>
        public static List<string> getIsUnionShowList()
        {
            List<string> retList = new List<string>();
            retList.Add("是");
            retList.Add("否");
            retList.Add("手动");
            return retList;
        }

        /// <summary>
        /// The order is exact, wide, phrase, so each name's index equals its numeric match value:
        /// index 0 is exact (0), 1 is wide (1), 2 is phrase (2).
        /// </summary>
        public static List<string> getMatchMethodList()
        {
            List<string> retList = new List<string>();
            retList.Add(KEY_EXACT_MATCH);
            retList.Add(KEY_WIDE_MATCH);
            retList.Add(KEY_WORD_MATCH);
            return retList;
        }

        /// <summary>
        /// Holds only exact (0) and wide (1), without phrase (2), unlike getMatchMethodNumberList.
        /// </summary>
        public static List<int> getMatchMethodNumberListForOld()
        {
            List<int> retList = new List<int>();
            retList.Add(KEY_EXACT_MATH_VALUE); //精确
            retList.Add(KEY_WIDE_MATH_VALUE); //广泛
            return retList;
        }

        /// <summary>
        /// Holds all three match values in descending order 2, 1, 0, so a position in this list
        /// does not equal the value stored there.
        /// </summary>
        public static List<int> getMatchMethodNumberList()
        {
            List<int> retList = new List<int>();
            retList.Add(KEY_WORD_MATH_VALUE); //词组
            retList.Add(KEY_WIDE_MATH_VALUE); //广泛
            retList.Add(KEY_EXACT_MATH_VALUE); //精确
            return retList;
        }

        /// <summary>
        /// Returns the same two strings as KEY_IS_GPRPRICE and KEY_IS_NOT_GPRPRICE, built as a new
        /// list on each call.
        /// </summary>
        public static List<string> getUseCpcGrpPrice()
        {
            List<string> retList = new List<string>();
            retList.Add("是");
            retList.Add("否");
            return retList;
        }
        /// <summary>
        /// Returns the integers 1 through 6 in ascending order as a new list on each call.
        /// </summary>
        public static List<int> getReportTypeList()
        {
            List<int> retList = new List<int>();
            retList.Add(1);
            retList.Add(2);
            retList.Add(3);
            retList.Add(4);
            retList.Add(5);
            retList.Add(6);
            return retList;

        }
        /// <summary>
        /// Returns the five metric names in a fixed order; callers get a new list they can change
        /// freely.
        /// </summary>
        public static List<string> getReportPerformanceDataList()
        {
            List<string> retList = new List<string>();
            retList.Add("cost");
            retList.Add("cpc");
            retList.Add("click");
            retList.Add("impression");
            retList.Add("ctr");
            return retList;
        }

        /// <summary>
        /// Returns the integers 1 through 3 in ascending order as a new list on each call.
        /// </summary>
        public static List<int> getReportTimeUnit()
        {
            List<int> retList = new List<int>();
            retList.Add(1);
            retList.Add(2);
            retList.Add(3);
            return retList;
        }

        /// <summary>
        /// Returns the integers 1 through 5 in ascending order as a new list on each call.
        /// </summary>
        public static List<int> getReportStatRangeList()
        {
            List<int> retList = new List<int>();
            retList.Add(1);
            retList.Add(2);
            retList.Add(3);
            retList.Add(4);
            retList.Add(5);
            return retList;
        }

        /// <summary>
        /// UNCODE转GB2312
        /// </summary>
        /// <param name="str">要转换的字符串</param>
        /// <returns>转换结果</returns>
        private static string UniToGB(string str)
        {
            // outStr is only set inside the match loop; when nothing matches, the method returns
            // the input unchanged instead.
            string outStr = "";
            int count = 0;
            // Each match is a literal backslash, 'u' and four hex digits; group 1 holds the first
            // two digits (high byte) and group 2 the last two (low byte).
            MatchCollection matches = Regex.Matches(str, @"\\u([A-Fa-f0-9]{2})([A-Fa-f0-9]{2})", RegexOptions.IgnoreCase);
            // The two-byte buffer is reused for every match; GetString copies the bytes into a new
            // string, so overwriting the buffer on the next match does not affect earlier results.
            Byte[] bytes = new Byte[2];
            if (matches.Count != 0)
            {
                foreach (Match match in matches)
                {
                    //16进制转化为Byte数组
                    bytes[0] = (byte)int.Parse(match.Groups[2].Value, System.Globalization.NumberStyles.HexNumber);
                    bytes[1] = (byte)int.Parse(match.Groups[1].Value, System.Globalization.NumberStyles.HexNumber);
                    string strChar = Encoding.Unicode.GetString(bytes);//Byte数组到字符串转化
                    // The counter only tells the first replacement, which starts from the original
                    // str, from the later ones, which build on outStr.
                    count++;
                    // Replace swaps every occurrence of the escape text, so when the same escape
                    // appears twice the second match finds nothing left to replace and leaves
                    // outStr unchanged.
                    if (count == 1)
                        outStr = str.Replace(match.Groups[0].Value, strChar);
                    else
                        outStr = outStr.Replace(match.Groups[0].Value, strChar);
                }
                return outStr;
            }
            else
            {
                return str;
            }
        }

    }
}
