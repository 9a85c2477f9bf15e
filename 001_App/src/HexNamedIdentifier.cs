using System.Globalization;

/// <summary>
/// A numbered, named identifier of the device protocol (missing from the tree, written from its
/// callers): its code, the code's format and its label; the service browser shows each one as its hex
/// code and label.
/// </summary>
internal class HexNamedIdentifier
{
	/// <summary>
	/// How wide the code is written: one byte (two hex digits) or a word (four).
	/// </summary>
	internal enum IdentifierKind : byte
	{
		Byte,
		Word
	}

	public readonly int Code;

	public readonly HexNamedIdentifier.IdentifierKind Kind;

	public readonly string Label;

	/// <summary>
	/// The code in hex, padded to the width of its kind, then the label: "0x1A Engine".
	/// </summary>
	public override string ToString()
	{
		string format = Kind == HexNamedIdentifier.IdentifierKind.Word ? "X4" : "X2";
		return "0x" + Code.ToString(format, CultureInfo.InvariantCulture) + " " + Label;
	}
}
