// internal sealed class system info dialog form object
internal sealed class SystemInfoForm : BaseForm {

	// form controls
	private System.Windows.Forms.PictureBox logo;
	private System.Windows.Forms.Label notes;
	private System.Windows.Forms.Panel dividerPanel;
	/// <summary>
	/// Its DialogResult is OK and it is the form's AcceptButton, so a click or the Enter key closes
	/// the dialog with OK.
	/// </summary>
	private System.Windows.Forms.Button okButton;
	/// <summary>
	/// Its DialogResult is Cancel and it is the form's CancelButton, so a click or the Escape key
	/// closes the dialog with Cancel.
	/// </summary>
	private System.Windows.Forms.Button cancelButton;
	/// <summary>
	/// Its light back color matches the divider panel's, so the constructor resets it in dark mode.
	/// </summary>
	private System.Windows.Forms.Label conditionsLabel;
	/// <summary>
	/// These labels sit in a column at x=9; the "Copy" ones are 492 pixels wide and lie lower,
	/// between y=140 and y=297.
	/// </summary>
	private System.Windows.Forms.Label analysisSoftwareCopyLabel;
	private System.Windows.Forms.Label analysisSoftwareLabel;
	private System.Windows.Forms.Label devicePresentCopyLabel;
	private System.Windows.Forms.Label devicePresentLabel;
	private System.Windows.Forms.Label deviceCounterCopyLabel;
	private System.Windows.Forms.Label deviceCounterLabel;
	private System.Windows.Forms.Label gatewayConnectedCopyLabel;
	/// <summary>
	/// It sits at y=75, just below deviceCounterLabel at y=57.
	/// </summary>
	private System.Windows.Forms.Label deviceCounterValueLabel;
	private System.Windows.Forms.Label gatewayNameCopyLabel;
	private System.Windows.Forms.Label gatewayConnectedLabel;
	private System.Windows.Forms.Label gatewayNameLabel;

	// required component designer variable
	private System.ComponentModel.IContainer components = null;


	// constructor:
	// this constructor creates the dialog form object
    public SystemInfoForm() {

		// initialize form components
		InitializeComponent();

		// check if dark mode enabled
		if (System.Windows.Forms.Application.IsDarkModeEnabled) {

			// set panel back color
			dividerPanel.BackColor = System.Drawing.Color.FromArgb(45, 49, 60);

			// reset label back colors
			conditionsLabel.ResetBackColor();

			// reset button back colors
			okButton.ResetBackColor();
			// Resetting clears the White back color set in InitializeComponent, which would clash
			// with the dark panel.
			cancelButton.ResetBackColor();

			// need to load dark mode splash screen image
			#pragma warning disable CA1416
			logo.BackgroundImage = ((System.Drawing.Image)((new System.ComponentModel.ComponentResourceManager(typeof(SystemInfoForm))).GetObject(ChunkTable.zat(1529417869))));
			#pragma warning restore CA1416
		}

		// caculate the DPI for the device
		if ((DeviceDpi != 96) && (logo.BackgroundImage != null)) {

			// resize the splash screen image
			System.Drawing.Bitmap ScaledImage = new System.Drawing.Bitmap(logo.BackgroundImage, LogicalToDeviceUnits(logo.BackgroundImage.Size));
			// The scaled copy grows by DeviceDpi/96, so a 100x40 image becomes 150x60 at 144 DPI;
			// the handler below disposes it with the form.
			logo.BackgroundImage = ScaledImage;

			// dispose of the bitmap object when closed
			Disposed += (s, e) => { ScaledImage.Dispose(); };
		}
	}

	// dispose of resources
	protected override void Dispose(bool disposing) {

		// check for component object
		if (disposing && (components != null)) {

			// dispose of component object
			components.Dispose();
		}

		// call the base method
		base.Dispose(disposing);
	}

	// initialize form components
	private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemInfoForm));
        this.logo = new System.Windows.Forms.PictureBox();
        this.notes = new System.Windows.Forms.Label();
        this.dividerPanel = new System.Windows.Forms.Panel();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.conditionsLabel = new System.Windows.Forms.Label();
        this.analysisSoftwareCopyLabel = new System.Windows.Forms.Label();
        this.analysisSoftwareLabel = new System.Windows.Forms.Label();
        this.devicePresentCopyLabel = new System.Windows.Forms.Label();
        this.devicePresentLabel = new System.Windows.Forms.Label();
        this.deviceCounterCopyLabel = new System.Windows.Forms.Label();
        this.deviceCounterLabel = new System.Windows.Forms.Label();
        this.gatewayConnectedCopyLabel = new System.Windows.Forms.Label();
        this.deviceCounterValueLabel = new System.Windows.Forms.Label();
        this.gatewayNameCopyLabel = new System.Windows.Forms.Label();
        this.gatewayConnectedLabel = new System.Windows.Forms.Label();
        this.gatewayNameLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
        this.dividerPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // logo
        // 
        this.logo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(ResourceText.bgow(983346094))));
        this.logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.logo.Location = new System.Drawing.Point(299, 9);
        this.logo.Size = new System.Drawing.Size(198, 83);
        this.logo.TabIndex = 109;
        this.logo.TabStop = false;
        // 
        // notes
        // 
        this.notes.Font = new System.Drawing.Font(ResourceText.bgow(2113166525), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.notes.Location = new System.Drawing.Point(9, 297);
        this.notes.Size = new System.Drawing.Size(492, 52);
        this.notes.TabIndex = 108;
        this.notes.Text = ResourceText.bgow(1211160828);
        // 
        // dividerPanel
        // 
        this.dividerPanel.BackColor = System.Drawing.Color.FromArgb(217, 221, 233);
        this.dividerPanel.Controls.Add(this.okButton);
        this.dividerPanel.Controls.Add(this.cancelButton);
        this.dividerPanel.Controls.Add(this.conditionsLabel);
        this.dividerPanel.Location = new System.Drawing.Point(0, 360);
        this.dividerPanel.Size = new System.Drawing.Size(504, 66);
        this.dividerPanel.TabIndex = 96;
        // 
        // okButton
        // 
        this.okButton.BackColor = System.Drawing.Color.White;
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(222, 18);
        this.okButton.Size = new System.Drawing.Size(149, 28);
        this.okButton.TabIndex = 0;
        this.okButton.Text = ResourceText.bgow(886933296);
        this.okButton.UseVisualStyleBackColor = false;
        // 
        // cancelButton
        // 
        this.cancelButton.BackColor = System.Drawing.Color.White;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(408, 18);
        this.cancelButton.Size = new System.Drawing.Size(84, 28);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = ResourceText.bgow(744872146);
        this.cancelButton.UseVisualStyleBackColor = false;
        // 
        // conditionsLabel
        // 
        this.conditionsLabel.BackColor = System.Drawing.Color.FromArgb(217, 221, 233);
        this.conditionsLabel.Location = new System.Drawing.Point(19, 9);
        this.conditionsLabel.Size = new System.Drawing.Size(187, 46);
        this.conditionsLabel.TabIndex = 70;
        this.conditionsLabel.Text = ResourceText.bgow(1221245638);
        // 
        // analysisSoftwareCopyLabel
        // 
        this.analysisSoftwareCopyLabel.Location = new System.Drawing.Point(9, 260);
        this.analysisSoftwareCopyLabel.Size = new System.Drawing.Size(492, 37);
        this.analysisSoftwareCopyLabel.TabIndex = 107;
        this.analysisSoftwareCopyLabel.Text = ResourceText.bgow(1999365247);
        // 
        // analysisSoftwareLabel
        // 
        this.analysisSoftwareLabel.Font = new System.Drawing.Font(ResourceText.bgow(1463917215), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.analysisSoftwareLabel.Location = new System.Drawing.Point(9, 10);
        this.analysisSoftwareLabel.Size = new System.Drawing.Size(271, 18);
        this.analysisSoftwareLabel.TabIndex = 97;
        this.analysisSoftwareLabel.Text = ResourceText.bgow(279188183);
        // 
        // devicePresentCopyLabel
        // 
        this.devicePresentCopyLabel.Location = new System.Drawing.Point(9, 223);
        this.devicePresentCopyLabel.Size = new System.Drawing.Size(492, 37);
        this.devicePresentCopyLabel.TabIndex = 106;
        this.devicePresentCopyLabel.Text = ResourceText.bgow(1360551190);
        // 
        // devicePresentLabel
        // 
        this.devicePresentLabel.Font = new System.Drawing.Font(ResourceText.bgow(1911492568), 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.devicePresentLabel.Location = new System.Drawing.Point(9, 38);
        this.devicePresentLabel.Size = new System.Drawing.Size(205, 18);
        this.devicePresentLabel.TabIndex = 98;
        this.devicePresentLabel.Text = ResourceText.bgow(1919855650);
        // 
        // deviceCounterCopyLabel
        // 
        this.deviceCounterCopyLabel.Location = new System.Drawing.Point(9, 186);
        this.deviceCounterCopyLabel.Size = new System.Drawing.Size(492, 37);
        this.deviceCounterCopyLabel.TabIndex = 105;
        this.deviceCounterCopyLabel.Text = ResourceText.bgow(1564573617);
        // 
        // deviceCounterLabel
        // 
        this.deviceCounterLabel.Location = new System.Drawing.Point(9, 57);
        this.deviceCounterLabel.Size = new System.Drawing.Size(196, 18);
        this.deviceCounterLabel.TabIndex = 99;
        this.deviceCounterLabel.Text = ResourceText.bgow(1454395470);
        // 
        // gatewayConnectedCopyLabel
        // 
        this.gatewayConnectedCopyLabel.Font = new System.Drawing.Font(ResourceText.bgow(917155787), 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gatewayConnectedCopyLabel.Location = new System.Drawing.Point(9, 167);
        this.gatewayConnectedCopyLabel.Size = new System.Drawing.Size(280, 18);
        this.gatewayConnectedCopyLabel.TabIndex = 104;
        this.gatewayConnectedCopyLabel.Text = ResourceText.bgow(1546015816);
        // 
        // deviceCounterValueLabel
        // 
        this.deviceCounterValueLabel.Location = new System.Drawing.Point(9, 75);
        this.deviceCounterValueLabel.Size = new System.Drawing.Size(196, 18);
        this.deviceCounterValueLabel.TabIndex = 100;
        this.deviceCounterValueLabel.Text = ResourceText.bgow(499250630);
        // 
        // gatewayNameCopyLabel
        // 
        this.gatewayNameCopyLabel.Location = new System.Drawing.Point(9, 140);
        this.gatewayNameCopyLabel.Size = new System.Drawing.Size(205, 18);
        this.gatewayNameCopyLabel.TabIndex = 103;
        this.gatewayNameCopyLabel.Text = ResourceText.bgow(219774674);
        // 
        // gatewayConnectedLabel
        // 
        this.gatewayConnectedLabel.Font = new System.Drawing.Font(ResourceText.bgow(1017967806), 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gatewayConnectedLabel.Location = new System.Drawing.Point(9, 103);
        this.gatewayConnectedLabel.Size = new System.Drawing.Size(280, 18);
        this.gatewayConnectedLabel.TabIndex = 101;
        this.gatewayConnectedLabel.Text = ResourceText.bgow(156707853);
        // 
        // gatewayNameLabel
        // 
        this.gatewayNameLabel.Location = new System.Drawing.Point(9, 121);
        this.gatewayNameLabel.Size = new System.Drawing.Size(196, 18);
        this.gatewayNameLabel.TabIndex = 102;
        this.gatewayNameLabel.Text = ResourceText.bgow(563215433);
        // 
        // SystemInfoForm
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(504, 426);
        this.Controls.Add(this.logo);
        this.Controls.Add(this.notes);
        this.Controls.Add(this.dividerPanel);
        this.Controls.Add(this.analysisSoftwareCopyLabel);
        this.Controls.Add(this.analysisSoftwareLabel);
        this.Controls.Add(this.devicePresentCopyLabel);
        this.Controls.Add(this.devicePresentLabel);
        this.Controls.Add(this.deviceCounterCopyLabel);
        this.Controls.Add(this.deviceCounterLabel);
        this.Controls.Add(this.gatewayConnectedCopyLabel);
        this.Controls.Add(this.deviceCounterValueLabel);
        this.Controls.Add(this.gatewayNameCopyLabel);
        this.Controls.Add(this.gatewayConnectedLabel);
        this.Controls.Add(this.gatewayNameLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = ResourceText.bgow(1331872744);
        ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
        this.dividerPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
