/*
 * Abstract WinForms control that draws one of three bitmaps supplied by a subclass, depending on
 * hover and pressed state. The mouse handlers update the two flags only when the value actually
 * changes. When there is no hover bitmap, painting falls back to recoloring the normal bitmap with
 * the control's ForeColor and drawing an outline while hovered.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

internal abstract partial class HoverImageButton : System.Windows.Forms.Control
{
	private bool hovering;

	private bool pressed;

	public abstract System.Drawing.Bitmap GetHoverBitmap();

	public abstract System.Drawing.Bitmap GetPressedBitmap();

	public abstract System.Drawing.Bitmap GetNormalBitmap();

	protected HoverImageButton()
	{
		// SupportsTransparentBackColor must be enabled first, because WinForms rejects a
		// transparent BackColor on a control without it.
		base.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
		BackColor = System.Drawing.Color.Transparent;
	}

	protected override System.Drawing.Size DefaultSize
	{
		get
		{
			// The base size is 16×15 at 96 DPI and scales with integer division. At 144 DPI this
			// gives 24 wide and 22 tall, because 15·144/96 is 22.5, truncated.
			System.Drawing.Size size = new System.Drawing.Size(16 * BaseForm.ScreenDpi() / 96, 15 * BaseForm.ScreenDpi() / 96);
			return size;
		}
	}

	protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
	{
		base.OnMouseMove(e);
		// The bounds check runs on every move so hovering clears when the pointer leaves while the
		// control still receives move events, for example during a held button.
		System.Drawing.Rectangle bounds = base.ClientRectangle;
		bool inside = bounds.Contains(e.X, e.Y);
		bool changed = IsHovering() != inside;
		if (changed)
		{
			IsHovering(inside);
		}
	}

	protected override void OnMouseEnter(System.EventArgs e)
	{
		base.OnMouseEnter(e);
		bool notHovering = !IsHovering();
		if (notHovering)
		{
			IsHovering(true);
		}
	}

	protected override void OnMouseLeave(System.EventArgs e)
	{
		base.OnMouseLeave(e);
		bool wasHovering = IsHovering();
		if (wasHovering)
		{
			IsHovering(false);
		}
	}

	protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
	{
		base.OnMouseDown(e);
		bool notPressed = !IsPressed();
		if (notPressed)
		{
			IsPressed(true);
		}
	}

	protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
	{
		base.OnMouseUp(e);
		bool wasPressed = IsPressed();
		if (wasPressed)
		{
			IsPressed(false);
		}
	}

	protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
	{
		// If a hover bitmap exists, the pressed and hover bitmaps are drawn as images. Otherwise
		// the normal bitmap is used as a mask.
		if (GetHoverBitmap() != null)
		{
			if (IsHovering() && base.Enabled)
			{
				// Pressed only counts while the pointer is hovering and the control is enabled.
				System.Drawing.Bitmap image = (IsPressed() ? GetPressedBitmap() : GetHoverBitmap());
				bool? autoScale = DisplayScaling.GetAutoScale();
				System.Drawing.Rectangle bounds;
				// A null auto-scale setting counts as false. At exactly 96 DPI the image is drawn
				// at its natural pixel size. In every other case it is stretched to fill the
				// client rectangle.
				if (!autoScale.GetValueOrDefault() && BaseForm.ScreenDpi() == 96)
				{
					bounds = new System.Drawing.Rectangle(0, 0, GetNormalBitmap().Width, GetNormalBitmap().Height);
				}
				else
				{
					bounds = base.ClientRectangle;
				}
				e.Graphics.DrawImage(image, bounds);
			}
			else
			{
				System.Drawing.Bitmap image = GetNormalBitmap();
				bool? autoScale = DisplayScaling.GetAutoScale();
				System.Drawing.Rectangle bounds;
				if (!autoScale.GetValueOrDefault() && BaseForm.ScreenDpi() == 96)
				{
					bounds = new System.Drawing.Rectangle(0, 0, GetNormalBitmap().Width, GetNormalBitmap().Height);
				}
				else
				{
					bounds = base.ClientRectangle;
				}
				e.Graphics.DrawImage(image, bounds);
			}
			base.OnPaint(e);
		}
		else
		{
			// While hovering and enabled, an outline one pixel in from each edge is drawn in
			// ForeColor.
			if (IsHovering() && base.Enabled)
			{
				using (System.Drawing.Pen pen = new System.Drawing.Pen(ForeColor))
				{
					e.Graphics.DrawRectangle(pen, System.Drawing.Rectangle.Inflate(base.ClientRectangle, -1, -1));
				}
			}
			using (System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes())
			{
				System.Drawing.Imaging.ColorMap[] colorMap = new System.Drawing.Imaging.ColorMap[2];
				colorMap[0] = new System.Drawing.Imaging.ColorMap();
				// Pure black pixels become ForeColor, so the glyph takes the control's text color.
				colorMap[0].OldColor = System.Drawing.Color.FromArgb(0, 0, 0);
				colorMap[0].NewColor = ForeColor;
				colorMap[1] = new System.Drawing.Imaging.ColorMap();
				// The top-left pixel is taken as the background color and made transparent.
				colorMap[1].OldColor = GetNormalBitmap().GetPixel(0, 0);
				colorMap[1].NewColor = System.Drawing.Color.Transparent;
				attributes.SetRemapTable(colorMap);
				System.Drawing.Bitmap image = GetNormalBitmap();
				// This branch always draws at the bitmap's natural size, without DPI stretching,
				// and ignores the pressed state.
				e.Graphics.DrawImage(image, new System.Drawing.Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, attributes);
			}
			base.OnPaint(e);
		}
	}
}
