using System;



using System.Xml.Serialization;



namespace Setup1

{
    /// <summary>

    /// 系统参数设置

    /// </summary>

    [Serializable]

    public class SystemSetting

    {

        /// <summary>

        /// 报告类型

        /// </summary>

        [XmlElement("ReportType")]

        public string ReportType { get; set; }

        /// <summary>

        /// 报告统计天数

        /// </summary>

        [XmlElement("ReportDays")]

        public int ReportDays { get; set; }

        /// <summary>

        /// 语言类型

        /// </summary>

        [XmlElement("Language")]

        public LanguageType Language { get; set; }

        /// <summary>

        /// 关闭方式

        /// </summary>

        [XmlElement("CloseType")]

        public string CloseType { get; set; }

        /// <summary>

        /// 是否开机自动启动

        /// </summary>

        [XmlElement("AutoRun")]

        public bool AutoRun { get; set; }

        /// <summary>

        /// 是否自动安装最新版本客户端

        /// </summary>

        [XmlElement("AutoUpdate")]

        public bool AutoUpdate { get; set; }



        /// <summary>

        /// 推广版本号

        /// </summary>

        [XmlElement("VersionCode")]

        public string VersionCode { get; set; }

    }

}
