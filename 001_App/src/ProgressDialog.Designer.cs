using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Designer part of ProgressDialog (missing from the tree, written from the fields the dialog
/// declares): status, progress bar and the queue and job counts above a Cancel strip. StatusText
/// and ProgressValue are what Report sets.
/// </summary>
sealed internal partial class ProgressDialog
{
    private string StatusText
    {
        set { lblStatus.Text = value; }
    }

    private int ProgressValue
    {
        set { pbProgress.Value = value; }
    }

    private void InitializeComponent()
    {
        lblStatus = new Label();
        pbProgress = new ProgressBar();
        label1 = new Label();
        lblFilesRemainingInQueue = new Label();
        lblQueueCount = new Label();
        label2 = new Label();
        lblRemainingFiles = new Label();
        label7 = new Label();
        lblJobsSuccess = new Label();
        lblJobsFailed = new Label();
        panel1 = new Panel();
        btnCancel = new Button();
        panel1.SuspendLayout();
        SuspendLayout();
        lblStatus.Name = "lblStatus";
        lblStatus.Location = new Point(12, 12);
        lblStatus.Size = new Size(376, 20);
        pbProgress.Name = "pbProgress";
        pbProgress.Location = new Point(12, 36);
        pbProgress.Size = new Size(376, 20);
        label1.Name = "label1";
        label1.Location = new Point(12, 66);
        label1.Size = new Size(120, 20);
        label1.Text = "Queue";
        lblQueueCount.Name = "lblQueueCount";
        lblQueueCount.Location = new Point(138, 66);
        lblQueueCount.Size = new Size(60, 20);
        lblQueueCount.Text = "0";
        lblFilesRemainingInQueue.Name = "lblFilesRemainingInQueue";
        lblFilesRemainingInQueue.Location = new Point(204, 66);
        lblFilesRemainingInQueue.Size = new Size(184, 20);
        label2.Name = "label2";
        label2.Location = new Point(12, 90);
        label2.Size = new Size(120, 20);
        label2.Text = "Remaining";
        lblRemainingFiles.Name = "lblRemainingFiles";
        lblRemainingFiles.Location = new Point(138, 90);
        lblRemainingFiles.Size = new Size(60, 20);
        label7.Name = "label7";
        label7.Location = new Point(12, 114);
        label7.Size = new Size(120, 20);
        label7.Text = "Jobs";
        lblJobsSuccess.Name = "lblJobsSuccess";
        lblJobsSuccess.Location = new Point(138, 114);
        lblJobsSuccess.Size = new Size(60, 20);
        lblJobsFailed.Name = "lblJobsFailed";
        lblJobsFailed.Location = new Point(204, 114);
        lblJobsFailed.Size = new Size(60, 20);
        btnCancel.Name = "btnCancel";
        btnCancel.Location = new Point(308, 10);
        btnCancel.Size = new Size(80, 26);
        btnCancel.Text = "Cancel";
        btnCancel.DialogResult = DialogResult.Cancel;
        panel1.Name = "panel1";
        panel1.Dock = DockStyle.Bottom;
        panel1.Size = new Size(400, 46);
        panel1.Controls.Add(btnCancel);
        CancelButton = btnCancel;
        ClientSize = new Size(400, 186);
        Controls.AddRange(new Control[] { lblStatus, pbProgress, label1, lblQueueCount, lblFilesRemainingInQueue, label2, lblRemainingFiles, label7, lblJobsSuccess, lblJobsFailed, panel1 });
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Name = "ProgressDialog";
        panel1.ResumeLayout(false);
        ResumeLayout(false);
    }
}
