/// <summary>
/// Exposes one resolved default message and nests a private filter that keeps a dcv source with a
/// signed byte offset.
/// </summary>
internal sealed class StringConstants : ModularReducer
{
	internal static readonly string defaultMessage = StringResolver2.tec(-1666564840);

	private sealed class WrappedEntry : IFilter
	{
		private readonly dcv source;

		private readonly sbyte offset;

		internal WrappedEntry(dcv source, sbyte offset)
		{
			this.source = source;
			this.offset = offset;
		}
	}
}
