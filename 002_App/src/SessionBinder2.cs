internal sealed class SessionBinder2 : IdentifiedObject {
    private readonly AccessMode mode;
    private readonly bool isBound;
    private readonly InnerWrapper inner;
    private readonly UtcDateHeader header;
    private readonly ItemCollection4 items;
    private readonly PermissionMap permissions;
    public SessionBinder2(AccessMode mode, InnerWrapper inner, UtcDateHeader header, ItemCollection4 items, PermissionMap permissions) {
        // A null mode falls back to DefaultMode, but inner, header and items must be non-null and
        // are checked in that order. Permissions may stay null.
        this.mode = mode ?? DefaultMode;
        isBound = false;
        this.inner = inner ?? throw new System.ArgumentNullException(StringCache.LookupString(-1644815560));
        this.header = header ?? throw new System.ArgumentNullException(StringCache.LookupString(-1644815571));
        this.items = items ?? throw new System.ArgumentNullException(StringCache.LookupString(-1644815578));
        this.permissions = permissions;
    }
    /// <summary>
    /// Static fields are set before any instance exists, so the constructor can use this.
    /// </summary>
    private static readonly AccessMode DefaultMode = AccessMode.baof;
}
