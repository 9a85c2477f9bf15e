internal sealed class HandshakeContext
    : IdentifiedObject
{
    private readonly ContextBinding contextBinding;
    private readonly Aggregate aggregate;
    private readonly UtcDateHeader dateHeader;
    private readonly UtcDateHeader fallbackDateHeader;
    private readonly PermissionMap permissionMap;

    /// <summary>
    /// The binding, totals and header arguments are required and throw ArgumentNullException when
    /// null. The fallbackHeader and permissions arguments can be null and are stored as given.
    /// </summary>
    public HandshakeContext(ContextBinding binding, Aggregate totals, UtcDateHeader header, UtcDateHeader fallbackHeader, PermissionMap permissions)
    {
        contextBinding =
            (binding ?? throw new System.ArgumentNullException(nameof(binding)));
        aggregate =
            (totals ?? throw new System.ArgumentNullException(nameof(totals)));
        dateHeader =
            (
            (
            header
            ) ??
            throw new System.ArgumentNullException(nameof(header)));

        fallbackDateHeader =
            fallbackHeader;
        permissionMap = permissions;
    }
}
