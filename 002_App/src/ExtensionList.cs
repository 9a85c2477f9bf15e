/// <summary>
/// For profile Id50102, registers two adapters, each wrapping its own new BlockCipherCore.
/// </summary>
internal sealed class ExtensionList : RegistryBase
{
    public ExtensionList() : base(ProfileId.Id50102)
    {
        Add(new SourceWrapper5(new BlockCipherCore()));
        Add(new ProcessorAdapter(new BlockCipherCore()));
    }
}
