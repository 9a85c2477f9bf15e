/*
 * Paints a splitter bar for a docking host and picks the fill by dock side. When the bar is docked
 * left or right, each resize rebuilds a path gradient brush over the client area. Its center color
 * comes from the back brush, and its edge color is computed the same way as the side brush's
 * color. On paint, a docked-window bar gets a solid back fill when it sits on top or bottom. On
 * left or right it gets a solid side fill with a narrow gradient strip on top. Otherwise the
 * host's auto-hide state picks a solid fill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

#nullable disable

[ToolboxItem(false)]
internal sealed class GradientBar : SplitterControl
{
    private readonly SolidBrush backBrush;
    private readonly SolidBrush sideBrush;
    /// <summary>
    /// Not readonly because OnSizeChanged replaces it. It stays null until the bar is docked left
    /// or right and has a non-empty size.
    /// </summary>
    private PathGradientBrush gradientBrush;
    private readonly Color[] surroundColors;

    /// <summary>
    /// The host panel that supplies the colors and the dock state.
    /// </summary>
    private readonly Host host;

    public GradientBar(Host host)
    {
        this.host = host;
        backBrush = host.__n2ef0569b6cdfe684e7e9a0cc().dsyq.dsyn.__nc601106b8149daa439c02abc(host.__n2ef0569b6cdfe684e7e9a0cc().dsyq.dsyl.dygk().cbww());
        sideBrush = host.__n2ef0569b6cdfe684e7e9a0cc().dsyq.dsyn.__nc601106b8149daa439c02abc(host.__n2ef0569b6cdfe684e7e9a0cc().dsyq.dsyl.dyfp().aduq());
        // A single surround color makes the whole boundary of the gradient fade to that one color.
        surroundColors = new Color[] { host.__n2ef0569b6cdfe684e7e9a0cc().dsyq.dsyl.dyfp().aduq() };
    }

    /// <summary>
    /// Raises the <see cref="Control.SizeChanged"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);
        var rectangle = ClientRectangle;

        // Skips collapsed sizes so no brush is built from an empty area.
        if (rectangle.Width <= 0 || rectangle.Height <= 0)
        {
            return;
        }

        // Only vertical bars use the gradient, so top and bottom docks leave any earlier brush in
        // place.
        if (Dock != DockStyle.Left && Dock != DockStyle.Right)
        {
            return;
        }

        // The old brush is disposed before it is replaced, so repeated resizes do not pile up GDI+
        // brushes.
        gradientBrush?.Dispose();

        // The path is only needed while the brush is built, so it is disposed at the end of this
        // block.
        using (var path = new GraphicsPath())
        {
            path.AddRectangle(rectangle);
            gradientBrush = new PathGradientBrush(path)
            {
                CenterColor = backBrush.Color,
                SurroundColors = surroundColors
            };
        }
    }

    protected override void Dispose(bool disposing)
    {
        // The IsDisposed check keeps a second Dispose call from touching the brush again. The
        // brush is released only on explicit disposal.
        if (!IsDisposed && disposing)
        {
            gradientBrush?.Dispose();
        }

        base.Dispose(disposing);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        var rectangle = ClientRectangle;

        if (rectangle.Width <= 0 || rectangle.Height <= 0)
        {
            return;
        }

        // Docked windows branch on this control's own Dock value, while other windows branch on
        // the host's dock state.
        if (host.IsDockWindow())
        {
            switch (Dock)
            {
                case DockStyle.Left:
                case DockStyle.Right:
                    e.Graphics.FillRectangle(sideBrush, rectangle);
                    // Integer division sets the strip. If __n07dc5178b88455708fde2ba4 returns 9,
                    // the strip starts 3 pixels in (9/2 - 1) and is 3 pixels wide (9/3).
                    e.Graphics.FillRectangle(gradientBrush, rectangle.X + __n07dc5178b88455708fde2ba4() / 2 - 1, rectangle.Y, __n07dc5178b88455708fde2ba4() / 3, rectangle.Height);
                    break;
                case DockStyle.Top:
                case DockStyle.Bottom:
                    e.Graphics.FillRectangle(backBrush, rectangle);
                    break;
            }

            return;
        }

        // Dock states not listed paint nothing beyond the base paint.
        switch (host.__nadbcd1dca21cfe63f7c47c40())
        {
            case DockState.DockLeftAutoHide:
            case DockState.DockRightAutoHide:
                e.Graphics.FillRectangle(sideBrush, rectangle);
                break;
            case DockState.DockTopAutoHide:
            case DockState.DockBottomAutoHide:
                e.Graphics.FillRectangle(backBrush, rectangle);
                break;
        }
    }
}
