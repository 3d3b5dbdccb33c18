/*
 * Holds the application's shared state as static members: the current user and the selected plan,
 * group, keyword, idea and extra idea, the search model, and references to the main form and each
 * tab's control. Controls are stored in the C_ properties. Loading and ClearFilterUi read
 * GetTabItem to send a refresh or a filter reset to the control that matches the active tab.
 * Nothing is per-instance, so every form reads and writes the same values, and setting a non-null
 * User discards the previously chosen Plan and Group. IsClipboardUsing is a separate check made
 * through user32.
 */
using log4net;
using Microsoft.Win32;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;
using Melrorix.MyControl;
using Melrorix.Windows.MyClass;
using Melrorix.Windows.MyControl;
using MyAccountHeader = Melrorix.Windows.MyControl.MyAccountHeader;
using MyAccountBottom = Melrorix.Windows.MyControl.MyAccountBottom;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Melrorix.Windows
{
    public class MyApplication
    {
        /// <summary>
        /// ExactSpelling makes the runtime bind to this exact entry point with no A or W suffix.
        /// The function returns the handle of the window that currently has the clipboard open, or
        /// zero when no window does.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        private static extern IntPtr GetOpenClipboardWindow();
        /// <summary>
        /// True when some window currently has the clipboard open, so a copy or paste attempt now
        /// would be likely to fail.
        /// Where user32 is missing (Mono) no other window can hold the clipboard's lock, so it
        /// is reported free.
        /// </summary>
        public static bool IsClipboardUsing()
        {
            try
            {
                return GetOpenClipboardWindow() != IntPtr.Zero;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        private static MUser _user;
        private static MAdvanceSearch iMySearchModel;
        /// <summary>
        /// Starts at ACCOUNT. Until another tab is chosen, Loading takes its default branch and
        /// refreshes C_Tab_Account, while ClearFilterUi matches no case and does nothing.
        /// </summary>
        private static Melrorix.MyControl.MyControl.TabItem aGetTabItem = Melrorix.MyControl.MyControl.TabItem.ACCOUNT;
        private static List<long> aDownUser = null;
        private static MPlan _plan;

        public static ILog logError = null;
        public static ILog logInfo = null;

        public static List<MUser> UserAdds { get; set; }

        public static List<MUser> Users
        {
            get;set;
        }
        
        /// <summary>
        /// Assigning a non-null user clears Plan and Group, so selections made under the previous
        /// user are not carried over. Assigning null leaves Plan and Group as they were.
        /// </summary>
        public static MUser User
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
                if (_user != null)
                {
                    Plan = null;
                    Group = null;
                }
            }
        }
        public static MPlan Plan{ get
            {
                return _plan;
            }
            set {
                _plan = value;
            }
        }
        public static MGroup Group { get;set; }
        public static MKeyWord KeyWord { get; set; }
        public static MIdea Idea { get; set; }
        public static MExtraidea Extraidea { get; set; }
        public static Melrorix.MyControl.MyControl.TabItem GetTabItem { get => aGetTabItem; set => aGetTabItem = value; }
        
        public static List<long> DownUser
        {
            get { return aDownUser; }
            set { aDownUser = value; }
        }

        public static MAdvanceSearch SearchModel
        {
            // The getter builds the model on first read, so it never returns null. Setting null
            // only makes the next read create a fresh, empty MAdvanceSearch.
            get
            {
                if (iMySearchModel == null)
                {
                    iMySearchModel = new MAdvanceSearch();
                }
                return iMySearchModel;
            }
            set
            {
                iMySearchModel = value;
            }
        }
        public static string rep_grp_where { get; set; }

        public static string rep_where { get; set; }

        public static MyAccount C_Account { get; set; }
        public static MyAccountHeader C_AccountHeader { get; set; }
        public static MyAccountBottom C_AccountBottom { get; set; }
        public static MyPlan C_Plan { get; set; }
        public static MyGroup C_Group { get; set; }
        public static MyKeyWord C_KeyWord { get; set; }
        public static MyIdea C_Idea { get; set; }
        public static MyExtraidea C_Extraidea { get; set; }
        public static MyTabAccount C_Tab_Account { get; set; }
        public static MySearch C_Search { get; set; }
        public static Panel TabPanl { get; set; }

        public static AccountSelectButton C_AccountSwitch { get; set; }

        public static Melrorix.MyControl.MyControl.TabControlBar C_TabBar { get; set; }
        public static MyMainForm C_MainForm { get; set; }
        public static Dictionary<long, List<MPlan>> DicAccountPlan { get; set; }
        /// <summary>
        /// 刷新界面固定调用此方法
        /// </summary>
        public static void Loading()
        {
            // Each branch skips the call when its control has not been stored yet. Any tab value
            // without its own case, ACCOUNT included, falls through to C_Tab_Account.
            switch (GetTabItem)
            {
                case Melrorix.MyControl.MyControl.TabItem.PLAN:
                    if (C_Plan != null)
                    {
                        C_Plan.Loading();
                    }
                    break;
                case Melrorix.MyControl.MyControl.TabItem.GROUP:
                    if (C_Group != null)
                    {
                        C_Group.Loading();
                    }
                    break;
                case Melrorix.MyControl.MyControl.TabItem.KEYWORD:
                    if (C_KeyWord != null)
                    {
                        C_KeyWord.Loading();
                    }
                    break;
                case Melrorix.MyControl.MyControl.TabItem.IDEA:
                    if (C_Idea != null)
                    {
                        C_Idea.Loading();
                    }
                    break;
                case Melrorix.MyControl.MyControl.TabItem.EXTRAIDEA:
                    if (C_Extraidea != null)
                    {
                        C_Extraidea.Loading();
                    }
                    break;
                default:
                    if (C_Tab_Account != null)
                    {
                        C_Tab_Account.Loading();
                    }
                    break;
            }
        }
        public static void ClearFilterUi()
        {
            // Unlike Loading there is no default branch, so on the account tab, or any other tab
            // not listed here, this method does nothing.
            switch (GetTabItem)
            {
                case Melrorix.MyControl.MyControl.TabItem.PLAN:
                    if (C_Plan != null)
                    {
                        C_Plan.ClearUi();
                    }
                    break;
                case Melrorix.MyControl.MyControl.TabItem.GROUP:
                    if (C_Group != null)
                    {
                        C_Group.ClearUi();
                    }
                    break;
                case Melrorix.MyControl.MyControl.TabItem.KEYWORD:
                    if (C_KeyWord != null)
                    {
                        C_KeyWord.ClearUi();
                    }
                    break;
                case Melrorix.MyControl.MyControl.TabItem.IDEA:
                    if (C_Idea != null)
                    {
                        C_Idea.ClearUi();
                    }
                    break;
                case Melrorix.MyControl.MyControl.TabItem.EXTRAIDEA:
                    if (C_Extraidea != null)
                    {
                        C_Extraidea.ClearUi();
                    }
                    break;
                
            }
        }

        public delegate void SetTabContent(Melrorix.MyControl.MyControl.TabItem aEditType);
        /// <summary>
        /// Holds handlers of the delegate type above. The field stays null until something assigns
        /// it, so it must be checked before it is invoked.
        /// </summary>
        public static SetTabContent SetTabContent_Click;

        public static MAdvanceSearch TempAdvanceSearch
        {
            get;set;
        }

        //编辑操作
        public static MyEdit EditModel
        {
            get;set;
        }
        //是否提交报告 标识
        public static bool ReportDown { get; set; }
    }
}
