internal sealed class ItemCollection6 {
    private readonly DescriptorSet descriptors;
    public readonly System.Collections.Generic.IList<Attribute2> Entries;
    public ItemCollection6(DescriptorSet descriptors) {
        Entries = new System.Collections.Generic.List<Attribute2>();
        if (descriptors == null) {
            throw new System.ArgumentNullException();
        }
        // Null and invalid descriptor sets fail differently: null throws ArgumentNullException, a
        // set rejected by the validator throws ArgumentException.
        if (!InputValidator.baub(descriptors)) {
            throw new System.ArgumentException();
        }
        this.descriptors = descriptors;
        // Each entry is turned into an attribute from its ToString text, in source order.
        foreach (object entry in descriptors.algf(13400, false).bmge.aykk) {
            Entries.Add(AttributeFactory.afgc(entry.ToString()));
        }
    }
}
