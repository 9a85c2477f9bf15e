/// <summary>
/// A LoaderBase of ApiResult that exposes a StateHandle and a ushort-keyed byte-array dictionary as
/// public fields. Both are null until something assigns them.
/// </summary>
internal sealed class ResourceLoader3 : LoaderBase<ApiResult>
{
	public StateHandle Store;
	public System.Collections.Generic.Dictionary<ushort, byte[]> Cache;
}
