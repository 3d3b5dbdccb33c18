/*
 * Holds a list of IDs without duplicates, kept both as Int64 values and as strings. Adding a
 * numeric ID appends it to both lists in step. Adding a string ID appends it only to the string
 * list, so the two lists can differ in length. Null values and repeated values are ignored on
 * every Add path.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Model
{
    /// <summary>
    /// 通行证ID列表
    /// </summary>
    public class MusterID
    {
        /// <summary>
        /// Numeric IDs in insertion order; filled only by the Int64 Add overloads.
        /// </summary>
        private List<Int64> _longs = new List<Int64>();
        private List<String> _strings = new List<String>();

        /// <summary>
        /// 返回Int64类型ID数组
        /// </summary>
        public List<Int64> GetLongList
        {
            get
            {
                return _longs;
            }
        }
        /// <summary>
        /// 返回string类型ID数组
        /// </summary>
        public List<String> GetStringList
        {
            get
            {
                return _strings;
            }
        }

        /// <summary>
        /// 返回string类型ID数组
        /// </summary>
        public string[] GetStrings
        {
            get
            {
                return _strings.ToArray();
            }
        }

        /// <summary>
        /// 合并两个列表将相同的ID只取一条
        /// </summary>
        /// <param name="IDs">另一列表</param>
        public void Add(List<Int64> IDs)
        {
            foreach (var item in IDs)
            {
                Add(item);
            }
        }
        /// <summary>
        /// 添加ID
        /// </summary>
        /// <param name="ID">ID</param>
        public void Add(Int64? ID)
        {
            if (!ID.HasValue)
            {
                return;
            }
            if (_longs.Contains(ID.Value))
            {
                return;
            }
            _longs.Add(ID.Value);
            // The numeric ID's ToString form goes into the string list, so a later Add of that
            // same string is skipped as a duplicate.
            _strings.Add(ID.ToString());
        }
        /// <summary>
        /// 添加ID String类型
        /// </summary>
        /// <param name="uuid">ID</param>
        public void Add(String uuid)
        {
            if (uuid == null)
            {
                return;
            }
            if (_strings.Contains(uuid))
            {
                return;
            }
            // Only the string list grows here, so this ID has no numeric counterpart in
            // GetLongList.
            _strings.Add(uuid);
        }
        /// <summary>
        /// ID列表是否不为空
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // True when at least one numeric ID is held.
                return _longs.Count > 0;
            }
        }

        public bool IsUuidEmpty
        {
            get
            {
                // True when at least one string ID is held, including those added by the numeric
                // overloads.
                return _strings.Count > 0;
            }
        }
    }
}
