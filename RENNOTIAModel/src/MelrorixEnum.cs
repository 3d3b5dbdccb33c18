/*
 * Gathers shared model constants: mutable role-token strings, one shared key, a small-account
 * registry, and enums for column positions, material statuses, search scopes, paste buffers, error
 * codes and report options. The only behaviour is in MySmallAccount. Append and AddSmallAccount
 * fill its two static dictionaries, and DicSmallAccounts and isSmallAccount read them. Several
 * enums number the same concept differently, so a value must not be cast from one enum to another.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Model
{
    public partial class MelrorixEnum
    {
        /// <summary>
        /// Four process-wide strings, one per MyRole name, that start empty and can be reassigned
        /// by any code, since they are public static fields rather than constants.
        /// </summary>
        public static class MyToken
        {
            public static string Agent = string.Empty;

            public static string AgentCS = string.Empty;

            public static string User = string.Empty;

            public static string AdminCS = string.Empty;
        }

        /// <summary>
        /// A single process-wide string that starts empty and is reassigned directly, because it is
        /// a public static field rather than a constant.
        /// </summary>
        public static class MyKeys
        {
            public static string Popualize = string.Empty;
        }

        /// <summary>
        /// Numbered 1 to 4, in the same order as the four MyToken fields; no member has the value
        /// 0, so default(MyRole) matches none of them.
        /// </summary>
        public enum MyRole { 
            Agent = 1,

            AgentCS = 2,

            User = 3,

            AdminCS = 4
        }

        /// <summary>
        /// Keeps two static registries shared by the whole process. The first is a set of ids
        /// filled by Append. The second maps each id to the type names it allows, is filled by
        /// AddSmallAccount and is read by isSmallAccount.
        /// </summary>
        public class MySmallAccount
        {
            /// <summary>
            /// Treated by isSmallAccount as allowed for every account, whether or not the account
            /// was ever registered.
            /// </summary>
            public const string SA_WORDMATCH = "word_matchtype_sample";

            public const string SA_NEGATIVEWORDS = "deny_key_size_sample";

            public const string SA_REGION_CITY = "region_city";

            /// <summary>
            /// Used as a set: each key is stored with itself as the value, so only the keys carry
            /// information.
            /// </summary>
            private static Dictionary< long, long> _dicSmallAccounts = new Dictionary<long, long>();

            /// <summary>
            /// Holds the caller's list itself rather than a copy, so later changes the caller makes
            /// to that list show up in isSmallAccount.
            /// </summary>
            private static Dictionary<long, List<string>> _fullSmallAccounts = new Dictionary<long, List<string>>();

            /// <summary>
            /// Registers an id given as text. Anything that does not parse to a positive long is
            /// dropped silently. For example, "123" adds {123:123}, while "abc", "0" and "-5" add
            /// nothing.
            /// </summary>
            public static void Append(string s)
            {
                long accountId=0;
                // A failed parse leaves accountId at 0, so the check below also rejects text that
                // is not a number.
                long.TryParse(s, out accountId);
                if (accountId <= 0)
                {
                    return;
                }
                // The lookup before Add prevents the ArgumentException that Dictionary.Add throws
                // on a duplicate key, so registering the same id twice is a no-op.
                if (_dicSmallAccounts.ContainsKey(accountId))
                {
                    return;
                }
                else
                {
                    _dicSmallAccounts.Add(accountId,accountId);
                }

            }

            /// <summary>
            /// Sets or replaces the allowed type list for one account id. Ids that are not positive
            /// longs are ignored in the same way as in Append.
            /// </summary>
            public static void AddSmallAccount(string accountId, List<string> saTypeList)
            {
                long _accountId = 0;
                long.TryParse(accountId, out _accountId);
                if (_accountId <= 0)
                {
                    return;
                }
                // Removing first makes the following Add a replacement, so the last list given for
                // an id wins instead of throwing on a duplicate key.
                if (_fullSmallAccounts.ContainsKey(_accountId))
                {
                    _fullSmallAccounts.Remove(_accountId);
                }
                _fullSmallAccounts.Add(_accountId, saTypeList);
            }

            /// <summary>
            /// Returns the live dictionary itself, so callers see later Append calls and can also
            /// change its contents directly.
            /// </summary>
            public static Dictionary< long, long> DicSmallAccounts
            {
                get
                {
                    return _dicSmallAccounts;
                }
            }

            /// <summary>
            /// Decides whether a type is allowed for an account. Only _fullSmallAccounts is
            /// consulted, not the ids registered by Append. For example, after AddSmallAccount("5",
            /// ["region_city"]), the result is true for (5, "region_city"), false for (5,
            /// "deny_key_size_sample") and true for (6, "word_matchtype_sample").
            /// </summary>
            public static bool isSmallAccount(long acccountId, string type)
            {
                // This check comes before the account lookup, so the word-match type returns true
                // even for an id that was never added.
                if (type == SA_WORDMATCH)
                {
                    return true;
                }
                if (!_fullSmallAccounts.ContainsKey(acccountId))
                {
                    return false;
                }
                else
                {
                    // List.Contains on strings compares ordinally and is case-sensitive, so the
                    // type must match the stored text exactly.
                    return _fullSmallAccounts[acccountId].Contains(type);
                }
            }
        }

        /// <summary>
        /// Values run from 0 to 8 without gaps, in declaration order.
        /// </summary>
        public enum ComBoxValue4AdvancedEditor
        {
            Keyword=0,
            Title = 1,
            Des1 = 2,
            Des2 = 3,
            TitleAndDesc = 4,

            SubchainName = 5,
            SubchainUrl = 6,

            Group = 7,
            Plan = 8
        }

        public enum ExtraideaValidity
        {
            //补充创意的有效性  四种可能:  1:全都有效  2:子链有效  3:全都无效  4：图片有效
            AllValidity = 1,
            SubchainValidity = 2,
            InValidity = 3,
            PicValidity = 4
        }

        /// <summary>
        /// Declares no explicit values, so CSV is 0 and TXT is 1.
        /// </summary>
        public enum EnumWriteType
        {
            CSV,
            TXT
        }

        /// <summary>
        /// Explicit values put Exacet at 0 even though it is declared second, so default(MatchType)
        /// is Exacet, not Widely.
        /// </summary>
        public enum MatchType
        {
            Widely = 1,
            Exacet = 0,
            Group = 2
        }

        /// <summary>
        /// Plan is 1 here but 2 in UUIDGeneratorType, and KeyWord is 3 here but Keyword is 4 there,
        /// so casting between the two enums changes the meaning.
        /// </summary>
        public enum ItemType
        {
            Plan = 1,
            Group = 2,
            KeyWord = 3,
            Idea = 4,
            Account = 5
        }

        #region 表的化枚举
        /// <summary>
        /// Continues the ItemType materials with extra kinds, but shifts them by one because
        /// Account comes first: Plan is 2 here and 1 in ItemType.
        /// </summary>
        public enum UUIDGeneratorType
        {
            Account = 1,
            Plan = 2,
            Group = 3,
            Keyword = 4,
            Idea = 5,
            Extraidea = 6,
            Reportday = 7,
            IdeaShadow = 8,
            ExtraIdeaShadow = 9
        }

        /// <summary>
        /// Values run from 0 to 28 without gaps, so each member's value equals its position in
        /// declaration order.
        /// </summary>
        public enum AccountColumnsEnum
        {
            Accountuuid = 0,
            BudgetBackupTag = 1,
            RegionsBackupTag = 2,
            ExcludeIpsBackupTag = 3,
            AccountSID = 4,
            AccountID = 5,
            AccountName = 6,
            balance = 7,
            TotalCost = 8,
            TotalPay = 9,
            Budget = 10,
            Type = 11,
            Regions = 12,
            ExcludeIps = 13,
            domains = 14,
            CreateTime = 15,
            Tag = 16,
            TagBackup = 17,
            LocalState = 18,
            UpdateTime = 19,
            RCost = 20,
            RCpc = 21,
            RClick = 22,
            RImpression = 23,
            RCtr = 24,
            DailyPriceModTimes = 25,
            BudgetBackup = 26,
            RegionsBackup = 27,
            ExcludeIpsBackup = 28,
        }

        /// <summary>
        /// Values run from 0 to 50 without gaps in declaration order; each field that has a
        /// BackupTag member also has a Backup member further down.
        /// </summary>
        public enum PlanColumnsEnum
        {
            Planuuid = 0,
            Accountuuid = 1,
            AccountID = 2,
            CpcPlanId = 3,
            BudgetBackupTag = 4,
            ExcludeIpsBackupTag = 5,
            RegionsBackupTag = 6,
            NegativeWordsBackupTag = 7,
            ExactNegativeWordsBackupTag = 8,
            ShowProbBackupTag = 9,
            PauseBackupTag = 10,
            JoinUnionBackupTag = 11,
            CpcPlanNameBackupTag = 12,
            OfflineTimeBackupTag = 13,
            ScheduleBackupTag = 14,
            CpcPlanName = 15,
            Budget = 16,
            Regions = 17,
            ExcludeIps = 18,
            NegativeWords = 19,
            ExactNegativeWords = 20,
            ShowProb = 21,
            Pause = 22,
            JoinUnion = 23,
            UntionPrice = 24,
            Status = 25,
            Tag = 26,
            TagBackup = 27,
            LocalState = 28,
            CreateTime = 29,
            UpdateTime = 30,
            IsAccountRegions = 31,
            IsNew = 32,
            RCost = 33,
            RCpc = 34,
            RClick = 35,
            RImpression = 36,
            RCtr = 37,
            OfflineTime = 38,
            Schedule = 39,
            BudgetBackup = 40,
            RegionsBackup = 41,
            ExcludeIpsBackup = 42,
            NegativeWordsBackup = 43,
            ExactNegativeWordsBackup = 44,
            ShowProbBackup = 45,
            PauseBackup = 46,
            JoinUnionBackup = 47,
            CpcPlanNameBackup = 48,
            OfflineTimeBackup = 49,
            ScheduleBackup = 50,
        }

        /// <summary>
        /// Values run from 0 to 30 without gaps. Unlike PlanColumnsEnum, the backup columns at 26
        /// to 30 are not in the same order as their BackupTag members at 1 to 5.
        /// </summary>
        public enum GroupColumnsEnum
        {
            Groupuuid = 0,
            GroupNameBackupTag = 1,
            MaxPriceBackupTag = 2,
            PauseBackupTag = 3,
            NegativeWordsBackupTag = 4,
            ExactNegativeWordsBackupTag = 5,
            GroupID = 6,
            Planuuid = 7,
            CpcPlanId = 8,
            GroupName = 9,
            MaxPrice = 10,
            NegativeWords = 11,
            ExactNegativeWords = 12,
            Pause = 13,
            Status = 14,
            Tag = 15,
            TagBackup = 16,
            LocalState = 17,
            CreateTime = 18,
            UpdateTime = 19,
            RCost = 20,
            RCpc = 21,
            RClick = 22,
            RImpression = 23,
            RCtr = 24,
            IsNew = 25,
            GroupNameBackup = 26,
            ExactNegativeWordsBackup = 27,
            NegativeWordsBackup = 28,
            MaxPriceBackup = 29,
            PauseBackup = 30
        }

        /// <summary>
        /// Values run from 0 to 35 without gaps in declaration order; the five BackupTag members at
        /// 1 to 5 pair with the Backup members at 31 to 35.
        /// </summary>
        public enum KeyWordColumnsEnum
        {
            KeyWorduuid = 0,
            PriceBackupTag = 1,
            VisitUrlBackupTag = 2,
            MatchTypeBackupTag = 3,
            PauseBackupTag = 4,
            IsGroupPriceBackupTag = 5,
            Planuuid = 6,
            CpcPlanId = 7,
            GroupID = 8,
            Groupuuid = 9,
            CpcId = 10,
            Cpc = 11,
            Price = 12,
            VisitUrl = 13,
            MatchType = 14,
            Pause = 15,
            Status = 16,
            CpcQuality = 17,
            Tag = 18,
            TagBackup = 19,
            LocalState = 20,
            CreateTime = 21,
            UpdateTime = 22,
            IsNew = 23,
            IsGroupPrice = 24,
            IsShow = 25,
            RCost = 26,
            RCpc = 27,
            RClick = 28,
            RImpression = 29,
            RCtr = 30,
            PriceBackup = 31,
            VisitUrlBackup = 32,
            MatchTypeBackup = 33,
            PauseBackup = 34,
            IsGroupPriceBackup = 35
        }

        /// <summary>
        /// Values run from 0 to 35 without gaps; the six BackupTag members at 1 to 6 pair, in the
        /// same order, with the Backup members at 30 to 35.
        /// </summary>
        public enum IdeaColumnsEnum
        {
            Ideauuid = 0,
            Description1BackupTag = 1,
            Description2BackupTag = 2,
            TitleBackupTag = 3,
            VisitUrlBackupTag = 4,
            ShowUrlBackupTag = 5,
            PauseBackupTag = 6,
            CpcPlanId = 7,
            Planuuid = 8,
            GroupID = 9,
            Groupuuid = 10,
            IdeaID = 11,
            Title = 12,
            Description1 = 13,
            Description2 = 14,
            VisitUrl = 15,
            ShowUrl = 16,
            Pause = 17,
            Status = 18,
            Tag = 19,
            TagBackup = 20,
            LocalState = 21,
            CreateTime = 22,
            UpdateTime = 23,
            IsNew = 24,
            RCost = 25,
            RCpc = 26,
            RClick = 27,
            RImpression = 28,
            RCtr = 29,
            Description1Backup = 30,
            Description2Backup = 31,
            TitleBackup = 32,
            VisitUrlBackup = 33,
            ShowUrlBackup = 34,
            PauseBackup = 35
        }

        #region 物料状态status
        ///0:"未知状态"
        ///11:"推广计划正常"
        ///12:"推广计划暂停"
        ///21:"推广单元正常"
        ///22:"推广单元暂停"
        ///23:"推广单元被暂停（由于计划暂停）"
        ///31:"关键词审核失败"
        ///32:"关键词暂停"
        ///33:"关键词审核中"
        ///34:"关键词搜索状态异常"
        ///35:"关键词正常"
        ///36:"关键词PC搜索状态异常"
        ///37:"关键词mobile搜索状态异常"  
        ///41:"创意审核失败"
        ///42:"创意暂停"
        ///43:"创意审核中"
        ///44:"创意正常"
        ///45:"创意mobile加载失败"
        ///51:"补充创意子链审核失败"
        ///52:"补充创意子链审核中"
        ///53:"补充创意子链正常"
        ///61:"补充创意图片审核失败"
        ///62:"补充创意图片审核中"
        ///63:"补充创意图片正常"

        public enum StatusAll
        {
            /// <summary>
            /// The tens digit gives the material level and the units digit the state within it: 1x
            /// plan, 2x group, 3x keyword, 4x idea, 5x extra-idea subchain and 6x extra-idea
            /// picture. For example, 35 / 10 = 3 marks a keyword status.
            /// </summary>
            None = 0,
            PlanNormal = 11,
            PlanPause = 12,

            GroupNormal = 21,
            GroupPause = 22,
            GroupPlanPause = 23,

            KeywordAuditFailed = 31,
            KeywordPause = 32,
            KeywordAuditting = 33,
            KeywordSearchFailed = 34,
            KeywordNormal = 35,
            KeywordPCSearchFailed = 36,
            KeywordMobileSearchFailed = 37,

            IdeaAuditFailed = 41,
            IdeaPause = 42,
            IdeaAuditting = 43,
            IdeaNormal = 44,
            IdeaMobileError = 45,

            ExtraideaSubchainAuditFailed = 51,
            ExtraideaSubchainAuditting = 52,
            ExtraideaSubchainNormal = 53,

            ExtraideaPicAuditFailed = 61,
            ExtraideaPicAuditting = 62,
            ExtraideaPicNormal = 63
        }

        #endregion 物料状态status
        #endregion 表的化枚举

        #region 筛选条件

        #region 数据范围

        /// <summary>
        /// Sub-options carry their parent's number followed by one more digit. Add, Alter and
        /// Delete (221 to 223) sit under NotReleaseLocalChange (22), and Normal to
        /// MobileSearchInvalid (271 to 278) sit under Status (27).
        /// </summary>
        public enum SearchConType
        {
            Null = 0, //full范围
            All = 1, //table范围
            NotFilter = 21,
            NotReleaseLocalChange = 22,
            Add = 221,
            Alter = 222,
            Delete = 223,
            ErrorMaterials = 23,
            RepeatkeyWord = 24,
            NotContainRepeatIdea = 25,
            LastSaveTempTemplate = 26,
            Status = 27,
            /// <summary>
            /// Starts the children of Status = 27. Code that needs a child's parent can divide by
            /// 10, for example 275 / 10 = 27.
            /// </summary>
            Normal=271,
            Pause=272,
            Checking=273,
            Pass=274,
            Failed=275,
            SearchInvalid=276,
            PcSearchInvalid=277,
            MobileSearchInvalid=278,
            KeyWordOrIdeaIsNull = 28
        }

        #region 默认搜索条件
        /// <summary>
        /// Starts at 1, so default(SearchMatching) is 0 and matches no member.
        /// </summary>
        public enum SearchMatching
        {
            Equal = 1,
            Disaffinity = 2
        }

        #endregion
        #endregion

        #region 范围删选条件
        /// <summary>
        /// Uses the same numbers as UUIDGeneratorType for Account, Plan and Group, but not the same
        /// numbers as ItemType, where Plan is 1.
        /// </summary>
        public enum SearchRepeat
        {
            Account = 1,
            Plan = 2,
            Group = 3
        }
        #endregion

        #region 条件删选方式
        /// <summary>
        /// Only Int is given a value, so the rest count on from it: String is 2, Double 3, Pause 4,
        /// Status 5 and MatchType 6.
        /// </summary>
        public enum SearItemType
        {
            Int = 1,
            String,
            Double,
            Pause,
            Status,
            MatchType
        }

        /// <summary>
        /// Values count from Equal = 1 up to LesserThan = 6.
        /// </summary>
        public enum SearItemWhereType
        {
            Equal = 1,
            NotEqual,
            Include,
            NotInclude,
            GreaterThan,
            LesserThan
        }
        #endregion

        #endregion 筛选条件


        #region 公共操作
        public enum CommonPaste
        {
            // 粘贴还原计划排序数组，最后一项一定保证是0
            SourcePlanIDsUpdate = 0,    
            // 粘贴删除计划排序数组， 最后一项不要
            SourcePlanIDsDelete = 1,
            // 粘贴还原推广组排序数组，最后一项一定保证是0
            SourceGroupIDsUpdate = 2,
            // 粘贴删除推广组排序数组
            SourceGroupIDsDelete = 3,
            // 粘贴还原关键字排序数组，这6个都不要最后一项,目是方便本地搜索
            SourceKeywordIDs = 4,
            /// <summary>
            /// Values run from 0 to 9 without gaps, in declaration order.
            /// </summary>
            SourceIdeaIDs = 5,
            PlanIDs = 6,
            GroupIDs = 7,
            KeywordIDs = 8,
            IdeaIDs = 9
        }


        /// <summary>
        /// 记录编辑页面点击确定之后的修改上线状态
        /// </summary>
        public enum OnlineType
        {
            None=-1,
            Default=0,
            Add=1,
            Update=2,
            Delete=3,
            /// <summary>
            /// The values jump from Delete = 3 to CutAdd = 6, so no member has 4 or 5.
            /// </summary>
            CutAdd=6,
            CutDelete=7
        }

        /// <summary>
        /// 账户预算，推广地区，排除地域是否发生了修改
        /// 1、当发生了修改，表字段后面加上 Tag
        /// 2、搜索账户时，Tag值为1表示是修改了，为0表示未修改
        /// 3、备份表字段比现在表字段多一列
        /// </summary>
        public enum ColumnState
        {
            UnChanged=0,
            Changed=1
        }

        /// <summary>
        /// Declares no explicit values, so Keyword is 0 and Plan is 4. This is the reverse of
        /// ItemType, where Plan is 1 and Idea is 4.
        /// </summary>
        public enum AdvancedEditMaterialType
        {
            Keyword,
            Idea,
            Extraidea,
            Group,
            Plan
        }

        /// <summary>
        /// Declares no explicit values, so All is 0 and Update is 1.
        /// </summary>
        public enum DataDown
        {
            All,
            Update
        }

        /// <summary>
        /// All is 0, Update is 1 and Online is 2, with the same leading values as DataDown.
        /// </summary>
        public enum SelectType
        {
            All,
            Update,
            Online
        }

        /// <summary>
        /// Only None is given a value, -1, so Not is 0, Yes is 1 and UseNotDown is 2;
        /// default(UseType) is therefore Not, not None.
        /// </summary>
        public enum UseType
        {
            None=-1,
            Not,
            Yes,
            UseNotDown
        }

        /// <summary>
        /// Only the first step is given a value, so the four steps are numbered 1 to 4 in the order
        /// they are declared.
        /// </summary>
        public enum UploadStep
        {
            SelectAccount=1,
            SelectPlan,
            Check,
            Upload
        }
        #endregion 公共操作

        // 设备类型
        public enum DeviceType
        {
            /// <summary>
            /// Starts at 1, so default(DeviceType) is 0 and matches neither member.
            /// </summary>
            Pc=1,
            Mobile=2
        }

        #region 新增于2012-4-9
        /// <summary>
        /// Counts on from CoreCommerce = 1, so All is 5.
        /// </summary>
        public enum KRFilterType
        {
            CoreCommerce = 1,
            GuildHot,
            Potential,
            BusinessLongTail,
            All
        }


        #endregion 新增于2012-4-9


       

        #region 报错代码

        /// <summary>
        /// The hundreds digit groups codes by level: 1xx account, 2xx plan, 3xx group, 4xx idea,
        /// 5xx keyword, 55x extra-idea count, and 6xx extra-idea subchain and picture. The
        /// numbering has gaps, so 404, 407, 409 and 626 have no member.
        /// </summary>
        public enum ErrorCode
        {
            //账户
            Succeed = 0,
            AccountError = 100,
            AccountBudgetRangeError = 101, //账户预算不合法
            AccountBudgetChangeTimesError = 120, //预算修改次数已达当日次数上线

            //计划
            PlanError = 200,
            PlanNameIsNull = 201, //计划名为空
            PlanNumOverFlow = 202, //账户下计划数量达到上线
            PlanNameRepeat = 203, //计划名重复
            PlanNameLengthError = 204, //计划名字长度不合法
            PlanBudgetRangeError = 205, //计划预算范围不合法
            PlanBudgetFormatError = 206, //计划预算格式不合法
            PlanNameIllegalCharacters=207, // 计划名字非法字符
            PlanMobilePriceRateRangeError=208, // 计划移动端报价比值不合法
            PlanMobilePriceDigitalError=209, // 计划移动端报价比值不为数字

            //单元
            GroupError = 210,
            /// <summary>
            /// Group-specific errors use 301 to 305.
            /// </summary>
            GroupNameIsNull = 301, //单元名为空
            GroupNameRepeat = 302, //单元名重复
            GroupNameLengthError = 303, //单元名长度不合法
            GroupMaxPriceError = 304, //单元出价范围不合法
            GroupNameIllegalCharacters=305,  // 推广组名称非法字符

            //创意
            IdeaTitleIsNull = 401, //创意标题为空
            IdeaTitleRepeat = 402, //创意标题在一个单元中重复
            IdeaTitleLengthError = 403, //创意标题长度不合法
            IdeaDescription1IsNull = 405, //创意描述1位空
            IdeaDescription1LengthError = 406, //创意描述1长度不合法
            IdeaDescription2LengthError = 408, //创意描述2长度不合法
            IdeaVisitUrlIsNull = 410, //创意访问url为空
            IdeaVisitUrlNotDamain = 411, //创意访问url不属于对应的搜索账户下的合作推广域名
            IdeaVisitUrlLengthError = 412, //创意访问url长度不合法
            IdeaShowUrlLengthError = 413, //创意显示url长度不合法
            IdeaShowUrlNotDamain = 414, //创意显示url不属于对应的搜索账户下的合作推广域名
            IdeaTitleIllegalCharacters=415, //创意标题非法字符
            IdeaDescription1IllegalCharacters=416, //创意描述1非法字符
            IdeaDescription2IllegalCharacters=417, //创意描述2非法字符
            IdeaTitleWildCardError=418, //创意标题通配符不合法

            IdeaDescription1WildCardError=419, //创意描述1通配符不合法
            IdeaDescription2WildCardError=420, //创意描述2通配符不合法
            IdeaShowUrlIsNull=421, // 展现URL为空
            IdeaVisitorURLllegalCharacters=422, // 访问URL非法字符
            IdeaShowURLllegalCharacters=423, // 显示URL非法
            IdeaVisitURLIsNotValid=424, // 访问URL不合规（格式不合规）
            IdeaShowURLIsNotValid=425, // 显示URL不合规（格式不合规）
            IdeaWildCardHasNoWord=426, // 创意通配符中无实际有效字母
            IdeaTitleWildCardLengthError=427, // 存在通配符分词的创意标题长度不合法
            IdeaDescription1WildCardLengthError=428, // 存在通配符分词的创意描述1长度不合法
            IdeaDescription2WildCardLengthError=429, // 存在通配符分词的创意描述2长度不合法

            IdeaTitleWildCardlegalCharacters=430, // 创意标题非法字符2
            IdeaDescription1WildCardlegalCharacters=431, // 创意描述1非法字符2
            IdeaDescription2WildCardlegalCharacters=432, // 创意描述2非法字符2
            IdeaMobileShowUrlIsNull=433, // 移动Show URL为空
            IdeaMobileVisitorURLllegalCharacters=434, // 移动访问URL非法字符
            IdeaMobileShowURLllegalCharacters=435, // 移动显示URL非法
            IdeaMobileVisitURLIsNotValid=436, // 移动访问URL不合规（格式不合规）
            IdeaMobileVisitUrlIsNull=437, // 移动访问Url为空
            IdeaMobileVisitUrlNotDomain=438, // 移动访问Url不属于该账户的合作推广域名
            IdeaMobileVisitUrlLengthError=439, // 移动访问URL长度不合法
            IdeaMobileShowUrlLengthError=440, // 移动显示URL长度不合法
            IdeaMobileShowUrlNotDomain=441, // 移动显示URL不属于该账户的合作推广域名
            IdeaMobileShowURLIsNotValid=442, // 移动显示URL不合规（格式不合规）
            IdeaShowURLHasChineseChar=443, // PCShowUrl含有中文字符
            IdeaMobileShowURLHasChineseChar=444, // 移动ShowUrl含有中文字符
            
            //关键词
            KeywordCpcIsNull = 501, //关键字为空
            KeywordCpcRepeat = 502, //关键字重复
            KeywordCpcLengthError = 503, //关键字长度不合法
            KeywordPriceError = 504, //关键字出价不合法
            KeywordCpcIllegalCharacters=505,  // 关键字非法字符
            KeywordVisitUrlNotDamain = 506, // 关键字访问Url不属于该账户的合作推广域名
            KeywordNegwords = 507, // 关键字的否词和单元的否词的总长度不合法
            KeywordVisitUrlIsNotValid=508, // 关键词PC访问URL不合规（格式不合规）
            KeywordVisitUrlNull=509, // 关键词PC访问URL为空
            KeywordVisitUrlLengthError=510, // 关键词PC访问URL长度不合法
			// 移动端
			KeywordMobileVisitUrlIsNotValid=518, // 关键词M端访问URL不合规（格式不合规）
			KeywordMobileVisitUrlNull=519, // 关键词M端访问URL为空
			KeywordMobileVisitUrlLengthError=520, // 关键词M端访问URL长度不合法
            KeywordMobileVisitUrlNotDomain = 521, // 关键词M端访问URL不属于该账户的合作推广域名
					
			// 补充创意
            PCExtraideaExistMoreThanOne=551,  // PC端有一个以上补充创意
			MobileExtraideaExistMoreThanOne=552,		// 移动端有一个以上补充创意
			// 子链
			ExtraideaEitherPicOrSubchain=600,  // 子链和图片同时存在
            ExtraideaSubchainIsNull = 601, // 子链为空（子链和图片同时不存在）
            ExtraideaExceedMaxInGrp=602, // 一个推广单元内补充创意数量超过上限
            ExtraideaPcSubchainExceedMin=603, // PC子链数量小于2
            ExtraideaMobileSubchainExceedMin=604, // 移动端子链数量小于2
			ExtraideaSubchainIncomplete=605, // 子链信息不完整
            ExtraideaHasPicNoUrl=606, // 有图片没有URL（图片URL为空）
			ExtraideaHasUrlNoPic=607, // 有URL没有图片
			ExtraideaSubchainNameIsNull=608, // 子链存在但名字为空
			ExtraideaSubchainNameDuplicate=609, // 子链名称重复
			ExtraideaSubchainRankNull=610, // 子链存在但排名为空
			ExtraideaSubchainRankInvalide=611, // 子链排名不在1-5范围内
			ExtraideaSubchainUrlBlank=612, // 子链URL中有空格
			ExtraideaSubchainUrlIllegalChar=613, // 子链URL中有非法字符
            ExtraideaSubchainOutLen=614, // 子链URL长度不在允许范围内
            ExtraideaSubchainUrlInvalid=615, // 子链URL不合规
			ExtraideaSubchainUrlDomainInvalid=616, // 子链URL合规，但不属于同一域名
			ExtraideaPicUrlDomainInvalid=617, // 图片URL不属于同一域名
            ExtraideaPicUrlIllegalChar=618, // 图片URL非法字符
            ExtraideaPicUrlOutLen=619, // 图片URL长度不在允许范围内
			ExtraideaPicUrlInvalid=620, // 图片URL不合规（格式不合规）
            ExtraideaSubchainUrlSingleMinLenInvalid=621, // 每个子链的URL长度不在允许范围内
			ExtraideaSubchainNameExceedMaxLenInvalid=622, // 子链名称超长
            ExtraideaSubchainNameIllegalChar=623, // 子链名称非法字符
			ExtraideaPcSubchainNameExceedMaxLen=624, // PC端子链名称超长
			ExtraideaMobileSubchainNameExceedMaxLen=625, // 移动端子链名称超长
			ExtraideaPicInvalidFormat=627, // 图片格式不正确
			ExtraideaPicExceed55KB=628, // 图片大小超出上限
			ExtraideaPicInvalidPixel=629, // 图片宽高超出上限
			ExtraideaPicSourceNotExist=630 // 图片源文件不存在
        }

        #endregion 报错代码

        #region 报表搜索条件

        //账户，计划，推广组，创意，关键词，搜索词
        public enum ReportType
        {
            /// <summary>
            /// Counts on from 1, so Searchword is 6.
            /// </summary>
            Account = 1,
            Plan,
            Group,
            Idea,
            Keyword,
            Searchword
        }

        //根据上面的枚举类型传进来的枚举类型
        public enum ReportColumnsEnum
        {
            Accountuuid = 0,
            ReportType,
            DateRange,
            UpdateTime
        }

        //检索范围，昨天，今天，近七天，上周，本月，上月，自定义
        public enum ReportRange
        {
            /// <summary>
            /// The values are not in declaration order. Yesterday is 1, Today 2 and RecentSevenDays
            /// 3, then LastWeek is set to 7 and ThisMonth to 4, so LastMonth is 5 and Custom is 6.
            /// </summary>
            Yesterday = 1,
            Today,
            RecentSevenDays,
            LastWeek = 7,
            ThisMonth = 4,
            LastMonth,
            Custom
        }

        /// <summary>
        /// Unset members count on from the previous one: Accountuuid is 2 and RType 3. The explicit
        /// values 4 and 7 match the positions anyway, so the enum runs from 0 to 22 without gaps
        /// and ends with IdeaShowUrl = 22.
        /// </summary>
        public enum ReportDayColumnsEnum
        {
            ReportDayuuid = 0,
            AccountID = 1,
            Accountuuid,
            RType,
            RDateTime = 4,
            PlanID,
            GroupID,
            KeywordID = 7,
            IdeaID,
            RCost,
            RCpc,
            RClick,
            RImpression,
            RCtr,
            AccountName,
            PlanName,
            GroupName,
            KeywordName,
            IdeaTitle,
            IdeaDes1,
            IdeaDes2,
            IdeaVisitUrl,
            IdeaShowUrl
        }


        #endregion 报表搜索条件

        #region 快捷搜索条件列
        /// <summary>
        /// Declares no explicit values, so the four members are numbered 0 to 3 in declaration
        /// order.
        /// </summary>
        public enum AdvanceSearchColumnsEnum
        {
            AdvanceSearchuuid,
            templatename,
            strWhere,
            createtime
        }
        #endregion 快捷搜索条件列
    }
}
