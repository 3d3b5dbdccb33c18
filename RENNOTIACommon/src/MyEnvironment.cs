/*
 * Reports whether a .NET Framework 3.5 or 4.0 entry appears under the NDP setup key in the local
 * machine registry hive.
 */
using Microsoft.Win32;
using System;
using System.Linq;

namespace RENNOTIA.Common
{
    public class MyEnvironment
    {
        #region 环境检查系列
        /// <summary>
        /// 直接下载地址
        /// </summary>
        public static string Dotnet3_5_DownloadAdress = "http://download.microsoft.com/download/2/0/e/20e90413-712f-438c-988e-fdaa79a8ac3d/dotnetfx35.exe";
        /// <summary>
        /// 检查系统是否安装了.net framework 3.5或4.0版本
        /// </summary>
        /// <returns></returns>
        public static bool CheckFramework()
        {
            using (RegistryKey SubKeyNDP = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\"))
            {
                string[] subkeyNames = SubKeyNDP.GetSubKeyNames();
                foreach (string keyName in subkeyNames)
                {
                    // The match is case-insensitive and by substring, so any subkey name
                    // containing v3.5 or v4.0 counts, and the first match returns true.
                    if (keyName.ToLower().Contains("v3.5") || keyName.ToLower().Contains("v4.0"))
                    {

                        return true;
                    }
                }
                return false;
            }
        }
        
        #endregion
    }
}
