/*
 * Defines small value types for describing queries and async results: a database key, a sort, a
 * where condition, a grouping and a row range, plus callback result models and a row-binding key.
 * The keyed types build a text form in ToString, take their hash from that text, and count two
 * objects as equal when the hashes match. SqlWhere nests further SqlWhere items in Wheres, forming
 * a condition tree, and has no equality override.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Model {
    public class DBKey {
        public string Key { get; set; }
        public DBType Type { get; set; }

        public override string ToString() {
            // A null or empty Key gives only the type name; otherwise the type and the key are
            // joined by an underscore, so key "a" gives the type name followed by "_a".
            if (string.IsNullOrEmpty(Key)) {
                return Type.ToString();
            } else {
                return Type.ToString() + "_" + Key;
            }
        }

        public override int GetHashCode() {
            return ToString().GetHashCode();
        }

        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            // Equality is decided by hash codes alone, and the argument's type is not checked, so
            // any object with a matching hash compares equal.
            return GetHashCode().Equals(obj.GetHashCode());
        }
    }

    /// <summary>
    /// 排序
    /// </summary>
    public class SqlSort {
        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnName { get; set; }
        /// <summary>
        /// 排序方式
        /// </summary>
        public Order Order { get; set; }

        public override string ToString() {
            // A null ColumnName concatenates as empty, so the text then starts with a space before
            // the order name.
            return ColumnName + " " + Order.ToString();
        }

        public override int GetHashCode() {
            return ToString().GetHashCode();
        }

        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            // An exact type match is required, so an instance of a subclass never equals a
            // SqlSort.
            if (typeof(SqlSort) != obj.GetType()) {
                return false;
            }
            if (GetHashCode() == obj.GetHashCode()) {
                return true;
            } else {
                return false;
            }
        }
    }

    /// <summary>
    /// Sql Where
    /// </summary>
    public class SqlWhere {
        /// <summary>
        /// 字段名
        /// </summary>
        public string ColumnName { get; set; }

        public object Value { get; set; }
        /// <summary>
        /// 查询标记
        /// </summary>
        public SearchSign Search { get; set; }

        public string TableName { get; set; }
        /// <summary>
        /// 与其它where 连接方式
        /// </summary>
        public ConnectionSign Connection { get; set; }

        /// <summary>
        /// 其它列条件
        /// </summary>
        public List<SqlWhere> Wheres { get; set; }
    }

    public class SqlGroup {
        public string[] ColumnName { get; set; }

        public override string ToString() {
            // Null and empty arrays both give an empty string and so compare equal; {"a","b"}
            // gives "a,b".
            if (ColumnName == null || ColumnName.Length == 0) {
                return string.Empty;
            }
            return string.Join(",", ColumnName);
        }

        public override int GetHashCode() {
            return ToString().GetHashCode();
        }

        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            if (typeof(SqlGroup) != obj.GetType()) {
                return false;
            }
            if (GetHashCode() == obj.GetHashCode()) {
                return true;
            } else {
                return false;
            }
        }
    }

    public class SqlLimit {
        public int StartLine { get; set; }

        public int EndLine { get; set; }

        public override string ToString() {
            // StartLine 0 and EndLine 50 give "0|50"; the bar keeps 1,23 apart from 12,3.
            return StartLine + "|" + EndLine.ToString();
        }

        public override int GetHashCode() {
            return ToString().GetHashCode();
        }

        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            if (typeof(SqlLimit) != obj.GetType()) {
                return false;
            }
            if (GetHashCode() == obj.GetHashCode()) {
                return true;
            } else {
                return false;
            }
        }


    }

    public class MyAsyncCallbackModel {
        public Exception Exception { get; set; }
        /// <summary>
        /// 总数
        /// </summary>
        public int Totality { get; set; }
        /// <summary>
        /// 当前累加
        /// </summary>
        public int CurrentNumber { get; set; }

        public StateType State { get; set; }

        /// <summary>
        /// An enum field defaults to its first member, so State reads Succeed until it is set.
        /// </summary>
        public enum StateType {
            /// <summary>
            /// 已完成
            /// </summary>
            Succeed,
            /// <summary>
            /// 失败
            /// </summary>
            Failure,
            /// <summary>
            /// 事件触发
            /// </summary>
            Active
        }

        /// <summary>
        /// 自定义参数
        /// </summary>
        public object Tag { get; set; }
    }
    /// <summary>
    /// Adds no members; the three subclasses only let handlers tell insert, update and delete
    /// results apart by type.
    /// </summary>
    public class InsertAsyncCallbackEventResult : MyAsyncCallbackModel {

    }
    public class UpdateAsyncCallbackEvnetResult : MyAsyncCallbackModel {

    }
    public class DeleteAsyncCallbackEvnetResult : MyAsyncCallbackModel {

    }

    public class BindingKey {
        public int RowIndex { get; set; }

        public int State { get; set; }

        public override string ToString() {
            // State 2 and RowIndex 7 give "2,7"; the comma keeps 12,3 apart from 1,23.
            return State+","+RowIndex;
        }

        public override int GetHashCode() {
            return ToString().GetHashCode();
        }

        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            if (typeof(BindingKey) != obj.GetType()) {
                return false;
            }
            if (GetHashCode() == obj.GetHashCode()) {
                return true;
            } else {
                return false;
            }
        }
    }
}
