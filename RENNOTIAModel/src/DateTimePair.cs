using System;

namespace RENNOTIA.Model
{
    /// <summary>
    /// A date range of a report request, first and last day both included.
    /// </summary>
    public class DateTimePair
    {
        public DateTime BeginDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
