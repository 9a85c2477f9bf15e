internal sealed partial class EncodedRecord : AttributeBase {
	/// <summary>
	/// Copies five attributes from source. The data is stored as returned by adiw.
	/// </summary>
	public EncodedRecord(AttributeBase source, byte[] data) : base(source.cowt(), source.dxle(), source.dxlf(), source.cowu(), source.dxlg()) {
		encoded = adiw(data);
	}
	private readonly byte[] encoded;
}
