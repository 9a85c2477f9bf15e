/*
 * A navigator window that builds a tree of pages from two project models and tells subscribers
 * which page was clicked. PopulateTree asks a helper for a TreeNodeInfo built from both projects
 * and adds fixed root nodes for the notes and master/slave sections when they are flagged. It then
 * walks the shared page registry and adds a node for each page under each mapping that lists its
 * id, placed by the page's category path. Each page node's Tag holds the page id with the
 * mapping's key and target, and a click raises nodeSelected with the id. Refresh rebuilds the
 * tree; reset resets each root node first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ns35
{
    internal sealed class NavigatorForm : Form
    {
        /// <summary>
        /// Multicast list of subscribers, called with the page id; their bool results are ignored.
        /// </summary>
        private Func<int, bool> nodeSelected;

        private readonly ns15.ProjectModel primaryProject;

        private readonly ns15.ProjectModel secondaryProject;

        internal IContainer components;

        internal ToolStrip mainToolStrip;

        internal ToolStripButton refreshButton;

        internal ToolStripSeparator firstSeparator;

        internal ToolStripButton collapseButton;

        internal ToolStripButton expandButton;

        internal TreeView nodeTree;

        internal ImageList nodeImages;

        internal ContextMenuStrip nodeContextMenu;

        internal ToolStripMenuItem contextExpandItem;

        internal ToolStripSeparator contextSeparator;

        internal ToolStripMenuItem contextCollapseItem;

        internal ToolStripMenuItem contextRefreshItem;

        internal ToolStripMenuItem contextEditItem;

        internal ToolStripSeparator contextSeparatorTwo;

        internal ToolStripMenuItem contextResetItem;

        /// <summary>
        /// Adds a handler without a lock. Delegate.Combine builds a new delegate, and
        /// CompareExchange stores it only if no other thread changed the field in the meantime.
        /// Otherwise the loop retries with the newer value.
        /// </summary>
        public void AddNodeSelectedHandler(Func<int, bool> handler)
        {
            Func<int, bool> current = nodeSelected;
            Func<int, bool> expected;
            do
            {
                expected = current;
                Func<int, bool> combined = (Func<int, bool>)Delegate.Combine(expected, handler);
                current = Interlocked.CompareExchange(ref nodeSelected, combined, expected);
            }
            while ((object)current != expected);
        }

        public NavigatorForm(ns15.ProjectModel primary, ns15.ProjectModel secondary)
        {
            // Both models are required, because the constructor builds the tree right away.
            if (primary == null || secondary == null)
            {
                throw new ArgumentNullException();
            }
            primaryProject = primary;
            secondaryProject = secondary;
            // Runs before PopulateTree, which uses nodeTree, so it is expected to create the
            // controls.
            ns60.EditorUtilities.InitializeNavigatorForm(this);
            PopulateTree();
        }

        private void PopulateTree()
        {
            // Cleared first, so a refresh replaces the nodes rather than appending to them.
            nodeTree.Nodes.Clear();
            App.Streams.TreeNodeInfo info = ns60.EditorUtilities.BuildTreeNodeInfo(secondaryProject, primaryProject);
            // The sections value holds flags; each bit tested adds one fixed root node, so both,
            // one or neither may appear.
            if ((info.GetSections() & App.Streams.TreeNodeInfo.SectionFlags.Notes) != 0)
            {
                nodeTree.Nodes.Add("Notes");
            }
            if ((info.GetSections() & App.Streams.TreeNodeInfo.SectionFlags.MasterSlaveInfo) != 0)
            {
                nodeTree.Nodes.Add("Master/Slave Info");
            }
            foreach (ns2.Holding page in App.Requests.PageNodeRegistry.pages)
            {
                // Pages with id 0, spacers and headers get no node.
                if (page.id == 0 || page.kind == ns2.Holding.ListItemKind.Spacer || page.kind == ns2.Holding.ListItemKind.Header)
                {
                    continue;
                }
                // A page gets one node per mapping whose pageIds contain its id, so one page can
                // appear several times, each time tagged with a different mapping.
                foreach (KeyValuePair<ns15.DataModel, ns2.NodeMapping> mapping in info.mappings)
                {
                    if (!mapping.Value.pageIds.Contains(page.id))
                    {
                        continue;
                    }
                    TreeNode treeNode = new TreeNode(page.title);
                    treeNode.Tag = new Tuple<int, ns15.DataModel, ns15.DataModel>(page.id, mapping.Key, mapping.Value.target);
                    // The icon is 11, 12 or 13 by kind; any other kind keeps the node's default
                    // index.
                    if (page.kind == ns2.Holding.ListItemKind.Table)
                    {
                        treeNode.ImageIndex = 11;
                    }
                    if (page.kind == ns2.Holding.ListItemKind.Chart)
                    {
                        treeNode.ImageIndex = 12;
                    }
                    if (page.kind == ns2.Holding.ListItemKind.Scalar)
                    {
                        treeNode.ImageIndex = 13;
                    }
                    // Kept equal, so the icon does not change when the node is selected.
                    treeNode.SelectedImageIndex = treeNode.ImageIndex;
                    TreeNodeCollection nodes = nodeTree.Nodes;
                    IList<string> path = ns60.EditorUtilities.GetCategoryPath(page.category);
                    // The helper returns the node for the page's category path, starting from the
                    // root collection, and the page node is added beneath it.
                    ns60.EditorUtilities.FindOrCreatePathNode(path, new List<string>(), nodes).Nodes.Add(treeNode);
                }
            }
            nodeTree.ExpandAll();
        }

        internal void ShowContextMenuOnRightClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right-click also selects the node, so the menu commands reach the clicked node
            // through SelectedNode.
            if (e.Button == MouseButtons.Right)
            {
                nodeTree.SelectedNode = e.Node;
                nodeContextMenu.Show(nodeTree, e.Location);
            }
        }

        internal void OnNodeClicked(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only page nodes carry the tuple tag. Section and category nodes fail the type test
            // and are ignored, as is any click when no one has subscribed.
            if (nodeSelected == null || !(e.Node.Tag is Tuple<int, ns15.DataModel, ns15.DataModel> tuple))
            {
                return;
            }
            nodeSelected(tuple.Item1);
        }

        internal void OnRefreshClicked(object sender, EventArgs e)
        {
            PopulateTree();
        }

        internal void OnSelectedNodeClicked(object sender, EventArgs e)
        {
            if (nodeTree.SelectedNode != null)
            {
                // Acts on the selected node, which a right-click has just set.
                ns60.EditorUtilities.ResetNode(this, nodeTree.SelectedNode);
            }
        }

        internal void OnResetClicked(object sender, EventArgs e)
        {
            // Each root node is reset, starting from the last, and the tree is then rebuilt from
            // the models.
            int index = nodeTree.Nodes.Count - 1;
            while (index >= 0)
            {
                ns60.EditorUtilities.ResetNode(this, nodeTree.Nodes[index]);
                index--;
            }
            PopulateTree();
        }

        internal void OnCollapseAllClicked(object sender, EventArgs e)
        {
            nodeTree.CollapseAll();
        }

        internal void OnExpandAllClicked(object sender, EventArgs e)
        {
            nodeTree.ExpandAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
