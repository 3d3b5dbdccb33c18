/*
 * Writes one add line for Idea to CommonState.Writer and then sets boolAddTag. Nonzero plan and
 * group ids use the id form, and a plan id without a group id uses the group's name. Every other
 * case uses plan and group names. Failures are logged and rethrown.
 */
using Melrorix.Windows.MyClass;
using System;
using RENNOTIA.Log;

namespace Melrorix.Windows.MyClass.BatchLogic
{
    class IdeaAdd : OperationAdd
    {
        public override void Add()
        {
            try
            {
                if (Idea.CpcPlanId != 0 && Idea.GroupID != 0)
                {
                    CommonState.Writer.WriteLine(ComData.GetIdea(this.Idea));
                }
                else if (Idea.CpcPlanId != 0 && Idea.GroupID == 0)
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
