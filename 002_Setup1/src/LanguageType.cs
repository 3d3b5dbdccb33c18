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
