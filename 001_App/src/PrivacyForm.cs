/*
 * A form showing usage-reporting and crash-reporting check boxes, set from the current
 * configuration when the form is built. While the form is open, it listens for token cache state
 * changes. On load it subscribes and at once applies the current state, so the UI is right before
 * the first event arrives. On closing it unsubscribes and cancels its token source.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

internal sealed partial class PrivacyForm : TickScheduler
{
    private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
    private SessionManager sessionManager;
    private ToolStripStatusLabel statusLabel;
    private StatusStrip statusStrip;
    private LinkLabel privacyLink;
    private Panel headerPanel;
    private Label usageLabel;
    private Label crashLabel;
    private Label descriptionLabel;
    private Label titleLabel;
    private CheckBox crashCheckBox;
    private CheckBox usageCheckBox;
    private Label noteLabel;
    private Panel contentPanel;
    private IContainer components;

    public PrivacyForm() : base(10)
    {
        this.InitializeComponent();
        this.Icon = IconFactory.Create(Descriptors.AppIcon, Array.Empty<int>());
        // Lightens the link color so it stays readable on a dark background.
        if (System.Windows.Forms.Application.IsDarkModeEnabled) privacyLink.LinkColor = System.Drawing.Color.FromArgb(120, 175, 255);
        usageCheckBox.Checked = ConfigReader.Current().UsageReporting.GetValue();
        crashCheckBox.Checked = ConfigReader.Current().CrashReporting.GetValue();
    }
    protected override void OnLoad(System.EventArgs e)
    {
        TokenCacheHelper.Subscribe(new System.EventHandler<StateEventArgs>(OnStateChanged));
        // Applies the current state directly, because subscribing alone reports only later
        // changes.
        OnStateChanged(TokenCacheHelper.GetState());
        base.OnLoad(e);
    }
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // A new delegate for the same method and instance compares equal to the one added, so a
        // delegate-based removal matches it.
        TokenCacheHelper.Unsubscribe(new System.EventHandler<StateEventArgs>(OnStateChanged));
        // Signals cancellation to anything holding this form's token before the base closing logic
        // runs.
        cancellation.Cancel();
        base.OnFormClosing(e);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }
}
