/*
 * A BlobBase that stores a name and a byte array behind plain get/set properties. Data hands out
 * and accepts the array reference itself, so callers share the same bytes.
 */
using System.Diagnostics;

internal sealed class NamedBlob : BlobBase
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string name;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte[] data;

	public string Name
	{
		get
		{
			return name;
		}
		set
		{
			name = value;
		}
	}

	public byte[] Data
	{
		get
		{
			return data;
		}
		set
		{
			data = value;
		}
	}
}
