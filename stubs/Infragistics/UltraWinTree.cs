// Stand-in for Infragistics.Win.UltraWinTree: not the vendor's code; written from this project's
// callers (the row edit template wizard). A tree of keyed nodes shown in a TreeView:
// the nodes, their check states and the selection live here; check boxes show for nodes whose style
// is CheckBox, and only such nodes take a check; nodes that may not be selected refuse selection.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// Shows the tree through a hosted WinForms TreeView whose node Tags point back to their
    /// UltraTreeNodes: selections and checks made in the view are passed back, and those set in
    /// code are pushed to the view under the showing flag so its events do not turn them back. The
    /// real UltraTree draws its own nodes.
    /// </summary>
    public enum NodePosition { Next }
    public enum NodeStyle { Default, Standard, CheckBox }
    public enum SelectType { Default, None, Single }
    public enum SelectionBehavior { Default, None }

    public class Override
    {
        private Appearance nodeAppearance;
        private NodeStyle nodeStyle;
        internal Action Changed;

        public SelectType SelectionType { get; set; }

        public Appearance NodeAppearance
        {
            get { return nodeAppearance; }
            set
            {
                nodeAppearance = value;
                Changed?.Invoke();
            }
        }

        public NodeStyle NodeStyle
        {
            get { return nodeStyle; }
            set
            {
                nodeStyle = value;
                Changed?.Invoke();
            }
        }
    }

    public class TreeNodesCollection
    {
        private readonly List<UltraTreeNode> nodes = new List<UltraTreeNode>();
        private readonly UltraTree tree;
        private readonly UltraTreeNode parent;

        internal TreeNodesCollection(UltraTree tree, UltraTreeNode parent)
        {
            this.tree = tree;
            this.parent = parent;
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public UltraTreeNode this[int index]
        {
            get { return nodes[index]; }
        }

        public UltraTreeNode Add(string key, string text)
        {
            if (tree.GetNodeByKey(key) != null)
            {
                throw new ArgumentException("A node with the key " + key + " is already in the tree");
            }
            UltraTreeNode node = new UltraTreeNode(tree, parent, key, text);
            nodes.Add(node);
            Views.Add(node.View);
            return node;
        }

        public void Clear()
        {
            if (nodes.Exists(n => n.Selected || n.Find(c => c.Selected) != null))
            {
                tree.Select(null);
            }
            nodes.Clear();
            Views.Clear();
        }

        internal int IndexOf(UltraTreeNode node)
        {
            return nodes.IndexOf(node);
        }

        internal UltraTreeNode Find(Predicate<UltraTreeNode> match)
        {
            foreach (UltraTreeNode node in nodes)
            {
                UltraTreeNode found = match(node) ? node : node.Find(match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private TreeNodeCollection Views
        {
            get { return parent == null ? tree.View.Nodes : parent.View.Nodes; }
        }
    }

    public class UltraTreeNode
    {
        private readonly UltraTree tree;
        private readonly UltraTreeNode parent;
        private CheckState checkedState;
        internal readonly TreeNode View;

        internal UltraTreeNode(UltraTree tree, UltraTreeNode parent, string key, string text)
        {
            this.tree = tree;
            this.parent = parent;
            Key = key;
            View = new TreeNode(text);
            View.Tag = this;
            Nodes = new TreeNodesCollection(tree, this);
            Override.Changed = ShowStyle;
        }

        public string Key { get; }
        public TreeNodesCollection Nodes { get; }
        public Override Override { get; } = new Override();
        public object Tag { get; set; }

        public string Text
        {
            get { return View.Text; }
        }

        public bool HasNodes
        {
            get { return Nodes.Count > 0; }
        }

        public bool Selected
        {
            get { return tree.SelectedNode == this; }
            set
            {
                if (value && CanSelect)
                {
                    tree.Select(this);
                }
                else if (!value && Selected)
                {
                    tree.Select(null);
                }
            }
        }

        public CheckState CheckedState
        {
            get { return checkedState; }
            set
            {
                checkedState = value;
                tree.ShowCheck(this);
            }
        }

        public bool HasSibling(NodePosition position)
        {
            return GetSibling(position) != null;
        }

        public UltraTreeNode GetSibling(NodePosition position)
        {
            TreeNodesCollection siblings = parent == null ? tree.Nodes : parent.Nodes;
            int index = siblings.IndexOf(this) + 1;
            return index < siblings.Count ? siblings[index] : null;
        }

        internal bool CanSelect
        {
            get { return tree.SelectionBehavior != SelectionBehavior.None && Override.SelectionType != SelectType.None; }
        }

        internal bool ShowsCheckBox
        {
            get { return (Override.NodeStyle != NodeStyle.Default ? Override.NodeStyle : tree.Override.NodeStyle) == NodeStyle.CheckBox; }
        }

        internal UltraTreeNode Find(Predicate<UltraTreeNode> match)
        {
            return Nodes.Find(match);
        }

        private void ShowStyle()
        {
            Appearance appearance = Override.NodeAppearance;
            bool bold = appearance != null && appearance.FontData.Bold == DefaultableBoolean.True;
            View.NodeFont = bold ? new Font(tree.Font, FontStyle.Bold) : null;
            tree.ShowCheck(this);
        }
    }

    public class SelectedNodesCollection
    {
        private readonly UltraTree tree;

        internal SelectedNodesCollection(UltraTree tree)
        {
            this.tree = tree;
        }

        /// <summary>
        /// At most one node is ever selected in this stub, so Count is 0 or 1, while the real tree
        /// can hold several selected nodes when its selection type allows extended selection.
        /// </summary>
        public int Count
        {
            get { return tree.SelectedNode == null ? 0 : 1; }
        }

        public UltraTreeNode this[int index]
        {
            get
            {
                if (index != 0 || tree.SelectedNode == null)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return tree.SelectedNode;
            }
        }
    }

    public class SelectEventArgs : EventArgs
    {
    }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    public class UltraTree : Control, ISupportInitialize
    {
        private Override treeOverride = new Override();
        private bool showing;
        internal readonly TreeView View = new TreeView();
        internal UltraTreeNode SelectedNode;

        public UltraTree()
        {
            Nodes = new TreeNodesCollection(this, null);
            SelectedNodes = new SelectedNodesCollection(this);
            View.Dock = DockStyle.Fill;
            View.BeforeSelect += (s, e) => e.Cancel = !showing && !((UltraTreeNode)e.Node.Tag).CanSelect;
            View.AfterSelect += (s, e) => ViewAfterSelect(e.Node);
            View.BeforeCheck += (s, e) => e.Cancel = !showing && !((UltraTreeNode)e.Node.Tag).ShowsCheckBox;
            View.AfterCheck += (s, e) => ViewAfterCheck(e.Node);
            Controls.Add(View);
        }

        public event AfterNodeSelectEventHandler AfterSelect;

        public TreeNodesCollection Nodes { get; }
        public SelectedNodesCollection SelectedNodes { get; }
        public SelectionBehavior SelectionBehavior { get; set; }

        public bool HideSelection
        {
            get { return View.HideSelection; }
            set { View.HideSelection = value; }
        }

        public Override Override
        {
            get { return treeOverride; }
            set
            {
                treeOverride = value;
                View.CheckBoxes = value.NodeStyle == NodeStyle.CheckBox;
            }
        }

        public UltraTreeNode GetNodeByKey(string key)
        {
            return Nodes.Find(n => n.Key == key);
        }

        public void ExpandAll()
        {
            View.ExpandAll();
        }

        internal void Select(UltraTreeNode node)
        {
            if (SelectedNode == node)
            {
                return;
            }
            SelectedNode = node;
            showing = true;
            try
            {
                View.SelectedNode = node == null ? null : node.View;
            }
            finally
            {
                showing = false;
            }
            AfterSelect?.Invoke(this, new SelectEventArgs());
        }

        internal void ShowCheck(UltraTreeNode node)
        {
            showing = true;
            try
            {
                node.View.Checked = node.ShowsCheckBox && node.CheckedState == CheckState.Checked;
            }
            finally
            {
                showing = false;
            }
        }

        private void ViewAfterSelect(TreeNode viewNode)
        {
            if (!showing)
            {
                Select(viewNode == null ? null : (UltraTreeNode)viewNode.Tag);
            }
        }

        private void ViewAfterCheck(TreeNode viewNode)
        {
            if (!showing)
            {
                ((UltraTreeNode)viewNode.Tag).CheckedState = viewNode.Checked ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
