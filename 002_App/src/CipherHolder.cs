/// <summary>
/// Passes the random source and 256 to BaseReader and keeps the parameter set.
/// </summary>
internal sealed class CipherHolder : BaseReader
{
	private readonly ParameterSet5 parameters;

	public CipherHolder(EntropyRandom messageOrigin, ParameterSet5 origin)
		: base(messageOrigin, 256)
	{
		parameters = origin;
	}
}
