/// <summary>The program logo the system report shows (a blank placeholder, like the others).</summary>
internal static partial class ObjectIdentifiers5
{
    public static readonly NamePair2 AppLogo = new NamePair2(nameof(AppLogo), null);
}
