/*
 * Main MDI parent window of the application. The static constructor builds shared state: a
 * shutdown token source and a document lookup source. The instance constructor attaches
 * application-wide exception handlers, loads DPI-sized images into the menu and two toolbars, and
 * reads command-line arguments. The Load, Shown and Closing overrides then restore and save user
 * state across runs: OnFormClosing stores whether a session was open and a bit mask of open child
 * window kinds, and OnShown reads both back. Many handlers are overloads of cdfm, told apart by
 * delegate signature; a dropped file and a command-line path both reach cdfm(string, string).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

public sealed partial class MainForm7 : Form
{
    private sealed partial class StaticHandlers
    {
        /// <summary>
        /// One shared instance serves every form. Its cdjs overloads are bound both as the MDI
        /// client's SizeChanged handler and as a background Action in OnShown.
        /// </summary>
        public static readonly StaticHandlers Instance = new StaticHandlers();
    }

    /// <summary>
    /// Static, so one token source is shared by every instance. OnFormClosing cancels it once a
    /// close is going ahead.
    /// </summary>
    private static readonly CancellationTokenSource shutdownTokenSource;

    /// <summary>
    /// Taken from the first command-line argument. When set, OnShown opens it instead of the most
    /// recent document.
    /// </summary>
    private readonly string startupPath;

    /// <summary>
    /// Second command-line argument, passed with startupPath to cdfm. Stays null when fewer than
    /// two arguments are given.
    /// </summary>
    private readonly string startupOption;

    private static int instanceCount;

    /// <summary>
    /// Created once in the static constructor, with a file path under the folder returned by
    /// TimerResolution.fwaj().
    /// </summary>
    private static RecordCollection3<DocumentModel> documentSource;

    private PackageMetadata packageMetadata;

    /// <summary>
    /// Non-null while a session is open. OnFormClosing records this for the next start and cancels
    /// the close if it is still set after cdfn runs.
    /// </summary>
    private Session activeSession;

    private string activeSessionText;

    private Session pendingSession;

    private string pendingSessionText;

    private bool firstFlag;

    private bool secondFlag;

    /// <summary>
    /// Designer container; its components are disposed in Dispose(bool).
    /// </summary>
    private IContainer components;

    private MenuStrip mainMenuStrip;

    private ToolStripMenuItem menuItem1;

    private ToolStripMenuItem menuItem2;

    private ToolStripMenuItem menuItem3;

    private ToolStripSeparator separator1;

    private ToolStripMenuItem menuItem4;

    private ToolStripMenuItem menuItem5;

    private ToolStripSeparator separator2;

    private ToolStripMenuItem menuItem6;

    private ToolStripSeparator separator3;

    private ToolStripMenuItem menuItem7;

    private ToolStripMenuItem menuItem8;

    private ToolStripMenuItem menuItem9;

    private ToolStripMenuItem menuItem10;

    private ToolStripSeparator separator4;

    private ToolStripMenuItem menuItem11;

    private ToolStripSeparator separator5;

    private ToolStripMenuItem menuItem12;

    private ToolStripMenuItem menuItem13;

    private ToolStripMenuItem menuItem14;

    private ToolStripMenuItem menuItem15;

    private ToolStripMenuItem menuItem16;

    private ToolStripMenuItem menuItem17;

    private ToolStripSeparator separator6;

    private ToolStripMenuItem menuItem18;

    private ToolStripMenuItem menuItem19;

    private ToolStripMenuItem menuItem20;

    private ToolStripSeparator separator7;

    private ToolStripMenuItem menuItem21;

    private ToolStripMenuItem menuItem22;

    private ToolStripMenuItem menuItem23;

    private ToolStripSeparator separator8;

    private ToolStripMenuItem menuItem24;

    private ToolStripMenuItem menuItem25;

    private ToolStripMenuItem menuItem26;

    private ToolStripMenuItem menuItem27;

    private ToolStripSeparator separator9;

    private ToolStripMenuItem menuItem28;

    private ToolStripMenuItem menuItem29;

    private ToolStripMenuItem menuItem30;

    private ToolStripMenuItem menuItem31;

    private ToolStripMenuItem menuItem32;

    private ToolStripMenuItem menuItem33;

    private ToolStripMenuItem menuItem34;

    private ToolStripMenuItem menuItem35;

    private ToolStripSeparator separator10;

    private ToolStripMenuItem menuItem36;

    private ToolStripMenuItem menuItem37;

    private ToolStripMenuItem menuItem38;

    private ToolStrip secondToolStrip;

    private ToolStripButton secondToolButton1;

    private ToolStripButton secondToolButton2;

    private ToolStripButton secondToolButton3;

    private ToolStripButton secondToolButton4;

    private ToolStripButton secondToolButton5;

    private ToolStripButton secondToolButton6;

    private ToolStripButton secondToolButton7;

    private ToolStripButton secondToolButton8;

    private PictureBox pictureBox1;

    private ToolStrip mainToolStrip;

    private ToolStripButton toolButton1;

    private ToolStripButton toolButton2;

    private ToolStripSeparator separator11;

    private ToolStripButton toolButton3;

    private ToolStripButton toolButton4;

    private ToolStripSeparator separator12;

    private ToolStripButton toolButton5;

    private ToolStripButton toolButton6;

    private ToolStripButton toolButton7;

    private ToolStripButton toolButton8;

    private ToolStripSeparator separator13;

    private ToolStripButton toolButton9;

    private ToolStripSeparator separator14;

    private ToolStripButton toolButton10;

    private ToolStripButton toolButton11;

    private ToolStripSeparator separator15;

    private ToolStripButton toolButton12;

    /// <summary>
    /// Made visible in OnShown when the license check passes or the allm list is non-empty.
    /// </summary>
    private ToolStripMenuItem menuItem39;

    private ToolStripMenuItem menuItem40;

    private ToolStripButton toolButton13;

    private ToolStripMenuItem menuItem41;

    private ToolStripMenuItem menuItem42;

    private ToolStripSeparator separator16;

    private ToolStripButton toolButton14;

    private ToolStripSeparator separator17;

    private ToolStripMenuItem menuItem43;

    private ToolStripSeparator separator18;

    private ToolStripMenuItem menuItem44;

    private ToolStripMenuItem menuItem45;

    private ToolStripMenuItem menuItem46;

    private ToolStripMenuItem menuItem47;

    /// <summary>
    /// Gets a light or dark image from the form's resources, rescaled in the constructor when the
    /// DPI is not 96.
    /// </summary>
    private ToolStripLabel imageLabel;

    private ToolStripMenuItem menuItem48;

    private ToolStripMenuItem menuItem49;

    private ToolStripMenuItem menuItem50;

    private ToolStripMenuItem menuItem51;

    private ToolStripSeparator separator19;

    private ToolStripMenuItem menuItem52;

    private ToolStripMenuItem menuItem53;

    private ToolStripMenuItem menuItem54;

    private ToolStripMenuItem menuItem55;

    private ToolStripMenuItem menuItem56;

    private ToolStripSeparator separator20;

    private ToolStripMenuItem menuItem57;

    private ToolStripSeparator separator21;

    private ToolStripMenuItem menuItem58;

    private ToolStripSeparator separator22;

    private ToolStripMenuItem menuItem59;

    private ToolStripMenuItem menuItem60;

    private ToolStripMenuItem menuItem61;

    private ToolStripMenuItem menuItem62;

    private ToolStripButton toolButton15;

    private ToolStripMenuItem menuItem63;

    private ToolStripMenuItem menuItem64;

    private ToolStripMenuItem menuItem65;

    private ToolStripSeparator separator23;

    private ToolStripMenuItem menuItem66;

    private ToolStripMenuItem menuItem67;

    private ToolStripButton toolButton16;

    private ToolStripDropDownButton dropDownButton1;

    private ToolStripMenuItem menuItem68;

    private ToolStripSeparator separator24;

    private ToolStripMenuItem menuItem69;

    static MainForm7()
    {
        // Runs once, before the first MainForm7 is built, so these static fields exist before any
        // instance constructor or handler reads them. The static cdfm() call comes after all of
        // them are set.
        shutdownTokenSource = new CancellationTokenSource();
        instanceCount = 0;
        // The lookup source takes ResultCode3.Code128, a new RefStateInvoker and a path joined
        // from TimerResolution.fwaj() and a fixed name.
        documentSource = new NamedLookupSource<DocumentModel>(ResultCode3.Code128, new RefStateInvoker(), Path.Combine(TimerResolution.fwaj(), EncodingTablesAX.fsrg(1240564767)));
        cdfm();
    }

    public MainForm7(string[] a)
    {
        // Registered before any other setup. These are application-wide events, so the cdfm
        // overloads receive exceptions from any thread, form or task, not only this form.
        Application.ThreadException += cdfm;
        AppDomain.CurrentDomain.UnhandledException += cdfm;
        TaskScheduler.UnobservedTaskException += cdfm;

        cdfu();
        Icon = ResourceImages.aelt(ObjectIdentifiers5.chya, Array.Empty<int>());

        ToolStripTags.fwfs(this);

        ResourceImages.aelt(mainMenuStrip);
        mainMenuStrip.SuspendLayout();
        // Menu images are requested at the strip's ImageScalingSize width so they match the size
        // the menu draws. SuspendLayout and ResumeLayout around the assignments let the strip lay
        // out once instead of after each image.
        int logicalToDeviceUnits = mainMenuStrip.ImageScalingSize.Width;
        menuItem2.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyc, logicalToDeviceUnits);
        menuItem40.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyb, logicalToDeviceUnits);
        menuItem9.Image = (Image)ResourceImages.aelt(new NamePair2(EncodingTablesAX.fsrg(527562837), EncodingTablesAX.fsrg(1099812740)), logicalToDeviceUnits);
        menuItem62.Image = (Image)ResourceImages.aelt(new NamePair2(EncodingTablesAX.fsrg(1970964334), EncodingTablesAX.fsrg(1122076345)), logicalToDeviceUnits);
        menuItem10.Image = (Image)ResourceImages.aelt(new NamePair2(EncodingTablesAX.fsrg(355304793), EncodingTablesAX.fsrg(1069201680)), logicalToDeviceUnits);
        menuItem11.Image = (Image)ResourceImages.aelt(new NamePair2(EncodingTablesAX.fsrg(1790290292), null), logicalToDeviceUnits);
        menuItem12.Image = (Image)ResourceImages.aelt(new NamePair2(EncodingTablesAX.fsrg(2141238599), null), logicalToDeviceUnits);
        menuItem16.Image = (Image)ResourceImages.aelt(new NamePair2(EncodingTablesAX.fsrg(1833564872), EncodingTablesAX.fsrg(644948708)), logicalToDeviceUnits);
        menuItem18.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyd, logicalToDeviceUnits);
        menuItem19.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyf, logicalToDeviceUnits);
        menuItem20.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyg, logicalToDeviceUnits);
        menuItem26.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chxs, logicalToDeviceUnits);
        menuItem27.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chxt, logicalToDeviceUnits);
        menuItem28.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chxv, logicalToDeviceUnits);
        menuItem59.Image = (Image)ResourceImages.aelt(new NamePair2(EncodingTablesAX.fsrg(1839106361), null), logicalToDeviceUnits);
        menuItem35.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chxw, logicalToDeviceUnits);
        menuItem37.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chxx, logicalToDeviceUnits);
        menuItem39.Image = (Image)ResourceImages.aelt(new NamePair2(EncodingTablesAX.fsrg(1782249733), null), logicalToDeviceUnits);
        mainMenuStrip.ResumeLayout();
        // Toolbar images use a size from DpiScaler.dvif, given 24 and the toolbar's current
        // DeviceDpi. The same x is reused for secondToolStrip below.
        int x = DpiScaler.dvif(24, mainToolStrip.DeviceDpi);

        ResourceImages.aelt(mainToolStrip);
        mainToolStrip.SuspendLayout();
        toolButton1.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyc, x);
        toolButton3.Image = (Image)ResourceImages.aelt(new NamePair2(EncodingTablesAX.fsrg(852100543), EncodingTablesAX.fsrg(1140935037)), x);
        toolButton15.Image = (Image)ResourceImages.aelt(new NamePair2(EncodingTablesAX.fsrg(2052318866), EncodingTablesAX.fsrg(68658491)), x);
        toolButton4.Image = (Image)ResourceImages.aelt(new NamePair2(EncodingTablesAX.fsrg(2025746492), EncodingTablesAX.fsrg(1736794930)), x);
        toolButton5.Image = (Image)ResourceImages.aelt(new NamePair2(EncodingTablesAX.fsrg(439643443), EncodingTablesAX.fsrg(844874701)), x);
        toolButton6.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyd, x);
        toolButton7.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyf, x);
        toolButton8.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyg, x);
        toolButton9.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chxs, x);
        toolButton12.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chxx, x);
        mainToolStrip.ResumeLayout();

        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm7));
        // Application.IsDarkModeEnabled picks between two resource images, so the label and
        // picture box match the current color mode. The choice is made once, during construction.
        if (!global::System.Windows.Forms.Application.IsDarkModeEnabled)
        {
            imageLabel.Image = (global::System.Drawing.Image)resources.GetObject(EncodingTablesAX.fsrg(737096420));
        }
        else
        {
            imageLabel.Image = (global::System.Drawing.Image)resources.GetObject(EncodingTablesAX.fsrg(1104230612));
        }
        pictureBox1.Image = (Image)resources.GetObject(Application.IsDarkModeEnabled ? EncodingTablesAX.fsrg(15122236) : EncodingTablesAX.fsrg(576313077));

        ResourceImages.aelt(secondToolStrip);
        secondToolStrip.SuspendLayout();
        toolButton13.Image = (Image)ResourceImages.aelt(new NamePair2(EncodingTablesAX.fsrg(28096134), null), x);
        // Each button here gets 4 logical units on two sides and 0 on the others.
        // LogicalToDeviceUnits scales by DeviceDpi/96, so at 144 DPI the 4 becomes 6 pixels.
        toolButton13.Padding = MarginHelper.zlc(toolButton13.Padding, base.LogicalToDeviceUnits(4), 0, base.LogicalToDeviceUnits(4), 0);
        secondToolButton1.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyr, x);
        secondToolButton1.Padding = MarginHelper.zlc(secondToolButton1.Padding, base.LogicalToDeviceUnits(4), 0, base.LogicalToDeviceUnits(4), 0);
        secondToolButton2.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chys, x);
        secondToolButton2.Padding = MarginHelper.zlc(secondToolButton2.Padding, base.LogicalToDeviceUnits(4), 0, base.LogicalToDeviceUnits(4), 0);
        secondToolButton3.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyt, x);
        secondToolButton3.Padding = MarginHelper.zlc(secondToolButton3.Padding, base.LogicalToDeviceUnits(4), 0, base.LogicalToDeviceUnits(4), 0);
        secondToolButton4.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyu, x);
        secondToolButton4.Padding = MarginHelper.zlc(secondToolButton4.Padding, base.LogicalToDeviceUnits(4), 0, base.LogicalToDeviceUnits(4), 0);
        secondToolButton5.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyv, x);
        secondToolButton5.Padding = MarginHelper.zlc(secondToolButton5.Padding, base.LogicalToDeviceUnits(4), 0, base.LogicalToDeviceUnits(4), 0);
        secondToolButton6.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyx, x);
        secondToolButton6.Padding = MarginHelper.zlc(secondToolButton6.Padding, base.LogicalToDeviceUnits(4), 0, base.LogicalToDeviceUnits(4), 0);
        secondToolButton7.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyw, x);
        secondToolButton7.Padding = MarginHelper.zlc(secondToolButton7.Padding, base.LogicalToDeviceUnits(4), 0, base.LogicalToDeviceUnits(4), 0);
        secondToolButton8.Image = (Image)ResourceImages.aelt(ObjectIdentifiers5.chyy, x);
        secondToolButton8.Padding = MarginHelper.zlc(secondToolButton8.Padding, base.LogicalToDeviceUnits(4), 0, base.LogicalToDeviceUnits(4), 0);
        secondToolStrip.ResumeLayout();

        // Convert the label image to the right scale based on the rendering DPI.
        if (base.DeviceDpi != 96)
        {
            // The new Bitmap is drawn at LogicalToDeviceUnits of the original size; a 16x16 image
            // at 120 DPI becomes 20x20. The form created this copy, so it disposes it when the
            // form is disposed.
            Bitmap image = new Bitmap(imageLabel.Image, base.LogicalToDeviceUnits(imageLabel.Image.Size));
            imageLabel.Image = image;
            Disposed += delegate
            {
                image.Dispose();
            };
        }

        // The MDI client area is found by type among the form's controls, given the system window
        // color, and hooked for Paint and SizeChanged.
        foreach (Control ctrl in base.Controls)
        {
            if (ctrl is MdiClient client)
            {
                client.BackColor = SystemColors.Window;
                client.Paint += cdfm;
                client.SizeChanged += StaticHandlers.Instance.cdjs;
            }
        }

        // A missing file under the TimerResolution.fwaj() folder only produces an error box;
        // construction continues either way.
        if (!File.Exists(Path.Combine(TimerResolution.fwaj(), EncodingTablesAX.fsrg(1738245242))))
        {
            _ = MessageBox.Show(EncodingTablesAX.fsrg(525192763), EncodingTablesAX.fsrg(1540537680), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Likewise, a false result from DataPaths.asjb shows an error box but does not stop
        // construction.
        if (!DataPaths.asjb())
        {
            MessageBox.Show(EncodingTablesAX.fsrg(829153084), EncodingTablesAX.fsrg(849150598), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Positional arguments: the first is the path to open on startup, the second an option
        // passed with it. With no arguments both stay null.
        if (a.Length >= 1)
        {
            startupPath = a[0];
        }
        if (a.Length >= 2)
        {
            startupOption = a[1];
        }

        // Every argument is also scanned, lowercased, for a fixed prefix. The text after the first
        // 28 characters is parsed as a byte, so only 0 to 255 are accepted. A non-numeric or
        // out-of-range value leaves TelemetryClient.fuyp unchanged.
        for (global::System.Int32 i = 0; i < a.Length; i++)
        {
            if (a[i].ToLower().StartsWith(EncodingTablesAX.fsrg(1371441047)))
            {
                if (byte.TryParse(a[i].Substring(28), out var result))
                {
                    TelemetryClient.fuyp = (Mode)result;
                }
            }
        }

        // The OnLoad and OnShown overrides call the base methods that raise Load and Shown. These
        // handlers therefore run only at the point each override reaches its base call.
        base.Load += OnFormLoaded;
        Shown += OnFormShown;
        FormClosed += cdfm;
    }

    protected override void OnLoad(EventArgs a)
    {
        // Each strip is passed the same AppSettings value with its own ToolStripGroup, before
        // base.OnLoad raises Load.
        ToolStripLocalizer.ccas(this.mainMenuStrip, AppSettings.alls().allk.__na4e09c5763e577dd865a1af7(), ToolStripGroup.MainMenu);
        ToolStripLocalizer.ccas(this.mainToolStrip, AppSettings.alls().allk.__na4e09c5763e577dd865a1af7(), ToolStripGroup.MainToolbar);
        ToolStripLocalizer.ccas(this.secondToolStrip, AppSettings.alls().allk.__na4e09c5763e577dd865a1af7(), ToolStripGroup.SecondToolbar);

        // Holding Shift while the form loads skips the saved placement, leaving the default size,
        // position and window state.
        if ((global::System.Windows.Forms.Control.ModifierKeys & global::System.Windows.Forms.Keys.Shift) == 0)
        {
            UserSettings.WindowPlacement placement = UserSettings.bmbd().bmbd(EncodingTablesAX.fsrg(2006777032), this);
            // Saved bounds are applied only when the size is non-empty and both the top-left and
            // bottom-right corners lie on some screen. For example, location (100,50) with size
            // 800x600 checks (100,50) and (900,650).
            if (!placement.gavd().IsEmpty && WindowsInfo.IsPointOnAnyScreen(placement.bmbq()) && WindowsInfo.IsPointOnAnyScreen(new System.Drawing.Point(placement.bmbq().X + placement.gavd().Width, placement.bmbq().Y + placement.gavd().Height)))
            {
                base.Size = placement.gavd();
                base.Location = placement.bmbq();
            }
            // Maximized state is restored even when the saved bounds were rejected above.
            if (placement.gave() == global::System.Windows.Forms.FormWindowState.Maximized)
            {
                base.WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
            }
        }
        // Called last so Load handlers, including OnFormLoaded, see the restored size and state.
        base.OnLoad(a);
    }

    protected override void OnShown(EventArgs a)
    {
        // cdjs runs on a thread-pool thread and is not awaited, so the rest of OnShown continues
        // at once.
        Task.Run(new Action(StaticHandlers.Instance.cdjs));

        // When bmaw converts to 0, the settings dialog is shown modally. allr is forced to true
        // first, so the dialog opens with ShowTooltips set. Every dialog value is copied back into
        // settings once the dialog closes.
        if ((int)UserSettings.bmbd().bmaw.__na4e09c5763e577dd865a1af7() == 0)
        {
            AppSettings.alls().allr.__na8a7f56953eba296d8dbff33(true);
            using (CacheSettingsForm settingsForm = new CacheSettingsForm())
            {
                settingsForm.ViewMode = UserSettings.PlacementState.Tabbed;
                settingsForm.Units = AppSettings.alls().alll.__na4e09c5763e577dd865a1af7();
                settingsForm.EnableWarmup = AppSettings.alls().allp.__na4e09c5763e577dd865a1af7();
                settingsForm.ClearOnExit = AppSettings.alls().allq.__na4e09c5763e577dd865a1af7();
                settingsForm.ShowTooltips = AppSettings.alls().allr.__na4e09c5763e577dd865a1af7();
                settingsForm.ShowDialog(this);
                UserSettings.bmbd().bmaw.__na8a7f56953eba296d8dbff33(settingsForm.ViewMode);
                AppSettings.alls().alll.__na8a7f56953eba296d8dbff33(settingsForm.Units);
                AppSettings.alls().allp.__na8a7f56953eba296d8dbff33(settingsForm.EnableWarmup);
                AppSettings.alls().allq.__na8a7f56953eba296d8dbff33(settingsForm.ClearOnExit);
                AppSettings.alls().allr.__na8a7f56953eba296d8dbff33(settingsForm.ShowTooltips);
            }
        }
        // At most one of the two items is checked, matching the saved PlacementState. Any other
        // value leaves both unchecked.
        if (UserSettings.bmbd().bmaw.__na4e09c5763e577dd865a1af7() == UserSettings.PlacementState.Single)
        {
            menuItem13.Checked = true;
        }
        if (UserSettings.bmbd().bmaw.__na4e09c5763e577dd865a1af7() == UserSettings.PlacementState.Tabbed)
        {
            menuItem14.Checked = true;
        }

        // Shown on every start, blocking until dismissed, before base.OnShown raises the Shown
        // event.
        _ = MessageBox.Show(StringCache.LookupString(-1644891762) + System.Environment.NewLine + System.Environment.NewLine +
            StringCache.LookupString(-1644891677) + System.Environment.NewLine +
            StringCache.LookupString(-1644891826) + System.Environment.NewLine + System.Environment.NewLine +
            StringCache.LookupString(-1644891474) + System.Environment.NewLine + System.Environment.NewLine +
            StringCache.LookupString(-1644891635) + System.Environment.NewLine +
            StringCache.LookupString(-1644891581),
            StringCache.LookupString(-1644891226), MessageBoxButtons.OK, MessageBoxIcon.Warning);

        base.OnShown(a);
        // Reads the mask written by OnFormClosing. Bit 1 (a SystemReportForm was open) calls cdhv,
        // and bit 2 (an EscapeCloseForm was open) calls cdhj; a saved 3 calls both. Holding Shift
        // skips both.
        if ((global::System.Windows.Forms.Control.ModifierKeys & global::System.Windows.Forms.Keys.Shift) == 0)
        {
            int x = UserSettings.bmbd().Revision.__na4e09c5763e577dd865a1af7();
            if ((x & 1) != 0)
            {
                this.cdhv((object)null, (System.EventArgs)null);
            }
            if ((x & 2) != 0)
            {
                this.cdhj((object)null, (System.EventArgs)null);
            }
        }

        // A command-line path wins. Otherwise the first bmai entry is opened only when
        // ShowTooltips and bmak are true and the list is non-empty. bmak is stored at close from
        // activeSession != null.
        if (startupPath != null)
        {
            cdfm(startupPath, startupOption);
        }
        else if (UserSettings.bmbd().ShowTooltips.__na4e09c5763e577dd865a1af7() && UserSettings.bmbd().bmak.__na4e09c5763e577dd865a1af7() && UserSettings.bmbd().bmai.__na4e09c5763e577dd865a1af7().Count >= 1)
        {
            cdfm(UserSettings.bmbd().bmai.__na4e09c5763e577dd865a1af7()[0], (string)null);
        }

        // Either condition alone is enough to show menuItem39.
        if (LicenseCheck.cbsf() || AppSettings.alls().allm.__na4e09c5763e577dd865a1af7().Count > 0)
        {
            menuItem39.Visible = true;
        }
    }

    protected override void OnFormClosing(FormClosingEventArgs a)
    {
        // Recorded before trying to end the session, so the next start knows a session was open
        // even if cdfn ends it now.
        UserSettings.bmbd().bmak.__na8a7f56953eba296d8dbff33(activeSession != null);
        if (activeSession != null)
        {
            // cdfn gets a chance to end the session. If activeSession is still non-null
            // afterwards, the close is cancelled and nothing below is saved.
            cdfn((object)null, (System.EventArgs)null);
        }
        if (activeSession != null)
        {
            a.Cancel = true;
        }
        else if (!a.Cancel)
        {
            // Skipped when another handler already cancelled the close. Otherwise the shared token
            // is cancelled before settings are written.
            shutdownTokenSource.Cancel();

            // Bit mask of open child kinds for OnShown: 1 for any SystemReportForm, 2 for any
            // EscapeCloseForm, 3 for both. With Shift held no bits are set, so 0 is written.
            int num = 0;
            global::System.Windows.Forms.Form[] mdiChildren = base.MdiChildren;
            foreach (global::System.Windows.Forms.Form form in mdiChildren)
            {
                if ((global::System.Windows.Forms.Control.ModifierKeys & global::System.Windows.Forms.Keys.Shift) == 0)
                {
                    if (form is SystemReportForm)
                    {
                        num |= 1;
                    }
                    if (form is EscapeCloseForm)
                    {
                        num |= 2;
                    }
                }
            }

            UserSettings.bmbd().Revision.__na8a7f56953eba296d8dbff33(num);
            // Shift also skips saving the window placement, keeping the previous one. fzzz is
            // still called after the Revision and bmak values are set.
            if ((global::System.Windows.Forms.Control.ModifierKeys & global::System.Windows.Forms.Keys.Shift) == 0)
            {
                UserSettings.bmbd().gavb(EncodingTablesAX.fsrg(1071040209), this);
            }
            UserSettings.bmbd().fzzz();
        }
        // Runs in every branch, raising FormClosing with whatever Cancel value was chosen above.
        base.OnFormClosing(a);
    }

    protected override void OnDragEnter(DragEventArgs a)
    {
        // No drop is offered while any owned form is modal. Returning early also skips
        // base.OnDragEnter, so DragEnter handlers don't run and Effect is left unchanged.
        foreach (global::System.Windows.Forms.Form ownedForm in base.OwnedForms)
        {
            if (ownedForm.Modal)
            {
                return;
            }
        }
        if (a.Data.GetDataPresent(DataFormats.FileDrop))
        {
            string[] array = (string[])a.Data.GetData(DataFormats.FileDrop);
            // Only a single file is accepted, and its last three characters, lowercased, must
            // equal one of two fixed strings. A length of at least 5 keeps Substring in range and
            // leaves room before the suffix.
            if (array.Length == 1 && array[0].Length >= 5)
            {
                string strA = array[0].Substring(array[0].Length - 3, 3).ToLower();
                if (strA == EncodingTablesAX.fsrg(1969209315) || strA == EncodingTablesAX.fsrg(1123235283))
                {
                    // Copy is the only effect offered for an accepted file.
                    a.Effect = DragDropEffects.Copy;
                }
            }
        }
        base.OnDragEnter(a);
    }

    protected override void OnDragDrop(DragEventArgs a)
    {
        // The same single-file and three-character suffix checks are repeated on drop. An accepted
        // path goes to the same cdfm overload as a command-line path, with no option.
        if (a.Data.GetDataPresent(DataFormats.FileDrop))
        {
            string[] array = (string[])a.Data.GetData(DataFormats.FileDrop);
            if (array.Length == 1 && array[0].Length >= 5)
            {
                string strA = array[0].Substring(array[0].Length - 3, 3).ToLower();
                if (strA == EncodingTablesAX.fsrg(2072780726) || strA == EncodingTablesAX.fsrg(1184210927))
                {
                    cdfm(array[0], (string)null);
                }
            }
        }
        base.OnDragDrop(a);
    }

    protected override void Dispose(bool a)
    {
        // components is disposed only on an explicit Dispose (a is true), following the designer
        // pattern. base.Dispose runs in both cases.
        if (a && components != null)
        {
            components.Dispose();
        }
        base.Dispose(a);
    }
}
