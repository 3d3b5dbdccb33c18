namespace Setup1
{
    /// <summary>
    /// WriteSystemConfig maps the wizard's language choice onto these values.
    /// </summary>
    public enum LanguageType
    {
        zh_CHS,
        en_US
    }
}

namespace Melrorix.Windows.MyClass
{
    /// <summary>Setting.xml's language, written by WriteSystemConfig; the rest of Config is in 001's Setting.cs.</summary>
    public partial class Config
    {
        [System.Xml.Serialization.XmlElement("Language")]
        public Setup1.LanguageType Language { get; set; }
    }
}
