/*
 * Builds SELECT statements for a column search on string values. Each value is wrapped in single
 * quotes, with embedded single quotes doubled. Each statement selects SelectName from TabName
 * under a WHERE clause built from the parameter's condition and values. When the list exceeds
 * MaxParaLstCount, GetSqlWhere adds a statement per chunk from OneToList and returns all
 * statements as a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.Model;

namespace RENNOTIA.Interface
{
    public  class ColumnSearchForString: IColumnSearch
    {
        /// <summary>
        /// An instance field here, where the numeric search uses a constant, but it is set to the
        /// same 50 and nothing in this class changes it. It sets both the split threshold and the
        /// chunk size.
        /// </summary>
        private int MaxParaLstCount =50 ;
        public ColumnSearchForString(NonJoinParameterType para)
            : base(para)
        {
        }

        /// <summary>
        /// Doubling each apostrophe keeps a value such as O'Neil inside its quotes, as 'O''Neil'.
        /// </summary>
        private static string EscapeValue(object value)
        {
            return value.ToString().Replace("'", "''");
        }

        private string GetSqlWhere(NonJoinParameterType parameter)
        {
            string str = string.Empty;
            // Returns an empty string when there are no values or no WhereName, or when the
            // condition is not listed below.
            if ((parameter.ListValue != null) && (parameter.ListValue.Count > 0) && parameter.WhereName != null)
            {
                switch (parameter.Condition)
                {
                    case ColumnSearchCondition.In:
                         str = str + " " + parameter.WhereName + " IN(";
                        foreach (object value in parameter.ListValue)
                        {
                            // Every value is quoted, including values that look numeric; e.g. 5
                            // and A give " col IN('5','A')" once the trailing comma is trimmed.
                            str = str + "'" + EscapeValue(value) + "',";
                        }
                        str = str.TrimEnd(",".ToCharArray());
                        str += ")";
                        break;

                    case ColumnSearchCondition.Equal:
                         str += " " + parameter.WhereName.ToString() + " = '" + EscapeValue(parameter.ListValue[0]) + "'";
                        break;

                    case ColumnSearchCondition.Unequal:
                        str += " " + parameter.WhereName.ToString() + " <> '" + EscapeValue(parameter.ListValue[0]) + "'";
                        break;

                    case ColumnSearchCondition.Xes:
                        int count = parameter.ListValue.Count;
                        // With two or more values, the first two are the BETWEEN bounds and are
                        // compared as text. A single value becomes a plain equality test.
                        if (count > 1)
                            str += " " + parameter.WhereName.ToString() + " BetWeen '" + EscapeValue(parameter.ListValue[0]) +
                                  "' And '" + EscapeValue(parameter.ListValue[1]) + "'";
                        else
                            str += " " + parameter.WhereName.ToString() + " = '" + EscapeValue(parameter.ListValue[0]) + "'";
                        break;

                    case ColumnSearchCondition.MoreOrEq: 
                        str += " " + parameter.WhereName + " >= '" + EscapeValue(parameter.ListValue[0]) + "'";
                        break;
                    case ColumnSearchCondition.LessOrEq:
                        str += " " + parameter.WhereName + " <= '" + EscapeValue(parameter.ListValue[0]) + "'";
                        break;

                    case ColumnSearchCondition.Like: 
                        str += " (";
                        foreach (object value in parameter.ListValue)
                        {
                            str = str + " " + parameter.WhereName + " LIKE ";
                            // The tests are joined with or, so a row matches when the column
                            // contains any one of the values.
                            str = str + "'%" + EscapeValue(value) + "%' or";
                        }
                        // TrimEnd strips trailing 'o' and 'r' characters and stops at the closing
                        // quote, so only the final " or" is removed.
                        str = str.TrimEnd("or".ToCharArray());
                        str += " )";
                        break;
                    case ColumnSearchCondition.NotLike:
                        str += " (";
                        foreach (object value in parameter.ListValue)
                        {
                          str = str + " " + parameter.WhereName + " NOT LIKE ";
                            // For NOT LIKE the tests are joined with and, so a row matches only if
                            // the column contains none of the values.
                            str = str + "'%" + EscapeValue(value) + "%' and";
                        }
                        // The trim of a, n and d stops at the closing quote, removing only the
                        // final " and".
                        str = str.TrimEnd("and".ToCharArray());
                        str += " )";
                        break;
                }
                // The condition is wrapped as "select SelectName from TabName Where ...".
                if (!string.IsNullOrEmpty(str))
                    str = "select " + parameter.SelectName.ToString() + " from " + parameter.TabName.ToString() + " Where " + str;
            }
            return str;
        }


        public override List<string> GetSqlWhere()
        {
            NonJoinParameterType parameter = _para as NonJoinParameterType;
            List<string> lstSqlWhere = new List<string>();
            if (parameter != null)
            {
                // Above 50 values the list is split through OneToList, and each chunk gets its own
                // statement.
                if (parameter.ListValue != null && parameter.ListValue.Count > MaxParaLstCount)
                {
                    List<NonJoinParameterType> chunks = OneToList(parameter);
                    if (chunks != null)
                    {
                        foreach (NonJoinParameterType chunk in chunks)
                        {
                            lstSqlWhere.Add(GetSqlWhere(chunk));
                        }                        
                    }
                    
                }
                lstSqlWhere.Add(GetSqlWhere(parameter));
            }
           
            return lstSqlWhere;
        }
        #region CollectionListValue
        private List<NonJoinParameterType> OneToList(NonJoinParameterType njpara)
        {
            List<NonJoinParameterType> lst = new List<NonJoinParameterType> ();
            if (njpara != null && njpara.ListValue != null)
            {
                int count = njpara.ListValue.Count; 
                // Same partition as in the numeric search: the remainder first, then full chunks;
                // e.g. 75 values give chunks of 25 and 50.
                int chunkCount = count % MaxParaLstCount > 0 ? (count / MaxParaLstCount) + 1 : count / MaxParaLstCount;
                int firstChunkSize = count % MaxParaLstCount > 0 ? count % MaxParaLstCount : MaxParaLstCount;
                for (int i = 0; i < chunkCount; i++)
                {
                    NonJoinParameterType newPara = njpara.Clone();
                    newPara.ListValue = new List<object>();
                    if (i == 0)
                    {
                        newPara.ListValue.AddRange(njpara.ListValue.GetRange(0, firstChunkSize));
                        lst.Add(newPara);
                    }
                    else
                    {
                        newPara.ListValue.AddRange(njpara.ListValue.GetRange((i - 1) * MaxParaLstCount + firstChunkSize, MaxParaLstCount));
                        lst.Add(newPara);
                    }

                }
            }
            return lst;
        }
        #endregion 
    }
}
