/*
 * Builds SELECT statements for a column search on non-string values. Each statement selects
 * SelectName from TabName, with a WHERE clause built from the parameter's condition and value
 * list. Values that are numeric types, or whose text parses as a finite number, go into the SQL
 * unquoted; all other values go in as quoted text. When the list holds more than 50 values,
 * GetSqlWhere splits it into chunks through OneToList and builds a statement per chunk, returning
 * the statements as a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using RENNOTIA.Model;

namespace RENNOTIA.Interface
{
    public  class ColumnSearchForOther : IColumnSearch
    {
        /// <summary>
        /// Largest value list handled without splitting, and the size of each chunk after the first
        /// in OneToList.
        /// </summary>
        private const int MaxParaLstCount = 50;

        public ColumnSearchForOther(NonJoinParameterType para)
            : base(para)
        {
        }

        /// <summary>
        /// TypeCode values Boolean through Decimal cover bool and the integer and floating types;
        /// Char is excluded so a character is handled as text. The invariant culture keeps '.' as
        /// the decimal point. For example, 2.5 gives 2.5, the string "12" passes the parse and is
        /// written as 12, and "O'Neil" becomes 'O''Neil'.
        /// </summary>
        private static string FormatValue(object value)
        {
            TypeCode code = Convert.GetTypeCode(value);
            if (code >= TypeCode.Boolean && code <= TypeCode.Decimal && code != TypeCode.Char)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            string text = value.ToString();
            double number;
            // NaN and infinity are rejected so that text such as "NaN" or "Infinity" is quoted
            // rather than written bare.
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                && !double.IsNaN(number) && !double.IsInfinity(number))
                return text;
            return "'" + text.Replace("'", "''") + "'";
        }

        private string GetSqlWhere(NonJoinParameterType parameter)
        {
            string str = string.Empty;
            string nullTest = string.Empty;
            // Without values or a WhereName, or with a condition not listed below, str stays empty
            // and an empty string is returned instead of a statement.
            if ((parameter.ListValue != null) && (parameter.ListValue.Count > 0) && parameter.WhereName != null)
            {
                switch (parameter.Condition)
                {
                    case ColumnSearchCondition.In:
                        nullTest = string.Empty;
                        str = str + " " + parameter.WhereName + " IN(";
                        foreach (object value in parameter.ListValue)
                        {
                            // A value whose text is null, in any letter case, is left out of the
                            // IN list and becomes an OR ... is NULL test. Several such values
                            // still give one test, because nullTest is overwritten.
                            if (value.ToString().ToLower() == "null")
                            {
                                nullTest = " or " + parameter.WhereName.ToString() + " is NULL ";
                            }
                            else
                            {
                                str = str + FormatValue(value) + ",";
                            }
                        }
                        // Drops the comma after the last value; e.g. values 1 and "a" give " col
                        // IN(1,'a')".
                        str = str.TrimEnd(",".ToCharArray());
                        str = str + ")" + nullTest;                        
                        break;

                    case ColumnSearchCondition.Equal:
                        nullTest = string.Empty;
                        object val = parameter.ListValue[0];
                        // A null value yields "col is NULL " instead of "= NULL", which would
                        // match no row in SQL.
                        if (val.ToString().ToLower() == "null")
                            nullTest = parameter.WhereName.ToString() + " is NULL ";
                        else
                            str += " " + parameter.WhereName.ToString() + " = " + FormatValue(parameter.ListValue[0]);
                        str += nullTest;
                        break;

                    case ColumnSearchCondition.Xes: 
                        int count = parameter.ListValue.Count;
                        // Xes is written as BETWEEN the first two values, and any further values
                        // are ignored. With a single value both bounds are that value, so the test
                        // acts as an equality.
                        if (count > 1)
                            str += " " + parameter.WhereName.ToString() + " BetWeen " + FormatValue(parameter.ListValue[0]) +
                                  " And " + FormatValue(parameter.ListValue[1]);
                        else
                            str += " " + parameter.WhereName.ToString() + " BetWeen " + FormatValue(parameter.ListValue[0]) +
                                  " And " + FormatValue(parameter.ListValue[0]);
                        break;

                    case ColumnSearchCondition.MoreOrEq:
                         str += " " + parameter.WhereName + " >=" + FormatValue(parameter.ListValue[0]);
                        break;
                    case ColumnSearchCondition.LessOrEq:
                        str += " " + parameter.WhereName + " <=" + FormatValue(parameter.ListValue[0]);
                        break;
                    case ColumnSearchCondition.Unequal:
                        str += " " + parameter.WhereName + " <> " + FormatValue(parameter.ListValue[0]);
                        break;
                    case ColumnSearchCondition.Like: 
                        str += " (";
                        foreach (object value in parameter.ListValue)
                        {
                            str = str + " " + parameter.WhereName + " LIKE ";
                            // Each value is wrapped in %...% inside double quotes, with embedded
                            // double quotes doubled, and the tests are joined with or.
                            str = str + "\"%" + value.ToString().Replace("\"", "\"\"") + "%\" or";
                        }
                        // TrimEnd removes trailing 'o' and 'r' characters, not the word. It stops
                        // at the closing quote, so only the final " or" goes and a space is left
                        // before the parenthesis.
                        str = str.TrimEnd("or".ToCharArray());
                        str += " )";
                        break;
                    case ColumnSearchCondition.NotLike:
                        str += " (";
                        foreach (object value in parameter.ListValue)
                        {
                            str = str + " " + parameter.WhereName + " NOT LIKE ";
                            str = str + "\"%" + value.ToString().Replace("\"", "\"\"") + "%\" and";
                        }
                        // Same trim, using the characters a, n and d; the closing quote before the
                        // final " and" ends it.
                        str = str.TrimEnd("and".ToCharArray());
                        str += " )";
                        break;
                }
                // For example, a SelectName of Id and a TabName of T give "select Id from T Where
                // Id IN(1,2)".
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
                // Splitting starts only above 50 values, so a list of exactly 50 produces a single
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
        /// <summary>
        /// The remainder goes into the first chunk and each later chunk holds exactly 50 values, so
        /// the ranges cover the list without overlap. For example, 120 values give chunkCount 3 and
        /// firstChunkSize 20, with ranges 0–19, 20–69 and 70–119; 100 values give two chunks of 50.
        /// </summary>
        private List<NonJoinParameterType> OneToList(NonJoinParameterType njpara)
        {
            List<NonJoinParameterType> lst = new List<NonJoinParameterType> ();
            if (njpara != null && njpara.ListValue != null)
            {
                int count = njpara.ListValue.Count; 
                int chunkCount = count % MaxParaLstCount > 0 ? (count / MaxParaLstCount) + 1 : count / MaxParaLstCount;
                int firstChunkSize = count % MaxParaLstCount > 0 ? count % MaxParaLstCount : MaxParaLstCount;
                for (int i = 0; i < chunkCount; i++)
                {
                    NonJoinParameterType newPara = njpara.Clone();
                    // Assigning a new list to the clone means the AddRange calls below fill only
                    // this chunk and leave njpara.ListValue unchanged.
                    newPara.ListValue = new List<object>();
                    if (i == 0)
                    {
                        newPara.ListValue.AddRange(njpara.ListValue.GetRange(0, firstChunkSize));
                        lst.Add(newPara);
                    }
                    else
                    {
                        // The offset skips the first chunk and the i-1 full chunks before this
                        // one; e.g. i = 2 with firstChunkSize 20 starts at 70.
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
