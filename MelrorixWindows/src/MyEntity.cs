/*
 * EventArgs subclasses that carry data to event handlers: an edit progress value, an exported
 * Excel file name, details and counts for failed or successful uploads, the online type picked
 * from the account-switch list, and an account-change flag. They hold only auto-properties with no
 * checks, so handlers get exactly the values the event raiser set.
 */
using System;

namespace Melrorix.Windows
{
    public class EditProgressArgs : EventArgs
    {
        public int Persentage { get; set; }
    }
    public class ExportExcelArgs : EventArgs
    {
        public string FileName { get; set; }
        
    }

    /// <summary>
    /// 上传失败事件 返回参数
    /// </summary>
    public class UploadFailedArgs : EventArgs
    {
        public string ItemType
        {
            set;
            get;
        }
        public string ItemName
        {
            set;
            get;
        }
        public string ItemId
        {
            set;
            get;
        }
        public string ErrMessage
        {
            set;
            get;
        }
        public int FailCount
        {
            set;
            get;
        }
    }
    /// <summary>
    /// 上传成功事件 返回参数
    /// </summary>
    public class UploadSucceedArgs : EventArgs
    {
        public string ItemType
        {
            set;
            get;
        }

        public int SucceedCount
        {
            set;
            get;
        }
    }


    /// <summary>
    /// 账户切换列表选择事件
    /// </summary>
    public class SelectItemArgs : EventArgs
    {
        public RENNOTIA.Model.MelrorixEnum.OnlineType SelectType { get; set; }
    }

    /// <summary>
    /// 账户切换 账户动作后事件
    /// </summary>
    public class AccountChangeArgs : EventArgs
    {
        public bool restoreEnabled { get; set; }
    }
}
