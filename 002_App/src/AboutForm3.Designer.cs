partial class AboutForm3
{
	private System.ComponentModel.IContainer components = null!;

	protected override void Dispose(bool a)
	{
		if (a && (components != null))
			components.Dispose();

		base.Dispose(a);
	}

	private void InitializeComponent()
	{
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm3));
		this.socialLinkLabel = new System.Windows.Forms.LinkLabel();
		this.copyrightLabel = new System.Windows.Forms.Label();
		this.versionLabel = new System.Windows.Forms.Label();
		this.siteLabel = new System.Windows.Forms.Label();
		this.descriptionPanel = new System.Windows.Forms.Panel();
		this.descriptionLabel = new System.Windows.Forms.Label();
		this.leftPictureBox = new System.Windows.Forms.PictureBox();
		this.rightPictureBox = new System.Windows.Forms.PictureBox();
		this.statusLabel = new System.Windows.Forms.Label();
		this.downloadButton = new System.Windows.Forms.Button();
		this.descriptionPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.leftPictureBox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).BeginInit();
		this.SuspendLayout();
		// 
		// socialLinkLabel
		// 
		this.socialLinkLabel.AutoSize = true;
		this.socialLinkLabel.BackColor = System.Drawing.Color.Transparent;
		this.socialLinkLabel.Location = new System.Drawing.Point(330, 225);
		this.socialLinkLabel.Name = "socialLinkLabel";
		this.socialLinkLabel.Size = new System.Drawing.Size(151, 15);
		this.socialLinkLabel.TabIndex = 64;
		this.socialLinkLabel.TabStop = true;
		this.socialLinkLabel.Text = "2024 Team Victor Project";
		this.socialLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SocialLinkLabel_LinkClicked);
		// 
		// copyrightLabel
		// 
		this.copyrightLabel.AutoSize = true;
		this.copyrightLabel.BackColor = System.Drawing.Color.Transparent;
		this.copyrightLabel.Location = new System.Drawing.Point(7, 225);
		this.copyrightLabel.Name = "copyrightLabel";
		this.copyrightLabel.Size = new System.Drawing.Size(185, 15);
		this.copyrightLabel.TabIndex = 68;
		this.copyrightLabel.Text = "Copyright";
		// 
		// versionLabel
		// 
		this.versionLabel.BackColor = System.Drawing.Color.Transparent;
		this.versionLabel.Location = new System.Drawing.Point(168, 9);
		this.versionLabel.Name = "versionLabel";
		this.versionLabel.Size = new System.Drawing.Size(274, 18);
		this.versionLabel.TabIndex = 67;
		this.versionLabel.Text = "version";
		// 
		// siteLabel
		// 
		this.siteLabel.BackColor = System.Drawing.Color.Transparent;
		this.siteLabel.Location = new System.Drawing.Point(75, 9);
		this.siteLabel.Name = "siteLabel";
		this.siteLabel.Size = new System.Drawing.Size(93, 18);
		this.siteLabel.TabIndex = 66;
		this.siteLabel.Text = "ELDEVOEditor";
		// 
		// label1
		// 
		this.descriptionPanel.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.descriptionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.descriptionPanel.Controls.Add(this.descriptionLabel);
		this.descriptionPanel.Location = new System.Drawing.Point(8, 95);
		this.descriptionPanel.Name = "label1";
		this.descriptionPanel.Size = new System.Drawing.Size(478, 120);
		this.descriptionPanel.TabIndex = 65;
		// 
		// label2
		// 
		this.descriptionLabel.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
		this.descriptionLabel.Location = new System.Drawing.Point(6, 6);
		this.descriptionLabel.Name = "label2";
		this.descriptionLabel.Size = new System.Drawing.Size(457, 106);
		this.descriptionLabel.TabIndex = 0;
		this.descriptionLabel.Text = "ELDEVOEditorはサポートを得られるコミュニティです。";
		// 
		// pictureBox1
		// 
		this.leftPictureBox.Location = new System.Drawing.Point(9, 9);
		this.leftPictureBox.Name = "pictureBox1";
		this.leftPictureBox.Size = new System.Drawing.Size(58, 58);
		this.leftPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.leftPictureBox.TabIndex = 70;
		this.leftPictureBox.TabStop = false;
		// 
		// pictureBox2
		// 
		this.rightPictureBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.rightPictureBox.Location = new System.Drawing.Point(427, 9);
		this.rightPictureBox.Name = "pictureBox2";
		this.rightPictureBox.Size = new System.Drawing.Size(58, 58);
		this.rightPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.rightPictureBox.TabIndex = 71;
		this.rightPictureBox.TabStop = false;
		// 
		// label4
		// 
		this.statusLabel.AutoSize = true;
		this.statusLabel.Location = new System.Drawing.Point(85, 38);
		this.statusLabel.Name = "label4";
		this.statusLabel.Size = new System.Drawing.Size(124, 15);
		this.statusLabel.TabIndex = 72;
		this.statusLabel.Text = "latest version status";
		// 
		// button1
		// 
		this.downloadButton.Location = new System.Drawing.Point(85, 59);
		this.downloadButton.Name = "button1";
		this.downloadButton.Size = new System.Drawing.Size(200, 27);
		this.downloadButton.TabIndex = 73;
		this.downloadButton.Text = "ダウンロードページを開く";
		this.downloadButton.UseVisualStyleBackColor = true;
		this.downloadButton.Visible = false;
		this.downloadButton.Click += new System.EventHandler(this.DownloadButton_Click);
		// 
		// AboutForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.SystemColors.Window;
		this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.ClientSize = new System.Drawing.Size(495, 252);
		this.Controls.Add(this.downloadButton);
		this.Controls.Add(this.statusLabel);
		this.Controls.Add(this.rightPictureBox);
		this.Controls.Add(this.leftPictureBox);
		this.Controls.Add(this.socialLinkLabel);
		this.Controls.Add(this.copyrightLabel);
		this.Controls.Add(this.versionLabel);
		this.Controls.Add(this.siteLabel);
		this.Controls.Add(this.descriptionPanel);
		this.DoubleBuffered = true;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "ELDEVOEditor";
		this.descriptionPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.leftPictureBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	private System.Windows.Forms.LinkLabel socialLinkLabel;
	private System.Windows.Forms.Label copyrightLabel;
	private System.Windows.Forms.Label versionLabel;
	private System.Windows.Forms.Label siteLabel;
	private System.Windows.Forms.Panel descriptionPanel;
	private System.Windows.Forms.Label descriptionLabel;
	private System.Windows.Forms.PictureBox leftPictureBox;
	private System.Windows.Forms.PictureBox rightPictureBox;
	private System.Windows.Forms.Label statusLabel;
	private System.Windows.Forms.Button downloadButton;
}
