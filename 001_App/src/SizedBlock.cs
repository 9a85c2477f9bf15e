using System;

/// <summary>
/// Pairs a positive size with a JobDefinition created for it; a zero or negative size throws.
/// </summary>
internal sealed class SizedBlock
{
	public readonly int Size;
	public readonly JobDefinition Table;

	public SizedBlock(int size)
	{
		if (size <= 0)
		{
			throw new ArgumentOutOfRangeException();
		}
		Size = size;
		Table = JobFactory.Create(size);
	}
}
