/*
 * Abstract owner of a required stream. Dispose runs the release step and then suppresses
 * finalization.
 */
using System;
using System.IO;

internal abstract partial class StreamHolder : IDisposable
{
	protected abstract void ReleaseResources();

	public abstract void ReleaseResources(ValueEquality p0);

	public abstract void ReleaseResources(Asn1Container p0);

	public abstract Stream GetStream();

	protected StreamHolder(Stream stream)
	{
		// A null stream is rejected with a named argument exception before any field is set.
		bool flag = stream == null;
		if (flag)
		{
			throw new ArgumentNullException(StringResolver2.tec(-1666942198));
		}
		this.stream = stream;
	}

	public void Dispose()
	{
		this.ReleaseResources(true);
		// After cleanup, this keeps any finalizer from running for the instance.
		GC.SuppressFinalize(this);
	}

	private Stream stream;
}
