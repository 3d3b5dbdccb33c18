using System.Windows.Forms;
using RENNOTIA.Model;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Node of the account tree: a plan or a group of one account, with its uuid (NodeID), the
    /// account's database key, its pause flag, local error state and online state. Text shows
    /// MyText followed by Count in brackets. A plan node starts with one empty child named "PLAN"
    /// (a MyTreeNode without NodeID) so that it can be expanded before its groups are loaded;
    /// loading removes it.
    /// </summary>
    public class MyTreeNode : TreeNode
    {
        /// <summary>What a node stands for.</summary>
        public enum MelrorixType
        {
            DAccount,
            PLAN,
            GROUP
        }

        private string myText = string.Empty;
        private int count;

        public MyTreeNode(MelrorixType type, string nodeId, bool pause, long accountId)
        {
            NodeType = type;
            NodeID = nodeId;
            Name = nodeId;
            Pause = pause;
            DBKey = new DBKey { Type = DBType.Melrorix, Key = accountId.ToString() };
            if (type == MelrorixType.PLAN)
                Nodes.Add(new MyTreeNode(MelrorixType.DAccount, null, false, accountId) { Name = MelrorixType.PLAN.ToString() });
        }

        public MelrorixType NodeType { get; private set; }

        /// <summary>Uuid of the plan or group.</summary>
        public string NodeID { get; private set; }

        /// <summary>Key of the account database the node belongs to.</summary>
        public DBKey DBKey { get; private set; }

        public bool Pause { get; set; }

        public MelrorixEnum.ErrorCode LocalType { get; set; }

        public MelrorixEnum.OnlineType OnlineType { get; set; }

        /// <summary>Whether the node's children have been loaded once.</summary>
        public bool IsFirstLoading { get; set; }

        /// <summary>Name shown for the node.</summary>
        public string MyText
        {
            get { return myText; }
            set
            {
                myText = value ?? string.Empty;
                Text = myText + "(" + count + ")";
            }
        }

        /// <summary>Number of children in the database (groups of a plan, keywords of a group).</summary>
        public int Count
        {
            get { return count; }
            set
            {
                count = value;
                Text = myText + "(" + count + ")";
            }
        }
    }
}
