/// <summary>
/// Carries three collections, tags, names and ushort codes, each null until set.
/// </summary>
internal sealed class ExportOptions : RequestBase<EvaluationContext> {
    public System.Collections.Generic.ICollection<string> Tags;
    public System.Collections.Generic.ICollection<string> Names;
    public System.Collections.Generic.ICollection<ushort> Codes;
}
