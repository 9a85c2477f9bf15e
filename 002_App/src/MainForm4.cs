/*
 * Windows Forms dialog that shows metrics from a descriptor set in a chart grid, with two toolbars
 * and a panel of pressure and frequency fields. The parameterless constructor builds the controls
 * and loads DPI-scaled toolbar icons. The descriptor constructor chains to it, lists metric names
 * in the log combo, and fills the text boxes by converting stored quantities into the chosen
 * pressure unit or into hertz. It then configures the grid and registers its handlers. Escape
 * closes the form, and closing prompts Yes/No/Cancel while the export button is enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.FlexGrid;

sealed partial class MainForm4
	: BaseForm
{
	readonly DescriptorSet descriptors;
	readonly List<NamedMetrics> metrics;
	/// <summary>
	/// Default unit, replaced in the descriptor constructor when user settings hold an entry under
	/// TertiaryStatus.
	/// </summary>
	readonly UnitDefinition<PressureUnit> pressureUnit = PressureUnit.InchOfMercury;
	IContainer components;
	ToolStrip tlsMain;
	ToolStripButton tlbOpenFolder;
	ToolStripButton tlbOpenFile;
	ToolStripButton tlbSaveFile;
	ToolStripSeparator tlsMainSeparator;
	ToolStripButton tlbTakeRecord;
	ToolStripButton tlbSelectAll;
	ToolStripButton tlbMakeover;
	ToolStripButton tlbChartSetting;
	ToolStripButton tlbRefresh;
	ToolStripButton tlbMarkPoint;
	ToolStripButton tlbIncTimeStamp;
	ToolStripButton tlbScaleChangeMarker;
	ToolStripButton tlbDataColorView;
	ToolStripButton tlbParamConfig;
	ToolStrip tlsBulkData;
	ToolStripButton tlbTextColWidth;
	ToolStripButton tlbNumColWidth;
	ToolStripButton tlbColWidthStep;
	ToolStripSeparator tlsBulkDataSeparator1;
	ToolStripButton tlbFrAppear;
	ToolStripSeparator tlsBulkDataSeparator2;
	ToolStripButton tlbSelRange;
	ToolStripButton tlbCopyRange;
	ToolStripSeparator tlsBulkDataSeparator3;
	ToolStripButton tlbChartZoom;
	ToolStripButton tlbChartPan;
	ToolStripButton tlbExitZoomMode;
	ToolStripTextBox txtFrIndex;
	Panel pnlSettings;
	ComboBox cbLogChoose;
	Label lblLogChoose;
	Button btnExport;
	Label lblTitle;
	ChartGridControl GridCtrl;
	Label lblPressureFactor;
	Label lblReqPres;
	Label lblReqFreq;
	CheckBox chkHeader;
	Label lblHeader;
	Label lblRecPres;
	TextBox txt_ReqFreq;
	Label lblReqPresUnit;
	TextBox txt_ReqPres;
	Label lblUnit;
	TextBox txt_Pressure_Factor;
	ToolStripLabel lnkFrIndexViewMode;
	TextBox txt_RecPres;
	TextBox txt_ReqPres_Unit;
	ToolStripButton tlbLayoutView;

	public MainForm4()
	{
		InitializeComponent();
		this.Icon = ResourceImages.GetIcon(new NamePair2(StringVault.Get(1551610763), null));
		ToolStripTags.Apply(this);

		// The icon size is 24 scaled to the device DPI; num2 adds 6 and feeds the bulk toolbar
		// margin below.
		int num = DpiScaler.Scale(24, DeviceDpi);
		int num2 = num + 6;
		// Suspending layout lets the strip lay itself out once, after all images are set.
		tlsMain.SuspendLayout();
		tlsMain.ImageScalingSize = new Size(num, num);
		tlbOpenFolder.Image = ResourceImages.GetImage(ObjectIdentifiers5.FolderOpen, num);
		tlbOpenFile.Image = ResourceImages.GetImage(ObjectIdentifiers5.FileOpen, num);
		tlbSaveFile.Image = ResourceImages.GetImage(ObjectIdentifiers5.FileSave, num);
		tlbTakeRecord.Image = ResourceImages.GetImage(ObjectIdentifiers5.Clock, num);
		tlbSelectAll.Image = ResourceImages.GetImage(new NamePair2(StringVault.Get(812383855), null), num);
		tlbLayoutView.Image = ResourceImages.GetImage(ObjectIdentifiers5.LayoutView, num);
		tlbMakeover.Image = ResourceImages.GetImage(new NamePair2(StringVault.Get(760511948), null), num);
		tlbMakeover.Margin = MarginHelper.zlc(tlbMakeover.Margin, LogicalToDeviceUnits(25));
		tlbChartSetting.Image = ResourceImages.GetImage(new NamePair2(StringVault.Get(2084170094), null), num);
		tlbRefresh.Image = ResourceImages.GetImage(new NamePair2(StringVault.Get(1464877520), null), num);
		tlbRefresh.Margin = MarginHelper.zlc(tlbRefresh.Margin, LogicalToDeviceUnits(25));
		tlbMarkPoint.Image = ResourceImages.GetImage(new NamePair2(StringVault.Get(689944627), null), num);
		tlbIncTimeStamp.Image = ResourceImages.GetImage(new NamePair2(StringVault.Get(457343489), null), num);
		tlbScaleChangeMarker.Image = ResourceImages.GetImage(new NamePair2(StringVault.Get(1978357338), null), num);
		tlbDataColorView.Image = ResourceImages.GetImage(new NamePair2(StringVault.Get(1307300933), null), num);
		tlbParamConfig.Image = ResourceImages.GetImage(new NamePair2(StringVault.Get(993100373), null), num);
		tlsMain.ResumeLayout();

		tlsBulkData.SuspendLayout();
		tlsBulkData.ImageScalingSize = new Size(num, num);
		tlbTextColWidth.Image = ResourceImages.GetImage(ObjectIdentifiers5.TextColumnWidth, num);
		tlbNumColWidth.Image = ResourceImages.GetImage(ObjectIdentifiers5.NumberColumnWidth, num);
		tlbColWidthStep.Image = ResourceImages.GetImage(ObjectIdentifiers5.ColumnWidthStep, num);
		tlbFrAppear.Image = ResourceImages.GetImage(ObjectIdentifiers5.Eye, num);
		// With num at 24, num2 is 30 and the value passed is 30 * 5 + 12 = 162.
		tlbFrAppear.Margin = MarginHelper.zlc(tlbFrAppear.Margin, num2 * 5 + 12);
		tlbSelRange.Image = ResourceImages.GetImage(ObjectIdentifiers5.RowsSelect, num);
		tlbCopyRange.Image = ResourceImages.GetImage(ObjectIdentifiers5.ToCopy, num);
		tlbChartZoom.Image = ResourceImages.GetImage(new NamePair2(StringVault.Get(1604451355), null), num);
		tlbChartPan.Image = ResourceImages.GetImage(new NamePair2(StringVault.Get(258640520), null), num);
		tlbExitZoomMode.Image = ResourceImages.GetImage(new NamePair2(StringVault.Get(1105572460), null), num);
		tlsBulkData.ResumeLayout();

		if (System.Windows.Forms.Application.IsDarkModeEnabled)
		{
			// Uses a lighter green for the link text when dark mode is on.
			lnkFrIndexViewMode.LinkColor = Color.FromArgb(110, 200, 110);
		}
	}

	public MainForm4(DescriptorSet descriptors)
		: this()
	{
		// Shows the wait cursor while loading and restores the previous cursor at the end.
		Cursor oldCursor = Cursor.Current;
		Cursor.Current = Cursors.WaitCursor;
		this.descriptors = descriptors;
		GridCtrl.Show3DChart = true;
		GridCtrl.ShowChart = true;
		metrics = KnownEntries.GetMetrics(descriptors);

		foreach (NamedMetrics metric in metrics)
		{
			cbLogChoose.Items.Add(metric.Name);
		}
		// Index 0 requires at least one metric; with an empty list this assignment throws
		// ArgumentOutOfRangeException.
		cbLogChoose.SelectedIndex = 0;

		double num;
		Quantity t;

		if (UserSettings.bmbd().TryGetValue(StatusCodes2.TertiaryStatus, out DiagnosticInfo info))
		{
			// The cast throws InvalidCastException if the stored value is not a pressure unit
			// definition.
			pressureUnit = (UnitDefinition<PressureUnit>)info.fvxz();
		}
		// The checkbox is checked only when the stored text equals the vault string exactly.
		chkHeader.Checked = descriptors.GetValue(descriptors.GetTextField(StatusCodes2.QuaternaryStatus), false) == StringVault.Get(453941628);

		t = descriptors.GetValue(descriptors.GetQuantityField(StatusCodes2.PrimaryStatus), null, false);
		num = t.GetValue();
		// The pressure factor is shown as its bare number, formatted for the current culture.
		txt_Pressure_Factor.Text = num.ToString(CultureInfo.CurrentCulture);

		// Reference pressure of 29.91 inHg, shown in the chosen unit; with inHg it appears
		// unchanged as 29.91.
		t = new Quantity(29.91, PressureUnit.InchOfMercury);
		num = t.GetValue(pressureUnit);
		txt_ReqPres.Text = num.ToString(CultureInfo.CurrentCulture);

		Quantity reqFreq = descriptors.GetValue(descriptors.GetQuantityField(StatusCodes2.SecondaryStatus), null, false);
		// The stored number is treated as rpm whatever its unit and shown in hertz, so 3000
		// becomes 50.
		Quantity freq = new Quantity(reqFreq.GetValue(), FrequencyUnit.Rpm);
		num = freq.GetValue(FrequencyUnit.Hertz);
		txt_ReqFreq.Text = num.ToString(CultureInfo.CurrentCulture);

		// ReferenceEquals matches only these exact shared unit instances. Any other unit shows 5
		// inHg converted into that unit.
		if (ReferenceEquals(pressureUnit, PressureUnit.InchOfMercury))
		{
			txt_ReqPres_Unit.Text = StringVault.Get(1404165156);
		}
		else if (ReferenceEquals(pressureUnit, PressureUnit.PoundPerSquareInch))
		{
			txt_ReqPres_Unit.Text = StringVault.Get(1982598936);
		}
		else
		{
			t = new Quantity(5L, PressureUnit.InchOfMercury);
			num = t.GetValue(pressureUnit);
			txt_ReqPres_Unit.Text = num.ToString(CultureInfo.CurrentCulture);
		}

		t = descriptors.GetValue(descriptors.GetQuantityField(StatusCodes2.TertiaryStatus), null, false);
		// Math.Round rounds halves to even by default, so 29.5 shows as 30 and 28.5 shows as 28.
		num = Math.Round(t.GetValue(pressureUnit));
		txt_RecPres.Text = num.ToString(CultureInfo.CurrentCulture);

		this.Show_MarkButton();
		this.OnCalcButtons();
		// The layout follows the current checked state of six main-toolbar buttons.
		GridCtrl.ApplyLayout(tlbOpenFolder.Checked, tlbOpenFile.Checked, tlbSaveFile.Checked, tlbTakeRecord.Checked, tlbSelectAll.Checked, tlbLayoutView.Checked);
		GridCtrl.SetPanelCursors(true, true);
		GridCtrl.BuildContextMenu(new Func<bool>(IsEditable), null, null, null);
		// Grid handlers are registered only here, so a form built with the parameterless
		// constructor alone has none.
		GridCtrl.AddRefreshHandler(new Action<C1FlexGrid, int, int, int, int>(OnGridRefresh));
		GridCtrl.AddCopyHandler(new Action(OnCopy));
		GridCtrl.AddClearHandler(new Action(OnClear));
		GridCtrl.AddCommandHandler(new Func<FlexCell, bool>(OnCellCommand));
		GridCtrl.AddCommandHandler(new Func<bool>(ProcessCommand));
		GridCtrl.AddRedoHandler(new Action(OnRedo));
		GridCtrl.AddValueChangedHandler(new Action(OnValueChanged));

		Cursor.Current = oldCursor;
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		// Fitting runs after base.OnLoad, once the form and grid exist.
		GridCtrl.FitFormToGrid();
	}

	protected override bool ProcessDialogKey(Keys keyData)
	{
		// Only a bare Escape closes the form. Returning true marks the key handled, and every
		// other key goes to the base.
		if (ModifierKeys == Keys.None && keyData == Keys.Escape)
		{
			this.Close();
			return true;
		}
		else
		{
			return base.ProcessDialogKey(keyData);
		}
	}

	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		// While export is enabled, Yes runs the open-folder handler and keeps the form open,
		// Cancel keeps it open, and No lets it close.
		if (btnExport.Enabled)
		{
			var result = MessageBox.Show(StringVault.Get(2051152821), StringVault.Get(1868947294), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				tlbOpenFolder_Click(null, null);
				e.Cancel = true;
			}
			else if (result == DialogResult.Cancel)
			{
				e.Cancel = true;
			}
		}

		base.OnFormClosing(e);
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
