/*
 * Writes Idea as an update line to WriterUpdate, then marks that an update line exists.
 */
using Melrorix.Windows.MyClass.BatchLogic;

namespace Melrorix.Windows.MyClass.BatchLogic
{
    class ExtraIdeaUpdate : OperationUpdate
    {
        public override void Update()
        {
            CommonState.WriterUpdate.WriteLine(ComData.UpdateIdea(this.Idea));
            CommonState.boolUpTag = true;
        }
    }
}
