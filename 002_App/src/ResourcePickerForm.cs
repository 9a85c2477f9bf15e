/*
 * A dialog for picking an entry from a descriptor set and working on it in a chart grid, with a
 * view toolbar and an edit toolbar. The parameterless constructor runs abjt, then sizes the
 * toolbar icons for the form's DPI. The descriptor constructor chains to it, fills the combo box
 * from the catalog and selects the first entry. It then lays out the grid from the view buttons
 * and wires the grid's callbacks to this form's methods. The save button's enabled state serves as
 * the unsaved-changes flag checked on close.
 */
using C1.Win.FlexGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class ResourcePickerForm : BaseForm
{
    private readonly DescriptorSet descriptorSet;
    private readonly List<TextSpan2> entries;
    private DiagnosticInfo diagnosticInfo;
    private IContainer components;
    private ToolStrip viewToolStrip;
    private ToolStripButton viewButton1;
    private ToolStripButton viewButton2;
    private ToolStripButton viewButton3;
    private ToolStripSeparator viewSeparator1;
    private ToolStripButton viewButton4;
    private ToolStripButton viewButton5;
    private ToolStripButton viewButton6;
    private ToolStripButton viewButton7;
    private ToolStripButton viewButton8;
    private ToolStripButton viewButton9;
    private ToolStripButton viewButton10;
    private ToolStripButton viewButton11;
    private ToolStripButton viewButton12;
    private ToolStripButton viewButton13;
    private ToolStrip editToolStrip;
    private ToolStripButton editButton1;
    private ToolStripButton editButton2;
    private ToolStripButton editButton3;
    private ToolStripSeparator editSeparator1;
    private ToolStripButton editButton4;
    private ToolStripSeparator editSeparator2;
    private ToolStripButton editButton5;
    private ToolStripButton editButton6;
    private ToolStripSeparator editSeparator3;
    private ToolStripButton editButton7;
    private ToolStripButton editButton8;
    private ToolStripButton editButton9;
    private ToolStripTextBox editTextBox;
    private Panel selectorPanel;
    private ComboBox resourceComboBox;
    private Label resourceLabel;
    private Button saveButton;
    private Label infoLabel;
    private ToolStripLabel linkLabel;
    private ChartGridControl chartGrid;

    public ResourcePickerForm()
    {
        // Runs before anything else, since every control field read below is dereferenced right
        // after it.
        abjt();
        Icon = ResourceImages.aelt(new NamePair2(EncodingTablesAS.fsny(2109914738), (string)null), Array.Empty<int>());
        ToolStripTags.Apply(this);
        // iconSize is dvif's result for 24 at this form's DeviceDpi, and buttonWidth adds 6 to it,
        // so an icon size of 24 gives 30.
        int iconSize = DpiScaler.dvif(24, DeviceDpi);
        int buttonWidth = iconSize + 6;
        // Suspending layout batches the size, image and margin changes, so the strip lays itself
        // out once at ResumeLayout.
        editToolStrip.SuspendLayout();
        editToolStrip.ImageScalingSize = new Size(iconSize, iconSize);
        editButton1.Image = ResourceImages.aelt(ObjectIdentifiers5.chvu, iconSize);
        editButton2.Image = ResourceImages.aelt(ObjectIdentifiers5.chvw, iconSize);
        editButton3.Image = ResourceImages.aelt(ObjectIdentifiers5.chwe, iconSize);
        editButton4.Image = ResourceImages.aelt(ObjectIdentifiers5.chwj, iconSize);
        // The offset passed to zlc grows with the scaled button width: with buttonWidth 30 it is 5
        // * 30 + 12 = 162.
        editButton4.Margin = MarginHelper.zlc(editButton4.Margin, 5 * buttonWidth + 12);
        editButton5.Image = ResourceImages.aelt(ObjectIdentifiers5.chwm, iconSize);
        editButton6.Image = ResourceImages.aelt(ObjectIdentifiers5.chwn, iconSize);
        editButton7.Image = ResourceImages.aelt(new NamePair2(EncodingTablesAS.fsny(1107196028), (string)null), iconSize);
        editButton8.Image = ResourceImages.aelt(new NamePair2(EncodingTablesAS.fsny(1934307733), (string)null), iconSize);
        editButton9.Image = ResourceImages.aelt(new NamePair2(EncodingTablesAS.fsny(1205372018), (string)null), iconSize);
        editToolStrip.ResumeLayout();
        viewToolStrip.SuspendLayout();
        viewToolStrip.ImageScalingSize = new Size(iconSize, iconSize);
        viewButton1.Image = ResourceImages.aelt(ObjectIdentifiers5.chwy, iconSize);
        viewButton2.Image = ResourceImages.aelt(ObjectIdentifiers5.chww, iconSize);
        viewButton3.Image = ResourceImages.aelt(ObjectIdentifiers5.chwx, iconSize);
        viewButton4.Image = ResourceImages.aelt(ObjectIdentifiers5.chzs, iconSize);
        viewButton5.Image = ResourceImages.aelt(new NamePair2(EncodingTablesAS.fsny(588153965), (string)null), iconSize);
        viewButton6.Image = ResourceImages.aelt(new NamePair2(EncodingTablesAS.fsny(355786195), (string)null), iconSize);
        // LogicalToDeviceUnits(25) is 25 at 96 DPI and 50 at 192 DPI, so with buttonWidth 30 at 96
        // DPI this passes 55.
        viewButton6.Margin = MarginHelper.zlc(viewButton6.Margin, buttonWidth + LogicalToDeviceUnits(25));
        viewButton7.Image = ResourceImages.aelt(new NamePair2(EncodingTablesAS.fsny(443880833), (string)null), iconSize);
        viewButton8.Image = ResourceImages.aelt(new NamePair2(EncodingTablesAS.fsny(2095681055), (string)null), iconSize);
        viewButton8.Margin = MarginHelper.zlc(viewButton8.Margin, LogicalToDeviceUnits(25));
        viewButton9.Image = ResourceImages.aelt(new NamePair2(EncodingTablesAS.fsny(585960855), (string)null), iconSize);
        viewButton10.Image = ResourceImages.aelt(new NamePair2(EncodingTablesAS.fsny(532053193), (string)null), iconSize);
        viewButton11.Image = ResourceImages.aelt(new NamePair2(EncodingTablesAS.fsny(669755163), (string)null), iconSize);
        viewButton12.Image = ResourceImages.aelt(new NamePair2(EncodingTablesAS.fsny(204572909), (string)null), iconSize);
        viewButton13.Image = ResourceImages.aelt(new NamePair2(EncodingTablesAS.fsny(399000870), (string)null), iconSize);
        viewToolStrip.ResumeLayout();
        // The link colour is set to a light green only in dark mode; otherwise it keeps its
        // existing colour.
        if (Application.IsDarkModeEnabled)
        {
            linkLabel.LinkColor = Color.FromArgb(110, 200, 110);
        }
    }

    public ResourcePickerForm(DescriptorSet descriptors) : this()
    {
        Cursor previousCursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        descriptorSet = descriptors;
        chartGrid.Show3DChart = true;
        entries = EntryCatalog.cans(descriptors);
        // Items are added in catalog order, so combo index i refers to entries[i].
        foreach (TextSpan2 entry in entries)
        {
            resourceComboBox.Items.Add(entry.Text);
        }
        // Selecting index 0 throws ArgumentOutOfRangeException when the catalog returned no
        // entries.
        resourceComboBox.SelectedIndex = 0;
        abjm();
        abjn();
        // The first five view buttons' Checked states decide the initial layout, and the sixth
        // flag is always false here.
        chartGrid.ApplyLayout(viewButton1.Checked, viewButton2.Checked, viewButton3.Checked, viewButton4.Checked, viewButton5.Checked, false);
        chartGrid.SetPanelCursors(true, true);
        // abjm is overloaded, and each delegate type binds a different overload: here, at the
        // refresh handler and at the first command handler. The call above with no arguments is
        // yet another.
        chartGrid.BuildContextMenu(new Func<bool>(fyww), new Action<ActionItem>(abjm), null, null);
        chartGrid.AddRefreshHandler(new Action<C1FlexGrid, int, int, int, int>(abjm));
        chartGrid.AddCopyHandler(new Action(abjp));
        chartGrid.AddClearHandler(new Action(abjq));
        chartGrid.AddCommandHandler(new Func<FlexCell, bool>(abjm));
        chartGrid.AddCommandHandler(new Func<bool>(fywv));
        chartGrid.AddRedoHandler(new Action(abjr));
        chartGrid.AddValueChangedHandler(new Action(abjs));
        Cursor.Current = previousCursor;
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // Fitting runs after base.OnLoad has raised Load, so Load handlers have run before the
        // form is sized to the grid.
        chartGrid.FitFormToGrid();
    }

    protected override bool ProcessDialogKey(Keys keyData)
    {
        // Only a bare Escape closes the form, and returning true stops further key processing.
        // Close still goes through OnFormClosing, so unsaved changes still prompt.
        if (ModifierKeys == Keys.None && keyData == Keys.Escape)
        {
            Close();
            return true;
        }
        return base.ProcessDialogKey(keyData);
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // An enabled save button means unsaved changes, so the user is asked Yes, No or Cancel.
        if (saveButton.Enabled)
        {
            DialogResult result = MessageBox.Show(EncodingTablesAS.fsny(741799831), EncodingTablesAS.fsny(372701757), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Yes runs abkj with a null sender and null arguments and keeps the form open. No
                // lets the close proceed without saving, and Cancel keeps the form open.
                abkj(null, null);
                e.Cancel = true;
            }
            else if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }
        base.OnFormClosing(e);
    }

    protected override void Dispose(bool disposing)
    {
        // components is disposed only on an explicit Dispose, and it may be null.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
