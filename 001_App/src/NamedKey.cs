internal abstract partial class NamedKey : BaseKeyHolder {
    private readonly string _displayAddress;
    private readonly lyr _idBase;

    /// <summary>
    /// Both constructors throw ArgumentNullException for a null address or id base before storing
    /// anything, and keep the address only in its NormalizeAddress form.
    /// </summary>
    protected NamedKey(string displayAddress, bool isDebug, lyr idBase)
    : base(isDebug) {
        if (displayAddress == null) {
            throw new System.ArgumentNullException(nameof(displayAddress));
        }

        if (idBase == null) {
            throw new System.ArgumentNullException(nameof(idBase));
        }

        this._displayAddress = NormalizeAddress(displayAddress);
        this._idBase = idBase;
    }

    /// <summary>
    /// This overload takes an ObjectIdentifier and converts it with Frame3.ssf, so either
    /// constructor leaves _idBase as a lyr.
    /// </summary>
    protected NamedKey(string displayAddress, bool isDebug, ObjectIdentifier idBase)
    : base(isDebug) {
        if (displayAddress == null) {
            throw new System.ArgumentNullException(nameof(displayAddress));
        }

        if (idBase == null) {
            throw new System.ArgumentNullException(nameof(idBase));
        }

        this._displayAddress = NormalizeAddress(displayAddress);
        this._idBase = Frame3.ssf(idBase);
    }

    /// <summary>
    /// Lookups ignore case (OrdinalIgnoreCase), and each entry's key and value come from the same
    /// StringResolver2.tec argument; if two resolved keys differ only by case, the initializer's
    /// Add throws when the type is first initialized.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<string, string> s_addressAliasMap =
        new System.Collections.Generic.Dictionary<string, string>(
            System.StringComparer.OrdinalIgnoreCase) {
            { StringResolver2.tec(-1666542634), StringResolver2.tec(-1666542634) },
            { StringResolver2.tec(-1666493098), StringResolver2.tec(-1666493098) },
            { StringResolver2.tec(-1666493152), StringResolver2.tec(-1666493152) },
            { StringResolver2.tec(-1666548527), StringResolver2.tec(-1666548527) },
            { StringResolver2.tec(-1666499982), StringResolver2.tec(-1666499982) },
            { StringResolver2.tec(-1666548515), StringResolver2.tec(-1666548515) },
        };

    /// <inheritdoc />
    public override bool Equals(object other) {
        // Null and any object that is not a NamedKey both make as yield null, so they compare
        // unequal; for NamedKey instances EqualsCore decides.
        NamedKey otherKey = other as NamedKey;
        return otherKey is not null && this.EqualsCore(otherKey);
    }

    /// <inheritdoc />
    public override int GetHashCode() =>
        this._idBase.GetHashCode() ^ base.GetHashCode();
}
