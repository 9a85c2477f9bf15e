/*
 * A window that pairs a ChartGridControl with two icon toolstrips, a settings panel, an attribute
 * combo box and a save button. The parameterless constructor builds the controls and loads toolbar
 * images at a size scaled to the form's DeviceDpi. The DescriptorSet constructor chains to it,
 * fills the combo box from a StrikeSchedule built on that set, refreshes the table and labels,
 * then lays out the grid and registers this form's methods as grid callbacks. When the form
 * closes, saveButton.Enabled is read as the pending-changes flag that decides whether the user is
 * prompted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.FlexGrid;
using i1 = System.Array;
using i2 = System.Int32;
using i5 = System.Action;
using i6 = System.Func<bool>;

internal sealed partial class MainForm6 : BaseForm
{
    /// <summary>
    /// Assigned only by the DescriptorSet constructor, so it stays null if the parameterless
    /// constructor is used on its own.
    /// </summary>
    private readonly DescriptorSet descriptorSet;
    private IContainer components;
    private ToolStrip viewToolStrip;
    private ToolStripButton viewButton1;
    private ToolStripButton viewButton2;
    private ToolStripButton viewButton3;
    private ToolStripSeparator viewSeparator;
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
    private Panel settingsPanel;
    private NumericUpDown firstNumericUpDown;
    private Label firstLabel;
    private Label secondLabel;
    private Label thirdLabel;
    private NumericUpDown secondNumericUpDown;
    private ComboBox attributeComboBox;
    private Label attributeLabel;
    private Button saveButton;
    private Label statusLabel;
    private CheckBox optionCheckBox;
    private ChartGridControl chartGrid;

    public MainForm6()
    {
        this.InitializeComponent();
        // The icon gets an empty i2 array as its size argument, while the toolbar images below get
        // the scaled size a.
        this.Icon = ResourceImages.Load(new NamePair2(SymbolTableB.Get((i2)552139302), (string)null), i1.Empty<i2>());
        ToolStripTags.Apply((Control)this);
        // Each strip's layout is suspended while its scaling size, images and margins change, so
        // it is laid out once at ResumeLayout.
        ToolStrip editToolStrip = this.editToolStrip;
        // a is the 24-unit icon edge after DpiScaler.Scale, and b = a + 6 is a per-button width
        // used in the margins. If Scale returns 24, b is 30, and editButton4's margin is extended
        // by 5 * 30 + 12 = 162.
        i2 a = DpiScaler.Scale(24, this.DeviceDpi);
        i2 b = a + 6;
        ((Control)editToolStrip).SuspendLayout();
        // The scaling size matches the size each image is loaded at.
        this.editToolStrip.ImageScalingSize = new Size(a, a);
        ((ToolStripItem)this.editButton1).Image = (Image)ResourceImages.Load(ObjectIdentifiers5.ToolIcon1, a);
        ((ToolStripItem)this.editButton2).Image = (Image)ResourceImages.Load(ObjectIdentifiers5.ToolIcon2, a);
        ((ToolStripItem)this.editButton3).Image = (Image)ResourceImages.Load(ObjectIdentifiers5.ToolIcon3, a);
        ((ToolStripItem)this.editButton4).Image = (Image)ResourceImages.Load(ObjectIdentifiers5.ToolIcon4, a);
        ((ToolStripItem)this.editButton4).Margin = MarginHelper.Extend(((ToolStripItem)this.editButton4).Margin, (5 * b + 12));
        ((ToolStripItem)this.editButton5).Image = (Image)ResourceImages.Load(ObjectIdentifiers5.ToolIcon5, a);
        ((ToolStripItem)this.editButton6).Image = (Image)ResourceImages.Load(ObjectIdentifiers5.ToolIcon6, a);
        ((ToolStripItem)this.editButton7).Image = (Image)ResourceImages.Load(new NamePair2(SymbolTableB.Get((i2)518807904), (string)null), a);
        ((ToolStripItem)this.editButton8).Image = (Image)ResourceImages.Load(new NamePair2(SymbolTableB.Get((i2)1162009464), (string)null), a);
        ((ToolStripItem)this.editButton9).Image = (Image)ResourceImages.Load(new NamePair2(SymbolTableB.Get((i2)1727094817), (string)null), a);
        ((Control)this.editToolStrip).ResumeLayout();
        // viewButton6's margin combines b with LogicalToDeviceUnits(25), and viewButton8's margin
        // uses LogicalToDeviceUnits(25) alone.
        ToolStrip viewToolStrip = this.viewToolStrip;
        ((Control)viewToolStrip).SuspendLayout();
        this.viewToolStrip.ImageScalingSize = new Size(a, a);
        ((ToolStripItem)this.viewButton1).Image = (Image)ResourceImages.Load(ObjectIdentifiers5.ToolIcon7, a);
        ((ToolStripItem)this.viewButton2).Image = (Image)ResourceImages.Load(ObjectIdentifiers5.ToolIcon8, a);
        ((ToolStripItem)this.viewButton3).Image = (Image)ResourceImages.Load(ObjectIdentifiers5.ToolIcon9, a);
        ((ToolStripItem)this.viewButton4).Image = (Image)ResourceImages.Load(ObjectIdentifiers5.ToolIcon10, a);
        ((ToolStripItem)this.viewButton5).Image = (Image)ResourceImages.Load(new NamePair2(SymbolTableB.Get((i2)1333732218), (string)null), a);
        ((ToolStripItem)this.viewButton6).Image = (Image)ResourceImages.Load(new NamePair2(SymbolTableB.Get((i2)533675121), (string)null), a);
        ((ToolStripItem)this.viewButton6).Margin = MarginHelper.Extend(((ToolStripItem)this.viewButton6).Margin, (b + base.LogicalToDeviceUnits(25)));
        ((ToolStripItem)this.viewButton7).Image = (Image)ResourceImages.Load(new NamePair2(SymbolTableB.Get((i2)1266467705), (string)null), a);
        ((ToolStripItem)this.viewButton8).Image = (Image)ResourceImages.Load(new NamePair2(SymbolTableB.Get((i2)1627521473), (string)null), a);
        ((ToolStripItem)this.viewButton8).Margin = MarginHelper.Extend(((ToolStripItem)this.viewButton8).Margin, base.LogicalToDeviceUnits(25));
        ((ToolStripItem)this.viewButton9).Image = (Image)ResourceImages.Load(new NamePair2(SymbolTableB.Get((i2)979170456), (string)null), a);
        ((ToolStripItem)this.viewButton10).Image = (Image)ResourceImages.Load(new NamePair2(SymbolTableB.Get((i2)1195484140), (string)null), a);
        ((ToolStripItem)this.viewButton11).Image = (Image)ResourceImages.Load(new NamePair2(SymbolTableB.Get((i2)2109920568), (string)null), a);
        ((ToolStripItem)this.viewButton12).Image = (Image)ResourceImages.Load(new NamePair2(SymbolTableB.Get((i2)455936262), (string)null), a);
        ((ToolStripItem)this.viewButton13).Image = (Image)ResourceImages.Load(new NamePair2(SymbolTableB.Get((i2)1748007507), (string)null), a);
        ((Control)viewToolStrip).ResumeLayout();
    }

    /// <summary>
    /// Chaining to this() makes every control exist before the grid and combo box are configured
    /// below.
    /// </summary>
    public MainForm6(DescriptorSet a)
      : this()
    {
        // The previous cursor is kept so the wait cursor can be replaced once setup ends.
        Cursor current = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        this.descriptorSet = a;
        this.chartGrid.Show3DChart = true;
        // Each Attribute2 of the schedule becomes one combo box item, in the schedule's order.
        foreach (Attribute2 p0 in new StrikeSchedule(a).Attributes)
            this.attributeComboBox.Items.Add((object)AttributeFactory.CreateItem(p0));
        // Setting index 0 requires at least one attribute. ComboBox throws
        // ArgumentOutOfRangeException when it is empty.
        this.attributeComboBox.SelectedIndex = 0;
        // The table and labels are refreshed only after an attribute has been selected.
        this.RefreshTable();
        this.RefreshLabels();
        // The layout follows the Checked states of the first five view buttons, as
        // InitializeComponent left them.
        this.chartGrid.ApplyLayout(this.viewButton1.Checked, this.viewButton2.Checked, this.viewButton3.Checked, this.viewButton4.Checked, this.viewButton5.Checked, false);
        this.chartGrid.SetPanelCursors(false, false);
        // CanEdit is handed over as the predicate for the context menu. All three action callbacks
        // are null.
        this.chartGrid.BuildContextMenu(new i6(this.CanEdit), (Action<ActionItem>)null, (Action<ActionItem>)null, (Action<ActionItem>)null);
        this.chartGrid.AddRefreshHandler(new i5(this.OnRefresh));
        this.chartGrid.AddDetailsHandler(new i5(this.OnDetails));
        this.chartGrid.AddRefreshHandler(new Action<C1FlexGrid, i2, i2, i2, i2>(this.RefreshTable));
        this.chartGrid.AddCopyHandler(new i5(this.OnCopy));
        this.chartGrid.AddClearHandler(new i5(this.OnClear));
        this.chartGrid.AddCommandHandler(new Func<FlexCell, bool>(this.RefreshTable));
        this.chartGrid.AddCommandHandler(new i6(this.CanRunCommand));
        this.chartGrid.AddRedoHandler(new i5(this.OnRedo));
        this.chartGrid.AddValueChangedHandler(new i5(this.OnValueChanged));
        // Restores the cursor that was saved on entry.
        Cursor.Current = current;
    }

    protected override void OnLoad(EventArgs a)
    {
        base.OnLoad(a);
        // Fitting runs after base.OnLoad, once the form has loaded and the grid exists with its
        // data.
        this.chartGrid.FitFormToGrid();
    }

    protected override bool ProcessDialogKey(Keys a)
    {
        // Only a bare Escape closes the form. Escape with Shift, Ctrl or Alt goes to the base
        // handler.
        if (Control.ModifierKeys == Keys.None && a == Keys.Escape)
        {
            // Close goes through OnFormClosing, so the unsaved-changes prompt still applies.
            this.Close();
            // Returning true marks the key as handled.
            return true;
        }
        return base.ProcessDialogKey(a);
    }

    protected override void OnFormClosing(FormClosingEventArgs a)
    {
        // An enabled save button is taken to mean there are unsaved changes. When it is disabled,
        // no prompt is shown.
        if (this.saveButton.Enabled)
        {
            // The message and caption text come from SymbolTableB. Yes/No/Cancel buttons give the
            // three outcomes handled below.
            DialogResult dialogResult = MessageBox.Show(SymbolTableB.Get((i2)2115781351), SymbolTableB.Get((i2)1109333359), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                // Yes saves and then lets the form close, unless changes are still unsaved.
                // No lets it close without saving. Cancel keeps it open.
                this.OnSaveClick(null, null);
                a.Cancel = this.saveButton.Enabled;
            }
            else if (dialogResult == DialogResult.Cancel)
                a.Cancel = true;
        }
        // The base call comes after Cancel is set, so FormClosing subscribers see the final
        // decision.
        base.OnFormClosing(a);
    }

    protected override void Dispose(bool disposing)
    {
        // components holds the designer-created components and is released only on an explicit
        // Dispose.
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }
}
