/// <summary>
/// IdentifiedObject subclass bundling readonly collaborators, fixed after construction: two
/// AccessMode values, a FlexibleSource, CipherAdapter, Cipher, bup provider, items, bit string and
/// permissions.
/// </summary>
internal sealed class ServiceContainer :
    IdentifiedObject
{
    private readonly AccessMode accessMode;
    private readonly FlexibleSource source;
    private readonly CipherAdapter cipherAdapter;
    private readonly Cipher cipher;
    private readonly AccessMode secondaryAccessMode;
    private readonly bup provider;
    private readonly ItemCollection4 items;
    private readonly BitStringValue bits;
    private readonly PermissionMap permissions;
}
