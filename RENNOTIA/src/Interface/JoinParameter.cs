/*
 * Describes join searches. Each JoinElementType is one condition on a column of the join table.
 * JoinParameterType adds the join table name and a list of those elements to the base filter.
 * OneToList in ColumnSearchRst relies on the Clone methods to build value batches.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.Model;

namespace RENNOTIA.Interface
{
    //内联查询(查连接表)方式
    public class JoinElementType
    {
        public String JoinName; //等于列
        public ColumnSearchCondition JoinCondition;
        public List<Object> LstJoinValue;
        public bool IsStringType = false;

        public JoinElementType() { }

        /// <summary>
        /// lstvalue is stored by reference, not copied.
        /// </summary>
        public JoinElementType(string joinname, ColumnSearchCondition joincondition, List<Object> lstvalue,bool isString)
        {
            JoinName = joinname;
            JoinCondition = joincondition;
            LstJoinValue = lstvalue;
            IsStringType = isString;
        }

        /// <summary>
        /// The copy shares LstJoinValue with this element, so callers that need separate values
        /// must assign a new list, as OneToList does.
        /// </summary>
        public JoinElementType Clone()
        {
            return new JoinElementType(JoinName, JoinCondition, LstJoinValue, IsStringType);
        }
    }

    //查连接表类
    public class JoinParameterType:BaseParameterType
    {
        public string JoinTabName; //连接表
        public List<JoinElementType> lstJoinElemt = new List<JoinElementType>();
        public JoinParameterType() { }
        public JoinParameterType(string name, string _selectedname
            , string _tabname, RENNOTIA.Model.ColumnSearchCondition cond, string jtabname, List<JoinElementType> lstElem)
        {
            WhereName = name;
            TabName = _tabname;
            Condition = cond;
            JoinTabName = jtabname;
            // A null lstElem leaves an empty element list. Otherwise the elements are copied into
            // a new list, but the elements themselves are shared.
            int cnt = lstElem == null ? 0 : lstElem.Count;

            lstJoinElemt = new List<JoinElementType>();

            for (int i = 0; i < cnt; i++)
            {
                lstJoinElemt.Add(lstElem[i]);
            }

            SelectName = _selectedname;
        }

        /// <summary>
        /// The clone has its own element list but shares every JoinElementType. IsStringType is not
        /// passed to the constructor, so the clone keeps the default false.
        /// </summary>
        public JoinParameterType Clone() 
        {
            return new JoinParameterType(this.WhereName, this.SelectName
                , this.TabName, this.Condition, this.JoinTabName, this.lstJoinElemt);
        }
    }
}
