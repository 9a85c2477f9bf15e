/// <summary>
/// The hover and pressed state of HoverImageButton (accessors missing from the tree, written from
/// its mouse handlers): a change repaints the button.
/// </summary>
internal abstract partial class HoverImageButton
{
	private bool IsHovering()
	{
		return hovering;
	}

	private void IsHovering(bool value)
	{
		hovering = value;
		Invalidate();
	}

	private bool IsPressed()
	{
		return pressed;
	}

	private void IsPressed(bool value)
	{
		pressed = value;
		Invalidate();
	}
}
