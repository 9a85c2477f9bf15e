using System.Collections.Generic;

/// <summary>
/// The kind of content a site's addresses are named for (missing from the tree, written from its
/// callers); it is kept as its number.
/// </summary>
internal enum ContentKind2
{
}

/// <summary>
/// A severity as a byte code and as a duration code (missing from the tree, written from their
/// callers); both are kept as their number.
/// </summary>
internal enum ByteKind
{
}

internal enum DurationKind
{
}

/// <summary>The text of a severity byte code: its number, as the tree names no codes.</summary>
internal static class ByteFormatter2
{
    internal static string Format(ByteKind kind)
    {
        return ((int)kind).ToString(System.Globalization.CultureInfo.CurrentCulture);
    }
}

/// <summary>The text of a severity duration code: its number, as the tree names no codes.</summary>
internal static class DurationFormatter
{
    internal static string Format(DurationKind kind)
    {
        return ((int)kind).ToString(System.Globalization.CultureInfo.CurrentCulture);
    }
}

/// <summary>
/// An address as text for a site's kind of content (missing from the tree, written from its
/// caller): the address itself, as the tree holds no names of addresses.
/// </summary>
internal sealed class NamedFormattable
{
    private readonly string address;
    private readonly ContentKind2 kind;

    internal NamedFormattable(string address, ContentKind2 kind)
    {
        this.address = address;
        this.kind = kind;
    }

    internal string GetText()
    {
        return address;
    }
}

/// <summary>
/// The addresses a configuration grid locks (missing from the tree, written from its caller
/// ColumnGridView): numeric output ids, input keys and whole tables by name. The tree carries no
/// list of them, so the sets start empty.
/// </summary>
internal static class LookupTables
{
    internal static readonly HashSet<int> SecondaryIds = new HashSet<int>();
    internal static readonly HashSet<string> EncodedKeys = new HashSet<string>();
    internal static readonly HashSet<string> PrimaryIds = new HashSet<string>();
}

/// <summary>
/// The addresses that stay editable although LookupTables locks them (missing from the tree,
/// written from its caller ColumnGridView). The tree carries no list of them, so the sets start
/// empty.
/// </summary>
internal static class EditRules
{
    internal static readonly HashSet<int> EditableOutputs = new HashSet<int>();
    internal static readonly HashSet<string> EditableInputs = new HashSet<string>();

    internal static bool OutputAddressesThatShouldNotBeReadOnly(int address)
    {
        return EditableOutputs.Contains(address);
    }

    internal static bool InputAddressesThatShouldNotBeReadOnly(string address)
    {
        return EditableInputs.Contains(address);
    }
}
