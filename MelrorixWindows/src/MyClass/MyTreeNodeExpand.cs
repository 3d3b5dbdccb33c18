/*
 * Keeps one shared map of which top-level tree nodes should be expanded and reapplies it to a
 * TreeView. Also defines the event arguments that describe a download request, and a comparer that
 * orders objects by a named property found through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Common;
using RENNOTIA.Bll;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyClass
{
    public class MyTreeNodeExpand
    {
        /// <summary>
        /// Static and shared by every TreeView passed to Expand. The keys are MyTreeNode.NodeID
        /// values.
        /// </summary>
        public static Dictionary<string, bool> IsExpand { get; set; }
        /// <summary>
        /// Looks only at top-level nodes. A null or empty map returns at once. An unknown NodeID is
        /// added with the node's current state and left alone. A known ID mapped to true is
        /// expanded, and one mapped to false is not collapsed. Every node must be a MyTreeNode,
        /// because the as-cast yields null otherwise.
        /// </summary>
        public static void Expand(TreeView tv)
        {
            if (IsExpand == null || IsExpand.Count < 1)
            {
                return;
            }
            foreach (TreeNode node in tv.Nodes)
            {
                MyTreeNode treeNode = node as MyTreeNode;
                if (!IsExpand.ContainsKey(treeNode.NodeID))
                {
                    IsExpand.Add(treeNode.NodeID, treeNode.IsExpanded);
                    continue;
                }
                if (IsExpand[treeNode.NodeID])
                {
                    node.Expand();
                }
            }
        }
    }
    /// <summary>
    /// Describes a download. Each constructor sets one or two more fields than the one before it.
    /// Fields left unset keep their defaults: false for IsDeleteAccount, the enum's default for
    /// DataType, and a new DateTimePair for DtRange.
    /// </summary>
    public class DownLoadInfoEventArgs : EventArgs
    {
        public DownLoadInfoEventArgs()
        {
        }

        public DownLoadInfoEventArgs(MUser user, List<long> ids, MelrorixEnum.DataDown type, bool del)
        {
            this.user = user;
            this.ids = ids;
            this.downloadType = type;
            this.isDeleteAccount = del;
        }

        public DownLoadInfoEventArgs(MUser user, List<long> ids, MelrorixEnum.DataDown type, bool del, DataDownLoadType dataDownloadType)
        {
            this.user = user;
            this.ids = ids;
            this.downloadType = type;
            this.isDeleteAccount = del;
            this.dataDownloadType = dataDownloadType;
        }

        public DownLoadInfoEventArgs(MUser user, List<long> ids, MelrorixEnum.DataDown type, bool del, DataDownLoadType dataDownloadType,DateTimePair dtRange)
        {
            this.user = user;
            this.ids = ids;
            this.downloadType = type;
            this.isDeleteAccount = del;
            this.dataDownloadType = dataDownloadType;
            this.dtRange = dtRange;
        }

        private MUser user;
        public MUser User
        {
            get
            {
                return this.user;
            }
        }
        private List<long> ids;
        public List<long> Ids
        {
            get
            {
                return this.ids;
            }
        }
        private MelrorixEnum.DataDown downloadType;
        public MelrorixEnum.DataDown Type
        {
            get
            {
                return this.downloadType;
            }
        }
        private Boolean isDeleteAccount = false;
        public Boolean IsDeleteAccount
        {
            get
            {
                return this.isDeleteAccount;
            }
        }
        private DataDownLoadType dataDownloadType;
        public DataDownLoadType DataType
        {
            get
            {
                return this.dataDownloadType;
            }
        }
        /// <summary>
        /// Starts as a new instance, so DtRange is never null unless a caller assigns null.
        /// </summary>
        private RENNOTIA.Model.DateTimePair dtRange = new RENNOTIA.Model.DateTimePair();

        public RENNOTIA.Model.DateTimePair DtRange
        {
            get { return dtRange; }
            set { dtRange = value; }
        }
    }
    /// <summary>
    /// Orders objects by the property named in the descriptor, looked up on each object's runtime
    /// type.
    /// </summary>
    public class ObjectPropertyCompare<T> : System.Collections.Generic.IComparer<T>
    {
        private System.ComponentModel.PropertyDescriptor property;
        private System.ComponentModel.ListSortDirection direction;
        public ObjectPropertyCompare(System.ComponentModel.PropertyDescriptor property, System.ComponentModel.ListSortDirection direction)
        {
            this.property = property;
            this.direction = direction;
        }
        public int Compare(T x, T y)
        {
            // If the runtime type has no property with that name, GetProperty returns null and the
            // call throws. A null value for x throws later in this method.
            object xValue = x.GetType().GetProperty(property.Name).GetValue(x, null);
            object yValue = y.GetType().GetProperty(property.Name).GetValue(y, null);
            int result;
            if (xValue is IComparable)//可比较的类型
            {
                // Uses x's own ordering. Built-in types throw ArgumentException when y's value is
                // of another type.
                result = ((IComparable)xValue).CompareTo(yValue);
            }
            else if (xValue.Equals(yValue))//实现了相等
            {
                result = 0;
            }
            else //使用转化成字符串来比
            {
                // Falls back to string comparison, so numbers are ordered as text: "10" comes
                // before "9".
                result = xValue.ToString().CompareTo(yValue.ToString());
            }
            if (direction == System.ComponentModel.ListSortDirection.Ascending)
            {
                return result;
            }
            else
            {
                // Descending order flips the sign, so 1 becomes -1 and 0 stays 0.
                return result * (-1);
            }
        }
    }
}
