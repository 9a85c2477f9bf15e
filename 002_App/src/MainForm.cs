using System;
using System.Collections.Generic;
using System.Windows.Forms;

internal sealed partial class MainForm : BaseForm
{
    private readonly DescriptorSet descriptorSet;
    private readonly List<TextSpan> textSpans;
    private DiagnosticInfo diagnosticInfo;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolStrip chartToolStrip;
    private System.Windows.Forms.ToolStripButton zoomInButton;
    private System.Windows.Forms.ToolStripButton zoomOutButton;
    private System.Windows.Forms.ToolStripButton zoomExtendsButton;
    private System.Windows.Forms.ToolStripSeparator chartSeparator;
    private System.Windows.Forms.ToolStripButton exportButton;
    private System.Windows.Forms.ToolStripButton coAxisButton;
    private System.Windows.Forms.ToolStripButton ftAxisButton;
    private System.Windows.Forms.ToolStripButton ffsAxisButton;
    private System.Windows.Forms.ToolStripButton hairAxisButton;
    private System.Windows.Forms.ToolStripButton speedUpButton;
    private System.Windows.Forms.ToolStripButton speedDownButton;
    private System.Windows.Forms.ToolStripButton refreshButton;
    private System.Windows.Forms.ToolStripButton downloadChartButton;
    private System.Windows.Forms.ToolStripButton uploadChartButton;
    private System.Windows.Forms.ToolStrip mainToolStrip;
    private System.Windows.Forms.ToolStripButton editButton;
    private System.Windows.Forms.ToolStripButton downloadButton;
    private System.Windows.Forms.ToolStripButton uploadButton;
    private System.Windows.Forms.ToolStripSeparator editSeparator;
    private System.Windows.Forms.ToolStripButton undoButton;
    private System.Windows.Forms.ToolStripSeparator undoSeparator;
    private System.Windows.Forms.ToolStripButton redoButton;
    private System.Windows.Forms.ToolStripButton playButton;
    private System.Windows.Forms.ToolStripSeparator playSeparator;
    private System.Windows.Forms.ToolStripButton monitorButton;
    private System.Windows.Forms.ToolStripButton mapTemperatureButton;
    private System.Windows.Forms.ToolStripButton maintenanceButton;
    private System.Windows.Forms.ToolStripTextBox searchTextBox;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.ComboBox tableComboBox;
    private System.Windows.Forms.Label tableLabel;
    private System.Windows.Forms.Button saveButton;
    private System.Windows.Forms.Label statusLabel;
    private System.Windows.Forms.ToolStripLabel linkLabel;
    private ChartGridControl chartGrid;

    /// <summary>
    /// This constructor only builds the controls. The DescriptorSet overload must chain to it so
    /// the toolbar icons are scaled before tables are loaded.
    /// </summary>
    public MainForm()
    {
        aaqd();

        this.Icon = ResourceImages.aelt(new NamePair2("Resources.EditorIcon.ico", null), Array.Empty<int>());

        ToolStripTags.Apply(this);
        // The icon size is scaled to the toolstrip's DPI, so 24 logical pixels become 48 at 192
        // DPI. The image margin adds 6 device pixels.
        int iconSize = DpiScaler.dvif(24, DeviceDpi);
        int imageMargin = iconSize + 6;

        // Layout is suspended while images and margins change so the strip is laid out only once.
        mainToolStrip.SuspendLayout();
        mainToolStrip.ImageScalingSize = new System.Drawing.Size(iconSize, iconSize);
        editButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chvu, iconSize);
        downloadButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chvw, iconSize);
        uploadButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chwe, iconSize);
        undoButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chwj, iconSize);
        // This margin leaves room for about five icon slots plus 12 pixels before undo. With a 24
        // pixel icon that is 30*5+12 = 162.
        undoButton.Margin = MarginHelper.zlc(undoButton.Margin, imageMargin * 5 + 12);
        redoButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chwm, iconSize);
        playButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chwn, iconSize);
        monitorButton.Image = ResourceImages.aelt(new NamePair2("Resources.BuiltInMonitorIcon.bmp", null), iconSize);
        mapTemperatureButton.Image = ResourceImages.aelt(new NamePair2("Resources.MapTemperatureIcon.png", null), iconSize);
        maintenanceButton.Image = ResourceImages.aelt(new NamePair2("Resources.MaintenanceIcon.png", null), iconSize);
        mainToolStrip.ResumeLayout();

        chartToolStrip.SuspendLayout();
        chartToolStrip.ImageScalingSize = new System.Drawing.Size(iconSize, iconSize);
        zoomInButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chwy, iconSize);
        zoomOutButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chww, iconSize);
        zoomExtendsButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chwx, iconSize);
        exportButton.Image = ResourceImages.aelt(ObjectIdentifiers5.chzs, iconSize);
        coAxisButton.Image = ResourceImages.aelt(new NamePair2("Resources.COAxis.png", null), iconSize);
        ftAxisButton.Image = ResourceImages.aelt(new NamePair2("Resources.FTAxis.png", null), iconSize);
        // The ft-axis gap is one icon slot plus 25 logical units, scaled to device units.
        ftAxisButton.Margin = MarginHelper.zlc(ftAxisButton.Margin, imageMargin + LogicalToDeviceUnits(25));
        ffsAxisButton.Image = ResourceImages.aelt(new NamePair2("Resources.FFSAxis.png", null), iconSize);
        hairAxisButton.Image = ResourceImages.aelt(new NamePair2("Resources.HairAxis.png", null), iconSize);
        hairAxisButton.Margin = MarginHelper.zlc(hairAxisButton.Margin, LogicalToDeviceUnits(25));
        speedUpButton.Image = ResourceImages.aelt(new NamePair2("Resources.SpeedUp.png", null), iconSize);
        speedDownButton.Image = ResourceImages.aelt(new NamePair2("Resources.SpeedDown.png", null), iconSize);
        refreshButton.Image = ResourceImages.aelt(new NamePair2("Resources.RefreshIcon.png", null), iconSize);
        downloadChartButton.Image = ResourceImages.aelt(new NamePair2("Resources.download.png", null), iconSize);
        uploadChartButton.Image = ResourceImages.aelt(new NamePair2("Resources.upload.png", null), iconSize);
        chartToolStrip.ResumeLayout();

        // IsDarkModeEnabled is compared with true explicitly. This keeps the code correct if the
        // property is nullable.
        if (Application.IsDarkModeEnabled == true)
        {
            // The lighter green keeps the link readable against a dark background.
            linkLabel.LinkColor = System.Drawing.Color.FromArgb(110, 200, 110);
        }
    }

    public MainForm(DescriptorSet descriptors)
        : this()
    {
        // The previous cursor is saved so it can be restored after the table list and grid
        // handlers are built.
        var previousCursor = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

        descriptorSet = descriptors;
        chartGrid.Show3DChart = true;
        // A combo box item is added for each text span, in the same order as textSpans.
        textSpans = juc.bxfh(descriptors);

        foreach (var span in textSpans)
        {
            tableComboBox.Items.Add(span.text);
        }

        // Index 0 throws if textSpans is empty. This method must run before aapw and aapx, which
        // read the current selection.
        tableComboBox.SelectedIndex = 0;
        aapw();
        aapx();

        // The layout flags come from the toolbar buttons' checked states as they are at
        // construction time.
        chartGrid.ApplyLayout(
            zoomInButton.Checked,
            zoomOutButton.Checked,
            zoomExtendsButton.Checked,
            exportButton.Checked,
            coAxisButton.Checked,
            false);

        chartGrid.SetPanelCursors(true, true);
        // Handlers are registered only after the grid is populated, so they cannot fire during
        // setup.
        chartGrid.BuildContextMenu(fyvv, new Action<ActionItem>(aapw), null, null);
        chartGrid.AddRefreshHandler(aapw);
        chartGrid.AddCopyHandler(aapz);
        chartGrid.AddClearHandler(aaqa);
        chartGrid.AddCommandHandler(new Func<FlexCell, bool>(aapw));
        chartGrid.AddCommandHandler(new Func<bool>(fyvu));
        chartGrid.AddRedoHandler(aaqb);
        chartGrid.AddValueChangedHandler(aaqc);
        System.Windows.Forms.Cursor.Current = previousCursor;

    }

    protected override void
        OnLoad
        (
            EventArgs e
        )
    {
        base.OnLoad(e);
        // The form is sized to the grid in OnLoad, after the handle exists and layout is final.
        chartGrid.FitFormToGrid();
    }

    protected override bool ProcessDialogKey(Keys keyData)
    {
        // Escape closes the form only when no modifier key is held. Other keys continue to normal
        // dialog handling.
        if (ModifierKeys == Keys.None &&
            keyData == Keys.Escape)
        {
            Close();
            return true;
        }

        return base.ProcessDialogKey(keyData);
    }

    protected override void
        OnFormClosing
        (
            FormClosingEventArgs e
        )
    {
        // An enabled save button means there are unsaved edits. Only in that case is the user
        // prompted.
        if (saveButton.Enabled)
        {
            var result =
                MessageBox.Show(
                    "Do you want to save and download data into controller ?",
                    "Save",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // Yes saves and downloads through aaqt but still cancels this close. The form
                // stays open while the save runs. No lets the close go ahead.
                aaqt(null, null);
                e.Cancel = true;
            }
            else if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        base.OnFormClosing(e);
    }

    protected override void
        Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        base.Dispose(disposing);
    }
}
