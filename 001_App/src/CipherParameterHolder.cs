/*
 * Holds four readonly parts that are set once in the constructor; the first three are required,
 * and the fourth may be null.
 */
using System;
internal sealed class CipherParameterHolder : ValueEquality
{
	private readonly FlagEncodedValue flagValue;

	private readonly WrappedBox wrappedBox;

	private readonly ByteBlob2 blob;

	private readonly KeyInfo3 keyInfo;

	public CipherParameterHolder(FlagEncodedValue value, WrappedBox box, ByteBlob2 data, KeyInfo3 info)
	{
		// All three null checks run before any field is assigned, so a failing argument leaves no
		// partly built object.
		FlagEncodedValue obj = value ?? throw new ArgumentNullException(StringResolver2.tec(-1666476943));
		WrappedBox obj2 = box ?? throw new ArgumentNullException(StringResolver2.tec(-1666476932));
		ByteBlob2 obj3 = data ?? throw new ArgumentNullException(StringResolver2.tec(-1666477049));
		flagValue = obj;
		wrappedBox = obj2;
		blob = obj3;
		keyInfo = info;
	}
}
