/*
 * Windows Forms window that shows a report's entries in a tabbed grid, with a log, a filter and
 * action buttons. The constructor requires a report and a service, then resolves a CursorTable in
 * up to three passes. First it asks for a trace session for each template's nonzero code, then it
 * tries a code parsed from the report's source text, and last it calls ServiceFactory on each
 * template code. Only after that does it build the controls, load the icon and adjust grid colours
 * and tab size for dark mode and display scale. Closing is cancelled while the form is disabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;

internal sealed partial class MainForm8 : Form
{
	private readonly ReportModel report;
	private readonly AppService service;
	private readonly ILogger logger;
	private readonly CursorTable cursor;

	private System.ComponentModel.IContainer components;
	private TabControl tabMain;
	private TabPage tabPageSummary;
	private TabPage tabPageDetails;
	private TextBox txtLog;
	private DataGridView gridEntries;
	private Button btnLoad;
	private Button btnRefresh;
	private Button btnExport;
	private DataGridViewTextBoxColumn colName;
	private DataGridViewTextBoxColumn colAddress;
	private DataGridViewTextBoxColumn colValue;
	private DataGridViewTextBoxColumn colUnit;
	private DataGridViewTextBoxColumn colStatus;
	private Label lblStatus;
	private Button btnSave;
	private Button btnClear;
	private Button btnClose;
	private TextBox txtFilter;

	private readonly Dictionary<BatchKey, List<FormattedLabel>> labelsByBatch = new Dictionary<BatchKey, List<FormattedLabel>>();
	/// <summary>
	/// Two preset batch keys, one for each CodecOption.
	/// </summary>
	private BatchKey[] batchKeys = new BatchKey[] { new BatchKey(16, CodecOption.Short), new BatchKey(40, CodecOption.Extended) };
	private readonly List<KeyRecord> keyRecords = new List<KeyRecord>();

	/// <summary>
	/// Each colour picks a different shade when the application runs in dark mode.
	/// </summary>
	private static readonly Color errorColor = Application.IsDarkModeEnabled ? Color.Brown : Color.IndianRed;
	private static readonly Color highlightColor = Application.IsDarkModeEnabled ? Color.SteelBlue : Color.LightBlue;
	private static readonly Color inactiveColor = Application.IsDarkModeEnabled ? Color.FromArgb(25, 25, 25) : Color.LightGray;

	public MainForm8(ReportModel report, AppService service, ILogger logger)
	{
		if (report == null || service == null)
		{
			throw new ArgumentNullException();
		}

		this.report = report;
		this.service = service;
		this.logger = logger;

		foreach (ReportTemplate template in report.GetTemplates())
		{
			if (template.GetCode() != 0)
			{
				TraceSession session = ServiceLookup.Find((StatusCode3)template.GetCode());
				if (session != null)
				{
					cursor = session.GetCursor();
				}
				// The loop stops at the first template whose session yields a non-default cursor.
				if (cursor != default)
				{
					break;
				}
			}
		}

		// Falls back to the report's source text when no template session produced a cursor.
		if (cursor == default)
		{
			string sourceText = report.GetSourceText(true);
			if (!string.IsNullOrWhiteSpace(sourceText))
			{
				FormattableCode code = Config.Parse(sourceText, null);
				if (!code.IsEmpty())
				{
					string value = code.GetValue();
					cursor = ServiceFactory.Resolve(value);
				}
			}
		}

		// The last fallback passes every template code straight to ServiceFactory, including zero
		// codes that the first pass skipped.
		if (cursor == default)
		{
			foreach (ReportTemplate template in report.GetTemplates())
			{
				cursor = ServiceFactory.Resolve(template.GetCode());
				if (cursor != default)
				{
					break;
				}
			}
		}

		// Controls exist only after InitializeComponent, so the colour and scaling changes below
		// must follow it.
		InitializeComponent();
		Icon = IconFactory.Load(Descriptors.ReportIcon, Array.Empty<int>());

		if (Application.IsDarkModeEnabled)
		{
			gridEntries.BackgroundColor = SystemColors.Control;
			gridEntries.GridColor = SystemColors.Control;
			colValue.DefaultCellStyle.BackColor = SystemColors.Control;
		}

		tabMain.ItemSize = LogicalToDeviceUnits(tabMain.ItemSize);
		GridHelper.ApplyStyle(new DataGridView[] { gridEntries });
	}

	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		// Setting Cancel keeps the window open for as long as the form is disabled.
		if (!Enabled)
		{
			e.Cancel = true;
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
