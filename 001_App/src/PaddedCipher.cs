/// <summary>
/// The buffer reference is readonly, but its contents can still change.
/// </summary>
internal sealed class PaddedCipher : StateHolder
{
	private readonly byte[] buffer;
}
