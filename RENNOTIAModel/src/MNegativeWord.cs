/*
 * Holds one negative-word entry for a promotion plan: the plan's identifier and name, a flag, and
 * a source and a destination word. Each is a property over a private backing field with no checks.
 */
namespace RENNOTIA.Model
{
    public class MNegativeWord
    {
        public string Planuuid
        {
            get { return this.planuuid; }
            set { this.planuuid = value; }
        }
        public string PlanName
        {
            get { return this.planname; }
            set { this.planname = value; }
        }
        public bool IsNegative
        {
            get { return this.isNegative; }
            set { this.isNegative = value; }
        }
        public string SrcWord
        {
            get { return this.srcWord; }
            set { this.srcWord = value; }
        }
        public string DstWord
        {
            get { return this.dstWord; }
            set { this.dstWord = value; }
        }

        string planuuid;
        string planname;
        /// <summary>
        /// IsNegative stays false until it is set.
        /// </summary>
        bool isNegative = false;
        string srcWord;
        string dstWord;
    }
}
