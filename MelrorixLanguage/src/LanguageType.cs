namespace Melrorix.Language
{
    /// <summary>
    /// The interface languages the program names (see CommonMethod.GetLanguage in 001).
    /// </summary>
    public enum LanguageType
    {
        SimpleChinese,
        English
    }
}
