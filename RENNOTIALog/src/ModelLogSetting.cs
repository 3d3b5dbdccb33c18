/*
 * Reads Log.xml from the application base directory once and turns it into a lookup from (module
 * element name, level element name) to a LogLevel, cached in static dictionaries. The
 * text-to-level table is filled first, because parsing checks each XML value against it. Both
 * tables are built only while empty, so later calls return the same cached dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace RENNOTIA.Log
{
    /// <summary>
    /// 日志依赖
    /// </summary>
    class ModelLogSetting
    {
        private static string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.xml");
        /// <summary>
        /// The key pairs a second-level XML element name with one of its child element names:
        /// &lt;Bll&gt;&lt;ReleaseLevel&gt;Info&lt;/ReleaseLevel&gt;&lt;/Bll&gt; yields ("Bll",
        /// "ReleaseLevel") -&gt; INFO.
        /// </summary>
        private static Dictionary<KeyValuePair<string, string>, LogLevel> LogTypeDic = new Dictionary<KeyValuePair<string, string>, LogLevel>();
        private static Dictionary<string, LogLevel> convertDic = new Dictionary<string, LogLevel>();
        /// <summary>
        /// 将Xml转字典
        /// </summary>
        /// <returns></returns>
        public static Dictionary<KeyValuePair<string, string>, LogLevel> GetLogTypeDic()
        {
            //将对应关系变为常量。由他人来维护
            if (convertDic.Count == 0)
            {
                convertDic.Add("debug", LogLevel.DEBUG);
                convertDic.Add("info", LogLevel.INFO);
                convertDic.Add("warn", LogLevel.WARN);
                convertDic.Add("fatal", LogLevel.FATAL);
                convertDic.Add("error", LogLevel.ERROR);
                convertDic.Add("off", LogLevel.OFF);
            }
            // If the file produced no matching entries, the dictionary stays empty and the file is
            // read again on the next call.
            if (LogTypeDic.Count == 0)
            {
                //获取xml信息，并将较等级配置。
                XmlDocument xDoc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while loading.
                xDoc.XmlResolver = null;
                xDoc.Load(path);
                XmlElement rootE = xDoc.DocumentElement;
                if (rootE != null && rootE.ChildNodes != null)
                {
                    int parentCount = rootE.ChildNodes.Count;
                    for (var i = 0; i < parentCount; i++)
                    {
                        int childCount = rootE.ChildNodes[i].ChildNodes.Count;
                        if (rootE.ChildNodes[i] != null)
                        {
                            for (var j = 0; j < childCount; j++)
                            {
                                // Values are lowercased before lookup, so "Info" and "INFO" both
                                // match. Text with no entry in convertDic, such as "all", is
                                // skipped, and a repeated element pair makes Add throw.
                                if (rootE.ChildNodes[i].ChildNodes[j].FirstChild != null && convertDic.ContainsKey(rootE.ChildNodes[i].ChildNodes[j].FirstChild.Value.ToLower()))
                                {
                                    LogTypeDic.Add(new KeyValuePair<string, string>(rootE.ChildNodes[i].Name, rootE.ChildNodes[i].ChildNodes[j].Name), convertDic[rootE.ChildNodes[i].ChildNodes[j].FirstChild.Value.ToLower()]);
                                }
                            }
                        }
                    }
                }
            }
            return LogTypeDic;
        }

    }
}
