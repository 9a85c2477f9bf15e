/// <summary>
/// Abstract key holder whose subclasses each supply their bytes through GetBytes.
/// </summary>
internal abstract class BlockReader : BaseKeyHolder, KeyBase3
{
	public abstract byte[] GetBytes();
}
