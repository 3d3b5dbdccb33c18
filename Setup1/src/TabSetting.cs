using System;

using System.Collections.Generic;


using System.Xml.Serialization;



namespace Setup1

{
    /// <summary>

    /// 自定义仪表盘各个Tab指标名称与显示与否设置

    /// </summary>

    [Serializable]

    public class TabSetting

    {

        /// <summary>

        /// 自定义Tab设置

        /// </summary>

        [XmlElement("Tab")]

        public List<TabColumnsSetting> Tab { get; set; }

    }



    /// <summary>

    /// 自定义Tab每个指标列的设置

    /// </summary>

    [Serializable]

    public class TabColumnsSetting

    {

        /// <summary>

        /// Tab标签名

        /// </summary>

        [XmlAttribute("Name")]

        public string TabName { get; set; }

        /// <summary>

        /// 列项设置

        /// </summary>

        [XmlElement("Column")]

        public List<TabColumnSetting> Columns { get; set; }

    }



    /// <summary>

    /// 自定义Tab某个指标列的设置

    /// </summary>

    [Serializable]

    public class TabColumnSetting

    {

        /// <summary>

        /// 列标题

        /// </summary>

        [XmlAttribute("Name")]

        public string ColumnName { get; set; }

        /// <summary>

        /// 是否显示

        /// </summary>

        [XmlAttribute("Visible")]

        public bool ColumnVisible { get; set; }

    }

}
