/*
 * Base for column searches: it keeps the constructor's parameter and leaves building the statement
 * list to subclasses.
 */
using System.Collections.Generic;
using RENNOTIA.Model;

namespace RENNOTIA.Interface
{
    public abstract class IColumnSearch
    {
        protected BaseParameterType _para;
        public abstract List<string> GetSqlWhere();
        public IColumnSearch(BaseParameterType para)
        {
            _para = para;
        }

        public string GetSelectName()
        {
            return _para.SelectName;
        }
    }
}
