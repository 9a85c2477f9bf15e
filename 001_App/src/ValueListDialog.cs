/*
 * A Windows Forms dialog that receives an integer list and its minimum and maximum, builds its
 * controls in the constructor, and closes on a plain Escape key.
 */
using System.Collections.Generic;
using System.Windows.Forms;

internal sealed partial class ValueListDialog : Form
{
    private readonly IList<int>    _dataList;
    private readonly int           _min, _max;
    private System.Windows.Forms.Label    _labelCaption;
    private System.Windows.Forms.TextBox  _textBoxCaption;
    private System.Windows.Forms.Label    _labelFrom;
    private System.Windows.Forms.TextBox  _textBoxFrom;
    private System.Windows.Forms.TextBox  _textBoxTo;
    private System.Windows.Forms.Label    _labelTo;
    private System.Windows.Forms.Button   _buttonOK;
    private System.Windows.Forms.Button   _buttonCancel;
    private System.Windows.Forms.Label    _labelRows;
    private System.Windows.Forms.TextBox  _textBoxStep;
    private System.Windows.Forms.Button   _buttonAdd;
    private System.Windows.Forms.Label    _labelStripLines;
    private System.Windows.Forms.TextBox  _textBoxStripLines;

    /// <summary>
    /// Stays null unless something creates it, which is why Dispose checks it first.
    /// </summary>
    private System.ComponentModel.IContainer? _components = null;

    public ValueListDialog(IList<int> dataList, int min, int max)
    {
        // The list and bounds are assigned before the four initialisation calls, so they are
        // already set when those calls run.
        _dataList = dataList;
        _min = min;
        _max = max;

        InitializeComponent();
        InitialiseDataGridView();
        InitialiseControls();
        InitialiseButtons();
    }

    protected override bool ProcessDialogKey(Keys keyData)
    {
        // if the user pressed Escape without any modifier keys, close the form
        bool isModified = (ModifierKeys != Keys.None);
        bool isEscapeKey = keyData == Keys.Escape;

        if (!isModified && isEscapeKey)
        {
            Close();
            // Returning true marks the key as handled, so the base class does not process it as
            // well.
            return true;
        }

        return base.ProcessDialogKey(keyData);
    }

    protected override void Dispose(bool disposing)
    {
        // The container is disposed only on an explicit dispose and only if it exists; base
        // disposal always runs afterward.
        if (disposing && (_components != null))
        {
            _components.Dispose();
        }

        base.Dispose(disposing);
    }
}
