/*
 * A Windows Forms user control wraps a DevExpress TreeList and passes the caller's calls through
 * to it: data source, focus, node lookup by text, update batching, and expand or collapse.
 * Clicking in the tree expands the focused node. Menu handlers expand everything, collapse
 * everything, or collapse all but the focused branch. Node lookup by display text goes through a
 * small indexer object that holds only a reference to the tree.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;

namespace ValvoTix
{
    public partial class CL_TreeListControl : System.Windows.Forms.UserControl
    {
        private System.Data.DataTable legacyItems;
        public string TreeName; // наименование дерева
        public string NodePath;// Путь папки в файловой системе для заполнения дерева
        /// <summary>
        ///  Признак навигаторного дерева  
        /// </summary>
        public bool IsNavigatorTree;
        private System.ComponentModel.IContainer components;
        public DevExpress.XtraTreeList.TreeList TreeList;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel treePanel;
        private System.Windows.Forms.Panel buttonsPanel;
        private DevExpress.XtraEditors.SimpleButton expandAllButton;
        private DevExpress.XtraEditors.SimpleButton collapseAllButton;
        private DevExpress.XtraEditors.SimpleButton collapseOtherNodesButton;
        public DevExpress.XtraEditors.PanelControl TopPanelControl;
        public CL_TreeListControl()
        {
            InitializeComponent();
        }
        // Курсор на узле
        private void CursorNode(object sender, NodeEventArgs e)
        {
            if(e.Node == null)
            {
                 return;
            }
        }
        // Развернут узел TreeListNode
        private void ExpandNode(object sender, NodeEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            
        }
        // Выбор узла
        private void SelectNode(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (TreeList.FocusedNode == null)
            {
                return;
            }
            // Setting Expanded to true never collapses, so clicking an already expanded node
            // leaves it open.
            TreeList.FocusedNode.Expanded = true;
        }
        /// <summary>
        /// Строки дерева
        /// </summary>
        public object DataSource
        {
            get { return TreeList.DataSource; }
            set { TreeList.DataSource = value; }
        }

        public TreeNodeCollection Nodes
        {
            get { return TreeList.Nodes; }
        }

        /// <summary>
        /// Узлы по тексту: nodes["Клиенты"], null если такого узла нет
        /// </summary>
        public NodesByText nodes
        {
            // A new wrapper is built on each access and holds no node copies, so every lookup
            // searches the tree's current nodes.
            get { return new NodesByText(TreeList); }
        }

        public class NodesByText
        {
            private readonly TreeList tree;
            public NodesByText(TreeList tree) { this.tree = tree; }
            /// <summary>
            /// Matching is exact, case-sensitive string equality on Text. If several nodes share
            /// the same text, only one of them is returned.
            /// </summary>
            public TreeListNode this[string text] { get { return tree.FindNode(n => n.Text == text); } }
        }

        public void SetFocusedNode(TreeListNode node)
        {
            TreeList.FocusedNode = node;
        }

        // текст узла в фокусе, "" если фокуса нет
        public string GetSelectNodeValue()
        {
            return TreeList.FocusedNode == null ? "" : TreeList.FocusedNode.Text;
        }

        public void BeginUpdate()
        {
            // Redrawing is held off until the matching EndUpdate, so each BeginUpdate call must be
            // paired with one.
            TreeList.BeginUpdate();
        }

        public void EndUpdate()
        {
            TreeList.EndUpdate();
        }

        public void ExpandAll()
        {
            TreeList.ExpandAll();
        }

        public  void LoadTree(string NodePath)
        {            
        }
        //  Путь до заполняемого узла и таблица заполнения папками
        private void FillNode(string Path, string NodeName, TreeListNode NodeP)
        {            
        }
        public void ExportToExcel()
        {
        }
        private void AddToolStripMenuItem_Click(object sender, EventArgs e)
        {            
        }
        private void ExpandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeList.ExpandAll();
        }
        private void CollapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeList.CollapseAll();
        }
        private void CollapseOtherNodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TreeList.FocusedNode == null)
            {
                return;
            }
            TreeListNode focusedNode = TreeList.FocusedNode; // свёрнутый родитель забирает фокус
            // Everything is collapsed first, so afterwards only the focused branch and the paths
            // reopened below stay expanded.
            TreeList.CollapseAll();
            // The node saved above is focused again, because the collapse may have moved the focus
            // to a visible ancestor.
            TreeList.FocusedNode = focusedNode;
            // This expands the focused node's whole subtree, not just its first level.
            TreeList.FocusedNode.ExpandAll();
            // The ancestors of each selected node are walked up to the root and expanded, so the
            // node becomes visible. For example, a node under P2 under P1 gets P2 and then P1
            // opened. The focused node's own ancestors are reopened only if it is part of
            // Selection.
            foreach (TreeListNode tr in TreeList.Selection)
            {
                TreeListNode ptr = tr.ParentNode;
                while (ptr != null)
                {
                    ptr.Expanded = true;
                    ptr = ptr.ParentNode;
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no components. When disposing is false,
            // this is the finalizer path and managed objects are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
