/*
 * A WinForms window that compares and moves files and settings between a local store and a remote
 * side over a SessionHandler. Loading, downloading and uploading go through the jqr service or
 * session.vec.auxv, with this form as the IProgress<int> sink, and each operation reads the shared
 * cancellation token when it starts. StartupSequence runs three loaders in order: local list,
 * remote list, then settings and button highlighting. It stops at the first one that returns
 * false. Handlers bracket their work with SetBusy(true)/SetBusy(false) in finally blocks, and
 * OnFormClosing uses IsBusy to cancel running work instead of closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;

#nullable enable

public sealed partial class SyncForm : Form, IProgress<int>
{
    /// <summary>
    /// Shared by every async operation, which reads Token at call time. OnFormClosing replaces it
    /// after cancelling, so later operations start with a token that is not cancelled.
    /// </summary>
    private CancellationTokenSource cancellation = new CancellationTokenSource();
    private readonly SessionHandler session;
    private readonly bool closeSessionOnExit;
    private readonly jqr syncService;
    /// <summary>
    /// Two stopwatch/interval pairs, each started at construction with a five-second interval.
    /// </summary>
    private Stopwatch stopwatch1 = Stopwatch.StartNew();
    private TimeSpan interval1 = TimeSpan.FromSeconds(5.0);
    private Stopwatch stopwatch2 = Stopwatch.StartNew();
    private TimeSpan interval2 = TimeSpan.FromSeconds(5.0);
    private bool startupDone;
    private bool secondFlag;
    private bool thirdFlag;
    /// <summary>
    /// Set by OnResponseReceived while a wait loop is subscribed. The wait handlers poll it and
    /// reset it to null both before subscribing and in their finally blocks.
    /// </summary>
    private byte[]? responseData;
    private log? lastLog;
    private IContainer components;
    private StatusStrip statusStrip1;
    private System.Windows.Forms.Timer timer1;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private TabPage tabPage3;
    private TabPage tabPage4;
    private TabPage tabPage5;
    private Button button1;
    private Label label1;
    private Button uploadSettingsButton;
    private Button button2;
    private Button button3;
    private Button button4;
    private Label label2;
    private Label label3;
    private ToolStripStatusLabel toolStripStatusLabel1;
    private ToolStripStatusLabel toolStripStatusLabel2;
    private ToolStripProgressBar toolStripProgressBar1;
    private jvd settingsEditor;
    private SettingsPanel2 settingsPanel;
    private Button button5;
    private Button button6;
    private Button button7;
    private Button button8;
    private ListView remoteListView;
    private ColumnHeader remoteNameColumn;
    private ColumnHeader remoteDateColumn;
    private ColumnHeader remoteSizeColumn;
    private Button button9;
    private Label label4;
    private ListView localListView;
    private ColumnHeader localNameColumn;
    private ColumnHeader localDateColumn;
    private ColumnHeader localSizeColumn;
    private Button button10;
    private Button button11;
    private Button button12;
    private Button button13;
    private Button button14;
    private Button button15;
    private CheckBox checkBox1;
    private CheckBox checkBox2;
    private CheckBox checkBox3;
    private Label label5;
    private Label label6;
    private Label label7;
    private Button button16;
    private TextBox textBox1;
    private TextBox textBox2;
    private Label label8;
    private TextBox textBox3;
    private DataGridView dataGridView1;
    private Label label9;
    private System.Windows.Forms.Timer timer2;
    private DataGridView dataGridView2;
    private Label label10;
    private DataGridViewTextBoxColumn textColumn1;
    private DataGridViewTextBoxColumn textColumn2;
    private DataGridViewTextBoxColumn textColumn3;
    private DataGridViewButtonColumn buttonColumn1;
    private System.Windows.Forms.Timer timer3;
    private Label label11;
    private Panel panel1;
    private TextBox textBox4;
    private Label label12;
    private Label label13;
    private Button button17;
    private Button button18;
    private Label label14;
    private Label label15;
    private LinkLabel linkLabel1;
    private Label label16;
    private Panel panel2;
    private Label label17;
    private Label label18;
    private Label label19;
    private Label label20;
    private Button button19;
    private TextBox textBox5;
    private Label label21;
    private CheckBox checkBox4;
    private Label label22;
    private Label label23;
    private Label label24;
    private Button button20;
    private Button button21;
    private Label label25;
    private NumericUpDown numericUpDown1;

    public SyncForm(SessionHandler session, bool closeSessionOnExit)
    {
      // The argument is rejected before anything else, so no service or control is built for a
      // null session.
      if (session == null)
        throw new ArgumentNullException();
      // Construction also requires jsp.dwum() to be non-null at this moment, although the upload
      // handlers still test it for null later.
      if (jsp.dwum() == null)
        throw new InvalidOperationException();
      this.session = session;
      this.closeSessionOnExit = closeSessionOnExit;
      this.syncService = new jqr(session, (ILogger) StoragePaths.bpoc());
      // Must run before any control field is touched below, because the designer code creates
      // those controls.
      this.InitializeComponent();
      ItemTagTable.cokp((Control) this);
      // The icon edge is 32 logical pixels scaled by the monitor DPI. Every button icon below uses
      // this one size.
      int size = DpiScaler.djqi(32, this.DeviceDpi);
      this.button13.Image = (Image) IconFactory.avik(Descriptors.Descriptor7, size);
      this.button12.Image = (Image) IconFactory.avik(Descriptors.Descriptor7, size);
      this.button15.Image = (Image) IconFactory.avik(Descriptors.Descriptor8, size);
      this.button14.Image = (Image) IconFactory.avik(Descriptors.Descriptor8, size);
      this.button11.Image = (Image) IconFactory.avik(Descriptors.Descriptor12, size);
      this.button10.Image = (Image) IconFactory.avik(Descriptors.Descriptor12, size);
      this.uploadSettingsButton.Image = (Image) IconFactory.avik(Descriptors.Descriptor8, size);
      this.button8.Image = (Image) IconFactory.avik(Descriptors.Descriptor7, size);
      this.button7.Image = (Image) IconFactory.avik(Descriptors.Descriptor7, size);
      this.button6.Image = (Image) IconFactory.avik(Descriptors.Descriptor12, size);
      this.button5.Image = (Image) IconFactory.avik(Descriptors.Descriptor12, size);
      this.button21.Image = (Image) IconFactory.avik(Descriptors.Descriptor12, size);
      // Applies GridHelper.conr to both list views, then to both grids. The progress bar height
      // that follows is set to 16 logical pixels, converted to device units.
      GridHelper.conr(new ListView[2]
      {
        this.localListView,
        this.remoteListView
      });
      GridHelper.conr(new DataGridView[2]
      {
        this.dataGridView2,
        this.dataGridView1
      });
      ((ToolStripItem) this.toolStripProgressBar1).Size = new Size(((ToolStripItem) this.toolStripProgressBar1).Width, this.LogicalToDeviceUnits(16));
      // Starts the UI in the state passed as false until the session is checked in OnLoad.
      this.UpdateConnectionState(false);
      this.settingsPanel.Changed += new Action(this.OnSettingsPanelChanged);
      this.settingsEditor.cczc += new Action(this.OnSettingsEditorChanged);
      this.dataGridView2.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
      // Sets a non-public instance property, found by reflection under an encoded name, to true on
      // each grid. The null-forgiving operator means that if the property is not found,
      // GetProperty returns null and the SetValue call throws.
      this.dataGridView2.GetType().GetProperty(osu.dlos(678337784), BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue((object) this.dataGridView2, (object) true, (object[]?) null);
      this.dataGridView1.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.dataGridView1.GetType().GetProperty(osu.dlos(678337784), BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue((object) this.dataGridView1, (object) true, (object[]?) null);
      // OnFormDisposed runs when the form is disposed, after the designer components are released
      // in Dispose.
      this.Disposed += new EventHandler(this.OnFormDisposed);
    }

    /// <summary>
    /// Because this is async void, the rest of loading runs after the awaited startup, while the
    /// form is already shown.
    /// </summary>
    protected override async void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Startup is attempted only when session.dtck is true. Otherwise the timers are enabled at
      // once.
      if (this.session.dtck)
      {
        await this.StartupSequence();
        // Switches to the third tab (index 2) only when the remote list came back non-empty.
        if (this.remoteListView.Items.Count > 0)
          this.tabControl1.SelectTab(2);
      }
      // The three timers are enabled only after startup finishes, or immediately when session.dtck
      // is false.
      this.timer1.Enabled = true;
      this.timer2.Enabled = true;
      this.timer3.Enabled = true;
    }

    /// <summary>
    /// Closing while an operation runs cancels it and keeps the form open, so the user must close
    /// again. Closing with uploadSettingsButton enabled asks for confirmation, and any answer but
    /// Yes keeps the form open.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      if (this.IsBusy())
      {
        e.Cancel = true;
        this.cancellation.Cancel();
        // A fresh source is needed because a cancelled token stays cancelled. Without it, every
        // later operation would stop at once.
        this.cancellation = new CancellationTokenSource();
      }
      else if (this.uploadSettingsButton.Enabled && MessageBox.Show(osu.dlos(1816978308), osu.dlos(763995589), MessageBoxButtons.YesNo) != DialogResult.Yes)
        e.Cancel = true;
      // The timers are stopped, and the session closed when closeSessionOnExit is set, only when
      // the close actually goes ahead.
      if (!e.Cancel)
      {
        this.timer1.Enabled = false;
        this.timer2.Enabled = false;
        this.timer3.Enabled = false;
        if (this.closeSessionOnExit)
          this.session.Close();
      }
      base.OnFormClosing(e);
    }

    public void Report(int value)
    {
      // Progress may be reported from a non-UI thread. In that case the assignment is posted to
      // the UI thread with BeginInvoke rather than run directly.
      if (this.statusStrip1.InvokeRequired)
        this.statusStrip1.BeginInvoke((Delegate) (System.Windows.Forms.MethodInvoker) (() => this.toolStripProgressBar1.Value = value));
      else
        this.toolStripProgressBar1.Value = value;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Fills localListView from syncService.dwsh. It returns true even when the service reports
    /// failure, so StartupSequence carries on to the remote list with the local list left empty.
    /// </summary>
    private async Task<bool> LocalListLoader()
    {
      this.SetBusy(true);
      this.SetStatus(osu.dlos(1461713666));
      try
      {
        this.localListView.Items.Clear();
        Tuple<bool, List<FileEntry>> result = await this.syncService.dwsh((IProgress<int>) this, this.cancellation.Token);
        // On failure the list stays cleared, and the status and progress bar are reset.
        if (!result.Item1)
        {
          this.SetStatus(null);
          this.Report(0);
          return true;
        }
        // Walks the result from last to first, so the view shows entries in reverse order. Entries
        // for which duam() is true are skipped.
        for (int index = result.Item2.Count - 1; index >= 0; --index)
        {
          FileEntry entry = result.Item2[index];
          if (!entry.duam())
          {
            DateTime date = UnixEpoch2.yzs((long) entry.yyp());
            // The name column drops the ngc.cwzk prefix plus one following character. A path
            // shorter than that would make Substring throw. The date is formatted without
            // ToLocalTime, unlike the remote list.
            ListViewItem item = new ListViewItem(new string[3]
            {
              entry.yyo().Substring(ngc.cwzk.Length + 1),
              date.ToString(osu.dlos(999839758)),
              SizeFormatter.cnrb((long) entry.duan(), osu.dlos(1194735149))
            });
            // The FileEntry is kept in Tag so the download handlers can recover it from the
            // selection.
            item.Tag = (object) entry;
            this.localListView.Items.Add(item);
          }
        }
      }
      finally
      {
        this.SetBusy(false);
      }
      this.SetStatus(null);
      this.Report(0);
      return true;
    }

    /// <summary>
    /// Collects the FileEntry tags of the selected local items and passes them to
    /// DownloadSelectedToFolder. The success status is shown only if that returns true, which does
    /// not happen when the folder dialog is cancelled.
    /// </summary>
    private async void DeleteSelectedLocal(object? sender, EventArgs e)
    {
      this.SetBusy(true);
      try
      {
        List<FileEntry> entries = new List<FileEntry>();
        for (int index = 0; index < this.localListView.SelectedItems.Count; ++index)
        {
          FileEntry tag = (FileEntry) this.localListView.SelectedItems[index].Tag;
          entries.Add(tag);
        }
        if (await this.DownloadSelectedToFolder((IList<FileEntry>) entries))
          this.SetStatus(osu.dlos(67967712));
      }
      finally
      {
        this.SetBusy(false);
      }
    }

    /// <summary>
    /// startupDone is cleared first and set only after all four steps succeed, so a failed or
    /// exceptional run leaves it false.
    /// </summary>
    private async Task<bool> StartupSequence()
    {
      this.SetBusy(true);
      this.startupDone = false;
      try
      {
        // When dyh.aszp rejects the session, a status and a debug log entry are written and no
        // list is loaded.
        if (!dyh.aszp(this.session))
        {
          this.SetStatus(osu.dlos(1481243374));
          Microsoft.Extensions.Logging.LoggerExtensions.LogDebug((ILogger) StoragePaths.bpoc(), this.GetLogMessage(), Array.Empty<object>());
          return false;
        }
        // The order matters: local list, then remote list, then settings. Each inner call runs
        // SetBusy(false) in its own finally, and this method's finally calls it once more at the
        // end.
        if (!await this.LocalListLoader())
          return false;
        if (!await this.RefreshRemoteList())
          return false;
        if (!await this.UpdateButtonStyles())
          return false;
        this.startupDone = true;
        return true;
      }
      finally
      {
        this.SetBusy(false);
      }
    }

    /// <summary>
    /// Downloads every remote item, not just the selection, through DownloadToFolder.
    /// </summary>
    private async void DeleteAllRemote(object? sender, EventArgs e)
    {
      this.SetBusy(true);
      try
      {
        List<FileEntry> entries = new List<FileEntry>();
        for (int index = 0; index < this.remoteListView.Items.Count; ++index)
        {
          FileEntry tag = (FileEntry) this.remoteListView.Items[index].Tag;
          entries.Add(tag);
        }
        if (await this.DownloadToFolder((IList<FileEntry>) entries))
          this.SetStatus(osu.dlos(1208872552));
      }
      finally
      {
        this.SetBusy(false);
      }
    }

    /// <summary>
    /// Mirrors LocalListLoader for the remote side through syncService.dwsj. It strips the ngc.cwzm
    /// prefix and shows dates converted to local time.
    /// </summary>
    private async Task<bool> RefreshRemoteList()
    {
      this.SetBusy(true);
      this.SetStatus(osu.dlos(741655402));
      try
      {
        this.remoteListView.Items.Clear();
        Tuple<bool, List<FileEntry>> result = await this.syncService.dwsj((IProgress<int>) this, this.cancellation.Token);
        if (!result.Item1)
        {
          this.SetStatus(null);
          this.Report(0);
          return true;
        }
        for (int index = result.Item2.Count - 1; index >= 0; --index)
        {
          FileEntry entry = result.Item2[index];
          if (!entry.duam())
          {
            DateTime date = UnixEpoch2.yzs((long) entry.yyp());
            // The name uses the same prefix-plus-one-character rule that DownloadToFolder applies,
            // so the shown name matches the file name written to disk, apart from the '?'
            // replacement.
            ListViewItem item = new ListViewItem(new string[3]
            {
              entry.yyo().Substring(ngc.cwzm.Length + 1),
              date.ToLocalTime().ToString(osu.dlos(1070123691)),
              SizeFormatter.cnrb((long) entry.duan(), osu.dlos(106451402))
            });
            item.Tag = (object) entry;
            this.remoteListView.Items.Add(item);
          }
        }
      }
      finally
      {
        this.SetBusy(false);
      }
      this.SetStatus(null);
      this.Report(0);
      return true;
    }

    /// <summary>
    /// Same as DeleteAllRemote, but only the selected remote items are passed to DownloadToFolder.
    /// </summary>
    private async void DeleteSelectedRemote(object? sender, EventArgs e)
    {
      this.SetBusy(true);
      try
      {
        List<FileEntry> entries = new List<FileEntry>();
        for (int index = 0; index < this.remoteListView.SelectedItems.Count; ++index)
        {
          FileEntry tag = (FileEntry) this.remoteListView.SelectedItems[index].Tag;
          entries.Add(tag);
        }
        if (await this.DownloadToFolder((IList<FileEntry>) entries))
          this.SetStatus(osu.dlos(1347989192));
      }
      finally
      {
        this.SetBusy(false);
      }
    }

    /// <summary>
    /// Loads the two settings stores from syncService.dwsi into settingsPanel and settingsEditor,
    /// then highlights at most one of five buttons with the Popup style.
    /// </summary>
    private async Task<bool> UpdateButtonStyles()
    {
      this.SetBusy(true);
      this.SetStatus(osu.dlos(602436892));
      // All five buttons are reset first, so only the button chosen in this run stays highlighted.
      this.button2.FlatStyle = FlatStyle.Standard;
      this.button1.FlatStyle = FlatStyle.Standard;
      this.button4.FlatStyle = FlatStyle.Standard;
      this.button3.FlatStyle = FlatStyle.Standard;
      this.button9.FlatStyle = FlatStyle.Standard;
      try
      {
        Tuple<bool, SettingsStore, SettingsStore> settingsPair = await this.syncService.dwsi((IProgress<int>) this, this.cancellation.Token);
        // On failure both editors get empty stores and button2 is highlighted. The method still
        // returns true, so startup counts it as done.
        if (!settingsPair.Item1)
        {
          this.settingsPanel.dtbg = new SettingsStore();
          this.settingsEditor.dtbv = new SettingsStore();
          this.button2.FlatStyle = FlatStyle.Popup;
          this.SetStatus(osu.dlos(938604235));
          return true;
        }
        this.settingsPanel.dtbg = settingsPair.Item2;
        this.settingsEditor.dtbv = settingsPair.Item3;
        // The fub tests are checked in a fixed priority order (bbst, bbsu, bbsv, bbsw, bbsx), and
        // only the first one that is true highlights its button. If none is true, no button is
        // highlighted.
        if (fub.bbst(settingsPair.Item2, settingsPair.Item3))
          this.button2.FlatStyle = FlatStyle.Popup;
        else if (fub.bbsu(settingsPair.Item2, settingsPair.Item3))
          this.button1.FlatStyle = FlatStyle.Popup;
        else if (fub.bbsv(settingsPair.Item2, settingsPair.Item3))
          this.button4.FlatStyle = FlatStyle.Popup;
        else if (fub.bbsw(settingsPair.Item2, settingsPair.Item3))
          this.button3.FlatStyle = FlatStyle.Popup;
        else if (fub.bbsx(settingsPair.Item2, settingsPair.Item3))
          this.button9.FlatStyle = FlatStyle.Popup;
      }
      finally
      {
        this.SetBusy(false);
      }
      this.SetStatus(osu.dlos(1825736839));
      return true;
    }

    /// <summary>
    /// Runs only when session.dtck is true and the user confirms. It subscribes OnResponseReceived,
    /// triggers auyl.cdcg(), and waits for a reply.
    /// </summary>
    private async void WaitForConnection(object? sender, EventArgs e)
    {
      if (!this.session.dtck)
        return;
      if (MessageBox.Show(osu.dlos(843076387), osu.dlos(1337351458), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
        return;
      this.checkBox2.Enabled = false;
      this.checkBox1.Enabled = false;
      this.button19.Enabled = false;
      this.button20.Enabled = false;
      try
      {
        this.responseData = (byte[]?) null;
        // The handler must be subscribed before the request is sent, or a fast reply could arrive
        // with no listener.
        this.session.vec.auyn.bpjb(new Action<hlv, qeh, byte[]>(this.OnResponseReceived));
        // Polls once a second, up to 10 times, so it gives up after about ten seconds. If cdcg()
        // returns false, it does not wait at all.
        if (this.session.vec.auyl.cdcg())
        {
          for (int attempt = 0; attempt < 10; ++attempt)
          {
            await Task.Delay(1000);
            if (this.responseData != null)
              break;
          }
        }
      }
      finally
      {
        // Unsubscribes in finally so the callback cannot write responseData after the wait ends,
        // even if an exception was thrown.
        this.session.vec.auyn.bpjc(new Action<hlv, qeh, byte[]>(this.OnResponseReceived));
        this.responseData = (byte[]?) null;
      }
      // Hides panel2, re-enables the four controls disabled above, and clears lastLog to null.
      this.panel2.Visible = false;
      this.checkBox2.Enabled = true;
      this.checkBox1.Enabled = true;
      this.button19.Enabled = true;
      this.button20.Enabled = true;
      this.lastLog = new log?();
    }

    /// <summary>
    /// After confirmation, serialises a ProcessingState with jzg and uploads it under the fixed
    /// name ngc.cwzl. On success the local list is reloaded.
    /// </summary>
    private async void UploadCatalog(object? sender, EventArgs e)
    {
      if (MessageBox.Show(osu.dlos(52355771), osu.dlos(390775599), MessageBoxButtons.YesNo) != DialogResult.Yes)
        return;
      this.SetBusy(true);
      try
      {
        ProcessingState state = new ProcessingState();
        // Without jsp.dwum(), the state is rebuilt from jsp.cckn.afvz. Otherwise the existing yqf
        // state is used as it is.
        if (jsp.dwum() == null)
        {
          List<ModelBase> models = new List<ModelBase>();
          foreach (ChartData data in jsp.cckn.afvz)
          {
            // Pads the list with default models until the item's index is in range. For example, a
            // first item with index 2 grows the list to three entries.
            while (data.__n63f45b196214fc19377647ae() >= models.Count)
              models.Add(new ModelBase());
            // Only values below 40000 replace the default at that index. An item with index 0 and
            // value 50000 leaves models[0] as a default model. A later item with the same index
            // overwrites an earlier one.
            if (data.__n58d0ea212608cce398b525cd() < 40000)
              models[data.__n63f45b196214fc19377647ae()] = new ModelBase()
              {
                cmoy = data.__n58d0ea212608cce398b525cd()
              };
          }
          state.Events.AddRange((IEnumerable<ModelBase>) models);
        }
        else
          state = jsp.dwum().yqf;
        // The stream collects the serialised bytes, and ToArray copies them out for the upload.
        using (MemoryStream stream = new MemoryStream())
        {
          jzg serializer = new jzg();
          serializer.cdjd(state);
          // If serialisation fails, the upload is skipped and a warning is logged. If the upload
          // fails, the local list is not reloaded.
          if (!serializer.duun((Stream) stream))
          {
            this.SetStatus(osu.dlos(396901661));
            Microsoft.Extensions.Logging.LoggerExtensions.LogWarning((ILogger) StoragePaths.bpoc(), this.GetLogMessage(), Array.Empty<object>());
          }
          else if (!await this.syncService.cbyu(ngc.cwzl, stream.ToArray(), (IProgress<int>) this, this.cancellation.Token))
          {
            this.SetStatus(osu.dlos(237520507));
            Microsoft.Extensions.Logging.LoggerExtensions.LogWarning((ILogger) StoragePaths.bpoc(), this.GetLogMessage(), Array.Empty<object>());
          }
          else
          {
            await this.LocalListLoader();
            this.SetStatus(osu.dlos(143528957));
          }
        }
      }
      finally
      {
        this.SetBusy(false);
      }
    }

    /// <summary>
    /// Same flow as WaitForConnection, but with no confirmation dialog, and the request is
    /// triggered with auyl.cdcf().
    /// </summary>
    private async void WaitForServer(object? sender, EventArgs e)
    {
      if (!this.session.dtck)
        return;
      this.checkBox2.Enabled = false;
      this.checkBox1.Enabled = false;
      this.button19.Enabled = false;
      this.button20.Enabled = false;
      try
      {
        this.responseData = (byte[]?) null;
        this.session.vec.auyn.bpjb(new Action<hlv, qeh, byte[]>(this.OnResponseReceived));
        if (this.session.vec.auyl.cdcf())
        {
          for (int attempt = 0; attempt < 10; ++attempt)
          {
            await Task.Delay(1000);
            if (this.responseData != null)
              break;
          }
        }
      }
      finally
      {
        this.session.vec.auyn.bpjc(new Action<hlv, qeh, byte[]>(this.OnResponseReceived));
        this.responseData = (byte[]?) null;
      }
      this.panel2.Visible = false;
      this.checkBox2.Enabled = true;
      this.checkBox1.Enabled = true;
      this.button19.Enabled = true;
      this.button20.Enabled = true;
      this.lastLog = new log?();
    }

    /// <summary>
    /// Works like UploadCatalog without a confirmation, but uploads under a name taken from the
    /// same source as the state, with a fixed suffix appended.
    /// </summary>
    private async void UploadNamedCatalog(object? sender, EventArgs e)
    {
      this.SetBusy(true);
      try
      {
        ProcessingState state = new ProcessingState();
        string catalogName;
        if (jsp.dwum() == null)
        {
          List<ModelBase> models = new List<ModelBase>();
          foreach (ChartData data in jsp.cckn.afvz)
          {
            while (data.__n63f45b196214fc19377647ae() >= models.Count)
              models.Add(new ModelBase());
            if (data.__n58d0ea212608cce398b525cd() < 40000)
              models[data.__n63f45b196214fc19377647ae()] = new ModelBase()
              {
                cmoy = data.__n58d0ea212608cce398b525cd()
              };
          }
          state.Events.AddRange((IEnumerable<ModelBase>) models);
          // The name comes from jsp.cckn here, and from yqd.bmux(true) of jsp.dwum() in the other
          // branch.
          catalogName = jsp.cckn.__n684c06b1f8048b0fd3395712();
        }
        else
        {
          state = jsp.dwum().yqf;
          catalogName = jsp.dwum().yqd.bmux(true);
        }
        // A blank name shows an error and returns before serialising. The finally block still
        // clears the busy state.
        if (string.IsNullOrWhiteSpace(catalogName))
        {
          MessageBox.Show(osu.dlos(1557995095), osu.dlos(1183295663), MessageBoxButtons.OK, MessageBoxIcon.Hand);
          this.SetStatus(osu.dlos(136089612));
          return;
        }
        using (MemoryStream stream = new MemoryStream())
        {
          jzg serializer = new jzg();
          serializer.cdjd(state);
          if (!serializer.duun((Stream) stream))
          {
            this.SetStatus(osu.dlos(453337274));
            Microsoft.Extensions.Logging.LoggerExtensions.LogWarning((ILogger) StoragePaths.bpoc(), this.GetLogMessage(), Array.Empty<object>());
          }
          else if (!await this.syncService.cbyu(catalogName + osu.dlos(622516531), stream.ToArray(), (IProgress<int>) this, this.cancellation.Token))
          {
            this.SetStatus(osu.dlos(864170899));
            Microsoft.Extensions.Logging.LoggerExtensions.LogWarning((ILogger) StoragePaths.bpoc(), this.GetLogMessage(), Array.Empty<object>());
          }
          else
          {
            await this.LocalListLoader();
            this.SetStatus(osu.dlos(47895772));
          }
        }
      }
      finally
      {
        this.SetBusy(false);
      }
    }

    /// <summary>
    /// Lets the user pick a folder and downloads each remote entry into it through auxv.afnu. It
    /// returns false if the dialog is cancelled or any download fails. Files written before a
    /// failure stay on disk.
    /// </summary>
    private async Task<bool> DownloadToFolder(IList<FileEntry> entries)
    {
      using (FolderBrowserDialog dialog = new FolderBrowserDialog())
      {
        dialog.InitialDirectory = ItemRegistry.rqu().rqq.__na4e09c5763e577dd865a1af7();
        if (dialog.ShowDialog() != DialogResult.OK)
          return false;
        foreach (FileEntry entry in entries)
        {
          // Strips the cwzm prefix and its separator, and turns each '?' into a space, before the
          // path is built.
          string fileName = entry.yyo().Substring(ngc.cwzm.Length + 1);
          fileName = fileName.Replace('?', ' ');
          string? path = ResolveInsideFolder(dialog.SelectedPath, fileName);
          if (path == null)
          {
            Microsoft.Extensions.Logging.LoggerExtensions.LogWarning((ILogger) StoragePaths.bpoc(), this.GetLogMessage(), Array.Empty<object>());
            continue;
          }
          bool alreadyPresent = false;
          // Only the length is compared. An existing file whose size equals duan() counts as
          // present and is skipped.
          if (File.Exists(path) && new FileInfo(path).Length == (long) entry.duan())
            alreadyPresent = true;
          if (alreadyPresent)
          {
            this.SetStatus(osu.dlos(125952367) + entry.yyo() + osu.dlos(1562830126));
            continue;
          }
          this.SetStatus(osu.dlos(1007507040) + entry.yyo() + osu.dlos(408803157));
          // The first failed or null result stops the whole loop, so later entries are not tried.
          Tuple<bool, byte[]> result = await this.session.vec.auxv.afnu(entry.yyo(), (IProgress<int>) this, this.cancellation.Token);
          if (result == null || !result.Item1)
          {
            this.SetStatus(osu.dlos(1050479958) + entry.yyo() + osu.dlos(697474131));
            Microsoft.Extensions.Logging.LoggerExtensions.LogWarning((ILogger) StoragePaths.bpoc(), this.GetLogMessage(), Array.Empty<object>());
            return false;
          }
          // Any existing file at the path of a different size is overwritten.
          await File.WriteAllBytesAsync(path, result.Item2);
          // A zero timestamp is treated as unset, and that file time is left as written.
          if (entry.yyp() != 0U)
            File.SetCreationTimeUtc(path, UnixEpoch2.yzs((long) entry.yyp()));
          if (entry.yyq() != 0U)
            File.SetLastWriteTimeUtc(path, UnixEpoch2.yzs((long) entry.yyq()));
        }
      }
      return true;
    }

    /// <summary>
    /// Passes every local item, not just the selection, to DownloadSelectedToFolder.
    /// </summary>
    private async void DeleteAllLocal(object? sender, EventArgs e)
    {
      this.SetBusy(true);
      try
      {
        List<FileEntry> entries = new List<FileEntry>();
        for (int index = 0; index < this.localListView.Items.Count; ++index)
        {
          FileEntry tag = (FileEntry) this.localListView.Items[index].Tag;
          entries.Add(tag);
        }
        if (await this.DownloadSelectedToFolder((IList<FileEntry>) entries))
          this.SetStatus(osu.dlos(1326861172));
      }
      finally
      {
        this.SetBusy(false);
      }
    }

    /// <summary>
    /// The local counterpart of DownloadToFolder. It strips the cwzk prefix, downloads through
    /// auxv.afnt, leaves '?' characters in place and sets no file times.
    /// </summary>
    private async Task<bool> DownloadSelectedToFolder(IList<FileEntry> selectedItems)
    {
      using (FolderBrowserDialog dialog = new FolderBrowserDialog())
      {
        dialog.InitialDirectory = ConfigReader.axsw().axsq.__na4e09c5763e577dd865a1af7();
        if (dialog.ShowDialog() != DialogResult.OK)
          return false;
        foreach (FileEntry entry in selectedItems)
        {
          // Entries whose name resolves outside the chosen folder are logged and skipped.
          string? path = ResolveInsideFolder(dialog.SelectedPath, entry.yyo().Substring(ngc.cwzk.Length + 1));
          if (path == null)
          {
            Microsoft.Extensions.Logging.LoggerExtensions.LogWarning((ILogger) StoragePaths.bpoc(), this.GetLogMessage(), Array.Empty<object>());
            continue;
          }
          bool alreadyPresent = false;
          if (File.Exists(path) && new FileInfo(path).Length == (long) entry.duan())
            alreadyPresent = true;
          if (alreadyPresent)
          {
            this.SetStatus(osu.dlos(220934920) + entry.yyo() + osu.dlos(1173686594));
            continue;
          }
          this.SetStatus(osu.dlos(344087699) + entry.yyo() + osu.dlos(1332714302));
          // As in DownloadToFolder, one failure ends the loop and returns false.
          Tuple<bool, byte[]> result = await this.session.vec.auxv.afnt(entry.yyo(), (IProgress<int>) this, this.cancellation.Token);
          if (result == null || !result.Item1)
          {
            this.SetStatus(osu.dlos(293757118) + entry.yyo() + osu.dlos(287870756));
            Microsoft.Extensions.Logging.LoggerExtensions.LogWarning((ILogger) StoragePaths.bpoc(), this.GetLogMessage(), Array.Empty<object>());
            return false;
          }
          await File.WriteAllBytesAsync(path, result.Item2);
        }
      }
      return true;
    }

    /// <summary>
    /// Returns the full path only if it stays under folder. For folder C:\Out, "a.bin" gives
    /// C:\Out\a.bin, but "..\a.bin" resolves to C:\a.bin and returns null.
    /// </summary>
    private static string? ResolveInsideFolder(string folder, string fileName)
    {
      string baseFull = Path.GetFullPath(folder);
      string full = Path.GetFullPath(Path.Combine(baseFull, fileName));
      // The trailing separator stops a sibling such as C:\Out2\x from matching the prefix C:\Out.
      string prefix = Path.EndsInDirectorySeparator(baseFull) ? baseFull : baseFull + Path.DirectorySeparatorChar;
      // The comparison ignores case, so C:\out\x also matches the base C:\Out.
      return full.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ? full : null;
    }

    /// <summary>
    /// Sends both settings stores in one call to syncService.cbyu.
    /// </summary>
    private async void UploadSettings(object? sender, EventArgs e)
    {
      this.SetBusy(true);
      this.SetStatus(osu.dlos(1589031779));
      try
      {
        if (!await this.syncService.cbyu(this.settingsPanel.dtbg, this.settingsEditor.dtbv, (IProgress<int>) this, this.cancellation.Token))
        {
          this.SetStatus(osu.dlos(878983764));
          Microsoft.Extensions.Logging.LoggerExtensions.LogWarning((ILogger) StoragePaths.bpoc(), this.GetLogMessage(), Array.Empty<object>());
        }
        else
        {
          this.SetStatus(osu.dlos(912075155));
          // Disabling the button after a successful upload also stops OnFormClosing from asking
          // for confirmation.
          this.uploadSettingsButton.Enabled = false;
        }
      }
      finally
      {
        this.SetBusy(false);
      }
    }

    /// <summary>
    /// Runs only while session.dtck is false. It picks the first entry from hyl.brgg, if any, and
    /// passes it to session.vec.auyt.
    /// </summary>
    private async void AutoSyncRoutine(object? sender, EventArgs e)
    {
      if (this.session.dtck)
        return;
      this.SetStatus(osu.dlos(1404276864));
      // When the list is empty, auyt is not called, and the check below runs on whatever auyl
      // already holds.
      List<string> ports = hyl.brgg();
      if (ports.Count > 0)
        this.session.vec.auyt(ports[0]);
      // The byte value of auyl must be at least 48 to go on. Otherwise the handler stops here,
      // leaving the status text set above.
      if ((byte) this.session.vec.auyl < 48)
        return;
      // The final status is shown only when every startup step succeeded.
      if (!await this.StartupSequence())
        return;
      this.SetStatus(osu.dlos(1816023829));
    }
}
