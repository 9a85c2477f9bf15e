/// <summary>
/// Holds fixed unit info, plus writer, key material and layout fields that can change later.
/// </summary>
internal sealed class SourceBinding3 : SourceBindingBase
{
    private readonly UnitInfo unitInfo;

    private Writer writer;

    private KeyMaterial8 keyMaterial;

    private FrameBufferLayout layout;

    public SourceBinding3(UnitInfo unitInfo)
    {
        this.unitInfo = unitInfo;
    }
}
