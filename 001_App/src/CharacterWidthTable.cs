/// <summary>
/// Static width table shared by all subclasses.
/// </summary>
internal abstract class CharacterWidthTable : HandshakeBase
{
	private static readonly int[] widths;
}
