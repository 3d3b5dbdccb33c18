namespace Melrorix.Present
{
    /// <summary>
    /// Implemented by the dialogs that edit selected keywords in bulk (MyPreSuffix, MyTextReplace).
    /// They ask KeywordPresenter.GetKeywordValidate about each edited keyword and need nothing
    /// else from it, so the interface declares no members.
    /// </summary>
    public interface IKeywordUpdateView
    {
    }
}
