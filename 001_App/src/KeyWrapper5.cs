/*
 * Wraps a Pipeline and bases equality and hashing on it. Constructors either take a pipeline
 * directly, rejecting null, or build one with CreateInner from a box or descriptor, a result set
 * and a BigInteger wrapped in an AlgorithmId.
 */
using System;
using Org.BouncyCastle.Math;

internal sealed partial class KeyWrapper5 : IEquatable<KeyWrapper5>
{
	private readonly Pipeline pipeline;

	public KeyWrapper5(Pipeline pipeline)
	{
		this.pipeline = pipeline ?? throw new ArgumentNullException(StringResolver2.Resolve(-1666572050));
	}

	[Obsolete("Will be removed")]
	public KeyWrapper5(string identifier, ResultSet results, BigInteger algorithm)
	{
		WrappedBox box = new WrappedBox(new ObjectIdentifier(identifier), DefaultProvider.Instance);
		pipeline = CreateInner(box, results, new AlgorithmId(algorithm));
	}

	public KeyWrapper5(WrappedBox box, ResultSet results, BigInteger algorithm)
	{
		pipeline = CreateInner(box, results, new AlgorithmId(algorithm));
	}

	public KeyWrapper5(KeyDescriptor descriptor, ResultSet results, BigInteger algorithm)
	{
		pipeline = CreateInner(descriptor, results, new AlgorithmId(algorithm));
	}

	public static readonly WrappedBox DefaultParams = new WrappedBox(SettingKeys.Setting09, DefaultProvider.Instance);

	public bool Equals(KeyWrapper5 other)
	{
		if (ReferenceEquals(this, other))
		{
			return true;
		}
		// Identical references return true at once; a null other passes null to pipeline.Equals.
		return pipeline.Equals(other?.pipeline);
	}

	public override bool Equals(object obj)
	{
		return Equals(obj as KeyWrapper5);
	}

	public override int GetHashCode()
	{
		return pipeline.GetHashCode();
	}
}
