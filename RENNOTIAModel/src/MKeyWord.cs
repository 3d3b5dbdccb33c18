/*
 * Holds one search-advertising keyword as a bindable record and reports which of its fields have
 * been assigned. Each value property has a private backing field and a matching IsEnabled_ flag.
 * Its setter marks the flag on every assignment, but it raises PropertyChanged only when the new
 * value differs from the stored one. Callers can read the flags to see which fields were written,
 * or reset them through the IsEnabled_ properties. Live values, their ColumnState tags and
 * separate backup copies are all independent fields, and nothing in the class copies between them.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RENNOTIA.Model
{
    /// <summary>
    /// Keyword record implementing INotifyPropertyChanged so UI bindings refresh when a value
    /// actually changes. Assignment tracking is separate from change notification: writing the same
    /// value again marks the field as assigned but raises no event.
    /// </summary>
    public class MKeyWord : INotifyPropertyChanged
    {
        #region 私有变量
        /// <summary>
        /// Identity fields: server uuids for the keyword, its plan and its group, and numeric plan,
        /// group and account ids. The uuids start as null and the ids as 0 until assigned.
        /// </summary>
        private string _keyworduuid;
        private string _planuuid;
        private string _groupuuid;
        private long _cpcplanid;
        private long _groupid;
        private long _cpcid;
        /// <summary>
        /// Documented as 1 for a newly created keyword and 0 otherwise, but it is a short, and the
        /// setter stores any value it is given.
        /// </summary>
        private short _isnew;
        /// <summary>
        /// Result of the last server operation for this keyword; the documentation treats 0 as
        /// success and any other code as an error.
        /// </summary>
        private MelrorixEnum.ErrorCode _localstate;

        /// <summary>
        /// Online type plus per-column ColumnState markers and an int repeat/similarity marker.
        /// Each marker is set on its own; changing Price, VisitUrl and so on leaves the matching
        /// tag untouched.
        /// </summary>
        private MelrorixEnum.OnlineType _tag;
        private int _repeattag;
        private MelrorixEnum.ColumnState _pricetag;
        private MelrorixEnum.ColumnState _visiturltag;
        private MelrorixEnum.ColumnState _mobilevisiturltag;
        private MelrorixEnum.ColumnState _matchtypetag;
        private MelrorixEnum.ColumnState _pausetag;
        private MelrorixEnum.ColumnState _isgrouppricetag;

        /// <summary>
        /// Current editable values of the keyword: its text, bid, URLs, match type, pause flag,
        /// status and the group-price switch.
        /// </summary>
        private string _cpc;
        /// <summary>
        /// Bid as a double; the documented 0.05 to 500 range is not applied by this class.
        /// </summary>
        private double _price;
        private string _visiturl;
        private string _mobilevisiturl;
        private MelrorixEnum.MatchType _matchtype;
        private bool _pause;
        private MelrorixEnum.StatusAll _status;
        private bool _isgroupprice;
        /// <summary>
        /// Show state and PC and mobile quality scores, all held as long values with no range
        /// applied here.
        /// </summary>
        private long _isshow;
        private long _cpcquality;
        private long _cpcmobilequality;
        /// <summary>
        /// Stored as given, so the DateTime Kind the caller supplies is kept as it is.
        /// </summary>
        private DateTime _createtime;
        private DateTime _updatetime;

        /// <summary>
        /// Free-text reasons for not showing and for audit rejection; both start as null.
        /// </summary>
        private string _notShowReason;
        private string _auditFailedReason;

        /// <summary>
        /// Cost, per-click cost, clicks, impressions and click-through rate, each stored on its
        /// own. None is derived from the others.
        /// </summary>
        private double _rcost;
        private double _rcpc;
        private long _rclick;
        private long _rimpression;
        private double _rctr;

        /// <summary>
        /// Backup copies of the online tag, bid, URLs, match type, pause flag and group-price
        /// switch. Callers read and write them directly, for example to hold values from before an
        /// edit.
        /// </summary>
        private MelrorixEnum.OnlineType _tagbackup;
        private double _pricebackup;
        private string _visiturlbackup;
        private string _mobilevisiturlbackup;
        private MelrorixEnum.MatchType _matchtypebackup;
        private bool _pausebackup;
        private bool _isgrouppricebackup;


        #region 关键词修改记录
        /// <summary>
        /// One assignment flag per value field, all false on a new instance. A value setter turns
        /// its flag on; only the IsEnabled_ and IsEnable_ properties can turn it off again.
        /// </summary>
        bool _isenabled_keyworduuid;
        bool _isenabled_planuuid;
       
        bool _isenabled_groupuuid; 
        
        bool _isenabled_cpcplanid;
        bool _isenabled_groupid;
        bool _isenabled_cpcid;
        bool _isenabled_isnew;
        bool _isenabled_localstate;

        bool _isenabled_tag;
        bool _isenabled_repeattag;
        bool _isenabled_pricetag;
        bool _isenabled_visiturltag;
        bool _isenabled_mobilevisiturltag;
        bool _isenabled_matchtypetag;
        bool _isenabled_pausetag;
        bool _isenabled_isgrouppricetag;

        bool _isenabled_cpc;
        bool _isenabled_price;
        bool _isenabled_visiturl;
        bool _isenabled_mobilevisiturl;
        bool _isenabled_matchtype;
        bool _isenabled_pause;
        bool _isenabled_status;
        bool _isenabled_isgroupprice;
        bool _isenabled_isshow;
        bool _isenabled_cpcquality;
        bool _isenabled_cpcmobilequality;
        bool _isenabled_createtime;
        bool _isenabled_updatetime;

        bool _isenabled_rcost;
        bool _isenabled_rcpc;
        bool _isenabled_rclick;
        bool _isenabled_rimpression;
        bool _isenabled_rctr;

        bool _isenabled_tagbackup;
        bool _isenabled_pricebackup;
        bool _isenabled_visiturlbackup;
        bool _isenabled_mobilevisiturlbackup;
        bool _isenabled_matchtypebackup;
        bool _isenabled_pausebackup;
        bool _isenabled_isgrouppricebackup;
        /// <summary>
        /// Tracking flags for NotShowReason and AuditFailedReason. They are exposed through
        /// properties spelled IsEnable_ rather than IsEnabled_.
        /// </summary>
        bool _isenabled_notshowreason;
        bool _isenabled_auditfailedreason;
        #endregion
        #endregion

        #region 公共方法
        /// <summary>
        /// 关键词自linux服务器上生成的uuid，在linux专区用于确定关键词的身份唯一标识符
        /// 返回或设置标识符
        /// </summary>
        public string KeyWorduuid
        {
            get { return _keyworduuid; }
            set
            {
                // The flag is set before the equality test, so it records that an assignment
                // happened, not that the value changed. Setting the same uuid twice leaves the
                // flag true and raises no second event.
                _isenabled_keyworduuid = true;
                // String != compares contents ordinally. null and the empty string count as
                // different, so changing null to "" does raise a notification.
                if (value != _keyworduuid)
                {
                    _keyworduuid = value;
                    // The string passed here must match the property name exactly, or bound views
                    // will not refresh this property.
                    NotifyPropertyChanged("KeyWorduuid");
                }
            }
        }
        /// <summary>
        /// 关键词所属的计划自linux服务器上生成的uuid，在linux专区用于确定关键词所属的计划的身份唯一标识符
        /// 返回或设置标识符
        /// </summary>
        public string Planuuid
        {
            get { return _planuuid; }
            set
            {
                _isenabled_planuuid = true;
                if (value != _planuuid)
                {
                    _planuuid = value;
                    NotifyPropertyChanged("Planuuid");
                }
            }
        }
        /// <summary>
        /// 关键词所属的组自linux服务器上生成的uuid，在linux专区用于确定关键词所属的组的身份唯一标识符
        /// 返回或设置标识符
        /// </summary>
        public string Groupuuid
        {
            get { return _groupuuid; }
            set
            {
                _isenabled_groupuuid = true;
                if (value != _groupuuid)
                {
                    _groupuuid = value;
                    NotifyPropertyChanged("Groupuuid");
                }
            }
        }
        /// <summary>
        /// 关键词所属的搜索推广计划编号
        /// 返回或设置
        /// </summary>
        public long CpcPlanId
        {
            get { return _cpcplanid; }
            set
            {
                _isenabled_cpcplanid = true;
                // Plain long comparison. Setting 0 on a new instance marks the flag but raises no
                // event, because the backing field already holds 0.
                if (value != _cpcplanid)
                {
                    _cpcplanid = value;
                    NotifyPropertyChanged("CpcPlanId");
                }
            }
        }
        /// <summary>
        /// 关键词所属的搜索推广推广组编号
        /// 返回或设置
        /// </summary>
        public long GroupID
        {
            get { return _groupid; }
            set
            {
                _isenabled_groupid = true;
                if (value != _groupid)
                {
                    _groupid = value;
                    NotifyPropertyChanged("GroupID");
                }
            }
        }
        /// <summary>
        /// 关键词的推广账户编号
        /// 返回或设置
        /// </summary>
        public long CpcId
        {
            get { return _cpcid; }
            set
            {
                _isenabled_cpcid = true;
                if (value != _cpcid)
                {
                    _cpcid = value;
                    NotifyPropertyChanged("CpcId");
                }
            }
        }
        /// <summary>
        /// 是否是新建的关键词，如果是设置为1，不是设置为0
        /// 返回或设置
        /// </summary>
        public short IsNew
        {
            get { return _isnew; }
            set
            {
                // A new instance holds 0, so assigning 0 only marks IsEnabled_IsNew, while
                // assigning 1 marks it and notifies.
                _isenabled_isnew = true;
                if (value != _isnew)
                {
                    _isnew = value;
                    NotifyPropertyChanged("IsNew");
                }
            }
        }
        /// <summary>
        /// 本地状态  0-成功，其他状态为linux操作返回错误
        /// 返回或设置
        /// </summary>
        public MelrorixEnum.ErrorCode LocalState
        {
            set
            {
                _isenabled_localstate = true;
                // Enum values compare by their underlying number, so any cast integer, including
                // one the enum does not name, is stored and notified.
                if (value != _localstate)
                {
                    _localstate = value;
                    NotifyPropertyChanged("LocalState");
                }
            }
            get { return _localstate; }
        }

        /// <summary>
        /// 在线状态
        /// 返回或设置
        /// </summary>
        public MelrorixEnum.OnlineType Tag
        {
            // The set accessor is written before get here and in several later properties.
            // Accessor order has no effect on behaviour.
            set
            {
                _isenabled_tag = true;
                if (value != _tag)
                {
                    _tag = value;
                    NotifyPropertyChanged("Tag");
                }
            }
            get { return _tag; }
        }


        /// <summary>
        /// 重复和相似标记
        /// 返回或设置
        /// </summary>
        public int RepeatTag
        {
            set
            {
                _isenabled_repeattag = true;
                // RepeatTag is a bare int, with no enum limiting its values.
                if (value != _repeattag)
                {
                    _repeattag = value;
                    NotifyPropertyChanged("RepeatTag");
                }
            }
            get { return _repeattag; }
        }
        /// <summary>
        /// 关键词出价修改后
        /// 返回或设置
        /// </summary>
        public MelrorixEnum.ColumnState PriceTag
        {
            set
            {
                _isenabled_pricetag = true;
                // The tag changes only when it is assigned directly. Setting Price does not touch
                // PriceTag, so callers keep the two in step themselves.
                if (value != _pricetag )
                {
                    _pricetag = value;
                    NotifyPropertyChanged("PriceTag");
                }
            }
            get { return _pricetag; }
        }
        /// <summary>
        /// 关键词访问URL修改后
        /// 返回或设置
        /// </summary>
        public MelrorixEnum.ColumnState VisitUrlTag
        {
            set
            {
                _isenabled_visiturltag = true;
                if (value != _visiturltag)
                {
                    _visiturltag = value;
                    NotifyPropertyChanged("VisitUrlTag");
                }
            }
            get { return _visiturltag; }
        }
        /// <summary>
        /// 关键词无线访问URL修改后
        /// 返回或设置
        /// </summary>
        public MelrorixEnum.ColumnState MobileVisitUrlTag
        {
            set
            {
                _isenabled_mobilevisiturltag = true;
                if (value != _mobilevisiturltag)
                {
                    _mobilevisiturltag = value;
                    NotifyPropertyChanged("MobileVisitUrlTag");
                }
            }
            get { return _mobilevisiturltag; }
        }
        /// <summary>
        /// 关键词匹配方式修改后
        /// 返回或设置
        /// </summary>
        public MelrorixEnum.ColumnState MatchTypeTag
        {
            set
            {
                _isenabled_matchtypetag = true;
                if (value != _matchtypetag)
                {
                    _matchtypetag = value;
                    NotifyPropertyChanged("MatchTypeTag");
                }
            }
            get { return _matchtypetag; }
        }
        /// <summary>
        /// 关键词暂停状态修改后
        /// 返回或设置
        /// </summary>
        public MelrorixEnum.ColumnState PauseTag
        {
            set
            {
                _isenabled_pausetag = true;
                if (value != _pausetag)
                {
                    _pausetag = value;
                    NotifyPropertyChanged("PauseTag");
                }
            }
            get { return _pausetag; }
        }
        /// <summary>
        /// 关键词状态是否是使用计划出价修改后
        /// 返回或设置
        /// </summary>
        public MelrorixEnum.ColumnState IsGroupPriceTag
        {
            set
            {
                _isenabled_isgrouppricetag = true;
                if (value != _isgrouppricetag)
                {

                    _isgrouppricetag = value;
                    NotifyPropertyChanged("IsGroupPriceTag");
                }
            }
            get { return _isgrouppricetag; }
        }
        /// <summary>
        /// 关键词内容
        /// 返回或设置
        /// </summary>
        public string Cpc
        {
            set
            {
                _isenabled_cpc = true;
                // Keyword text follows the same string rule: ordinal comparison, with null and ""
                // treated as different values.
                if (value != _cpc)
                {
                    _cpc = value;
                    NotifyPropertyChanged("Cpc");
                }
            }
            get { return _cpc; }
        }
        /// <summary>
        /// 关键词出价，上限500，下限0.05
        /// 返回或设置
        /// </summary>
        public double Price
        {
            set
            {
                _isenabled_price = true;
                // Exact double comparison. Assigning 0.1 + 0.2 when 0.3 is stored counts as a
                // change, and because NaN != NaN is always true, assigning NaN notifies on every
                // assignment.
                if (value != _price)
                {
                    // Any double is accepted, so a bid of 0 or 1000 is stored and notified like
                    // any other.
                    _price = value;
                    NotifyPropertyChanged("Price");
                }
            }
            get { return _price; }
        }
        /// <summary>
        /// 关键词访问URL
        /// 返回或设置
        /// </summary>
        public string VisitUrl
        {
            set
            {
                _isenabled_visiturl = true;
                if (value != _visiturl)
                {
                    _visiturl = value;
                    NotifyPropertyChanged("VisitUrl");
                }
            }
            get { return _visiturl; }
        }
        /// <summary>
        /// 关键词无线访问URL
        /// 返回或设置
        /// </summary>
        public string MobileVisitUrl
        {
            set
            {
                _isenabled_mobilevisiturl = true;
                if (value != _mobilevisiturl)
                {
                    _mobilevisiturl = value;
                    NotifyPropertyChanged("MobileVisitUrl");
                }
            }
            get { return _mobilevisiturl; }
        }
        /// <summary>
        /// 关键词匹配方式
        /// 返回或设置
        /// </summary>
        public MelrorixEnum.MatchType MatchType
        {
            set
            {
                _isenabled_matchtype = true;
                if (value != _matchtype)
                {
                    _matchtype = value;
                    NotifyPropertyChanged("MatchType");
                }
            }
            get { return _matchtype; }
        }
        /// <summary>
        /// 关键词暂停状态
        /// 返回或设置
        /// </summary>
        public bool Pause
        {
            get { return _pause; }
            set
            {
                _isenabled_pause = true;
                // A bool setter notifies only when the value flips. Assigning false on a new
                // instance just marks the flag.
                if (value != _pause)
                {
                    _pause = value;
                    NotifyPropertyChanged("Pause");
                }
            }
        }
        /// <summary>
        /// 关键词状态
        /// 返回或设置
        /// </summary>
        public MelrorixEnum.StatusAll Status
        {
            get { return _status; }
            set
            {
                _isenabled_status = true;
                if (value != _status)
                {
                    _status = value;
                    NotifyPropertyChanged("Status");
                }
            }
        }
        /// <summary>
        /// 关键词状态是否是使用计划出价
        /// 返回或设置
        /// </summary>
        public bool IsGroupPrice
        {
            get { return _isgroupprice; }
            set
            {
                _isenabled_isgroupprice = true;
                if (value != _isgroupprice)
                {
                    // Independent of IsGroupPriceTag and IsGroupPriceBackup; only this field and
                    // its flag change here.
                    _isgroupprice = value;
                    NotifyPropertyChanged("IsGroupPrice");
                }
            }
        }
        /// <summary>
        /// 关键词推广状态为1表示展现 0表示不展现
        /// 返回或设置
        /// </summary>
        public long IsShow
        {
            get { return _isshow; }
            set
            {
                _isenabled_isshow = true;
                // Documented as 1 for shown and 0 for not shown, but any long value is stored.
                if (value != _isshow)
                {
                    _isshow = value;
                    NotifyPropertyChanged("IsShow");
                }
            }
        }
        /// <summary>
        /// 关键词的PC质量度
        /// 返回或设置
        /// </summary>
        public long CpcQuality
        {
            get { return _cpcquality; }
            set
            {
                _isenabled_cpcquality = true;
                if (value != _cpcquality)
                {
                    _cpcquality = value;
                    NotifyPropertyChanged("CpcQuality");
                }
            }
        }
        /// <summary>
        /// 关键词的Mobile质量度
        /// 返回或设置
        /// </summary>
        public long CpcMobileQuality
        {
            get { return _cpcmobilequality; }
            set
            {
                _isenabled_cpcmobilequality = true;
                if (value != _cpcmobilequality)
                {
                    _cpcmobilequality = value;
                    NotifyPropertyChanged("CpcMobileQuality");
                }
            }
        }
        /// <summary>
        /// 关键词的创建时间 返回或设置
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createtime; }
            set
            {
                _isenabled_createtime = true;
                // DateTime equality compares only Ticks and ignores Kind. The same tick count
                // marked Utc and then Local therefore raises no event, though the flag is still
                // set.
                if (value != _createtime)
                {
                    _createtime = value;
                    NotifyPropertyChanged("CreateTime");
                }
            }
        }
        /// <summary>
        /// 关键词的修改时间 返回或设置
        /// </summary>
        public DateTime UpdateTime
        {
            get { return _updatetime; }
            set
            {
                _isenabled_updatetime = true;
                if (value != _updatetime)
                {
                    _updatetime = value;
                    NotifyPropertyChanged("UpdateTime");
                }
            }
        }


        /// <summary>
        /// 关键词不上线的原因
        /// </summary>
        public string NotShowReason
        {
            get { return _notShowReason; }
            set
            {
                // This flag is the one read and reset through IsEnable_NotShowReason.
                _isenabled_notshowreason = true;
                if (value != _notShowReason)
                {
                    _notShowReason = value;
                    NotifyPropertyChanged("NotShowReason");
                }
            }
        }

        /// <summary>
        /// 关键词审核拒绝理由
        /// </summary>
        public string AuditFailedReason
        {
            get { return _auditFailedReason; }
            set
            {
                _isenabled_auditfailedreason = true;
                if (value != _auditFailedReason)
                {
                    _auditFailedReason = value;
                    NotifyPropertyChanged("AuditFailedReason");
                }
            }
        }


        /// <summary>
        /// The reporting-statistics properties follow the same pattern: the flag is set on every
        /// assignment, and the event fires only when the value changes.
        /// </summary>
        public double RCost
        {
            get { return _rcost; }
            set
            {
                _isenabled_rcost = true;
                if (value != _rcost)
                {
                    _rcost = value;
                    NotifyPropertyChanged("RCost");
                }
            }
        }
        public double RCpc
        {
            get { return _rcpc; }
            set
            {
                _isenabled_rcpc = true;
                if (value != _rcpc)
                {
                    _rcpc = value;
                    NotifyPropertyChanged("RCpc");
                }
            }
        }
        public long RClick
        {
            get { return _rclick; }
            set
            {
                _isenabled_rclick = true;
                if (value != _rclick)
                {
                    _rclick = value;
                    NotifyPropertyChanged("RClick");
                }
            }
        }
        public long RImpression
        {
            get { return _rimpression; }
            set
            {
                _isenabled_rimpression = true;
                if (value != _rimpression)
                {
                    _rimpression = value;
                    NotifyPropertyChanged("RImpression");
                }
            }
        }
        /// <summary>
        /// The rate is stored as given and not computed. After setting RClick to 5 and RImpression
        /// to 100, RCtr still holds whatever was last assigned to it.
        /// </summary>
        public double RCtr
        {
            get { return _rctr; }
            set
            {
                _isenabled_rctr = true;
                if (value != _rctr)
                {
                    _rctr = value;
                    NotifyPropertyChanged("RCtr");
                }
            }
        }

        /// <summary>
        /// 在线状态   备份
        /// 返回或设置
        /// </summary>
        public MelrorixEnum.OnlineType TagBackup
        {
            // Backup properties have their own assignment flags and notifications. Writing
            // TagBackup leaves Tag and IsEnabled_Tag unchanged.
            set
            {
                _isenabled_tagbackup = true;
                if (value != _tagbackup)
                {
                    _tagbackup = value;
                    NotifyPropertyChanged("TagBackup");
                }
            }
            get
            {
                return _tagbackup;
            }
        }
        /// <summary>
        /// 关键词出价  备份
        /// 返回或设置
        /// </summary>
        public double PriceBackup
        {
            set
            {
                _isenabled_pricebackup = true;
                // Backup bids use the same exact double comparison as Price, with no range
                // applied.
                if (value != _pricebackup)
                {
                    _pricebackup = value;
                    NotifyPropertyChanged("PriceBackup");
                }
            }
            get { return _pricebackup; }
        }
        /// <summary>
        /// 关键词访问URL  备份
        /// 返回或设置
        /// </summary>
        public string VisitUrlBackup
        {
            set
            {
                _isenabled_visiturlbackup = true;
                if (value != _visiturlbackup)
                {
                    _visiturlbackup = value;
                    NotifyPropertyChanged("VisitUrlBackup");
                }
            }
            get { return _visiturlbackup; }
        }
        /// <summary>
        /// 关键词无线访问URL  备份
        /// 返回或设置
        /// </summary>
        public string MobileVisitUrlBackup
        {
            set
            {
                _isenabled_mobilevisiturlbackup = true;
                if (value != _mobilevisiturlbackup)
                {
                    _mobilevisiturlbackup = value;
                    NotifyPropertyChanged("MobileVisitUrlBackup");
                }
            }
            get { return _mobilevisiturlbackup; }
        }
        /// <summary>
        /// 关键词匹配方式  备份
        /// 返回或设置
        /// </summary>
        public MelrorixEnum.MatchType MatchTypeBackup
        {
            set
            {
                _isenabled_matchtypebackup = true;
                if (value != _matchtypebackup)
                {
                    _matchtypebackup = value;
                    NotifyPropertyChanged("MatchTypeBackup");
                }
            }
            get { return _matchtypebackup; }
        }
        /// <summary>
        /// 关键词暂停状态  备份
        /// 返回或设置
        /// </summary>
        public bool PauseBackup
        {
            // A new instance holds false, so assigning false only marks IsEnabled_PauseBackup.
            get { return _pausebackup; }
            set
            {
                _isenabled_pausebackup = true;
                if (value != _pausebackup)
                {
                    _pausebackup = value;
                    NotifyPropertyChanged("PauseBackup");
                }
            }
        }

        /// <summary>
        /// 关键词状态是否是使用计划出价  备份
        /// 返回或设置
        /// </summary>
        public bool IsGroupPriceBackup
        {
            get { return _isgrouppricebackup; }
            set
            {
                _isenabled_isgrouppricebackup = true;
                if (value != _isgrouppricebackup)
                {
                    _isgrouppricebackup = value;
                    NotifyPropertyChanged("IsGroupPriceBackup");
                }
            }
        }
        #region 关键词修改记录
        /// <summary>
        /// 关键词id是否已经赋值
        /// </summary>
        public bool IsEnabled_KeyWorduuid
        {
            // Each IsEnabled_ property reads or writes its flag directly, without notification or
            // touching the value. Setting it to false clears the assigned mark; setting it to true
            // marks the field without giving it a value.
            get { return _isenabled_keyworduuid; }
            set { _isenabled_keyworduuid = value; }
        }
        /// <summary>
        /// 关键词所属的计划是否已经赋值
        /// </summary>
        public bool IsEnabled_Planuuid
        {
            get { return _isenabled_planuuid; }
            set { _isenabled_planuuid = value; }
        }
        /// <summary>
        /// 关键词所属的组是否已经赋值
        /// </summary>
        public bool IsEnabled_Groupuuid
        {
            get { return _isenabled_groupuuid; }
            set { _isenabled_groupuuid = value; }
        }
        /// <summary>
        /// 关键词所属的搜索推广计划编号是否已经赋值
        /// </summary>
        public bool IsEnabled_CpcPlanId
        {
            get { return _isenabled_cpcplanid; }
            set { _isenabled_cpcplanid = value; }
        }
        /// <summary>
        /// 关键词所属的搜索推广推广组编号是否已经赋值
        /// </summary>
        public bool IsEnabled_GroupID
        {
            get { return _isenabled_groupid; }
            set { _isenabled_groupid = value; }
        }
        /// <summary>
        /// 关键词的推广账户编号是否已经赋值
        /// </summary>
        public bool IsEnabled_CpcId
        {
            get { return _isenabled_cpcid; }
            set { _isenabled_cpcid = value; }
        }
        /// <summary>
        /// 是否是新建的关键词，如果是设置为1，不是设置为0，是否已经赋值
        /// </summary>
        public bool IsEnabled_IsNew
        {
            // Order matters when resetting: set IsNew first, then IsEnabled_IsNew = false. Doing
            // it the other way round leaves the flag true again, because the setter marks it.
            get { return _isenabled_isnew; }
            set { _isenabled_isnew = value; }
        }
        /// <summary>
        /// 本地状态  0-成功，其他状态为linux操作返回错误，是否已经赋值
        /// </summary>
        public bool IsEnabled_LocalState
        {
            get { return _isenabled_localstate; }
            set { _isenabled_localstate = value; }
        }
        /// <summary>
        /// 在线状态是否已经赋值
        /// </summary>
        public bool IsEnabled_Tag
        {
            get { return _isenabled_tag; }
            set { _isenabled_tag = value; }
        }
        /// <summary>
        /// 重复和相似标记是否已经赋值
        /// </summary>
        public bool IsEnabled_RepeatTag
        {
            get { return _isenabled_repeattag; }
            set { _isenabled_repeattag = value; }
        }
        /// <summary>
        /// 关键词出价修改后是否已经赋值
        /// </summary>
        public bool IsEnabled_PriceTag
        {
            get { return _isenabled_pricetag; }
            set { _isenabled_pricetag = value; }
        }
        /// <summary>
        /// 关键词访问URL修改后是否已经赋值
        /// </summary>
        public bool IsEnabled_VisitUrlTag
        {
            get { return _isenabled_visiturltag; }
            set { _isenabled_visiturltag = value; }
        }
        /// <summary>
        /// 关键词无线访问URL修改后是否已经赋值
        /// </summary>
        public bool IsEnabled_MobileVisitUrlTag
        {
            get { return _isenabled_mobilevisiturltag; }
            set { _isenabled_mobilevisiturltag = value; }
        }
        /// <summary>
        /// 关键词匹配方式修改后是否已经赋值
        /// </summary>
        public bool IsEnabled_MatchTypeTag
        {
            get { return _isenabled_matchtypetag; }
            set { _isenabled_matchtypetag = value; }
        }
        /// <summary>
        /// 关键词暂停状态修改后是否已经赋值
        /// </summary>
        public bool IsEnabled_PauseTag
        {
            get { return _isenabled_pausetag; }
            set { _isenabled_pausetag = value; }
        }
        /// <summary>
        /// 关键词状态是否是使用计划出价修改后是否已经赋值
        /// </summary>
        public bool IsEnabled_IsGroupPriceTag
        {
            get { return _isenabled_isgrouppricetag; }
            set { _isenabled_isgrouppricetag = value; }
        }
        /// <summary>
        /// 关键词内容是否已经赋值
        /// </summary>
        public bool IsEnabled_Cpc
        {
            get { return _isenabled_cpc; }
            set { _isenabled_cpc = value; }
        }
        /// <summary>
        /// 关键词出价，上限500，下限0.05是否已经赋值
        /// </summary>
        public bool IsEnabled_Price
        {
            // Reports only whether Price was assigned, not whether the bid is in range. Assigning
            // 600 makes this true.
            get { return _isenabled_price; }
            set { _isenabled_price = value; }
        }
        /// <summary>
        /// 关键词访问URL是否已经赋值
        /// </summary>
        public bool IsEnabled_VisitUrl
        {
            get { return _isenabled_visiturl; }
            set { _isenabled_visiturl = value; }
        }
        /// <summary>
        /// 关键词无线访问URL是否已经赋值
        /// </summary>
        public bool IsEnabled_MobileVisitUrl
        {
            get { return _isenabled_mobilevisiturl; }
            set { _isenabled_mobilevisiturl = value; }
        }
        /// <summary>
        /// 关键词匹配方式是否已经赋值
        /// </summary>
        public bool IsEnabled_MatchType
        {
            get { return _isenabled_matchtype; }
            set { _isenabled_matchtype = value; }
        }
        /// <summary>
        /// 关键词暂停状态是否已经赋值
        /// </summary>
        public bool IsEnabled_Pause
        {
            get { return _isenabled_pause; }
            set { _isenabled_pause = value; }
        }
        /// <summary>
        /// 关键词状态是否已经赋值
        /// </summary>
        public bool IsEnabled_Status
        {
            get { return _isenabled_status; }
            set { _isenabled_status = value; }
        }
        /// <summary>
        /// 关键词状态是否是使用计划出价是否已经赋值
        /// </summary>
        public bool IsEnabled_IsGroupPrice
        {
            get { return _isenabled_isgroupprice; }
            set { _isenabled_isgroupprice = value; }
        }
        /// <summary>
        /// 关键词推广状态为1表示展现 0表示不展现是否已经赋值
        /// </summary>
        public bool IsEnabled_IsShow
        {
            get { return _isenabled_isshow; }
            set { _isenabled_isshow = value; }
        }
        /// <summary>
        /// 关键词的PC质量度是否已经赋值
        /// </summary>
        public bool IsEnabled_CpcQuality
        {
            get { return _isenabled_cpcquality; }
            set { _isenabled_cpcquality = value; }
        }
        /// <summary>
        /// 关键词的Mobile质量度是否已经赋值
        /// </summary>
        public bool IsEnabled_CpcMobileQuality
        {
            get { return _isenabled_cpcmobilequality; }
            set { _isenabled_cpcmobilequality = value; }
        }
        /// <summary>
        /// 关键词的创建时间是否已经赋值
        /// </summary>
        public bool IsEnabled_CreateTime
        {
            get { return _isenabled_createtime; }
            set { _isenabled_createtime = value; }
        }
        /// <summary>
        /// 关键词的修改时间是否已经赋值
        /// </summary>
        public bool IsEnabled_UpdateTime
        {
            get { return _isenabled_updatetime; }
            set { _isenabled_updatetime = value; }
        }

        /// <summary>
        /// The flags for the reporting statistics have no doc comments but behave like the others:
        /// plain read/write of the matching _isenabled_ field.
        /// </summary>
        public bool IsEnabled_RCost
        {
            get { return _isenabled_rcost; }
            set { _isenabled_rcost = value; }
        }
        public bool IsEnabled_RCpc
        {
            get { return _isenabled_rcpc; }
            set { _isenabled_rcpc = value; }
        }
        public bool IsEnabled_RClick
        {
            get { return _isenabled_rclick; }
            set { _isenabled_rclick = value; }
        }
        public bool IsEnabled_RImpression
        {
            get { return _isenabled_rimpression; }
            set { _isenabled_rimpression = value; }
        }
        public bool IsEnabled_RCtr
        {
            get { return _isenabled_rctr; }
            set { _isenabled_rctr = value; }
        }

        /// <summary>
        /// 在线状态是否已经赋值
        /// </summary>
        public bool IsEnabled_TagBackup
        {
            // Tracks assignment of TagBackup only; it is separate from IsEnabled_Tag.
            get { return _isenabled_tagbackup; }
            set { _isenabled_tagbackup = value; }
        }
        /// <summary>
        /// 关键词出价是否已经赋值
        /// </summary>
        public bool IsEnabled_PriceBackup
        {
            get { return _isenabled_pricebackup; }
            set { _isenabled_pricebackup = value; }
        }
        /// <summary>
        /// 关键词访问URL是否已经赋值
        /// </summary>
        public bool IsEnabled_VisitUrlBackup
        {
            get { return _isenabled_visiturlbackup; }
            set { _isenabled_visiturlbackup = value; }
        }
        /// <summary>
        /// 关键词无线访问URL是否已经赋值
        /// </summary>
        public bool IsEnabled_MobileVisitUrlBackup
        {
            get { return _isenabled_mobilevisiturlbackup; }
            set { _isenabled_mobilevisiturlbackup = value; }
        }
        /// <summary>
        /// 关键词匹配方式是否已经赋值
        /// </summary>
        public bool IsEnabled_MatchTypeBackup
        {
            get { return _isenabled_matchtypebackup; }
            set { _isenabled_matchtypebackup = value; }
        }
        /// <summary>
        /// 关键词暂停状态是否已经赋值 备份
        /// </summary>
        public bool IsEnabled_PauseBackup
        {
            get { return _isenabled_pausebackup; }
            set { _isenabled_pausebackup = value; }
        }
        /// <summary>
        /// 关键词状态是否是使用计划出价是否已经赋值 备份
        /// </summary>
        public bool IsEnabled_IsGroupPriceBackup
        {
            get { return _isenabled_isgrouppricebackup; }
            set { _isenabled_isgrouppricebackup = value; }
        }

        /// <summary>
        /// 关键词不上线的原因
        /// </summary>
        public bool IsEnable_NotShowReason
        {
            // Exposes the flag set by the NotShowReason setter. Note the IsEnable_ spelling when
            // looking it up by name.
            get { return _isenabled_notshowreason; }
            set
            {
                _isenabled_notshowreason = value;
            }
        }

        /// <summary>
        /// 关键词审核拒绝理由
        /// </summary>
        public bool IsEnable_AuditFailedReason
        {
            get { return _isenabled_auditfailedreason; }
            set
            {
                // Clears or sets the AuditFailedReason assignment mark without touching the reason
                // text or raising an event.
                _isenabled_auditfailedreason = value;
            }
        }

        #endregion
        #endregion

        #region INotifyPropertyChanged 成员

        /// <summary>
        /// Delegate that backs the PropertyChanged event through the custom add and remove
        /// accessors below.
        /// </summary>
        PropertyChangedEventHandler p;
        public event PropertyChangedEventHandler PropertyChanged
        {
            // MethodImplOptions.Synchronized on an instance accessor locks on this object while
            // subscribing or unsubscribing, so concurrent add and remove calls do not lose
            // handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { p += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { p -= value; }
        }

        /// <summary>
        /// Called by every value setter, after the backing field has been updated, with the
        /// property's name.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            // With no subscribers the delegate is null, so the check skips the raise instead of
            // throwing.
            if (p != null)
            {
                // Handlers run synchronously on the thread that called the setter. If a handler
                // throws, the exception reaches that caller after the new value and its flag are
                // already stored.
                p(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
