/*
 * Stores one MExtraideaSubchain entry; the entry carries its MExtraidea record's Extraideauuid
 * string and is held in that record's SubchainList. Each property pairs a value field with a flag:
 * its setter sets the flag true, then writes the value and raises PropertyChanged only if the
 * value differs. The IsEnabled_ properties read or reset the flags directly and never raise an
 * event.
 */
using System;
using System.ComponentModel;

namespace RENNOTIA.Model
{
    /// <summary>
    /// Serialization writes values and flags alike, so a copy keeps the record of which setters
    /// were called.
    /// </summary>
    [Serializable]
    public class MExtraideaSubchain : INotifyPropertyChanged
    {
        #region 成员变量
        private string _extraideauuid;
        private string _subchainuuid;
        private long _subchainid;
        private string _name;
        private string _namebackup;
        private MelrorixEnum.ColumnState _nametag;
        private string _url;
        private string _urlbackup;
        private MelrorixEnum.ColumnState _urltag;
        private int _rank;

        /// <summary>
        /// The flags start false, and only the value setters or the IsEnabled_ setters change them.
        /// They mark calls, not changes.
        /// </summary>
        bool _isenabled_extraideauuid;
        bool _isenabled_subchainuuid;
        bool _isenabled_subchainid;
        bool _isenabled_name;
        bool _isenabled_namebackup;
        bool _isenabled_nametag;
        bool _isenabled_url;
        bool _isenabled_urlbackup;
        bool _isenabled_urltag;
        bool _isenabled_rank;
        #endregion

        #region 公共属性
        public string Extraideauuid
        {
            get { return _extraideauuid; }
            set
            {
                // Marked before the check, so setting the same key again still flags the field
                // while raising nothing.
                _isenabled_extraideauuid = true;
                if (value != _extraideauuid)
                {
                    _extraideauuid = value;
                    NotifyPropertyChanged("Extraideauuid");
                }
            }
        }
        public string Subchainuuid 
        {
            get { return _subchainuuid; }
            set
            {
                _isenabled_subchainuuid = true;
                if (value != _subchainuuid)
                {
                    _subchainuuid = value;
                    NotifyPropertyChanged("Subchainuuid");
                }
            }
        }
        public long SubchainId 
        {
            get { return _subchainid; }
            set
            {
                _isenabled_subchainid = true;
                if (value != _subchainid)
                {
                    _subchainid = value;
                    NotifyPropertyChanged("SubchainId");
                }
            }
        }
        /// <summary>
        /// Name, NameBackup and NameTag are independent fields. Nothing here copies Name into
        /// NameBackup or updates NameTag, so callers must keep them in step.
        /// </summary>
        public string Name 
        {
            get { return _name; }
            set
            {
                _isenabled_name = true;
                if (value != _name)
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        public string NameBackup 
        {
            get { return _namebackup; }
            set
            {
                _isenabled_namebackup = true;
                if (value != _namebackup)
                {
                    _namebackup = value;
                    NotifyPropertyChanged("NameBackup");
                }
            }
        }
        public MelrorixEnum.ColumnState NameTag 
        {
            get { return _nametag; }
            set
            {
                _isenabled_nametag = true;
                if (value != _nametag)
                {
                    _nametag = value;
                    NotifyPropertyChanged("NameTag");
                }
            }
        }
        /// <summary>
        /// Url, UrlBackup and UrlTag follow the same independent pattern as the name trio.
        /// </summary>
        public string Url 
        {
            get { return _url; }
            set
            {
                _isenabled_url = true;
                if (value != _url)
                {
                    _url = value;
                    NotifyPropertyChanged("Url");
                }
            }
        }
        public string UrlBackup 
        {
            get { return _urlbackup; }
            set
            {
                _isenabled_urlbackup = true;
                if (value != _urlbackup)
                {
                    _urlbackup = value;
                    NotifyPropertyChanged("UrlBackup");
                }
            }
        }
        public MelrorixEnum.ColumnState UrlTag 
        {
            get { return _urltag; }
            set
            {
                _isenabled_urltag = true;
                if (value != _urltag)
                {
                    _urltag = value;
                    NotifyPropertyChanged("UrlTag");
                }
            }
        }
        /// <summary>
        /// Rank starts at 0 and has no bounds applied here. Negative values, or the same rank on
        /// sibling entries, are stored as given, with no check in this class.
        /// </summary>
        public int Rank 
        {
            get { return _rank; }
            set
            {
                _isenabled_rank = true;
                // A change from 0 to 2 raises Rank once; setting 2 again only re-marks the flag.
                if (value != _rank)
                {
                    _rank = value;
                    NotifyPropertyChanged("Rank");
                }
            }
        }


        /// <summary>
        /// The flag accessors neither touch the value nor notify. Assigning false clears a mark
        /// made by a value setter.
        /// </summary>
        public bool IsEnabled_Extraideauuid
        {
            get { return _isenabled_extraideauuid; }
            set
            {
                _isenabled_extraideauuid = value;
            }
        }
        public bool IsEnabled_Subchainuuid
        {
            get { return _isenabled_subchainuuid; }
            set
            {
                _isenabled_subchainuuid = value;
            }
        }
        public bool IsEnabled_SubchainId
        {
            get { return _isenabled_subchainid; }
            set
            {
                _isenabled_subchainid = value;
            }
        }
        public bool IsEnabled_Name
        {
            get { return _isenabled_name; }
            set
            {
                _isenabled_name = value;
            }
        }
        public bool IsEnabled_NameBackup
        {
            get { return _isenabled_namebackup; }
            set
            {
                _isenabled_namebackup = value;
            }
        }
        public bool IsEnabled_NameTag
        {
            get { return _isenabled_nametag; }
            set
            {
                _isenabled_nametag = value;
            }
        }
        public bool IsEnabled_Url
        {
            get { return _isenabled_url; }
            set
            {
                _isenabled_url = value;
            }
        }
        public bool IsEnabled_UrlBackup
        {
            get { return _isenabled_urlbackup; }
            set
            {
                _isenabled_urlbackup = value;
            }
        }
        public bool IsEnabled_UrlTag
        {
            get { return _isenabled_urltag; }
            set
            {
                _isenabled_urltag = value;
            }
        }
        public bool IsEnabled_Rank
        {
            get { return _isenabled_rank; }
            set
            {
                _isenabled_rank = value;
            }
        }
        #endregion

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No-op without subscribers. The sender is this entry, so a handler attached to several
        /// entries can tell which one changed.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if(PropertyChanged!=null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
