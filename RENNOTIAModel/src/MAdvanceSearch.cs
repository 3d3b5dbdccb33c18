/*
 * Models a saved search template whose setters share one notification path. Each tracked setter
 * marks its IsEnabled_ flag true on every write, then stores the value and raises PropertyChanged
 * only when the value differs. The filter conditions are kept as JSON text in JsonWhere, and
 * Sqlwhere converts between that text and a SqlWhere list through MyJson. Copy pulls six tracked
 * properties from another instance through those same setters, so their flags and notifications
 * follow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RENNOTIA.Common;

namespace RENNOTIA.Model {
    public class MAdvanceSearch : INotifyPropertyChanged {
        private string _advancesearchuuid;
        public string AdvanceSearchuuid {
            get { return _advancesearchuuid; }
            set {
                // The flag is set before the equality test, so assigning the value already held
                // still marks AdvanceSearchuuid as assigned while raising no event.
                _isenabled_advancesearchuuid = true;
                if (value != _advancesearchuuid) {
                    _advancesearchuuid = value;
                    NotifyPropertyChanged("AdvanceSearchuuid");
                }
            }
        }

        private bool _issystem;
        public bool IsSystem {
            get { return _issystem; }
            set {
                _isenabled_issystem = true;
                if (value != _issystem) {
                    _issystem = value;
                    NotifyPropertyChanged("IsSystem");
                }
            }
        }

        private EMAdvanceSearchType _searchtype;
        /// <summary>
        /// 搜索类型
        /// </summary>
        public EMAdvanceSearchType SearchType {
            get { return _searchtype; }
            set {
                _isenabled_searchtype = true;
                if (value != _searchtype) {
                    _searchtype = value;
                    NotifyPropertyChanged("SearchType");
                }
            }
        }

        private string _templatename;
        public string TemplateName {
            get { return _templatename; }
            set {
                _isenabled_templatename = true;
                if (value != _templatename) {
                    _templatename = value;
                    NotifyPropertyChanged("TemplateName");
                }
            }
        }

        /// <summary>
        /// Holds the serialized condition list. Sqlwhere reads and writes this same field, so both
        /// views hold one set of conditions.
        /// </summary>
        private string _jsonwhere;
        public string JsonWhere {
            get { return _jsonwhere; }
            set {
                _isenabled_jsonwhere = true;
                if (value != _jsonwhere) {
                    _jsonwhere = value;
                    NotifyPropertyChanged("JsonWhere");
                }
            }
        }

        public List<SqlWhere> Sqlwhere {
            get {
                // Parses _jsonwhere on each read, so a change made to a returned list is stored
                // only when the list is assigned back to Sqlwhere.
                return MyJson.Deserialize<List<SqlWhere>>(_jsonwhere);
            } set {
                // Writes the field directly rather than through JsonWhere, so IsEnabled_JsonWhere
                // keeps its value and no JsonWhere change is raised.
                _jsonwhere = MyJson.SerializeObject(value);
            }
        }

        /// <summary>
        /// 搜索完毕是否删除
        /// </summary>
        public bool Delete { get; set; }

        /// <summary>
        /// 搜索完毕是否暂停
        /// </summary>
        public bool Pause { get; set; }

        private MelrorixEnum.SearchMatching _matching;

        /// <summary>
        /// 匹配度
        /// </summary>
        public MelrorixEnum.SearchMatching Matching
        {
            get { return _matching; }
            set
            {
                // Unlike the tracked properties above, Matching has no IsEnabled_ flag; only the
                // change test and the notification apply.
                if (value != _matching)
                {
                    _matching = value;
                    NotifyPropertyChanged("Matching");
                }
            }
        }

        private MelrorixEnum.SearchRepeat _repeat;
        /// <summary>
        /// 重复度
        /// </summary>
        public MelrorixEnum.SearchRepeat Repeat
        {
            get { return _repeat; }
            set
            {
                if (value != _repeat)
                {
                    _repeat = value;
                    NotifyPropertyChanged("Repeat");
                }
            }
        }

        /// <summary>
        /// A plain auto-property: assigning a sort raises no PropertyChanged and sets no flag, and
        /// Copy leaves it as it is.
        /// </summary>
        public SqlSort Sqlsort { get; set; }

        private DateTime _createtime;
        public DateTime CreateTime {
            get { return _createtime; }
            set {
                // DateTime equality compares ticks only, so a value that differs from the stored
                // one just in Kind counts as unchanged.
                _isenabled_createtime = true;
                if (value != _createtime) {
                    _createtime = value;
                    NotifyPropertyChanged("CreateTime");
                }
            }
        }

        /// <summary>
        /// Writing false clears the mark without changing the value or raising an event; the next
        /// write to AdvanceSearchuuid sets it true again.
        /// </summary>
        private bool _isenabled_advancesearchuuid;
        public bool IsEnabled_AdvanceSearchuuid {
            get { return _isenabled_advancesearchuuid; }
            set {
                _isenabled_advancesearchuuid = value;
            }
        }

        private bool _isenabled_issystem;
        public bool IsEnabled_IsSystem {
            get { return _isenabled_issystem; }
            set {
                _isenabled_issystem = value;
            }
        }

        private bool _isenabled_searchtype;
        public bool IsEnabled_SearchType {
            get { return _isenabled_searchtype; }
            set {
                _isenabled_searchtype = value;
            }
        }

        private bool _isenabled_templatename;
        public bool IsEnabled_TemplateName {
            get { return _isenabled_templatename; }
            set {
                _isenabled_templatename = value;
            }
        }

        private bool _isenabled_jsonwhere;
        public bool IsEnabled_JsonWhere {
            get { return _isenabled_jsonwhere; }
            set {
                _isenabled_jsonwhere = value;
            }
        }

        private bool _isenabled_createtime;
        public bool IsEnabled_CreateTime {
            get { return _isenabled_createtime; }
            set {
                _isenabled_createtime = value;
            }
        }

        /// <summary>
        /// 将model的成员值 全部拷贝到当前类的成员值中
        /// </summary>
        public void Copy(MAdvanceSearch model) {
            // Copies through the public setters, so each of these six flags on this instance
            // becomes true and PropertyChanged fires for every value that differs. Delete, Pause,
            // Matching, Repeat and Sqlsort keep their current values.
            this.AdvanceSearchuuid = model.AdvanceSearchuuid;
            this.IsSystem = model.IsSystem;
            this.SearchType = model.SearchType;
            this.TemplateName = model.TemplateName;
            this.JsonWhere = model.JsonWhere;
            this.CreateTime = model.CreateTime;
        }

        event PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged {
            add {
                // Handlers are added and removed under a lock on the instance, which serializes
                // concurrent += and -= calls; raising the event takes no lock.
                lock (this) {
                    _propertyChanged += value;
                }
            }
            remove {
                lock (this) {
                    _propertyChanged -= value;
                }
            }
        }
        /// <summary>
        /// Runs the handlers synchronously on the setter's thread after the new value is stored, so
        /// a handler reading the property sees that value; with no subscribers the call does
        /// nothing.
        /// </summary>
        private void NotifyPropertyChanged(string info) {
            if (_propertyChanged != null) {
                _propertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
