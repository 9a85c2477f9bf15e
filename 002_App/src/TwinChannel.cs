/// <summary>
/// IdentifiedObject subclass holding two readonly UtcDateHeader fields, primary and secondary.
/// </summary>
internal sealed class TwinChannel :
    IdentifiedObject
{
    private readonly UtcDateHeader primaryHeader;
    private readonly UtcDateHeader secondaryHeader;
}
