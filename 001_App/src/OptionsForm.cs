/*
 * Windows Forms dialog that keeps a session record, a series set, a title, a time-unit function
 * and a label map for its later use. InitializeComponent builds its controls, and Dispose releases
 * the components container when one was assigned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

internal sealed partial class OptionsForm : System.Windows.Forms.Form
{
    // Private members of OptionsForm class //
    private readonly SessionRecord LogForChart;
    private readonly SeriesSet myCheckList;
    private readonly string myTitle;
    private readonly Func<int, HexNamedIdentifier> originalTimeUnit;
    /// <summary>
    /// Maps each chart data item to an action item and a function from double to double; the
    /// dictionary reference is stored as passed in, not copied.
    /// </summary>
    private readonly Dictionary<ChartData, Tuple<ActionItem, Func<double, double>>> chartLabels;
    private string mySelectedLabel;
    private System.ComponentModel.IContainer components = null;
    private GroupBox groupBoxForX;
    private RadioButton radioButtonForSeconds;
    private RadioButton radioButtonForMilliseconds;
    private GroupBox groupBoxForY;
    private RadioButton radioButtonForRaw;
    private RadioButton radioButtonForProcessed;
    private Button buttonForSave;
    private Button buttonForDone;
    private GroupBox groupBoxForModifyY;
    private CheckBox checkBoxForCounter;

    public OptionsForm(SessionRecord log, SeriesSet checkList, string title, Func<int, HexNamedIdentifier> timeUnit, Dictionary<ChartData, Tuple<ActionItem, Func<double, double>>> labels)
    {
        // The log is checked before InitializeComponent, so a null log throws before any control
        // is built; the other arguments may be null.
        if (log == null) { throw new ArgumentNullException(); }
        InitializeComponent();
        this.Icon = IconFactory.Create(new IconSource(StringLookup2.Get(126830354), StringLookup2.Get(913426873)), Array.Empty<int>());
        LogForChart = log;
        myCheckList = checkList;
        myTitle = title;
        originalTimeUnit = timeUnit;
        chartLabels = labels;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components starts null, so the check skips disposal when it was never assigned.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
