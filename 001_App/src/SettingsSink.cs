/// <summary>
/// Value holding a wrapped box, a binding reference and a byte blob, with the algorithm fixed to
/// AlgorithmId.Settings.
/// </summary>
internal sealed class SettingsSink : ValueEquality {
    private readonly AlgorithmId algorithm;
    private readonly WrappedBox value;
    private readonly BindingRef binding;
    private readonly ByteBlob2 blob;

    public SettingsSink(WrappedBox value, BindingRef binding, ByteBlob2 blob) {
        algorithm = AlgorithmId.Settings;
        this.value = value;
        this.binding = binding;
        this.blob = blob;
    }
}
