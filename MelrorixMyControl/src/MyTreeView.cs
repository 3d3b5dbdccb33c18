using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Tree view that draws its own check boxes (CheckImage, CheckedImage, CheckingImage for
    /// unchecked, checked and partly checked) and expand signs (PlusImage, MinusImage) when they
    /// are given, with a light background band when BackGround is set. IsCollapse collapses every
    /// node.
    /// </summary>
    public class MyTreeView : TreeView
    {
        private bool isCollapse;

        public MyTreeView()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        /// <summary>Whether nodes are drawn on a light blue band.</summary>
        public bool BackGround { get; set; }

        public Image CheckImage { get; set; }
        public Image CheckedImage { get; set; }
        public Image CheckingImage { get; set; }
        public Image PlusImage { get; set; }
        public Image MinusImage { get; set; }

        /// <summary>Setting it to true collapses every node.</summary>
        public bool IsCollapse
        {
            get { return isCollapse; }
            set
            {
                isCollapse = value;
                if (value)
                    CollapseAll();
            }
        }

        /// <summary>
        /// A box ticked or cleared by mouse or key does the same to the node's whole branch, and
        /// each parent is then ticked only when all its children are.
        /// </summary>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                SetChecked(e.Node.Nodes, e.Node.Checked);
                for (TreeNode parent = e.Node.Parent; parent != null; parent = parent.Parent)
                    parent.Checked = parent.Nodes.Cast<TreeNode>().All(child => child.Checked);
            }
            base.OnAfterCheck(e);
        }

        private static void SetChecked(TreeNodeCollection nodes, bool value)
        {
            foreach (TreeNode node in nodes)
            {
                node.Checked = value;
                SetChecked(node.Nodes, value);
            }
        }

        /// <summary>With check boxes, only a click on a node's box reaches NodeMouseClick, whose handlers follow the tick.</summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            if (!CheckBoxes || HitTest(e.Location).Location == TreeViewHitTestLocations.StateImage)
                base.OnNodeMouseClick(e);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            if (e.Node == null || e.Bounds.IsEmpty)
            {
                base.OnDrawNode(e);
                return;
            }
            Graphics g = e.Graphics;
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            // Without images of its own the tree keeps the system's check boxes and signs left of the text.
            Rectangle row = CheckImage == null && PlusImage == null ? e.Bounds : new Rectangle(0, e.Bounds.Top, ClientSize.Width, e.Bounds.Height);
            Color back = selected ? Color.FromArgb(202, 224, 238) : BackGround ? Color.FromArgb(236, 244, 252) : BackColor;
            using (SolidBrush brush = new SolidBrush(back))
                g.FillRectangle(brush, row);

            int x = e.Bounds.Left;
            Image sign = e.Node.Nodes.Count == 0 ? null : e.Node.IsExpanded ? MinusImage : PlusImage;
            if (sign != null)
                g.DrawImage(sign, x - sign.Width - 2, e.Bounds.Top + (e.Bounds.Height - sign.Height) / 2, sign.Width, sign.Height);
            if (CheckBoxes)
            {
                Image box = e.Node.Checked ? CheckedImage : IsPartlyChecked(e.Node) ? CheckingImage : CheckImage;
                if (box != null)
                    g.DrawImage(box, x - box.Width - 1, e.Bounds.Top + (e.Bounds.Height - box.Height) / 2, box.Width, box.Height);
            }
            Font font = e.Node.NodeFont ?? Font;
            Color fore = e.Node.ForeColor.IsEmpty ? ForeColor : e.Node.ForeColor;
            TextRenderer.DrawText(g, e.Node.Text, font, new Point(x, e.Bounds.Top + 1), fore);
        }

        private static bool IsPartlyChecked(TreeNode node)
        {
            bool any = false, all = node.Nodes.Count > 0;
            foreach (TreeNode child in node.Nodes)
            {
                any |= child.Checked || IsPartlyChecked(child);
                all &= child.Checked;
            }
            return any && !all;
        }
    }
}
