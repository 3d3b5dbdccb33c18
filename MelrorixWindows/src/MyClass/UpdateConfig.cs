using Melrorix;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
#if !UPDATER
using RENNOTIA.Model;
using RENNOTIA.Common;
using RENNOTIA.Bll;
using RENNOTIA.Log;
#endif

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// 检测配置文件
    /// </summary>
    public class UpdateConfig
    {
        private static config _config = null;
        public static string ConfigPath { get; set; }

        public static OSVersion version = null;
        public static Config local = null;

        /// <summary>
        /// 是否有新版本
        /// </summary>
        /// <param name="config"></param>
        /// <param name="local"></param>
        /// <returns></returns>
        public static bool hasNewVersion(config config, Config local)
        {
            bool a = false;
            UpdateConfig.local = local;

            if (local != null && config != null && config.versions != null && config.versions.Count > 0)
            {
                if (!string.Equals(local.VersionCode, config.versions[0].VersionCode))
                {
                    version = config.versions[0];
                    a = true;
                }
            }
            return a;
        }

        /// <summary>
        /// 判断客户端是否需要更新
        /// </summary>
        /// <param name="config"></param>
        /// <param name="local"></param>
        /// <returns></returns>
        public static bool needUpdate(config config, Config local)
        {
            bool ret = false;
            var model = config.versions.Find(m => m.VersionCode == local.VersionCode);

            if (model != null && model.NeedUpdate)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 加载配文件
        /// </summary>
        /// <param name="again">ask the update server again, not the config loaded before</param>
        /// <returns>主config</returns>
        public static config Loading(bool again = false)
        {
            try
            {
                if (_config != null && !again)
                {
                    return _config;
                }

                string Para = string.Empty;
                Para = "?osv=" + LocalParaFactory.SystemName() + "&ost=" + LocalParaFactory.SystemBit() +
                  "&fra=" + string.Join(";", LocalParaFactory.FrameworkVersions());
                // MELRORIX_UPDATE_URL points the check at another update server, e.g. http://127.0.0.1:8765
                ConfigPath = (Environment.GetEnvironmentVariable("MELRORIX_UPDATE_URL") ?? "http://service.example/client") + "/config.xml" + Para;
                var webRequest = (HttpWebRequest)WebRequest.Create(ConfigPath);
                webRequest.Proxy = null;
                webRequest.ServicePoint.Expect100Continue = false;
                webRequest.Timeout = 3000;
                string strResponse = string.Empty;
                using (var webResponse = webRequest.GetResponse())
                {
                    using (var stream = webResponse.GetResponseStream())
                    using (var reader = new StreamReader(stream, System.Text.Encoding.Default))
                    {
                        var xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(config));
                        _config = xmlserializer.Deserialize(reader) as config;
                        reader.Close();
                    }
                    webResponse.Close();
#if !UPDATER
                    //时间过长有拦截,因此不能用于同步!暂时只收集版本使用分级信息
                    System.Threading.Thread thread = new System.Threading.Thread(LoadingClientInfo);
                    thread.Start();
#endif
                    version = _config.versions[0];
                    return _config;
                }
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 最新版本是否要求升级前清理本地数据库
        /// </summary>
        public static bool needDeleteDB(config config)
        {
            return config.versions[0].NeedDeleteDB;
        }

#if !UPDATER
        /// <summary>
        /// 保存版本使用分级用户信息到服务器
        /// </summary>
        static void LoadingClientInfo()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    byte[] bs = client.UploadValues(RENNOTIA.API.Melrorix.MyConfig.UrlGetPara, "POST", LocalParaFactory.GetLocalWebPara());

                    client.Dispose();
                }
            }
            catch { }
        }

        static void overBeginGetResponse(IAsyncResult ar) { }

        /// <summary>
        /// 加载小流量账户名单
        /// </summary>
        public static void LoadingSmallAccount()
        {
            string json = string.Empty;
            string[] AccountIDs = LocalParaFactory.GetUsers();
            if (AccountIDs == null || AccountIDs.Length == 0) return;

            string _urlLoadingSmallAccount = RENNOTIA.API.Melrorix.MyConfig.UrlGetSampleType + string.Join(",", AccountIDs);
            DBKey key = new DBKey();
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Proxy = null;
                    json = client.DownloadString(_urlLoadingSmallAccount);
                    key.Type = DBType.Melrorix;
                    SqlWhere where = new SqlWhere();
                    where.ColumnName = "AccountID";
                    where.Search = SearchSign.Equal;

                    if (!string.IsNullOrEmpty(json))
                    {
                        object[] objs = RENNOTIA.Common.MyJson.Deserialize<Dictionary<string, List<string>>[]>(json);
                        if (objs != null && objs.Length > 0)
                        {
                            var dic = (Dictionary<string, List<string>>)objs[0];
                            foreach (string key1 in dic.Keys)
                            {
                                List<string> smallAccount = null;
                                //小流量源数据
                                dic.TryGetValue(key1, out smallAccount);

                                RENNOTIA.Model.MelrorixEnum.MySmallAccount.Append(key1);
                                RENNOTIA.Model.MelrorixEnum.MySmallAccount.AddSmallAccount(key1, smallAccount);

                                where.Value = key1;
                                string smallStr = string.Join(",", dic[key1].ToArray());
                                key.Key = key1;
                                BAccount.UpdateSmallAccount(key, smallStr, where);
                            }
                        }
                    }
                    client.Dispose();
                }
            }
            catch (Exception ex)
            {
                //读取上一次的小流量账户名单的缓存
                LoadingSmallAccountFromDB();
                MyLog.APIMelrorix.Print.Error("加载小流量账户名单异常:", ex);
            }
        }
        /// <summary>
        /// 加载小流量账户数据数据
        /// </summary>
        private static void LoadingSmallAccountFromDB()
        {
            string[] AccountIDs = LocalParaFactory.GetUsers();
            DBKey key = new DBKey();
            key.Type = DBType.Melrorix;
            SqlWhere where = new SqlWhere();
            where.ColumnName = "AccountID";
            where.Search = SearchSign.Equal;
            if (AccountIDs != null)
            {
                for (int i = 0, length = AccountIDs.Length; i < length; i++)
                {
                    key.Key = AccountIDs[i];
                    where.Value = AccountIDs[i];
                    List<MAccount> data = BAccount.GetSmallAccount(key, where);
                    if (data.Count > 0)
                    {
                        string item = data[0].SmallAccount;
                        List<string> smallAccount = new List<string>();
                        RENNOTIA.Model.MelrorixEnum.MySmallAccount.Append(AccountIDs[i]);
                        if (item != null)
                        {
                            smallAccount.AddRange(item.Split(','));
                        }
                        RENNOTIA.Model.MelrorixEnum.MySmallAccount.AddSmallAccount(AccountIDs[i], smallAccount);
                    }

                }
            }
        }

        /// <summary>
        /// 加载城市列表代码文件
        /// </summary>
        public static void LoadingCityCode()
        {
            try
            {
                string[] AccountIDs = LocalParaFactory.GetUsers();
                if (AccountIDs == null || AccountIDs.Length == 0) return;
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.GetEncoding("GB2312");
                    client.Proxy = null;
                    string doc = System.Text.Encoding.UTF8.GetString(client.DownloadData(RENNOTIA.API.Melrorix.MyConfig.GetCityCode));

                    //存储到内存
                    RegionService.setRegion(doc);
                    client.Dispose();
                }
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("加载城市列表异常:", ex);
            }
        }
#endif
    }

    #region 自动更新

    /// <summary>
    /// 配置文件
    /// </summary>
    [Serializable]
    public class config
    {
        public config()
        {
            versions = new System.Collections.Generic.List<OSVersion>();
            messages = new System.Collections.Generic.List<Message>();
        }
        [System.Xml.Serialization.XmlArrayItem("version")]
        public System.Collections.Generic.List<OSVersion> versions { get; set; }
        [System.Xml.Serialization.XmlArrayItem("message")]
        public System.Collections.Generic.List<Message> messages { get; set; }
    }

    /// <summary>
    /// 检测是否需要检测
    /// </summary>
    [Serializable]
    public class OSVersion
    {
        [System.Xml.Serialization.XmlElement("versioncode")]
        public string VersionCode { get; set; }
        [System.Xml.Serialization.XmlElement("versionmessage")]
        public string VersionMessage { get; set; }
        [System.Xml.Serialization.XmlElement("updateurl")]
        public string UpdateUrl { get; set; }
        [System.Xml.Serialization.XmlElement("needupdate")]
        public bool NeedUpdate { get; set; }
        [System.Xml.Serialization.XmlElement("needdeletedb")]
        public bool NeedDeleteDB { get; set; }
    }

    /// <summary>
    /// 右下侧的提示消息
    /// </summary>
    [Serializable]
    public class Message
    {
        [System.Xml.Serialization.XmlElement("title")]
        public string Title { get; set; }
        [System.Xml.Serialization.XmlElement("content")]
        public string Content { get; set; }
        [System.Xml.Serialization.XmlElement("clickurl")]
        public string ClickURL { get; set; }
        [System.Xml.Serialization.XmlElement("isnew")]
        public bool IsNew { get; set; }
    }
    #endregion
}
