/*
 * Shows a user control with a checkbox tree of one account, its plans and each plan's groups, and
 * turns the checked nodes into a Model. The constructor resolves the account from the current
 * user. Loading clears the tree, reloads the account if AccountId has changed, and rebuilds the
 * tree on the UI thread. GetModel then reads the checked plans and groups from that tree, so it
 * needs the tree to have been built first.
 */
using RENNOTIA.Bll;
using RENNOTIA.Model;
using Melrorix.Present;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.Windows.MyControl
{
    public class MyExportTreeView : UserControl
    {
        /// <summary>
        /// Database key shared by every lookup here; its Key holds the account id as a string and
        /// is updated by Loading when the id changes.
        /// </summary>
        private DBKey aDbkey;
        public long AccountId
        {
            get
            {
                return _accountid;
            }

            set
            {
                _accountid = value;
            }
        }
        private long _accountid = 0;
        private PlanPresenter _planPresenter;
        private GroupPresenter _groupPresenter;
        /// <summary>
        /// The setter only stores the flag; the value is passed to the inner tree once, in the
        /// constructor, so later changes are not forwarded.
        /// </summary>
        public bool IsCollapse
        {
            set
            {
                _isCollapse = value;
            }
            get
            {
                return _isCollapse;
            }
        }
        private bool _isCollapse = false;
        public MyExportTreeView()
        {
            InitializeComponent();
            _planPresenter = new PlanPresenter();
            _groupPresenter = new GroupPresenter();
            this.TV_AccountSummary.IsCollapse = _isCollapse;
            // _accountid is still its initial 0 at this point, so construction always falls back
            // to the current user's account.
            if (_accountid == 0)
            {
                _accountid = RENNOTIA.Bll.BUser.CurrentUser.AccountID;
            }
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = _accountid.ToString() };
            _account = BAccount.GetAccountByAccountId(aDbkey, _accountid);
        }

        public class Model
        {
            public string AccUUID { get; set; }
            public long AccountID { get; set; }

            public List<string> Planuuids { get; set; }

            public List<long> PlanIds { get; set; }

            public Dictionary<string, List<string>> Groupuuids { get; set; }
        }

        /// <summary>
        /// Expects the tree to hold the account node at index 0; on an empty tree, such as one left
        /// by ShowTreeNodes when no account was found, Nodes[0] throws.
        /// </summary>
        public Model GetModel()
        {
            Model m = new Model();
            m.Planuuids = new List<string>();
            m.Groupuuids = new Dictionary<string, List<string>>();
            m.AccUUID = _account.Accountuuid;
            m.AccountID = _account.AccountID;
            foreach (TreeNode planNode in this.TV_AccountSummary.Nodes[0].Nodes)
            {
                // && binds tighter than ||, so a plan is taken if it is checked, or if its
                // ImageIndex is neither -1 nor 2.
                if (planNode.Checked || planNode.ImageIndex != -1 && planNode.ImageIndex != 2)
                {
                    var planM = (TagModel)planNode.Tag;
                    m.Planuuids.Add(planM.Id);
                    var groupuuids = new List<string>();
                    foreach (TreeNode groupNode in planNode.Nodes)
                    {
                        if (groupNode.Checked)
                        {
                            var groupM = (TagModel)groupNode.Tag;
                            groupuuids.Add(groupM.Id);
                        }
                    }
                    // Each taken plan gets an entry even when none of its groups are checked, and
                    // then the list is empty; a second plan node with the same Id would make Add
                    // throw.
                    m.Groupuuids.Add(planM.Id, groupuuids);
                }
            }
            return m;
        }

        private MAccount _account;
        private void MyExportTreeView_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Clearing is marshalled to the UI thread when called from another thread, and
        /// DoWorkLoding marshals the rebuild the same way.
        /// </summary>
        public void Loading()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateDisplayoff(() => this.TV_AccountSummary.Nodes.Clear()));
            }
            else
            {
                this.TV_AccountSummary.Nodes.Clear();
            }
            // The account is fetched again only when none is cached or the cached one belongs to a
            // different id. For example, after AccountId is set from 5 to 9, the key becomes "9"
            // and account 9 is loaded.
            if (_account == null || _account.AccountID != _accountid)
            {
                aDbkey.Key = _accountid.ToString();
                _account = BAccount.GetAccountByAccountId(aDbkey, _accountid);
            }
            DoWorkLoding();
            // Nodes is appended after the rebuild only when it holds a list, and it is reset to
            // null so the same nodes are not added twice.
            if (Nodes == null)
            {
                return;
            }
            foreach (var node in Nodes)
            {
                this.TV_AccountSummary.Nodes.Add(node);
            }
            Nodes = null;
        }
        private List<TreeNode> Nodes;
        public MUser MyUser { get; set; }
        public void DoWorkLoding()
        {
            delegateDisplayoff ShowDelete = () =>
            {
                ShowTreeNodes();
            };
            if (!this.InvokeRequired)
            {
                ShowTreeNodes();
            }
            else
            {
                this.Invoke(ShowDelete);
            }
        }

        delegate void delegateDisplayoff();

        /// <summary>
        /// Builds a tree with three levels. The root is the account node. The plan nodes come from
        /// PlanPresenter. The group nodes are fetched for each plan by the Id in that plan's
        /// TagModel.
        /// </summary>
        private void ShowTreeNodes()
        {
            this.TV_AccountSummary.Nodes.Clear();
            TreeNode accountNode = new TreeNode();
            if (_account == null)
            {
                return;
            }
            // The same TagModel is stored on the root node and on the control itself.
            accountNode.Tag = this.Tag = new TagModel()
            {
                Stype = MelrorixType.Account,
                Id = _account.Accountuuid
            };
            accountNode.Name = "Account_" + _accountid.ToString();
            accountNode.Text = BAccount.GetAccountByAccountId(aDbkey, _accountid).AccountName;
            accountNode.ImageKey = "Account";
            accountNode.SelectedImageKey = "AccountSelect";
            this.TV_AccountSummary.Nodes.Add(accountNode);
            var tmpPlanP = this._planPresenter;
            var temPlanListView = tmpPlanP.ShowPlan(BPlan.GetPlanByAccountuuid(aDbkey, this._account.Accountuuid));
            temPlanListView.ShowTreeNodeView(this.TV_AccountSummary.Nodes[0]);
            // Each plan node's Tag is expected to be a TagModel; any other Tag yields null and
            // tagM.Id throws.
            foreach (TreeNode planNode in this.TV_AccountSummary.Nodes[0].Nodes)
            {
                var tagM = planNode.Tag as TagModel;
                var groupMs = BGroup.GetGroupByPlanuuid(aDbkey, tagM.Id);
                List<TreeNode> gouproups = new List<TreeNode>();
                foreach (var groupm in groupMs)
                {
                    TreeNode groupNd = new TreeNode();
                    groupNd.Tag = new TagModel()
                    {
                        Stype = MelrorixType.Group,
                        Id = groupm.Groupuuid
                    };
                    groupNd.Name = "Group_" + groupm.GroupID.ToString();
                    groupNd.Text = groupm.GroupName;
                    groupNd.ImageKey = "Group";
                    groupNd.SelectedImageKey = "GroupSelect";
                    gouproups.Add(groupNd);
                }
                planNode.Nodes.AddRange(gouproups.ToArray());
            }
            this.TV_AccountSummary.Nodes[0].Expand();
        }

        private void TV_AccountSummary_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;

            CommonMethod.DoTreeView(node);
        }

        private IContainer components = null;
        private Melrorix.MyControl.MyTreeView TV_AccountSummary;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;

        /// <summary>
        /// Releases the designer's components container before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four 1-pixel labels are docked to the four edges and, with the shared color, draw a
        /// border around the fill-docked tree.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MyExportTreeView));
            this.TV_AccountSummary = new Melrorix.MyControl.MyTreeView();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.SuspendLayout();
            // 
            // TV_AccountSummary
            // 
            this.TV_AccountSummary.BackGround = false;
            this.TV_AccountSummary.BorderStyle = BorderStyle.None;
            this.TV_AccountSummary.CheckBoxes = true;
            this.TV_AccountSummary.CheckedImage = ((Image)(resources.GetObject("TV_AccountSummary.CheckedImage")));
            this.TV_AccountSummary.CheckImage = ((Image)(resources.GetObject("TV_AccountSummary.CheckImage")));
            this.TV_AccountSummary.CheckingImage = ((Image)(resources.GetObject("TV_AccountSummary.CheckingImage")));
            this.TV_AccountSummary.Dock = DockStyle.Fill;
            this.TV_AccountSummary.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TV_AccountSummary.Font = new Font("SimSun", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.TV_AccountSummary.IsCollapse = false;
            this.TV_AccountSummary.Location = new Point(0, 0);
            this.TV_AccountSummary.Margin = new Padding(0);
            this.TV_AccountSummary.MinusImage = ((Image)(resources.GetObject("TV_AccountSummary.MinusImage")));
            this.TV_AccountSummary.Name = "TV_AccountSummary";
            this.TV_AccountSummary.PlusImage = ((Image)(resources.GetObject("TV_AccountSummary.PlusImage")));
            this.TV_AccountSummary.Size = new Size(282, 387);
            this.TV_AccountSummary.TabIndex = 2;
            this.TV_AccountSummary.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.TV_AccountSummary_NodeMouseClick);
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(162, 189, 208);
            this.label1.Dock = DockStyle.Top;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(282, 1);
            this.label1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(162, 189, 208);
            this.label2.Dock = DockStyle.Bottom;
            this.label2.Location = new Point(0, 386);
            this.label2.Name = "label2";
            this.label2.Size = new Size(282, 1);
            this.label2.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.BackColor = Color.FromArgb(162, 189, 208);
            this.label3.Dock = DockStyle.Left;
            this.label3.Location = new Point(0, 1);
            this.label3.Name = "label3";
            this.label3.Size = new Size(1, 385);
            this.label3.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.BackColor = Color.FromArgb(162, 189, 208);
            this.label4.Dock = DockStyle.Right;
            this.label4.Location = new Point(281, 1);
            this.label4.Name = "label4";
            this.label4.Size = new Size(1, 385);
            this.label4.TabIndex = 6;
            this.label4.Text = "label4";
            // 
            // MyExportTreeView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TV_AccountSummary);
            this.Name = "MyExportTreeView";
            this.Size = new Size(282, 387);
            this.Load += new EventHandler(this.MyExportTreeView_Load);
            this.ResumeLayout(false);
        }
    }
}
