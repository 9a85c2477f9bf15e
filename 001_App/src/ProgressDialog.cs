/*
 * Progress window that implements IProgress for a tuple of an integer and a status string. Report
 * writes the string to StatusText and the integer to ProgressValue. The constructor sets up the
 * designer controls, loads the icon, applies dark-mode colours and blanks the queue count label.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

///	<summary>Dialog that reports the progress of running work.</summary>
sealed internal partial class ProgressDialog : Form, IProgress<Tuple<int, string>>
{
    private System.ComponentModel.IContainer? components = null;

	#region Methods

	public ProgressDialog()
	{
		InitializeComponent();
        Icon = IconFactory.Load(IconDescriptors.ProgressIcon, Array.Empty<int>());
		bool b = Application.IsDarkModeEnabled;
		if (b)
        {
            // In dark mode the form and the cancel button go back to default colours, while the
            // panel gets a fixed dark grey.
            ResetBackColor();
            panel1.BackColor = Color.FromArgb(45, 49, 60);
            btnCancel.ResetBackColor();
        }
        lblQueueCount.Text = null;
	}

    private Label label1;
    private Label lblFilesRemainingInQueue;
    private ProgressBar pbProgress;
    private Label lblQueueCount;
    private Label label2;
    private Label lblRemainingFiles;
    private Label lblJobsSuccess;
    private Label lblJobsFailed;
    private Label label7;
    private Panel panel1;
    private Button btnCancel;
    private Label lblStatus;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
		bool b = disposing && components != null;
		if (b)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
    }
    #endregion

    # region Implementation of IProgress<in Tuple<int, string>>

    /// <summary>
    /// msg must not be null; Item1 becomes the progress value and Item2 the status text.
    /// </summary>
    public void Report(Tuple<int, string> msg)
    {
        StatusText = msg.Item2;
        ProgressValue = msg.Item1;
    }
	#endregion
}
