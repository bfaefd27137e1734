// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms is not served here): a TreeList over a Windows Forms TreeView.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
        public TreeListNode() { }
        public TreeListNode(string text) : base(text) { }

        private bool expanded;

        public TreeListNode ParentNode { get { return Parent as TreeListNode; } }

        /// <summary>The data source row the node shows.</summary>
        public System.Data.DataRow Row { get; internal set; }

        /// <summary>A node without children keeps the state it is given (a tree view reports it as collapsed).</summary>
        public bool Expanded
        {
            get { return Nodes.Count == 0 ? expanded : IsExpanded; }
            set { expanded = value; if (value) Expand(); else Collapse(); }
        }

        /// <summary>The value of a field of its row.</summary>
        public object GetValue(object column)
        {
            return Row == null ? null : Row[column.ToString()];
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public bool Visible { get; set; }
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

        private object dataSource;

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public List<DevExpress.XtraTreeList.Columns.TreeListColumn> Columns { get; } = new List<DevExpress.XtraTreeList.Columns.TreeListColumn>();

        /// <summary>The rows shown: a node for each row of the table (the callers set no key and parent fields, so the nodes stand side by side),
        /// showing its first visible column, or its first field when no column is visible.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Nodes.Clear();
                var table = value as System.Data.DataTable;
                if (table == null) return;
                var column = Columns.Find(c => c.Visible);
                string shown = column != null ? column.FieldName : table.Columns.Count > 0 ? table.Columns[0].ColumnName : "";
                foreach (System.Data.DataRow row in table.Rows)
                {
                    Nodes.Add(new TreeListNode(Convert.ToString(row[shown])) { Row = row });
                }
            }
        }

        /// <summary>The first node, at any depth, that matches; null when none does.</summary>
        public TreeListNode FindNode(Predicate<TreeListNode> match)
        {
            var pending = new Stack<TreeNode>(Nodes.Cast<TreeNode>().Reverse());
            while (pending.Count > 0)
            {
                var node = (TreeListNode)pending.Pop();
                if (match(node)) return node;
                foreach (TreeNode child in node.Nodes.Cast<TreeNode>().Reverse()) pending.Push(child);
            }
            return null;
        }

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
