// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms is not served here): a TreeList over a Windows Forms TreeView.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
        public TreeListNode() { }
        public TreeListNode(string text) : base(text) { }

        public TreeListNode ParentNode { get { return Parent as TreeListNode; } }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class TreeList : TreeView
    {
        private TreeListNode focused;

        public TreeList()
        {
            HideSelection = false;
            AfterSelect += (s, e) =>
            {
                var old = focused;
                focused = e.Node as TreeListNode;
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, focused));
            };
            base.AfterExpand += (s, e) => afterExpand?.Invoke(this, new NodeEventArgs(e.Node as TreeListNode));
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        /// <summary>A press on a node focuses it before the click is raised (Mono's TreeView moves the selection only after the click).</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var node = GetNodeAt(e.Location);
            if (node != null) SelectedNode = node;
            base.OnMouseDown(e);
        }

        private NodeEventHandler afterExpand;

        public new event NodeEventHandler AfterExpand { add { afterExpand += value; } remove { afterExpand -= value; } }

        public TreeListNode FocusedNode
        {
            get { return SelectedNode as TreeListNode; }
            set { SelectedNode = value; }
        }

        /// <summary>The selected nodes: the focused one.</summary>
        public IList<TreeListNode> Selection
        {
            get { return FocusedNode == null ? new TreeListNode[0] : new[] { FocusedNode }; }
        }
    }
}
