/*
 * Describes a search on a column filtered directly by a list of values, with no join table.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.Model;

namespace RENNOTIA.Interface
{
    public class NonJoinParameterType : BaseParameterType
    {
        private List<Object> _lstValue = new List<Object>();
        public List<Object> ListValue { get { return _lstValue; } set { _lstValue = value; } }

        public NonJoinParameterType() { }

        public NonJoinParameterType(string _wherename, string _selectedname, string _tabname, RENNOTIA.Model.ColumnSearchCondition cond, List<Object> lstvalue, bool isString)
        {
            WhereName = _wherename;
            SelectName = _selectedname;
            TabName = _tabname;
            Condition = cond;
            this._lstValue = lstvalue;
            IsStringType = isString;
        }

        /// <summary>
        /// The clone shares the value list with this instance, so adding to the clone's ListValue
        /// also changes the original.
        /// </summary>
        public NonJoinParameterType Clone() 
        {
            return new NonJoinParameterType(this.WhereName, this.SelectName
                , this.TabName, this.Condition, this._lstValue, this.IsStringType);
        }
    }
}
