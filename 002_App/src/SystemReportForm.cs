/*
 * Builds a text report about the machine, the runtime and the application's current state when the
 * window is first shown, and displays it read-only. The Shown handler appends one section after
 * another to the rich text box and calls the form's own Report methods to move the status label
 * and progress bar from 0 to 100. Those Report methods implement IProgress, so the form can also
 * be handed to helper objects that report back. Because such callers may run on other threads,
 * each UI update checks InvokeRequired. Event delivery on the main state object is suspended for
 * the run and resumed afterward when the suspend call returned false; the close button is enabled
 * only at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;

internal sealed partial class SystemReportForm : BaseForm, IProgress<Tuple<int, string>>, IProgress<string>
{
  public string ClipboardContent;

  /// <summary>
  /// Every use casts this to ITimedEventSource, so the object passed to the constructor must
  /// implement that interface or the report throws InvalidCastException.
  /// </summary>
  private readonly IObservableState m_Main;
  private readonly ILogger m_Logger;
  private static readonly Dictionary<string, int> m_Dic = new()
  {
    { Constants.KEY_Home, 1 },
    { Constants.KEY_Gcode2DLines, 2 },
    { Constants.KEY_Gcode3DPaths, 3 },
    { Constants.KEY_MachinePaths, 4 },
    { Constants.KEY_IsSTLConvert, 5 },
    { Constants.KEY_IsVisible, 6 },
    { Constants.KEY_IsJSON, 7 },
    { Constants.KEY_PrinterId, 8 }
  };

  /// <summary>
  /// Toolbar icons are loaded at a DPI-scaled size inside a Suspend/ResumeLayout pair so the strip
  /// lays out once with the final image size.
  /// </summary>
  public SystemReportForm(IObservableState main, ILogger logger)
  {
    InitializeComponent();
    Icon = ResourceImages.Load(ObjectIdentifiers5.AppLogo);
    ToolStripTags.AutoScaleSettings(this);
    int scaleSize = DpiScaler.Scale(24, DeviceDpi);
    toolStrip.SuspendLayout();
    toolStrip.ImageScalingSize = new System.Drawing.Size(scaleSize, scaleSize);
    toolStripButtonCpy.Image = ResourceImages.Load(new NamePair2(Constants.IMG_CpyGroup, Constants.IMG_Cpy), scaleSize);
    toolStripButtonLogo.Image = ResourceImages.Load(ObjectIdentifiers5.AppLogo, scaleSize);
    toolStripButtonCls.Image = ResourceImages.Load(new NamePair2(Constants.IMG_ClsGroup, Constants.IMG_Cls), scaleSize);
    // Adds 25 logical pixels of left margin to push the close button apart from the other buttons;
    // at 200% scaling this is 50 device pixels.
    toolStripButtonCls.Margin = MarginHelper.AddLeft(toolStripButtonCls.Margin, LogicalToDeviceUnits(25));
    toolStrip.ResumeLayout();
    // Only the height is changed, to 18 logical pixels (36 at 200% scaling); the width is kept.
    toolStripProgressBar.Size = new Size(toolStripProgressBar.Width, LogicalToDeviceUnits(18));

    m_Main = main;
    m_Logger = logger;
  }

  /// <summary>
  /// Escape with no modifier keys closes the window even while the report is still being built;
  /// Shift+Escape or any other key goes to the base handling.
  /// </summary>
  protected override bool ProcessDialogKey(Keys key)
  {
    if (Control.ModifierKeys == Keys.None && key == Keys.Escape)
    {
      Close();

      return true;
    }

    return base.ProcessDialogKey(key);
  }

  /// <summary>
  /// Shows the message with a fixed prefix and sets the bar to the given percent; each control
  /// update is marshalled separately with Invoke when called off the UI thread.
  /// </summary>
  public void Report(Tuple<int, string> value)
  {
    if (InvokeRequired)
    {
      Invoke(() => toolStripStatusLabel.Text = "Work in progress... " + value.Item2);
    }
    else
    {
      toolStripStatusLabel.Text = "Work in progress... " + value.Item2;
    }

    int percent = value.Item1;

    // Only the upper end is clamped, so 120 is shown as 100.
    if (percent > 100)
    {
      percent = 100;
    }

    // The bar is set one step past the target and then back down, which makes the visual-styles
    // progress bar draw the target at once instead of animating toward it. For 40 it is set to 41,
    // then 40. For 100 it is set to 100, then 99, then 100.
    if (InvokeRequired)
    {
      if (percent <= 99)
      {
        Invoke(() => toolStripProgressBar.Value = percent + 1);
      }
      else
      {
        Invoke(() => toolStripProgressBar.Value = 100);
        Invoke(() => toolStripProgressBar.Value = 99);
      }
      Invoke(() => toolStripProgressBar.Value = percent);
    }
    else
    {
      if (percent <= 99)
      {
        toolStripProgressBar.Value = percent + 1;
      }
      else
      {
        toolStripProgressBar.Value = 100;
        toolStripProgressBar.Value = 99;
      }
      toolStripProgressBar.Value = percent;
    }
  }

  /// <summary>
  /// Status text only; the progress bar is left unchanged. This overload uses a different prefix
  /// from the tuple overload.
  /// </summary>
  public void Report(string value)
  {
    if (InvokeRequired)
    {
      Invoke(() => toolStripStatusLabel.Text = Constants.S_STATUSPREFIX + value);
    }
    else
    {
      toolStripStatusLabel.Text = Constants.S_STATUSPREFIX + value;
    }
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      components?.Dispose();
    }

    base.Dispose(disposing);
  }

  #region "Code"

  /// <summary>
  /// The report text is built as one growing string, with section progress reported at 0, 10, 60,
  /// 70 and 100.
  /// </summary>
  private async void ResultForm_Shown(object? sender, EventArgs e)
  {
    Cursor = Cursors.WaitCursor;

    Report(new Tuple<int, string>(0, "Report machine and code information"));

    richTextBox.Clear();
    richTextBox.Text = DateTime.Now.ToString(Constants.S_DATEFORMAT) + Environment.NewLine;

    Report(new Tuple<int, string>(10, "Report logo, powered by label"));

    richTextBox.Text += Constants.S_CMDBOXTOOLS + TimerResolution.GetCurrent() + Constants.S_TIMERSEPARATOR + TimerResolution.GetMaximum();

    Version versionAssemblyInformation = new Version(Application.ProductVersion);

    // An odd minor version appends an extra marker text; for example, 1.3.0 has Minor 3 and gets
    // it, while 1.4.0 does not.
    if (versionAssemblyInformation.Minor % 2 != 0)
    {
      richTextBox.Text += Constants.S_FLARD;
    }

    richTextBox.Text += Environment.NewLine + Environment.NewLine;

    richTextBox.Text += ReportLabels.LBLSYSTEMINFO + SystemInfo.GetWindowsName() + Environment.NewLine;

    richTextBox.Text += ReportLabels.LBLCLRVERSION + (Environment.Version != null ? Environment.Version.ToString() : null) + Constants.S_FRAMEWORKRELEASE + SystemInfo.GetDotNetVersion() + Environment.NewLine;

    RegistryKey? registryKeyFrameworkInstall = Registry.LocalMachine.OpenSubKey(Constants.KEY_Registry_FW_Version);

    // If the registry key is missing, the not-available text is written. If the key exists but the
    // value is absent, the null result makes ?.ToString() add nothing after the label.
    richTextBox.Text += Constants.S_VERSIONFW + (registryKeyFrameworkInstall != null ? registryKeyFrameworkInstall.GetValue(Constants.KEY_Registry_FW_Release) : Constants.S_NOTAVAILABLE)?.ToString() + Environment.NewLine;
    // Any failure while creating or reading the processor counter is caught, and "n/a" is written
    // instead of a number.
    try
    {
      PerformanceCounter performanceCounterPercentDpcTime = new PerformanceCounter("Processor", "% DPC Time");

      richTextBox.Text += Constants.S_PERFORMANCEATTRIBUTES + performanceCounterPercentDpcTime.NextValue().ToString("0.00##") + Constants.S_PERCENT + Environment.NewLine;
    }
    catch
    {
      richTextBox.Text += Constants.S_PERFORMANCEATTRIBUTES + "n/a" + Environment.NewLine;
    }

    Graphics graphics = CreateGraphics();
    // Horizontal and vertical DPI of the form's current display.
    richTextBox.Text += Constants.S_DISPLAYATTRIBUTES + graphics.DpiX.ToString() + Constants.S_CROSS + graphics.DpiY.ToString() + Constants.S_AT + Environment.NewLine;

    richTextBox.Text += Environment.NewLine;

    // Each timestamp line is written only when the holder's object is of that exact concrete type.
    if (DelegateHolder.LookupSource != null)
      if (DelegateHolder.LookupSource is LoggedStorage withTime)
        richTextBox.Text += ReportLabels.LBLODSPTRBENCHMARK_TMS + withTime.GetTimestamp().ToString(Constants.S_TIMESTAMPFORMAT_TMS) + Environment.NewLine;

    if (DelegateHolder.Client != null)
      if (DelegateHolder.Client is ConnectionManager2 withShell)
        richTextBox.Text += ReportLabels.LBLODSPTRBENCHMARK_CSA + withShell.GetTimestamp().ToString(Constants.S_TIMESTAMPFORMAT_CSA) + Environment.NewLine;

    richTextBox.Text += Environment.NewLine;

    // The returned flag decides at the end whether ResumeEvents is called.
    bool isDry = ((ITimedEventSource)m_Main).SuspendEvents();

    UpdateManager actionRunner = new(this, m_Logger, this);

    // CurrentStage is compared with Stage.Home throughout; sections that need a reached home stage
    // are skipped when it is lower.
    Stage CurrentStage = await actionRunner.ExecuteActionAsync((ITimedEventSource)m_Main, "Results", false);

    // Any of these three may be null, and every section that uses one checks it first.
    ChannelSession2? session = ChannelResolver.GetSession((ITimedEventSource)m_Main);
    ChannelClient? client = ChannelResolver.GetClient((ITimedEventSource)m_Main);
    ObservableStore? store = ChannelResolver.GetStore((ITimedEventSource)m_Main);

    FormatterCollection formatters = new((IList<TextFormatter>)AppSettings.GetInstance().Formatters.GetAll());
    PersistentCache cache = new(AppPaths2.LogFolder);

    foreach (TextFormatter formatter in formatters)
    {
      richTextBox.Text += Environment.NewLine;
      richTextBox.Text += Constants.S_PROFILE + formatter.GetId() + Environment.NewLine + Constants.S_PROFILEDETAILS + formatter?.ToString() + Environment.NewLine;

      // Live readings are read only for the formatter whose id equals the current id, and only
      // once the Home stage is reached.
      if (CurrentStage >= Stage.Home && formatter.GetId() == ((ITimedEventSource)m_Main).GetCurrentId() && session != null)
      {
        // The three marker codes are requested together, and the dictionary is indexed by those
        // same codes only after TryRead succeeds.
        if (session.TryRead(out var readings, new List<byte> { Marker2.Low.Code, Marker2.Mid.Code, Marker2.High.Code }, formatter.GetKey()))
        {
          richTextBox.Text += Constants.S_LOWCOUNT + readings[Marker2.Low.Code].GetCount().ToString() + Constants.S_LOWVALUE + readings[Marker2.Low.Code].Value.ToString()
            + Constants.S_MIDCOUNT + readings[Marker2.Mid.Code].GetCount().ToString() + Constants.S_MIDVALUE + readings[Marker2.Mid.Code].Value.ToString()
            + Constants.S_HIGHCOUNT + readings[Marker2.High.Code].GetCount().ToString() + Constants.S_HIGHVALUE + readings[Marker2.High.Code].Value.ToString()
            + Environment.NewLine;
        }

        if (session.TryRead(out var summary))
        {
          richTextBox.Text += Constants.S_SUMMARYCOUNT + summary.GetCount().ToString() + Constants.S_SUMMARYVALUE + summary.Value.ToString() + Environment.NewLine;
        }
      }

      RecordBase2? record = cache[formatter.GetId()];

      // Cached records are shown only if the drive serial of the cache folder matches the one
      // stored in the record, so a cache copied from another drive is ignored.
      if (record != null && SystemInfo.GetDriveSerialNumber(cache.RootPath) == record.GetDriveSerial())
      {
        AppendRecords(record.Children);
      }

      richTextBox.Text += Environment.NewLine;
    }

    // Once the Home stage is reached, a separate section for the current id is added when no
    // formatter has that id, or when a client or store exists.
    if ((formatters.Find(((ITimedEventSource)m_Main).GetCurrentId()) == null || client != null || store != null) && CurrentStage >= Stage.Home)
    {
      richTextBox.Text += Environment.NewLine;
      richTextBox.Text += Constants.S_EIGENUMGEBUNG + ((ITimedEventSource)m_Main).GetCurrentId() + Environment.NewLine;

      if (session != null)
      {
        if (session.TryRead(out var totals))
        {
          richTextBox.Text += Constants.S_TOTALCOUNT + totals.GetCount().ToString() + Constants.S_TOTALVALUE + totals.Value.ToString() + Environment.NewLine;
        }
      }

      if (client != null)
      {
        if (client.TryGetDimensions(out var dimensions))
        {
          // Labels are padded to 19 characters and values right-aligned in 5, so the numbers line
          // up. For example, 42 is written as "   42".
          richTextBox.Text += Constants.S_XDIMENSION.PadRight(19) + dimensions.GetX().ToString().PadLeft(5) + Environment.NewLine;
          richTextBox.Text += Constants.S_YDIMENSION.PadRight(19) + dimensions.GetY().ToString().PadLeft(5) + Environment.NewLine;
          richTextBox.Text += Constants.S_ZDIMENSION.PadRight(19) + dimensions.GetZ().ToString().PadLeft(5) + Environment.NewLine;

          // Bit value 4 of the flags selects the normalized text, and IsModular adds the modular
          // text; either, both or neither may appear.
          richTextBox.Text += Constants.S_DIMENSIONS.PadRight(19) + ((dimensions.GetFlags() & 4u) != 0 ? Constants.S_NORMALIZED : string.Empty) + (dimensions.IsModular() ? Constants.S_MODULARIZED : string.Empty) + Environment.NewLine;
        }
      }

      if (store != null)
      {
        if (store.TryGetMarkers(out var markerMeasure))
        {
          richTextBox.Text += Constants.S_XMARKERS.PadRight(19) + markerMeasure.GetX().ToString().PadLeft(5) + Environment.NewLine;
          richTextBox.Text += Constants.S_YMARKERS.PadRight(19) + markerMeasure.GetY().ToString().PadLeft(5) + Environment.NewLine;
          richTextBox.Text += Constants.S_ZMARKERS.PadRight(19) + markerMeasure.GetZ().ToString().PadLeft(5) + Environment.NewLine;

          richTextBox.Text += Constants.S_HUBS.PadRight(19) + ((markerMeasure.GetFlags() & 4u) != 0 ? Constants.S_NORMALIZED : string.Empty) + (markerMeasure.IsModular() ? Constants.S_MODULARIZED : string.Empty) + Environment.NewLine;
        }
      }

      RecordBase2? item = cache[((ITimedEventSource)m_Main).GetCurrentId()];

      if (item != null && SystemInfo.GetDriveSerialNumber(cache.RootPath) == item.GetDriveSerial())
      {
        AppendRecords(item.Children);
      }

      richTextBox.Text += Environment.NewLine;
    }

    Report(new Tuple<int, string>(60, ReportLabels.LBLMETADATAS));
    richTextBox.Text += Environment.NewLine;

    // Below the Home stage there are no properties to list, so a stage description is written
    // instead.
    if (CurrentStage >= Stage.Home)
    {
      foreach (var item in ((ITimedEventSource)m_Main).GetProperties())
      {
        richTextBox.Text += item.Key + ' ' + item.Value + Environment.NewLine;
      }
    }
    else
    {
      if (CurrentStage == Stage.ExpectedCount)
      {
        // Short-circuiting means the register is read only when a store exists. The result is true
        // only if the read succeeds and the byte read is non-zero.
        bool isDone = store != null && store.Client.Registers.TryRead<byte>(out byte count, TagRegistry.ByteEntry516, true, 1000, default, false) && count != 0;

        if (isDone) { richTextBox.Text += Constants.S_ExpectedCount + StageText.Describe(CurrentStage) + Constants.S_STATUS + Environment.NewLine + Environment.NewLine; }
        else { richTextBox.Text += Constants.LBLHAMMERTIME + StageText.Describe(CurrentStage) + Environment.NewLine + Environment.NewLine; }
      }
      else
      {
        richTextBox.Text += Constants.S_PHASE5TIME + StageText.Describe(CurrentStage) + Environment.NewLine + Environment.NewLine;
      }
    }

    richTextBox.Text += Environment.NewLine;

    Report(new Tuple<int, string>(70, ReportLabels.PROTOCOLUPPERCASE));

    if (CurrentStage >= Stage.Home)
    {
      richTextBox.Text += Environment.NewLine;

      // Only a successful read of a zero duration skips the analysis. If TryGetDuration fails, the
      // analysis still runs.
      if (((ITimedEventSource)m_Main).TryGetDuration(out TimeSpan duration) && duration.Ticks == 0)
      {
        richTextBox.Text += Constants.S_MISSING3DGCodeAnamnesis + Environment.NewLine + Environment.NewLine;
      }
      else
      {
        WorkQueueProcessor collector = new();

        collector.SetTarget(m_Main);
        collector.SetLogger(m_Logger);

        var analysis = collector.Run();

        // Details are written only when the run succeeded and the result carries a non-zero status
        // or non-zero flags.
        if (analysis.Result == RequestResultCode.Succeeded && (analysis.Value.GetStatus() != 0 || analysis.Value.GetFlags() != 0))
        {
          ClientDescriptor? data = analysis.Value;

          richTextBox.Text += Constants.S_ANALYSERESULTS + data?.ToString() + Environment.NewLine + Environment.NewLine;

          ReportSummary list = new();

          list.Add(data);

          Replacer replacer = new(m_Main, m_Logger);

          // The checkers and outputters all work on the same list and receive this form as
          // progress reporter, so their messages appear in the status bar.
          replacer.CheckSettings(list, this);
          replacer.CheckConnections(list, this);
          replacer.CheckDevices(list, this);

          Outputter outputter = new(m_Main, m_Logger);

          outputter.WriteSummary(list, this);
          outputter.WriteDetails(list, this);

          foreach (ConnectionOptions16 line in list.GetEntries())
          {
            string? what = null;
            ContentKind2 flags = default;

            // A profile id of 0 means no profile, leaving both the label and the content kind
            // unset.
            if (line.GetProfileId() != 0)
            {
              CompositeLabel text_ = Formatter4.Format((ProfileId)line.GetProfileId());

              what = text_.ToString();

              ServerInfo? server = SettingsLookup.Find((ProfileId)line.GetProfileId());

              if (server != null)
              {
                flags = server.GetContentKind();
              }
            }

            string? file = null;

            if (line.GetPath() != null)
            {
              PageFileHelper.Refresh(line.GetPath(), m_Logger);

              var analyze = PageFileHelper.Read(line.GetPath(), m_Logger);

              // The page file is refreshed before it is read. An empty read leaves file null, and
              // Describe then gets no file text.
              if (!analyze.IsEmpty())
              {
                file = analyze.GetText();

                // The content kind from the profile's server takes precedence; detection from the
                // file text is used only when none was found.
                if (flags == default)
                {
                  flags = Check.Detect(file);
                }
              }
            }

            // Records are tagged only when some content kind was found; Describe is called for the
            // line either way.
            if (flags != default)
            {
              foreach (LabeledRecord linkage in line.Records)
              {
                linkage.GenericAction(flags);
              }
            }

            richTextBox.Text += line.Describe(file, what) + Environment.NewLine + Environment.NewLine;
          }
        }
        else
        {
          richTextBox.Text += Constants.S_MISSINGERRORANALYSE + Environment.NewLine + Environment.NewLine;
        }
      }
    }

    // Sections end with blank lines, so all trailing CR and LF characters are removed to keep the
    // text from ending in empty lines.
    richTextBox.Text = richTextBox.Text.TrimEnd(new char[] { '\r', '\n' });

    Report(new Tuple<int, string>(100, Constants.LBLALLDONE));

    // If the earlier suspend call returned true, events are left as they were.
    if (!isDry)
    {
      ((ITimedEventSource)m_Main).ResumeEvents();
    }

    Cursor = Cursors.Default;

    // The close button starts out disabled and becomes usable only after the whole report has been
    // built.
    toolStripButtonCls.Enabled = true;
  }

  #endregion
}
