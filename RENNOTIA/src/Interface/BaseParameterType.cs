/*
 * Holds the column names, table name, condition and quoting flag that every column search
 * parameter shares.
 */
using RENNOTIA.Model;

namespace RENNOTIA.Interface
{
    public class BaseParameterType
    {
        public string WhereName;
        public string SelectName;
        public string TabName;
        public RENNOTIA.Model.ColumnSearchCondition Condition;
        public bool IsStringType = false;
    }
}
