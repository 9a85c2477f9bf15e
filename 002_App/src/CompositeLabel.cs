/// <summary>
/// A label made of its parts (missing from the tree, written from its caller): its text is the
/// parts separated by a space.
/// </summary>
internal sealed class CompositeLabel
{
    private readonly string[] parts;

    public CompositeLabel(params string[] parts)
    {
        this.parts = parts;
    }

    public override string ToString()
    {
        return string.Join(" ", parts);
    }
}

/// <summary>Names a profile by its number (written from its caller, the system report): "Profile 12".</summary>
internal static class Formatter4
{
    internal static CompositeLabel Format(ProfileId id)
    {
        return new CompositeLabel("Profile", ((int)id).ToString());
    }
}
