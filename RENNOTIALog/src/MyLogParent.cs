/*
 * Defines a base class that holds a log4net ILog created at construction, plus one thin subclass
 * per module so each module has its own type. The subclasses only forward their constructors.
 * MyLogParent builds the logger through MyLogSetting.SetConfig from the given level, an optional
 * sub-path and the appender name.
 */
using log4net;

namespace RENNOTIA.Log
{
    public class MyLogParent
    {
        /// <summary>
        /// 运行 打印记录
        /// </summary>
        public ILog Print { get; set; }
        /// <summary>
        /// Passing string.Empty as the path makes SetConfig write directly under log\{appender}\
        /// with no extra subfolder.
        /// </summary>
        public MyLogParent(LogLevel level,string aAppenderName)
            : this(level,string.Empty, aAppenderName) { }

        public MyLogParent(LogLevel level,string aPath, string aAppenderName)
        {
            // Every construction creates a fresh log4net repository and appender, so MyLog keeps
            // one cached instance per module instead of constructing new ones.
            Print = MyLogSetting.SetConfig(level,aPath, aAppenderName);
        }
    }

    public class DalInterface : MyLogParent
    {
        public DalInterface(LogLevel level,string aAppenderName)
            : base(level,aAppenderName) { }

        public DalInterface(LogLevel level,string aPath, string aAppenderName)
            : base(level,aPath, aAppenderName) { }
    }

    public class DalSqlite : MyLogParent
    {
        public DalSqlite(LogLevel level, string aAppenderName)
            : base(level,aAppenderName) { }

        public DalSqlite(LogLevel level, string aPath, string aAppenderName)
            : base(level,aPath, aAppenderName) { }
    }

    public class Bll : MyLogParent
    {
        public Bll(LogLevel level, string aAppenderName)
            : base(level,aAppenderName) { }

        public Bll(LogLevel level, string aPath, string aAppenderName)
            : base(level,aPath, aAppenderName) { }
    }

    public class APIMelrorix : MyLogParent
    {
        public APIMelrorix(LogLevel level, string aAppenderName)
            : base(level,aAppenderName) { }

        public APIMelrorix(LogLevel level, string aPath, string aAppenderName)
            : base(level,aPath, aAppenderName) { }
    }
    public class Windows : MyLogParent
    {
        public Windows(LogLevel level, string aAppenderName)
            : base(level, aAppenderName) { }

        public Windows(LogLevel level, string aPath, string aAppenderName)
            : base(level, aPath, aAppenderName) { }
    }
    public class TimeLog : MyLogParent
    {
        public TimeLog(LogLevel level, string aAppenderName)
            : base(level, aAppenderName) { }

        public TimeLog(LogLevel level, string aPath, string aAppenderName)
            : base(level, aPath, aAppenderName) { }
    }
}
