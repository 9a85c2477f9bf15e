/*
 * Splitter bar control. Setting Dock sizes it to a thickness returned by one method and picks a
 * matching resize cursor, and a left mouse press calls a handler.
 */
using System.Drawing;
using System.Windows.Forms;

[System.ComponentModel.ToolboxItem(false)]
internal partial class SplitterControl : Control
{
    public SplitterControl()
    {
        // Not selectable, so it does not take input focus.
        this.SetStyle(ControlStyles.Selectable, false);
    }

    public override DockStyle Dock
    {
        get { return base.Dock; }
        set
        {
            // Layout is suspended so the size and cursor changes settle in one pass at
            // ResumeLayout.
            base.SuspendLayout();
            base.Dock = value;

            if (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right)
            {
                this.Width = this.__n07dc5178b88455708fde2ba4();
            }
            else if (this.Dock == DockStyle.Top || this.Dock == DockStyle.Bottom)
            {
                this.Height = this.__n07dc5178b88455708fde2ba4();
            }
            else
            {
                // Fill and None have no splitter axis, so the control collapses to an empty
                // rectangle.
                Bounds = Rectangle.Empty;
            }

            if (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right)
            {
                this.Cursor = Cursors.VSplit;
            }
            else if (this.Dock == DockStyle.Top || this.Dock == DockStyle.Bottom)
            {
                this.Cursor = Cursors.HSplit;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }

            base.ResumeLayout();
        }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);

        // Base runs first so MouseDown subscribers see every press; only the left button
        // continues.
        if ((e.Button != System.Windows.Forms.MouseButtons.Left))
            return;

        this.__n94eb87f5094ee90af06f912c();
    }
    protected override void WndProc(ref Message m)
    {
        // 33 (0x21) is WM_MOUSEACTIVATE. Returning without calling base skips its default handling
        // when the splitter is clicked.
        if (m.Msg == 33)
            return;

        base.WndProc(ref m);
    }
}
