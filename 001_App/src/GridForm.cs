/*
 * A form with a text box, a label and two data grids, each grid holding a name column and a value
 * column. After the components are set up, both grids get a shared style applied. Dispose releases
 * the component container along with the form.
 */
#pragma warning disable IDE0060

internal sealed partial class GridForm : System.Windows.Forms.Form
{
    private System.Windows.Forms.TextBox textBox;

    private System.Windows.Forms.Label label;

    private System.Windows.Forms.DataGridView leftGrid;

    private System.Windows.Forms.DataGridViewTextBoxColumn leftNameColumn;

    private System.Windows.Forms.DataGridViewTextBoxColumn leftValueColumn;

    private System.Windows.Forms.DataGridView rightGrid;

    private System.Windows.Forms.DataGridViewTextBoxColumn rightNameColumn;

    private System.Windows.Forms.DataGridViewTextBoxColumn rightValueColumn;

    /// <summary>
    /// Starts as null. It is disposed only if something has assigned it by the time the form is
    /// disposed with disposing set to true.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public GridForm()
    {
        this.InitializeComponent();
        // This call must come after InitializeComponent. The grid fields have no initialiser here,
        // so before that call they would still be null.
        GridHelper.ApplyStyle(leftGrid, rightGrid);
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
