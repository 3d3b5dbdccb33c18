/*
 * Stores one MExtraidea record as properties: identifiers, status enums, timestamps and
 * audit-failure texts. Each property pairs a private value field with a private boolean flag. Each
 * value setter first sets its flag to true, then stores the value and raises PropertyChanged only
 * when the new value differs from the stored one. The flags start false, and the value setters
 * only ever turn them on; they can be read or reset through the matching IsEnabled_ properties,
 * which raise no event. Child subchains and pictures sit in plain lists that have neither flags
 * nor notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace RENNOTIA.Model
{
    /// <summary>
    /// Binary serialization writes every private field, including the values and all the IsEnabled
    /// flags, so a deserialized copy keeps the record of which setters were called. The event's
    /// backing field is kept out further down.
    /// </summary>
    [Serializable]
    public class MExtraidea : INotifyPropertyChanged
    {
        /// <summary>
        /// Fixed counts exposed to callers: 5 and 1 for the PC pair, 4 and 1 for the mobile pair.
        /// They are static readonly rather than const, so other assemblies read them at run time
        /// instead of compiling the numbers in.
        /// </summary>
        public static readonly int PC_CHAIN_COUNT = 5;
        public static readonly int PC_PIC_COUNT = 1;
        public static readonly int MOBILE_CHAIN_COUNT = 4;
        public static readonly int MOBILE_PIC_COUNT = 1;
        #region 成员变量
        /// <summary>
        /// Backing fields for the public properties. Value types start at their defaults: 0, false,
        /// the enum member valued 0, and DateTime.MinValue.
        /// </summary>
        private string _extraideauuid;
        private long _extraideaid;
        private string _planuuid;
        private long _cpcplanid;
        private string _groupuuid;
        private long _groupid;
        /// <summary>
        /// Held as a short rather than a bool, so any numeric change, for example from 0 to 1,
        /// counts as a change and raises IsNew.
        /// </summary>
        private short _isnew;
        private MelrorixEnum.OnlineType _tag;
        private MelrorixEnum.ErrorCode _localstate;
        private bool _pause;
        private MelrorixEnum.ColumnState _pausetag;
        private bool _pausebackup;
        private MelrorixEnum.StatusAll _subchainstatus;
        private MelrorixEnum.StatusAll _picstatus;
        private DateTime _createtime;
        private DateTime _updatetime;
        private int _devicetype;
        private int _validity;
        private MelrorixEnum.StatusAll _shadowpicstatus;
        private MelrorixEnum.StatusAll _shadowsubchainstatus;
        private string _picauditfailedreason;
        private string _subchainauditfailedreason;

        /// <summary>
        /// One flag per backing field above, all false on a new instance. A flag records that a
        /// setter was called, not that the value changed, and it is stored independently of the
        /// value it marks.
        /// </summary>
        bool _isenabled_extraideauuid;
        bool _isenabled_extraideaid;
        bool _isenabled_planuuid;
        bool _isenabled_cpcplanid;
        bool _isenabled_groupuuid;
        bool _isenabled_groupid;
        bool _isenabled_isnew;
        bool _isenabled_tag;
        bool _isenabled_localstate;
        bool _isenabled_pause;
        bool _isenabled_pausetag;
        bool _isenabled_pausebackup;
        bool _isenabled_subchainstatus;
        bool _isenabled_picstatus;
        bool _isenabled_createtime;
        bool _isenabled_updatetime;
        bool _isenabled_devicetype;
        bool _isenabled_validity;
        bool _isenabled_shadowpicstatus;
        bool _isenabled_shadowsubchainstatus;
        bool _isenabled_picauditfailedreason;
        bool _isenabled_subchainauditfailedreason;
        #endregion

        #region 公共属性
        /// <summary>
        /// Every flagged property below has this same shape. If one setter's order of steps or its
        /// comparison is changed, the others should match so that flag and event behaviour stays
        /// uniform.
        /// </summary>
        public string Extraideauuid
        {
            get { return _extraideauuid; }
            set
            {
                // The flag is set before the comparison, so assigning an unchanged value still
                // marks the field. On a new instance, setting Extraideauuid to null leaves the
                // value null and raises nothing, yet IsEnabled_Extraideauuid becomes true.
                _isenabled_extraideauuid = true;
                // String != compares contents, so a different instance with the same characters
                // counts as unchanged. Null and the empty string are different values, so moving
                // between them raises the event.
                if (value != _extraideauuid)
                {
                    _extraideauuid = value;
                    // The event is raised after the field is written, so a handler that reads the
                    // property already sees the new value.
                    NotifyPropertyChanged("Extraideauuid");
                }
            }
        }
        public long ExtraideaId 
        {
            get { return _extraideaid; }
            set
            {
                _isenabled_extraideaid = true;
                if (value != _extraideaid)
                {
                    _extraideaid = value;
                    NotifyPropertyChanged("ExtraideaId");
                }
            }
        }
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
        /// Plain auto-properties: assigning PlanName or GroupName sets no flag and raises no event.
        /// Code that relies on the IsEnabled flags or on PropertyChanged will not see these two
        /// change.
        /// </summary>
        public string PlanName { get; set; }
        public string GroupName { get; set; }
        public long CpcPlanId 
        {
            get { return _cpcplanid; }
            set
            {
                _isenabled_cpcplanid = true;
                if (value != _cpcplanid)
                {
                    _cpcplanid = value;
                    NotifyPropertyChanged("CpcPlanId");
                }
            }
        }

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
        public long GroupId 
        {
            get { return _groupid; }
            set
            {
                _isenabled_groupid = true;
                if (value != _groupid)
                {
                    _groupid = value;
                    NotifyPropertyChanged("GroupId");
                }
            }
        }
        public short IsNew 
        {
            get { return _isnew; }
            set
            {
                _isenabled_isnew = true;
                if (value != _isnew)
                {
                    _isnew = value;
                    NotifyPropertyChanged("IsNew");
                }
            }
        }
        public MelrorixEnum.OnlineType Tag 
        {
            get { return _tag; }
            set
            {
                _isenabled_tag = true;
                if (value != _tag)
                {
                    _tag = value;
                    NotifyPropertyChanged("Tag");
                }
            }
        }
        /// <summary>
        /// Enum values are compared numerically, so moving to any other MelrorixEnum.ErrorCode
        /// member raises LocalState.
        /// </summary>
        public MelrorixEnum.ErrorCode LocalState 
        {
            get { return _localstate; }
            set
            {
                _isenabled_localstate = true;
                if (value != _localstate)
                {
                    _localstate = value;
                    NotifyPropertyChanged("LocalState");
                }
            }
        }
        /// <summary>
        /// Pause and PauseBackup are separate fields with separate flags; nothing in this class
        /// copies one into the other.
        /// </summary>
        public bool Pause 
        {
            get { return _pause; }
            set
            {
                _isenabled_pause = true;
                if (value != _pause)
                {
                    _pause = value;
                    NotifyPropertyChanged("Pause");
                }
            }
        }
        public MelrorixEnum.ColumnState PauseTag 
        {
            get { return _pausetag; }
            set
            {
                _isenabled_pausetag = true;
                if (value != _pausetag)
                {
                    _pausetag = value;
                    NotifyPropertyChanged("PauseTag");
                }
            }
        }
        public bool PauseBackup 
        {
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
        public MelrorixEnum.StatusAll SubchainStatus 
        {
            get { return _subchainstatus; }
            set
            {
                _isenabled_subchainstatus = true;
                if (value != _subchainstatus)
                {
                    _subchainstatus = value;
                    NotifyPropertyChanged("SubchainStatus");
                }
            }
        }
        public MelrorixEnum.StatusAll PicStatus 
        {
            get { return _picstatus; }
            set
            {
                _isenabled_picstatus = true;
                if (value != _picstatus)
                {
                    _picstatus = value;
                    NotifyPropertyChanged("PicStatus");
                }
            }
        }
        /// <summary>
        /// DateTime != compares only the tick count. A value with the same ticks but a different
        /// Kind counts as unchanged and raises no event, although the flag is still set.
        /// </summary>
        public DateTime CreateTime 
        {
            get { return _createtime; }
            set
            {
                _isenabled_createtime = true;
                if (value != _createtime)
                {
                    _createtime = value;
                    NotifyPropertyChanged("CreateTime");
                }
            }
        }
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
        /// DeviceType and Validity are plain ints with no range applied here, so any int is stored
        /// and compared as given.
        /// </summary>
        public int DeviceType 
        {
            get { return _devicetype; }
            set
            {
                _isenabled_devicetype = true;
                if (value != _devicetype)
                {
                    _devicetype = value;
                    NotifyPropertyChanged("DeviceType");
                }
            }
        }
        public int Validity 
        {
            get { return _validity; }
            set
            {
                _isenabled_validity = true;
                if (value != _validity)
                {
                    _validity = value;
                    NotifyPropertyChanged("Validity");
                }
            }
        }
        /// <summary>
        /// The shadow statuses are held apart from SubchainStatus and PicStatus; setting one pair
        /// never touches the other.
        /// </summary>
        public MelrorixEnum.StatusAll ShadowPicStatus 
        {
            get { return _shadowpicstatus; }
            set
            {
                _isenabled_shadowpicstatus = true;
                if (value != _shadowpicstatus)
                {
                    _shadowpicstatus = value;
                    NotifyPropertyChanged("ShadowPicStatus");
                }
            }
        }
        public MelrorixEnum.StatusAll ShadowSubchainStatus 
        {
            get { return _shadowsubchainstatus; }
            set
            {
                _isenabled_shadowsubchainstatus = true;
                if (value != _shadowsubchainstatus)
                {
                    _shadowsubchainstatus = value;
                    NotifyPropertyChanged("ShadowSubchainStatus");
                }
            }
        }
        public string PicAuditFailedReason 
        {
            get { return _picauditfailedreason; }
            set
            {
                _isenabled_picauditfailedreason = true;
                if (value != _picauditfailedreason)
                {
                    _picauditfailedreason = value;
                    NotifyPropertyChanged("PicAuditFailedReason");
                }
            }
        }
        public string SubchainAuditFailedReason 
        {
            get { return _subchainauditfailedreason; }
            set
            {
                _isenabled_subchainauditfailedreason = true;
                if (value != _subchainauditfailedreason)
                {
                    _subchainauditfailedreason = value;
                    NotifyPropertyChanged("SubchainAuditFailedReason");
                }
            }
        }
        /// <summary>
        /// Null until assigned. Replacing the list, or adding and removing items, raises no event
        /// and sets no flag. Changes inside an item are reported only through that item's own
        /// PropertyChanged.
        /// </summary>
        public List<MExtraideaSubchain> SubchainList { get; set; }

        public List<MExtraideaPic> PicList { get; set; }


        /// <summary>
        /// The flag accessors read and write the flag directly, without touching the value or
        /// raising PropertyChanged. Setting one to false is the only way to clear a mark made by a
        /// value setter.
        /// </summary>
        public bool IsEnabled_Extraideauuid
        {
            get { return _isenabled_extraideauuid; }
            set
            {
                _isenabled_extraideauuid = value;
            }
        }
        public bool IsEnabled_ExtraideaId
        {
            get { return _isenabled_extraideaid; }
            set
            {
                _isenabled_extraideaid = value;
            }
        }
        public bool IsEnabled_Planuuid
        {
            get { return _isenabled_planuuid; }
            set
            {
                _isenabled_planuuid = value;
            }
        }
        public bool IsEnabled_CpcPlanId
        {
            get { return _isenabled_cpcplanid; }
            set
            {
                _isenabled_cpcplanid = value;
            }
        }
        public bool IsEnabled_Groupuuid
        {
            get { return _isenabled_groupuuid; }
            set
            {
                _isenabled_groupuuid = value;
            }
        }
        public bool IsEnabled_GroupId
        {
            get { return _isenabled_groupid; }
            set
            {
                _isenabled_groupid = value;
            }
        }
        public bool IsEnabled_IsNew
        {
            get { return _isenabled_isnew; }
            set
            {
                _isenabled_isnew = value;
            }
        }
        public bool IsEnabled_Tag
        {
            get { return _isenabled_tag; }
            set
            {
                _isenabled_tag = value;
            }
        }
        public bool IsEnabled_LocalState
        {
            get { return _isenabled_localstate; }
            set
            {
                _isenabled_localstate = value;
            }
        }
        public bool IsEnabled_Pause
        {
            get { return _isenabled_pause; }
            set
            {
                _isenabled_pause = value;
            }
        }
        public bool IsEnabled_PauseTag
        {
            get { return _isenabled_pausetag; }
            set
            {
                _isenabled_pausetag = value;
            }
        }
        public bool IsEnabled_PauseBackup
        {
            get { return _isenabled_pausebackup; }
            set
            {
                _isenabled_pausebackup = value;
            }
        }
        public bool IsEnabled_SubchainStatus
        {
            get { return _isenabled_subchainstatus; }
            set
            {
                _isenabled_subchainstatus = value;
            }
        }
        public bool IsEnabled_PicStatus
        {
            get { return _isenabled_picstatus; }
            set
            {
                _isenabled_picstatus = value;
            }
        }
        public bool IsEnabled_CreateTime
        {
            get { return _isenabled_createtime; }
            set
            {
                _isenabled_createtime = value;
            }
        }
        public bool IsEnabled_UpdateTime
        {
            get { return _isenabled_updatetime; }
            set
            {
                _isenabled_updatetime = value;
            }
        }
        public bool IsEnabled_DeviceType
        {
            get { return _isenabled_devicetype; }
            set
            {
                _isenabled_devicetype = value;
            }
        }
        public bool IsEnabled_Validity
        {
            get { return _isenabled_validity; }
            set
            {
                _isenabled_validity = value;
            }
        }
        public bool IsEnabled_ShadowPicStatus
        {
            get { return _isenabled_shadowpicstatus; }
            set
            {
                _isenabled_shadowpicstatus = value;
            }
        }
        public bool IsEnabled_ShadowSubchainStatus
        {
            get { return _isenabled_shadowsubchainstatus; }
            set
            {
                _isenabled_shadowsubchainstatus = value;
            }
        }
        public bool IsEnabled_PicAuditFailedReason
        {
            get { return _isenabled_picauditfailedreason; }
            set
            {
                _isenabled_picauditfailedreason = value;
            }
        }
        public bool IsEnabled_SubchainAuditFailedReason
        {
            get { return _isenabled_subchainauditfailedreason; }
            set
            {
                _isenabled_subchainauditfailedreason = value;
            }
        }
        #endregion

        #region INotifyPropertyChanged 成员

        /// <summary>
        /// The attribute targets the compiler-generated delegate field behind this field-like
        /// event. Serializing the record therefore does not try to write its subscribers, which
        /// need not be serializable, and a deserialized copy starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check makes this a no-op when nobody has subscribed. Each call site passes a
        /// string literal, so a renamed property must also have its literal updated, or listeners
        /// that match by name will miss the change.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                // Passes this instance as the sender, so one handler shared across several records
                // can tell which record changed.
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
