/// <summary>
/// A KeySizeBase exposing a read-only shared DefaultSize of 32.
/// </summary>
internal sealed class KeySizeHolder2 : KeySizeBase {
    public static readonly int DefaultSize = 32;
}
