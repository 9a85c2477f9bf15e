/// <summary>
/// Registry under profile id 65200 that registers a Session2 built from two ByteKeyTables2 lookups,
/// then a BasicTableAccessor.
/// </summary>
internal sealed class ConfiguredRegistryB : RegistryBase
{
    public ConfiguredRegistryB() : base((ProfileId)65200)
    {
        Register(new Session2(ByteKeyTables2.Lookup(1425116578), ByteKeyTables2.Lookup(642062177)));
        Register(new BasicTableAccessor());
    }
}
