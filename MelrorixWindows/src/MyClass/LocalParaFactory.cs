using System;
using System.Collections.Specialized;
using System.Linq;
using Microsoft.Win32;

namespace Melrorix
{
    /// <summary>
    /// 本机参数：检查更新时随请求发给服务器的系统信息
    /// </summary>
    public class LocalParaFactory
    {
        public static string SystemName()
        {
            return Environment.OSVersion.VersionString;
        }

        public static string SystemBit()
        {
            return Environment.Is64BitOperatingSystem ? "64" : "32";
        }

        /// <summary>
        /// 已安装的.net framework版本；没有安装记录时（如Mono下）给出正在运行的版本
        /// </summary>
        public static string[] FrameworkVersions()
        {
            using (RegistryKey ndp = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\"))
            {
                if (ndp == null) return new[] { Environment.Version.ToString() };
                return ndp.GetSubKeyNames().Where(n => n.StartsWith("v")).ToArray();
            }
        }
#if !UPDATER

        /// <summary>
        /// 发给服务器的客户端信息：系统、位数、.net版本和本机保存的账户
        /// </summary>
        public static NameValueCollection GetLocalWebPara()
        {
            return new NameValueCollection { { "osv", SystemName() }, { "ost", SystemBit() },
                { "fra", string.Join(";", FrameworkVersions()) }, { "accountids", string.Join(",", GetUsers()) } };
        }

        /// <summary>
        /// 本机保存的账户ID
        /// </summary>
        public static string[] GetUsers()
        {
            if (RENNOTIA.Bll.BUser.CurrentUsers == null) return new string[0];
            return RENNOTIA.Bll.BUser.CurrentUsers.Select(u => u.AccountID.ToString()).ToArray();
        }
#endif
    }
}
