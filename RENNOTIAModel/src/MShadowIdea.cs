/*
 * Holds one idea record for data binding: ids tying it to a group and a plan, kept both as uuid
 * strings and as numbers, plus local edit state, status, text, URLs, timestamps and report
 * figures. Every setter follows one path: it marks its IsEnabled_ flag true on every write, then
 * stores the value and raises PropertyChanged only when the value differs. The flags therefore
 * record which properties have been written since construction or since a flag was cleared,
 * whether or not the value changed. Nothing here validates a property or derives one from another.
 */
using System.ComponentModel;

namespace RENNOTIA.Model {
    public class MShadowIdea : INotifyPropertyChanged {
        private string _ideauuid;
        public string Ideauuid {
            get { return _ideauuid; }
            set {
                _isenabled_ideauuid = true;
                // Strings compare by content, so assigning an equal string raises nothing, while
                // null and the empty string count as different values and switching between them
                // notifies.
                if (value != _ideauuid) {
                    _ideauuid = value;
                    NotifyPropertyChanged("Ideauuid");
                }
            }
        }

        /// <summary>
        /// Groupuuid and Planuuid are stored apart from GroupID and CpcPlanId; setting one form of
        /// an id leaves the other as it was.
        /// </summary>
        private string _groupuuid;
        public string Groupuuid {
            get { return _groupuuid; }
            set {
                _isenabled_groupuuid = true;
                if (value != _groupuuid) {
                    _groupuuid = value;
                    NotifyPropertyChanged("Groupuuid");
                }
            }
        }

        private string _planuuid;
        public string Planuuid {
            get { return _planuuid; }
            set {
                _isenabled_planuuid = true;
                if (value != _planuuid) {
                    _planuuid = value;
                    NotifyPropertyChanged("Planuuid");
                }
            }
        }

        private long _cpcplanid;
        public long CpcPlanId {
            get { return _cpcplanid; }
            set {
                _isenabled_cpcplanid = true;
                // A plain numeric comparison: writing 0 on a fresh instance raises nothing because
                // the field already starts at 0, yet the flag still turns true.
                if (value != _cpcplanid) {
                    _cpcplanid = value;
                    NotifyPropertyChanged("CpcPlanId");
                }
            }
        }

        private long _groupid;
        public long GroupID {
            get { return _groupid; }
            set {
                _isenabled_groupid = true;
                if (value != _groupid) {
                    _groupid = value;
                    NotifyPropertyChanged("GroupID");
                }
            }
        }

        /// <summary>
        /// IdeaID, GroupID and CpcPlanId are 64-bit, so ids beyond the int range are held without
        /// loss.
        /// </summary>
        private long _ideaid;
        public long IdeaID {
            get { return _ideaid; }
            set {
                _isenabled_ideaid = true;
                if (value != _ideaid) {
                    _ideaid = value;
                    NotifyPropertyChanged("IdeaID");
                }
            }
        }

        private short _isnew;
        public short IsNew {
            get { return _isnew; }
            set {
                _isenabled_isnew = true;
                // Stored as a short with no range check, so any value from -32768 to 32767 is
                // accepted.
                if (value != _isnew) {
                    _isnew = value;
                    NotifyPropertyChanged("IsNew");
                }
            }
        }

        /// <summary>
        /// Common.GetTreeViewFontStyle maps values of this enum type to a font style: Delete and
        /// CutDelete to strikeout, Add, Update and CutAdd to bold, and any other value to regular.
        /// </summary>
        private MelrorixEnum.OnlineType _tag;
        public MelrorixEnum.OnlineType Tag {
            get { return _tag; }
            set {
                _isenabled_tag = true;
                // Enum values compare by their underlying number, so a number cast to the enum
                // that has no named member is still stored and announced.
                if (value != _tag) {
                    _tag = value;
                    NotifyPropertyChanged("Tag");
                }
            }
        }

        private MelrorixEnum.ErrorCode _localstate;
        /// <summary>
        /// 本次提交状态（是否可以提交）
        /// </summary>
        public MelrorixEnum.ErrorCode LocalState {
            get { return _localstate; }
            set {
                _isenabled_localstate = true;
                if (value != _localstate) {
                    _localstate = value;
                    NotifyPropertyChanged("LocalState");
                }
            }
        }

        /// <summary>
        /// Setting Pause leaves Status unchanged; the two are held and announced separately.
        /// </summary>
        private bool _pause;
        public bool Pause {
            get { return _pause; }
            set {
                _isenabled_pause = true;
                if (value != _pause) {
                    _pause = value;
                    NotifyPropertyChanged("Pause");
                }
            }
        }

        /// <summary>
        /// Status and LocalState are separate enums with separate flags, and setting one does not
        /// reset the other.
        /// </summary>
        private MelrorixEnum.StatusAll _status;
        public MelrorixEnum.StatusAll Status {
            get { return _status; }
            set {
                _isenabled_status = true;
                if (value != _status) {
                    _status = value;
                    NotifyPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// The text fields accept any length and content, including null; nothing here trims or
        /// checks them.
        /// </summary>
        private string _title;
        public string Title {
            get { return _title; }
            set {
                _isenabled_title = true;
                if (value != _title) {
                    _title = value;
                    NotifyPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// Description1 and Description2 are independent: assigning one never touches the other or
        /// its flag.
        /// </summary>
        private string _description1;
        public string Description1 {
            get { return _description1; }
            set {
                _isenabled_description1 = true;
                if (value != _description1) {
                    _description1 = value;
                    NotifyPropertyChanged("Description1");
                }
            }
        }

        private string _description2;
        public string Description2 {
            get { return _description2; }
            set {
                _isenabled_description2 = true;
                if (value != _description2) {
                    _description2 = value;
                    NotifyPropertyChanged("Description2");
                }
            }
        }

        /// <summary>
        /// Each of the four URL properties stores the string as given, with no format check, and
        /// tracks its own flag.
        /// </summary>
        private string _visiturl;
        public string VisitUrl {
            get { return _visiturl; }
            set {
                _isenabled_visiturl = true;
                if (value != _visiturl) {
                    _visiturl = value;
                    NotifyPropertyChanged("VisitUrl");
                }
            }
        }

        private string _showurl;
        public string ShowUrl {
            get { return _showurl; }
            set {
                _isenabled_showurl = true;
                if (value != _showurl) {
                    _showurl = value;
                    NotifyPropertyChanged("ShowUrl");
                }
            }
        }

        private string _mobilevisiturl;
        public string MobileVisitUrl {
            get { return _mobilevisiturl; }
            set {
                _isenabled_mobilevisiturl = true;
                if (value != _mobilevisiturl) {
                    _mobilevisiturl = value;
                    NotifyPropertyChanged("MobileVisitUrl");
                }
            }
        }

        private string _mobileshowurl;
        public string MobileShowUrl {
            get { return _mobileshowurl; }
            set {
                _isenabled_mobileshowurl = true;
                if (value != _mobileshowurl) {
                    _mobileshowurl = value;
                    NotifyPropertyChanged("MobileShowUrl");
                }
            }
        }

        private System.DateTime _createtime;
        public System.DateTime CreateTime {
            get { return _createtime; }
            set {
                _isenabled_createtime = true;
                // DateTime equality compares ticks and ignores Kind, so the same ticks marked as
                // local or as UTC count as unchanged and raise nothing.
                if (value != _createtime) {
                    _createtime = value;
                    NotifyPropertyChanged("CreateTime");
                }
            }
        }

        /// <summary>
        /// UpdateTime is not refreshed when other properties change; it holds only what is assigned
        /// to it.
        /// </summary>
        private System.DateTime _updatetime;
        public System.DateTime UpdateTime {
            get { return _updatetime; }
            set {
                _isenabled_updatetime = true;
                if (value != _updatetime) {
                    _updatetime = value;
                    NotifyPropertyChanged("UpdateTime");
                }
            }
        }

        private double _rcost;
        public double RCost {
            get { return _rcost; }
            set {
                _isenabled_rcost = true;
                // Under double comparison NaN never equals itself, so assigning NaN while NaN is
                // stored raises RCost again on each write.
                if (value != _rcost) {
                    _rcost = value;
                    NotifyPropertyChanged("RCost");
                }
            }
        }

        /// <summary>
        /// RCpc is not derived from RCost and RClick: a cost of 10.0 over 4 clicks leaves RCpc at
        /// whatever was assigned, not 2.5.
        /// </summary>
        private double _rcpc;
        public double RCpc {
            get { return _rcpc; }
            set {
                _isenabled_rcpc = true;
                if (value != _rcpc) {
                    _rcpc = value;
                    NotifyPropertyChanged("RCpc");
                }
            }
        }

        private long _rclick;
        public long RClick {
            get { return _rclick; }
            set {
                _isenabled_rclick = true;
                if (value != _rclick) {
                    _rclick = value;
                    NotifyPropertyChanged("RClick");
                }
            }
        }

        private long _rimpression;
        public long RImpression {
            get { return _rimpression; }
            set {
                _isenabled_rimpression = true;
                if (value != _rimpression) {
                    _rimpression = value;
                    NotifyPropertyChanged("RImpression");
                }
            }
        }

        /// <summary>
        /// RCtr is not computed from RClick and RImpression: setting them to 5 and 100 leaves RCtr
        /// at its last assigned value.
        /// </summary>
        private double _rctr;
        public double RCtr {
            get { return _rctr; }
            set {
                _isenabled_rctr = true;
                if (value != _rctr) {
                    _rctr = value;
                    NotifyPropertyChanged("RCtr");
                }
            }
        }

        /// <summary>
        /// Writing a flag only overwrites it; false clears the mark without changing Ideauuid or
        /// raising an event, and the next Ideauuid write sets it true again.
        /// </summary>
        private bool _isenabled_ideauuid;
        public bool IsEnabled_Ideauuid {
            get { return _isenabled_ideauuid; }
            set {
                _isenabled_ideauuid = value;
            }
        }

        private bool _isenabled_groupuuid;
        public bool IsEnabled_Groupuuid {
            get { return _isenabled_groupuuid; }
            set {
                _isenabled_groupuuid = value;
            }
        }

        private bool _isenabled_planuuid;
        public bool IsEnabled_Planuuid {
            get { return _isenabled_planuuid; }
            set {
                _isenabled_planuuid = value;
            }
        }

        /// <summary>
        /// Each value property has its own flag, changed only by that property's setter and by the
        /// flag's own setter; none of the flag setters raise PropertyChanged.
        /// </summary>
        private bool _isenabled_cpcplanid;
        public bool IsEnabled_CpcPlanId {
            get { return _isenabled_cpcplanid; }
            set {
                _isenabled_cpcplanid = value;
            }
        }

        private bool _isenabled_groupid;
        public bool IsEnabled_GroupID {
            get { return _isenabled_groupid; }
            set {
                _isenabled_groupid = value;
            }
        }

        private bool _isenabled_ideaid;
        public bool IsEnabled_IdeaID {
            get { return _isenabled_ideaid; }
            set {
                _isenabled_ideaid = value;
            }
        }

        private bool _isenabled_isnew;
        public bool IsEnabled_IsNew {
            get { return _isenabled_isnew; }
            set {
                _isenabled_isnew = value;
            }
        }

        private bool _isenabled_tag;
        public bool IsEnabled_Tag {
            get { return _isenabled_tag; }
            set {
                _isenabled_tag = value;
            }
        }

        private bool _isenabled_localstate;
        public bool IsEnabled_LocalState {
            get { return _isenabled_localstate; }
            set {
                _isenabled_localstate = value;
            }
        }

        private bool _isenabled_pause;
        public bool IsEnabled_Pause {
            get { return _isenabled_pause; }
            set {
                _isenabled_pause = value;
            }
        }

        private bool _isenabled_status;
        public bool IsEnabled_Status {
            get { return _isenabled_status; }
            set {
                _isenabled_status = value;
            }
        }

        private bool _isenabled_title;
        public bool IsEnabled_Title {
            get { return _isenabled_title; }
            set {
                _isenabled_title = value;
            }
        }

        private bool _isenabled_description1;
        public bool IsEnabled_Description1 {
            get { return _isenabled_description1; }
            set {
                _isenabled_description1 = value;
            }
        }

        private bool _isenabled_description2;
        public bool IsEnabled_Description2 {
            get { return _isenabled_description2; }
            set {
                _isenabled_description2 = value;
            }
        }

        private bool _isenabled_visiturl;
        public bool IsEnabled_VisitUrl {
            get { return _isenabled_visiturl; }
            set {
                _isenabled_visiturl = value;
            }
        }

        private bool _isenabled_showurl;
        public bool IsEnabled_ShowUrl {
            get { return _isenabled_showurl; }
            set {
                _isenabled_showurl = value;
            }
        }

        private bool _isenabled_mobilevisiturl;
        public bool IsEnabled_MobileVisitUrl {
            get { return _isenabled_mobilevisiturl; }
            set {
                _isenabled_mobilevisiturl = value;
            }
        }

        private bool _isenabled_mobileshowurl;
        public bool IsEnabled_MobileShowUrl {
            get { return _isenabled_mobileshowurl; }
            set {
                _isenabled_mobileshowurl = value;
            }
        }

        private bool _isenabled_createtime;
        public bool IsEnabled_CreateTime {
            get { return _isenabled_createtime; }
            set {
                _isenabled_createtime = value;
            }
        }

        private bool _isenabled_updatetime;
        public bool IsEnabled_UpdateTime {
            get { return _isenabled_updatetime; }
            set {
                _isenabled_updatetime = value;
            }
        }

        private bool _isenabled_rcost;
        public bool IsEnabled_RCost {
            get { return _isenabled_rcost; }
            set {
                _isenabled_rcost = value;
            }
        }

        private bool _isenabled_rcpc;
        public bool IsEnabled_RCpc {
            get { return _isenabled_rcpc; }
            set {
                _isenabled_rcpc = value;
            }
        }

        private bool _isenabled_rclick;
        public bool IsEnabled_RClick {
            get { return _isenabled_rclick; }
            set {
                _isenabled_rclick = value;
            }
        }

        private bool _isenabled_rimpression;
        public bool IsEnabled_RImpression {
            get { return _isenabled_rimpression; }
            set {
                _isenabled_rimpression = value;
            }
        }

        private bool _isenabled_rctr;
        public bool IsEnabled_RCtr {
            get { return _isenabled_rctr; }
            set {
                _isenabled_rctr = value;
            }
        }

        event PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged {
            add {
                // Handlers are combined and removed under a lock on this instance, so
                // subscriptions made from several threads do not overwrite one another.
                lock (this) { _propertyChanged += value; }
            }
            remove {
                lock (this) { _propertyChanged -= value; }
            }
        }

        private void NotifyPropertyChanged(string info) {
            // Handlers run synchronously inside the setter, after the field is updated; with no
            // subscribers no event args are created.
            if (_propertyChanged != null) {
                _propertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
