/*
 * Holds an extra idea with an optional group and plan and sends it to the add or update export by
 * its Tag. The constructors chain, so the fullest one sets ExtraIdea, then Group, then Plan.
 * WriteFile creates an ExtraIdeaAdd or ExtraIdeaUpdate with no arguments, and that object reads
 * Idea, Group and Plan itself. base.WriteFile then runs in every case, and any other Tag writes
 * nothing here.
 */
using RENNOTIA.Model;
using Melrorix.Windows.MyClass;

namespace Melrorix.Windows.MyClass.BatchLogic
{
    class ExtraIdeaState : Decorate
    {
        public ExtraIdeaState(RENNOTIA.Model.MExtraidea extraidea)
        {
            ExtraIdea = extraidea;
        }

        public ExtraIdeaState(RENNOTIA.Model.MExtraidea extraidea, RENNOTIA.Model.MGroup group)
            : this(extraidea)
        {
            this.Group = group;
        }

        public ExtraIdeaState(RENNOTIA.Model.MExtraidea extraidea, RENNOTIA.Model.MGroup group, RENNOTIA.Model.MPlan plan)
            : this(extraidea, group)
        {
            this.Plan = plan;
        }

        public override void WriteFile()
        {
            if (this.ExtraIdea.Tag == RENNOTIA.Model.MelrorixEnum.OnlineType.Add)
            {
                new ExtraIdeaAdd().Add();
            }
            else if (this.ExtraIdea.Tag == RENNOTIA.Model.MelrorixEnum.OnlineType.Update)
            {
                new ExtraIdeaUpdate().Update();
            }

            base.WriteFile();
        }
    }
}
