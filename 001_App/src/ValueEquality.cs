/// <summary>
/// Equality and hashing are sealed and rest entirely on the key from GetComparisonKey, which bmii
/// compares and bmij hashes.
/// </summary>
internal abstract class ValueEquality : IServiceContract
{
	public abstract Asn1Container GetComparisonKey();

	public sealed override int GetHashCode()
	{
		return this.GetComparisonKey().bmij();
	}

	public sealed override bool Equals(object obj)
	{
		bool result;
		if (obj == this)
		{
			result = true;
		}
		else
		{
			IServiceContract other = obj as IServiceContract;
			if (other == null)
			{
				result = false;
			}
			else
			{
				Asn1Container key = this.GetComparisonKey();
				Asn1Container otherKey = other.GetComparisonKey();
				// Two references to the same key, including two nulls, count as equal. A null
				// otherKey otherwise gives false. Any IServiceContract can match, not only a
				// ValueEquality.
				result = (ReferenceEquals(key, otherKey) || (otherKey != null && key.bmii(otherKey)));
			}
		}
		return result;
	}
}
