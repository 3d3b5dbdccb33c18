namespace Melrorix.Present
{
    /// <summary>
    /// Implemented by the idea list tab (MyIdea), which saves its edits through the business
    /// classes itself; no presenter calls back into it, so the interface declares no members.
    /// </summary>
    public interface IIdeaUpdateView
    {
    }
}
