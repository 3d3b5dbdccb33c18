/*
 * Writes one add line to CommonState.Writer and then sets boolAddTag. The branch is chosen from
 * ExtraIdea's plan and group ids, while the line is built from Idea, Group and Plan. Both ids
 * nonzero use the id form, a plan id alone uses the group name, and any other case uses names.
 * Errors are logged and rethrown.
 */
using Melrorix.Windows.MyClass;
using System;
using RENNOTIA.Log;

namespace Melrorix.Windows.MyClass.BatchLogic
{
    class ExtraIdeaAdd : OperationAdd
    {
        public override void Add()
        {
            try
            {
                if (ExtraIdea.CpcPlanId != 0 && ExtraIdea.GroupId != 0)
                {
                    CommonState.Writer.WriteLine(ComData.GetIdea(this.Idea));
                }
                else if (ExtraIdea.CpcPlanId != 0 && ExtraIdea.GroupId == 0)
                {
                    CommonState.Writer.WriteLine(ComData.GetIdea(this.Idea, this.Group));
                }
                else
                {
                    CommonState.Writer.WriteLine(ComData.GetIdea(this.Plan, this.Group, this.Idea));
                }
                CommonState.boolAddTag = true;
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error(ex.Message, ex);

                throw ex;
            }
        }
    }
}
