/*
 * Dialog that shows a job's details: the constructor builds the designer controls, then copies the
 * job's label and option name into two labels, and Dispose also frees the designer component
 * container.
 */
using System.Windows.Forms;

internal sealed partial class DetailsForm : Form
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;

    public DetailsForm(JobDefinition job)
    {
        InitializeComponent();

        // These labels exist only after InitializeComponent has run; a null job or a null Options
        // throws here.
        label4.Text = job.Label;
        label5.Text = job.Options.Name;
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
