/*
 * Gives each module a lazily created logger object through a static property, with levels read
 * from Log.xml. The level dictionary is loaded the first time MyLog is touched. Each getter then
 * looks up its module's "ReleaseLevel" entry, builds the logger once through a MyLogParent
 * subclass, and caches it in its backing field.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Log
{
    public enum compileType
    {
        Debug,
        Release
    }
    public enum modelName
    {
        ApiMelrorix,        
        Bll,
        DalSqlite,
        DalInterface,
        Windows,
        TimeLog
    }
    /// <summary>
    ///     //日志信息
    //1：fatal（致命的）：输出每个严重的错误事件将会导致应用程序的退出。
    //2：error（错误）：输出错误信息日志。
    //3：warn（警告）：输出运行时出现的非期望的信息。
    //4：info（一般信息）：输出描述信息。
    //5：debug（调试信息）：输出细粒度信息事件对调试应用程序是非常有帮助的。
    //6：all（全部）:包含所有级别
    //7：off（关闭）：不输出。
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Values rise with verbosity from OFF to ALL. Member names match log4net level names,
        /// because SetConfig looks them up through ToString().
        /// </summary>
        OFF = 0,
        FATAL = 1,
        ERROR = 2,
        WARN = 3,
        INFO = 4,
        DEBUG = 5,
        ALL = 6,
    }
    public class MyLog
    {
        /// <summary>
        /// This is a static initializer, so a missing or unreadable Log.xml surfaces as a
        /// TypeInitializationException the first time any member of MyLog is used.
        /// </summary>
        private static Dictionary<KeyValuePair<string, string>, LogLevel> logTypeDic = ModelLogSetting.GetLogTypeDic();

        #region
        private static DalInterface _dalinterface;
        public static DalInterface DalInterface
        {
            get
            {
                // The key is ("DalInterface", "ReleaseLevel"), and the indexer throws
                // KeyNotFoundException if Log.xml lacks that pair. The lowercased module name,
                // "dalinterface", becomes the appender name and the log folder.
                if (_dalinterface == null)
                    _dalinterface = new DalInterface(logTypeDic[new KeyValuePair<string, string>(modelName.DalInterface.ToString(), compileType.Release.ToString() + "Level")], modelName.DalInterface.ToString().ToLower());
                return _dalinterface;
            }
            private set { _dalinterface = value; }
        }

        private static DalSqlite _dalsqlite;
        public static DalSqlite DalSqlite
        {
            get
            {
                if (_dalsqlite == null)
                    _dalsqlite = new DalSqlite(logTypeDic[new KeyValuePair<string, string>(modelName.DalSqlite.ToString(), compileType.Release.ToString() + "Level")], modelName.DalSqlite.ToString().ToLower());
                return _dalsqlite;
            }
            private set { _dalsqlite = value; }
        }

        private static Bll _bll;
        public static Bll Bll
        {
            get
            {
                if (_bll == null)
                    _bll = new Bll(logTypeDic[new KeyValuePair<string, string>(modelName.Bll.ToString(), compileType.Release.ToString() + "Level")], modelName.Bll.ToString().ToLower());
                return _bll;
            }
            private set { _bll = value; }
        }

        private static APIMelrorix _apisogou;
        public static APIMelrorix APIMelrorix
        {
            get {
                // Here the appender name is the literal "apisogou" rather than the module name, so
                // these logs go to log\apisogou\.
                if (_apisogou == null)
                    _apisogou = new APIMelrorix(logTypeDic[new KeyValuePair<string, string>(modelName.ApiMelrorix.ToString(), compileType.Release.ToString() + "Level")], "apisogou");
                return _apisogou;
            }
            private set { _apisogou = value; }
        }

        private static Windows _windows;
        public static Windows Windows
        {
            get
            {
                if (_windows == null)
                    _windows = new Windows(logTypeDic[new KeyValuePair<string, string>(modelName.Windows.ToString(), compileType.Release.ToString() + "Level")], modelName.Windows.ToString().ToLower());
                return _windows;
            }
            private set { _windows = value; }
        }

        private static TimeLog _timeLog;
        public static TimeLog TimeLog
        {
            get
            {
                // "timeLog" is passed as written, capital L included, unlike the ToLower() module
                // names used by the DalInterface, DalSqlite, Bll and Windows getters.
                if (_timeLog == null)
                    _timeLog = new TimeLog(logTypeDic[new KeyValuePair<string, string>(modelName.TimeLog.ToString(), compileType.Release.ToString() + "Level")], "timeLog");
                return _timeLog;
            }
            private set { _timeLog = value; }
        }
        #endregion 日志操作Config
    }
}
