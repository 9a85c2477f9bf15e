/// <summary>
/// Holds a static one-element name array decoded by SeedTableE when the type initializes.
/// </summary>
internal sealed class ResourceNames3 : HeaderBase2
{
	private static readonly string[] names = new string[]{SeedTableE.Decode(2064272799)};
}
