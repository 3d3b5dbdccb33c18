using System.Collections.Generic;
using RENNOTIA.Model;

namespace Melrorix.Present.ViewInterface
{
    /// <summary>
    /// The add-plan dialog (MyPlanAdd): it queues the plans it built in PlansToAdd, and
    /// PlanPresenter.AddPlans validates and stores them.
    /// </summary>
    public interface IPlanAddView
    {
        List<MPlan> PlansToAdd { get; set; }
    }
}
