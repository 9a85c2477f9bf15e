/*
 * Shows a module's version history in two tree views, one by module and one by file, inside a tab
 * control whose selected tab is restored from and saved to the display settings. Clicking a node
 * passes its integer tag to the handlers registered through AddSelectionChanged. The context
 * actions write the selected history version to a temporary file. That file either opens in a new
 * instance of the running executable or goes to the export callback given to the constructor,
 * together with the matching file-tree node text.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using App.Contracts;
using App.Stamps;
using ns60;
using ns15;

namespace ns21
{
    internal sealed class Form9 : Form
    {
        public void AddSelectionChanged(Func<int, bool> handler)
        {
            // Adds a handler without a lock: it combines the delegate read last time with the new
            // one and stores the result only if the field still holds that same delegate, retrying
            // when another thread changed it in between so no subscription is lost.
            Func<int, bool> current = this.selectionChanged;
            Func<int, bool> previous;
            do
            {
                previous = current;
                Func<int, bool> combined = (Func<int, bool>)Delegate.Combine(previous, handler);
                current = Interlocked.CompareExchange<Func<int, bool>>(ref this.selectionChanged, combined, previous);
            }
            while (current != previous);
        }

        public Form9(DeviceList moduleSource, ProjectModel archive, Action<string, string> exportHandler)
        {
            // A null module source or archive throws ArgumentNullException before any setup; the
            // export handler may be null, which only turns the export action into a no-op.
            if (moduleSource != null && archive != null)
            {
                this.Archive = archive;
                this.ModuleSource = moduleSource;
                this.exportHandler = exportHandler;
                EditorUtilities.InitializeTuneHistory(this);
                // The saved tab index is applied only when it is below the tab count, so a stored
                // value that is too large leaves the default tab selected.
                if (this.MainTabs.TabCount > EditorUtilities.GetTuneHistoryTab(EditorUtilities.GetDisplaySettings()))
                {
                    this.MainTabs.SelectedIndex = EditorUtilities.GetTuneHistoryTab(EditorUtilities.GetDisplaySettings());
                }
                EditorUtilities.RefreshTuneHistory(this);
                return;
            }
            throw new ArgumentNullException();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                base.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Stores the current tab before closing so the constructor can select it again next
            // time.
            EditorUtilities.GetDisplaySettings().SetTuneHistoryTab(this.MainTabs.SelectedIndex);
            base.OnClosing(e);
        }

        internal void OnModuleTreeRightClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.ModuleTree.SelectedNode = e.Node;
                this.ModuleTreeMenu.Show(this.ModuleTree, e.Location);
            }
        }

        internal void OnModuleTreeNodeClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Nothing happens until a handler has been added. Only nodes tagged with an int
            // trigger a call, and the handler's bool result is not used.
            if (this.selectionChanged == null)
            {
                return;
            }
            if (e.Node.Tag is int)
            {
                this.selectionChanged((int)e.Node.Tag);
            }
        }

        internal void OnShowFileClick(object sender, EventArgs e)
        {
            EditorUtilities.ShowSelectedControllerVersion(this);
        }

        internal void OnCollapseModulesClick(object sender, EventArgs e)
        {
            this.ModuleTree.CollapseAll();
        }

        internal void OnExpandModulesClick(object sender, EventArgs e)
        {
            this.ModuleTree.ExpandAll();
        }

        internal void OnFileTreeRightClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.FileTree.SelectedNode = e.Node;
                this.FileTreeMenu.Show(this.FileTree, e.Location);
            }
        }

        internal void OnFileTreeNodeClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (this.selectionChanged == null)
            {
                return;
            }
            // Nodes with no tag or a HoldingDetail tag are skipped; any other tag is cast to int,
            // so every other selectable file node must carry an int.
            if (e.Node.Tag == null)
            {
                return;
            }
            if (e.Node.Tag is HoldingDetail)
            {
                return;
            }
            this.selectionChanged((int)e.Node.Tag);
        }

        internal void OnOpenTempCopyClick(object sender, EventArgs e)
        {
            // An index of -1 means no version is selected.
            if (EditorUtilities.GetSelectedVersionIndex(this) == -1)
            {
                return;
            }
            // GetTempFileName creates an empty file, which is marked Temporary and then
            // overwritten with the selected version; nothing is launched when WriteFile returns
            // false.
            string tempFileName = System.IO.Path.GetTempFileName();
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(tempFileName);
            fileInfo.Attributes = System.IO.FileAttributes.Temporary;
            DeviceList module = EditorUtilities.GetHistoryVersion(this.ModuleSource, EditorUtilities.GetSelectedVersionIndex(this));
            ModuleExporter exporter = new ModuleExporter();
            if (exporter.WriteFile(module, tempFileName))
            {
                // Starts this same executable again with two quoted arguments: the temp path and
                // the node text. Nodes are counted from the end because their order is the reverse
                // of the version index, e.g. with 5 nodes version 0 maps to node 4.
                Process.Start(Assembly.GetEntryAssembly().Location, QuoteArgument(tempFileName) + " " + QuoteArgument(this.FileTree.Nodes[this.FileTree.Nodes.Count - EditorUtilities.GetSelectedVersionIndex(this) - 1].Text));
            }
        }

        private static string QuoteArgument(string value)
        {
            // Quotes one argument by the Windows command-line rules: backslashes just before a
            // quote are doubled and the quote is escaped, then trailing backslashes are doubled so
            // they cannot escape the closing quote. For example say "hi" becomes "say \"hi\"",
            // C:\dir\ becomes "C:\dir\\", and null becomes two quotes.
            string escaped = Regex.Replace(value ?? string.Empty, @"(\\*)""", @"$1$1\""");
            return "\"" + Regex.Replace(escaped, @"(\\+)$", "$1$1") + "\"";
        }

        internal void OnExportTempCopyClick(object sender, EventArgs e)
        {
            // Same export steps as opening a temp copy, but the path and node text go to the
            // constructor's callback instead of a new process.
            if (EditorUtilities.GetSelectedVersionIndex(this) != -1 && this.exportHandler != null)
            {
                string tempFileName = System.IO.Path.GetTempFileName();
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(tempFileName);
                fileInfo.Attributes = System.IO.FileAttributes.Temporary;
                DeviceList module = EditorUtilities.GetHistoryVersion(this.ModuleSource, EditorUtilities.GetSelectedVersionIndex(this));
                ModuleExporter exporter = new ModuleExporter();
                if (exporter.WriteFile(module, tempFileName))
                {
                    this.exportHandler(tempFileName, this.FileTree.Nodes[this.FileTree.Nodes.Count - EditorUtilities.GetSelectedVersionIndex(this) - 1].Text);
                }
            }
        }

        internal void OnCollapseFilesClick(object sender, EventArgs e)
        {
            this.FileTree.CollapseAll();
        }

        internal void OnExpandFilesClick(object sender, EventArgs e)
        {
            this.FileTree.ExpandAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Multicast handler built by AddSelectionChanged; it stays null until the first handler is
        /// added, which both click handlers check.
        /// </summary>
        private Func<int, bool> selectionChanged;

        public DeviceList ModuleSource;

        internal readonly ProjectModel Archive;

        private readonly Action<string, string> exportHandler;

        internal IContainer components;

        internal StatusStrip MainStatusStrip;

        internal ToolStripStatusLabel StatusLabel;

        internal TabControl MainTabs;

        internal TabPage ModulesTab;

        internal TabPage FilesTab;

        internal TreeView FileTree;

        internal ContextMenuStrip FileTreeMenu;

        internal ToolStripMenuItem ExpandFilesItem;

        internal ToolStripMenuItem CollapseFilesItem;

        internal ImageList TreeIcons;

        internal ToolStripSeparator FileMenuSeparator;

        internal ToolStripMenuItem OpenTempCopyItem;

        internal ToolStripMenuItem ExportTempCopyItem;

        internal ToolStrip FileToolStrip;

        internal ToolStripButton FileExpandButton;

        internal ToolStripButton FileCollapseButton;

        internal ToolStripSeparator FileToolSeparator;

        internal ToolStripButton FileOpenButton;

        internal ToolStripButton FileExportButton;

        internal TreeView ModuleTree;

        internal ToolStrip ModuleToolStrip;

        internal ToolStripButton ModuleExpandButton;

        internal ToolStripSeparator ModuleToolSeparator;

        internal ToolStripButton ModuleOpenButton;

        internal ToolStripButton ModuleExportButton;

        internal ContextMenuStrip ModuleTreeMenu;

        internal ToolStripMenuItem ModuleExpandItem;

        internal ToolStripSeparator ModuleMenuSeparator;

        internal ToolStripMenuItem ModuleCollapseItem;

        internal ToolStripMenuItem ModuleOpenItem;
    }
}
