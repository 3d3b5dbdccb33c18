/*
 * Holds one advertising group record as a bindable model. Every value lives in a private field
 * behind a property whose setter stores the value and raises PropertyChanged only when the value
 * differs. The same setter always switches on a matching _isenabled_ flag, so the flags record
 * which properties have been assigned since they were last cleared, whatever value was written.
 * The IsEnabled_ properties let outside code read or reset those flags without touching the data
 * or raising events. Subscribers attach through a hand-written PropertyChanged event whose add and
 * remove accessors serialize on the instance lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace RENNOTIA.Model
{
    //分组
    public class MGroup : INotifyPropertyChanged
    {
        #region 成员变量
        /// <summary>
        /// Identifier of this group. The setter compares it with string equality, so assigning an
        /// equal string held in a different instance does not raise a change.
        /// </summary>
        private string _groupuuid;
        private string _planuuid;//广告推广计划uuid
        /// <summary>
        /// Numeric ids default to 0 until assigned. A 0 here cannot be told apart from an
        /// unassigned value without also checking the matching _isenabled_ flag.
        /// </summary>
        private long _cpcplanid;//标准推广计划id
        private long _groupid;//标准推广组id
        /// <summary>
        /// A short that the setter stores without any check, so values other than the two the
        /// comment names are kept as given.
        /// </summary>
        private short _isnew;//是否创建，0否，1是
        /// <summary>
        /// Starts at the default of the ErrorCode enum, which is the member with underlying value 0
        /// if one exists, until LocalState is assigned.
        /// </summary>
        private MelrorixEnum.ErrorCode _localstate;//错误状态是否是本地的，所有实体公有变量
        private MelrorixEnum.OnlineType _tag;//限定词状态标记
        /// <summary>
        /// A plain int that the setter treats as one opaque number. Flipping any single bit, for
        /// example going from 0 to 1, counts as a change and notifies.
        /// </summary>
        private int _repeattag;//是否要比较字段，确实所有在线的中有没有
        private MelrorixEnum.ColumnState _groupnametag;//分组名称状态标记7
        private MelrorixEnum.ColumnState _maxpricetag;//默认最高出价状态标记
        private MelrorixEnum.ColumnState _pausetag;//暂停投放状态标记
        private MelrorixEnum.ColumnState _negativewordstag;//否定关键词状态标记
        private MelrorixEnum.ColumnState _exactnegativewordstag;//精确否定关键词状态标记
        private string _groupname;//分组名称
        private double _maxprice;//默认最高出价
        /// <summary>
        /// Array fields are held by reference. The setter stores the caller's array without copying
        /// it, so later edits to that array show through this property without any notification.
        /// </summary>
        private string[] _negativewords;//否定关键词
        private string[] _exactnegativewords;//精确否定关键词
        private MelrorixEnum.StatusAll _status;//状态
        private bool _pause;//暂停投放，0暂停投放;1未暂停投放
        /// <summary>
        /// DateTime fields default to DateTime.MinValue until assigned, and nothing in this class
        /// fills them in automatically.
        /// </summary>
        private DateTime _createtime;//创建时间
        private DateTime _updatetime;//更新时间
        /// <summary>
        /// The report figures below are stored exactly as given. The class never derives one from
        /// another, so for example RCtr is not recomputed when RClick or RImpression change.
        /// </summary>
        private double _rcost;//消费*
        private double _rcpc;//CPC*
        private double _ravgrank;//平均排名*
        private double _rkeycount;//关键词个数
        private double _rts;//展现投入比*
        private long _rclick;//点击*
        private long _rimpression;//展现*
        private double _rctr;//点击率
        /// <summary>
        /// These six backup fields match GroupName, Tag, NegativeWords, ExactNegativeWords,
        /// MaxPrice and Pause in type. They are set only through their own properties, and nothing
        /// in this class copies into them or restores from them.
        /// </summary>
        private string _groupnamebackup;//分组名称
        private MelrorixEnum.OnlineType _tagbackup;// 限定词状态标记
        private string[] _negativewordsbackup;//否定关键词
        private string[] _exactnegativewordsbackup;//精确否定关键词
        private double _maxpricebackup;// 默认最高出价
        private bool _pausebackup;//暂停投放，0暂停投放;1未暂停投放
        /// <summary>
        /// Each _isenabled_ flag pairs with one data field. Only its data setter turns it on, and
        /// only the matching IsEnabled_ setter can turn it off. All flags start false, so a freshly
        /// constructed object reports no assigned properties.
        /// </summary>
        private bool _isenabled_groupuuid;//是否更新
        private bool _isenabled_planuuid;//是否更新
        private bool _isenabled_cpcplanid;//是否更新
        private bool _isenabled_groupid;//是否更新
        private bool _isenabled_isnew;//是否更新
        private bool _isenabled_localstate;//是否更新
        private bool _isenabled_tag;//是否更新
        private bool _isenabled_repeattag;//是否更新
        private bool _isenabled_groupnametag;//是否更新
        private bool _isenabled_maxpricetag;//是否更新
        private bool _isenabled_pausetag;//是否更新
        private bool _isenabled_negativewordstag;//是否更新
        private bool _isenabled_exactnegativewordstag;//是否更新
        private bool _isenabled_groupname;//是否更新
        private bool _isenabled_maxprice;//是否更新
        private bool _isenabled_negativewords;//是否更新
        private bool _isenabled_exactnegativewords;//是否更新
        private bool _isenabled_status;//是否更新
        private bool _isenabled_pause;//是否更新
        private bool _isenabled_createtime;//是否更新
        private bool _isenabled_updatetime;//是否更新
        private bool _isenabled_rcost;//是否更新
        private bool _isenabled_rcpc;//是否更新
        private bool _isenabled_ravgrank;//是否更新
        private bool _isenabled_rkeycount;//是否更新
        private bool _isenabled_rts;//是否更新
        private bool _isenabled_rclick;//是否更新
        private bool _isenabled_rimpression;//是否更新
        private bool _isenabled_rctr;//是否更新
        private bool _isenabled_groupnamebackup;//是否更新
        private bool _isenabled_tagbackup;//是否更新
        private bool _isenabled_negativewordsbackup;//是否更新
        private bool _isenabled_exactnegativewordsbackup;//是否更新
        private bool _isenabled_maxpricebackup;//是否更新
        private bool _isenabled_pausebackup;//是否更新
        #endregion

        #region Property
        /// <summary>
        /// Every data property below follows this pattern: mark the flag, then store the value and
        /// notify only when it really changed.
        /// </summary>
        public string Groupuuid
        {
            set
            {
                
                // The flag is set before the comparison, so assigning the current value still
                // marks the property as assigned even though no event fires. For example, setting
                // GroupName to its existing text flips IsEnabled_GroupName to true with no
                // PropertyChanged.
                _isenabled_groupuuid = true;
                // String != compares contents, so only different text, or a switch between null
                // and non-null, counts as a change.
                if (value != this._groupuuid)
                {
                    this._groupuuid = value;
                    // Raised after the field is stored, so a handler that reads Groupuuid already
                    // sees the new value.
                    this.NotifyPropertyChanged("Groupuuid");
                }
            }
            get { return this._groupuuid; }
        }
        /// 广告推广计划uuid
        ///
        public string Planuuid
        {
            set
            {
                
                _isenabled_planuuid = true;
                if (value != this._planuuid)
                {
                    this._planuuid = value;
                    this.NotifyPropertyChanged("Planuuid");
                }
            }
            get { return this._planuuid; }
        }
        /// 标准推广计划id
        ///
        public long CpcPlanId
        {
            set
            {
                
                _isenabled_cpcplanid = true;
                // Numeric comparison means reassigning the same id is silent apart from the flag.
                if (value != this._cpcplanid)
                {
                    this._cpcplanid = value;
                    this.NotifyPropertyChanged("CpcPlanId");
                }
            }
            get { return this._cpcplanid; }
        }
        /// 标准推广组id
        ///
        public long GroupID
        {
            set
            {
                
                _isenabled_groupid = true;
                if (value != this._groupid)
                {
                    this._groupid = value;
                    this.NotifyPropertyChanged("GroupID");
                }
            }
            get { return this._groupid; }
        }
        /// 是否创建，0否，1是
        ///
        public short IsNew
        {
            set
            {
                
                _isenabled_isnew = true;
                // The setter does no range check, so any short value is accepted and compared as a
                // number.
                if (value != this._isnew)
                {
                    this._isnew = value;
                    this.NotifyPropertyChanged("IsNew");
                }
            }
            get { return this._isnew; }
        }
        /// 错误状态是否是本地的，所有实体公有变量
        ///
        public MelrorixEnum.ErrorCode LocalState
        {
            set
            {
                
                _isenabled_localstate = true;
                // Enum values compare by their underlying numbers, so two differently named
                // members with the same number count as equal and raise nothing.
                if (value != this._localstate)
                {
                    this._localstate = value;
                    this.NotifyPropertyChanged("LocalState");
                }
            }
            get { return this._localstate; }
        }
        /// 限定词状态标记
        ///
        public MelrorixEnum.OnlineType Tag
        {
            set
            {
                
                _isenabled_tag = true;
                if (value != this._tag)
                {
                    this._tag = value;
                    this.NotifyPropertyChanged("Tag");
                }
            }
            get { return this._tag; }
        }
        /// 是否要比较字段，确实所有在线的中有没有
        /// 用二进制存储，0-7
        /// 0：groupname.
        /// </summary>
        public int RepeatTag
        {
            set
            {
                
                _isenabled_repeattag = true;
                // Any change to the integer, including one that only touches a single bit, raises
                // RepeatTag. Clearing it back to 0 from a nonzero value also notifies.
                if (value != this._repeattag)
                {
                    this._repeattag = value;
                    this.NotifyPropertyChanged("RepeatTag");
                }
            }
            get { return this._repeattag; }
        }
        /// 分组名称状态标记7
        ///
        public MelrorixEnum.ColumnState GroupNameTag
        {
            set
            {
                
                _isenabled_groupnametag = true;
                // The ColumnState tag setters work independently of the values they describe.
                // Changing GroupName does not update GroupNameTag; callers must set each tag
                // themselves.
                if (value != this._groupnametag)
                {
                    this._groupnametag = value;
                    this.NotifyPropertyChanged("GroupNameTag");
                }
            }
            get { return this._groupnametag; }
        }
        /// 默认最高出价状态标记
        ///
        public MelrorixEnum.ColumnState MaxPriceTag
        {
            set
            {
                
                _isenabled_maxpricetag = true;
                if (value != this._maxpricetag)
                {
                    this._maxpricetag = value;
                    this.NotifyPropertyChanged("MaxPriceTag");
                }
            }
            get { return this._maxpricetag; }
        }
        /// 暂停投放状态标记
        ///
        public MelrorixEnum.ColumnState PauseTag
        {
            set
            {
                
                _isenabled_pausetag = true;
                if (value != this._pausetag)
                {
                    this._pausetag = value;
                    this.NotifyPropertyChanged("PauseTag");
                }
            }
            get { return this._pausetag; }
        }
        /// 否定关键词状态标记
        ///
        public MelrorixEnum.ColumnState NegativeWordsTag
        {
            set
            {
                
                _isenabled_negativewordstag = true;
                if (value != this._negativewordstag)
                {
                    this._negativewordstag = value;
                    this.NotifyPropertyChanged("NegativeWordsTag");
                }
            }
            get { return this._negativewordstag; }
        }
        /// 精确否定关键词状态标记
        ///
        public MelrorixEnum.ColumnState ExactNegativeWordsTag
        {
            set
            {
                
                _isenabled_exactnegativewordstag = true;
                if (value != this._exactnegativewordstag)
                {
                    this._exactnegativewordstag = value;
                    this.NotifyPropertyChanged("ExactNegativeWordsTag");
                }
            }
            get { return this._exactnegativewordstag; }
        }
        /// 分组名称
        ///
        public string GroupName
        {
            set
            {
                
                _isenabled_groupname = true;
                // Setting GroupName from null to an empty string counts as a change, because
                // string != treats null and "" as different.
                if (value != this._groupname)
                {
                    this._groupname = value;
                    this.NotifyPropertyChanged("GroupName");
                }
            }
            get { return this._groupname; }
        }
        /// 默认最高出价
        ///
        public double MaxPrice
        {
            set
            {
                
                _isenabled_maxprice = true;
                // Double comparison is exact. A computed 1.1000000000000001 differs from 1.1 and
                // notifies, and NaN never equals itself, so assigning NaN notifies every time,
                // even when the field already holds NaN.
                if (value != this._maxprice)
                {
                    this._maxprice = value;
                    this.NotifyPropertyChanged("MaxPrice");
                }
            }
            get { return this._maxprice; }
        }
        /// 否定关键词
        ///
        public string[] NegativeWords
        {
            set
            {
                
                _isenabled_negativewords = true;
                // != on arrays compares references, not contents. Assigning a new array with the
                // same words raises a notification, while passing back the same array after
                // editing it in place raises none.
                if (value != this._negativewords)
                {
                    this._negativewords = value;
                    this.NotifyPropertyChanged("NegativeWords");
                }
            }
            get { return this._negativewords; }
        }
        /// 精确否定关键词
        /// 数据库中存储时以&&区分
        /// 客户端显示时，以换行区分
        /// </summary>
        public string[] ExactNegativeWords
        {
            set
            {
                
                _isenabled_exactnegativewords = true;
                // Same reference rule as NegativeWords. Swapping in an equal copy notifies, and
                // reassigning the original array after editing its elements is silent.
                if (value != this._exactnegativewords)
                {
                    this._exactnegativewords = value;
                    this.NotifyPropertyChanged("ExactNegativeWords");
                }
            }
            get { return this._exactnegativewords; }
        }
        /// 状态
        ///
        public MelrorixEnum.StatusAll Status
        {
            set
            {
                
                _isenabled_status = true;
                if (value != this._status)
                {
                    this._status = value;
                    this.NotifyPropertyChanged("Status");
                }
            }
            get { return this._status; }
        }
        /// 暂停投放，0暂停投放;1未暂停投放
        ///
        public bool Pause
        {
            set
            {
                
                _isenabled_pause = true;
                // Pause is a bool, so every real change is a toggle between true and false, and
                // each toggle notifies.
                if (value != this._pause)
                {
                    this._pause = value;
                    this.NotifyPropertyChanged("Pause");
                }
            }
            get { return this._pause; }
        }
        /// 创建时间
        ///
        public DateTime CreateTime
        {
            set
            {
                
                _isenabled_createtime = true;
                // DateTime equality compares ticks only, so the same clock time with a different
                // Kind counts as unchanged and raises nothing.
                if (value != this._createtime)
                {
                    this._createtime = value;
                    this.NotifyPropertyChanged("CreateTime");
                }
            }
            get { return this._createtime; }
        }
        /// 更新时间
        ///
        public DateTime UpdateTime
        {
            set
            {
                
                _isenabled_updatetime = true;
                if (value != this._updatetime)
                {
                    this._updatetime = value;
                    this.NotifyPropertyChanged("UpdateTime");
                }
            }
            get { return this._updatetime; }
        }
        /// 消费*
        ///
        public double RCost
        {
            set
            {
                
                _isenabled_rcost = true;
                // RCost and the other report figures go through the same mark-then-compare setter,
                // so refreshing them with identical numbers leaves their flags set but raises no
                // events.
                if (value != this._rcost)
                {
                    this._rcost = value;
                    this.NotifyPropertyChanged("RCost");
                }
            }
            get { return this._rcost; }
        }
        /// CPC*
        ///
        public double RCpc
        {
            set
            {
                
                _isenabled_rcpc = true;
                if (value != this._rcpc)
                {
                    this._rcpc = value;
                    this.NotifyPropertyChanged("RCpc");
                }
            }
            get { return this._rcpc; }
        }
        /// 平均排名*
        ///
        public double RAvgRank
        {
            set
            {
                
                _isenabled_ravgrank = true;
                // RAvgRank is a double compared exactly, so rounding noise in a recomputed average
                // shows up as a change.
                if (value != this._ravgrank)
                {
                    this._ravgrank = value;
                    this.NotifyPropertyChanged("RAvgRank");
                }
            }
            get { return this._ravgrank; }
        }
        /// 关键词个数
        ///
        public double RKeyCount
        {
            set
            {
                
                _isenabled_rkeycount = true;
                // RKeyCount is stored as a double even though it counts keywords, so a fractional
                // value is accepted as given.
                if (value != this._rkeycount)
                {
                    this._rkeycount = value;
                    this.NotifyPropertyChanged("RKeyCount");
                }
            }
            get { return this._rkeycount; }
        }
        /// 展现投入比*
        ///
        public double RTs
        {
            set
            {
                
                _isenabled_rts = true;
                if (value != this._rts)
                {
                    this._rts = value;
                    this.NotifyPropertyChanged("RTs");
                }
            }
            get { return this._rts; }
        }
        /// 点击*
        ///
        public long RClick
        {
            set
            {
                
                _isenabled_rclick = true;
                // RClick and RImpression are longs compared numerically, so a refresh that yields
                // the same totals is silent apart from the flags.
                if (value != this._rclick)
                {
                    this._rclick = value;
                    this.NotifyPropertyChanged("RClick");
                }
            }
            get { return this._rclick; }
        }
        /// 展现*
        ///
        public long RImpression
        {
            set
            {
                
                _isenabled_rimpression = true;
                if (value != this._rimpression)
                {
                    this._rimpression = value;
                    this.NotifyPropertyChanged("RImpression");
                }
            }
            get { return this._rimpression; }
        }
        /// 点击率
        ///
        public double RCtr
        {
            set
            {
                
                _isenabled_rctr = true;
                // RCtr is independent of RClick and RImpression here. A caller that updates the
                // counts must also assign RCtr if it should stay consistent.
                if (value != this._rctr)
                {
                    this._rctr = value;
                    this.NotifyPropertyChanged("RCtr");
                }
            }
            get { return this._rctr; }
        }
        /// 分组名称
        ///
        public string GroupNameBackup
        {
            set
            {
                
                _isenabled_groupnamebackup = true;
                // Writing a backup value does not touch GroupName or its flag; only
                // IsEnabled_GroupNameBackup is switched on.
                if (value != this._groupnamebackup)
                {
                    this._groupnamebackup = value;
                    this.NotifyPropertyChanged("GroupNameBackup");
                }
            }
            get { return this._groupnamebackup; }
        }
        /// 限定词状态标记
        ///
        public MelrorixEnum.OnlineType TagBackup
        {
            set
            {
                
                _isenabled_tagbackup = true;
                // TagBackup compares enum numbers just like Tag, so storing an equal member is
                // silent.
                if (value != this._tagbackup)
                {
                    this._tagbackup = value;
                    this.NotifyPropertyChanged("TagBackup");
                }
            }
            get { return this._tagbackup; }
        }
        /// 否定关键词
        ///
        public string[] NegativeWordsBackup
        {
            set
            {
                
                _isenabled_negativewordsbackup = true;
                // The backup array is held by the same reference the caller passed. If it is the
                // very array assigned to NegativeWords, edits to one show in the other.
                if (value != this._negativewordsbackup)
                {
                    this._negativewordsbackup = value;
                    this.NotifyPropertyChanged("NegativeWordsBackup");
                }
            }
            get { return this._negativewordsbackup; }
        }
        /// 精确否定关键词
        /// 数据库中存储时以&&区分
        /// 客户端显示时，以换行区分
        /// </summary>
        public string[] ExactNegativeWordsBackup
        {
            set
            {
                
                _isenabled_exactnegativewordsbackup = true;
                // Same reference comparison as ExactNegativeWords, so an equal but separate array
                // still notifies.
                if (value != this._exactnegativewordsbackup)
                {
                    this._exactnegativewordsbackup = value;
                    this.NotifyPropertyChanged("ExactNegativeWordsBackup");
                }
            }
            get { return this._exactnegativewordsbackup; }
        }
        /// 默认最高出价
        ///
        public double MaxPriceBackup
        {
            set
            {
                
                _isenabled_maxpricebackup = true;
                // Exact double comparison applies here too, including the NaN case noted for
                // MaxPrice.
                if (value != this._maxpricebackup)
                {
                    this._maxpricebackup = value;
                    this.NotifyPropertyChanged("MaxPriceBackup");
                }
            }
            get { return this._maxpricebackup; }
        }
        /// 暂停投放，0暂停投放;1未暂停投放
        ///
        public bool PauseBackup
        {
            set
            {
                
                _isenabled_pausebackup = true;
                // PauseBackup is independent of Pause. Setting one never changes the other or its
                // flag.
                if (value != this._pausebackup)
                {
                    this._pausebackup = value;
                    this.NotifyPropertyChanged("PauseBackup");
                }
            }
            get { return this._pausebackup; }
        }
        //=======================================================================
        /// <summary>是否更新标示
        ///
        /// </summary>
        // 获取或设置要更新的字段
        public bool IsEnabled_Groupuuid
        {
            // Writes the flag directly. No PropertyChanged is raised and the data field is left
            // untouched, so clearing a flag does not reset the value it tracks.
            set
            {
                _isenabled_groupuuid = value;
            }
            get
            {
                // Returns true once Groupuuid has been assigned at least once since the flag was
                // last cleared, even if the value stayed the same.
                return this._isenabled_groupuuid;
            }
        }
        public bool IsEnabled_Planuuid
        {
            set
            {
                _isenabled_planuuid = value;
            }
            get
            {
                return this._isenabled_planuuid;
            }
        }
        public bool IsEnabled_CpcPlanId
        {
            set
            {
                _isenabled_cpcplanid = value;
            }
            get
            {
                return this._isenabled_cpcplanid;
            }
        }
        public bool IsEnabled_GroupID
        {
            set
            {
                _isenabled_groupid = value;
            }
            get
            {
                return this._isenabled_groupid;
            }
        }
        public bool IsEnabled_IsNew
        {
            set
            {
                _isenabled_isnew = value;
            }
            get
            {
                return this._isenabled_isnew;
            }
        }
        public bool IsEnabled_LocalState
        {
            set
            {
                // Setting this to true marks LocalState as assigned without writing a value; the
                // field keeps its current or default value.
                _isenabled_localstate = value;
            }
            get
            {
                return this._isenabled_localstate;
            }
        }
        public bool IsEnabled_Tag
        {
            set
            {
                _isenabled_tag = value;
            }
            get
            {
                return this._isenabled_tag;
            }
        }
        public bool IsEnabled_RepeatTag
        {
            set
            {
                // Clearing this flag and then assigning the same RepeatTag turns it back on
                // without raising RepeatTag.
                _isenabled_repeattag = value;
            }
            get
            {
                return this._isenabled_repeattag;
            }
        }
        public bool IsEnabled_GroupNameTag
        {
            set
            {
                _isenabled_groupnametag = value;
            }
            get
            {
                return this._isenabled_groupnametag;
            }
        }
        public bool IsEnabled_MaxPriceTag
        {
            set
            {
                _isenabled_maxpricetag = value;
            }
            get
            {
                return this._isenabled_maxpricetag;
            }
        }
        public bool IsEnabled_PauseTag
        {
            set
            {
                _isenabled_pausetag = value;
            }
            get
            {
                return this._isenabled_pausetag;
            }
        }
        public bool IsEnabled_NegativeWordsTag
        {
            set
            {
                _isenabled_negativewordstag = value;
            }
            get
            {
                return this._isenabled_negativewordstag;
            }
        }
        public bool IsEnabled_ExactNegativeWordsTag
        {
            set
            {
                _isenabled_exactnegativewordstag = value;
            }
            get
            {
                return this._isenabled_exactnegativewordstag;
            }
        }
        public bool IsEnabled_GroupName
        {
            set
            {
                // Because the data setter turns this on even when nothing changed, a caller that
                // needs to know whether GroupName actually differs must compare values itself.
                _isenabled_groupname = value;
            }
            get
            {
                return this._isenabled_groupname;
            }
        }
        public bool IsEnabled_MaxPrice
        {
            set
            {
                _isenabled_maxprice = value;
            }
            get
            {
                return this._isenabled_maxprice;
            }
        }
        public bool IsEnabled_NegativeWords
        {
            set
            {
                _isenabled_negativewords = value;
            }
            get
            {
                return this._isenabled_negativewords;
            }
        }
        public bool IsEnabled_ExactNegativeWords
        {
            set
            {
                _isenabled_exactnegativewords = value;
            }
            get
            {
                return this._isenabled_exactnegativewords;
            }
        }
        public bool IsEnabled_Status
        {
            set
            {
                _isenabled_status = value;
            }
            get
            {
                return this._isenabled_status;
            }
        }
        public bool IsEnabled_Pause
        {
            set
            {
                _isenabled_pause = value;
            }
            get
            {
                return this._isenabled_pause;
            }
        }
        public bool IsEnabled_CreateTime
        {
            set
            {
                // CreateTime and UpdateTime flags work like the others: only assignment or this
                // setter changes them, and nothing here sets them automatically.
                _isenabled_createtime = value;
            }
            get
            {
                return this._isenabled_createtime;
            }
        }
        public bool IsEnabled_UpdateTime
        {
            set
            {
                _isenabled_updatetime = value;
            }
            get
            {
                return this._isenabled_updatetime;
            }
        }
        public bool IsEnabled_RCost
        {
            set
            {
                _isenabled_rcost = value;
            }
            get
            {
                return this._isenabled_rcost;
            }
        }
        public bool IsEnabled_RCpc
        {
            set
            {
                _isenabled_rcpc = value;
            }
            get
            {
                return this._isenabled_rcpc;
            }
        }
        public bool IsEnabled_RAvgRank
        {
            set
            {
                _isenabled_ravgrank = value;
            }
            get
            {
                return this._isenabled_ravgrank;
            }
        }
        public bool IsEnabled_RKeyCount
        {
            set
            {
                _isenabled_rkeycount = value;
            }
            get
            {
                return this._isenabled_rkeycount;
            }
        }
        public bool IsEnabled_RTs
        {
            set
            {
                _isenabled_rts = value;
            }
            get
            {
                return this._isenabled_rts;
            }
        }
        public bool IsEnabled_RClick
        {
            set
            {
                _isenabled_rclick = value;
            }
            get
            {
                return this._isenabled_rclick;
            }
        }
        public bool IsEnabled_RImpression
        {
            set
            {
                _isenabled_rimpression = value;
            }
            get
            {
                return this._isenabled_rimpression;
            }
        }
        public bool IsEnabled_RCtr
        {
            set
            {
                _isenabled_rctr = value;
            }
            get
            {
                return this._isenabled_rctr;
            }
        }
        public bool IsEnabled_GroupNameBackup
        {
            set
            {
                // Backup flags are tracked separately from the flags of the fields they shadow.
                // Clearing IsEnabled_GroupName leaves this one as it was.
                _isenabled_groupnamebackup = value;
            }
            get
            {
                return this._isenabled_groupnamebackup;
            }
        }
        public bool IsEnabled_TagBackup
        {
            set
            {
                _isenabled_tagbackup = value;
            }
            get
            {
                return this._isenabled_tagbackup;
            }
        }
        public bool IsEnabled_NegativeWordsBackup
        {
            set
            {
                _isenabled_negativewordsbackup = value;
            }
            get
            {
                return this._isenabled_negativewordsbackup;
            }
        }
        public bool IsEnabled_ExactNegativeWordsBackup
        {
            set
            {
                _isenabled_exactnegativewordsbackup = value;
            }
            get
            {
                return this._isenabled_exactnegativewordsbackup;
            }
        }
        public bool IsEnabled_MaxPriceBackup
        {
            set
            {
                _isenabled_maxpricebackup = value;
            }
            get
            {
                return this._isenabled_maxpricebackup;
            }
        }
        public bool IsEnabled_PauseBackup
        {
            set
            {
                // The last flag accessor. To reset every flag after handling an object, each
                // IsEnabled_ setter has to be called, since there is no single method for it.
                _isenabled_pausebackup = value;
            }
            get
            {
                return this._isenabled_pausebackup;
            }
        }
#endregion

        //=============================INotifyPropertyChanged Members=============================
        private PropertyChangedEventHandler PropertyChangedHandler;
        /// <summary>
        /// Custom accessors keep all subscribers in one multicast delegate stored in
        /// PropertyChangedHandler.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Locking on the instance serializes concurrent subscribe and unsubscribe calls,
                // so two Combine results cannot overwrite each other.
                lock (this)
                {
                    // Delegate.Combine with a null current handler returns the new one, so the
                    // first subscription needs no special case. Subscribing the same handler twice
                    // adds it twice, and it then runs twice per change.
                    PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(PropertyChangedHandler, value);
                }
            }
            remove
            {
                lock (this)
                {
                    // Delegate.Remove takes out the last matching occurrence and leaves the list
                    // unchanged when the handler was never added. It returns null once the last
                    // handler is gone, which makes NotifyPropertyChanged skip raising.
                    PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(PropertyChangedHandler, value);
                }
            }
        }
        /// <summary>
        /// Called by every data setter after the field is stored. The string argument is the
        /// property name that bound listeners match against.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            // With no subscribers the handler is null and the call is skipped. Changes made before
            // any listener attaches are not replayed later.
            if (PropertyChangedHandler != null)
            {
                // Handlers run synchronously on the setter's thread in subscription order. An
                // exception from one stops the rest and propagates out of the setter, after the
                // field and its flag have already been updated.
                PropertyChangedHandler(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
