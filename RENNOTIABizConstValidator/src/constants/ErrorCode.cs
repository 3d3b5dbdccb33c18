/*
 * Holds the numeric error codes as static readonly ints and maps the registered ones to message
 * texts that callers fetch by code. When the type is first touched, the runtime runs the field
 * initializers in declaration order, which creates the code values and the empty msgMap, and then
 * the static constructor fills msgMap one code at a time through addToMsgMap. From then on the map
 * is only read, by getMsg, which returns the stored text or an empty string. Texts with {0} are
 * templates that the caller formats, and the others are shown as stored. Adding a code takes two
 * steps: declare the field, then add one addToMsgMap call with a number that is not yet
 * registered.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.BizConst.Validator.constants;

namespace RENNOTIA.BizConst.Validator.constants
{
    /// <summary>
    /// Catalogue of numeric error codes and their user-facing messages. Codes are grouped by
    /// numeric range per area: 1..56 are request and authentication errors, 1000001 and up cover
    /// accounts, 1005xxx plans, 1010xxx groups, 1015xxx ideas, 1020xxx keywords, 1025xxx reports,
    /// 2xxxxxx tools and 7xxxxxx report variants. The values are static readonly, not const, so
    /// they are read at run time and cannot be used as switch case labels.
    /// </summary>
    public class ErrorCode
    {
        /// <summary>
        /// A null marker for "no content" in string form. getMsg never returns it, because getMsg
        /// returns an empty string for unknown codes.
        /// </summary>
        public static readonly string NO_CODECONTENT = null;
        /// <summary>
        /// A plain string sentinel value. It is not an error code and is never registered in
        /// msgMap.
        /// </summary>
        public static readonly string TEMP_INVALID_VALUE = "temp invalid value";

        /** 成功 */
        public static readonly int SUCCESS = 0;

        /** id对应所有者不一致 */
        public static readonly int USERID_NOT_EXIST = 1;

        /** 操作权限不够，操作的账户不匹配 */
        public static readonly int USER_OP_NOAUTH = 2;

        /** 系统错误 */
        public static readonly int SYSTEM_ERROR = 3;

        /** 参数为空 */
        public static readonly int PARAM_ISNULL = 4;

        /** 缺少用户名 */
        public static readonly int LACK_USERNAME = 5;

        /** 非法用户名 */
        public static readonly int USERNAME_INVALID = 6;

        /** 认证密码为空 */
        public static readonly int LACK_PASSWORD = 7;

        /** 认证密码非法 */
        public static readonly int PASSWORD_INVALID = 8;

        /** token为空 */
        public static readonly int LACK_TOKEN = 9;

        /** token非法 */
        public static readonly int TOKEN_INVALID = 10;

        /** token被删除 */
        public static readonly int TOKEN_DELETED = 11;

        /** 非法target */
        public static readonly int USER_INVALID = 12;

        /** 用户没有申请使用搜索API */
        public static readonly int USER_NOT_APPLY_SEARCH_API = 13;

        /** 用户没有申请使用通用API (暂不支持)*/
        public static readonly int USER_NOT_APPLY_UNION_API = 14;

        /** 用户没有授权搜索API */
        public static readonly int USER_NOT_AUTHORIZED_LOGIN_SEARCH_API = 15;

        /** 用户没有授权通用API (暂不支持)*/
        public static readonly int USER_NOT_AUTHORIZED_LOGIN_UNION_API = 16;

        /** 用户没有权限操作指定的target */
        public static readonly int NOT_AUTHORIZED_OP_USER = 17;

        /** 用户配额不足 */
        public static readonly int QUOTA_NOT_ENOUGH = 18;

        /** 机器内部错误 */
        public static readonly int SERVICE_ERROR = 19;

        /** request header有问题*/
        public static readonly int REQUEST_HEADER_INVALID = 20;

        /** soap有问题 */
        public static readonly int SOAP_INVALID = 21;

        /** agent password为空 */
        public static readonly int LACK_AGENT_PASSWORD = 22;

        /** 非法agent username*/
        public static readonly int AGENT_USERNAME_INVALID = 23;

        /** 非法agent password */
        public static readonly int AGENT_PASSWORD_INVALID = 24;

        /** 不是api用户*/
        public static readonly int NOT_API_USER = 25;

        /** 该IP已被封禁 */
        public static readonly int BAN_IP = 26;

        /** key已失效 */
        public static readonly int KEY_OUT_OF_DATE = 27;

        /** 客户端已过期，请升级 */
        public static readonly int INVALID_ADMIN_VERSION = 28;

        /** 超过批量操作限制 */
        public static readonly int BATCH_OUT_NUMBER = 29;

        /** 账户状态非法 */
        public static readonly int INVALID_ACCOUNT_STATUS = 30;

        /** 请求对象为NULL */
        public static readonly int REQUEST_OBJECT_NULL = 50;

        /** 请求对象包含NULL */
        public static readonly int REQUEST_OBJECT_CONTAINS_NULL = 51;

        /** 一键导出文件格式错误 */
        public static readonly int ACCOUNT_DOWNLOAD_FORMAT_INVALID = 52;

        /** 整账户下载accountFileId无效 */
        public static readonly int ACCOUNT_DOWNLOAD_FILEPATHMD5_INVALID = 53;

        /** 整账户下载过程出现异常 */
        public static readonly int ACCOUNT_DOWNLOAD_EXCEPITON = 54;

        /** 整账户下载文件未生成 */
        public static readonly int ACCOUNT_DOWNLOAD_FILE_NOT_GENERATED = 55;

        /** 该账户有正在处理的下载请求 */
        public static readonly int ACCOUNT_DOWNLOAD_EXIST = 56;

        /** 账户起始错误码值 */
        public static readonly int ACCOUNT_START = 1000001;

        /** 账户预算值不是数字 */
        public static readonly int ACCOUNT_BUDGET_NOT_INTEGER = 1000002;

        /** 账户预算超出范围 */
        public static readonly int ACCOUNT_BUDGET_OUT_RANGE = 1000003;

        /** 调整账户预算次数超过当天上限（5次） */
        public static readonly int ACCOUNT_BUDGET_OUT_MAX_TIMES = 1000004;

        /** 账户投放地域无效 */
        public static readonly int ACCOUNT_REGION_INVALID = 1000005;

        /** IP排除数超过最大限制 */
        public static readonly int ACCOUNT_IP_EXCLUSION_OUT_MAX_NUMBER = 1000006;

        /** IP排除输入值有误 */
        public static readonly int ACCOUNT_IP_EXCLUSION_INVALID = 1000007;

        /** 相关接口传入的开始时间为空 */
        public static readonly int USER_STRATTIME_NULL = 1000008;

        /** 查询的执行日志开始时间不能大于结束时间 */
        public static readonly int USER_OPTLOG_STARTGTEND = 1000009;

        /** 相关接口传入的开始时间太早 */
        public static readonly int USER_OPTLOG_TOOEARLY = 1000010;

        /** 账户预算设置过少 */
        public static readonly int ACCOUNT_BUDGET_TOO_LITTLE = 1000037;

        /** 账户id不存在 */
        public static readonly int ACCOUNTID_NOT_EXIST = 1000038;

        /** CPC计划ID不存在 */
        public static readonly int CPCPLANID_NOT_EXIST = 1000011;

        /** CPC组ID不存在 */
        public static readonly int CPCGRPID_NOT_EXIST = 1000012;

        /** CPC ID不存在 */
        public static readonly int CPCID_NOT_EXIST = 1000013;

        /** CPC创意ID不存在 */
        public static readonly int CPCIDEAID_NOT_EXIST = 1000014;

        /** CPC计划已经被删除 */
        public static readonly int CPCPLAN_NOT_EXIST = 1000015;

        /** CPC组已经被删除 */
        public static readonly int CPCGRP_NOT_EXIST = 1000016;

        /** CPC Keyword已经被删除 */
        public static readonly int CPC_NOT_EXIST = 1000017;

        /** CPC创意已经被删除 */
        public static readonly int CPCIDEA_NOT_EXIST = 1000018;

        /** 无权限操作的CPC计划 */
        public static readonly int NOT_AUTHORIZED_OP_CPCPLAN = 1000019;

        /** 无权限操作的组 */
        public static readonly int NOT_AUTHORIZED_OP_CPCGRP = 1000020;

        /** 无权限操作的CPC Keyword */
        public static readonly int NOT_AUTHORIZED_OP_CPC = 1000021;

        /** 无权限操作的创意*/
        public static readonly int NOT_AUTHORIZED_OP_CPCIDEA = 1000022;

        /** CPC组与CPC计划不匹配 */
        public static readonly int CPCPLANID_NOT_MATCH_CPCGRPID = 1000023;

        /** 创意为空 */
        public static readonly int CPCIDEA_IS_NULL = 1000024;

        /** 账户里的关键词已超过上限，最多能添加500万个。 */
        public static readonly int ACCOUNT_CPC_COUNT_OUT_MAX_NUM = 1000025;

        /** 账户等级 */
        public static readonly int ACCOUNT_LEVELTYPE_ERROR = 1003001;

        /** cpcplan起始值 */
        public static readonly int CPCPLAN_START = 1005001;

        /** 计划名称为空 */
        public static readonly int CPCPLAN_NAME_BLANK = 1005002;

        /** 计划名称超长 */
        public static readonly int CPCPLAN_NAME_OUT_LEN = 1005003;

        /** 计划预算非数字 */
        public static readonly int CPCPLAN_BUDGET_NOT_INTEGER = 1005004;

        /** 计划预算超出范围 */
        public static readonly int CPCPLAN_BUDGET_OUT_RANGE = 1005005;

        /** 计划投放地域非法 */
        public static readonly int CPCPLAN_REGION_INVALID = 1005006;

        /** 计划是否关联，非法值 */
        public static readonly int CPCPLAN_ISUNION_SHOW_INVALID = 1005007;

        /** 账户下计划数超过最大值 */
        public static readonly int CPCPLAN_OUT_MAX_NUMBER = 1005008;

        /** 计划名称与数据库中已有记录重复 */
        public static readonly int CPCPLAN_DUPLICATE_WITH_EXSIT = 1005009;

        /** 计划名称与添加时的名称重复 */
        public static readonly int CPCPLAN_DUPLICATE_WITH_ADD = 1005010;

        /** 计划投放时间选择错误 */
        public static readonly int CPCPLAN_POSTTIME_INVALID = 1005011;

        /** 超过当天预算调整次数上限 */
        public static readonly int CPCPLAN_BUDGET_OUT_MAX_TIMES = 1005012;

        /** 设置预算过低 */
        public static readonly int CPCPLAN_BUDGET_TOO_LITTLE = 1005013;

        /** 否定关键词为空 */
        public static readonly int CPCPLAN_NEGATIVE_KEY_BLANK = 1005014;

        /** 否定关键词含有非法字符 */
        public static readonly int CPCPLAN_NEGATIVE_KEY_ILLEGAL_CHAR = 1005015;

        /** 否定关键词超长 */
        public static readonly int CPCPLAN_NEGATIVE_KEY_OUT_LEN = 1005016;

        /** 否定关键词格式错误 */
        public static readonly int CPCPLAN_NEGATIVE_KEY_FORMMAT_ERROR = 1005017;

        /** 否定关键词与当前计划下记录重复 */
        public static readonly int CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_EXSIT = 1005018;

        /** 否定关键词直接字面重复 */
        public static readonly int CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_ADD = 1005019;

        /** 否定关键词数目超过最大值 */
        public static readonly int CPCPLAN_NEGATIVE_KEY_OUT_MAX_NUMBER = 1005020;

        /** 精确否定关键词为空 */
        public static readonly int CPCPLAN_EXACT_NEGATIVE_KEY_BLANK = 1005021;

        /** 精确否定关键词含有非法字符 */
        public static readonly int CPCPLAN_EXACT_NEGATIVE_KEY_ILLEGAL_CHAR = 1005022;

        /** 精确否定关键词超长 */
        public static readonly int CPCPLAN_EXACT_NEGATIVE_KEY_OUT_LEN = 1005023;

        /** 精确否定关键词格式错误 */
        public static readonly int CPCPLAN_EXACT_NEGATIVE_KEY_FORMMAT_ERROR = 1005024;

        /** 精确否定关键词与当前计划下记录重复 */
        public static readonly int CPCPLAN_EXACT_NEGATIVE_KEY_DUPLICATE_WITH_EXSIT = 1005025;

        /** 精确否定关键词直接字面重复 */
        public static readonly int CPCPLAN_EXACT_NEGATIVE_KEY_DUPLICATE_WITH_ADD = 1005026;

        /** 精确否定关键词数目超过最大值 */
        public static readonly int CPCPLAN_EXACT_NEGATIVE_KEY_OUT_MAX_NUMBER = 1005027;

        /** 精确否定关键词与否定关键词重复 */
        public static readonly int CPCPLAN_EXACT_NEG_KEY_DUPLICATE_WITH_NEG_KEY = 1005028;

        /** 精确否定关键词与否定关键词加起来数目超过最大值 */
        public static readonly int CPCPLAN_NEG_KEY_AND_EXACT_NEG_KEY_OUT_MAX_NUMBER = 1005029;

        /** 否定关键词为空 */
        public static readonly int DENY_KEY_IS_BLANK = 1005048;

        /** 计划推广时段不合法 */
        public static readonly int CPCPLAN_SCHEDULE_INVALID = 1005030;

        /** 计划保存失败 */
        public static readonly int CPCPLAN_SAVE_FALIED = 1005031;

        /** 计划下有待审核的关键词,计划无法删除 */
        public static readonly int CPCPLAN_HAS_UNCHECKCPC = 1005032;

        /** 计划下有待审核的创意，计划无法删除 */
        public static readonly int CPCPLAN_HAS_UNCHECKCPCIDEA = 1005033;

        /** 计划下有影子创意，计划无法删除 */
        public static readonly int CPCPLAN_HAS_UNCHECKCPCIDEAMODI = 1005034;

        /** 计划下有待审核的CPC访问URL，计划无法删除 */
        public static readonly int CPCPLAN_HAS_UNCHECKCPCKEYURL = 1005035;

        /** 创建计划发生未知错误 */
        public static readonly int CPCPLAN_CREATE_PLAN_UNKNOEN_ERROR = 1005036;

        /** 否定关键词与当前计划下记录重复 */
        public static readonly int CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_EXSITCPC = 1005037;

        /** 计划投放地域无效 */
        public static readonly int CPCPLAN_INVALID_AD_REGION = 1005038;

        /** 创建计划时候账户推广地域未设置 */
        public static readonly int CPCPLAN_CREATE_PLAN_ACCOUNT_REGION_NOT_SET = 1005039;

        /** 计划名存在非法字符 */
        public static readonly int CPCPLAN_ILLEGAL_CHAR = 1005040;

        /** 您输入的否定关键词或精确否定关键词重复 */
        public static readonly int CPCPLAN_DENYKEY_DUPLICATE_ONLYINPUT = 1005041;

        /** 否定关键词与系统中已存在的精确否定关键词重复 */
        public static readonly int CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_EXSIT_EXACT = 1005042;

        /** 精确否定关键词与系统中已经存在的否定关键词重复 */
        public static readonly int CPCPLAN_EXACT_NEGATIVE_KEY_DUPLICATE_WITH_EXSIT_NEGATIVE = 1005043;

        /** 计划的移动价格比例超出范围 */
        public static readonly int CPCPLAN_MOBILE_PRICE_RATE_OUT_RANGE = 1005044;

        /** 计划的投放设备类型无效 */
        public static readonly int CPCPLAN_DEVICE_TYPE_ILLEGAL = 1005045;

        /** 计划内存在待审核的附加创意或其影子创意 */
        public static readonly int CPCPLAN_HAS_UNCHECKCPCEXTRAIDEA = 1005046;

        /** 否定/精确否定关键词包含非法字符，请修改 */
        public static readonly int NEGATIVE_KEY_ILLEGAL_CHAR = 1005047;

        /** 以下推广计划已存在该否定关键词，不能设置为精确否定关键词，请修改：{0} */
        public static readonly int CPCPLAN_EXACT_NEGATIVE_KEY_DUPLICATE_WITH_DENY_KEY_EXSIT = 1005051;

        /** 以下推广计划已存在该精确否定关键词，不能设置为否定关键词，请修改：{0} */
        public static readonly int CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_EXACT_DENY_KEY_EXSIT = 1005049;

        /** 系统已为您过滤重复填写或计划中已存在的：{0} */
        public static readonly int CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_EXSIT_FILTER = 1005050;

        /** 以下推广计划添加的否定/精确否定关键词已超过200个的上限\n{0} */
        public static readonly int CPCPLAN_NEGATIVE_KEY_OUT_MAX_NUMBER_SAMPLE = 1005052;

        // ed info: 修改推广计划时，用户未设置任何否定关键词，而系统中的否定词全部是从过滤池中溶解到词表
        /** 系统已为您过滤计划中已存在的否词！ */
        public static readonly int CPCPLAN_UPDATE_NEGATIVE_KEY_WITH_EXSIT_FILTER = 1005053;

        /** 计划预算为空 */
        public static readonly int CPCPLAN_BUDGET_IS_NULL = 1008002;

        /** CPCGRP 错误码起始值 */
        public static readonly int CPCGRP_START = 1010001;

        /** 名称为空 */
        public static readonly int CPCGRP_NAME_BLANK = 1010002;

        /** 名称超长 */
        public static readonly int CPCGRP_NAME_OUT_LEN = 1010003;

        /** 不是数字 */
        public static readonly int CPCGRP_PRICE_NOT_NUMBER = 1010004;

        /**  价格不符合要求 */
        public static readonly int CPCGRP_PRICE_OUT_RANGE = 1010005;

        /**  组数目超过最大值 */
        public static readonly int CPCGRP_OUT_MAX_NUMBER = 1010006;

        /**  组名称与数据库中已有记录重复 */
        public static readonly int CPCGRP_DUPLICATE_WITH_EXSIT = 1010007;

        /**  组名称与添加时的名称重复 */
        public static readonly int CPCGRP_DUPLICATE_WITH_ADD = 1010008;

        /**  推广组不存在 */
        public static readonly int CPCGRP_NOT_EXISTED = 1010009;

        /**  推广组保存失败 */
        public static readonly int CPCGRP_SAVE_FAILED = 1010010;

        /**  推广组下有待审核的关键词,推广组无法删除 */
        public static readonly int CPCGRP_HAS_UNCHECKCPC = 1010011;

        /**  推广组下有待审核的创意，推广组无法删除 */
        public static readonly int CPCGRP_HAS_UNCHECKCPCIDEA = 1010012;

        /**  推广组下有影子创意，推广组无法删除 */
        public static readonly int CPCGRP_HAS_UNCHECKCPCIDEAMODI = 1010013;

        /**  推广组下有待审核的CPC访问URL，推广组无法删除 */
        public static readonly int CPCGRP_HAS_UNCHECKCPCKEYURL = 1010014;

        /**  推广组属性非法. */
        public static readonly int CPCGRP_PARAM_INVALID = 1010015;

        /**  推广组出价未设置. */
        public static readonly int CPCGRP_GROUP_PRICE_MISSING = 1010016;

        /** 推广组名存在非法字符 */
        public static readonly int CPCGRP_ILLEGAL_CHAR = 1010017;

        /**  推广组数目超过查询的最大量  */
        public static readonly int GRPNUM_GREATER_SHOW_MAX = 1010018;

        /**  推广组数目超过排序的最大量 */
        public static readonly int GRPNUM_GREATER_ORDER_MAX = 1010019;

        /** 推广组下有待审核的附加创意或其影子创意 */
        public static readonly int CPCGRP_HAS_UNCHECKEXTRACPCIDEA = 1010020;

        /**  [发生在转移组时]转移组的关键词与目标计划的精确关键词重复 */
        public static readonly int CPCGRP_HAS_EXACT_DENY_KEY = 1010021;

        /**  [发生在转移组时]转移组的关键词与目标计划的否定关键词重复 */
        public static readonly int CPCGRP_HAS_DENY_KEY = 1010022;

        /** 任务id为空 */
        public static readonly int TASK_ID_NULL = 1013001;

        /** 任务id不存在 */
        public static readonly int TASK_ID_NOT_EXIST = 1013002;

        /** 任务未完成 */
        public static readonly int TASK_NOT_COMPLETED = 1013003;

        /** 已存在一个正在处理中的上传任务 */
        public static readonly int TASK_UPLOAD_IN_PROCESSING = 1013004;

        /** 操作类型错误，0，添加；1，修改 */
        public static readonly int TASK_UPLOAD_OPTYPE_ERROR = 1013005;

        /** 上传的文件为空 */
        public static readonly int TASK_UPLOAD_FDATA_EMPTY = 1013006;

        /** 上传的文件大小超过5MB */
        public static readonly int TASK_UPLOAD_FDATA_EXCEED_MAX_SIZE = 1013007;

        /** 创意处于待审核状态 */
        public static readonly int CPC_IDEA_UNCHECKCPCIDEA = 1015001;

        /** 创意存在待审核的影子创意 */
        public static readonly int CPC_IDEA_HAS_UNCHECKCPCIDEAMODI = 1015002;

        /**  一个推广组下最多添加50套创意，不能再继续 */
        public static readonly int CPC_IDEA_OUT_MAX_NUMBER = 1015003;

        /**  创建创意时参数错误 */
        public static readonly int CPC_IDEA_CREATE_PARAM_ERROR = 1015004;

        /**  创意标题为空 */
        public static readonly int CPC_IDEA_TITLE_BLANK = 1015005;

        /**  创意描述为空 */
        public static readonly int CPC_IDEA_DESCRIBE_BLANK = 1015006;

        /**  创意默认显示URL为空 */
        public static readonly int CPC_IDEA_SHOWURL_BLANK = 1015007;

        /**  创意默认访问URL为空 */
        public static readonly int CPC_IDEA_VISITURL_BLANK = 1015008;

        /** 创意默认显示URL的长度不符合要求 */
        public static readonly int CPC_IDEA_SHOW_URL_TO_LENGTH = 1015009;

        /**  创意默认显示URL不合规范*/
        public static readonly int CPC_IDEA_INVALID_SHOW_URL = 1015010;

        /** 创意默认显示url与推广注册的url的主域名不一致 */
        public static readonly int CPC_IDEA_INVALID_SHOW_URL_DOMAIN = 1015011;

        /** 创意默认访问URL的长度不符合要求 */
        public static readonly int CPC_IDEA_VISIT_URL_TO_LENGTH = 1015012;

        /**  创意默认访问URL不合规范 */
        public static readonly int CPC_IDEA_INVALID_VISIT_URL = 1015013;

        /** 创意默认访问URL与注册推广的URL的主域名不一致 */
        public static readonly int CPC_IDEA_INVALID_VISIT_URL_DOMAIN = 1015014;

        /** 创意与组内已有创意重复，请修改后再保存！ */
        public static readonly int CPC_IDEA_DUPLICATE_WITH_EXSIT = 1015015;

        /** 创意没有进行任何修改 */
        public static readonly int CPC_IDEA_HAS_NO_MODI = 1015016;

        /** 创意修改参数错误 */
        public static readonly int CPC_IDEA_UPDATE_PARAM_ERROR = 1015017;

        /** 创意与组内修改待审核的创意重复 */
        public static readonly int CPC_IDEA_DUPLICATE_WITH_MODI = 1015018;

        /** 查询的创意超过5万条，请分批查询 */
        public static readonly int CPC_IDEA_QUERY_MAX_COUNT = 1015019;

        /** 创意的起始值 */
        public static readonly int CPCIDEA_START = 1015020;

        /**  标题含有非法字符. */
        public static readonly int TITLE_ILLEGAL_CHAR = 1015021;

        /**  超出标题的长度限制. */
        public static readonly int TITLE_OUT_LEN = 1015022;

        /**  存在嵌套的 */
        public static readonly int TITLE_EXIST_NESTING_BRACE = 1015023;

        /**  存在非法的{或} */
        public static readonly int TITLE_EXIST_INVALID_BRACE = 1015024;

        /**  标题触犯黑名单 */
        public static readonly int TITLE_TRIGGER_BLACKLIST = 1015025;

        /**  标题触犯注册商标 */
        public static readonly int TITLE_TRIGGER_TRADEMARKS = 1015026;

        /**  标题触犯品牌词 */
        public static readonly int TITLE_TRIGGER_BRANDS = 1015027;

        /**  没有填写描述1 */
        public static readonly int DESCRIBE_ONE_BLANK = 1015028;

        /**  描述1包含非法字符 */
        public static readonly int DESCRIBE_ONE_ILLEGAL_CHAR = 1015029;

        /**  描述1超过字数限制 */
        public static readonly int DESCRIBE_ONE_OUT_LEN = 1015030;

        /**  存在嵌套的{ */
        public static readonly int DESCRIBE_ONE_EXIST_NESTING_BRACE = 1015031;

        /**  存在非法的{或} */
        public static readonly int DESCRIBE_ONE_EXIST_INVALID_BRACE = 1015032;

        /**  描述1触犯黑名单 */
        public static readonly int DESCRIBE_ONE_TRIGGER_BLACKLIST = 1015033;

        /**  描述1触犯注册商标 */
        public static readonly int DESCRIBE_ONE_TRIGGER_TRADEMARKS = 1015034;

        /**  描述1触犯品牌词 */
        public static readonly int DESCRIBE_ONE_TRIGGER_BRANDS = 1015035;

        /**  描述2包含非法字符 */
        public static readonly int DESCRIBE_TWO_ILLEGAL_CHAR = 1015036;

        /**  描述2超过字数限制 */
        public static readonly int DESCRIBE_TWO_OUT_LEN = 1015037;

        /**  存在嵌套的{ */
        public static readonly int DESCRIBE_TWO_EXIST_NESTING_BRACE = 1015038;

        /**  存在非法的{或} */
        public static readonly int DESCRIBE_TWO_EXIST_INVALID_BRACE = 1015039;

        /**  描述2触犯黑名单 */
        public static readonly int DESCRIBE_TWO_TRIGGER_BLACKLIST = 1015040;

        /**  描述2触犯注册商标 */
        public static readonly int DESCRIBE_TWO_TRIGGER_TRADEMARKS = 1015041;

        /**  描述2触犯品牌词 */
        public static readonly int DESCRIBE_TWO_TRIGGER_BRANDS = 1015042;

        /**  未填写默认关键词 */
        public static readonly int DEFAULT_KEY_BLANK = 1015043;

        /**  默认关键词中有特殊字符 */
        public static readonly int DEFAULT_KEY_ILLEGAL_CHAR = 1015044;

        /**  默认关键词超长 */
        public static readonly int DEFAULT_KEY_OUT_LEN = 1015045;

        /**  默认关键词格式错误 */
        public static readonly int DEFAULT_KEY_FORMMAT_ERROR = 1015046;

        /**  默认关键词触犯黑名单 */
        public static readonly int DEFAULT_KEY_TRIGGER_BLACKLIST = 1015047;

        /**  默认关键词触犯注册商标 */
        public static readonly int DEFAULT_KEY_TRIGGER_TRADEMARKS = 1015048;

        /**  默认关键词触犯品牌词 */
        public static readonly int DEFAULT_KEY_TRIGGER_BRANDS = 1015049;

        /**  创意默认显示URL为空 */
        public static readonly int SHOW_URL_BLANK = 1015050;

        /**  创意默认显示URL有特殊字符 */
        public static readonly int SHOW_URL_ILLEGAL_CHAR = 1015051;

        /**  创意默认显示URL不在限制范围之内 */
        public static readonly int SHOW_URL_OUT_LEN = 1015052;

        /**  创意默认显示URL不是有效的URL */
        public static readonly int SHOW_URL_INVALID = 1015053;

        /**  创意默认显示URL主域名与注册推广主域名不一致 */
        public static readonly int SHOW_URL_DOMAIN_INCONSISTENT = 1015054;

        /**  创意默认访问URL为空 */
        public static readonly int VISIT_URL_BLANK = 1015055;

        /**  创意默认访问URL有特殊字符 */
        public static readonly int VISIT_URL_ILLEGAL_CHAR = 1015056;

        /** 创意默认访问URL超长 */
        public static readonly int VISIT_URL_OUT_LEN = 1015057;

        /**  创意默认访问URL无效 */
        public static readonly int VISIT_URL_INVALID = 1015058;

        /**  创意默认访问URL主域名于注册推广主域名不一致 */
        public static readonly int VISIT_URL_DOMAIN_INCONSISTENT = 1015059;

        /**  同组下创意数超过50个 */
        public static readonly int CPCIDEA_OUT_MAX_NUMBER = 1015060;
  
        /**  与已经存在的创意重复 */
        public static readonly int CPCIDEA_DUPLICATE_WITH_EXSIT = 1015061;
 
        /**  本次新增创意重复 */
        public static readonly int CPCIDEA_DUPLICATE_WITH_ADD = 1015062;
 
        /**  标题和默认关键词触犯黑名单 */
        public static readonly int TITLE_AND_DEFAUL_KEY_TRIGGER_BLACKLIST = 1015063;

        /**  标题和默认关键词触犯商标 */
        public static readonly int TITLE_AND_DEFAUL_KEY_TRIGGER_TRADEMARKS = 1015064;

        /**  标题和默认关键词触犯品牌词 */
        public static readonly int TITLE_AND_DEFAUL_KEY_TRIGGER_BRANDS = 1015065;

        /**  描述1和默认关键词触犯黑名单 */
        public static readonly int DESCRIBE_ONE_AND_DEFAUL_KEY_TRIGGER_BLACKLIST = 1015066;

        /**  描述1和默认关键词触犯商标 */
        public static readonly int DESCRIBE_ONE_AND_DEFAUL_KEY_TRIGGER_TRADEMARKS = 1015067;

        /**  描述1和默认关键词触犯品牌词 */
        public static readonly int DESCRIBE_ONE_AND_DEFAUL_KEY_TRIGGER_BRANDS = 1015068;

        /**  描述2和默认关键词触犯黑名单 */
        public static readonly int DESCRIBE_TWO_AND_DEFAUL_KEY_TRIGGER_BLACKLIST = 1015069;

        /**  描述2和默认关键词触犯商标 */
        public static readonly int DESCRIBE_TWO_AND_DEFAUL_KEY_TRIGGER_TRADEMARKS = 1015070;

        /**  描述2和默认关键词触犯品牌词 */
        public static readonly int DESCRIBE_TWO_AND_DEFAUL_KEY_TRIGGER_BRANDS = 1015071;
 
        /**  是否获取影子值出错 */
        public static readonly int CPCIDEA_TEMP_INVALID = 1015072;

        /**  未填写标题 */
        public static readonly int TITLE_BLANK = 1015073;

        /** 标题默认关键词为空 */
        public static readonly int CPC_IDEA_TITLE_DEFAULT_KEY_BLANK = 1015074;

        /** 标题默认关键词有特殊字符 */
        public static readonly int CPC_IDEA_TITLE_DEFAULT_KEY_ILLEGAL_CHAR = 1015075;

        /** 标题默认关键词超长 */
        public static readonly int CPC_IDEA_TITLE_DEFAULT_KEY_OUT_LEN = 1015076;

        /** 描述1默认关键词为空 */
        public static readonly int CPC_IDEA_DESC_ONE_DEFAULT_KEY_BLANK = 1015077;

        /** 描述1默认关键词有特殊字符 */
        public static readonly int CPC_IDEA_DESC_ONE_DEFAULT_KEY_ILLEGAL_CHAR = 1015078;

        /** 描述1默认关键词超长 */
        public static readonly int CPC_IDEA_DESC_ONE_DEFAULT_KEY_OUT_LEN = 1015079;

        /** 描述2默认关键词为空 */
        public static readonly int CPC_IDEA_DESC_TWO_DEFAULT_KEY_BLANK = 1015080;

        /** 描述2默认关键词有特殊字符 */
        public static readonly int CPC_IDEA_DESC_TWO_DEFAULT_KEY_ILLEGAL_CHAR = 1015081;

        /** 描述2默认关键词超长 */
        public static readonly int CPC_IDEA_DESC_TWO_DEFAULT_KEY_OUT_LEN = 1015082;

        /**  创意移动显示URL的长度不符合要求 */
        public static readonly int CPC_IDEA_MOBILE_SHOW_URL_TO_LENGTH = 1015083;

        /**  创意移动显示URL不合规范*/
        public static readonly int CPC_IDEA_INVALID_MOBILE_SHOW_URL = 1015084;

        /** 创意移动显示url与推广注册的url的主域名不一致 */
        public static readonly int CPC_IDEA_INVALID_MOBILE_SHOW_URL_DOMAIN = 1015085;

        /** 创意移动显示URL存在非法字符 */
        public static readonly int CPC_IDEA_MOBILE_SHOW_URL_ILLEGAL_CHAR = 1015086;

        /**  创意移动访问URL的长度不符合要求 */
        public static readonly int CPC_IDEA_MOBILE_VISIT_URL_TO_LENGTH = 1015087;

        /**  创意移动访问URL不合规范 */
        public static readonly int CPC_IDEA_INVALID_MOBILE_VISIT_URL = 1015088;

        /** 创意移动访问URL与注册推广的URL的主域名不一致 */
        public static readonly int CPC_IDEA_INVALID_MOBILE_VISIT_URL_DOMAIN = 1015089;

        /** 创意移动访问URL存在非法字符 */
        public static readonly int CPC_IDEA_MOBILE_VISIT_URL_ILLEGAL_CHAR = 1015090;

        /**  影子创意处于待审核状态 */
        public static readonly int CPC_IDEAMODI_UNCHECKCPCIDEAMODI = 1015091;

        /**  影子创意不存在 */
        public static readonly int CPC_IDEAMODI_NOT_EXIST = 1015092;
        
        /** 您一次性选择删除的影子创意数量超标，请正确操作！ */
        public static readonly int CPC_IDEAMODI_DELETECOUNT_INVAILD = 1015093;

        /** 删除影子创意失败，请重试! */
        public static readonly int CPC_IDEAMODI_DELETE_FAILED = 1015094;

        /** 创意标题地域替换符有错 */
        public static readonly int CPC_IDEA_TITLE_INVALID_REGION_WILDCARD = 1015095;

        /** 创意描述一地域替换符有错 */
        public static readonly int CPC_IDEA_DESCRIBE_ONE_INVALID_REGION_WILDCARD = 1015096;

        /** 创意描述二地域替换符有错 */
        public static readonly int CPC_IDEA_DESCRIBE_TWO_INVALID_REGION_WILDCARD = 1015097;

        /** 创意默认显示URL有中文汉字 */
        public static readonly int CPC_IDEA_SHOW_URL_CHINESE_CHAR = 1015098;

        /**  创意移动显示URL有中文汉字 */
        public static readonly int CPC_IDEA_MOBILE_SHOW_URL_CHINESE_CHAR = 1015099;

        /**  创意没有进行任何修改 */
        public static readonly int CPC_IDEA_UPDATE_ATTR_NULL = 1018001;

        /**  CPCKEYWORD 错误码起始值 */
        public static readonly int CPC_KEYWORD_START = 1020001;

        /**  未填写关键词 */
        public static readonly int CPC_KEYWORD_BLANK = 1020002;

        /**  关键词有特殊字符 */
        public static readonly int CPC_KEYWORD_ILLEGAL_CHAR = 1020003;
  
        /**  关键词超长 */
        public static readonly int CPC_KEYWORD_OUT_LEN = 1020004;

        /**  关键词格式错误 */
        public static readonly int CPC_KEYWORD_FORMMAT_ERROR = 1020005;

        /**  关键词与该组已有的关键词重复 */
        public static readonly int CPC_KEYWORD_DUPLICATE_WITH_EXSIT = 1020006;

        /**  同组同一次添加的关键词重复 */
        public static readonly int CPC_KEYWORD_DUPLICATE_WITH_ADD = 1020007;

        /**  关键词匹配方式为空 */
        public static readonly int CPC_KEYWORD_MATCH_METHOD_BLANK = 1020008;

        /**  关键词匹配方式无效 */
        public static readonly int CPC_KEYWORD_MATCH_METHOD_INVALID = 1020009;

        /**  出价不是数字 */
        public static readonly int CPC_KEYWORD_PRICE_NOT_NUMBER = 1020010;

        /**  出价超出范围 */
        public static readonly int CPC_KEYWORD_PRICE_OUT_RANGE = 1020011;
        
        /**  存在非法字符 */
        public static readonly int CPC_KEYWORD_VISIT_URL_ILLEGAL_CHAR = 1020012;
        
        /**  关键词访问URL超长 */
        public static readonly int CPC_KEYWORD_VISIT_URL_OUT_LEN = 1020013;
        
        /**  关键词访问URL无效 */
        public static readonly int CPC_KEYWORD_VISIT_URL_INVALID = 1020014;
        
        /**  组关键词访问URL主域名与注册推广主域不一致 */
        public static readonly int CPC_KEYWORD_VISIT_URL_DOMAIN_INCONSISTENT = 1020015;

        /**  是否使用组出价为空 */
        public static readonly int CPC_KEYWORD_USE_GRPPRICE_BLANK = 1020016;

        /**  是否使用组出价非法值 */
        public static readonly int CPC_KEYWORD_USE_GRPPRICE_INVALID = 1020017;

        /**  同组关键词超过5000 */
        public static readonly int CPC_KEYWORD_OUT_MAX_NUMBER = 1020018;

        /**  关键词触犯黑名单 */
        public static readonly int CPC_KEYWORD_TRIGGER_BLACKLIST = 1020019;

        /**  关键词触犯注册商标 */
        public static readonly int CPC_KEYWORD_TRIGGER_TRADEMARKS = 1020020;

        /**  关键词触犯品牌词 */
        public static readonly int CPC_KEYWORD_TRIGGER_BRANDS = 1020021;

        /**  请求获得是否影子关键词参数取值非法 */
        public static readonly int CPC_KEYWORD_TEMP_INVALID = 1020022;
        
        /**  关键词待审核 */
        public static readonly int CPC_UNCHECKCPC = 1020023;

        /**  关键词访问URL审核中，不能修改 */
        public static readonly int CPC_HAS_UNCHECKCPCKEYURL = 1020024;

        /**  创建关键词时参数错误 */
        public static readonly int CPC_CREATE_PARAM_ERROR = 1020025;

        /**  创建关键词时未设置组出价 */
        public static readonly int CPC_CREATE_GRP_PRICE_NOT_SET = 1020026;

        /**  按ID未找到关键词 */
        public static readonly int CPC_NOT_FOUND_BY_ID = 1020027;

        /**  未设置关键词最高出价 */
        public static readonly int CPC_MAX_PRICE_NOT_SET = 1020028;

        /**  无效的关键词访问URL */
        public static readonly int CPC_INVALID_KEY_ACCESS_URL = 1020029;
        
        /**  关键词访问URL和推广主域名不一致 */
        public static readonly int CPC_INVALID_KEY_ACCESS_URL_DOMAIN = 1020030;
        
        /**  关键词访问URL超长 */
        public static readonly int CPC_KEY_ACCESS_URL_TO_LENGTH = 1020031;

        /**  关键词审核通过无法删除 */
        public static readonly int CPC_KEY_AUDIT_PASS_CANNOT_DELETE = 1020032;

        /**  转移后目标组的关键词将超过5000个的最大限量。请重新设置！ */
        public static readonly int TRANS_WILL_OUT_MAX_NUMBER = 1020033;

        /**  审核中的关键词不能转移 */
        public static readonly int CPC_KEY_AUDIT_CANNOT_TRANS = 1020034;
        
        /**  关键词与该组的关键词重复 */
        public static readonly int CPC_KEY_TRANSFER_DUPLICATE = 1020035;

        /**  关键词与目标组的关键词重复 */
        public static readonly int CPC_KEY_TRANSFER_DBEXIST = 1020036;

        /**  关键词在目标计划已设置为否定/精确否定关键词 */
        public static readonly int CPC_KEY_TRANSFER_EXIST_DENYKEY = 1020037;

        /**  关键词命中否定关键词 */
        public static readonly int CPC_KEY_MATCHED_DENYKEY = 1020038;

        /**  关键词刚转移过一次，后台正在处理，请稍后再试 */
        public static readonly int CPC_KEY_BACKGROUND_PROCESSING = 1020039;

        /**  当前的数据量已超过了10万条，请把范围缩小到具体的推广计划或者推广组再进行查询。 */
        public static readonly int KEYNUM_GREATER_SHOW_MAX = 1020040;

        /**  当前页面的关键词数已大于5万，请把范围缩小到具体的推广计划或者推广组再进行排序。 */
        public static readonly int KEYNUM_GREATER_ORDER_MAX = 1020041;

        /**  您选择的关键词已被冻结，需要先调整出价到{0}元以上 */
        public static readonly int CPC_OLDKEY_EXIST = 1020042;

        /**  您选择的关键词已被冻结，需要先调整出价到{0}元以上，才能做URL的修改 */
        public static readonly int CPC_OLDKEY_URL = 1020043;

        /**  您选择的关键词已被冻结，需要先调整出价到{0}元以上，才能做匹配方式的修改 */
        public static readonly int CPC_OLDKEY_MATCHTYPE = 1020044;

        /**  您选择的关键词已被冻结，需要先调整出价到{0}元以上，才能监控关键词 */
        public static readonly int CPC_OLDKEY_MONITOR = 1020045;

        /**  您选择的关键词已被冻结，需要先调整出价到{0}元以上，才能转移关键词 */
        public static readonly int CPC_OLDKEY_TRANS = 1020046;

        /**  您选择的关键词已被冻结，需要先调整出价到{0}元以上，才能暂停关键词 */
        public static readonly int CPC_OLDKEY_PAUSE = 1020047;

        /**  您选择的关键词已被冻结，需要先调整出价到{0}元以上，才能删除关键词 */
        public static readonly int CPC_OLDKEY_DELETE = 1020048;

        /**  部分关键词被新的起价策略冻结 */
        public static readonly int CPC_OLDKEY_URL_BATCH = 1020049;

        /**  部分关键词被新的起价策略冻结 */
        public static readonly int CPC_OLDKEY_MATCHTYPE_BATCH = 1020050;

        /**  部分关键词被新的起价策略冻结 */
        public static readonly int CPC_OLDKEY_MONITOR_BATCH = 1020051;

        /**  部分关键词被新的起价策略冻结 */
        public static readonly int CPC_OLDKEY_TRANS_BATCH = 1020052;

        /**  部分关键词被新的起价策略冻结 */
        public static readonly int CPC_OLDKEY_PAUSE_BATCH = 1020053;

        /** 部分关键词被新的起价策略冻结 */
        public static readonly int CPC_OLDKEY_DELETE_BATCH = 1020054;

        /**  关键词待审核，不能删除关键词URL */
        public static readonly int CPC_UNCHECK_CANNOT_DEL_URL = 1020055;

        /**  关键词URL待审核，不能删除关键词URL */
        public static readonly int CPCURL_UNCHECK_CANNOT_DEL_URL = 1020056;

        /**  关键词URL更新失败 */
        public static readonly int CPC_URL_UPDATE_FAILURE = 1020057;

        /**  关键词移动访问URL存在非法字符*/
        public static readonly int CPC_KEYWORD_MOBILE_VISIT_URL_ILLEGAL_CHAR = 1020058;

        /**  关键词移动访问URL超过1024字节*/
        public static readonly int CPC_KEYWORD_MOBILE_VISIT_URL_OUT_LEN = 1020059;

        /**  关键词移动访问URL不符合要求*/
        public static readonly int CPC_KEYWORD_MOBILE_VISIT_URL_INVALID = 1020060;

        /**  关键词移动访问URL与注册推广的URL的主域名不一致*/
        public static readonly int CPC_KEYWORD_MOBILE_VISIT_URL_DOMAIN_INCONSISTENT = 1020061;

        /**  对不起，该关键词目前只开放精确匹配*/
        public static readonly int CPC_KEYWORD_ONLY_SUPPORT_PRECISE_MATH = 1020063;


        /**  关键词状态未生成 */
        public static readonly int CPC_STATUS_NOT_GENERATED = 1023001;
 
        /**  报告类型错误 */
        public static readonly int REPORT_TYPE_INVALID = 1025001;

        /**  报告统计范围有错 */
        public static readonly int REPORT_STATRANGE_INVALID = 1025002;

        /**  报告统计时间单位有错 */
        public static readonly int REPORT_TIME_UNIT_INVALID = 1025003;

        /**  报告绩效数据为空 */
        public static readonly int REPORT_PERFORMANCE_DATA_BLANK = 1025004;

        /**  报告绩效数据有错 */
        public static readonly int REPORT_PERFORMANCE_DATA_INVALID = 1025005;

        /**  报告生成异常 */
        public static readonly int REPORT_RUNTIME_EXCEPTION = 1025006;

        /**  报告类型跟报告统计范围不匹配 */
        public static readonly int REPORT_TYPE_NOT_MATCH_STATRANGE = 1025007;

        /**  查询报告的ReportID无效的 */
        public static readonly int REPORT_REPORTIDMD5_INVALID = 1025008;

        /**  查询报告没有数据 */
        public static readonly int REPORT_NOT_DATA = 1025009;

        /**   报告还未生成 */
        public static readonly int REPORT_NOT_GENERATED = 1025010;

        /** 报告的统计范围Id有错 */
        public static readonly int REPORT_STATIDS_INVALID = 1025011;

        /** 指定的时间范围超过最大值 */
        public static readonly int REPORT_TIME_RANGE_INVALID = 1025012;
        
        /** 查询报告开始时间晚于结束时间 */
        public static readonly int REPORT_TIME_RANGE_START_INVALID = 1025013;
        
        /** 查询报告结束时间晚于当前时间减一天 */
        public static readonly int REPORT_TIME_RANGE_END_INVALID = 1025014;
        
        /**  报告统计开始时间为空 */
        public static readonly int REPORT_TIME_START_NULL = 1025015;

        /**  报告统计结束时间为空 */
        public static readonly int REPORT_TIME_END_NULL = 1025016;

         /**  设备类型值非法 */
        public static readonly int REPORT_DEVICE_TYPE_INVALID = 1025017;

        /**  只提供设备类型为全部的查询 */
        public static readonly int REPORT_DEVICE_TYPE_ALL_ONLY = 1025018;

        /**  报告系统繁忙 */
        public static readonly int REPORT_SYSTEM_BUSY = 1028001;

        /**  查询的统计ID超过20个 */
        public static readonly int REPORT_TOO_MUCH_STATID = 1028002;


        /**  同组添加的附加创意重复 */
        public static readonly int CPCEXIDEA_DUPLICATE_WITH_ADD = 1030001;
        
        /** 附加创意子链为空 */
        public static readonly int CPCEXIDEA_SUBCHAINS_NULL = 1030002;

        /** 计算机附加创意子链最多不能超过5个 */
        public static readonly int CPCEXIDEA_PC_SUBCHAIN_EXCEED_MAX_LEN = 1030003;

        /** 计算机附加创意请至少输入3条子链 */
        public static readonly int CPCEXIDEA_PC_SUBCHAIN_EXCEED_MIN_LEN = 1030004;

        /** 移动附加创意子链最多不能超过4个 */
        public static readonly int CPCEXIDEA_MOBILE_SUBCHAIN_EXCEED_MAX_LEN = 1030005;

        /** 移动附加创意请至少输入1条子链 */
        public static readonly int CPCEXIDEA_MOBILE_SUBCHAIN_EXCEED_MIN_LEN = 1030006;

        /** 子链名称与URL不完全 */
        public static readonly int CPC_EXTRA_IDEA_SUBCHAIN_NAME_URL_INCOMPLETE = 1030007;

        /** 有图片无URL */
        public static readonly int CPC_EXTRA_IDEA_HAS_PIC_NO_URL = 1030008;

        /** 有URL无图片 */
        public static readonly int CPC_EXTRA_IDEA_HAS_URL_NO_PIC = 1030009;

        /** 附加创意ID不存在 */
        public static readonly int CPC_EXIDEA_ID_NOT_EXIST = 1030010;

        /** 附加创意更新的属性列表为空 */
        public static readonly int CPC_EXTRA_IDEA_UPDATE_ATTR_NULL = 1030011;

        /** 附加创意图片在审核中，不能删除或修改 */
        public static readonly int CPC_EXTRA_IDEA_PIC_AUDITTING = 1030012;

        /** 附加创意子链在审核中，不能删除或修改 */
        public static readonly int CPC_EXTRA_IDEA_SUBCHAIN_AUDITTING = 1030013;

        /** 附加创意处于未知状态 */
        public static readonly int CPC_EXTRA_IDEA_UNKNOW_CHECKSTATUS = 1030014;

        /** 一个推广组下不能添加多于一个的附加创意*/
        public static readonly int CPC_EXTRA_IDEA_EXCEED_MAX_NUM_IN_GRP = 1030015;

        /** 附加创意设备类型错误 */
        public static readonly int CPC_EXTRA_IDEA_DEVICE_TYPE_ERROR = 1030016;
        
        /** 附加创意子链文字为空 */
        public static readonly int CPC_EXTRA_IDEA_SUBCHAIN_NAME_NULL= 1030017;

        /** 附加创意子链文字重复 */
        public static readonly int CPC_EXTRA_IDEA_SUBCHAIN_NAME_DUPLIDATE = 1030018;

        /** 有附加创意处于审核中，不能删除，修改，复制，更新 */
        public static readonly int CPC_EXTRA_IDEA_UNCHECK = 1030019;

        /**  附加创意暂停信息错误  */
        public static readonly int CPC_EXTRA_IDEA_ISPAUSE_ERROR = 1030020;

        /** 附加创意子链rank字段为空 */
        public static readonly int CPC_EXTRA_IDEA_SUBCHAIN_RANK_NULL = 1030021;

        /** 附加创意子链Rank顺序错误 */
        public static readonly int CPCEXTRAIDEA_SUBCHAIN_RANK_INVALID = 1030024;    
        
        /** 附加创意子链访问URL为空 */
        public static readonly int CPC_EXTRA_IDEA_SUBCHAIN_VISIT_URL_BLANK = 1030025;

        /** 子链的URL中含有特殊字符 */
        public static readonly int CPC_EXTRA_IDEA_SUBCHAIN_VISIT_URL_ILLEGAL_CHAR = 1030026;

        /** 子链访问URL超长 */
        public static readonly int CPC_EXTRA_IDEA_SUBCHAIN_VISIT_URL_OUT_LEN = 1030027;

        /** 子链访问URL无效 */
        public static readonly int CPC_EXTRA_IDEA_SUBCHAIN_VISIT_URL_INVALID = 1030028;

        /** 子链访问url的主域名与注册推广的主域名不一致 */
        public static readonly int CPC_EXTRA_IDEA_SUBCHAIN_INVALID_PIC_ACCESS_URL_DOMAIN = 1030029;
        
        /** 图片访问url的主域名与注册推广的主域名不一致 */
        public static readonly int CPC_EXTRA_IDEA_INVALID_PIC_ACCESS_URL_DOMAIN = 1030030;

        /** 附加创意图片访问URL有特殊字符 */
        public static readonly int CPC_EXTRA_IDEA_PIC_VISIT_URL_ILLEGAL_CHAR = 1030031;

        /** 附加创意图片访问URL超长 */
        public static readonly int CPC_EXTRA_IDEA_PIC_VISIT_URL_OUT_LEN = 1030032;

        /** 附加创意图片访问URL无效 */
        public static readonly int CPC_EXTRA_IDEA_PIC_VISIT_URL_INVALID = 1030033;

        /** 移动附加创意子链只填一个时长度不能小于8个字节 */
        public static readonly int CPC_EXTRA_IDEA_SINGLE_MOBILE_SUBCHAIN_SINGLE_NAME_MIN_LEN_INVALID = 1030034;

        /** 附加创意单个子链名称长度不能大于16个字节 */
        public static readonly int CPC_EXTRA_IDEA_SUBCHAIN_SINGLE_NAME_MIN_LEN_INVALID = 1030035;

        /** 附加创意子链名称存在非法字符 */
        public static readonly int CPC_EXTRA_IDEA_SUBCHAIN_NAME_INVALID_CHARACTER = 1030036;

        /** 文字子链名称的总字节数超过最大限制50个字节 */
        public static readonly int CPC_EXTRA_IDEA_PC_SUBCHAIN_NAME_TOTAL_EXCEED_MAX_LEN = 1030037;

        /** 移动文字子链名称的总字节数超过最大限制32个字节 */
        public static readonly int CPC_EXTRA_IDEA_MOBILE_SUBCHAIN_NAME_TOTAL_EXCEED_MAX_LEN = 1030038;

        /** 移动附加创意文字子链名称的总字节数不能小于8个字节 */
        public static readonly int CPC_MOBI_EXTRA_IDEA_MOBILE_SUBCHAIN_NAME_TOTAL_LESS_THAN_MIN_LEN = 1030039;

        /** 创建创意id重复 */
        public static readonly int CPC_EXTRA_IDEA_ID_DUPLICATE = 1030040;

        /** 源创意在审核中，不能进行复制 */
        public static readonly int CPC_EXTRA_IDEA_COPY_SOURCE_UNCHECK = 1030043;

        /** 目标创意在审核中，不能进行复制 */
        public static readonly int CPC_EXTRA_IDEA_COPY_TARGET_UNCHECK = 1030044;
        
        
        /** 移动app待审核中 */
        public static readonly int CPC_MOBILE_APP_UNCHECK = 1036001;
        
        /** 目标组中存在同类型的移动app */
        public static readonly int CPC_MOBILE_APP_EXIST_IN_TARGET_GRP = 1036002;

        /**  移动app不存在 */
        public static readonly int CPC_MOBILE_APP_NOT_EXIST = 1036003;

        /**  APP名称为空 */
        public static readonly int CPC_MOBILE_APP_NAME_BLACK = 1036004;

        /**  APP图标为空 */
        public static readonly int CPC_MOBILE_APP_PIC_NULL = 1036005;
 
        /**  下载链接为空 */
        public static readonly int CPC_MOBILE_APP_DOWNLOAD_URL_BLACK = 1036006;
        
        /**  详情介绍链接为空 */
        public static readonly int CPC_MOBILE_APP_DETAIL_URL_BLACK = 1036007;
        
        /**  APP名称小于{0}字节或超过{0}字节 */
        public static readonly int CPC_MOBILE_APP_NAME_LENGTH_OUT_OF_RANGE = 1036008;
        
        /**  下载链接长度小于{0}字节或大于{0}字节 */
        public static readonly int CPC_MOBILE_APP_DOWNLOAD_URL_LENGTH_OUT_OF_RANGE = 1036009;
        
        /**  详情介绍链接长度小于{0}字节或大于{0}字节 */
        public static readonly int CPC_MOBILE_APP_DETAIL_URL_LENGTH_OUT_OF_RANGE = 1036010;
        
        /**  APP名称包含无效字符 */
        public static readonly int CPC_MOBILE_APP_NAME_CHARACTER_ERROR = 1036011;
        
        /**  APP url为空 */
        public static readonly int CPC_MOBILE_APP_URL_NULL_ERROR = 1036012;
        
        /**  下载链接包含无效字符 */
        public static readonly int CPC_MOBILE_APP_DOWNLOAD_URL_CHARACTER_ERROR = 1036013;
        
        /**  详情介绍链接包含无效字符 */
        public static readonly int CPC_MOBILE_APP_DETAIL_URL_CHARACTER_ERROR = 1036014;
        
        /**  下载链接无效 */
        public static readonly int CPC_MOBILE_APP_DOWNLOAD_URL_INVALID = 1036015;
        
        /**  详情介绍链接无效 */
        public static readonly int CPC_MOBILE_APP_DETAIL_URL_INVALID = 1036016;
        
        /**  APP系统类型无效 */
        public static readonly int CPC_MOBILE_APP_OS_TYPE_INVALID = 1036017;
        
        /**  APP id无效 */
        public static readonly int CPC_MOBILE_APP_APPID_NULL = 1036018;
        
        /**  组id无效 */
        public static readonly int CPC_MOBILE_APP_GRPID_NULL = 1036019;


        /** 文件夹个数到达{0} */
        public static readonly int MONITOR_FOLDER_OVERCOUNT = 2000001;

        /** 监控关键词到达{0} */
        public static readonly int MONITOR_KEY_OVERCOUNT = 2000002;

        /** 关键词{0}已不存在 */
        public static readonly int MONITOR_KEY_NOTINCPC = 2000003;

        /** 请选择监控文件夹！ */
        public static readonly int MONITOR_KEY_NOTSELECTFOLDER = 2000004;

        /** 监控文件夹不存在 */
        public static readonly int MONITOR_FOLDER_NOTEXITSED = 2000005;

        /** 请选择要添加的关键词 */
        public static readonly int MONITOR_KEY_NOSELECTEDKEY = 2000006;
        
        /**  下载的数据不存在 */
        public static readonly int BATCH_DOWNLOAD_NODATA = 2000007;
     
        /**  下载数据超过10W */
        public static readonly int BATCH_DOWNLOAD_OVERMAXCOUNT = 2000008;

        /** 批量上传任务数超过maxTaskCount */
        public static readonly int BATCH_UPLOAD_OVER_MAXTASKCOUNT = 2000009;

        /** 文件大小超过1024*1024，1M */
        public static readonly int BATCH_UPLOAD_OVER_MAXFILESIZE = 2000010;

        /** 文件格式错误,必须是xls */
        public static readonly int BATCH_UPLOAD_FILE_FORMATERROR = 2000011;

        /** 监控批量API专用 文件格式错误,必须是zip格式*/
        public static readonly int BATCH_UPLOAD_FILE_API_FORMATERROR = 2000012;

        /** 监控批量API专用 批量上传任务数超过maxTaskCount */
        public static readonly int BATCH_UPLOAD_API_OVER_MAXTASKCOUNT = 2000013;

        /** 监控文件夹名字含有特殊字符 */
        public static readonly int MONITOR_FOLDER_NAME_INVALIDCHAR = 2000014;

        /** 监控文件夹名字已经存在 */
        public static readonly int MONITOR_FOLDER_NAME_EXISTED = 2000015;

        /** 请输入监控文件夹名字 */
        public static readonly int MONITOR_FOLDER_NAME_EMPTY = 2000016;

        /** 监控文件夹名字超长 */
        public static readonly int MONITOR_FOLDER_NAME_OVERLENGTH = 2000017;

        /** 没有监控文件夹只备份原有监控词 */
        public static readonly int MONITOR_DOWNLOAD_NODATA = 2000018;

        /** 文件上传失败，上传的文件为空 */
        public static readonly int BATCH_UPLOAD_FILE_ISNULL = 2000019;

        /**  头等舱文件夹到达{0} */
        public static readonly int FIRST_CLASS_FOLDER_OVERCOUNT = 2010001;

        /**  头等舱关键词到达{0} */
        public static readonly int FIRST_CLASS_KEY_OVERCOUNT = 2010002;

        /**  头等舱文件夹名字含有特殊字符 */
        public static readonly int FIRST_CLASS_FOLDER_NAME_INVALIDCHAR = 2010003;

        /**  头等舱文件夹名字已经存在  */
        public static readonly int FIRST_CLASS_FOLDER_NAME_EXISTED = 2010004;

        /**  请输入头等舱文件夹名字 */
        public static readonly int FIRST_CLASS_FOLDER_NAME_EMPTY = 2010005;

        /**  储集舱文件夹名字超长 */
        public static readonly int FIRST_CLASS_FOLDER_NAME_OVERLENGTH = 2010006;

        /**  请选择要添加的关键词！  */
        public static readonly int FIRST_CLASS_KEY_NOSELECTEDKEY = 2010007;

        /**  请选择头等舱文件夹  */
        public static readonly int FIRST_CLASS_KEY_NOTSELECTFOLDER = 2010008;

        /**  关键词已存在头等舱  */
        public static readonly int FIRST_CLASS_KEY_EXISTED = 2010009;

        /**  关键词没有抢占黄金位资格！ */
        public static readonly int FIRST_CLASS_KEY_NOT_QUALIFIED = 2010010;

        /**  所选计划状态全部为暂停状态  */
        public static readonly int FIRST_CLASS_PLAN_PAUSED = 2010011;

        /**  所选组状态全部为暂停状态 */
        public static readonly int FIRST_CLASS_GROUP_PAUSED = 2010012;

        /**  头等舱文件夹不存在*/
        public static readonly int FIRST_CLASS_FOLDER_NOT_EXIST = 2010013;

        /**  头等舱计划或组正在添加中  */
        public static readonly int FIRST_CLASS_PLAN_GROUP_ADDING = 2010014;

        /**  头等舱账户下关键词将超数  */
        public static readonly int FIRST_CLASS_ACCOUNT_KEY_OVERCOUNT = 2010015;


        /**  价格预估参数非法 */
        public static readonly int TOOL_PRICE_ESTIMATE_PARAM_INVALID = 2070001;

        /**  数字验证校验码错误 */
        public static readonly int TOOL_PRICE_ESTIMATE_CHECK_CODE_INVALID = 2070002;

        /**  账户ID为空 */
        public static readonly int TOOL_PRICE_ESTIMATE_ACCOUNTID_NULL = 2070003;

        /**  请输入关键词 */
        public static readonly int TOOL_PRICE_ESTIMATE_KEY_NULL = 2070004;

        /**  超过100个关键词 */
        public static readonly int TOOL_PRICE_ESTIMATE_KEY_MAXNUM = 2070005;

        /**  组数与关键词不匹配 */
        public static readonly int TOOL_PRICE_ESTIMATE_GRPID_INVALID = 2070006;

        /**  最高出价非法范围 */
        public static readonly int TOOL_PRICE_ESTIMATE_CHECK_MAX_PRICE_INVALID = 2070007;

        /**  投放地域非法 */
        public static readonly int TOOL_PRICE_ESTIMATE_CHECK_REGION_INVALID = 2070008;

        /**  投放时段非法 */
        public static readonly int TOOL_PRICE_ESTIMATE_CHECK_ADTIME_INVALID = 2070009;

        /**  接口异常 */
        public static readonly int TOOL_PRICE_ESTIMATE_INTERFACE_ERROR = 2070010;

        /**  关键词有特殊字符 */
        public static readonly int TOOL_PRICE_ESTIMATE_KEYWORD_ILLEGAL_CHAR = 2070011;

        /**  关键词超长 */
        public static readonly int TOOL_PRICE_ESTIMATE_KEYWORD_OUT_LEN = 2070012;

        /**  关键词格式错误 */
        public static readonly int TOOL_PRICE_ESTIMATE_KEYWORD_FORMMAT_ERROR = 2070013;

        /**  ip已经存在 */
        public static readonly int TOOL_EXCLUDED_IP_EXISTED_IP = 2080001;

        /**  ip地址不规范 */
        public static readonly int TOOL_EXCLUDED_IP_INVALID = 2080002;

        /**  本次添加的ip地址重复 */
        public static readonly int TOOL_EXCLUDED_IP_DUPLICATED = 2080003;

        /**  ip数量到达25个的最大量 */
        public static readonly int TOOL_EXCLUDED_IP_MAX_NUM = 2080004;

        /**  操作对象不存在 */
        public static readonly int TOOL_EXCLUDED_IP_NOT_EXISTED = 2080005;
        
        /**  调用服务器错误 */
        public static readonly int TOOL_QUALITY_CALL_SERVER_ERROR = 2090001;

        /**  对不起，您没有查询优质创意碎片的权限 */
        public static readonly int TOOL_QUALITY_IDEA_FRAGMENT_NOPERMISSION = 2090002;

        /**  超过5万 */
        public static readonly int TOOL_QUALITY_MAX_NUM = 2090003;
 
        /**  [回收站]请确认待操作的数据量和回收站词量都未超过上限！343 */
        public static readonly int TOOL_RECOMMENDKEY_TRASH_OUT_MAX_NUMBER = 2100000;

        /** 方案保存失败 */
        public static readonly int RECOMMENDCASE_SAVE_FALIED = 2100001;

        /** rt为空 */
        public static readonly int RECOMMENDCASE_IS_NULL = 2100002;

        /** 公司电话包含非法字符 */
        public static readonly int RECOMMENDCASE_TEL_INVALIDCHAR = 2100003;

        /** 输入关键词为空 */
        public static readonly int RECOMMENDCASE_KEYS_IS_NULL = 2100004;

        /** 已存在的推广组为空 */
        public static readonly int RECOMMENDCASE_EXIST_GRP_IS_NULL = 2100005;

        /** 对不起，您预览的方案已不存在！*/
        public static readonly int TOOL_RECOMMENDCASE_NOT_EXIST = 2100010;


        /** 对不起，您提交的创意没有做任何修改，请先修改再提交！*/
        public static readonly int TOOL_RECOMMENDCASE_IDEA_NOT_MODIFIED = 2100012;

        /** 对不起，您要修改的创意不存在！*/
        public static readonly int TOOL_RECOMMENDCASE_IDEA_NOT_EXIST = 2100014;

        /** 对不起，您提交的创意与方案组内其他的创意重复！*/
        public static readonly int TOOL_RECOMMENDCASE_IDEA_EDIT_DUPLICACED = 2100016;

        /** 对不起，出价应大于0.1元，小于等于999.99元！*/
        public static readonly int TOOL_RECOMMENDCASE_PRICE_INVALID = 2100018;

        /** 对不起，您的方案不处于待提交状态，无法提交！*/
        public static readonly int TOOL_RECOMMENDCASE_CANNOT_SUBMIT = 2100020;

        /** 对不起，正在制作和正在提交中的方案不能进行预览！*/
        public static readonly int TOOL_RECOMMENDCASE_CANNOT_PREVIEW = 2100022;

        /** 对不起，方案中没有内容，请重新获取方案！*/
        public static readonly int TOOL_INITIATIVE_CASE_NO_KEY = 2100024;
        
        /// <summary>
        /// This code and the ones up to 2103014 have no entry in the static constructor, so getMsg
        /// returns an empty string for them.
        /// </summary>
        public static readonly int TOOL_RECOMMENDKEY_SEED_WORD_OUT_MAXNUM = 2103001;

        /// <summary>
        /// No message is registered, and getMsg gives an empty string.
        /// </summary>
        public static readonly int TOOL_RECOMMENDKEY_EXCLUSIVE_WORD_OUT_MAXNUM = 2103002;

        /// <summary>
        /// No message is registered, and getMsg gives an empty string.
        /// </summary>
        public static readonly int TOOL_RECOMMENDKEY_INCLUSIVE_WORD_OUT_MAX = 2103003;

        /// <summary>
        /// No message is registered, and getMsg gives an empty string.
        /// </summary>
        public static readonly int TOOL_RECOMMENDKEY_FILEIDMD5_INVALID = 2103004;

        /// <summary>
        /// No message is registered, and getMsg gives an empty string.
        /// </summary>
        public static readonly int TOOL_RECOMMENDKEY_NOT_GENERATED = 2103005;

        /// <summary>
        /// No message is registered, and getMsg gives an empty string.
        /// </summary>
        public static readonly int TOOL_RECOMMENDKEY_GENERATED_EXCEPTION = 2103006;

        /// <summary>
        /// No message is registered, and getMsg gives an empty string.
        /// </summary>
        public static readonly int TOOL_RECOMMENDKEY_ASYNC_SEED_WORD_OUT_MAXNUM = 2103007;

        /// <summary>
        /// No message is registered, and getMsg gives an empty string.
        /// </summary>
        public static readonly int TOOL_RECOMMENDKEY_PV_INVALID = 2103008;

        /// <summary>
        /// No message is registered, and getMsg gives an empty string.
        /// </summary>
        public static readonly int TOOL_RECOMMENDKEY_COMPETITION_INVALID = 2103009;

        /// <summary>
        /// No message is registered, and getMsg gives an empty string.
        /// </summary>
        public static readonly int TOOL_RECOMMENDKEY_CUSTOM_ID_INVALID = 2103010;

        /// <summary>
        /// No message is registered, and getMsg gives an empty string.
        /// </summary>
        public static readonly int TOOL_RECOMMENDKEY_CUSTOM_TYPE_INVALID = 2103011;

        /**  推词关键词超过{0}个上限 */
        public static readonly int TOOL_RECOMMENDKEY_SEED_WORD_OUT_MAX_LEN = 2103012;

        /**  flag 非法 */
        public static readonly int TOOL_RECOMMENDKEY_FLAG_INVALID = 2103013;

        /** 并发过大，系统繁忙，请稍候继续！ */
        public static readonly int MAX_CONCCURENCY_REACH = 2103014;


        /**  avragerank task id invalid */
        public static readonly int TOOL_CPC_AVG_RANK_ID_INVALID = 2105001;

        /**  avragerank not generated */
        public static readonly int TOOL_CPC_AVG_RANK_NOT_GENERATED = 2105002;

        /**  avragerank generated exception */
        public static readonly int TOOL_CPC_AVG_RANK_GENERATED_EXCEPTION = 2105003;

        /**  avragerank没有权限 */
        public static readonly int TOOL_CPC_AVG_RANK_NO_AUTH = 2105004;

        /**  avragerank device-type 请求平均排名接口时设备参数错误 */
        public static readonly int CPC_RANK_DEVICETYPE_ERROR = 2105005;
      
        /** 报告参数不能为空！*/
        public static readonly int REPORT_CLASSIC_PARAM_INVALID = 7100000;

        /** 报告类型错误！ */
        public static readonly int REPORT_CLASSIC_REPORTTYPE_INVALID = 7100001;

        /** 报告统计类型错误！（总统计/分日统计）*/
        public static readonly int REPORT_CLASSIC_SUMTYPE_INVALID = 7100002;

        /** 对不起，查询的日期必须从2007年1月开始，请您再次查询！*/
        public static readonly int REPORT_CLASSIC_TIME_START_INVALID = 7100003;

        /** 对不起，查询日期应该小于当前日期！如需要查询今日数据，请在下拉框中选择。*/
        public static readonly int REPORT_CLASSIC_TIME_END_INVALID = 7100004;

        /** 对不起，结束日期应该不小于开始日期，请您再次查询！*/
        public static readonly int REPORT_CLASSIC_TIME_ENDBEFORESART = 7100005;

        /** 对不起，开始和结束日期的跨度不能超过一年，请您再次查询！*/
        public static readonly int REPORT_CLASSIC_TIMERANGE_INVALID = 7100006;

        /** 对不起，您查询的数据量过大（已超过了5兆），将影响您的正常下载。请您在页面查看，或者缩小范围重新查询后再下载报告。*/
        public static readonly int REPORT_CLASSIC_DOWNLOAD_MAXSIZE = 7100007;

        /** 对不起，创意查询的日期不能早于2011年，请您再次查询！*/
        public static readonly int REPORT_CLASSIC_IDEA_TIMESTART_INVALID = 7100008;

        /** {0}前的数据不提供不同设备类型查询！*/
        public static readonly int REPORT_CLASSIC_DEVICE_TYPE_INVALID = 7100010;


        /** 您提交的报告参数为空，请选择参数！*/
        public static readonly int REPORT_CUSTOM_PARAM_NULL = 7200000;

        /** 您提交的报告名称已经存在，请重新输入！*/
        public static readonly int REPORT_CUSTOM_REPORTNAME_EXISTING = 7200001;

        /** 请注意，每个账户内的天报/周报/月报各不能超过10份，定制报告总计不能超过20份。*/
        public static readonly int REPORT_CUSTOM_REPORTNUMBER_TOOMANY = 7200002;

        /** 时间参数错误！*/
        public static readonly int REPORT_CUSTOM_TIMETYPE_INVALID = 7200003;

        /** 历史报告统计粒度错误！*/
        public static readonly int REPORT_CUSTOM_DATADEVIDETYPE_INVALID = 7200004;

        /** 未来报告统计粒度错误！*/
        public static readonly int REPORT_CUSTOM_TIMESPANTYPE_INVALID = 7200005;

        /** 请选择开始时间！*/
        public static readonly int REPORT_CUSTOM_STARTTIME_NULL = 7200006;

        /** 请选择结束时间！*/
        public static readonly int REPORT_CUSTOM_ENDTIME_NULL = 7200007;

        /** 对不起，查询日期应该小于当前日期，请您再次查询！*/
        public static readonly int REPORT_CUSTOM_TIME_END_INVALID = 7200008;

        /** 对不起，结束日期应该不小于开始日期，请您再次查询！*/
        public static readonly int REPORT_CUSTOM_TIME_ENDBEFORESART = 7200009;

        /** 对不起，开始和结束日期的跨度不能超过一年，请您再次查询！*/
        public static readonly int REPORT_CUSTOM_TIME_ONEYEAR = 7200010;

        /** 对不起，历史报告只提供一年以内的查询！*/
        public static readonly int REPORT_CUSTOM_TIME_BEFOREONEYEAR = 7200011;

        /** 对不起， 查询月份应该小于当前月份！*/
        public static readonly int REPORT_CUSTOM_TIME_MONTH = 7200012;

        /** 报告类型错误！*/
        public static readonly int REPORT_CUSTOM_REPORTTYPE_INVALID = 7200013;

        /** 对不起，请选择数据项！*/
        public static readonly int REPORT_CUSTOM_DATAITEM_NULL = 7200014;

        /** 数据项错误！*/
        public static readonly int REPORT_CUSTOM_DATAITEM_INVALID = 7200015;

        /** 请填写报告名称！*/
        public static readonly int REPORT_CUSTOM_REPORTNAME_NULL = 7200016;

        /** 您的报告名称超过了60个字节，请重新输入！*/
        public static readonly int REPORT_CUSTOM_REPORTNAME_LENGTH = 7200017;

        /** 请填写email！*/
        public static readonly int REPORT_CUSTOM_EMAIL_NULL = 7200018;

        /** 您的email超过了1024个字节，请重新输入！*/
        public static readonly int REPORT_CUSTOM_EMAIL_LENGTH = 7200019;

        /** 您填写的email地址格式错误，请重新输入！*/
        public static readonly int REPORT_CUSTOM_EMAIL_FORMATINVALID = 7200020;

        /** 您填写的email地址最多不能超过10个，请重新输入！*/
        public static readonly int REPORT_CUSTOM_EMAIL_NUMBER = 7200021;

        /** 附件格式错误！*/
        public static readonly int REPORT_CUSTOM_FILETYPE_INVALID = 7200022;

        /** 对不起，创意报告暂不提供转化数据！*/
        public static readonly int REPORT_CUSTOM_IDEA_NOTRANSFORM = 7200023;

        /** 对不起，搜索词报告只提供点击数据！*/
        public static readonly int REPORT_CUSTOM_QUERYKEY_DATAITEM = 7200024;

        /** 对不起，搜索词报告只能按天和按周查看！*/
        public static readonly int REPORT_CUSTOM_QUERYKEY_TIMEUNIT = 7200025;

        /** 搜索词报告只提供最近30天的数据！*/
        public static readonly int REPORT_CUSTOM_QUERYKEY_DATE = 7200026;

        /** 对不起，您查询的数据量过大（已超过了5兆），将影响您的正常下载。请您在页面查看，或者缩小范围重新查询后再下载报告。*/
        public static readonly int REPORT_CUSTOM_DOWNLOAD_MAXSIZE = 7200027;

        /** 对不起，您操作的报告已不存在！*/
        public static readonly int REPORT_CUSTOM_TASK_HAS_DEL = 7200028;

        /** 对不起，您删除的报告正在运行，请运行完后再删除！*/
        public static readonly int REPORT_CUSTOM_TASK_RUNNING = 7200029;

        /** 对不起，报告结果数据已被删除！*/
        public static readonly int REPORT_CUSTOM_TASK_INSTANCE_HAS_DEL = 7200030;

        /** {0}前的数据不提供不同设备类型查询！*/
        public static readonly int REPORT_CUSTOM_DEVICE_TYPE_INVALID = 7200040;

        /** 报告参数不能为空！*/
        public static readonly int REPORT_TREND_PARAM_INVALID = 7300000;

        /** 报告类型错误！*/
        public static readonly int REPORT_TREND_REPORTTYPE_INVALID = 7300001;

        /** 报告时间范围错误！*/
        public static readonly int REPORT_TREND_TIMETYPE_INVALID = 7300002;

        /** 对不起，查询的日期必须从2007年1月开始，请您再次查询！*/
        public static readonly int REPORT_TREND_TIME_START_INVALID = 7300003;

        /** 对不起，查询日期应该小于当前日期！如需要查询今日数据，请在下拉框中选择。*/
        public static readonly int REPORT_TREND_TIME_END_INVALID = 7300004;

        /** 对不起，结束日期应该不小于开始日期，请您再次查询！*/
        public static readonly int REPORT_TREND_TIME_ENDBEFORESART = 7300005;

        /** 对不起，开始和结束日期的跨度不能超过365天，请您再次查询！*/
        public static readonly int REPORT_TREND_TIMERANGE_INVALID = 7300006;

        /** 对不起，您查询的数据量过大（已超过了5兆），将影响您的正常下载。请您在页面查看，或者缩小范围重新查询后再下载报告。*/
        public static readonly int REPORT_TREND_DOWNLOAD_MAXSIZE = 7300007;

        /** 对不起，创意查询的日期不能早于2011年，请您再次查询！*/
        public static readonly int REPORT_TREND_IDEA_TIMESTART_INVALID = 7300008;

        /** 指标类型错误！*/
        public static readonly int REPORT_TREND_INDICATOR_INVALID = 7300009;
        
        /** 报告统计范围有错 */
        public static readonly int REPORT_TREND_STATRANGE_INVALID = 7300010;
    
        /// <summary>
        /// The codes from here to the end of the field list carry no doc comment. Each one is
        /// registered in the static constructor, so its meaning is the message text given there.
        /// </summary>
        public static readonly int CPC_AD_OVERVIEW_DOWNLOAD_MAX = 8010010;

        /// <summary>
        /// This code starts an 8020xxx block of its own. 8010010 sits in a separate block before
        /// it, and the 9000xxx image codes follow. Its only text is registered near the end of the
        /// static constructor and has no placeholder, so getMsg(8020001) returns that sentence
        /// unchanged.
        /// </summary>
        public static readonly int ANALYSIS_PAUSE_KEY_TOO_MUCH = 8020001;

        /// <summary>
        /// This code opens the 9000xxx image block that the last registrations in the static
        /// constructor use. In this class the block holds 9000032 and 9000040 to 9000045. No field
        /// has a number from 9000033 to 9000039, so getMsg for any of those numbers returns an
        /// empty string.
        /// </summary>
        public static readonly int CUT_IMAGE_PARA_NOTSUITABLE = 9000040;

        /// <summary>
        /// This value is lower than its neighbours. Codes only have to be unique, not in order.
        /// Uniqueness is checked only for codes passed to addToMsgMap, so a code that is never
        /// registered could share a number without any error.
        /// </summary>
        public static readonly int IMAGEREQUESTTYPE_SUFFIX_ERROR = 9000032;

        /// <summary>
        /// IMAGE_SIZE_ERROR and IMAGE_EXCESS_MAX_SIZE (9000043) both report an image that is too
        /// large, but their texts differ: this one states a fixed size and the other only says the
        /// maximum is exceeded. The text alone does not show which check failed, so callers that
        /// need to know must compare the codes.
        /// </summary>
        public static readonly int IMAGE_SIZE_ERROR = 9000041;
 
        /// <summary>
        /// The text registered for this code tells the user that the image server is busy and to
        /// retry later. So unlike the codes around it, it reports a service condition rather than
        /// bad input. The text has no placeholder.
        /// </summary>
        public static readonly int IMGAE_UPLOAD_SOGOUOP_RETURN_NULL = 9000042;
 
        /// <summary>
        /// Unlike IMAGE_SIZE_ERROR, this text gives no number. A caller that wants to show the
        /// actual limit must build that part itself, because getMsg adds nothing to the stored
        /// text.
        /// </summary>
        public static readonly int IMAGE_EXCESS_MAX_SIZE = 9000043;
 
        /// <summary>
        /// At 9000045 this is the highest image code, yet it is declared before IMAGE_IS_NULL
        /// (9000044). Dictionary lookup does not depend on order, so declaration and registration
        /// order can differ from numeric order without changing what getMsg returns.
        /// </summary>
        public static readonly int IMAGE_WIDTH_LENGTH_ERROR = 9000045;

        /// <summary>
        /// Declaration order does not need to match numeric order. Here 9000044 follows 9000045.
        /// </summary>
        public static readonly int IMAGE_IS_NULL = 9000044;
        #region 错误码和错误信息
        /// <summary>
        /// Maps each code to its message. It is written only by the static constructor, before any
        /// other member of the class can be reached. After that it is only read, and Dictionary
        /// allows concurrent readers as long as nothing writes.
        /// </summary>
        private static Dictionary<int, String> msgMap = new Dictionary<int, String>();

        /// <summary>
        /// Registers one message. Each code may be registered only once. A second registration of
        /// the same number throws, and because this runs inside the static constructor, that
        /// failure breaks the whole type.
        /// </summary>
        private static void addToMsgMap(int code, String msg)
        {

            // Checked before Add so that a duplicate code shows the number in the exception text.
            // Dictionary.Add would throw on a duplicate anyway, but its message does not include
            // the key.
            if (msgMap.ContainsKey(code))
            {
                // The number is appended to the text, so a second registration of 9000044 gives
                // "code already existed in msgMap. code:9000044". This throw happens inside the
                // static constructor, so callers never catch this Exception directly. The runtime
                // wraps it as the inner exception of the TypeInitializationException they receive.
                throw new Exception("code already existed in msgMap. code:" + code);
            }
            // This line is reached only after ContainsKey has returned false, so this Add cannot
            // meet a duplicate key. The text is stored exactly as passed, including leading spaces
            // and embedded newlines. Nothing here trims or checks it, so a null msg would also be
            // stored and later returned by getMsg.
            msgMap.Add(code, msg);

        }

        /// <summary>
        /// Looks up the message for a code. Unknown or unregistered codes, including SUCCESS (0),
        /// return an empty string and never null or an exception. Many messages are templates
        /// containing {0}, and they are returned raw, so the caller has to apply string.Format.
        /// </summary>
        public static String getMsg(int code)
        {
            // The lookup takes two steps, ContainsKey and then the indexer. That is consistent
            // only because msgMap never changes after the static constructor, so a key found here
            // is still present on the next line. A negative number such as getMsg(-1) fails this
            // test and falls through to the empty result.
            if (msgMap.ContainsKey(code))
            {
                // The stored string is returned as it is. A text that holds {0} still contains the
                // placeholder at this point. For example, getMsg(MONITOR_KEY_NOTINCPC) gives the
                // raw template, and only string.Format(text, "abc") produces "关键词abc已不存在！".
                return msgMap[code];
            }
            // The empty string is the "no message" result. Callers cannot tell an unknown code
            // apart from one that is deliberately silent.
            return "";
        }
      
        /// <summary>
        /// Runs once, before the first use of ErrorCode. All static field initializers, including
        /// msgMap and every code value, have already run by then. If any addToMsgMap call throws,
        /// for example on a duplicate code, the type fails to initialise. Every later access to
        /// ErrorCode then throws TypeInitializationException, not only getMsg.
        /// </summary>
        static ErrorCode() {
            //用户管理
            addToMsgMap(USERID_NOT_EXIST, "用户Id不存在");
            // Messages for codes 2 to 27 are a mix of English and Chinese text. Callers get back
            // whatever text is stored, with no localisation step.
            addToMsgMap(USER_OP_NOAUTH, "用户操作没权限");
            // SYSTEM_ERROR (3) and SERVICE_ERROR (19) both describe an internal failure but carry
            // different texts. A caller that has to tell them apart compares the codes rather than
            // matching the texts.
            addToMsgMap(SYSTEM_ERROR, "系统错误");
            // PARAM_ISNULL (4) and REQUEST_OBJECT_NULL (50) both cover missing input, each with
            // its own code and text. Nothing in this class links the two, so the code a check
            // raises depends only on which constant that check uses.
            addToMsgMap(PARAM_ISNULL, "参数为空");
            // The English messages for 5 to 11 refer to fields of the request header.
            addToMsgMap(LACK_USERNAME, "username is not set in request header");
            // Each credential in the request header has a pair of codes: absent (5, 7, 9) and
            // present but rejected (6, 8, 10). Because the pairs are kept separate, a client can
            // tell a missing header field from a wrong one by the code alone.
            addToMsgMap(USERNAME_INVALID, "username is invalid");
            addToMsgMap(LACK_PASSWORD, "password is not set in request header");
            addToMsgMap(PASSWORD_INVALID, "password is invalid");
            addToMsgMap(LACK_TOKEN, "token is not set in request header");
            addToMsgMap(TOKEN_INVALID, "token is invalid");
            // A token has a third state beside missing and invalid. Code 11 marks a token that has
            // been deleted. Its text differs from code 10 only in the last word, so a caller that
            // reacts differently to the two must compare the numbers.
            addToMsgMap(TOKEN_DELETED, "token is deleted");

            // The constant is named USER_INVALID, but the registered text refers to the target
            // field of the request header. getMsg returns this text, so users see the target
            // wording.
            addToMsgMap(USER_INVALID, "the target in request header is invalid");
            // Codes 13 and 14 cover not having applied for an API, and codes 15 and 16 cover not
            // being authorised to log in to one. The texts for 14 and 16 themselves say the
            // service is not supported currently, so any caller that raises them passes that note
            // on to the user.
            addToMsgMap(USER_NOT_APPLY_SEARCH_API, "you didn't apply for search marking API Service");
            addToMsgMap(USER_NOT_APPLY_UNION_API, "you didn't apply for union API service, (not supported currently)");

            addToMsgMap(USER_NOT_AUTHORIZED_LOGIN_SEARCH_API, "you are not authorized to login search marking API Service");
            addToMsgMap(USER_NOT_AUTHORIZED_LOGIN_UNION_API, "you are not authorized to login union API service, (not support currently)");
            // Code 17 concerns operating on the target named in the request header. Code 2 is a
            // general lack of permission with a Chinese text. Both are registered, so either one
            // can be returned.
            addToMsgMap(NOT_AUTHORIZED_OP_USER, "you are not authorized to operate the target provided in request header");

            // The quota text is short and has no placeholder. It does not include the size of the
            // quota or how much of it remains, so a caller that wants to report those values has
            // to add them itself.
            addToMsgMap(QUOTA_NOT_ENOUGH, "配额不足");
            addToMsgMap(SERVICE_ERROR, "未知服务器错误");
            addToMsgMap(REQUEST_HEADER_INVALID, "请求头信息不合法");
            // REQUEST_HEADER_INVALID (20) concerns the header and SOAP_INVALID (21) concerns the
            // SOAP content. Both texts say the part is not valid and give no reason.
            addToMsgMap(SOAP_INVALID, "请求的soap信息不合法");
            // The agent codes cover a missing agent password (22) and an invalid agent username or
            // password (23, 24). This class declares no code for a missing agent username.
            addToMsgMap(LACK_AGENT_PASSWORD, "agent password is not set in request header");
            addToMsgMap(AGENT_USERNAME_INVALID, "agent username is invalid");
            addToMsgMap(AGENT_PASSWORD_INVALID, "agent password is invalid");
            // NOT_API_USER (25) is separate from the codes 13 to 16, which cover applying for and
            // logging in to an API. Its English text states only that the caller is not an API
            // user.
            addToMsgMap(NOT_API_USER, "you are not a API user");
            // BAN_IP (26) reports that the calling IP is blocked. Unlike the excluded-IP tool
            // codes in 2080xxx, its text has no placeholder for the address.
            addToMsgMap(BAN_IP, "该IP已经被封禁");
            // KEY_OUT_OF_DATE (27) has an English text and no placeholder, so the text does not
            // say which key has expired or when.
            addToMsgMap(KEY_OUT_OF_DATE, "key is out of date");

            //客户端版本升级
            addToMsgMap(INVALID_ADMIN_VERSION, "The version of client is out of date, please upgrade");
            // BATCH_OUT_NUMBER (29) shares the request-level range 1..56 with the authentication
            // codes.
            addToMsgMap(BATCH_OUT_NUMBER, "more than the bulk");

            //账户状态
            addToMsgMap(INVALID_ACCOUNT_STATUS, "your account status is invalid, please contact melrorix custom service");

            // Codes 50 and 51 sit in a separate block after 30, and 31 to 49 are unused.
            addToMsgMap(REQUEST_OBJECT_NULL, "请求对象为NULL");
            // Code 50 is for a request object that is null, and code 51 is for one that exists but
            // contains null. The two texts differ only in 为 versus 包含, which a reader may easily
            // miss, so the code is the clearer signal.
            addToMsgMap(REQUEST_OBJECT_CONTAINS_NULL, "请求对象包含NULL");

            //账户下载
            addToMsgMap(ACCOUNT_DOWNLOAD_FORMAT_INVALID, "一键导出文件格式错误");
            // The text names accountFileId, while the constant name says FILEPATHMD5. The text
            // registered here is what callers receive.
            addToMsgMap(ACCOUNT_DOWNLOAD_FILEPATHMD5_INVALID, "整账户下载accountFileId无效");
            addToMsgMap(ACCOUNT_DOWNLOAD_EXCEPITON, "整账户下载过程出现异常");
            addToMsgMap(ACCOUNT_DOWNLOAD_FILE_NOT_GENERATED, "整账户下载文件未生成");
            // Code 56 reports that the account already has a download request being processed. It
            // is the highest code registered in the request-level range, and the next code
            // registered after it is 1000002.
            addToMsgMap(ACCOUNT_DOWNLOAD_EXIST, "该账户有正在处理的下载请求");

            //账户管理
            addToMsgMap(ACCOUNT_BUDGET_NOT_INTEGER, "账户预算不是数字");
            // ACCOUNT_BUDGET_OUT_RANGE and CPCPLAN_BUDGET_OUT_RANGE use the same text but are
            // distinct codes. Messages may repeat; only codes must be unique.
            addToMsgMap(ACCOUNT_BUDGET_OUT_RANGE, "每日预算过大将失去意义，请调整或不设置预算！");
            // This code shares its text with CPCPLAN_BUDGET_OUT_MAX_TIMES. The field comment gives
            // a cap of 5 per day, but the text states no number, so changing that cap needs no
            // edit to this message.
            addToMsgMap(ACCOUNT_BUDGET_OUT_MAX_TIMES, "对不起，您的操作已到达每日调整次数的上限！请改日调整！");
            // Region checks use three codes with different texts: ACCOUNT_REGION_INVALID (1000005)
            // for the account, and CPCPLAN_REGION_INVALID (1005006) and CPCPLAN_INVALID_AD_REGION
            // (1005038) for plans.
            addToMsgMap(ACCOUNT_REGION_INVALID, "账户投放地区无效");
            // The account-level IP exclusion codes 1000006 and 1000007 are separate from the tool
            // codes 2080001 to 2080005. The tool texts name the address through {0}, and these two
            // texts have no placeholder.
            addToMsgMap(ACCOUNT_IP_EXCLUSION_OUT_MAX_NUMBER, "IP排除数超过最大限制");
            addToMsgMap(ACCOUNT_IP_EXCLUSION_INVALID, "IP排除输入值有误");

            // The minimum of 50 appears only in this text. Changing the actual limit elsewhere
            // would not update this message.
            addToMsgMap(ACCOUNT_BUDGET_TOO_LITTLE, "为了保证推广效果，每日预算不能低于50元！");

            // ACCOUNTID_NOT_EXIST (1000038) is registered before codes 1000011 to 1000025.
            // Registration order has no effect on getMsg. It matters only in deciding which call
            // throws first if a number is repeated.
            addToMsgMap(ACCOUNTID_NOT_EXIST, "账户ID不存在");

            // The four codes from 1000011 to 1000014 cover ids that are not found. The four from
            // 1000015 to 1000018 cover items already deleted. Some of their messages are
            // identical, so callers that need to tell them apart must compare codes, not text.
            addToMsgMap(CPCPLANID_NOT_EXIST, "计划不存在");
            addToMsgMap(CPCGRPID_NOT_EXIST, "推广组不存在");
            addToMsgMap(CPCID_NOT_EXIST, "关键词不存在");
            addToMsgMap(CPCIDEAID_NOT_EXIST, "创意不存在");

            addToMsgMap(CPCPLAN_NOT_EXIST, "推广计划已不存在");
            addToMsgMap(CPCGRP_NOT_EXIST, "推广组不存在");
            addToMsgMap(CPC_NOT_EXIST, "关键词已不存在");
            addToMsgMap(CPCIDEA_NOT_EXIST, "创意不存在");

            // The four permission codes from 1000019 to 1000022 cover plan, group, keyword and
            // idea. They are the per-entity counterparts of code 17, which covers the header's
            // target.
            addToMsgMap(NOT_AUTHORIZED_OP_CPCPLAN, "没有权限操作计划");
            addToMsgMap(NOT_AUTHORIZED_OP_CPCGRP, "没有权限操作推广组");
            addToMsgMap(NOT_AUTHORIZED_OP_CPC, "没有权限操作关键词");
            addToMsgMap(NOT_AUTHORIZED_OP_CPCIDEA, "没有权限操作创意");

            // CPCPLANID_NOT_MATCH_CPCGRPID (1000023) covers a group id that belongs to another
            // plan. Its text names neither id.
            addToMsgMap(CPCPLANID_NOT_MATCH_CPCGRPID, "推广组与计划不匹配");
            // CPCIDEA_IS_NULL (1000024) has the short text "创意为空". The idea module has its own
            // blank-field codes in 1015xxx.
            addToMsgMap(CPCIDEA_IS_NULL, "创意为空");


            // The limit of five million keywords is stated only inside this message.
            addToMsgMap(ACCOUNT_CPC_COUNT_OUT_MAX_NUM, "账户里的关键词已超过上限，最多能添加500万个。建议删除不需要的关键词，再进行添加。有任何疑问可详询您的代理商或搜狗客服。");

            // A plan name has three separate checks with their own codes: blank (1005002), too
            // long (1005003) and illegal characters (1005040). The texts give no length limit.
            addToMsgMap(CPCPLAN_NAME_BLANK, "计划名称为空");
            addToMsgMap(CPCPLAN_NAME_OUT_LEN, "计划名称超出长度范围");
            // The plan budget text says the budget is not an integer. The account budget text
            // (1000002) says not a number. So the same kind of error reads differently depending
            // on the level.
            addToMsgMap(CPCPLAN_BUDGET_NOT_INTEGER, "计划预算不是整数");
            addToMsgMap(CPCPLAN_BUDGET_OUT_RANGE, "每日预算过大将失去意义，请调整或不设置预算！");
            // This text says the region value is not valid. CPCPLAN_INVALID_AD_REGION (1005038)
            // says the region is invalid, and its text ends with a period. Only the code tells
            // which check fired.
            addToMsgMap(CPCPLAN_REGION_INVALID, "计划投放地域值非法");
            // CPCPLAN_ISUNION_SHOW_INVALID (1005007) rejects a value that is not valid for the
            // plan's association flag. The text does not list which values are accepted.
            addToMsgMap(CPCPLAN_ISUNION_SHOW_INVALID, "计划是否关联值非法");
            // The limit of 300 plans is stated only in this text.
            addToMsgMap(CPCPLAN_OUT_MAX_NUMBER, "同一个账号下计划数超过300个");
            // CPCGRP_DUPLICATE_WITH_EXSIT registers this same text. A clash with a stored plan
            // name and a clash with a stored group name therefore show the same sentence, and only
            // the code tells whether a plan or a group was meant.
            addToMsgMap(CPCPLAN_DUPLICATE_WITH_EXSIT, "该名称已存在！请重新设置！");
            // This code pairs with 1005009. This one covers a name repeated within a single batch
            // of plans being added, and 1005009 covers a clash with a name already stored.
            addToMsgMap(CPCPLAN_DUPLICATE_WITH_ADD, "与本次新增的计划名称重复");
            // CPCPLAN_POSTTIME_INVALID (1005011) asks the user to choose a time slot.
            // CPCPLAN_SCHEDULE_INVALID (1005030) also concerns the schedule, but its text says the
            // schedule is not valid.
            addToMsgMap(CPCPLAN_POSTTIME_INVALID, "请选择广告投放时间段！");
            addToMsgMap(CPCPLAN_BUDGET_OUT_MAX_TIMES, "对不起，您的操作已到达每日调整次数的上限！请改日调整！");
            // This text repeats ACCOUNT_BUDGET_TOO_LITTLE, including the minimum of 50. The same
            // limit for accounts and plans is therefore stated in two registrations, and both must
            // be changed together.
            addToMsgMap(CPCPLAN_BUDGET_TOO_LITTLE, "为了保证推广效果，每日预算不能低于50元！");

            // Two codes cover a blank negative keyword, CPCPLAN_NEGATIVE_KEY_BLANK (1005014) and
            // DENY_KEY_IS_BLANK (1005048). Their texts differ, and the second one asks the user to
            // fill the field in.
            addToMsgMap(CPCPLAN_NEGATIVE_KEY_BLANK, "否定关键词为空");
            addToMsgMap(CPCPLAN_NEGATIVE_KEY_ILLEGAL_CHAR, "否定关键词含有特殊字符");
            addToMsgMap(CPCPLAN_NEGATIVE_KEY_OUT_LEN, "否定关键词超长");
            // {0} is filled with the position of the offending item, for example "第3个否定关键词格式错误"
            // after string.Format(msg, 3).
            addToMsgMap(CPCPLAN_NEGATIVE_KEY_FORMMAT_ERROR, "第{0}个否定关键词格式错误");
            // The "\n" here is a real newline, so the list of plans substituted into {0} starts on
            // its own line.
            addToMsgMap(CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_EXSIT, "以下推广计划本次添加的否定关键词与该计划已有的否定/精确否定关键词重复\n{0}");
            // This code covers negative keywords repeated literally within the input.
            // CPCPLAN_DENYKEY_DUPLICATE_ONLYINPUT (1005041) covers repeats across both kinds of
            // negative keyword and lists them in {0}.
            addToMsgMap(CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_ADD, "否定关键词直接字面重复");
            // The limit stated here is 100, while CPCPLAN_NEGATIVE_KEY_OUT_MAX_NUMBER_SAMPLE
            // states 200. They are separate codes with separate texts.
            addToMsgMap(CPCPLAN_NEGATIVE_KEY_OUT_MAX_NUMBER, "以下推广计划添加的否定/精确否定关键词已超过100个的上限\n{0}！");
            // The exact-negative codes mirror the negative-keyword codes seven numbers higher.
            // Blank is 1005014 and 1005021, illegal character is 1005015 and 1005022, and so on up
            // to maximum number at 1005020 and 1005027.
            addToMsgMap(CPCPLAN_EXACT_NEGATIVE_KEY_BLANK, "精确否定关键词为空");
            addToMsgMap(CPCPLAN_EXACT_NEGATIVE_KEY_ILLEGAL_CHAR, "精确否定关键词含有特殊字符");
            addToMsgMap(CPCPLAN_EXACT_NEGATIVE_KEY_OUT_LEN, "精确否定关键词超长");
            // Like the negative-keyword version, {0} receives the position of the item.
            // string.Format(text, 2) gives "第2个精确否定关键词格式错误".
            addToMsgMap(CPCPLAN_EXACT_NEGATIVE_KEY_FORMMAT_ERROR, "第{0}个精确否定关键词格式错误");
            // This text says the exact negative keyword repeats a keyword in the system. The field
            // comment speaks of records in the current plan. The text registered here is what
            // callers see.
            addToMsgMap(CPCPLAN_EXACT_NEGATIVE_KEY_DUPLICATE_WITH_EXSIT, "精确否定关键词与当前系统中的关键词重复");
            addToMsgMap(CPCPLAN_EXACT_NEGATIVE_KEY_DUPLICATE_WITH_ADD, "精确否定关键词直接字面重复");
            // This text states no number. The limits that come with a list of plans are reported
            // by 1005020 and 1005052, whose texts carry {0}.
            addToMsgMap(CPCPLAN_EXACT_NEGATIVE_KEY_OUT_MAX_NUMBER, "精确否定关键词数目超过最大值");
            // Code 1005028 covers the same word entered as both a negative and an exact negative
            // keyword. Codes 1005042 and 1005043 cover the same conflict with keywords already
            // stored in the system.
            addToMsgMap(CPCPLAN_EXACT_NEG_KEY_DUPLICATE_WITH_NEG_KEY, "精确否定关键词与否定关键词重复");
            // Code 1005029 covers the combined count of both kinds of negative keyword. Its text
            // gives no number, so the user is not told the limit.
            addToMsgMap(CPCPLAN_NEG_KEY_AND_EXACT_NEG_KEY_OUT_MAX_NUMBER, "精确否定关键词与否定关键词加起来数目超过最大值");
            // DENY_KEY_IS_BLANK (1005048) is registered here among the 1005021 to 1005029 codes.
            // The other 1005030 to 1005053 codes follow, which shows again that registration order
            // does not follow numeric order.
            addToMsgMap(DENY_KEY_IS_BLANK, "否定关键词不能为空，请填写");


            // CPCPLAN_SCHEDULE_INVALID (1005030) only says the schedule is not valid and carries
            // no detail about which time slot failed.
            addToMsgMap(CPCPLAN_SCHEDULE_INVALID, "计划推广时段不合法");
            // The four "has pending items" codes 1005032 to 1005035 mirror the group codes 1010011
            // to 1010014 for keywords, ideas, shadow ideas and keyword URLs. The plan texts say
            // 计划内 and the group texts say 推广组内.
            addToMsgMap(CPCPLAN_HAS_UNCHECKCPC, "计划内存在待审核的关键词");
            addToMsgMap(CPCPLAN_HAS_UNCHECKCPCIDEA, "计划内存在待审核的创意");
            addToMsgMap(CPCPLAN_HAS_UNCHECKCPCIDEAMODI, "计划内存在待审核的影子创意");
            addToMsgMap(CPCPLAN_HAS_UNCHECKCPCKEYURL, "计划内存在待审核的关键词访问URL");
            // CPCPLAN_CREATE_PLAN_UNKNOEN_ERROR (1005036) is a catch-all for creating a plan. Its
            // text gives no cause.
            addToMsgMap(CPCPLAN_CREATE_PLAN_UNKNOEN_ERROR, "创建计划发生未知错误");
            // {0} receives the list of keywords that are already bought.
            addToMsgMap(CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_EXSITCPC, "以下关键词已购买，不可同时设置为否定关键词！{0}");
            // Besides 1005006, this is a second invalid-region code for plans, with different
            // wording and a trailing period.
            addToMsgMap(CPCPLAN_INVALID_AD_REGION, "计划的投放地域无效.");
            // Code 1005039 covers creating a plan while the account has no region set. The text
            // names the account region, not the plan region.
            addToMsgMap(CPCPLAN_CREATE_PLAN_ACCOUNT_REGION_NOT_SET, "创建计划时候账户推广地域未设置");
            // CPCPLAN_ILLEGAL_CHAR (1005040) covers plan names, while NEGATIVE_KEY_ILLEGAL_CHAR
            // (1005047) covers both kinds of negative keyword. Neither text names the characters
            // involved.
            addToMsgMap(CPCPLAN_ILLEGAL_CHAR, "计划名存在非法字符");
            // {0} receives the repeated entries themselves.
            addToMsgMap(CPCPLAN_DENYKEY_DUPLICATE_ONLYINPUT, "您输入的否定关键词或精确否定关键词重复:{0}");
            // Codes 1005042 and 1005043 report cross-kind clashes with stored keywords in one
            // direction each, with no placeholder. Codes 1005049 and 1005051 report the same
            // clashes with the plan names in {0}.
            addToMsgMap(CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_EXSIT_EXACT, "否定关键词与系统中已存在的精确否定关键词重复");
            addToMsgMap(CPCPLAN_EXACT_NEGATIVE_KEY_DUPLICATE_WITH_EXSIT_NEGATIVE, "精确否定关键词与系统中已经存在的否定关键词重复");
            // CPCPLAN_MOBILE_PRICE_RATE_OUT_RANGE (1005044) gives no range in its text, so the
            // bounds are not visible to the user.
            addToMsgMap(CPCPLAN_MOBILE_PRICE_RATE_OUT_RANGE, "计划的移动价格比例超出范围");
            // CPCPLAN_DEVICE_TYPE_ILLEGAL (1005045) rejects a device type value for the plan.
            // Extra ideas have their own device code, 1030016.
            addToMsgMap(CPCPLAN_DEVICE_TYPE_ILLEGAL, "计划的投放设备类型无效");
            // Code 1005046 matches CPCGRP_HAS_UNCHECKEXTRACPCIDEA (1010020) at group level, with
            // the same wording apart from the entity.
            addToMsgMap(CPCPLAN_HAS_UNCHECKCPCEXTRAIDEA, "计划内存在待审核的附加创意或其影子创意");
            // Code 1005047 covers both kinds of negative keyword in one message. The separate
            // codes 1005015 and 1005022 cover each kind alone.
            addToMsgMap(NEGATIVE_KEY_ILLEGAL_CHAR, "否定/精确否定关键词包含非法字符，请修改");
            // {0} receives the names of the plans concerned.
            addToMsgMap(CPCPLAN_EXACT_NEGATIVE_KEY_DUPLICATE_WITH_DENY_KEY_EXSIT, "以下推广计划已存在该否定关键词，不能设置为精确否定关键词，请修改：{0}");
            // Code 1005049 is declared before 1005050 and 1005051, but it is the reverse of
            // 1005051: an existing exact negative keyword blocks adding the same word as a
            // negative keyword. {0} receives the plan names.
            addToMsgMap(CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_EXACT_DENY_KEY_EXSIT, "以下推广计划已存在该精确否定关键词，不能设置为否定关键词，请修改：{0}");
            // Code 1005050 reports a filtering step rather than a refusal. {0} receives the
            // keywords the system dropped as repeats or as already in the plan.
            addToMsgMap(CPCPLAN_NEGATIVE_KEY_DUPLICATE_WITH_EXSIT_FILTER, "系统已为您过滤重复填写或计划中已存在的：{0}");
            // Same layout as the message on 1752: a newline, then the plan list in {0}, with a
            // limit of 200.
            addToMsgMap(CPCPLAN_NEGATIVE_KEY_OUT_MAX_NUMBER_SAMPLE, "以下推广计划添加的否定/精确否定关键词已超过200个的上限\n{0}！");
            // Code 1005053 is the update-time notice. It has no placeholder, so the filtered words
            // are not listed in the text.
            addToMsgMap(CPCPLAN_UPDATE_NEGATIVE_KEY_WITH_EXSIT_FILTER, "系统已为您过滤计划中已存在的否词！");

            addToMsgMap(CPCGRP_NAME_BLANK, "未填写推广组名");
            // Group name checks cover blank (1010002), too long (1010003) and illegal characters
            // (1010017). None of the texts states a length limit.
            addToMsgMap(CPCGRP_NAME_OUT_LEN, "推广组名超长");
            addToMsgMap(CPCGRP_PRICE_NOT_NUMBER, "推广组价格不是数字");
            // Code 1010004 covers a group price that is not a number, and 1010005 covers a price
            // out of range. The range itself is not in the text.
            addToMsgMap(CPCGRP_PRICE_OUT_RANGE, "推广组出价超出范围");
            // CPCGRP_OUT_MAX_NUMBER (1010006) says only that the group count in a plan exceeds the
            // limit, unlike the plan text (1005008), which states 300.
            addToMsgMap(CPCGRP_OUT_MAX_NUMBER, "同一个计划下推广组数超过上限");
            addToMsgMap(CPCGRP_DUPLICATE_WITH_EXSIT, "该名称已存在！请重新设置！");
            // Code 1010008 mirrors the plan code 1005010 and covers a group name repeated within
            // one batch of additions.
            addToMsgMap(CPCGRP_DUPLICATE_WITH_ADD, "与本次新增的组名称重复");
            // The same text "推广组不存在" is registered under CPCGRPID_NOT_EXIST, CPCGRP_NOT_EXIST and
            // CPCGRP_NOT_EXISTED. Those three codes, and CPCGRP_SAVE_FAILED, look the same to a
            // user.
            addToMsgMap(CPCGRP_NOT_EXISTED, "推广组不存在");
            // The text shown is the one stored here. getMsg does not check that a text matches the
            // name of its constant.
            addToMsgMap(CPCGRP_SAVE_FAILED, "推广组不存在");
            addToMsgMap(CPCGRP_HAS_UNCHECKCPC, "推广组内存在待审核的关键词");
            addToMsgMap(CPCGRP_HAS_UNCHECKCPCIDEA, "推广组内存在待审核的创意");
            addToMsgMap(CPCGRP_HAS_UNCHECKCPCIDEAMODI, "推广组内存在待审核的影子创意");
            addToMsgMap(CPCGRP_HAS_UNCHECKCPCKEYURL, "推广组内存在待审核的关键词访问URL");
            // The texts for 1010015 and 1010016 end with a period, like their field comments. Most
            // neighbouring texts have no final punctuation.
            addToMsgMap(CPCGRP_PARAM_INVALID, "推广组属性非法.");
            addToMsgMap(CPCGRP_GROUP_PRICE_MISSING, "推广组出价未设置.");
            addToMsgMap(CPCGRP_ILLEGAL_CHAR, "推广组名存在非法字符");
            // Codes 1010018 and 1010019 are the group counterparts of KEYNUM_GREATER_SHOW_MAX and
            // KEYNUM_GREATER_ORDER_MAX. Unlike the keyword texts, these give no number.
            addToMsgMap(GRPNUM_GREATER_SHOW_MAX, "推广组数量超过查询的最大量");
            addToMsgMap(GRPNUM_GREATER_ORDER_MAX, "推广组数量超过排序的最大量");
            addToMsgMap(CPCGRP_HAS_UNCHECKEXTRACPCIDEA, "推广组内存在待审核的附加创意或其影子创意");
            // {0} receives the keywords from the moved group that clash with the target plan.
            addToMsgMap(CPCGRP_HAS_EXACT_DENY_KEY, "转移组的关键词与目标计划的精确关键词重复:{0}");
            // This code mirrors 1010021 for negative rather than exact keywords. {0} receives the
            // keywords of the moved group that clash.
            addToMsgMap(CPCGRP_HAS_DENY_KEY, "转移组的关键词与目标计划的否定关键词重复:{0}");


            // Codes 1013001 to 1013003 follow a task id through its checks: missing, unknown, and
            // not finished yet. A caller polling a task sees 1013003 until the task completes.
            addToMsgMap(TASK_ID_NULL, "任务id为空");
            addToMsgMap(TASK_ID_NOT_EXIST, "任务id不存在");
            addToMsgMap(TASK_NOT_COMPLETED, "任务未完成");

            // Code 1013004 allows one upload task in processing at a time. The text gives no
            // count, unlike the batch-upload texts in 2000009 and 2000013.
            addToMsgMap(TASK_UPLOAD_IN_PROCESSING, "已存在一个正在处理中的上传任务");
            // The message spells out the valid operation types: 0 means add and 1 means modify.
            addToMsgMap(TASK_UPLOAD_OPTYPE_ERROR, "操作类型错误，0，添加；1，修改");
            // TASK_UPLOAD_FDATA_EMPTY (1013006) and BATCH_UPLOAD_FILE_ISNULL (2000019) both report
            // an empty upload, in two modules and with different wording.
            addToMsgMap(TASK_UPLOAD_FDATA_EMPTY, "上传的文件为空");
            // The 5MB upload limit appears only in this text.
            addToMsgMap(TASK_UPLOAD_FDATA_EXCEED_MAX_SIZE, "上传的文件大小超过5MB");

            // Code 1015001 covers the idea itself waiting for review. Code 1015002 covers a shadow
            // idea of it waiting for review. They are separate conditions with separate codes.
            addToMsgMap(CPC_IDEA_UNCHECKCPCIDEA, "创意处于待审核状态");
            addToMsgMap(CPC_IDEA_HAS_UNCHECKCPCIDEAMODI, "创意存在待审核的影子创意");
            // Fifty ideas per group is the same limit as CPCIDEA_OUT_MAX_NUMBER (1015060),
            // registered under a different code.
            addToMsgMap(CPC_IDEA_OUT_MAX_NUMBER, "一个推广组下最多添加50套创意，不能再继续");
            // Codes 1015004 and 1015017 report a parameter error when creating or updating an
            // idea. Neither text names the parameter.
            addToMsgMap(CPC_IDEA_CREATE_PARAM_ERROR, "创建创意时参数错误");
            // Codes 1015007 and 1015008 have the same texts as SHOW_URL_BLANK (1015050) and
            // VISIT_URL_BLANK (1015055). Two families of URL codes exist, and only the number
            // tells them apart.
            addToMsgMap(CPC_IDEA_TITLE_BLANK, "创意标题为空");
            addToMsgMap(CPC_IDEA_DESCRIBE_BLANK, "创意描述为空");
            addToMsgMap(CPC_IDEA_SHOWURL_BLANK, "创意默认显示URL为空");
            addToMsgMap(CPC_IDEA_VISITURL_BLANK, "创意默认访问URL为空");

            // The CPC_IDEA_ URL codes from 1015009 to 1015014 and the plain SHOW_URL_ and
            // VISIT_URL_ codes from 1015050 to 1015059 cover similar checks with different
            // wording. Code 1015009 says too long, while 1015052 says not within the allowed
            // range.
            addToMsgMap(CPC_IDEA_SHOW_URL_TO_LENGTH, "创意默认显示URL超长");
            addToMsgMap(CPC_IDEA_INVALID_SHOW_URL, "创意默认显示URL不合规范");
            addToMsgMap(CPC_IDEA_INVALID_SHOW_URL_DOMAIN, "创意默认显示url与推广主域名不一致");
            addToMsgMap(CPC_IDEA_VISIT_URL_TO_LENGTH, "创意默认访问URL超长");
            addToMsgMap(CPC_IDEA_INVALID_VISIT_URL, "创意默认访问URL不合规范");
            addToMsgMap(CPC_IDEA_INVALID_VISIT_URL_DOMAIN, "创意默认访问URL与主域名不一致");
            // Code 1015015 covers a clash with ideas already in the group, and 1015018 covers a
            // clash with modified ideas pending review. Codes 1015061 and 1015062 add shorter
            // texts for existing and same-batch repeats.
            addToMsgMap(CPC_IDEA_DUPLICATE_WITH_EXSIT, "创意与组内已有创意重复，请修改后再保存！");
            addToMsgMap(CPC_IDEA_HAS_NO_MODI, "创意没有进行任何修改");
            addToMsgMap(CPC_IDEA_UPDATE_PARAM_ERROR, "创意修改参数错误");
            addToMsgMap(CPC_IDEA_DUPLICATE_WITH_MODI, "创意与组内修改待审核的创意重复");
            // The limit of 50,000 ideas per query is stated only in this text.
            addToMsgMap(CPC_IDEA_QUERY_MAX_COUNT, "查询的创意超过5万条，请分批查询");

            // Title checks run from 1015021 to 1015027 and 1015073. Title blank (1015073) is
            // declared far from the others and sits apart from CPC_IDEA_TITLE_BLANK (1015005),
            // which has its own text.
            addToMsgMap(TITLE_ILLEGAL_CHAR, "标题含有非法字符");
            addToMsgMap(TITLE_OUT_LEN, "超出标题的长度限制.");
            // The three brace messages for the title and both descriptions are identical. Only the
            // code tells which field failed.
            addToMsgMap(TITLE_EXIST_NESTING_BRACE, "存在嵌套的{");
            // This text holds a lone {. Passing it to string.Format throws FormatException,
            // because the brace is read as the start of a format item. It has to be shown as
            // returned. The same is true of every other text here that contains { or } without a
            // number inside.
            addToMsgMap(TITLE_EXIST_INVALID_BRACE, "存在非法的{或}");
            // Each text field has a blacklist, trademark and brand triple. For the title these are
            // 1015025 to 1015027, for description 1 they are 1015033 to 1015035, for description 2
            // they are 1015040 to 1015042, and for the default keyword they are 1015047 to
            // 1015049.
            addToMsgMap(TITLE_TRIGGER_BLACKLIST, "标题触犯黑名单");
            addToMsgMap(TITLE_TRIGGER_TRADEMARKS, "标题触犯注册商标");
            addToMsgMap(TITLE_TRIGGER_BRANDS, "标题触犯品牌词");
            // Description 1 has a blank code here (1015028), but this class declares no blank code
            // for description 2.
            addToMsgMap(DESCRIBE_ONE_BLANK, "没有填写描述1");
            addToMsgMap(DESCRIBE_ONE_ILLEGAL_CHAR, "描述1包含非法字符");
            addToMsgMap(DESCRIBE_ONE_OUT_LEN, "描述1超过字数限制");
            // Like the title brace texts, these contain a bare { and would make string.Format
            // throw FormatException, so they have to be shown as returned.
            addToMsgMap(DESCRIBE_ONE_EXIST_NESTING_BRACE, "存在嵌套的{");
            addToMsgMap(DESCRIBE_ONE_EXIST_INVALID_BRACE, "存在非法的{或}");
            addToMsgMap(DESCRIBE_ONE_TRIGGER_BLACKLIST, "描述1触犯黑名单");
            addToMsgMap(DESCRIBE_ONE_TRIGGER_TRADEMARKS, "描述1触犯注册商标");
            addToMsgMap(DESCRIBE_ONE_TRIGGER_BRANDS, "描述1触犯品牌词");
            addToMsgMap(DESCRIBE_TWO_ILLEGAL_CHAR, "描述2包含非法字符");
            // This text, unlike its neighbours, does not name the field.
            addToMsgMap(DESCRIBE_TWO_OUT_LEN, "超过字数限制");
            addToMsgMap(DESCRIBE_TWO_EXIST_NESTING_BRACE, "存在嵌套的{");
            addToMsgMap(DESCRIBE_TWO_EXIST_INVALID_BRACE, "存在非法的{或}");
            addToMsgMap(DESCRIBE_TWO_TRIGGER_BLACKLIST, "描述2触犯黑名单");
            addToMsgMap(DESCRIBE_TWO_TRIGGER_TRADEMARKS, "描述2触犯注册商标");
            addToMsgMap(DESCRIBE_TWO_TRIGGER_BRANDS, "描述2触犯品牌词");
            // The default-keyword codes 1015043 to 1015049 apply to the keyword used in the idea
            // as a whole. The per-field default keyword codes 1015074 to 1015082 come later.
            addToMsgMap(DEFAULT_KEY_BLANK, "未填写默认关键词");
            addToMsgMap(DEFAULT_KEY_ILLEGAL_CHAR, "默认关键词中有特殊字符");
            addToMsgMap(DEFAULT_KEY_OUT_LEN, "默认关键词超长");
            addToMsgMap(DEFAULT_KEY_FORMMAT_ERROR, "默认关键词格式错");
            addToMsgMap(DEFAULT_KEY_TRIGGER_BLACKLIST, "默认关键词触犯黑名单");
            addToMsgMap(DEFAULT_KEY_TRIGGER_TRADEMARKS, "默认关键词触犯注册商标");
            addToMsgMap(DEFAULT_KEY_TRIGGER_BRANDS, "默认关键词触犯品牌词");
            // Codes 1015050 to 1015059 have the same five checks for the show URL and the visit
            // URL: blank, illegal character, length, validity and domain. The visit check is five
            // numbers after the matching show check.
            addToMsgMap(SHOW_URL_BLANK, "创意默认显示URL为空");
            addToMsgMap(SHOW_URL_ILLEGAL_CHAR, "创意默认显示URL有特殊字符");
            addToMsgMap(SHOW_URL_OUT_LEN, "创意默认显示URL不在限制范围之内");
            addToMsgMap(SHOW_URL_INVALID, "创意默认显示URL不是有效的URL");
            addToMsgMap(SHOW_URL_DOMAIN_INCONSISTENT, "创意默认显示URL主域名与注册推广主域名不一致");
            addToMsgMap(VISIT_URL_BLANK, "创意默认访问URL为空");
            addToMsgMap(VISIT_URL_ILLEGAL_CHAR, "创意默认访问URL有特殊字符");
            addToMsgMap(VISIT_URL_OUT_LEN, "创意默认访问URL超长");
            addToMsgMap(VISIT_URL_INVALID, "创意默认访问URL无效");
            addToMsgMap(VISIT_URL_DOMAIN_INCONSISTENT, "创意默认访问URL主域名于注册推广主域名不一致");
            // This text says the group exceeds 50 ideas. The text for 1015003 says a group holds
            // at most 50 and no more can be added. Both codes state the same limit in their own
            // words.
            addToMsgMap(CPCIDEA_OUT_MAX_NUMBER, "同组下创意数超过50个");
            // Codes 1015061 and 1015062 split idea duplicates into clashes with existing ideas and
            // repeats within the current addition. This mirrors how the plan, group and keyword
            // codes are split.
            addToMsgMap(CPCIDEA_DUPLICATE_WITH_EXSIT, "与已经存在的创意重复");
            addToMsgMap(CPCIDEA_DUPLICATE_WITH_ADD, "本次新增创意重复");
            // The combined codes 1015063 to 1015071 report a field together with its default
            // keyword. They go title, description 1, description 2, each with blacklist, trademark
            // and brand, so 1015066 is description 1 with blacklist.
            addToMsgMap(TITLE_AND_DEFAUL_KEY_TRIGGER_BLACKLIST, "标题和默认关键词触犯黑名单");
            addToMsgMap(TITLE_AND_DEFAUL_KEY_TRIGGER_TRADEMARKS, "标题和默认关键词触犯商标");
            addToMsgMap(TITLE_AND_DEFAUL_KEY_TRIGGER_BRANDS, "标题和默认关键词触犯品牌词");
            addToMsgMap(DESCRIBE_ONE_AND_DEFAUL_KEY_TRIGGER_BLACKLIST, "描述1和默认关键词触犯黑名单");
            addToMsgMap(DESCRIBE_ONE_AND_DEFAUL_KEY_TRIGGER_TRADEMARKS, "描述1和默认关键词触犯商标");
            addToMsgMap(DESCRIBE_ONE_AND_DEFAUL_KEY_TRIGGER_BRANDS, "描述1和默认关键词触犯品牌词");
            addToMsgMap(DESCRIBE_TWO_AND_DEFAUL_KEY_TRIGGER_BLACKLIST, "描述2和默认关键词触犯黑名单");
            addToMsgMap(DESCRIBE_TWO_AND_DEFAUL_KEY_TRIGGER_TRADEMARKS, "描述2和默认关键词触犯商标");
            addToMsgMap(DESCRIBE_TWO_AND_DEFAUL_KEY_TRIGGER_BRANDS, "描述2和默认关键词触犯品牌词");

            // The text of 1015072 reports an error in deciding whether to fetch the shadow value.
            // CPC_KEYWORD_TEMP_INVALID (1020022) is the keyword counterpart.
            addToMsgMap(CPCIDEA_TEMP_INVALID, "是否获取影子值出错");
            addToMsgMap(TITLE_BLANK, "未填写标题");

            // For each of title, description 1 and description 2, three codes cover its default
            // keyword: blank, illegal character and too long. Title is 1015074 to 1015076,
            // description 1 is 1015077 to 1015079, and description 2 is 1015080 to 1015082.
            addToMsgMap(CPC_IDEA_TITLE_DEFAULT_KEY_BLANK, "标题未填写默认关键词");
            addToMsgMap(CPC_IDEA_TITLE_DEFAULT_KEY_ILLEGAL_CHAR, "标题默认关键词中有特殊字符");
            addToMsgMap(CPC_IDEA_TITLE_DEFAULT_KEY_OUT_LEN, "标题默认关键词超长");

            addToMsgMap(CPC_IDEA_DESC_ONE_DEFAULT_KEY_BLANK, "描述1未填写默认关键词");
            addToMsgMap(CPC_IDEA_DESC_ONE_DEFAULT_KEY_ILLEGAL_CHAR, "描述1默认关键词中有特殊字符");
            addToMsgMap(CPC_IDEA_DESC_ONE_DEFAULT_KEY_OUT_LEN, "描述1默认关键词超长");

            addToMsgMap(CPC_IDEA_DESC_TWO_DEFAULT_KEY_BLANK, "描述2未填写默认关键词");
            addToMsgMap(CPC_IDEA_DESC_TWO_DEFAULT_KEY_ILLEGAL_CHAR, "描述2默认关键词中有特殊字符");
            addToMsgMap(CPC_IDEA_DESC_TWO_DEFAULT_KEY_OUT_LEN, "描述2默认关键词超长");

            // Mobile URL codes mirror the default URL ones and add an illegal-character check.
            // Show is 1015083 to 1015086 and visit is 1015087 to 1015090, and each group ends with
            // the illegal-character code.
            addToMsgMap(CPC_IDEA_MOBILE_SHOW_URL_TO_LENGTH, "创意移动显示URL超长");
            addToMsgMap(CPC_IDEA_INVALID_MOBILE_SHOW_URL, "创意移动显示URL不合规范");
            addToMsgMap(CPC_IDEA_INVALID_MOBILE_SHOW_URL_DOMAIN, "创意移动显示url与推广主域名不一致");
            addToMsgMap(CPC_IDEA_MOBILE_SHOW_URL_ILLEGAL_CHAR, "创意移动显示URL含有特殊字符");

            addToMsgMap(CPC_IDEA_MOBILE_VISIT_URL_TO_LENGTH, "创意移动访问URL超长");
            addToMsgMap(CPC_IDEA_INVALID_MOBILE_VISIT_URL, "创意移动访问URL不合规范");
            addToMsgMap(CPC_IDEA_INVALID_MOBILE_VISIT_URL_DOMAIN, "创意移动访问URL与主域名不一致");
            addToMsgMap(CPC_IDEA_MOBILE_VISIT_URL_ILLEGAL_CHAR, "创意移动访问URL含有特殊字符");


            // Shadow idea codes 1015091 to 1015094 cover review state, absence, too many deleted
            // at once, and a failed delete. The failed-delete text asks the user to retry.
            addToMsgMap(CPC_IDEAMODI_UNCHECKCPCIDEAMODI, "影子创意处于待审核状态");
            addToMsgMap(CPC_IDEAMODI_NOT_EXIST, "影子创意不存在");
            addToMsgMap(CPC_IDEAMODI_DELETECOUNT_INVAILD, "您一次性选择删除的影子创意数量超标，请正确操作！");
            addToMsgMap(CPC_IDEAMODI_DELETE_FAILED, "删除影子创意失败，请重试!");

            // Codes 1015095 to 1015097 report a wrong region wildcard in the title, description 1
            // or description 2. The texts do not show the wildcard.
            addToMsgMap(CPC_IDEA_TITLE_INVALID_REGION_WILDCARD, "创意标题地域替换符有错");
            addToMsgMap(CPC_IDEA_DESCRIBE_ONE_INVALID_REGION_WILDCARD, "创意描述一地域替换符有错");
            addToMsgMap(CPC_IDEA_DESCRIBE_TWO_INVALID_REGION_WILDCARD, "创意描述二地域替换符有错");
            // The texts for 1015098 and 1015099 say Chinese characters are not supported in show
            // URLs. No code in this class covers Chinese characters in visit URLs.
            addToMsgMap(CPC_IDEA_SHOW_URL_CHINESE_CHAR, "对不起，显示URL不支持汉字输入，请修改");
            addToMsgMap(CPC_IDEA_MOBILE_SHOW_URL_CHINESE_CHAR, "对不起，移动显示URL不支持汉字输入，请修改");

            // Keyword codes begin after CPC_KEYWORD_START (1020001) with blank, illegal
            // characters, length and format. Unlike the price-estimate texts, these texts do not
            // include the keyword.
            addToMsgMap(CPC_KEYWORD_BLANK, "未填写关键词");
            addToMsgMap(CPC_KEYWORD_ILLEGAL_CHAR, "关键词有特殊字符");
            addToMsgMap(CPC_KEYWORD_OUT_LEN, "关键词超长");
            addToMsgMap(CPC_KEYWORD_FORMMAT_ERROR, "关键词格式错误");
            // Code 1020006 covers a clash with the group's stored keywords, and 1020007 covers a
            // repeat within the same addition. This is the same existing-versus-batch split as for
            // plans and groups.
            addToMsgMap(CPC_KEYWORD_DUPLICATE_WITH_EXSIT, "关键词与该组已有的关键词重复");
            addToMsgMap(CPC_KEYWORD_DUPLICATE_WITH_ADD, "同组同一次添加的关键词重复");
            // Match method has two codes, blank (1020008) and invalid (1020009).
            // CPC_KEYWORD_ONLY_SUPPORT_PRECISE_MATH (1020063) covers keywords limited to exact
            // matching.
            addToMsgMap(CPC_KEYWORD_MATCH_METHOD_BLANK, "关键词匹配方式为空");
            addToMsgMap(CPC_KEYWORD_MATCH_METHOD_INVALID, "关键词匹配方式无效");
            // Codes 1020010 and 1020011 report a bid that is not a number or out of range. The
            // range is not in the text, unlike the tool texts in 2070007 and 2100018.
            addToMsgMap(CPC_KEYWORD_PRICE_NOT_NUMBER, "出价不是数字");
            addToMsgMap(CPC_KEYWORD_PRICE_OUT_RANGE, "出价超出范围");
            // This text says only that illegal characters exist. It does not mention the URL, so
            // the user cannot tell from the text alone which field was rejected.
            addToMsgMap(CPC_KEYWORD_VISIT_URL_ILLEGAL_CHAR, "存在非法字符");
            addToMsgMap(CPC_KEYWORD_VISIT_URL_OUT_LEN, "关键词访问URL超长");
            addToMsgMap(CPC_KEYWORD_VISIT_URL_INVALID, "关键词访问URL无效");
            addToMsgMap(CPC_KEYWORD_VISIT_URL_DOMAIN_INCONSISTENT, "关键词访问URL主域名与注册推广主域不一致");
            // Codes 1020016 and 1020017 cover the flag for using the group bid, blank or invalid.
            // CPC_CREATE_GRP_PRICE_NOT_SET (1020026) covers a group bid that is missing when a
            // keyword is created.
            addToMsgMap(CPC_KEYWORD_USE_GRPPRICE_BLANK, "是否使用组出价为空");
            addToMsgMap(CPC_KEYWORD_USE_GRPPRICE_INVALID, "是否使用组出价非法值");
            // The limit of 5000 keywords per group is repeated in TRANS_WILL_OUT_MAX_NUMBER.
            addToMsgMap(CPC_KEYWORD_OUT_MAX_NUMBER, "同组关键词超过5000");
            addToMsgMap(CPC_KEYWORD_TRIGGER_BLACKLIST, "关键词触犯黑名单");
            addToMsgMap(CPC_KEYWORD_TRIGGER_TRADEMARKS, "关键词触犯注册商标");
            addToMsgMap(CPC_KEYWORD_TRIGGER_BRANDS, "关键词触犯品牌词");
            // Code 1020022 is the keyword counterpart of CPCIDEA_TEMP_INVALID. It rejects the
            // parameter that asks whether to return the shadow keyword.
            addToMsgMap(CPC_KEYWORD_TEMP_INVALID, "请求获得是否影子关键词参数取值非法");

            addToMsgMap(CPC_UNCHECKCPC, "关键词待审核");
            // The text covers both the default and the mobile visit URL under review, which is
            // more than the field comment names. Callers receive this wider text.
            addToMsgMap(CPC_HAS_UNCHECKCPCKEYURL, "关键词默认访问URL或关键词移动访问URL审核中，不能修改");
            addToMsgMap(CPC_CREATE_PARAM_ERROR, "创建关键词时参数错误");
            addToMsgMap(CPC_CREATE_GRP_PRICE_NOT_SET, "创建关键词时未设置组出价");
            addToMsgMap(CPC_NOT_FOUND_BY_ID, "按ID未找到关键词");
            addToMsgMap(CPC_MAX_PRICE_NOT_SET, "未设置关键词最高出价");
            // Codes 1020029 to 1020031 repeat the visit URL checks of 1020013 to 1020015 with
            // other wording. Both sets are registered, and either may be raised.
            addToMsgMap(CPC_INVALID_KEY_ACCESS_URL, "无效的关键词访问URL");
            addToMsgMap(CPC_INVALID_KEY_ACCESS_URL_DOMAIN, "关键词访问URL和推广主域名不一致");
            addToMsgMap(CPC_KEY_ACCESS_URL_TO_LENGTH, "关键词访问URL超长");
            // Code 1020032 covers a keyword that has passed review and cannot be deleted. Code
            // 1020023 covers a keyword still waiting for review.
            addToMsgMap(CPC_KEY_AUDIT_PASS_CANNOT_DELETE, "关键词审核通过无法删除");

            // This text states the 5000-keyword group limit for transfers, the same limit as
            // 1020018. Changing the limit means editing both texts.
            addToMsgMap(TRANS_WILL_OUT_MAX_NUMBER, "转移后目标组的关键词将超过5000个的最大限量。请重新设置！");
            // Code 1020034 blocks moving keywords that are under review.
            // CPC_KEY_BACKGROUND_PROCESSING (1020039) blocks a second move while the first is
            // still being processed.
            addToMsgMap(CPC_KEY_AUDIT_CANNOT_TRANS, "审核中的关键词不能转移");
            // {0} receives the keywords that are duplicated within the transfer itself.
            addToMsgMap(CPC_KEY_TRANSFER_DUPLICATE, "以下关键词相同，不可转移到同一个推广组下：{0}");
            // {0} receives the keywords that already exist in the target group.
            addToMsgMap(CPC_KEY_TRANSFER_DBEXIST, "以下关键词与目标组的关键词重复:{0}");
            // {0} receives the keywords that are negative or exact-negative keywords in the target
            // plan.
            addToMsgMap(CPC_KEY_TRANSFER_EXIST_DENYKEY, "以下关键词在目标计划已设置为否定/精确否定关键词：{0}");
            // Code 1020038 has no placeholder, unlike 1020037, so the negative keyword that was
            // hit is not named in the text.
            addToMsgMap(CPC_KEY_MATCHED_DENYKEY, "关键词命中否定关键词");
            addToMsgMap(CPC_KEY_BACKGROUND_PROCESSING, "关键词刚转移过一次，后台正在处理，请稍后再试");
            // Two limits appear only in text: 100,000 rows for display and 50,000 keywords for
            // sorting. Both texts ask the user to narrow the scope to a plan or group.
            addToMsgMap(KEYNUM_GREATER_SHOW_MAX, "当前的数据量已超过了10万条，请把范围缩小到具体的推广计划或者推广组再进行查询。");
            addToMsgMap(KEYNUM_GREATER_ORDER_MAX, "当前页面的关键词数已大于5万，请把范围缩小到具体的推广计划或者推广组再进行排序。");

            // {0} is the minimum bid in yuan, for example string.Format(msg, "0.30"), which yields
            // "...调整出价到0.30元以上". The six single-keyword codes below use the same placeholder.
            addToMsgMap(CPC_OLDKEY_EXIST, "您选择的关键词已被冻结，需要先调整出价到{0}元以上");
            // Each single-keyword frozen text names the blocked operation after the minimum bid.
            // URL is 1020043, match type 1020044, monitor 1020045, transfer 1020046, pause 1020047
            // and delete 1020048.
            addToMsgMap(CPC_OLDKEY_URL, "您选择的关键词已被冻结，需要先调整出价到{0}元以上，才能做URL的修改");
            addToMsgMap(CPC_OLDKEY_MATCHTYPE, "您选择的关键词已被冻结，需要先调整出价到{0}元以上，才能做匹配方式的修改");
            addToMsgMap(CPC_OLDKEY_MONITOR, "您选择的关键词已被冻结，需要先调整出价到{0}元以上，才能监控关键词");
            addToMsgMap(CPC_OLDKEY_TRANS, "您选择的关键词已被冻结，需要先调整出价到{0}元以上，才能转移关键词");
            addToMsgMap(CPC_OLDKEY_PAUSE, "您选择的关键词已被冻结，需要先调整出价到{0}元以上，才能暂停关键词");
            addToMsgMap(CPC_OLDKEY_DELETE, "您选择的关键词已被冻结，需要先调整出价到{0}元以上，才能删除关键词");

            // The batch variants 1020049 to 1020054 share a doc comment in the field list but have
            // distinct texts here, each naming the blocked operation. Each still takes the minimum
            // bid in {0}.
            addToMsgMap(CPC_OLDKEY_URL_BATCH, "起价优惠已到期，部分关键词因被冻结导致修改访问url不成功，请先调整出价到{0}元以上！");
            // Each batch code is 1020043 higher by six than its single counterpart. For example,
            // match type 1020044 becomes 1020050. All of them start with the same phrase about an
            // expired starting-price offer.
            addToMsgMap(CPC_OLDKEY_MATCHTYPE_BATCH, "起价优惠已到期，部分关键词因被冻结导致修改匹配方式不成功，请先调整出价到{0}元以上！");
            addToMsgMap(CPC_OLDKEY_MONITOR_BATCH, "起价优惠已到期，部分关键词因被冻结导致监控不成功，请先调整出价到{0}元以上！");
            addToMsgMap(CPC_OLDKEY_TRANS_BATCH, "起价优惠已到期，部分关键词因被冻结导致转移不成功，请先调整出价到{0}元以上！");
            addToMsgMap(CPC_OLDKEY_PAUSE_BATCH, "起价优惠已到期，部分关键词因被冻结导致暂停不成功，请先调整出价到{0}元以上！");
            addToMsgMap(CPC_OLDKEY_DELETE_BATCH, "起价优惠已到期，部分关键词因被冻结导致删除不成功，请先调整出价到{0}元以上！");

            // Code 1020055 blocks deleting a URL while the keyword is pending, and 1020056 blocks
            // it while the URL itself is pending. They are two states, each with its own code.
            addToMsgMap(CPC_UNCHECK_CANNOT_DEL_URL, "关键词待审核，不能删除关键词URL");
            addToMsgMap(CPCURL_UNCHECK_CANNOT_DEL_URL, "关键词URL待审核，不能删除关键词URL");
            // Code 1020057 is a general URL update failure and gives no cause in its text.
            addToMsgMap(CPC_URL_UPDATE_FAILURE, "关键词URL更新失败");

            // Mobile visit URL checks from 1020058 to 1020061 mirror the default visit URL checks
            // from 1020012 to 1020015: illegal characters, length, validity and domain.
            addToMsgMap(CPC_KEYWORD_MOBILE_VISIT_URL_ILLEGAL_CHAR, "关键词移动访问URL存在非法字符");
            // The 1024-byte limit appears only in this text.
            addToMsgMap(CPC_KEYWORD_MOBILE_VISIT_URL_OUT_LEN, "关键词移动访问URL超过1024字节");
            addToMsgMap(CPC_KEYWORD_MOBILE_VISIT_URL_INVALID, "关键词移动访问URL不符合要求");
            addToMsgMap(CPC_KEYWORD_MOBILE_VISIT_URL_DOMAIN_INCONSISTENT, "关键词移动访问URL与注册推广的URL的主域名不一致"); 
            // The declared codes skip 1020062, so getMsg(1020062) returns an empty string.
            addToMsgMap(CPC_KEYWORD_ONLY_SUPPORT_PRECISE_MATH, "对不起，该关键词目前只开放精确匹配");

            // CPC_STATUS_NOT_GENERATED (1023001) sits in its own 1023xxx block between keywords
            // and reports.
            addToMsgMap(CPC_STATUS_NOT_GENERATED, "关键词状态没有生成");

            // Report codes 1025001 to 1025018 cover the request parameters. Code 1028001 reports
            // that the report system is busy, and 1028002 caps the number of statistic ids.
            addToMsgMap(REPORT_TYPE_INVALID, "报告类型错误");
            addToMsgMap(REPORT_STATRANGE_INVALID, "报告统计范围有错");
            addToMsgMap(REPORT_TIME_UNIT_INVALID, "报告统计时间单位有错");
            addToMsgMap(REPORT_PERFORMANCE_DATA_BLANK, "报告绩效数据为空");
            addToMsgMap(REPORT_PERFORMANCE_DATA_INVALID, "报告绩效数据有错");
            // This is one of the few English texts in the report block. getMsg returns it without
            // translation.
            addToMsgMap(REPORT_RUNTIME_EXCEPTION, "report runtime exception");
            addToMsgMap(REPORT_TYPE_NOT_MATCH_STATRANGE, "报告类型跟报告统计范围不匹配");
            // The text names ReportID while the constant name says REPORTIDMD5. The stored text is
            // what callers see.
            addToMsgMap(REPORT_REPORTIDMD5_INVALID, "查询报告的ReportID无效的。");
            addToMsgMap(REPORT_NOT_DATA, "查询报告没有数据");
            addToMsgMap(REPORT_NOT_GENERATED, "报告还未生成");
            addToMsgMap(REPORT_STATIDS_INVALID, "报告的统计范围Id有错");
            // This text speaks of a limit of one year back, which is more specific than the field
            // comment's "maximum".
            addToMsgMap(REPORT_TIME_RANGE_INVALID, "报告统计开始时间超过一年前");
            // Codes 1025013 and 1025014 check the order of start and end, and whether the end is
            // later than yesterday. Codes 1025015 and 1025016 cover a start or end that is
            // missing.
            addToMsgMap(REPORT_TIME_RANGE_START_INVALID, "报告统计开始时间晚于结束时间");
            addToMsgMap(REPORT_TIME_RANGE_END_INVALID, "报告统计结束时间晚于昨天");
            addToMsgMap(REPORT_TIME_START_NULL, "报告统计开始时间为空");
            addToMsgMap(REPORT_TIME_END_NULL, "报告统计结束时间为空");
            addToMsgMap(REPORT_DEVICE_TYPE_INVALID, "设备类型值非法");
            // The text limits old data to the all-devices query. Code 1025017 rejects a device
            // value that is not valid at all.
            addToMsgMap(REPORT_DEVICE_TYPE_ALL_ONLY, "报表老数据只提供全部查询");
            // Extra idea subchain counts are stated in texts only: a computer idea takes 3 to 5
            // subchains and a mobile idea takes 1 to 4. The min codes end their texts with ！ and
            // the max codes do not.
            addToMsgMap(CPCEXIDEA_DUPLICATE_WITH_ADD, "同组添加的附加创意重复");
            addToMsgMap(CPCEXIDEA_SUBCHAINS_NULL, "附加创意子链为空");
            addToMsgMap(CPCEXIDEA_PC_SUBCHAIN_EXCEED_MAX_LEN, "计算机附加创意子链最多不能超过5个");
            addToMsgMap(CPCEXIDEA_PC_SUBCHAIN_EXCEED_MIN_LEN, "计算机附加创意请至少输入3条子链！");
            addToMsgMap(CPCEXIDEA_MOBILE_SUBCHAIN_EXCEED_MAX_LEN, "移动附加创意子链最多不能超过4个");
            addToMsgMap(CPCEXIDEA_MOBILE_SUBCHAIN_EXCEED_MIN_LEN, "移动附加创意请至少输入1条子链！");

            // The "*" is a literal character, not a format placeholder. string.Format leaves it as
            // is.
            addToMsgMap(CPC_EXTRA_IDEA_SUBCHAIN_NAME_URL_INCOMPLETE, "请将子链*补充完整！");
            // Codes 1030008 and 1030009 check that a picture and its visit URL come together. Each
            // text tells the user which of the two is missing.
            addToMsgMap(CPC_EXTRA_IDEA_HAS_PIC_NO_URL, "您已填写图片，请补充图片访问URL！");
            addToMsgMap(CPC_EXTRA_IDEA_HAS_URL_NO_PIC, "您已填写了图片访问URL，请补充图片！");
            // Codes 1030010 and 1030011 cover an unknown extra idea id and an update with no
            // changed fields. CPC_IDEA_UPDATE_ATTR_NULL (1018001) is the code for normal ideas.
            addToMsgMap(CPC_EXIDEA_ID_NOT_EXIST, "附加创意id不存在");
            addToMsgMap(CPC_EXTRA_IDEA_UPDATE_ATTR_NULL, "附加创意没有更新");
            // Review locks for extra ideas use 1030012 for the picture, 1030013 for a subchain and
            // 1030019 for the whole idea. Codes 1030043 and 1030044 cover copying when the source
            // or target idea is under review.
            addToMsgMap(CPC_EXTRA_IDEA_PIC_AUDITTING, "附加创意图片在审核中，不能删除或修改");
            addToMsgMap(CPC_EXTRA_IDEA_SUBCHAIN_AUDITTING, "附加创意子链在审核中，不能删除或修改");
            // Code 1030014 covers a check status that is not recognised. The text does not name
            // the value.
            addToMsgMap(CPC_EXTRA_IDEA_UNKNOW_CHECKSTATUS, "附加创意处于未知状态");
            // The text allows one computer and one mobile extra idea per group.
            addToMsgMap(CPC_EXTRA_IDEA_EXCEED_MAX_NUM_IN_GRP, "每一个推广组下最多添加一个计算机附加创意和一个移动附加创意");
            // The device-type code 1030016 for extra ideas is separate from the plan device-type
            // code 1005045.
            addToMsgMap(CPC_EXTRA_IDEA_DEVICE_TYPE_ERROR, "附加创意设备类型错误，请修改！");
            // The leading space is part of the stored text and is returned as is.
            addToMsgMap(CPC_EXTRA_IDEA_SUBCHAIN_NAME_NULL, " 附加创意子链文字为空");
            addToMsgMap(CPC_EXTRA_IDEA_SUBCHAIN_NAME_DUPLIDATE, "子链名称相同，请修改！");
            // Like 1030017, this text starts with a space, and getMsg returns it with that space.
            addToMsgMap(CPC_EXTRA_IDEA_UNCHECK, " 有附加创意处于审核中，不能删除，修改，复制，更新");
            addToMsgMap(CPC_EXTRA_IDEA_ISPAUSE_ERROR, "附加创意暂停信息错误，请修改！");
            // Codes 1030021 and 1030024 cover a missing subchain rank and a wrong rank order. The
            // codes skip 1030022 and 1030023, so getMsg returns an empty string for those two
            // numbers.
            addToMsgMap(CPC_EXTRA_IDEA_SUBCHAIN_RANK_NULL, "附加创意子链rank字段为空，请修改！");
            addToMsgMap(CPCEXTRAIDEA_SUBCHAIN_RANK_INVALID, "附加创意子链Rank顺序错误，请修改！");

            // Subchain visit URL codes 1030025 to 1030029 cover blank, illegal characters, length,
            // validity and domain. The texts use a literal * in place of the subchain's number.
            addToMsgMap(CPC_EXTRA_IDEA_SUBCHAIN_VISIT_URL_BLANK, "附加创意子链访问URL为空，请修改！");
            // The "*" here is literal text, like in the other subchain messages.
            addToMsgMap(CPC_EXTRA_IDEA_SUBCHAIN_VISIT_URL_ILLEGAL_CHAR, "子链*的URL中含有特殊字符，请修改！");
            addToMsgMap(CPC_EXTRA_IDEA_SUBCHAIN_VISIT_URL_OUT_LEN, "子链*访问URL超长，请修改!");
            addToMsgMap(CPC_EXTRA_IDEA_SUBCHAIN_VISIT_URL_INVALID, "子链*访问URL无效，请修改!");

            addToMsgMap(CPC_EXTRA_IDEA_SUBCHAIN_INVALID_PIC_ACCESS_URL_DOMAIN, "子链*访问url的主域名与推广主域名不一致，请修改！");
            // Code 1030030 is the picture-URL domain check. The picture checks 1030031 to 1030033
            // then cover illegal characters, length and validity.
            addToMsgMap(CPC_EXTRA_IDEA_INVALID_PIC_ACCESS_URL_DOMAIN, "图片访问url和推广主域名不一致，请修改！");
            addToMsgMap(CPC_EXTRA_IDEA_PIC_VISIT_URL_ILLEGAL_CHAR, "附加创意图片访问URL有特殊字符，请修改！");
            addToMsgMap(CPC_EXTRA_IDEA_PIC_VISIT_URL_OUT_LEN, "附加创意图片访问URL超长，请修改！");
            addToMsgMap(CPC_EXTRA_IDEA_PIC_VISIT_URL_INVALID, "附加创意图片访问URL无效，请修改！");

            // The byte limits in 2053 to 2058 (8, 16, 50 and 32) appear only in these texts.
            addToMsgMap(CPC_EXTRA_IDEA_SINGLE_MOBILE_SUBCHAIN_SINGLE_NAME_MIN_LEN_INVALID, "移动附加创意子链只填一个时长度不能小于8个字节，请修改！");
            // The text sets an upper bound of 16 bytes for a single subchain name, while 1030034
            // sets a lower bound of 8 bytes when only one mobile subchain is filled in.
            addToMsgMap(CPC_EXTRA_IDEA_SUBCHAIN_SINGLE_NAME_MIN_LEN_INVALID, "附加创意单个子链名称长度不能大于16个字节，请修改！");
            addToMsgMap(CPC_EXTRA_IDEA_SUBCHAIN_NAME_INVALID_CHARACTER, "附加创意子链名称存在非法字符，请修改！");
            // The leading space is part of the stored text.
            addToMsgMap(CPC_EXTRA_IDEA_PC_SUBCHAIN_NAME_TOTAL_EXCEED_MAX_LEN, " 文字子链名称的总字节数超过最大限制50个字节，请减少字节数！");
            addToMsgMap(CPC_EXTRA_IDEA_MOBILE_SUBCHAIN_NAME_TOTAL_EXCEED_MAX_LEN, " 文字子链名称的总字节数超过最大限制32个字节，请减少字节数！");
            addToMsgMap(CPC_MOBI_EXTRA_IDEA_MOBILE_SUBCHAIN_NAME_TOTAL_LESS_THAN_MIN_LEN, " 移动附加创意文字子链名称的总字节数不能小于8个字节，请修改！");
            
            // Code 1030040 reports a repeated id when creating ideas, and its text ends with ！.
            // The codes skip 1030041 and 1030042.
            addToMsgMap(CPC_EXTRA_IDEA_ID_DUPLICATE, "创建创意id重复！");

            addToMsgMap(CPC_EXTRA_IDEA_COPY_SOURCE_UNCHECK, "源创意在审核中，不能进行复制");
            addToMsgMap(CPC_EXTRA_IDEA_COPY_TARGET_UNCHECK, "目标创意在审核中，不能进行复制");
            
            //手机应用下载业务错误码起始值
            addToMsgMap(CPC_MOBILE_APP_UNCHECK, "移动app待审核中");
            // Mobile app codes run from 1036001 to 1036019 and cover review state, existence,
            // empty fields, lengths, characters, URL validity, OS type and ids.
            addToMsgMap(CPC_MOBILE_APP_EXIST_IN_TARGET_GRP, "目标组中存在同类型的移动app");
            
            addToMsgMap(CPC_MOBILE_APP_NOT_EXIST, "移动app不存在");
            // The app name, icon, download link and detail link each have their own empty code,
            // 1036004 to 1036007. Code 1036012 has a separate text for an empty APP url.
            addToMsgMap(CPC_MOBILE_APP_NAME_BLACK, "APP名称为空");
            addToMsgMap(CPC_MOBILE_APP_PIC_NULL, "APP图标为空");
            addToMsgMap(CPC_MOBILE_APP_DOWNLOAD_URL_BLACK, "下载链接为空");
            addToMsgMap(CPC_MOBILE_APP_DETAIL_URL_BLACK, "详情介绍链接为空");
            // Both placeholders are {0}, so a single argument fills both. string.Format(msg, 10)
            // yields "APP名称小于10字节或超过10字节". Separate lower and upper bounds would need {0} and {1}.
            addToMsgMap(CPC_MOBILE_APP_NAME_LENGTH_OUT_OF_RANGE, "APP名称小于{0}字节或超过{0}字节");
            // Both bounds are {0}, so one argument fills both, as on 2074.
            addToMsgMap(CPC_MOBILE_APP_DOWNLOAD_URL_LENGTH_OUT_OF_RANGE, "下载链接长度小于{0}字节或大于{0}字节");
            // Both bounds are {0}, so one argument fills both, as on 2074.
            addToMsgMap(CPC_MOBILE_APP_DETAIL_URL_LENGTH_OUT_OF_RANGE, "详情介绍链接长度小于{0}字节或大于{0}字节");
            // The character checks cover the name (1036011), the download link (1036013) and the
            // detail link (1036014). The texts do not show the characters that are not valid.
            addToMsgMap(CPC_MOBILE_APP_NAME_CHARACTER_ERROR, "APP名称包含无效字符");
            addToMsgMap(CPC_MOBILE_APP_URL_NULL_ERROR, "APP url为空");
            addToMsgMap(CPC_MOBILE_APP_DOWNLOAD_URL_CHARACTER_ERROR, "下载链接包含无效字符");
            addToMsgMap(CPC_MOBILE_APP_DETAIL_URL_CHARACTER_ERROR, "详情介绍链接包含无效字符");
            // Codes 1036015 and 1036016 reject links that are not valid, apart from the length and
            // character checks. The texts give no reason.
            addToMsgMap(CPC_MOBILE_APP_DOWNLOAD_URL_INVALID, "下载链接无效");
            addToMsgMap(CPC_MOBILE_APP_DETAIL_URL_INVALID, "详情介绍链接无效");
            addToMsgMap(CPC_MOBILE_APP_OS_TYPE_INVALID, "APP系统类型无效");
            // The text for 1036018 says the APP id is invalid, and 1036019 says the group id is
            // invalid. The texts call them invalid, not missing.
            addToMsgMap(CPC_MOBILE_APP_APPID_NULL, "APP id无效");
            addToMsgMap(CPC_MOBILE_APP_GRPID_NULL, "组id无效");
            

            // {0} is the folder limit.
            addToMsgMap(MONITOR_FOLDER_OVERCOUNT, "监控文件夹个数超过上限{0}个！");
            // {0} is the limit on monitored keywords.
            addToMsgMap(MONITOR_KEY_OVERCOUNT, "监控关键词个数超过上限{0}个！");
            // {0} is the keyword that no longer exists.
            addToMsgMap(MONITOR_KEY_NOTINCPC, "关键词{0}已不存在！");
            // Monitor selection codes 2000004 and 2000006 cover no folder and no keyword chosen.
            // Both texts end with ！ and have no placeholder.
            addToMsgMap(MONITOR_KEY_NOTSELECTFOLDER, "请选择监控文件夹！");
            addToMsgMap(MONITOR_FOLDER_NOTEXITSED, "监控文件夹不存在,请重新选择或新建！");
            addToMsgMap(MONITOR_KEY_NOSELECTEDKEY, "请选择要添加的关键词！");
            // Batch download has two codes: 2000007 for no data and 2000008 for more than 100,000
            // items. That limit is stated in the text.
            addToMsgMap(BATCH_DOWNLOAD_NODATA, "下载的数据不存在，请重新选择！");
            addToMsgMap(BATCH_DOWNLOAD_OVERMAXCOUNT, "下载的数据量超过10万个，请分多次下载！");
            // The count of 5 is fixed in the text, while the API variant on 2100 says 1.
            addToMsgMap(BATCH_UPLOAD_OVER_MAXTASKCOUNT, "您已经有5个上传文件在处理中，请稍候再进行操作！");
            // {0} is the size limit in megabytes.
            addToMsgMap(BATCH_UPLOAD_OVER_MAXFILESIZE, "文件上传失败：您上传的文件大于{0}M");
            // The text accepts .xls or .zip, while the field comment mentions only xls. The stored
            // text is what callers see.
            addToMsgMap(BATCH_UPLOAD_FILE_FORMATERROR, "文件格式错误，请上传.xls或.zip格式文件！");
            addToMsgMap(BATCH_UPLOAD_FILE_API_FORMATERROR, "文件格式错误，请上传.zip格式文件！");
            addToMsgMap(BATCH_UPLOAD_API_OVER_MAXTASKCOUNT, "您已经有1个上传文件在处理中，请稍候再进行操作！");
            // Monitor folder names have codes 2000014 to 2000017 for illegal characters, an
            // existing name, an empty name and a name that is too long. No length limit is in the
            // text.
            addToMsgMap(MONITOR_FOLDER_NAME_INVALIDCHAR, "文件夹名字含有特殊字符，请修改后提交！");
            addToMsgMap(MONITOR_FOLDER_NAME_EXISTED, "此名称监控文件夹已经存在，请修改后提交！");
            addToMsgMap(MONITOR_FOLDER_NAME_EMPTY, "请输入监控文件夹名字！");
            addToMsgMap(MONITOR_FOLDER_NAME_OVERLENGTH, "监控文件夹名字超长，请修改后提交！");
            // Code 2000018 covers downloading a monitor folder that holds no keywords. The text
            // asks the user to pick another folder.
            addToMsgMap(MONITOR_DOWNLOAD_NODATA, "您选择的监控文件夹中不包含任何监控关键词，请重新选择监控文件夹进行下载！");

            addToMsgMap(BATCH_UPLOAD_FILE_ISNULL, "文件上传失败：您上传的文件为空");

            // {0} is the folder limit.
            addToMsgMap(FIRST_CLASS_FOLDER_OVERCOUNT, "头等舱的文件夹已达到{0}个的最大限量。请重新设置！");
            // {0} is the per-folder keyword limit.
            addToMsgMap(FIRST_CLASS_KEY_OVERCOUNT, "文件夹的关键词将超过{0}个的最大限量。请重新设置！");
            // Folder name codes 2010003 to 2010006 mirror the monitor ones 2000014 to 2000017. The
            // texts for illegal characters in both sets are the same.
            addToMsgMap(FIRST_CLASS_FOLDER_NAME_INVALIDCHAR, "文件夹名字含有特殊字符，请修改后提交！");
            addToMsgMap(FIRST_CLASS_FOLDER_NAME_EXISTED, "该名称文件夹已经存在，请修改后提交！");
            addToMsgMap(FIRST_CLASS_FOLDER_NAME_EMPTY, "请填写文件夹名称！");
            addToMsgMap(FIRST_CLASS_FOLDER_NAME_OVERLENGTH, "头等舱文件夹名字超长，请修改后提交！");
            // The text for 2010007 is the same as MONITOR_KEY_NOSELECTEDKEY, so only the code
            // tells the two modules apart.
            addToMsgMap(FIRST_CLASS_KEY_NOSELECTEDKEY, "请选择要添加的关键词！");
            addToMsgMap(FIRST_CLASS_KEY_NOTSELECTFOLDER, "请选择头等舱文件夹！");
            // Codes 2010009 and 2010010 cover a keyword that is already in the folder and one that
            // does not qualify. Neither text names the keyword.
            addToMsgMap(FIRST_CLASS_KEY_EXISTED, "关键词已在头等舱！");
            addToMsgMap(FIRST_CLASS_KEY_NOT_QUALIFIED, "关键词不具有抢占黄金位资格！");
            // Codes 2010011 and 2010012 apply when every chosen plan or group is paused. A
            // selection with at least one active plan or group is not meant by these texts.
            addToMsgMap(FIRST_CLASS_PLAN_PAUSED, "您选择的所有计划状态均为暂停，无法添加关键词至头等舱中!");
            addToMsgMap(FIRST_CLASS_GROUP_PAUSED, "您选择的所有组状态均为暂停，无法添加关键词至头等舱中!");
            addToMsgMap(FIRST_CLASS_FOLDER_NOT_EXIST, "头等舱文件夹不存在!");
            addToMsgMap(FIRST_CLASS_PLAN_GROUP_ADDING, "计划或组正在添加中!");
            // {0} is the account-wide keyword limit.
            addToMsgMap(FIRST_CLASS_ACCOUNT_KEY_OVERCOUNT, "账户的关键词将超过{0}个的最大限量。请重新设置！");

            // Price estimate codes 2070001 to 2070013 have short texts ending with ！, except for
            // the three keyword texts, which append the keyword through {0}.
            addToMsgMap(TOOL_PRICE_ESTIMATE_PARAM_INVALID, "非法的参数！");
            addToMsgMap(TOOL_PRICE_ESTIMATE_CHECK_CODE_INVALID, "验证码错误！");
            addToMsgMap(TOOL_PRICE_ESTIMATE_ACCOUNTID_NULL, "账户id为空！");
            addToMsgMap(TOOL_PRICE_ESTIMATE_KEY_NULL, "请输入关键词！");
            // The limit of 100 keywords is also implied by the constant's name.
            addToMsgMap(TOOL_PRICE_ESTIMATE_KEY_MAXNUM, "每次计算的关键词个数不能超过100个！");
            // Code 2070006 reports that the number of groups does not match the number of
            // keywords. The text implies one group per keyword.
            addToMsgMap(TOOL_PRICE_ESTIMATE_GRPID_INVALID, "组个数与词的个数不对应！");
            // The bid range in the text is greater than 0 and at most 999.99.
            addToMsgMap(TOOL_PRICE_ESTIMATE_CHECK_MAX_PRICE_INVALID, "每次点击最高出价必须大于0小于等于999.99！");
            // Codes 2070008 and 2070009 reject the region and time slot given to the estimate. The
            // plan-level codes 1005006 and 1005030 are separate.
            addToMsgMap(TOOL_PRICE_ESTIMATE_CHECK_REGION_INVALID, "投放地区非法！");
            addToMsgMap(TOOL_PRICE_ESTIMATE_CHECK_ADTIME_INVALID, "投放时段非法！");
            // The estimate interface error (2070010) is shown as "system busy, try later", so the
            // user does not see the underlying failure.
            addToMsgMap(TOOL_PRICE_ESTIMATE_INTERFACE_ERROR, "系统繁忙，请稍后再试！");
            // {0} receives the offending keyword, as in the next two messages.
            addToMsgMap(TOOL_PRICE_ESTIMATE_KEYWORD_ILLEGAL_CHAR, "关键词有特殊字符:{0}");
            addToMsgMap(TOOL_PRICE_ESTIMATE_KEYWORD_OUT_LEN, "关键词超长:{0}");
            addToMsgMap(TOOL_PRICE_ESTIMATE_KEYWORD_FORMMAT_ERROR, "关键词格式错误:{0}");

            // The \" escapes put literal quotation marks around the IP that is substituted into
            // {0}.
            addToMsgMap(TOOL_EXCLUDED_IP_EXISTED_IP, "您输入的\"{0}\"IP与历史成功提交的IP重复！");
            addToMsgMap(TOOL_EXCLUDED_IP_INVALID, "您输入的\"{0}\"IP地址格式不符合要求，请修改！");
            addToMsgMap(TOOL_EXCLUDED_IP_DUPLICATED, "您输入的\"{0}\"IP地址重复！");
            // This text says 20, while the field comment says 25. Callers see the text.
            addToMsgMap(TOOL_EXCLUDED_IP_MAX_NUM, "您最多只可累计排除20个IP地址！");
            // Code 2080005 reports that the item being operated on no longer exists. The text does
            // not say what kind of item it is.
            addToMsgMap(TOOL_EXCLUDED_IP_NOT_EXISTED, "对不起，您操作的对象已经不存在。");

            // Quality tool codes cover a server call error (2090001), no permission (2090002) and
            // more than 50,000 rows (2090003). The limit is stated only in the text.
            addToMsgMap(TOOL_QUALITY_CALL_SERVER_ERROR, "系统忙，请稍后重试！");
            addToMsgMap(TOOL_QUALITY_IDEA_FRAGMENT_NOPERMISSION, "对不起，您没有查询优质创意碎片的权限");
            addToMsgMap(TOOL_QUALITY_MAX_NUM, "对不起，当前的数据量已超过了5万条，请把范围缩小到具体的推广计划或者推广组再进行查询和优化。");
 
            // {0} is the remaining capacity of the trash.
            addToMsgMap(TOOL_RECOMMENDKEY_TRASH_OUT_MAX_NUMBER, "您当前可以放入回收站内关键词的数量是{0}个,因为超过数量限制本次操作无法成功,请重新尝试");

            // Recommend-case codes 2100001 to 2100005 cover saving, an empty result, phone
            // characters, empty keywords and no existing group. The numbers after that go up in
            // steps of two from 2100010.
            addToMsgMap(RECOMMENDCASE_SAVE_FALIED, "方案保存失败");
            addToMsgMap(RECOMMENDCASE_IS_NULL, "对不起，您的方案推荐结果为空！");
            addToMsgMap(RECOMMENDCASE_TEL_INVALIDCHAR, "公司电话包含非法字符！");
            addToMsgMap(RECOMMENDCASE_KEYS_IS_NULL, "输入关键词不能为空！");
            // A multi-line message. The \n breaks are returned literally as newlines.
            addToMsgMap(RECOMMENDCASE_EXIST_GRP_IS_NULL, "由于以下原因，系统无法生成方案：\n 1)账户内没有正常投放的物料 \n 2)账户内的物料刚审核通过\n请您选择“新建一个计划并自动分组”生成方案。");
            // The recommend-case tool codes use even numbers from 2100010 to 2100024, so odd
            // numbers in that span such as 2100011 return an empty string from getMsg.
            addToMsgMap(TOOL_RECOMMENDCASE_NOT_EXIST, "对不起，您预览的方案已不存在！");

            addToMsgMap(TOOL_RECOMMENDCASE_IDEA_NOT_MODIFIED, "对不起，您提交的创意没有做任何修改，请先修改再提交！");
            addToMsgMap(TOOL_RECOMMENDCASE_IDEA_NOT_EXIST, "对不起，您要修改的创意不存在！");
            addToMsgMap(TOOL_RECOMMENDCASE_IDEA_EDIT_DUPLICACED, "对不起，您提交的创意与方案组内其他的创意重复！");
            // The bid range in the text is greater than 0.1 and at most 999.99.
            addToMsgMap(TOOL_RECOMMENDCASE_PRICE_INVALID, "对不起，出价应大于0.1元，小于等于999.99元！");
            addToMsgMap(TOOL_RECOMMENDCASE_CANNOT_SUBMIT, "对不起，您的方案不处于待提交状态，无法提交！");
            addToMsgMap(TOOL_RECOMMENDCASE_CANNOT_PREVIEW, "对不起，正在制作和正在提交中的方案不能进行预览！");
            addToMsgMap(TOOL_INITIATIVE_CASE_NO_KEY, "对不起，方案中没有内容，请重新获取方案！");
            // The classic report codes 7100000 to 7100010 and the trend codes 7300000 to 7300010
            // largely share texts. For example, the date-start texts for 7100003 and 7300003 are
            // the same, and the codes say which report kind failed.
            addToMsgMap(REPORT_CLASSIC_PARAM_INVALID, "报告参数不能为空！");
            addToMsgMap(REPORT_CLASSIC_REPORTTYPE_INVALID, "报告类型错误！");
            // The text lists the two statistic types in brackets: total and per day.
            addToMsgMap(REPORT_CLASSIC_SUMTYPE_INVALID, "报告统计类型错误！（总统计/分日统计）");
            addToMsgMap(REPORT_CLASSIC_TIME_START_INVALID, "对不起，查询的日期必须从2007年1月开始，请您再次查询！");
            addToMsgMap(REPORT_CLASSIC_TIME_END_INVALID, "对不起，查询日期应该小于当前日期！如需要查询今日数据，请在下拉框中选择。");
            addToMsgMap(REPORT_CLASSIC_TIME_ENDBEFORESART, "对不起，结束日期应该不小于开始日期，请您再次查询！");
            // The classic and custom texts say the span may not exceed one year, while the trend
            // text for 7300006 says 365 days.
            addToMsgMap(REPORT_CLASSIC_TIMERANGE_INVALID, "对不起，开始和结束日期的跨度不能超过一年，请您再次查询！");
            addToMsgMap(REPORT_CLASSIC_DOWNLOAD_MAXSIZE, "对不起，您查询的数据量过大（已超过了5兆），将影响您的正常下载。请您在页面查看，或者缩小范围重新查询后再下载报告。");
            addToMsgMap(REPORT_CLASSIC_IDEA_TIMESTART_INVALID, "对不起，创意查询的日期不能早于2011年，请您再次查询！");
            // {0} is the cut-off before which device-type queries are not offered. The
            // custom-report code 7200040 uses the same text.
            addToMsgMap(REPORT_CLASSIC_DEVICE_TYPE_INVALID, "{0}前的数据不提供不同设备类型查询！");

            addToMsgMap(REPORT_CUSTOM_PARAM_NULL, "您提交的报告参数为空，请选择参数！");
            addToMsgMap(REPORT_CUSTOM_REPORTNAME_EXISTING, "您提交的报告名称已经存在，请重新输入！");
            // The limits here are 10 per daily, weekly or monthly type and 20 in total.
            addToMsgMap(REPORT_CUSTOM_REPORTNUMBER_TOOMANY, "请注意，每个账户内的天报/周报/月报各不能超过10份，定制报告总计不能超过20份。");
            // Code 7200003 covers the time parameter in general. Codes 7200004 and 7200005 cover
            // the statistic granularity of historic and future reports.
            addToMsgMap(REPORT_CUSTOM_TIMETYPE_INVALID, "时间参数错误！");
            addToMsgMap(REPORT_CUSTOM_DATADEVIDETYPE_INVALID, "历史报告统计粒度错误！");
            addToMsgMap(REPORT_CUSTOM_TIMESPANTYPE_INVALID, "未来报告统计粒度错误！");
            addToMsgMap(REPORT_CUSTOM_STARTTIME_NULL, "请选择开始时间！");
            addToMsgMap(REPORT_CUSTOM_ENDTIME_NULL, "请选择结束时间！");
            // The custom end-date text for 7200008 leaves out the hint about the drop-down that
            // the classic and trend texts add.
            addToMsgMap(REPORT_CUSTOM_TIME_END_INVALID, "对不起，查询日期应该小于当前日期，请您再次查询！");
            addToMsgMap(REPORT_CUSTOM_TIME_ENDBEFORESART, "对不起，结束日期应该不小于开始日期，请您再次查询！");
            addToMsgMap(REPORT_CUSTOM_TIME_ONEYEAR, "对不起，开始和结束日期的跨度不能超过一年，请您再次查询！");
            // Code 7200011 limits historic custom reports to the last year. Code 7200012 requires
            // the month queried to be before the current month.
            addToMsgMap(REPORT_CUSTOM_TIME_BEFOREONEYEAR, "对不起，历史报告只提供一年以内的查询！");
            addToMsgMap(REPORT_CUSTOM_TIME_MONTH, "对不起， 查询月份应该小于当前月份！");
            addToMsgMap(REPORT_CUSTOM_REPORTTYPE_INVALID, "报告类型错误！");
            addToMsgMap(REPORT_CUSTOM_DATAITEM_NULL, "对不起，请选择数据项！");
            addToMsgMap(REPORT_CUSTOM_DATAITEM_INVALID, "数据项错误！");
            addToMsgMap(REPORT_CUSTOM_REPORTNAME_NULL, "请填写报告名称！");
            // The 60-byte limit for report names appears only in this text.
            addToMsgMap(REPORT_CUSTOM_REPORTNAME_LENGTH, "您的报告名称超过了60个字节，请重新输入！");
            addToMsgMap(REPORT_CUSTOM_EMAIL_NULL, "请填写email！");
            // Email checks have codes 7200018 to 7200021: missing, over 1024 bytes, bad format,
            // and more than 10 addresses. All of these limits are stated only in the texts.
            addToMsgMap(REPORT_CUSTOM_EMAIL_LENGTH, "您的email超过了1024个字节，请重新输入！");
            addToMsgMap(REPORT_CUSTOM_EMAIL_FORMATINVALID, "您填写的email地址格式错误，请重新输入！");
            addToMsgMap(REPORT_CUSTOM_EMAIL_NUMBER, "您填写的email地址最多不能超过10个，请重新输入！");
            addToMsgMap(REPORT_CUSTOM_FILETYPE_INVALID, "附件格式错误！");
            addToMsgMap(REPORT_CUSTOM_IDEA_NOTRANSFORM, "对不起，创意报告暂不提供转化数据！");
            // Search-term reports are limited in their own texts to click data, daily or weekly
            // units, and the last 30 days. These are codes 7200024 to 7200026.
            addToMsgMap(REPORT_CUSTOM_QUERYKEY_DATAITEM, "对不起，搜索词报告只提供点击数据！");
            addToMsgMap(REPORT_CUSTOM_QUERYKEY_TIMEUNIT, "对不起，搜索词报告只能按天和按周查看！");
            addToMsgMap(REPORT_CUSTOM_QUERYKEY_DATE, "搜索词报告只提供最近30天的数据！");
            addToMsgMap(REPORT_CUSTOM_DOWNLOAD_MAXSIZE, "对不起，您查询的数据量过大（已超过了5兆），将影响您的正常下载。请您在页面查看，或者缩小范围重新查询后再下载报告。");
            // Codes 7200028 to 7200030 cover a deleted report, a report that is still running when
            // deleted, and deleted result data. The declared codes jump from 7200030 to 7200040.
            addToMsgMap(REPORT_CUSTOM_TASK_HAS_DEL, "对不起，您操作的报告已不存在！");
            addToMsgMap(REPORT_CUSTOM_TASK_RUNNING, "对不起，您删除的报告正在运行，请运行完后再删除！");
            addToMsgMap(REPORT_CUSTOM_TASK_INSTANCE_HAS_DEL, "对不起，报告结果数据已被删除！");
            addToMsgMap(REPORT_CUSTOM_DEVICE_TYPE_INVALID, "{0}前的数据不提供不同设备类型查询！");
            addToMsgMap(REPORT_TREND_PARAM_INVALID, "报告参数不能为空！");
            addToMsgMap(REPORT_TREND_REPORTTYPE_INVALID, "报告类型错误！");
            // Code 7300002 says the time range is wrong. The classic report has no matching
            // timetype code and uses 7100002 for its statistic type.
            addToMsgMap(REPORT_TREND_TIMETYPE_INVALID, "报告时间范围错误！");
            addToMsgMap(REPORT_TREND_TIME_START_INVALID, "对不起，查询的日期必须从2007年1月开始，请您再次查询！");
            addToMsgMap(REPORT_TREND_TIME_END_INVALID, "对不起，查询日期应该小于当前日期！如需要查询今日数据，请在下拉框中选择。");
            addToMsgMap(REPORT_TREND_TIME_ENDBEFORESART, "对不起，结束日期应该不小于开始日期，请您再次查询！");
            addToMsgMap(REPORT_TREND_TIMERANGE_INVALID, "对不起，开始和结束日期的跨度不能超过365天，请您再次查询！");
            addToMsgMap(REPORT_TREND_DOWNLOAD_MAXSIZE, "对不起，您查询的数据量过大（已超过了5兆），将影响您的正常下载。请您在页面查看，或者缩小范围重新查询后再下载报告。");
            addToMsgMap(REPORT_TREND_IDEA_TIMESTART_INVALID, "对不起，创意查询的日期不能早于2011年，请您再次查询！");
            // Codes 7300009 and 7300010 are specific to trend reports. The text for 7300010 is the
            // same as REPORT_STATRANGE_INVALID (1025002).
            addToMsgMap(REPORT_TREND_INDICATOR_INVALID, "指标类型错误！");
            addToMsgMap(REPORT_TREND_STATRANGE_INVALID, "报告统计范围有错");
            // Code 8010010 caps overview downloads at 100,000 records, a limit stated only in the
            // text.
            addToMsgMap(CPC_AD_OVERVIEW_DOWNLOAD_MAX, "下载的内容超过10万条记录将影响您的使用，请进入详情优化后再下载！");
            addToMsgMap(ANALYSIS_PAUSE_KEY_TOO_MUCH, "暂停词量多大，不便于管理，请进入计划或者组下查看！");
            // Code 9000040 reports cut parameters for an image that are not suitable. The text
            // does not say which parameter failed.
            addToMsgMap(CUT_IMAGE_PARA_NOTSUITABLE, "剪切图片参数有误");
            // Code 9000032 reports an image format error and asks the user to upload again, like
            // the size text for 9000041.
            addToMsgMap(IMAGEREQUESTTYPE_SUFFIX_ERROR, "图片格式错误，请重新上传！");
            // The 55k limit is stated only in this text.
            addToMsgMap(IMAGE_SIZE_ERROR, "图片大小超过55k，请重新上传！");
            // The server-busy image text asks the user to retry later. It is the only image text
            // that does not describe the uploaded file.
            addToMsgMap(IMGAE_UPLOAD_SOGOUOP_RETURN_NULL, "图片服务器系统忙，请稍候重试！");
 
            // Code 9000043 reports that the image size exceeds the maximum. Code 9000045 reports
            // wrong image dimensions. Both texts omit the limits.
            addToMsgMap(IMAGE_EXCESS_MAX_SIZE, "图片大小超过最大值");

            addToMsgMap(IMAGE_WIDTH_LENGTH_ERROR, "图片尺寸不正确");

            // This is the last registration. If any call above it throws, msgMap is never
            // completed and ErrorCode cannot be used at all, so this entry is added only when
            // every code before it is unique.
            addToMsgMap(IMAGE_IS_NULL, "图片为空");
        }
        #endregion
    }
}
