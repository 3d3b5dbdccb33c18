using RENNOTIA.Model;

namespace Melrorix.Windows
{
    /// <summary>A condition offered in a search row's condition list, shown by its text.</summary>
    public class SearItemWhere
    {
        public string Text { get; set; }

        public MelrorixEnum.SearItemWhereType Where { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
