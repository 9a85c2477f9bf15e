/*
 * Nested dock-layout helper types that only capture their constructor arguments. DockItem keeps a
 * DockStyle and its owning fxa.
 */
using System.Windows.Forms;

internal sealed partial class LayoutProvider : fxa
{
    private sealed partial class DockNode : LayoutEngine.IDockLayout
    {
        internal sealed class DockItem : DockPanel.LayoutResult, DockPanel.fxo
        {
            private readonly DockStyle dockStyle;
            private readonly fxa owner;

            public DockItem(DockStyle dockStyle, fxa owner)
            {
                this.dockStyle = dockStyle;
                this.owner = owner;
            }
        }
    }

    private sealed partial class DockContainer : LayoutEngine.IDockResolver
    {
        /// <summary>
        /// Unlike DockItem, holds no DockStyle, only the owner.
        /// </summary>
        internal sealed class DockTarget : DockPanel.DockTarget, DockPanel.fxo
        {
            private readonly fxa owner;

            public DockTarget(fxa owner)
            {
                this.owner = owner;
            }
        }
    }
}
