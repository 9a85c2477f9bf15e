[System.ComponentModel.Designer("System.Windows.Forms.Design.ControlDesigner, System.Design")]
[System.ComponentModel.DefaultProperty("DocumentStyle")]
[System.ComponentModel.DefaultEvent("ActiveContentChanged")]
[LocalizedDescription("DockPanel_Description")]
internal sealed partial class DockPanel : System.Windows.Forms.Panel {
}
internal abstract partial class DockContainerBase : System.Windows.Forms.Control {
    protected sealed partial class PaneCollection : System.Collections.Generic.IEnumerable<DockContainerBase.Pane>, System.Collections.IEnumerable {
    }
}
internal abstract partial class AutoHideStripBase : System.Windows.Forms.Control {
    protected sealed partial class AutoHideCollection : System.Collections.Generic.IEnumerable<AutoHideStripBase.AutoHideState>, System.Collections.IEnumerable {
        /// <summary>
        /// Exactly one of the four auto-hide sides is marked selected, the one matching dockState;
        /// any other state leaves all four unselected.
        /// </summary>
        internal AutoHideCollection(DockPanel dockPanel, DockState dockState) {
            this.dockPanel = dockPanel;
            entryArray = new AutoHideStripBase.AutoHideCollection.AutoHideEntryArray();
            GetEntries().GetEntry(DockState.DockTopAutoHide).SetSelected(dockState == DockState.DockTopAutoHide);
            GetEntries().GetEntry(DockState.DockBottomAutoHide).SetSelected(dockState == DockState.DockBottomAutoHide);
            GetEntries().GetEntry(DockState.DockLeftAutoHide).SetSelected(dockState == DockState.DockLeftAutoHide);
            GetEntries().GetEntry(DockState.DockRightAutoHide).SetSelected(dockState == DockState.DockRightAutoHide);
        }
        internal sealed partial class AutoHideEntry {
            public AutoHideEntry(DockState dockState) {
                this.dockState = dockState;
            }
        }
        internal sealed partial class AutoHideEntryArray {
            public AutoHideEntryArray() {
                // One entry per auto-hide side, in top, bottom, left, right order; lookups by
                // DockState in the collection rely on all four being present.
                entries = new AutoHideStripBase.AutoHideCollection.AutoHideEntry[]{new AutoHideStripBase.AutoHideCollection.AutoHideEntry(DockState.DockTopAutoHide), new AutoHideStripBase.AutoHideCollection.AutoHideEntry(DockState.DockBottomAutoHide), new AutoHideStripBase.AutoHideCollection.AutoHideEntry(DockState.DockLeftAutoHide), new AutoHideStripBase.AutoHideCollection.AutoHideEntry(DockState.DockRightAutoHide)};
            }
        }
    }
    protected sealed partial class PaneSet : System.Collections.Generic.IEnumerable<AutoHideStripBase.PaneState>, System.Collections.IEnumerable {
    }
}
