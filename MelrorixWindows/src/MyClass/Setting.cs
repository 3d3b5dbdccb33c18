/*
 * Loads and saves application settings as Setting.xml in the application folder, serialized from
 * Config. ConfigInfo reads the file on first use and returns the cached object after that.
 * ReadConfig always refreshes that cache, but WriteConfig only writes the file, so ConfigInfo
 * keeps returning old values until ReadConfig runs again. Reading and writing both use
 * Encoding.Default.
 */
using System.IO;
using System.Xml.Serialization;
using RENNOTIA.Log;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// 配置文件操作
    /// </summary>
    public class Setting
    {
        private static Config _configinfo = null;
        public static Config ConfigInfo
        {
            get
            {
                // The null check is the only trigger for reading the file, and ReadConfig fills
                // the cache.
                if (_configinfo == null)
                    return ReadConfig();
                else
                    return _configinfo;
            }
        }

        #region ExitSetting
        /// <summary>
        /// Each exit option's value is its own name.
        /// </summary>
        public static string radio_Min = "radio_Min";
        public static string radio_Close = "radio_Close";
        public static string radio_Show = "radio_Show";
        #endregion

        #region 读取配置文件
        /// <summary>
        /// 获取Config对象
        /// </summary>
        /// <returns>配置信息</returns>
        public static Config ReadConfig()
        {
            // Stays as a default Config when the file is missing.
            Config resultModel = new Config();
            try
            {
                string path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Setting.xml");
                if (File.Exists(path))
                {
                    using (FileStream fileStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (StreamReader sr = new StreamReader(fileStream, System.Text.Encoding.Default))
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(Config));
                            resultModel = serializer.Deserialize(sr) as Config;
                            sr.Close();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any read or parse error is logged and swallowed, so the caller gets a default
                // Config.
                MyLog.Windows.Print.Error("读取settting.xml时异常", ex);
            }
            // Cached even when it holds defaults, so a later ConfigInfo does not retry the file.
            _configinfo = resultModel;

            return resultModel;
        }
        #endregion

        #region 保存aConfig
        /// <summary>
        /// 保存Config
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static bool WriteConfig(Config model)
        {
            // Serialized to memory first, where XmlSerializer writes UTF-8 by default. The bytes
            // are then decoded as UTF-8 and rewritten in Encoding.Default to match ReadConfig.
            using (MemoryStream Stream = new MemoryStream())
            {
                string path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Setting.xml");
                XmlSerializer serializer = new XmlSerializer(typeof(Config));
                serializer.Serialize(Stream, model);
                string resultString = System.Text.Encoding.UTF8.GetString(Stream.ToArray());
                File.WriteAllText(path, resultString,System.Text.Encoding.Default);
            }
            // Always true, because write failures throw instead of returning false.
            return true;
        }

        #endregion
    }
    [System.Serializable]
    public partial class Config
    {
        /// <summary>
        /// Each property maps to a child element of the same name. Elements missing from the file
        /// leave the default value of null, 0 or false.
        /// </summary>
        [XmlElement("ReportType")]
        public string ReportType { get; set; }
        [XmlElement("ReportDays")]
        public int ReportDays { get; set; }
        [XmlElement("CloseType")]
        public string CloseType { get; set; }
        [XmlElement("AutoRun")]
        public bool AutoRun { get; set; }
        [XmlElement("AutoUpdate")]
        public bool AutoUpdate { get; set; }
        [XmlElement("VersionCode")]
        public string VersionCode { get; set; }
    }
}
