/*
 * Appends the idea's update line to WriterUpdate and then sets boolUpTag.
 */
namespace Melrorix.Windows.MyClass.BatchLogic
{
	internal class IdeaUpdate : MyClass.BatchLogic.OperationUpdate
	{
		public override void Update()
		{
			CommonState.WriterUpdate.WriteLine(ComData.UpdateIdea(this.Idea));
			CommonState.boolUpTag = true;
		}
	}
}
