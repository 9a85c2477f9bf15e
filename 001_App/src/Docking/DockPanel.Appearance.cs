/// <summary>The look of the dock panel's auto-hide strips, and the strip that shows them.</summary>
internal sealed partial class DockPanel
{
    private readonly DockAppearance appearance = new DockAppearance();

    internal DockAppearance Appearance
    {
        get { return appearance; }
    }

    /// <summary>The auto-hide strip made for this panel; it makes the tabs of the hidden contents.</summary>
    internal App.Storage.PageCache PageStrip { get; set; }
}

/// <summary>The look of a dock panel.</summary>
internal sealed class DockAppearance
{
    private readonly AutoHideTheme theme = new AutoHideTheme();

    /// <summary>The look of the auto-hide strips.</summary>
    internal AutoHideTheme Theme
    {
        get { return theme; }
    }
}

/// <summary>The look of the auto-hide strips: the gradient painted behind their tabs.</summary>
internal sealed class AutoHideTheme
{
    private readonly GradientSettings background = new GradientSettings();

    internal GradientSettings Background
    {
        get { return background; }
    }
}
