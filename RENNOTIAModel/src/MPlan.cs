/*
 * Holds one plan's settings, per-column operation states, backup copies of the editable settings
 * and report figures, and tells listeners through PropertyChanged when a property takes a
 * different value. Each data setter first turns on its own _isenabled_ flag and only then
 * compares, so the flags record that a member was assigned even when its value did not change, and
 * callers may also set or clear them directly. Every notice goes through NotifyPropertyChanged,
 * which calls the handlers added by the synchronized event accessors. Arrays and lists compare by
 * reference, so only assigning another instance raises a notice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RENNOTIA.Common;

namespace RENNOTIA.Model
{
    /// <summary>
    /// 实体类MPlan 。
    /// </summary>
    public class MPlan : INotifyPropertyChanged
    {
        #region Model
        /// <summary>
        /// Backing fields for the public properties of matching name; in this class each is written
        /// only inside its property's setter, so every stored change passes through the
        /// compare-and-notify step.
        /// </summary>
        private string _planuuid;
        private string _accountuuid;
        private Int64 _accountid;
        private Int64 _cpcplanid;
        private Int16 _isnew;
        /// <summary>
        /// LocalState and Tag only store, compare and report MelrorixEnum values; nothing in this
        /// class interprets what those values mean.
        /// </summary>
        private MelrorixEnum.ErrorCode _localstate;
        private MelrorixEnum.OnlineType _tag;
        private int _repeattag;
        /// <summary>
        /// One ColumnState per editable setting, paired by name (Budget with BudgetTag, Regions
        /// with RegionsTag and so on); the setters keep them independent, so changing a setting
        /// never updates its tag and changing a tag never touches the setting.
        /// </summary>
        private MelrorixEnum.ColumnState _budgettag;
        private MelrorixEnum.ColumnState _excludeipstag;
        private MelrorixEnum.ColumnState _regionstag;
        private MelrorixEnum.ColumnState _mobilePriceRatetag;
        private MelrorixEnum.ColumnState _negativewordstag;
        private MelrorixEnum.ColumnState _exactnegativewordstag;
        private MelrorixEnum.ColumnState _showprobtag;
        private MelrorixEnum.ColumnState _pausetag;
        private MelrorixEnum.ColumnState _joinuniontag;
        private MelrorixEnum.ColumnState _cpcplannametag;
        private MelrorixEnum.ColumnState _offlinetimetag;
        private MelrorixEnum.ColumnState _scheduletag;
        private string _cpcplanname;
        private double _budget;
        private int _showprob;
        private bool _pause;
        private bool _joinunion;
        private double _untionprice;
        private MelrorixEnum.StatusAll _status;
        /// <summary>
        /// Arrays and lists are stored exactly as passed in, so the caller and this object share
        /// one instance; editing its contents afterwards changes what the plan holds without any
        /// notice being raised.
        /// </summary>
        private int[] _regions;
        private double _mobilePriceRate;
        private string[] _excludeips;
        private string[] _negativewords;
        private string[] _exactnegativewords;
        private List<MOfflineTime> _offlinetime;
        private List<MSchedule> _schedule;
        private Int16 _isaccountregions;
        private DateTime _createtime;
        private DateTime _updatetime;
        /// <summary>
        /// Report figures are plain stored values; nothing here derives one from another, so for
        /// example RCtr is not recalculated when RClick or RImpression change.
        /// </summary>
        private double _rcost;
        private double _rcpc;
        private Int64 _rclick;
        private Int64 _rimpression;
        private Int64 _ravgrank;
        private Int64 _rkeycount;
        private Int64 _rts;
        private double _rctr;
        /// <summary>
        /// Backup copies of Tag and of the editable settings; this class never copies between live
        /// and backup fields, so saving and restoring is left to callers, and a backup that holds
        /// the same array or list instance as its live field follows every in-place edit of it.
        /// </summary>
        private MelrorixEnum.OnlineType _tagbackup;
        private double _budgetbackup;
        private int _showprobbackup;
        private bool _pausebackup;
        private bool _joinunionbackup;
        private int[] _regionsbackup;
        private double _mobilePriceRatebackup;
        private string[] _excludeipsbackup;
        private string[] _negativewordsbackup;
        private string[] _exactnegativewordsbackup;
        private string _cpcplannamebackup;
        private List<MOfflineTime> _offlinetimebackup;
        private List<MSchedule> _schedulebackup;
        /// <summary>
        /// Assignment flags, all false after construction; a data setter turns its flag on before
        /// comparing values, and only that setter or the matching IsEnabled_ property changes it,
        /// so true means assigned at least once since construction or since a caller last cleared
        /// the flag.
        /// </summary>
        private bool _isenabled_planuuid = false;
        private bool _isenabled_accountuuid = false;
        private bool _isenabled_accountid = false;
        private bool _isenabled_cpcplanid = false;
        private bool _isenabled_isnew = false;
        private bool _isenabled_localstate = false;
        private bool _isenabled_tag = false;
        private bool _isenabled_repeattag = false;
        private bool _isenabled_budgettag = false;
        private bool _isenabled_excludeipstag = false;
        private bool _isenabled_mobilepriceratetag = false;
        private bool _isenabled_regionstag = false;
        private bool _isenabled_negativewordstag = false;
        private bool _isenabled_exactnegativewordstag = false;
        private bool _isenabled_showprobtag = false;
        private bool _isenabled_pausetag = false;
        private bool _isenabled_joinuniontag = false;
        private bool _isenabled_cpcplannametag = false;
        private bool _isenabled_offlinetimetag = false;
        private bool _isenabled_scheduletag = false;
        private bool _isenabled_cpcplanname = false;
        private bool _isenabled_budget = false;
        private bool _isenabled_showprob = false;
        private bool _isenabled_pause = false;
        private bool _isenabled_joinunion = false;
        private bool _isenabled_untionprice = false;
        private bool _isenabled_status = false;
        private bool _isenabled_regions = false;
        private bool _isenabled_mobilepricerate = false;
        private bool _isenabled_excludeips = false;
        private bool _isenabled_negativewords = false;
        private bool _isenabled_exactnegativewords = false;
        private bool _isenabled_offlinetime = false;
        private bool _isenabled_schedule = false;
        private bool _isenabled_isaccountregions = false;
        private bool _isenabled_createtime = false;
        private bool _isenabled_updatetime = false;
        private bool _isenabled_rcost = false;
        private bool _isenabled_rcpc = false;
        private bool _isenabled_ravgrank = false;
        private bool _isenabled_rkeycount = false;
        private bool _isenabled_rts = false;
        private bool _isenabled_rclick = false;
        private bool _isenabled_rimpression = false;
        private bool _isenabled_rctr = false;
        private bool _isenabled_tagbackup = false;
        private bool _isenabled_budgetbackup = false;
        private bool _isenabled_showprobbackup = false;
        private bool _isenabled_pausebackup = false;
        private bool _isenabled_joinunionbackup = false;
        private bool _isenabled_regionsbackup = false;
        private bool _isenabled_mobilepriceratebackup = false;
        private bool _isenabled_excludeipsbackup = false;
        private bool _isenabled_negativewordsbackup = false;
        private bool _isenabled_exactnegativewordsbackup = false;
        private bool _isenabled_cpcplannamebackup = false;
        private bool _isenabled_offlinetimebackup = false;
        private bool _isenabled_schedulebackup = false;
        /// <summary>
        /// Delegate chain behind the PropertyChanged event; it stays null while nobody is
        /// subscribed and is read by NotifyPropertyChanged on every change.
        /// </summary>
        private PropertyChangedEventHandler propertyChangedHandler;

        /// <summary>
        /// 计划的唯一标识，在招商系统中应认为是主键
        /// </summary>
        public string Planuuid
        {
            // The flag is set even when the value equals the current one, so assigning the same
            // Planuuid twice marks it assigned but raises no second notice; string != compares
            // contents, so another string with the same text also counts as unchanged. The field
            // is stored before the notice, so handlers that read the property already see the new
            // value.
            set { this._isenabled_planuuid = true; if (value != this._planuuid) { this._planuuid = value; NotifyPropertyChanged("Planuuid"); } }
            get { return _planuuid; }
        }
        public string Accountuuid
        {
            // Same pattern as Planuuid; null and the empty string are different values here, so
            // switching between them stores the new one and raises a notice.
            set { this._isenabled_accountuuid = true; if (value != this._accountuuid) { this._accountuuid = value; NotifyPropertyChanged("Accountuuid"); } }
            get { return _accountuuid; }
        }
        public Int64 AccountID
        {
            // Int64 compares numerically and the field starts at 0, so setting 0 on a fresh object
            // marks AccountID assigned but raises no notice.
            set { this._isenabled_accountid = true; if (value != this._accountid) { this._accountid = value; NotifyPropertyChanged("AccountID"); } }
            get { return _accountid; }
        }
        public Int64 CpcPlanId
        {
            // As with AccountID, a first assignment of 0 changes nothing visible except
            // IsEnabled_CpcPlanId.
            set { this._isenabled_cpcplanid = true; if (value != this._cpcplanid) { this._cpcplanid = value; NotifyPropertyChanged("CpcPlanId"); } }
            get { return _cpcplanid; }
        }
        /// <summary>
        /// 是否是新创建的计划（还未发到服务器的计划），服务器验证通过后，改为不是新创建的计划。0, 正常计划；1 本地新创建的计划；
        /// </summary>
        public Int16 IsNew
        {
            // The setter accepts any Int16; nothing here holds it to the 0 and 1 named in the
            // summary, and nothing resets it after a submit.
            set { this._isenabled_isnew = true; if (value != this._isnew) { this._isnew = value; NotifyPropertyChanged("IsNew"); } }
            get { return _isnew; }
        }
        /// <summary>
        /// 计划本地校验结果
        /// </summary>
        public MelrorixEnum.ErrorCode LocalState
        {
            // Enum values compare by their underlying number, so any cast value, even one not
            // named in ErrorCode, is stored and notified like a named one.
            set { this._isenabled_localstate = true; if (value != this._localstate) { this._localstate = value; NotifyPropertyChanged("LocalState"); } }
            get { return _localstate; }
        }
        /// <summary>
        /// 在线投放状态(具体含义见定义部分):1-never，2-not online,4-selected,128-new
        /// </summary>
        public MelrorixEnum.OnlineType Tag
        {
            // Any numeric difference from the stored OnlineType counts as a change; the value is
            // stored as given without being checked against the named members.
            set { this._isenabled_tag = true; if (value != this._tag) { this._tag = value; NotifyPropertyChanged("Tag"); } }
            get { return _tag; }
        }
        /// <summary>
        /// 重复操作计数，没有提交到服务器时，还会有一个跟踪计划操作次数的计数，两个计数只要有一个不为0，计划就呈现橙色的提交操作提示，提交完成后清0
        /// </summary>
        public int RepeatTag
        {
            // The setter stores any int, negative ones included; nothing here clears it, so
            // resetting it to 0 after a submit is the caller's job and raises a notice only when
            // the count was not already 0.
            set { this._isenabled_repeattag = true; if (value != this._repeattag) { this._repeattag = value; NotifyPropertyChanged("RepeatTag"); } }
            get { return _repeattag; }
        }
        /// <summary>
        /// 预算操作状态
        /// </summary>
        public MelrorixEnum.ColumnState BudgetTag
        {
            // Like every column tag, setting BudgetTag leaves Budget and BudgetBackup as they are;
            // the tag only records the operation state for that column.
            set { this._isenabled_budgettag = true; if (value != this._budgettag) { this._budgettag = value; NotifyPropertyChanged("BudgetTag"); } }
            get { return _budgettag; }
        }
        /// <summary>
        /// 排除IP操作状态
        /// </summary>
        public MelrorixEnum.ColumnState ExcludeIpsTag
        {
            set { this._isenabled_excludeipstag = true; if (value != this._excludeipstag) { this._excludeipstag = value; NotifyPropertyChanged("ExcludeIpsTag"); } }
            get { return _excludeipstag; }
        }
        /// <summary>
        /// 投放地域操作状态
        /// </summary>
        public MelrorixEnum.ColumnState RegionsTag
        {
            set { this._isenabled_regionstag = true; if (value != this._regionstag) { this._regionstag = value; NotifyPropertyChanged("RegionsTag"); } }
            get { return _regionstag; }
        }
        /// <summary>
        /// Follows the same pattern as the other tags; its flag is _isenabled_mobilepriceratetag,
        /// read back through IsEnabled_MobilePriceRateTag.
        /// </summary>
        public MelrorixEnum.ColumnState MobilePriceRateTag
        {
            set { this._isenabled_mobilepriceratetag = true; if (value != this._mobilePriceRatetag) { this._mobilePriceRatetag = value; NotifyPropertyChanged("MobilePriceRateTag"); } }
            get { return _mobilePriceRatetag; }
        }
        /// <summary>
        /// 否定关键词列表操作状态
        /// </summary>
        public MelrorixEnum.ColumnState NegativeWordsTag
        {
            set { this._isenabled_negativewordstag = true; if (value != this._negativewordstag) { this._negativewordstag = value; NotifyPropertyChanged("NegativeWordsTag"); } }
            get { return _negativewordstag; }
        }
        /// <summary>
        /// 完全否定关键词列表操作状态
        /// </summary>
        public MelrorixEnum.ColumnState ExactNegativeWordsTag
        {
            set { this._isenabled_exactnegativewordstag = true; if (value != this._exactnegativewordstag) { this._exactnegativewordstag = value; NotifyPropertyChanged("ExactNegativeWordsTag"); } }
            get { return _exactnegativewordstag; }
        }
        /// <summary>
        /// 展示概率操作状态
        /// </summary>
        public MelrorixEnum.ColumnState ShowProbTag
        {
            set { this._isenabled_showprobtag = true; if (value != this._showprobtag) { this._showprobtag = value; NotifyPropertyChanged("ShowProbTag"); } }
            get { return _showprobtag; }
        }
        /// <summary>
        /// 暂停操作状态
        /// </summary>
        public MelrorixEnum.ColumnState PauseTag
        {
            set { this._isenabled_pausetag = true; if (value != this._pausetag) { this._pausetag = value; NotifyPropertyChanged("PauseTag"); } }
            get { return _pausetag; }
        }
        /// <summary>
        /// 推广联盟操作状态
        /// </summary>
        public MelrorixEnum.ColumnState JoinUnionTag
        {
            set { this._isenabled_joinuniontag = true; if (value != this._joinuniontag) { this._joinuniontag = value; NotifyPropertyChanged("JoinUnionTag"); } }
            get { return _joinuniontag; }
        }
        /// <summary>
        /// 计划名称操作状态
        /// </summary>
        public MelrorixEnum.ColumnState CpcPlanNameTag
        {
            set { this._isenabled_cpcplannametag = true; if (value != this._cpcplannametag) { this._cpcplannametag = value; NotifyPropertyChanged("CpcPlanNameTag"); } }
            get { return _cpcplannametag; }
        }
        /// <summary>
        /// 下线时间操作状态
        /// </summary>
        public MelrorixEnum.ColumnState OfflineTimeTag
        {
            set { this._isenabled_offlinetimetag = true; if (value != this._offlinetimetag) { this._offlinetimetag = value; NotifyPropertyChanged("OfflineTimeTag"); } }
            get { return _offlinetimetag; }
        }
        /// <summary>
        /// 投放时段操作状态
        /// </summary>
        public MelrorixEnum.ColumnState ScheduleTag
        {
            // Each tag raises its notice under its own property name, which is what name-based
            // listeners match on.
            set { this._isenabled_scheduletag = true; if (value != this._scheduletag) { this._scheduletag = value; NotifyPropertyChanged("ScheduleTag"); } }
            get { return _scheduletag; }
        }
        /// <summary>
        /// 计划名称
        /// </summary>
        public string CpcPlanName
        {
            // A name that differs only in case or spacing is a different string, so it is stored
            // and notified; no trimming or validation is done here.
            set { this._isenabled_cpcplanname = true; if (value != this._cpcplanname) { this._cpcplanname = value; NotifyPropertyChanged("CpcPlanName"); } }
            get { return _cpcplanname; }
        }
        /// <summary>
        /// Double != is used as is, so NaN never equals NaN: assigning NaN while the field already
        /// holds NaN raises a notice every time, whereas 0.0 and -0.0 compare equal and raise none.
        /// </summary>
        public double Budget
        {
            set { this._isenabled_budget = true; if (value != this._budget) { this._budget = value; NotifyPropertyChanged("Budget"); } }
            get { return _budget; }
        }
        /// <summary>
        /// Any int is accepted; no range check is made on the value.
        /// </summary>
        public int ShowProb
        {
            set { this._isenabled_showprob = true; if (value != this._showprob) { this._showprob = value; NotifyPropertyChanged("ShowProb"); } }
            get { return _showprob; }
        }
        /// <summary>
        /// Switching between false and true raises one notice; assigning the value already held
        /// only marks it assigned.
        /// </summary>
        public bool Pause
        {
            set { this._isenabled_pause = true; if (value != this._pause) { this._pause = value; NotifyPropertyChanged("Pause"); } }
            get { return _pause; }
        }
        /// <summary>
        /// 推广联盟：false，不参加；true，参加
        /// </summary>
        public bool JoinUnion
        {
            set { this._isenabled_joinunion = true; if (value != this._joinunion) { this._joinunion = value; NotifyPropertyChanged("JoinUnion"); } }
            get { return _joinunion; }
        }
        public double UntionPrice
        {
            // Stored independently of JoinUnion, so a price is kept even while JoinUnion is false.
            set { this._isenabled_untionprice = true; if (value != this._untionprice) { this._untionprice = value; NotifyPropertyChanged("UntionPrice"); } }
            get { return _untionprice; }
        }
        /// <summary>
        /// 计划状态(具体含义见定义部分):6-under audit，8-audit failed，10-ready，12-pausing，14-deleted，48-waiting，90-minus，92-negative balance，180-writed
        /// </summary>
        public MelrorixEnum.StatusAll Status
        {
            // As with the other enums, any cast value is stored; the numbers in the summary are
            // not checked here.
            set { this._isenabled_status = true; if (value != this._status) { this._status = value; NotifyPropertyChanged("Status"); } }
            get { return _status; }
        }
        public int[] Regions
        {
            // Comparison is by reference: assigning a new array {1, 2} over an existing {1, 2}
            // raises a notice, while writing Regions[0] = 3 on the held array raises none and
            // still marks nothing; null and an empty array are different values.
            set { this._isenabled_regions = true; if (value != this._regions) { this._regions = value; NotifyPropertyChanged("Regions"); } }
            get { return _regions; }
        }
        public double MobilePriceRate
        {
            // The notice for this property is raised under the name "ChargePortions" and under
            // "MobilePriceRate". Listeners may watch either name to see MobilePriceRate change.
            set { this._isenabled_mobilepricerate = true; if (value != this._mobilePriceRate) { this._mobilePriceRate = value; NotifyPropertyChanged("ChargePortions"); NotifyPropertyChanged("MobilePriceRate"); } }
            get { return _mobilePriceRate; }
        }
        public string[] ExcludeIps
        {
            // Same reference comparison as Regions; replacing one element of the held array goes
            // unnoticed, so assign a new array to publish the change.
            set { this._isenabled_excludeips = true; if (value != this._excludeips) { this._excludeips = value; NotifyPropertyChanged("ExcludeIps"); } }
            get { return _excludeips; }
        }
        /// <summary>
        /// 公共否定关键词，列表形式
        /// </summary>
        public string[] NegativeWords
        {
            // Reference comparison as for Regions; a new array with identical words still raises a
            // notice.
            set { this._isenabled_negativewords = true; if (value != this._negativewords) { this._negativewords = value; NotifyPropertyChanged("NegativeWords"); } }
            get { return _negativewords; }
        }
        public string[] ExactNegativeWords
        {
            // Same rule as NegativeWords: only assigning a different array instance counts as a
            // change.
            set { this._isenabled_exactnegativewords = true; if (value != this._exactnegativewords) { this._exactnegativewords = value; NotifyPropertyChanged("ExactNegativeWords"); } }
            get { return _exactnegativewords; }
        }
        public List<MOfflineTime> OfflineTime
        {
            // List comparison is by reference too, so Add or Remove on the held list raises no
            // notice; only assigning another list does.
            set { this._isenabled_offlinetime = true; if (value != this._offlinetime) { this._offlinetime = value; NotifyPropertyChanged("OfflineTime"); } }
            get { return _offlinetime; }
        }
        public List<MSchedule> Schedule
        {
            // As with OfflineTime, editing the held list in place is invisible to listeners;
            // MSchedule's value Equals plays no part in this comparison.
            set { this._isenabled_schedule = true; if (value != this._schedule) { this._schedule = value; NotifyPropertyChanged("Schedule"); } }
            get { return _schedule; }
        }
        /// <summary>
        /// 是否使用账户的地域设置:0，不使用账户的地域设置；1，使用账户的地域设置
        /// </summary>
        public Int16 IsAccountRegions
        {
            // The setter accepts any Int16 and does not clear Regions; when the value is 1 the
            // plan keeps whatever Regions it holds.
            set { this._isenabled_isaccountregions = true; if (value != this._isaccountregions) { this._isaccountregions = value; NotifyPropertyChanged("IsAccountRegions"); } }
            get { return _isaccountregions; }
        }
        public DateTime CreateTime
        {
            // DateTime comparison uses ticks only, so two times with equal ticks but a different
            // Kind count as unchanged and raise no notice.
            set { this._isenabled_createtime = true; if (value != this._createtime) { this._createtime = value; NotifyPropertyChanged("CreateTime"); } }
            get { return _createtime; }
        }
        public DateTime UpdateTime
        {
            // Not refreshed by the other setters; changing Budget or any other property leaves
            // UpdateTime as it was.
            set { this._isenabled_updatetime = true; if (value != this._updatetime) { this._updatetime = value; NotifyPropertyChanged("UpdateTime"); } }
            get { return _updatetime; }
        }
        /// <summary>
        /// 总花费
        /// </summary>
        public double RCost
        {
            // Report values are set from outside and follow the common pattern; none of them is
            // reset when a setting changes.
            set { this._isenabled_rcost = true; if (value != this._rcost) { this._rcost = value; NotifyPropertyChanged("RCost"); } }
            get { return _rcost; }
        }
        /// <summary>
        /// 平均点击价格
        /// </summary>
        public double RCpc
        {
            set { this._isenabled_rcpc = true; if (value != this._rcpc) { this._rcpc = value; NotifyPropertyChanged("RCpc"); } }
            get { return _rcpc; }
        }
        /// <summary>
        /// 点击数
        /// </summary>
        public Int64 RClick
        {
            // Stored independently of RImpression and RCtr; nothing recomputes the click rate from
            // these counts.
            set { this._isenabled_rclick = true; if (value != this._rclick) { this._rclick = value; NotifyPropertyChanged("RClick"); } }
            get { return _rclick; }
        }
        /// <summary>
        /// 展示数
        /// </summary>
        public Int64 RImpression
        {
            set { this._isenabled_rimpression = true; if (value != this._rimpression) { this._rimpression = value; NotifyPropertyChanged("RImpression"); } }
            get { return _rimpression; }
        }
        /// <summary>
        /// 平均排名
        /// </summary>
        public Int64 RAvgRank
        {
            // Int64 storage, so any fractional average is lost before it reaches this property.
            set { this._isenabled_ravgrank = true; if (value != this._ravgrank) { this._ravgrank = value; NotifyPropertyChanged("RAvgRank"); } }
            get { return _ravgrank; }
        }
        public Int64 RKeyCount
        {
            set { this._isenabled_rkeycount = true; if (value != this._rkeycount) { this._rkeycount = value; NotifyPropertyChanged("RKeyCount"); } }
            get { return _rkeycount; }
        }
        /// <summary>
        /// 流量消耗
        /// </summary>
        public Int64 RTs
        {
            set { this._isenabled_rts = true; if (value != this._rts) { this._rts = value; NotifyPropertyChanged("RTs"); } }
            get { return _rts; }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public double RCtr
        {
            // Double comparison as in Budget, so repeatedly assigning NaN keeps raising notices.
            set { this._isenabled_rctr = true; if (value != this._rctr) { this._rctr = value; NotifyPropertyChanged("RCtr"); } }
            get { return _rctr; }
        }
        public MelrorixEnum.OnlineType TagBackup
        {
            // Backup properties repeat the live pattern under their own notice names; setting
            // TagBackup never changes Tag.
            set { this._isenabled_tagbackup = true; if (value != this._tagbackup) { this._tagbackup = value; NotifyPropertyChanged("TagBackup"); } }
            get { return _tagbackup; }
        }
        public double BudgetBackup
        {
            // Writes only the backup; Budget and BudgetTag are untouched.
            set { this._isenabled_budgetbackup = true; if (value != this._budgetbackup) { this._budgetbackup = value; NotifyPropertyChanged("BudgetBackup"); } }
            get { return _budgetbackup; }
        }
        public int ShowProbBackup
        {
            set { this._isenabled_showprobbackup = true; if (value != this._showprobbackup) { this._showprobbackup = value; NotifyPropertyChanged("ShowProbBackup"); } }
            get { return _showprobbackup; }
        }
        public bool PauseBackup
        {
            set { this._isenabled_pausebackup = true; if (value != this._pausebackup) { this._pausebackup = value; NotifyPropertyChanged("PauseBackup"); } }
            get { return _pausebackup; }
        }
        public bool JoinUnionBackup
        {
            set { this._isenabled_joinunionbackup = true; if (value != this._joinunionbackup) { this._joinunionbackup = value; NotifyPropertyChanged("JoinUnionBackup"); } }
            get { return _joinunionbackup; }
        }
        public int[] RegionsBackup
        {
            // Reference comparison as for Regions; assigning the live Regions array here makes
            // both properties share one instance.
            set { this._isenabled_regionsbackup = true; if (value != this._regionsbackup) { this._regionsbackup = value; NotifyPropertyChanged("RegionsBackup"); } }
            get { return _regionsbackup; }
        }
        public double MobilePriceRateBackUp
        {
            // The notice goes out only under the name ChargePortionsBackup, so a listener matching
            // the name MobilePriceRateBackUp hears nothing from this setter; its flag is read
            // through IsEnabled_MobilePriceBackup.
            set { this._isenabled_mobilepriceratebackup = true; if (value != this._mobilePriceRatebackup) { this._mobilePriceRatebackup = value; NotifyPropertyChanged("ChargePortionsBackup"); } }
            get { return _mobilePriceRatebackup; }
        }
        public string[] ExcludeIpsBackup
        {
            set { this._isenabled_excludeipsbackup = true; if (value != this._excludeipsbackup) { this._excludeipsbackup = value; NotifyPropertyChanged("ExcludeIpsBackup"); } }
            get { return _excludeipsbackup; }
        }
        public string[] NegativeWordsBackup
        {
            set { this._isenabled_negativewordsbackup = true; if (value != this._negativewordsbackup) { this._negativewordsbackup = value; NotifyPropertyChanged("NegativeWordsBackup"); } }
            get { return _negativewordsbackup; }
        }
        public string[] ExactNegativeWordsBackup
        {
            set { this._isenabled_exactnegativewordsbackup = true; if (value != this._exactnegativewordsbackup) { this._exactnegativewordsbackup = value; NotifyPropertyChanged("ExactNegativeWordsBackup"); } }
            get { return _exactnegativewordsbackup; }
        }
        public string CpcPlanNameBackup
        {
            // String comparison by content, as for CpcPlanName.
            set { this._isenabled_cpcplannamebackup = true; if (value != this._cpcplannamebackup) { this._cpcplannamebackup = value; NotifyPropertyChanged("CpcPlanNameBackup"); } }
            get { return _cpcplannamebackup; }
        }
        public List<MOfflineTime> OfflineTimeBackup
        {
            set { this._isenabled_offlinetimebackup = true; if (value != this._offlinetimebackup) { this._offlinetimebackup = value; NotifyPropertyChanged("OfflineTimeBackup"); } }
            get { return _offlinetimebackup; }
        }
        public List<MSchedule> ScheduleBackup
        {
            // Reference comparison as for Schedule; the backup and the live list may be the same
            // instance if a caller assigns it so.
            set { this._isenabled_schedulebackup = true; if (value != this._schedulebackup) { this._schedulebackup = value; NotifyPropertyChanged("ScheduleBackup"); } }
            get { return _schedulebackup; }
        }

        /// <summary>判断Planuuid 是否被赋值过</summary>
        public bool IsEnabled_Planuuid { get { return this._isenabled_planuuid; } set { this._isenabled_planuuid = value; } }
        /// <summary>判断Accountuuid 是否被赋值过</summary>
        public bool IsEnabled_Accountuuid { get { return this._isenabled_accountuuid; } set { this._isenabled_accountuuid = value; } }
        /// <summary>判断AccountID 是否被赋值过</summary>
        public bool IsEnabled_AccountID { get { return this._isenabled_accountid; } set { this._isenabled_accountid = value; } }
        /// <summary>判断CpcPlanId 是否被赋值过</summary>
        public bool IsEnabled_CpcPlanId { get { return this._isenabled_cpcplanid; } set { this._isenabled_cpcplanid = value; } }
        /// <summary>判断IsNew 是否被赋值过</summary>
        public bool IsEnabled_IsNew { get { return this._isenabled_isnew; } set { this._isenabled_isnew = value; } }
        /// <summary>判断LocalState 是否被赋值过</summary>
        public bool IsEnabled_LocalState { get { return this._isenabled_localstate; } set { this._isenabled_localstate = value; } }
        /// <summary>判断Tag 是否被赋值过</summary>
        public bool IsEnabled_Tag { get { return this._isenabled_tag; } set { this._isenabled_tag = value; } }
        /// <summary>判断RepeatTag 是否被赋值过</summary>
        public bool IsEnabled_RepeatTag { get { return this._isenabled_repeattag; } set { this._isenabled_repeattag = value; } }
        /// <summary>判断BudgetTag 是否被赋值过</summary>
        public bool IsEnabled_BudgetTag { get { return this._isenabled_budgettag; } set { this._isenabled_budgettag = value; } }
        /// <summary>判断ExcludeIpsTag 是否被赋值过</summary>
        public bool IsEnabled_ExcludeIpsTag { get { return this._isenabled_excludeipstag; } set { this._isenabled_excludeipstag = value; } }
        /// <summary>判断RegionsTag 是否被赋值过</summary>
        public bool IsEnabled_RegionsTag { get { return this._isenabled_regionstag; } set { this._isenabled_regionstag = value; } }
        /// <summary>判断MobilePriceRateTag 是否被赋值过</summary>
        public bool IsEnabled_MobilePriceRateTag { get { return this._isenabled_mobilepriceratetag; } set { this._isenabled_mobilepriceratetag = value; } }
        /// <summary>判断NegativeWordsTag 是否被赋值过</summary>
        public bool IsEnabled_NegativeWordsTag { get { return this._isenabled_negativewordstag; } set { this._isenabled_negativewordstag = value; } }
        /// <summary>判断ExactNegativeWordsTag 是否被赋值过</summary>
        public bool IsEnabled_ExactNegativeWordsTag { get { return this._isenabled_exactnegativewordstag; } set { this._isenabled_exactnegativewordstag = value; } }
        /// <summary>判断ShowProbTag 是否被赋值过</summary>
        public bool IsEnabled_ShowProbTag { get { return this._isenabled_showprobtag; } set { this._isenabled_showprobtag = value; } }
        /// <summary>判断PauseTag 是否被赋值过</summary>
        public bool IsEnabled_PauseTag { get { return this._isenabled_pausetag; } set { this._isenabled_pausetag = value; } }
        /// <summary>判断JoinUnionTag 是否被赋值过</summary>
        public bool IsEnabled_JoinUnionTag { get { return this._isenabled_joinuniontag; } set { this._isenabled_joinuniontag = value; } }
        /// <summary>判断CpcPlanNameTag 是否被赋值过</summary>
        public bool IsEnabled_CpcPlanNameTag { get { return this._isenabled_cpcplannametag; } set { this._isenabled_cpcplannametag = value; } }
        /// <summary>判断OfflineTimeTag 是否被赋值过</summary>
        public bool IsEnabled_OfflineTimeTag { get { return this._isenabled_offlinetimetag; } set { this._isenabled_offlinetimetag = value; } }
        /// <summary>判断ScheduleTag 是否被赋值过</summary>
        public bool IsEnabled_ScheduleTag { get { return this._isenabled_scheduletag; } set { this._isenabled_scheduletag = value; } }
        /// <summary>判断CpcPlanName 是否被赋值过</summary>
        public bool IsEnabled_CpcPlanName { get { return this._isenabled_cpcplanname; } set { this._isenabled_cpcplanname = value; } }
        /// <summary>判断Budget 是否被赋值过</summary>
        public bool IsEnabled_Budget { get { return this._isenabled_budget; } set { this._isenabled_budget = value; } }
        /// <summary>判断ShowProb 是否被赋值过</summary>
        public bool IsEnabled_ShowProb { get { return this._isenabled_showprob; } set { this._isenabled_showprob = value; } }
        /// <summary>判断Pause 是否被赋值过</summary>
        public bool IsEnabled_Pause { get { return this._isenabled_pause; } set { this._isenabled_pause = value; } }
        /// <summary>判断JoinUnion 是否被赋值过</summary>
        public bool IsEnabled_JoinUnion { get { return this._isenabled_joinunion; } set { this._isenabled_joinunion = value; } }
        /// <summary>判断UntionPrice 是否被赋值过</summary>
        public bool IsEnabled_UntionPrice { get { return this._isenabled_untionprice; } set { this._isenabled_untionprice = value; } }
        /// <summary>判断Status 是否被赋值过</summary>
        public bool IsEnabled_Status { get { return this._isenabled_status; } set { this._isenabled_status = value; } }
        /// <summary>判断Regions 是否被赋值过</summary>
        public bool IsEnabled_Regions { get { return this._isenabled_regions; } set { this._isenabled_regions = value; } }
        /// <summary>判断MobilePriceRate 是否被赋值过</summary>
        public bool IsEnabled_MobilePriceRate { get { return this._isenabled_mobilepricerate; } set { this._isenabled_mobilepricerate = value; } }
        /// <summary>判断ExcludeIps 是否被赋值过</summary>
        public bool IsEnabled_ExcludeIps { get { return this._isenabled_excludeips; } set { this._isenabled_excludeips = value; } }
        /// <summary>判断NegativeWords 是否被赋值过</summary>
        public bool IsEnabled_NegativeWords { get { return this._isenabled_negativewords; } set { this._isenabled_negativewords = value; } }
        /// <summary>判断ExactNegativeWords 是否被赋值过</summary>
        public bool IsEnabled_ExactNegativeWords { get { return this._isenabled_exactnegativewords; } set { this._isenabled_exactnegativewords = value; } }
        /// <summary>判断OfflineTime 是否被赋值过</summary>
        public bool IsEnabled_OfflineTime { get { return this._isenabled_offlinetime; } set { this._isenabled_offlinetime = value; } }
        /// <summary>判断Schedule 是否被赋值过</summary>
        public bool IsEnabled_Schedule { get { return this._isenabled_schedule; } set { this._isenabled_schedule = value; } }
        /// <summary>判断IsAccountRegions 是否被赋值过</summary>
        public bool IsEnabled_IsAccountRegions { get { return this._isenabled_isaccountregions; } set { this._isenabled_isaccountregions = value; } }
        /// <summary>判断CreateTime 是否被赋值过</summary>
        public bool IsEnabled_CreateTime { get { return this._isenabled_createtime; } set { this._isenabled_createtime = value; } }
        /// <summary>判断UpdateTime 是否被赋值过</summary>
        public bool IsEnabled_UpdateTime { get { return this._isenabled_updatetime; } set { this._isenabled_updatetime = value; } }
        /// <summary>判断RCost 是否被赋值过</summary>
        public bool IsEnabled_RCost { get { return this._isenabled_rcost; } set { this._isenabled_rcost = value; } }
        /// <summary>判断RCpc 是否被赋值过</summary>
        public bool IsEnabled_RCpc { get { return this._isenabled_rcpc; } set { this._isenabled_rcpc = value; } }
        /// <summary>判断RClick 是否被赋值过</summary>
        public bool IsEnabled_RClick { get { return this._isenabled_rclick; } set { this._isenabled_rclick = value; } }
        /// <summary>判断RImpression 是否被赋值过</summary>
        public bool IsEnabled_RImpression { get { return this._isenabled_rimpression; } set { this._isenabled_rimpression = value; } }
        /// <summary>判断RCtr 是否被赋值过</summary>
        public bool IsEnabled_RCtr { get { return this._isenabled_rctr; } set { this._isenabled_rctr = value; } }
        /// <summary>判断TagBackup 是否被赋值过</summary>
        public bool IsEnabled_TagBackup { get { return this._isenabled_tagbackup; } set { this._isenabled_tagbackup = value; } }
        /// <summary>判断BudgetBackup 是否被赋值过</summary>
        public bool IsEnabled_BudgetBackup { get { return this._isenabled_budgetbackup; } set { this._isenabled_budgetbackup = value; } }
        /// <summary>判断ShowProbBackup 是否被赋值过</summary>
        public bool IsEnabled_ShowProbBackup { get { return this._isenabled_showprobbackup; } set { this._isenabled_showprobbackup = value; } }
        /// <summary>判断PauseBackup 是否被赋值过</summary>
        public bool IsEnabled_PauseBackup { get { return this._isenabled_pausebackup; } set { this._isenabled_pausebackup = value; } }
        /// <summary>判断JoinUnionBackup 是否被赋值过</summary>
        public bool IsEnabled_JoinUnionBackup { get { return this._isenabled_joinunionbackup; } set { this._isenabled_joinunionbackup = value; } }
        /// <summary>判断RegionsBackup 是否被赋值过</summary>
        public bool IsEnabled_RegionsBackup { get { return this._isenabled_regionsbackup; } set { this._isenabled_regionsbackup = value; } }
        /// <summary>判断MobilePriceBackup 是否被赋值过</summary>
        public bool IsEnabled_MobilePriceBackup { get { return this._isenabled_mobilepriceratebackup; } set { this._isenabled_mobilepriceratebackup = value; } }
        /// <summary>判断ExcludeIpsBackup 是否被赋值过</summary>
        public bool IsEnabled_ExcludeIpsBackup { get { return this._isenabled_excludeipsbackup; } set { this._isenabled_excludeipsbackup = value; } }
        /// <summary>判断NegativeWordsBackup 是否被赋值过</summary>
        public bool IsEnabled_NegativeWordsBackup { get { return this._isenabled_negativewordsbackup; } set { this._isenabled_negativewordsbackup = value; } }
        /// <summary>判断ExactNegativeWordsBackup 是否被赋值过</summary>
        public bool IsEnabled_ExactNegativeWordsBackup { get { return this._isenabled_exactnegativewordsbackup; } set { this._isenabled_exactnegativewordsbackup = value; } }
        /// <summary>判断CpcPlanNameBackup 是否被赋值过</summary>
        public bool IsEnabled_CpcPlanNameBackup { get { return this._isenabled_cpcplannamebackup; } set { this._isenabled_cpcplannamebackup = value; } }
        /// <summary>判断OfflineTimeBackup 是否被赋值过</summary>
        public bool IsEnabled_OfflineTimeBackup { get { return this._isenabled_offlinetimebackup; } set { this._isenabled_offlinetimebackup = value; } }
        /// <summary>判断ScheduleBackup 是否被赋值过</summary>
        public bool IsEnabled_ScheduleBackup { get { return this._isenabled_schedulebackup; } set { this._isenabled_schedulebackup = value; } }
        #endregion Model

        /// <summary>
        /// Explicit accessors store handlers in propertyChangedHandler so NotifyPropertyChanged can
        /// call them directly.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor locks on this object, so add and remove from
            // different threads cannot lose a handler while combining the delegate chain.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate combine appends; adding the same handler twice makes it run twice per
                // notice.
                propertyChangedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removes the last matching occurrence; removing a handler that was never added
                // leaves the chain unchanged.
                propertyChangedHandler -= value;
            }
        }

        /// <summary>
        /// Runs the handlers synchronously on the setter's thread in subscription order; the field
        /// is already stored when they run, so a handler that throws leaves the new value in place
        /// and the exception surfaces from the setter.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            // With no subscribers the field is null and the call is skipped instead of throwing.
            if (null != this.propertyChangedHandler)
                propertyChangedHandler(this, new PropertyChangedEventArgs(info));
        }

        /// <summary>
        /// 投放时段
        /// </summary>
        public class MSchedule
        {
            /// <summary>
            /// Plain values with no range checks; the class does not enforce StartHour before
            /// EndHour.
            /// </summary>
            public int WeekDay { set; get; }
            public long StartHour { set; get; }
            public long EndHour { set; get; }

            /// <summary>
            /// Value equality: two schedules match when WeekDay, StartHour and EndHour all match,
            /// which List&lt;MSchedule&gt;.Contains, IndexOf and Remove rely on.
            /// </summary>
            public override bool Equals(object obj)
            {
                // The exact runtime type must be MSchedule, so null or an instance of any other
                // type, a subclass included, is never equal.
                if (null != obj && obj.GetType().Equals(typeof(MSchedule)))
                {
                    // The cast cannot yield null here because the type was checked just above.
                    MSchedule m = obj as MSchedule;
                    // Example: {WeekDay 1, StartHour 8, EndHour 18} equals another {1, 8, 18}, but
                    // not {1, 8, 17}.
                    if (m.WeekDay.Equals(this.WeekDay) && m.StartHour.Equals(this.StartHour) && m.EndHour.Equals(this.EndHour))
                        return true;
                    else
                        return false;
                }
                // Reached for null or for any type other than MSchedule.
                return false;
            }
        }

        /// <summary>
        /// Holds one offline time with its Flag; it keeps the default reference equality, so two
        /// entries with the same Flag and Time are still different objects to List.Contains.
        /// </summary>
        public class MOfflineTime
        {
            public int Flag { set; get; }
            public DateTime Time { set; get; }
        }
    }
}
