/*
 * Settings dialog that turns its radio buttons and check boxes into typed values. The constructor
 * picks defaults, including a metric or imperial unit choice based on the current region. Callers
 * can override those defaults through the public properties before showing the dialog, then read
 * the choices back once it closes through the OK button, which sets DialogResult.OK. Reading Units
 * throws if no unit button is checked.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Represents the application's settings dialog.
/// </summary>
internal sealed class CacheSettingsForm : Form
{
    /// <summary>
    /// Nothing in this class assigns it, so it stays null and Dispose skips it.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Holds the three unit radio buttons so they form their own mutually exclusive group, apart
    /// from the basic and retro buttons that sit directly on the form.
    /// </summary>
    private Panel unitsPanel;

    private RadioButton imperialRadioButton;

    private RadioButton metricRadioButton;

    private Panel shiftTipPanel;

    private Label shiftTipLabel;

    private Label retroDescriptionLabel;

    private Label basicDescriptionLabel;

    private RadioButton retroRadioButton;

    private RadioButton basicRadioButton;

    private Panel buttonPanel;

    private Button okButton;

    private Panel headerPanel;

    private Label headerLabel;

    private RadioButton noneRadioButton;

    private Panel combineTipPanel;

    private Label combineTipLabel;

    private CheckBox showTooltipsCheckBox;

    private CheckBox clearOnExitCheckBox;

    private CheckBox enableWarmupCheckBox;

    public CacheSettingsForm()
    {
        InitializeComponent();
        // In dark mode, the four tinted panels get a darker background than the light one set by
        // the designer.
        if (Application.IsDarkModeEnabled)
        {
            buttonPanel.BackColor = System.Drawing.Color.FromArgb(45, 49, 60);
            headerPanel.BackColor = System.Drawing.Color.FromArgb(45, 49, 60);
            shiftTipPanel.BackColor = System.Drawing.Color.FromArgb(45, 49, 60);
            combineTipPanel.BackColor = System.Drawing.Color.FromArgb(45, 49, 60);
            // Drops the white background the designer gave the button, so it shows its default
            // color instead.
            okButton.ResetBackColor();
        }
        // Default choices, which callers may replace through the properties. For example, a region
        // where IsMetric is true starts with Metric checked.
        basicRadioButton.Checked = true;
        if (RegionInfo.CurrentRegion.IsMetric)
        {
            metricRadioButton.Checked = true;
        }
        else
        {
            imperialRadioButton.Checked = true;
        }
        enableWarmupCheckBox.Checked = false;
        clearOnExitCheckBox.Checked = false;
        showTooltipsCheckBox.Checked = true;
    }

    /// <summary>
    /// Hidden keeps the designer from writing this runtime value into InitializeComponent. The
    /// other properties use it for the same reason.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public UserSettings.PlacementState ViewMode
    {
        get
        {
            if (basicRadioButton.Checked)
            {
                return UserSettings.PlacementState.Basic;
            }
            if (retroRadioButton.Checked)
            {
                return UserSettings.PlacementState.CoolRetro;
            }
            // Also returned when the setter got None or any other value, because that leaves both
            // buttons unchecked.
            return UserSettings.PlacementState.None;
        }
        set
        {
            // With None, both lines assign false, so no view button stays checked.
            basicRadioButton.Checked = value == UserSettings.PlacementState.Basic;
            retroRadioButton.Checked = value == UserSettings.PlacementState.CoolRetro;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public UnitSystem Units
    {
        get
        {
            if (imperialRadioButton.Checked)
            {
                return UnitSystem.Imperial;
            }
            if (metricRadioButton.Checked)
            {
                return UnitSystem.Metric;
            }
            if (noneRadioButton.Checked)
            {
                return UnitSystem.None;
            }
            // Reached after the setter gets a value that matches none of the three buttons,
            // because then every unit button is unchecked.
            throw new InvalidOperationException("No unit system is selected.");
        }
        set
        {
            imperialRadioButton.Checked = value == UnitSystem.Imperial;
            metricRadioButton.Checked = value == UnitSystem.Metric;
            noneRadioButton.Checked = value == UnitSystem.None;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool EnableWarmup
    {
        get
        {
            return enableWarmupCheckBox.Checked;
        }
        set
        {
            enableWarmupCheckBox.Checked = value;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ClearOnExit
    {
        get
        {
            return clearOnExitCheckBox.Checked;
        }
        set
        {
            clearOnExitCheckBox.Checked = value;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShowTooltips
    {
        get
        {
            return showTooltipsCheckBox.Checked;
        }
        set
        {
            showTooltipsCheckBox.Checked = value;
        }
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing"><see langword="true"/> to release both managed and unmanaged resources; <see langword="false"/> to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
        // Base disposal runs whether or not disposing is true.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
	{
        System.ComponentModel.ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(CacheSettingsForm));
        unitsPanel = new System.Windows.Forms.Panel();
        noneRadioButton = new System.Windows.Forms.RadioButton();
        imperialRadioButton = new System.Windows.Forms.RadioButton();
        metricRadioButton = new System.Windows.Forms.RadioButton();
        shiftTipPanel = new System.Windows.Forms.Panel();
        shiftTipLabel = new System.Windows.Forms.Label();
        retroDescriptionLabel = new System.Windows.Forms.Label();
        basicDescriptionLabel = new System.Windows.Forms.Label();
        retroRadioButton = new System.Windows.Forms.RadioButton();
        basicRadioButton = new System.Windows.Forms.RadioButton();
        buttonPanel = new System.Windows.Forms.Panel();
        okButton = new System.Windows.Forms.Button();
        headerPanel = new System.Windows.Forms.Panel();
        headerLabel = new System.Windows.Forms.Label();
        combineTipPanel = new System.Windows.Forms.Panel();
        combineTipLabel = new System.Windows.Forms.Label();
        showTooltipsCheckBox = new System.Windows.Forms.CheckBox();
        clearOnExitCheckBox = new System.Windows.Forms.CheckBox();
        enableWarmupCheckBox = new System.Windows.Forms.CheckBox();
        unitsPanel.SuspendLayout();
        shiftTipPanel.SuspendLayout();
        buttonPanel.SuspendLayout();
        headerPanel.SuspendLayout();
        combineTipPanel.SuspendLayout();
        base.SuspendLayout();
        unitsPanel.Controls.Add(noneRadioButton);
        unitsPanel.Controls.Add(imperialRadioButton);
        unitsPanel.Controls.Add(metricRadioButton);
        unitsPanel.Location = new System.Drawing.Point(1, 269);
        unitsPanel.Size = new System.Drawing.Size(411, 28);
        unitsPanel.TabIndex = 78;
        noneRadioButton.AutoSize = true;
        noneRadioButton.Location = new System.Drawing.Point(261, 3);
        noneRadioButton.Size = new System.Drawing.Size(59, 19);
        noneRadioButton.TabIndex = 7;
        noneRadioButton.Text = "None";
        imperialRadioButton.AutoSize = true;
        imperialRadioButton.Location = new System.Drawing.Point(19, 3);
        imperialRadioButton.Size = new System.Drawing.Size(68, 19);
        imperialRadioButton.TabIndex = 5;
        imperialRadioButton.Text = "Imperial";
        metricRadioButton.AutoSize = true;
        metricRadioButton.Location = new System.Drawing.Point(140, 3);
        metricRadioButton.Size = new System.Drawing.Size(59, 19);
        metricRadioButton.TabIndex = 6;
        metricRadioButton.Text = "Metric";
        shiftTipPanel.BackColor = System.Drawing.Color.FromArgb(217, 221, 233);
        shiftTipPanel.Controls.Add(shiftTipLabel);
        shiftTipPanel.Location = new System.Drawing.Point(0, 215);
        shiftTipPanel.Size = new System.Drawing.Size(432, 47);
        shiftTipPanel.TabIndex = 84;
        shiftTipLabel.Location = new System.Drawing.Point(7, 5);
        shiftTipLabel.Size = new System.Drawing.Size(418, 37);
        shiftTipLabel.TabIndex = 0;
        shiftTipLabel.Text = "You can temporarily change the display style of connected gauges by holding the shift key while clicking the gauge you wish to change. Settings changed in this way do not persist between sessions.";
        retroDescriptionLabel.Location = new System.Drawing.Point(112, 168);
        retroDescriptionLabel.Size = new System.Drawing.Size(317, 37);
        retroDescriptionLabel.TabIndex = 83;
        retroDescriptionLabel.Text = "Also known as analog rendering. This is the visual style from the early 2000s with Tigershark/ELDEVO Suite 2 and does not work with every gauge.";
        basicDescriptionLabel.Location = new System.Drawing.Point(112, 113);
        basicDescriptionLabel.Size = new System.Drawing.Size(317, 51);
        basicDescriptionLabel.TabIndex = 81;
        basicDescriptionLabel.Text = "Also known as mercury or column rendering. This is the visual style from before digital displays were introduced around 1990 with Cummins Ultradex or InterCheck and does not work with every gauge.";
        retroRadioButton.AutoSize = true;
        retroRadioButton.Location = new System.Drawing.Point(19, 168);
        retroRadioButton.Size = new System.Drawing.Size(78, 19);
        retroRadioButton.TabIndex = 77;
        retroRadioButton.Text = "Cool retro";
        basicRadioButton.AutoSize = true;
        basicRadioButton.Location = new System.Drawing.Point(19, 119);
        basicRadioButton.Size = new System.Drawing.Size(52, 19);
        basicRadioButton.TabIndex = 75;
        basicRadioButton.Text = "Basic";
        buttonPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonPanel.BackColor = System.Drawing.Color.FromArgb(217, 221, 233);
        buttonPanel.Controls.Add(okButton);
        buttonPanel.Location = new System.Drawing.Point(0, 450);
        buttonPanel.Size = new System.Drawing.Size(432, 65);
        buttonPanel.TabIndex = 80;
        okButton.BackColor = System.Drawing.Color.White;
        okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        okButton.Location = new System.Drawing.Point(168, 18);
        okButton.Size = new System.Drawing.Size(93, 28);
        okButton.TabIndex = 7;
        okButton.Text = "OK";
        okButton.UseVisualStyleBackColor = false;
        headerPanel.BackColor = System.Drawing.Color.FromArgb(217, 221, 233);
        headerPanel.Controls.Add(headerLabel);
        headerPanel.Location = new System.Drawing.Point(0, 0);
        headerPanel.Size = new System.Drawing.Size(432, 102);
        headerPanel.TabIndex = 79;
        headerLabel.Location = new System.Drawing.Point(9, 9);
        headerLabel.Size = new System.Drawing.Size(418, 83);
        headerLabel.TabIndex = 0;
        headerLabel.Text = "Settings can be changed at any time from the file menu. Changes will appear the next time a gauge is connected or a measurement file is opened.";
        combineTipPanel.BackColor = System.Drawing.Color.FromArgb(217, 221, 233);
        combineTipPanel.Controls.Add(combineTipLabel);
        combineTipPanel.Location = new System.Drawing.Point(0, 317);
        combineTipPanel.Size = new System.Drawing.Size(432, 47);
        combineTipPanel.TabIndex = 85;
        combineTipLabel.Location = new System.Drawing.Point(7, 5);
        combineTipLabel.Size = new System.Drawing.Size(418, 37);
        combineTipLabel.TabIndex = 0;
        combineTipLabel.Text = "If you are exporting combined-weight MAF or MAP data from a third party source be sure to match this setting with the original source data. Otherwise it will be undetectable.";
        showTooltipsCheckBox.AutoSize = true;
        showTooltipsCheckBox.Location = new System.Drawing.Point(12, 420);
        showTooltipsCheckBox.Size = new System.Drawing.Size(300, 19);
        showTooltipsCheckBox.TabIndex = 86;
        showTooltipsCheckBox.Text = "Show temperature and pressure labels by default";
        showTooltipsCheckBox.UseVisualStyleBackColor = true;
        clearOnExitCheckBox.AutoSize = true;
        clearOnExitCheckBox.Location = new System.Drawing.Point(12, 395);
        clearOnExitCheckBox.Size = new System.Drawing.Size(220, 19);
        clearOnExitCheckBox.TabIndex = 87;
        clearOnExitCheckBox.Text = "Combine MAF and MAP parameters";
        clearOnExitCheckBox.UseVisualStyleBackColor = true;
        enableWarmupCheckBox.AutoSize = true;
        enableWarmupCheckBox.Location = new System.Drawing.Point(12, 370);
        enableWarmupCheckBox.Size = new System.Drawing.Size(235, 19);
        enableWarmupCheckBox.TabIndex = 88;
        enableWarmupCheckBox.Text = "Show interpolated data by default";
        enableWarmupCheckBox.UseVisualStyleBackColor = true;
        base.AcceptButton = okButton;
        base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(432, 515);
        base.Controls.Add(enableWarmupCheckBox);
        base.Controls.Add(clearOnExitCheckBox);
        base.Controls.Add(showTooltipsCheckBox);
        base.Controls.Add(combineTipPanel);
        base.Controls.Add(unitsPanel);
        base.Controls.Add(shiftTipPanel);
        base.Controls.Add(retroDescriptionLabel);
        base.Controls.Add(basicDescriptionLabel);
        base.Controls.Add(retroRadioButton);
        base.Controls.Add(basicRadioButton);
        base.Controls.Add(buttonPanel);
        base.Controls.Add(headerPanel);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.ShowInTaskbar = false;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "Settings";
        unitsPanel.ResumeLayout(false);
        unitsPanel.PerformLayout();
        shiftTipPanel.ResumeLayout(false);
        buttonPanel.ResumeLayout(false);
        headerPanel.ResumeLayout(false);
        combineTipPanel.ResumeLayout(false);
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
