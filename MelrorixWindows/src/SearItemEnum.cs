namespace Melrorix.Windows
{
    /// <summary>
    /// One choice of a search row's value list (a status, pause state or match type): the text
    /// shown and the value searched for.
    /// </summary>
    public class SearItemEnum
    {
        public string Text { get; set; }

        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
