namespace Melrorix.Windows.MyClass.KRWordLogic
{
    /// <summary>
    /// What Reverser sorts by: the property's name and the direction (asc is the default).
    /// </summary>
    public struct ReverserInfo
    {
        public enum Direction
        {
            ASC = 0,
            DESC = 1,
            asc = ASC,
            desc = DESC
        }

        public string name;
        public Direction direction;
    }
}
