/*
 * Holds one ad creative's identifiers, texts, URLs, state tags, backup copies and report figures
 * as a bindable model. Every property except ShadowStatus works in two steps. First, its setter
 * marks a matching private flag as assigned, whatever the value. Then it stores the value and
 * raises PropertyChanged only when the value differs from the current one. The IsEnabled_
 * properties expose those flags, so a data layer can tell a field that was set to its default
 * apart from one never touched. Flags and values change independently: clearing a flag leaves the
 * value in place.
 */
using System;

namespace RENNOTIA.Model
{
    /// <summary>
    /// 创意信息
    /// </summary>
    public class MIdea : System.ComponentModel.INotifyPropertyChanged
    {
        #region FastCode Create Model

        #region Property + Default  Value

        /// <summary>
        /// Backing fields start at CLR defaults: strings null, numeric fields 0, bools false, enums
        /// their zero value and DateTime fields DateTime.MinValue. The class has no constructor
        /// that sets anything else.
        /// </summary>
        private string _ideauuid;
        private string _groupuuid;
        private string _planuuid;
        /// <summary>
        /// The three long IDs default to 0, so a fresh instance reads CpcPlanId, GroupID and IdeaID
        /// as 0 until assigned; only the matching IsEnabled flag shows whether 0 was set on
        /// purpose.
        /// </summary>
        private long _cpcplanid;
        private long _groupid;
        private long _ideaid;
        /// <summary>
        /// Stored as short with no range check; the 0/1 meaning in the IsNew summary is not
        /// enforced by any code here.
        /// </summary>
        private short _isnew;
        /// <summary>
        /// Enum fields hold whatever underlying value is assigned, including values with no named
        /// member, since the setters do no Enum.IsDefined check.
        /// </summary>
        private MelrorixEnum.OnlineType _tag;
        private MelrorixEnum.ErrorCode _localstate;
        private int _repeattag;
        private MelrorixEnum.ColumnState _titletag;
        private MelrorixEnum.ColumnState _description1tag;
        private MelrorixEnum.ColumnState _description2tag;
        private MelrorixEnum.ColumnState _visiturltag;
        private MelrorixEnum.ColumnState _showurltag;
        private MelrorixEnum.ColumnState _mobilevisiturltag;
        private MelrorixEnum.ColumnState _mobileshowurltag;
        private MelrorixEnum.ColumnState _pausetag;
        /// <summary>
        /// Defaults to false, the same value the Pause summary describes as "not paused", so an
        /// untouched instance and one explicitly set to not paused differ only in IsEnabled_Pause.
        /// </summary>
        private bool _pause;
        private MelrorixEnum.StatusAll _status;
        private string _title;
        private string _description1;
        private string _description2;
        private string _visiturl;
        private string _showurl;
        private string _mobilevisiturl;
        private string _mobileshowurl;
        /// <summary>
        /// Both time fields default to DateTime.MinValue; nothing in this class fills them in on
        /// creation or update.
        /// </summary>
        private DateTime _createtime;
        private DateTime _updatetime;
        /// <summary>
        /// The backup fields mirror Tag, the texts, the URLs and Pause, but no code in this class
        /// copies values between a field and its backup; each side is set separately.
        /// </summary>
        private MelrorixEnum.OnlineType _tagbackup;
        private string _titlebackup;
        private string _description1backup;
        private string _description2backup;
        private string _visiturlbackup;
        private string _showurlbackup;
        private string _mobilevisiturlbackup;
        private string _mobileshowurlbackup;
        private bool _pausebackup;
        /// <summary>
        /// Report figures are plain stored numbers with no link between them inside this class.
        /// </summary>
        private double _rcost;
        private double _rcpc;
        private long _rclick;
        private long _rimpression;
        private double _rctr;
        /// <summary>
        /// ShadowStatus does not follow the pattern of the fields above. Its setter marks no flag,
        /// so assigning it alone leaves every IsEnabled property unchanged.
        /// </summary>
        private MelrorixEnum.StatusAll _shadowStatus;
        /// <summary>
        /// Paired with the flag field _isenable_auditfailedreason, whose name differs in spelling
        /// from the other flags; the IsEnabled_AuditFailedReason property reads and writes it.
        /// </summary>
        private string _auditFailedReason;

        /// <summary>
        /// 创意UUID
        /// </summary>
        public string Ideauuid
        {
            get { return _ideauuid; }
            set
            {
                // The flag is set before the comparison, so assigning the value the field already
                // holds still marks it. Example: on a new instance, Ideauuid = null leaves the
                // value null and raises no event, yet IsEnabled_Ideauuid becomes true.
                _isenabled_ideauuid = true;
                // For strings, != compares content, not references, so assigning an equal string
                // built elsewhere raises no event. null and "" count as different.
                if (value != _ideauuid)
                {
                    // The field is written before the event is raised, so a handler reading
                    // Ideauuid inside PropertyChanged sees the new value.
                    _ideauuid = value; NotifyPropertyChanged("Ideauuid");
                }
            }
        }
        /// <summary>
        /// 推广组UUID
        /// </summary>
        public string Groupuuid
        {
            get { return _groupuuid; }
            set
            {
                // Same pattern as Ideauuid: mark first, then compare and notify.
                _isenabled_groupuuid = true;
                if (value != _groupuuid)
                {
                    // The event name string must match the property name exactly; renaming the
                    // property without editing this literal leaves bindings that listen for
                    // "Groupuuid" without updates.
                    _groupuuid = value; NotifyPropertyChanged("Groupuuid");
                }
            }
        }
        /// <summary>
        /// 推广计划UUID
        /// </summary>
        public string Planuuid
        {
            get { return _planuuid; }
            set
            {
                // Marked even when the incoming value equals the stored one.
                _isenabled_planuuid = true;
                if (value != _planuuid)
                {
                    _planuuid = value; NotifyPropertyChanged("Planuuid");
                }
            }
        }
        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long CpcPlanId
        {
            get { return _cpcplanid; }
            set
            {
                // Plain long comparison. Example: from the default 0, setting 0 raises nothing but
                // marks the flag, while setting 5 both marks the flag and raises "CpcPlanId".
                _isenabled_cpcplanid = true;
                if (value != _cpcplanid)
                {
                    _cpcplanid = value; NotifyPropertyChanged("CpcPlanId");
                }
            }
        }
        /// <summary>
        /// 推广组ID
        /// </summary>
        public long GroupID
        {
            get { return _groupid; }
            set
            {
                // Marks GroupID as assigned before the equality test.
                _isenabled_groupid = true;
                if (value != _groupid)
                {
                    _groupid = value; NotifyPropertyChanged("GroupID");
                }
            }
        }
        /// <summary>
        /// 创意ID
        /// </summary>
        public long IdeaID
        {
            get { return _ideaid; }
            set
            {
                // Identifiers are taken as given; a negative or zero IdeaID is stored like any
                // other value.
                _isenabled_ideaid = true;
                if (value != _ideaid)
                {
                    _ideaid = value; NotifyPropertyChanged("IdeaID");
                }
            }
        }
        /// <summary>
        /// 是否新增(0:为老数据;1:为新数据)
        /// </summary>
        public short IsNew
        {
            get { return _isnew; }
            set
            {
                // Any short is accepted. Setting 2 stores 2 and raises "IsNew" just like 0 or 1.
                _isenabled_isnew = true;
                if (value != _isnew)
                {
                    _isnew = value; NotifyPropertyChanged("IsNew");
                }
            }
        }
        /// <summary>
        /// 创意标志
        /// </summary>
        public MelrorixEnum.OnlineType Tag
        {
            get { return _tag; }
            set
            {
                // Enum values compare by their underlying number, so two enum values with the same
                // number count as equal and raise no event.
                _isenabled_tag = true;
                if (value != _tag)
                {
                    _tag = value; NotifyPropertyChanged("Tag");
                }
            }
        }
        /// <summary>
        /// 本地状态
        /// </summary>
        public MelrorixEnum.ErrorCode LocalState
        {
            get { return _localstate; }
            set
            {
                // LocalState is typed by the ErrorCode enum and follows the same mark, compare and
                // notify steps.
                _isenabled_localstate = true;
                if (value != _localstate)
                {
                    _localstate = value; NotifyPropertyChanged("LocalState");
                }
            }
        }
        /// <summary>
        /// 重复创意标志-1:创意重复,不影响上线;0:正常
        /// </summary>
        public int RepeatTag
        {
            get { return _repeattag; }
            set
            {
                // Accepts any int. The -1 and 0 meanings in the RepeatTag summary are not checked
                // here.
                _isenabled_repeattag = true;
                if (value != _repeattag)
                {
                    _repeattag = value; NotifyPropertyChanged("RepeatTag");
                }
            }
        }
        /// <summary>
        /// 创意标题标记
        /// </summary>
        public MelrorixEnum.ColumnState TitleTag
        {
            get { return _titletag; }
            set
            {
                // Each column tag has its own flag, so marking TitleTag says nothing about the
                // other tag properties.
                _isenabled_titletag = true;
                if (value != _titletag)
                {
                    _titletag = value; NotifyPropertyChanged("TitleTag");
                }
            }
        }
        /// <summary>
        /// 创意描述1标记
        /// </summary>
        public MelrorixEnum.ColumnState Description1Tag
        {
            get { return _description1tag; }
            set
            {
                // Independent of Description1 itself; changing the text does not touch this tag,
                // and the reverse is also true.
                _isenabled_description1tag = true;
                if (value != _description1tag)
                {
                    _description1tag = value; NotifyPropertyChanged("Description1Tag");
                }
            }
        }
        /// <summary>
        /// 创意描述2标记
        /// </summary>
        public MelrorixEnum.ColumnState Description2Tag
        {
            get { return _description2tag; }
            set
            {
                _isenabled_description2tag = true;
                if (value != _description2tag)
                {
                    _description2tag = value; NotifyPropertyChanged("Description2Tag");
                }
            }
        }
        /// <summary>
        /// 创意访问URL标记
        /// </summary>
        public MelrorixEnum.ColumnState VisitUrlTag
        {
            get { return _visiturltag; }
            set
            {
                // VisitUrlTag changes only on direct assignment; setting VisitUrl leaves it as it
                // was.
                _isenabled_visiturltag = true;
                if (value != _visiturltag)
                {
                    _visiturltag = value; NotifyPropertyChanged("VisitUrlTag");
                }
            }
        }
        /// <summary>
        /// 创意显示URL标记
        /// </summary>
        public MelrorixEnum.ColumnState ShowUrlTag
        {
            get { return _showurltag; }
            set
            {
                _isenabled_showurltag = true;
                if (value != _showurltag)
                {
                    _showurltag = value; NotifyPropertyChanged("ShowUrlTag");
                }
            }
        }
        /// <summary>
        /// 创意移动访问URL标记
        /// </summary>
        public MelrorixEnum.ColumnState MobileVisitUrlTag
        {
            get { return _mobilevisiturltag; }
            set
            {
                _isenabled_mobilevisiturltag = true;
                if (value != _mobilevisiturltag)
                {
                    _mobilevisiturltag = value; NotifyPropertyChanged("MobileVisitUrlTag");
                }
            }
        }
        /// <summary>
        /// 创意移动显示URL标记
        /// </summary>
        public MelrorixEnum.ColumnState MobileShowUrlTag
        {
            get { return _mobileshowurltag; }
            set
            {
                // Same mark, compare and notify pattern as the other column tags.
                _isenabled_mobileshowurltag = true;
                if (value != _mobileshowurltag)
                {
                    _mobileshowurltag = value; NotifyPropertyChanged("MobileShowUrlTag");
                }
            }
        }
        /// <summary>
        /// 创意的暂停状态的是否上线标记，主要是计划、组和创意 整体暂停和开始才有意义
        /// </summary>
        public MelrorixEnum.ColumnState PauseTag
        {
            get { return _pausetag; }
            set
            {
                // PauseTag and Pause are separate fields with separate flags; setting one never
                // updates the other.
                _isenabled_pausetag = true;
                if (value != _pausetag)
                {
                    _pausetag = value; NotifyPropertyChanged("PauseTag");
                }
            }
        }
        /// <summary>
        /// 创意暂停状态标记：0：表示创意没有暂停，继续运行，1：表示当前创意已经被暂停
        /// </summary>
        public bool Pause
        {
            get { return _pause; }
            set
            {
                // Example: on a new instance Pause = false stores nothing new and raises no event,
                // because the default is already false. IsEnabled_Pause still turns true.
                _isenabled_pause = true;
                if (value != _pause)
                {
                    _pause = value; NotifyPropertyChanged("Pause");
                }
            }
        }
        /// <summary>
        /// 状态标记
        /// </summary>
        public MelrorixEnum.StatusAll Status
        {
            get { return _status; }
            set
            {
                // Status has a flag and ShadowStatus does not, so the two behave differently when
                // an IsEnabled check decides which fields to use.
                _isenabled_status = true;
                if (value != _status)
                {
                    _status = value; NotifyPropertyChanged("Status");
                }
            }
        }
        /// <summary>
        /// 创意标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                // Example: when the title is null, assigning "" raises "Title", because null and
                // "" differ. Assigning "" again raises nothing, but the flag is marked again.
                _isenabled_title = true;
                if (value != _title)
                {
                    _title = value; NotifyPropertyChanged("Title");
                }
            }
        }
        /// <summary>
        /// 创意描述1
        /// </summary>
        public string Description1
        {
            get { return _description1; }
            set
            {
                // Text is stored unchanged; there is no trimming, length limit or null
                // replacement.
                _isenabled_description1 = true;
                if (value != _description1)
                {
                    _description1 = value; NotifyPropertyChanged("Description1");
                }
            }
        }
        /// <summary>
        /// 创意描述2
        /// </summary>
        public string Description2
        {
            get { return _description2; }
            set
            {
                _isenabled_description2 = true;
                if (value != _description2)
                {
                    _description2 = value; NotifyPropertyChanged("Description2");
                }
            }
        }
        /// <summary>
        /// 创意访问URL不带http
        /// </summary>
        public string VisitUrl
        {
            get { return _visiturl; }
            set
            {
                // Stored exactly as given. No code here removes or adds a URL scheme, whatever the
                // VisitUrl summary says about the form.
                _isenabled_visiturl = true;
                if (value != _visiturl)
                {
                    _visiturl = value; NotifyPropertyChanged("VisitUrl");
                }
            }
        }
        /// <summary>
        /// 创意显示URL不带http
        /// </summary>
        public string ShowUrl
        {
            get { return _showurl; }
            set
            {
                // Same as VisitUrl: stored as given, marked on every assignment, and announced
                // only on change.
                _isenabled_showurl = true;
                if (value != _showurl)
                {
                    _showurl = value; NotifyPropertyChanged("ShowUrl");
                }
            }
        }
        /// <summary>
        /// 创意移动访问URL
        /// </summary>
        public string MobileVisitUrl
        {
            get { return _mobilevisiturl; }
            set
            {
                // The mobile URLs follow the same pattern and are independent of the desktop URL
                // fields.
                _isenabled_mobilevisiturl = true;
                if (value != _mobilevisiturl)
                {
                    _mobilevisiturl = value; NotifyPropertyChanged("MobileVisitUrl");
                }
            }
        }
        /// <summary>
        /// 创意移动显示URL
        /// </summary>
        public string MobileShowUrl
        {
            get { return _mobileshowurl; }
            set
            {
                _isenabled_mobileshowurl = true;
                if (value != _mobileshowurl)
                {
                    _mobileshowurl = value; NotifyPropertyChanged("MobileShowUrl");
                }
            }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createtime; }
            set
            {
                _isenabled_createtime = true;
                // DateTime equality compares ticks only, so a Utc and a Local value with the same
                // ticks count as equal; the new Kind is then not stored and no event is raised.
                if (value != _createtime)
                {
                    _createtime = value; NotifyPropertyChanged("CreateTime");
                }
            }
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdateTime
        {
            get { return _updatetime; }
            set
            {
                _isenabled_updatetime = true;
                // UpdateTime is never set automatically when other properties change; callers must
                // assign it.
                if (value != _updatetime)
                {
                    _updatetime = value; NotifyPropertyChanged("UpdateTime");
                }
            }
        }
        /// <summary>
        /// 创意标志备份值
        /// </summary>
        public MelrorixEnum.OnlineType TagBackup
        {
            get { return _tagbackup; }
            set
            {
                // TagBackup has its own flag. Assigning Tag does not mark or change it.
                _isenabled_tagbackup = true;
                if (value != _tagbackup)
                {
                    _tagbackup = value; NotifyPropertyChanged("TagBackup");
                }
            }
        }
        /// <summary>
        /// 创意标题备份值
        /// </summary>
        public string TitleBackup
        {
            get { return _titlebackup; }
            set
            {
                // The backup text is compared and stored the same way as Title, with null and ""
                // treated as different.
                _isenabled_titlebackup = true;
                if (value != _titlebackup)
                {
                    _titlebackup = value; NotifyPropertyChanged("TitleBackup");
                }
            }
        }
        /// <summary>
        /// 创意描述1备份值
        /// </summary>
        public string Description1Backup
        {
            get { return _description1backup; }
            set
            {
                _isenabled_description1backup = true;
                if (value != _description1backup)
                {
                    _description1backup = value; NotifyPropertyChanged("Description1Backup");
                }
            }
        }
        /// <summary>
        /// 创意描述2备份值
        /// </summary>
        public string Description2Backup
        {
            get { return _description2backup; }
            set
            {
                _isenabled_description2backup = true;
                if (value != _description2backup)
                {
                    _description2backup = value; NotifyPropertyChanged("Description2Backup");
                }
            }
        }
        /// <summary>
        /// 创意访问URL备份值
        /// </summary>
        public string VisitUrlBackup
        {
            get { return _visiturlbackup; }
            set
            {
                // Each backup URL is kept apart from its live URL; writing VisitUrlBackup has no
                // effect on VisitUrl.
                _isenabled_visiturlbackup = true;
                if (value != _visiturlbackup)
                {
                    _visiturlbackup = value; NotifyPropertyChanged("VisitUrlBackup");
                }
            }
        }
        /// <summary>
        /// 创意显示URL备份值
        /// </summary>
        public string ShowUrlBackup
        {
            get { return _showurlbackup; }
            set
            {
                _isenabled_showurlbackup = true;
                if (value != _showurlbackup)
                {
                    _showurlbackup = value; NotifyPropertyChanged("ShowUrlBackup");
                }
            }
        }
        /// <summary>
        /// 创意移动访问URL备份值
        /// </summary>
        public string MobileVisitUrlBackup
        {
            get { return _mobilevisiturlbackup; }
            set
            {
                _isenabled_mobilevisiturlbackup = true;
                if (value != _mobilevisiturlbackup)
                {
                    _mobilevisiturlbackup = value; NotifyPropertyChanged("MobileVisitUrlBackup");
                }
            }
        }
        /// <summary>
        /// 创意移动显示URL备份值
        /// </summary>
        public string MobileShowUrlBackup
        {
            get { return _mobileshowurlbackup; }
            set
            {
                _isenabled_mobileshowurlbackup = true;
                if (value != _mobileshowurlbackup)
                {
                    _mobileshowurlbackup = value; NotifyPropertyChanged("MobileShowUrlBackup");
                }
            }
        }
        /// <summary>
        /// 创意暂停状态备份值
        /// </summary>
        public bool PauseBackup
        {
            get { return _pausebackup; }
            set
            {
                // Example: on a new instance PauseBackup = false raises no event, because false is
                // the default, but IsEnabled_PauseBackup turns true.
                _isenabled_pausebackup = true;
                if (value != _pausebackup)
                {
                    _pausebackup = value; NotifyPropertyChanged("PauseBackup");
                }
            }
        }
        /// <summary>
        /// 消费
        /// </summary>
        public double RCost
        {
            get { return _rcost; }
            set
            {
                // Doubles compare with !=, so assigning NaN when NaN is stored still counts as a
                // change and raises "RCost" each time, because NaN never equals itself.
                _isenabled_rcost = true;
                if (value != _rcost)
                {
                    _rcost = value; NotifyPropertyChanged("RCost");
                }
            }
        }
        /// <summary>
        /// 千次展现消费
        /// </summary>
        public double RCpc
        {
            get { return _rcpc; }
            set
            {
                // Stored as given; no code here works it out from RCost or the other figures.
                _isenabled_rcpc = true;
                if (value != _rcpc)
                {
                    _rcpc = value; NotifyPropertyChanged("RCpc");
                }
            }
        }
        /// <summary>
        /// 点击
        /// </summary>
        public long RClick
        {
            get { return _rclick; }
            set
            {
                // Plain long count with no lower bound check.
                _isenabled_rclick = true;
                if (value != _rclick)
                {
                    _rclick = value; NotifyPropertyChanged("RClick");
                }
            }
        }
        /// <summary>
        /// 展现
        /// </summary>
        public long RImpression
        {
            get { return _rimpression; }
            set
            {
                // Impressions are not linked to clicks here; setting RImpression leaves RCtr
                // unchanged.
                _isenabled_rimpression = true;
                if (value != _rimpression)
                {
                    _rimpression = value; NotifyPropertyChanged("RImpression");
                }
            }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public double RCtr
        {
            get { return _rctr; }
            set
            {
                // Not derived. Example: with RClick 5 and RImpression 100, RCtr stays at whatever
                // was last assigned, such as 0, until a caller sets 0.05 or another value.
                _isenabled_rctr = true;
                if (value != _rctr)
                {
                    _rctr = value; NotifyPropertyChanged("RCtr");
                }
            }
        }
        /// <summary>
        /// 计划状态的影子，这是策略对象经常使用的,这是辅助策略需要的东西,创意的辩解使用的东西
        /// </summary>
        public MelrorixEnum.StatusAll ShadowStatus
        {
            get { return _shadowStatus; }
            set
            {
                // Only the value test applies here. A real change still raises "ShadowStatus", so
                // bound views refresh even though no IsEnabled flag records the assignment.
                if (value != _shadowStatus) { _shadowStatus = value; NotifyPropertyChanged("ShadowStatus"); }
            }
        }
        /// <summary>
        /// 创意审核不通过原因
        /// </summary>
        public string AuditFailedReason
        {
            get { return _auditFailedReason; }
            set
            {
                // Uses the differently spelled flag field; IsEnabled_AuditFailedReason is the
                // property that exposes it.
                _isenable_auditfailedreason = true;
                if (value != _auditFailedReason) { _auditFailedReason = value; NotifyPropertyChanged("AuditFailedReason"); }
            }
        }
        #endregion

        #region IsEnabled
        /// <summary>
        /// Assignment flags, all false on construction. They change only through the setters above,
        /// which set them to true, or through the IsEnabled_ properties, which can write either
        /// value.
        /// </summary>
        private bool _isenabled_ideauuid;
        private bool _isenabled_groupuuid;
        private bool _isenabled_planuuid;
        private bool _isenabled_cpcplanid;
        private bool _isenabled_groupid;
        private bool _isenabled_ideaid;
        private bool _isenabled_isnew;
        private bool _isenabled_tag;
        private bool _isenabled_localstate;
        private bool _isenabled_repeattag;
        private bool _isenabled_titletag;
        private bool _isenabled_description1tag;
        private bool _isenabled_description2tag;
        private bool _isenabled_visiturltag;
        private bool _isenabled_showurltag;
        private bool _isenabled_mobilevisiturltag;
        private bool _isenabled_mobileshowurltag;
        private bool _isenabled_pausetag;
        private bool _isenabled_pause;
        private bool _isenabled_status;
        private bool _isenabled_title;
        private bool _isenabled_description1;
        private bool _isenabled_description2;
        private bool _isenabled_visiturl;
        private bool _isenabled_showurl;
        private bool _isenabled_mobilevisiturl;
        private bool _isenabled_mobileshowurl;
        private bool _isenabled_createtime;
        private bool _isenabled_updatetime;
        private bool _isenabled_tagbackup;
        private bool _isenabled_titlebackup;
        private bool _isenabled_description1backup;
        private bool _isenabled_description2backup;
        private bool _isenabled_visiturlbackup;
        private bool _isenabled_showurlbackup;
        private bool _isenabled_mobilevisiturlbackup;
        private bool _isenabled_mobileshowurlbackup;
        private bool _isenabled_pausebackup;
        private bool _isenabled_rcost;
        private bool _isenabled_rcpc;
        private bool _isenabled_rclick;
        private bool _isenabled_rimpression;
        private bool _isenabled_rctr;
        /// <summary>
        /// The flag for AuditFailedReason, with its own spelling; its property is
        /// IsEnabled_AuditFailedReason.
        /// </summary>
        private bool _isenable_auditfailedreason;

        /// <summary>
        /// UUID 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_Ideauuid
        {
            // Returns true after any assignment to Ideauuid, even one that kept the same value.
            get { return _isenabled_ideauuid; }
            // A raw write that raises no event. Writing false clears the mark but leaves
            // Ideauuid's value in place, so later flag reads report "unassigned" while the value
            // stays set.
            set { _isenabled_ideauuid = value; }
        }
        /// <summary>
        /// UUID 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_Groupuuid
        {
            get { return _isenabled_groupuuid; }
            // Writing true marks Groupuuid as assigned without any value ever being set; the value
            // stays null until Groupuuid itself is assigned.
            set { _isenabled_groupuuid = value; }
        }
        /// <summary>
        /// UUID 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_Planuuid
        {
            get { return _isenabled_planuuid; }
            set { _isenabled_planuuid = value; }
        }
        /// <summary>
        /// UUID 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_CpcPlanId
        {
            get { return _isenabled_cpcplanid; }
            // Like the other flag setters, this one changes only the flag and never the CpcPlanId
            // value.
            set { _isenabled_cpcplanid = value; }
        }
        /// <summary>
        /// UUID 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_GroupID
        {
            get { return _isenabled_groupid; }
            set { _isenabled_groupid = value; }
        }
        /// <summary>
        /// 创意ID 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_IdeaID
        {
            // Reports whether IdeaID was assigned, which is the only way to tell an explicit 0
            // from the default 0.
            get { return _isenabled_ideaid; }
            set { _isenabled_ideaid = value; }
        }
        /// <summary>
        /// 是否新增(0:为老数据;1:为新数据) 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_IsNew
        {
            get { return _isenabled_isnew; }
            // Flag writes never call NotifyPropertyChanged, so listeners do not hear about changes
            // to IsEnabled values.
            set { _isenabled_isnew = value; }
        }
        /// <summary>
        /// 创意标志 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_Tag
        {
            get { return _isenabled_tag; }
            // Clearing this flag leaves Tag and TagBackup as they are.
            set { _isenabled_tag = value; }
        }
        /// <summary>
        /// 本地状态 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_LocalState
        {
            get { return _isenabled_localstate; }
            set { _isenabled_localstate = value; }
        }
        /// <summary>
        /// 重复创意标志-1:创意重复,不影响上线;0:正常 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_RepeatTag
        {
            get { return _isenabled_repeattag; }
            set { _isenabled_repeattag = value; }
        }
        /// <summary>
        /// 创意标题标记 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_TitleTag
        {
            // Each column tag flag is separate; this one follows only TitleTag assignments.
            get { return _isenabled_titletag; }
            set { _isenabled_titletag = value; }
        }
        /// <summary>
        /// 创意描述1标记 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_Description1Tag
        {
            get { return _isenabled_description1tag; }
            set { _isenabled_description1tag = value; }
        }
        /// <summary>
        /// 创意描述2标记 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_Description2Tag
        {
            get { return _isenabled_description2tag; }
            set { _isenabled_description2tag = value; }
        }
        /// <summary>
        /// 创意访问URL标记 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_VisitUrlTag
        {
            get { return _isenabled_visiturltag; }
            set { _isenabled_visiturltag = value; }
        }
        /// <summary>
        /// 创意显示URL标记 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_ShowUrlTag
        {
            get { return _isenabled_showurltag; }
            set { _isenabled_showurltag = value; }
        }
        /// <summary>
        /// 创意移动访问URL标记 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_MobileVisitUrlTag
        {
            get { return _isenabled_mobilevisiturltag; }
            set { _isenabled_mobilevisiturltag = value; }
        }
        /// <summary>
        /// 创意移动显示URL标记 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_MobileShowUrlTag
        {
            get { return _isenabled_mobileshowurltag; }
            set { _isenabled_mobileshowurltag = value; }
        }
        /// <summary>
        /// 创意的暂停状态的是否上线标记，主要是计划、组和创意 整体暂停和开始才有意义 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_PauseTag
        {
            get { return _isenabled_pausetag; }
            set { _isenabled_pausetag = value; }
        }
        /// <summary>
        /// 创意暂停状态标记：0：表示创意没有暂停，继续运行，1：表示当前创意已经被暂停 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_Pause
        {
            // True after any Pause assignment, including false on a fresh instance where the value
            // did not change.
            get { return _isenabled_pause; }
            set { _isenabled_pause = value; }
        }
        /// <summary>
        /// 状态标记 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_Status
        {
            // Follows Status only. ShadowStatus assignments have no flag, so nothing here or
            // elsewhere records them.
            get { return _isenabled_status; }
            set { _isenabled_status = value; }
        }
        /// <summary>
        /// 创意标题 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_Title
        {
            // True after Title was assigned, even if the assigned value was null.
            get { return _isenabled_title; }
            set { _isenabled_title = value; }
        }
        /// <summary>
        /// 创意描述1 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_Description1
        {
            get { return _isenabled_description1; }
            set { _isenabled_description1 = value; }
        }
        /// <summary>
        /// 创意描述2 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_Description2
        {
            get { return _isenabled_description2; }
            set { _isenabled_description2 = value; }
        }
        /// <summary>
        /// 创意访问URL不带http 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_VisitUrl
        {
            // Follows VisitUrl only; VisitUrlTag and VisitUrlBackup have their own flags.
            get { return _isenabled_visiturl; }
            set { _isenabled_visiturl = value; }
        }
        /// <summary>
        /// 创意显示URL不带http 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_ShowUrl
        {
            get { return _isenabled_showurl; }
            set { _isenabled_showurl = value; }
        }
        /// <summary>
        /// 创意移动访问URL 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_MobileVisitUrl
        {
            get { return _isenabled_mobilevisiturl; }
            set { _isenabled_mobilevisiturl = value; }
        }
        /// <summary>
        /// 创意移动显示URL 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_MobileShowUrl
        {
            get { return _isenabled_mobileshowurl; }
            set { _isenabled_mobileshowurl = value; }
        }
        /// <summary>
        /// 创建时间 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_CreateTime
        {
            // True only after CreateTime was assigned; a DateTime.MinValue read with this false
            // means the time was never set.
            get { return _isenabled_createtime; }
            set { _isenabled_createtime = value; }
        }
        /// <summary>
        /// 更新时间 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_UpdateTime
        {
            get { return _isenabled_updatetime; }
            set { _isenabled_updatetime = value; }
        }
        /// <summary>
        /// 创意标志备份值 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_TagBackup
        {
            // Follows TagBackup only; assigning Tag leaves this false.
            get { return _isenabled_tagbackup; }
            set { _isenabled_tagbackup = value; }
        }
        /// <summary>
        /// 创意标题备份值 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_TitleBackup
        {
            get { return _isenabled_titlebackup; }
            set { _isenabled_titlebackup = value; }
        }
        /// <summary>
        /// 创意描述1备份值 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_Description1Backup
        {
            get { return _isenabled_description1backup; }
            set { _isenabled_description1backup = value; }
        }
        /// <summary>
        /// 创意描述2备份值 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_Description2Backup
        {
            get { return _isenabled_description2backup; }
            set { _isenabled_description2backup = value; }
        }
        /// <summary>
        /// 创意访问URL备份值 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_VisitUrlBackup
        {
            get { return _isenabled_visiturlbackup; }
            set { _isenabled_visiturlbackup = value; }
        }
        /// <summary>
        /// 创意显示URL备份值 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_ShowUrlBackup
        {
            get { return _isenabled_showurlbackup; }
            set { _isenabled_showurlbackup = value; }
        }
        /// <summary>
        /// 创意移动访问URL备份值 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_MobileVisitUrlBackup
        {
            get { return _isenabled_mobilevisiturlbackup; }
            set { _isenabled_mobilevisiturlbackup = value; }
        }
        /// <summary>
        /// 创意移动显示URL备份值 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_MobileShowUrlBackup
        {
            get { return _isenabled_mobileshowurlbackup; }
            set { _isenabled_mobileshowurlbackup = value; }
        }
        /// <summary>
        /// 创意暂停状态备份值 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_PauseBackup
        {
            // True after PauseBackup was assigned, including false on a fresh instance.
            get { return _isenabled_pausebackup; }
            set { _isenabled_pausebackup = value; }
        }
        /// <summary>
        /// 消费 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_RCost
        {
            // The report flags follow the same rule: set by their property setters, cleared only
            // by writing false here.
            get { return _isenabled_rcost; }
            set { _isenabled_rcost = value; }
        }
        /// <summary>
        /// 千次展现消费 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_RCpc
        {
            get { return _isenabled_rcpc; }
            set { _isenabled_rcpc = value; }
        }
        /// <summary>
        /// 点击 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_RClick
        {
            get { return _isenabled_rclick; }
            set { _isenabled_rclick = value; }
        }
        /// <summary>
        /// 展现 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_RImpression
        {
            get { return _isenabled_rimpression; }
            set { _isenabled_rimpression = value; }
        }
        /// <summary>
        /// 点击率 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_RCtr
        {
            // True after RCtr was assigned; nothing here sets it from RClick or RImpression.
            get { return _isenabled_rctr; }
            set { _isenabled_rctr = value; }
        }
        /// <summary>
        /// 创意审核不通过原因 是否被赋值，数据层用这个属性，用户禁止使用
        /// </summary>
        public bool IsEnabled_AuditFailedReason
        {
            // Reads and writes _isenable_auditfailedreason, the one flag field whose spelling
            // differs from the rest.
            get { return _isenable_auditfailedreason; }
            set { _isenable_auditfailedreason = value; }
        }
        #endregion

        #endregion

        /// <summary>
        /// 属性是否修改通知事件
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by the setters only after the backing field has changed, so a raised event always
        /// means a real value change. The one exception is a double holding NaN, which is reported
        /// again on each NaN assignment.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            // With no subscribers the event field is null, and the method returns without doing
            // anything.
            if (PropertyChanged != null)
            {
                // Passes this instance as sender and the property name string, so listeners must
                // match on the same literal names the setters use.
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

    }

}
