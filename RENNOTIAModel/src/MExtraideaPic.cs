/*
 * Stores one picture entry of an MExtraidea record; the entry carries the record's Extraideauuid
 * string and is held in that record's PicList. Each property pairs a private value with a private
 * flag: the setter marks the flag true, then writes the value and raises PropertyChanged only if
 * the value differs from the stored one. The IsEnabled_ properties read or reset those flags
 * directly and raise no event.
 */
using System;
using System.ComponentModel;

namespace RENNOTIA.Model
{
    /// <summary>
    /// As with the parent record, serialization writes every private field, so the flags travel
    /// with the values.
    /// </summary>
    [Serializable]
    public class MExtraideaPic : INotifyPropertyChanged
    {
        #region 成员变量
        private string _extraideauuid;
        private string _picuuid;
        private long _picid;
        private string _pic;
        private string _picbackup;
        private MelrorixEnum.ColumnState _pictag;
        private string _picurl;
        private string _picurlbackup;
        private MelrorixEnum.ColumnState _picurltag;
        private string _piccdnurl;


        /// <summary>
        /// One flag per value field, all false on a new instance. A flag records that its setter
        /// ran, even when the value assigned was equal to the stored one.
        /// </summary>
        private bool _isenabled_extraideauuid;
        private bool _isenabled_picuuid;
        private bool _isenabled_picid;
        private bool _isenabled_pic;
        private bool _isenabled_picbackup;
        private bool _isenabled_pictag;
        private bool _isenabled_picurl;
        private bool _isenabled_picurlbackup;
        private bool _isenabled_picurltag;
        private bool _isenabled_piccdnurl;
        #endregion

        #region 公共属性
        /// <summary>
        /// Extraideauuid here is a plain string copy of the parent key; nothing in this class
        /// checks it against any MExtraidea.
        /// </summary>
        public string Extraideauuid
        {
            get { return _extraideauuid; }
            set
            {
                // The flag is marked before the comparison, so re-assigning the current value
                // flags the field but raises nothing. For example, setting Pic to "a" twice gives
                // one event and a true flag.
                _isenabled_extraideauuid = true;
                if (value != _extraideauuid)
                {
                    _extraideauuid = value;
                    NotifyPropertyChanged("Extraideauuid");
                }
            }
        }
        public string Picuuid 
        {
            get { return _picuuid; }
            set
            {
                _isenabled_picuuid = true;
                if (value != _picuuid)
                {
                    _picuuid = value;
                    NotifyPropertyChanged("Picuuid");
                }
            }
        }
        /// <summary>
        /// PicId starts at 0, so the first assignment of any non-zero value raises the event.
        /// </summary>
        public long PicId
        {
            get { return _picid; }
            set
            {
                _isenabled_picid = true;
                if (value != _picid)
                {
                    _picid = value;
                    NotifyPropertyChanged("PicId");
                }
            }
        }
        /// <summary>
        /// Pic, PicBackup and PicTag are three independent fields. No setter copies one into
        /// another or changes the tag, so keeping them consistent is up to callers.
        /// </summary>
        public string Pic 
        {
            get { return _pic; }
            set
            {
                _isenabled_pic = true;
                if (value != _pic)
                {
                    _pic = value;
                    NotifyPropertyChanged("Pic");
                }
            }
        }
        public string PicBackup 
        {
            get { return _picbackup; }
            set
            {
                _isenabled_picbackup = true;
                if (value != _picbackup)
                {
                    _picbackup = value;
                    NotifyPropertyChanged("PicBackup");
                }
            }
        }
        /// <summary>
        /// Enum values compare numerically, so moving between any two MelrorixEnum.ColumnState
        /// members raises PicTag.
        /// </summary>
        public MelrorixEnum.ColumnState PicTag 
        {
            get { return _pictag; }
            set
            {
                _isenabled_pictag = true;
                if (value != _pictag)
                {
                    _pictag = value;
                    NotifyPropertyChanged("PicTag");
                }
            }
        }
        /// <summary>
        /// PicUrl, PicUrlBackup and PicUrlTag form the same kind of independent trio, and PicCdnUrl
        /// stands alone beside them.
        /// </summary>
        public string PicUrl 
        {
            get { return _picurl; }
            set
            {
                _isenabled_picurl = true;
                if (value != _picurl)
                {
                    _picurl = value;
                    NotifyPropertyChanged("PicUrl");
                }
            }
        }
        public string PicUrlBackup 
        {
            get { return _picurlbackup; }
            set
            {
                _isenabled_picurlbackup = true;
                if (value != _picurlbackup)
                {
                    _picurlbackup = value;
                    NotifyPropertyChanged("PicUrlBackup");
                }
            }
        }
        public MelrorixEnum.ColumnState PicUrlTag
        {
            get { return _picurltag; }
            set
            {
                _isenabled_picurltag = true;
                if (value != _picurltag)
                {
                    _picurltag = value;
                    NotifyPropertyChanged("PicUrlTag");
                }
            }
        }
        public string PicCdnUrl 
        {
            get { return _piccdnurl; }
            set
            {
                _isenabled_piccdnurl = true;
                if (value != _piccdnurl)
                {
                    _piccdnurl = value;
                    NotifyPropertyChanged("PicCdnUrl");
                }
            }
        }



        /// <summary>
        /// The flag accessors bypass the value and notification entirely. Assigning false clears a
        /// mark; assigning true marks a field without setting its value.
        /// </summary>
        public bool IsEnabled_Extraideauuid
        {
            get { return _isenabled_extraideauuid; }
            set
            {
                _isenabled_extraideauuid = value;
            }
        }
        public bool IsEnabled_Picuuid
        {
            get { return _isenabled_picuuid; }
            set
            {
                _isenabled_picuuid = value;
            }
        }
        public bool IsEnabled_PicId
        {
            get { return _isenabled_picid; }
            set
            {
                _isenabled_picid = value;
            }
        }
        public bool IsEnabled_Pic
        {
            get { return _isenabled_pic; }
            set
            {
                _isenabled_pic = value;
            }
        }
        public bool IsEnabled_PicBackup
        {
            get { return _isenabled_picbackup; }
            set
            {
                _isenabled_picbackup = value;
            }
        }
        public bool IsEnabled_PicTag
        {
            get { return _isenabled_pictag; }
            set
            {
                _isenabled_pictag = value;
            }
        }
        public bool IsEnabled_PicUrl
        {
            get { return _isenabled_picurl; }
            set
            {
                _isenabled_picurl = value;
            }
        }
        public bool IsEnabled_PicUrlBackup
        {
            get { return _isenabled_picurlbackup; }
            set
            {
                _isenabled_picurlbackup = value;
            }
        }
        public bool IsEnabled_PicUrlTag
        {
            get { return _isenabled_picurltag; }
            set
            {
                _isenabled_picurltag = value;
            }
        }
        public bool IsEnabled_PicCdnUrl
        {
            get { return _isenabled_piccdnurl; }
            set
            {
                _isenabled_piccdnurl = value;
            }
        }
        #endregion

        #region INotifyPropertyChanged 成员
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when there are no subscribers. The literal names passed in must match the
        /// property names for listeners that look properties up by name.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
