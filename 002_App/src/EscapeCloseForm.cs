/*
 * A Windows Forms dialog with a button panel, a tree panel and three settings panels, which closes
 * when Escape is pressed with no modifier key held.
 */
using System.Windows.Forms;

sealed partial class EscapeCloseForm : System.Windows.Forms.Form
{
    private ITimedEventSource eventSource;
    private Panel buttonPanel;
    private Button primaryButton;
    private Button secondaryButton;
    private TreePanelControl treePanel;
    private SettingsPanel5 settingsPanel5;
    private SettingsPanel3 settingsPanel3;
    private SettingsPanel4 settingsPanel4;
    private System.ComponentModel.IContainer components = null;

    public EscapeCloseForm()
    {
        InitializeComponent();
        Disposed += OnDisposed;
    }

    /// <summary>
    /// Closing here and returning true marks the key as handled; Escape with Shift, Ctrl or Alt
    /// held, and every other key, goes to the base handling instead.
    /// </summary>
    protected override bool ProcessDialogKey(Keys keyData)
    {
        if ((System.Windows.Forms.Control.ModifierKeys == Keys.None
            && keyData == Keys.Escape))
        {
            Close();
            return true;
        }
        return base.ProcessDialogKey(keyData);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
}
