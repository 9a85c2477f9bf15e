/*
 * Draws an outline while the pointer is over the picture box and a second, inner outline while a
 * mouse button is held. Enter, leave, down and up all call Refresh so that OnPaintBackground
 * repaints with the current hover test and _pressed flag. The tool tip is created lazily and
 * disposed with the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Picture box that draws a border while hovered or pressed and shows a tool tip.
/// </summary>
internal sealed class HoverPictureBox : PictureBox
{
    private bool _pressed;

    private ToolTip? _toolTip;

    public string? ToolTipText { get; set; }

    protected override void OnMouseHover(EventArgs e)
    {
        base.OnMouseHover(e);
        // One ToolTip is created on the first hover and reused afterwards.
        _toolTip ??= new ToolTip();
        _toolTip.SetToolTip(this, ToolTipText);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            _toolTip?.Dispose();
        }
        base.Dispose(disposing);
    }

    protected override void OnMouseEnter(EventArgs e)
    {
        base.OnMouseEnter(e);
        Refresh();
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);
        Refresh();
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        _pressed = true;
        base.OnMouseDown(e);
        Refresh();
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        _pressed = false;
        base.OnMouseUp(e);
        Refresh();
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        base.OnPaintBackground(e);
        Rectangle bounds = ClientRectangle;
        // Hover is checked against the live cursor position at paint time rather than stored
        // state, so the border follows the pointer without extra fields.
        if (bounds.Contains(PointToClient(MousePosition)) || _pressed)
        {
            // Width - 1 and Height - 1 keep the one-pixel outline inside the client area; the
            // pressed ring is inset one more pixel per side, hence 1, 1 and minus 3.
            e.Graphics.DrawRectangle(SystemPens.ControlText, 0, 0, Width - 1, Height - 1);
            if (_pressed)
            {
                e.Graphics.DrawRectangle(SystemPens.ControlText, 1, 1, Width - 3, Height - 3);
            }
        }
    }
}
