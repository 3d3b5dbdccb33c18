namespace Melrorix.Present.ViewInterface
{
    /// <summary>
    /// Implemented by the plan list tab (MyPlan). That screen loads and saves its rows through the business classes
    /// itself and no presenter calls back into it, so the interface declares no members.
    /// </summary>
    public interface IPlanListView
    {
    }
}
