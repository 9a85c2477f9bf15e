using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>Content that can be docked: it exposes its docking handler and hears activation.</summary>
internal interface IShutdownNotifier
{
    DockingManager GetDockHandler();
    DockingManager __nba51b5fb8e96770f33b8bb07();
    void __nba51b5fb8e96770f33b8bb07(EventArgs e);
    void __nb7817148505400bd0330cea4(EventArgs e);
}

/// <summary>Something that can be dragged to a new dock place.</summary>
internal interface IDockManager { }

/// <summary>Something a drag can start from.</summary>
internal interface IBoundsSource { }

/// <summary>A splitter that can be dragged.</summary>
internal interface IWindowBounds { }

/// <summary>A window that holds nested panes.</summary>
internal interface IFormHost { }

/// <summary>The window a splitter belongs to.</summary>
internal interface Host
{
    DockPanel __n2ef0569b6cdfe684e7e9a0cc();
    DockState __nadbcd1dca21cfe63f7c47c40();
    bool IsDockWindow();
}

internal delegate string lao();

/// <summary>Dock state tests.</summary>
internal static class djw
{
    /// <summary>True for the four auto-hide states.</summary>
    internal static bool aqlv(DockState state)
    {
        return state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide || state == DockState.DockTopAutoHide || state == DockState.DockBottomAutoHide;
    }
}

/// <summary>Startup switches of the docking code.</summary>
internal static class HookState
{
    /// <summary>Whether contents keep their own font; null when no setting is stored.</summary>
    internal static bool? cotr()
    {
        return null;
    }
}

internal static class NativeMethods
{
    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    internal static extern uint dzhl(IntPtr hWnd, uint msg, uint wParam, uint lParam);
}

internal static partial class DesignModeCheck
{
    internal static bool IsActive()
    {
        return isAvailable;
    }

    internal static bool abyj()
    {
        return isAvailable;
    }

    /// <summary>2 (caption) when the mouse is over the control's title bar, otherwise 0.</summary>
    internal static uint abyj(Control control)
    {
        Rectangle caption = new Rectangle(0, 0, control.Width, control.ClientRectangle.Top - control.PointToClient(control.Bounds.Location).Y);
        return caption.Contains(control.PointToClient(Control.MousePosition)) ? 2U : 0U;
    }
}

internal struct SlotKey
{
}
