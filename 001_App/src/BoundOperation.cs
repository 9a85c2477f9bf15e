/*
 * Immutable holder that binds an adapter, an optional blob, a wrapped box and an item collection,
 * with the algorithm fixed to AlgorithmId.Default.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;

internal sealed class BoundOperation : ValueEquality
{
	private readonly AlgorithmId algorithm;

	private readonly BoxAdapter adapter;

	private readonly ByteBlob2 blob;

	private readonly WrappedBox wrapped;

	private readonly BoxCollection2 items;

	public BoundOperation(BoxAdapter adapter, ByteBlob2 blob, WrappedBox wrapped, BoxCollection2 items)
	{
		algorithm = AlgorithmId.Default;
		// The adapter, wrapped and items arguments throw on null, but blob is accepted as null.
		if (adapter == null)
		{
			throw new System.ArgumentNullException(StringResolver2.Get(-1666949945));
		}
		this.adapter = adapter;
		this.blob = blob;
		if (wrapped == null)
		{
			throw new System.ArgumentNullException(StringResolver2.Get(-1666949934));
		}
		this.wrapped = wrapped;
		this.items = items ?? throw new System.ArgumentNullException(StringResolver2.Get(-1666949923));
	}
}
