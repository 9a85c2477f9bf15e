/// <summary>
/// Exposes a ushort-keyed dictionary, either new and empty or the caller's own instance, so changes
/// made on either side show on both.
/// </summary>
public sealed class PropertyBag2 {
    public readonly System.Collections.Generic.Dictionary<ushort, object> Entries;

    public PropertyBag2() {
        this.Entries = new System.Collections.Generic.Dictionary<ushort, object>();
    }

    public PropertyBag2(System.Collections.Generic.Dictionary<ushort, object> items3) {
        this.Entries = items3;
    }
}
