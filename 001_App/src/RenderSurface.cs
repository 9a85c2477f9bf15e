/// <summary>
/// Three handler layers; subclasses supply Render and HitTest.
/// </summary>
internal abstract class RenderSurface : OperationBase, IRenderTarget, IHitTestable
{
	public PacketHandler Front;

	public PacketHandler Back;

	public PacketHandler Overlay;

	/// <summary>
	/// Layer and highlight change how each call draws.
	/// </summary>
	public abstract void Render(BinaryChannel channel, int x, int y, Brush2 brush, int layer, bool highlight);

	public abstract override bool HitTest(BinaryChannel channel, uint x, uint y);
}
