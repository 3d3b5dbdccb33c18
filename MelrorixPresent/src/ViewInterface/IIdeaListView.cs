namespace Melrorix.Present.ViewInterface
{
    /// <summary>
    /// Implemented by the idea list tab (MyIdea). That screen loads and saves its rows through the business classes
    /// itself and no presenter calls back into it, so the interface declares no members.
    /// </summary>
    public interface IIdeaListView
    {
    }
}
