/*
 * Describes one edit to groups: Type picks the field and Value holds a scalar new value, while the
 * word arrays and SelectedGroups carry list-shaped data beside it.
 */
using System.Collections.Generic;

namespace RENNOTIA.Model.Common
{
    public class GroupUpdateValue
    {
        public enum EType
        {
            Name,
            Price,
            Pause,
            NegativeWords
        }

        public EType Type { get; set; }

        public object Value { get; set; }

        public string[] NegativeWords { get; set; }

        public string[] ExactNegativeWords { get; set; }

        /// <summary>
        /// No constructor sets this, so it stays null until assigned.
        /// </summary>
        public List<MGroup> SelectedGroups { get; set; }
    }
}
