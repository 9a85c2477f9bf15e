/*
 * Holds a settable byte array and renders it as text through Base64Helper2.cynp, or as an empty
 * string when the array is null.
 */
using System.Text.Json.Serialization;

internal sealed class ByteTextWrapper
{
	public byte[] Payload { get; set; }

	public ByteTextWrapper(byte[] value)
	{
		Payload = value;
	}

	public override string ToString()
	{
		byte[] array = Payload;
		if (array != null)
		{
			return Base64Helper2.cynp(array, true);
		}
		return string.Empty;
	}
}
