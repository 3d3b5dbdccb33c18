/*
 * Wraps an idea with an optional group and plan and sends it to the add or update export by its
 * Tag. The constructors chain to set Idea, then Group, then Plan. WriteFile runs IdeaAdd or
 * IdeaUpdate, which read these values themselves, and then always calls base.WriteFile.
 */
using RENNOTIA.Model;
using Melrorix.Windows.MyClass;

namespace Melrorix.Windows.MyClass.BatchLogic
{
    class IdeaState:Decorate
    {
        public IdeaState(RENNOTIA.Model.MIdea idea)
        {
            this.Idea = idea;
        }

        public IdeaState(RENNOTIA.Model.MIdea idea,RENNOTIA.Model.MGroup group)
            :this(idea)
        {
            this.Group = group;
        }

        public IdeaState(RENNOTIA.Model.MIdea idea, RENNOTIA.Model.MGroup group, RENNOTIA.Model.MPlan plan)
            : this(idea,group)
        {
            this.Plan = plan;
        }

        public override void WriteFile()
        {
            if (this.Idea.Tag == RENNOTIA.Model.MelrorixEnum.OnlineType.Add)
            {
                new IdeaAdd().Add();
            }
            else if (this.Idea.Tag == RENNOTIA.Model.MelrorixEnum.OnlineType.Update)
            {
                new IdeaUpdate().Update();
            }

            base.WriteFile();
        }
    }
}
