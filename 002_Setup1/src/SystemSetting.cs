using System.Xml.Serialization;
using Setup1;



namespace Melrorix.Windows.MyClass

{
    /// <summary>

    /// 系统参数设置: 安装程序写入的语言；其余各项在Setting.cs的Config里

    /// </summary>

    public partial class Config

    {

        /// <summary>

        /// 语言类型

        /// </summary>

        [XmlElement("Language")]

        public LanguageType Language { get; set; }

    }

}
