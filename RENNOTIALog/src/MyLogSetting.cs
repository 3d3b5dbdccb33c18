/*
 * Builds a standalone log4net setup on each call and returns a logger from it. The setup has a new
 * GUID-named repository, one rolling file appender and a root level taken from LogLevel. Because
 * every call gets its own repository, loggers with different levels and files do not share
 * configuration.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using log4net.Repository;
using log4net.Repository.Hierarchy;
using System;
using System.IO;

namespace RENNOTIA.Log
{
    /// <summary>
    /// 日志
    /// </summary>
    public class MyLogSetting
    {
        public static ILog SetConfig(LogLevel level, string aPath, string aAppenderName)
        {
            // A GUID with its dashes removed gives a unique repository name, so the new repository
            // does not clash with existing ones.
            ILoggerRepository repository = LogManager.CreateRepository(Guid.NewGuid().ToString().Replace("-", string.Empty));

            // Files go under BaseDirectory\log\{appender}\, or log\{aPath}\{appender}\ when a path
            // is given. With StaticLogFileName false, the date pattern is appended to that
            // directory, giving one file per hour named like "yyyy-MM-dd HH.log".
            RollingFileAppender roll = new RollingFileAppender()
            {
                //配置文件名称
                Name = aAppenderName,

                //文件目录
                File = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(aPath) ? string.Format("log\\{0}\\", aAppenderName) : string.Format("log\\{0}\\{1}\\", aPath, aAppenderName)),
                
                AppendToFile = true,
                //备份文件数量不限
                MaxSizeRollBackups = -1,
                //日志记录配置信息中的MaximumFileSize字段单文件容量为2MB
                MaximumFileSize = "2MB",
                //日志记录配置信息中的RollingStyle字段按照日期来进行滚动记录
                RollingStyle = RollingFileAppender.RollingMode.Date,
                //日期模式为每小时创建一个文件
                DatePattern = "yyyy-MM-dd HH\".log\"",
                //日志文件名不固定，随日期变化
                StaticLogFileName = false,
                //日志文件锁模式为MinimalLock，自动选择录写模 式来尽量缩短Write的时间
                LockingModel = new FileAppender.MinimalLock(),
                //使用PatternLayout类作为代码中的参数，Layout设置为自定义的日志格式.比[%timestamp][%-5level][%thread]%c{3}-%m%n更加详细
                Layout = new PatternLayout("[%date{ISO8601}] [%p] [%r] [%t] [%m]%n"),
            };
            //激活以上设置
            roll.ActivateOptions();

            //得到库
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository(repository.Name);

            //得到Root Logger
            hierarchy.Root.Level = hierarchy.LevelMap[level.ToString()];
            // The root level is set before the appender is attached. level.ToString(), for example
            // "WARN", must exist as a key in LevelMap.
            BasicConfigurator.Configure(repository, roll);

            //记录库配置成功
            hierarchy.Configured = true;
            // The logger is named after the appender and inherits the root level and appender of
            // the new repository.
            ILog Print = LogManager.GetLogger(repository.Name, aAppenderName);
            return Print;
        }
    }
}
