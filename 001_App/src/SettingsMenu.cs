/*
 * A settings window with a context menu and a workspace control that pages through content. One
 * static ThemeState is shared by every instance. It is built once from an optional configuration
 * node plus a default handler, and each window attaches it to its workspace when created and
 * detaches it when closed. The keyboard handler maps Page Up and Page Down to paging and the digit
 * keys to index selection.
 */
#pragma warning disable IDE0060

internal sealed partial class SettingsMenu : TickScheduler
{
    /// <summary>
    /// Static and shared, so every SettingsMenu works on the same theme object. It is built only
    /// once, in the static constructor.
    /// </summary>
    private static readonly ThemeState theme;

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.ContextMenuStrip contextMenu;

    private System.Windows.Forms.ToolStripMenuItem settingsItem;

    private System.Windows.Forms.ToolStripMenuItem customItem;

    private System.Windows.Forms.ToolStripSeparator firstSeparator;

    private WorkspaceControl workspace;

    private System.Windows.Forms.ToolStripMenuItem descriptorItem;

    private System.Windows.Forms.ToolStripMenuItem extraItem;

    private System.Windows.Forms.ToolStripSeparator secondSeparator;

    static SettingsMenu()
    {
        theme = new ThemeState();
        // The node is optional. When the configuration has no such node, the theme keeps its
        // defaults and only the handler below is applied.
        System.Xml.XmlNode xmlNode = ConfigReader.GetInstance().GetNode(HashTables3.GetString(387825832), false);
        if (xmlNode != null)
        {
            theme.Apply(xmlNode);
        }

        theme.Apply((System.Action)DefaultHandler.Instance.Handle);
    }

    public SettingsMenu()
        : base(1)
    {
        InitializeComponent();
        base.Icon = IconFactory.Create(Descriptors.Settings);
        ItemTagTable.Apply(this);
        // Menu icons are built at the width of the context menu's image scaling size, so they
        // match the size the menu draws them at.
        System.Drawing.Size imageScalingSize = contextMenu.ImageScalingSize;
        int width = imageScalingSize.Width;
        descriptorItem.Image = IconFactory.Create(Descriptors.Descriptor21, width);
        settingsItem.Image = IconFactory.Create(Descriptors.Settings, width);
        customItem.Image = IconFactory.Create(new IconSource(HashTables3.GetString(2053735406)), width);
        workspace.Theme = theme;
    }

    protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.PageUp)
        {
            e.Handled = true;
            workspace.PreviousPage();
        }
        else if (e.KeyCode == System.Windows.Forms.Keys.PageDown)
        {
            e.Handled = true;
            workspace.NextPage();
        }
        else if ((e.KeyCode >= System.Windows.Forms.Keys.D0 && e.KeyCode <= System.Windows.Forms.Keys.D9) || (e.KeyCode >= System.Windows.Forms.Keys.NumPad0 && e.KeyCode <= System.Windows.Forms.Keys.NumPad9))
        {
            e.Handled = true;
            // Digits map to a zero-based index in keyboard order. Keys 1 to 9 select 0 to 8, and 0
            // selects 9, the tenth entry. For example, D1 (key value 49) minus 49 gives 0, and
            // NumPad3 (value 99) minus 97 gives 2.
            if (e.KeyCode == System.Windows.Forms.Keys.D0 || e.KeyCode == System.Windows.Forms.Keys.NumPad0)
            {
                workspace.SelectIndex(9);
            }
            else if (e.KeyCode >= System.Windows.Forms.Keys.D1 && e.KeyCode <= System.Windows.Forms.Keys.D9)
            {
                workspace.SelectIndex((int)(e.KeyCode - 49));
            }
            else if (e.KeyCode >= System.Windows.Forms.Keys.NumPad1 && e.KeyCode <= System.Windows.Forms.Keys.NumPad9)
            {
                workspace.SelectIndex((int)(e.KeyCode - 97));
            }
        }

        // The base handler runs for every key, including keys already marked Handled above.
        base.OnKeyDown(e);
    }

    protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
    {
        base.OnFormClosed(e);
        // Clears the shared theme from this window's workspace once the window is closed, so the
        // static theme no longer points at a closed control.
        workspace.Theme = null;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    [System.Serializable]
    private sealed partial class DefaultHandler
    {
        /// <summary>
        /// The single shared instance. Its Handle method is what the static constructor passes to
        /// the theme.
        /// </summary>
        public static readonly SettingsMenu.DefaultHandler Instance = new SettingsMenu.DefaultHandler();
    }
}
