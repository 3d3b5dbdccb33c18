using System;
using System.Collections.Generic;
using RENNOTIA.Bll;

namespace Melrorix.MyControl
{
    /// <summary>
    /// The filters a filter form confirmed, keyed by column name, with the column's map from
    /// shown text to stored value.
    /// </summary>
    public class FilterEventArgs : EventArgs
    {
        public FilterEventArgs(Dictionary<string, BCommon.ParameterType> filters, Dictionary<string, string> fieldMappings)
        {
            Filters = filters;
            FieldMappings = fieldMappings;
        }

        public Dictionary<string, BCommon.ParameterType> Filters { get; private set; }

        public Dictionary<string, string> FieldMappings { get; private set; }
    }
}
