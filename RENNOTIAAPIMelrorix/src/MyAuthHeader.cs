/*
 * Carries a user's login identity and derives role-specific credentials from it. State checks the
 * password and a login window measured from LoginTime, while AgentPassword, UserPassword and token
 * choose their values by MyRole. Hashed passwords come from ApiGetPassword, so reading them for
 * the matching roles makes an HTTP request on every read.
 */
using System.Web.Services.Protocols;
using System;
using System.Security.Cryptography;
using static RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.Common;
using RENNOTIA.Model;

namespace RENNOTIA.API.Melrorix
{
    public class MyAuthHeader
    {
        public MyAuthHeader() { }

        /// <summary>
        /// Copies the user's values once, and AccountID is kept as its string form.
        /// </summary>
        public MyAuthHeader(MUser user)
        {
            AgentName = user.AgentName;
            UserName = user.Name;
            Password = user.Password;
            MyRole = user.Role;
            LoginTime = user.LoginTime;
            AccountId = user.AccountID.ToString();
        }

        /// <summary>
        /// Shared by every header; the unit is minutes, because it is passed to AddMinutes.
        /// </summary>
        private static double iTimeExpired = 720;//12小时
        /// <summary>
        /// 0：验证通过，1：null，2：密码为空，3：密码过期
        /// </summary>
        public enum UserState
        {
            Succeed,
            UserIsNull,
            PwdIsNull,
            PwdIsExpired,
            /// <summary>
            /// These aliases share Succeed's value, so State == UserState.OK holds exactly when
            /// validation passes.
            /// </summary>
            OK = Succeed,
            SiteOpened = Succeed,
            Secondary = Succeed
        }

        /// <summary>
        /// 用户状态
        /// </summary>
        public UserState State
        {
            get
            {
                // The checks run in order, so an empty password is reported even when the login is
                // also stale.
                if (this == null)
                {
                    return UserState.UserIsNull;
                }
                else if (string.IsNullOrEmpty(Password))
                {
                    return UserState.PwdIsNull;
                }
                else if (LoginTime.AddMinutes(iTimeExpired) < DateTime.Now)
                {
                    // Example: LoginTime 08:00 plus 720 minutes is 20:00, so the state turns
                    // PwdIsExpired just after 20:00.
                    return UserState.PwdIsExpired;
                }
                return UserState.Succeed;
            }
        }

        /// <summary>
        /// MyRole
        /// </summary>
        public MyRole MyRole { get; set; }

        /// <summary>
        /// AgentName
        /// </summary>
        public string AgentName { get; set; }

        /// <summary>
        /// AgentPassword
        /// </summary>
        public string AgentPassword
        {
            get
            {
                switch (MyRole)
                {
                    case MyRole.AdminCS:
                        // AdminCS sends the stored password as is, while the agent roles hash it
                        // with the agent's key.
                        return Password;
                    case MyRole.Agent:
                    case MyRole.AgentCS:
                        // A new ApiGetPassword has no exception handler, so a failed key request
                        // throws out of this getter.
                        ApiGetPassword apiGetPassword = new ApiGetPassword();
                        return apiGetPassword.GeneratePwd(AgentName, Password);
                    case MyRole.User:
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// UserName
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Password
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// UserPassword
        /// </summary>
        public string UserPassword
        {
            get
            {
                // Only the User role gets a hash, keyed by UserName; other roles yield an empty
                // string.
                if (MyRole.User == MyRole)
                {
                    ApiGetPassword apiGetPassword = new ApiGetPassword();
                    return apiGetPassword.GeneratePwd(UserName, Password);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// token
        /// </summary>
        public string token
        {
            get
            {
                string str = string.Empty;
                // Unmapped roles give an empty token rather than throwing.
                switch (MyRole)
                {
                    case MyRole.User:
                        str = MyToken.User;
                        break;
                    case MyRole.AdminCS:
                        str = MyToken.AdminCS;
                        break;
                    case MyRole.Agent:
                        str = MyToken.Agent;
                        break;
                    case MyRole.AgentCS:
                        str = MyToken.AgentCS;
                        break;
                    default:
                        break;
                }
                return str;

            }
        }
        /// <summary>
        /// LoginTime
        /// </summary>
        public DateTime LoginTime { get; set; }

        /// <summary>
        /// 账户ID
        /// </summary>
        public string AccountId { get; set; }
    }
}
