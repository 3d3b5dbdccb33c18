/*
 * Holds one user account record for binding: ids, platform and role settings, names, login count
 * and times, and company. Each tracked setter marks its IsEnabled_ flag true on every write, then
 * stores the value and raises PropertyChanged only when the value differs. Password is the one
 * untracked property: it has no flag and raises nothing. MyList.CopyMUser fills an instance from
 * another through these setters.
 */
using System.ComponentModel;

namespace RENNOTIA.Model {
    public class MUser : INotifyPropertyChanged {
        private string _useruuid;
        public string Useruuid {
            get { return _useruuid; }
            set {
                // The flag turns true even when the incoming uuid equals the stored one; only the
                // event depends on the value changing.
                _isenabled_useruuid = true;
                if (value != _useruuid) {
                    _useruuid = value;
                    NotifyPropertyChanged("Useruuid");
                }
            }
        }

        /// <summary>
        /// PlatformType is a bare short with no mapping here, so any value from -32768 to 32767 is
        /// stored as given.
        /// </summary>
        private short _platformtype;
        public short PlatformType {
            get { return _platformtype; }
            set {
                _isenabled_platformtype = true;
                if (value != _platformtype) {
                    _platformtype = value;
                    NotifyPropertyChanged("PlatformType");
                }
            }
        }

        private int _usertype;
        /// <summary>
        /// 保留
        /// </summary>
        public int UserType {
            get { return _usertype; }
            set {
                // Although marked as reserved, it is tracked like the rest: every write sets
                // IsEnabled_UserType, and a change raises UserType.
                _isenabled_usertype = true;
                if (value != _usertype) {
                    _usertype = value;
                    NotifyPropertyChanged("UserType");
                }
            }
        }

        private MelrorixEnum.MyRole _role;
        public MelrorixEnum.MyRole Role {
            get { return _role; }
            set {
                _isenabled_role = true;
                // Role and Use are enums compared by their underlying number, so assigning the
                // same member twice raises the event only once.
                if (value != _role) {
                    _role = value;
                    NotifyPropertyChanged("Role");
                }
            }
        }

        private MelrorixEnum.UseType _use;
        public MelrorixEnum.UseType Use {
            get { return _use; }
            set {
                _isenabled_use = true;
                if (value != _use) {
                    _use = value;
                    NotifyPropertyChanged("Use");
                }
            }
        }

        private long _accountid;
        public long AccountID {
            get { return _accountid; }
            set {
                _isenabled_accountid = true;
                // A 64-bit id compared numerically; a fresh instance already stores 0, so a first
                // assignment of 0 raises nothing.
                if (value != _accountid) {
                    _accountid = value;
                    NotifyPropertyChanged("AccountID");
                }
            }
        }

        /// <summary>
        /// AgentName, Name and Company are separate strings compared by content; null and empty
        /// count as different, so switching between them notifies.
        /// </summary>
        private string _agentname;
        public string AgentName {
            get { return _agentname; }
            set {
                _isenabled_agentname = true;
                if (value != _agentname) {
                    _agentname = value;
                    NotifyPropertyChanged("AgentName");
                }
            }
        }

        private string _name;
        public string Name {
            get { return _name; }
            set {
                _isenabled_name = true;
                if (value != _name) {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Nothing here increments the count or ties it to LoginTime; callers assign both.
        /// </summary>
        private long _loginnumber;
        /// <summary>
        /// 登陆次数
        /// </summary>
        public long LoginNumber {
            get { return _loginnumber; }
            set {
                _isenabled_loginnumber = true;
                if (value != _loginnumber) {
                    _loginnumber = value;
                    NotifyPropertyChanged("LoginNumber");
                }
            }
        }

        private System.DateTime _logintime;
        public System.DateTime LoginTime {
            get { return _logintime; }
            set {
                _isenabled_logintime = true;
                // DateTime comparison ignores Kind, so local and UTC values with equal ticks count
                // as unchanged.
                if (value != _logintime) {
                    _logintime = value;
                    NotifyPropertyChanged("LoginTime");
                }
            }
        }

        /// <summary>
        /// The field starts at DateTime.MinValue, so a first write of that value sets the flag but
        /// raises nothing.
        /// </summary>
        private System.DateTime _createtime;
        public System.DateTime CreateTime {
            get { return _createtime; }
            set {
                _isenabled_createtime = true;
                if (value != _createtime) {
                    _createtime = value;
                    NotifyPropertyChanged("CreateTime");
                }
            }
        }

        private string _company;
        public string Company {
            get { return _company; }
            set {
                _isenabled_company = true;
                if (value != _company) {
                    _company = value;
                    NotifyPropertyChanged("Company");
                }
            }
        }

        /// <summary>
        /// Flags are plain booleans: writing false clears the assigned mark without touching
        /// Useruuid or raising PropertyChanged.
        /// </summary>
        private bool _isenabled_useruuid;
        public bool IsEnabled_Useruuid {
            get { return _isenabled_useruuid; }
            set {
                _isenabled_useruuid = value;
            }
        }

        private bool _isenabled_platformtype;
        public bool IsEnabled_PlatformType {
            get { return _isenabled_platformtype; }
            set {
                _isenabled_platformtype = value;
            }
        }

        private bool _isenabled_usertype;
        public bool IsEnabled_UserType {
            get { return _isenabled_usertype; }
            set {
                _isenabled_usertype = value;
            }
        }

        private bool _isenabled_role;
        public bool IsEnabled_Role {
            get { return _isenabled_role; }
            set {
                _isenabled_role = value;
            }
        }

        private bool _isenabled_use;
        public bool IsEnabled_Use {
            get { return _isenabled_use; }
            set {
                _isenabled_use = value;
            }
        }

        private bool _isenabled_accountid;
        public bool IsEnabled_AccountID {
            get { return _isenabled_accountid; }
            set {
                _isenabled_accountid = value;
            }
        }

        private bool _isenabled_agentname;
        public bool IsEnabled_AgentName {
            get { return _isenabled_agentname; }
            set {
                _isenabled_agentname = value;
            }
        }

        private bool _isenabled_name;
        public bool IsEnabled_Name {
            get { return _isenabled_name; }
            set {
                _isenabled_name = value;
            }
        }

        private bool _isenabled_loginnumber;
        public bool IsEnabled_LoginNumber {
            get { return _isenabled_loginnumber; }
            set {
                _isenabled_loginnumber = value;
            }
        }

        private bool _isenabled_logintime;
        public bool IsEnabled_LoginTime {
            get { return _isenabled_logintime; }
            set {
                _isenabled_logintime = value;
            }
        }

        private bool _isenabled_createtime;
        public bool IsEnabled_CreateTime {
            get { return _isenabled_createtime; }
            set {
                _isenabled_createtime = value;
            }
        }

        private bool _isenabled_company;
        public bool IsEnabled_Company {
            get { return _isenabled_company; }
            set {
                _isenabled_company = value;
            }
        }

        /// <summary>
        /// 使用的密码
        /// </summary>
        public string Password { get; set; }

        event PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged {
            add {
                // Subscriptions are changed under a lock on the instance, which serializes
                // concurrent += and -= from different threads.
                lock (this) { _propertyChanged += value; }
            }
            remove {
                lock (this) { _propertyChanged -= value; }
            }
        }
        /// <summary>
        /// Raises synchronously after the field already holds the new value; with no handlers
        /// attached nothing happens.
        /// </summary>
        private void NotifyPropertyChanged(string info) {
            if (_propertyChanged != null) {
                _propertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
