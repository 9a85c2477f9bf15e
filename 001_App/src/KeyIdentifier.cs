internal sealed partial class KeyIdentifier : ValueEquality, IDescribable {
    public static readonly ObjectIdentifier AttributeKind1;
    public static readonly ObjectIdentifier AttributeKind2;
    public static readonly ObjectIdentifier AttributeKind3;
    public static readonly ObjectIdentifier AttributeKind4;
    public static readonly ObjectIdentifier AttributeKind5;
    public static readonly ObjectIdentifier AttributeKind6;
    public static readonly ObjectIdentifier AttributeKind7;
    public static readonly ObjectIdentifier AttributeKind8;
    public static readonly ObjectIdentifier AttributeKind9;
    public static readonly ObjectIdentifier AttributeKind10;
    public static readonly ObjectIdentifier AttributeKind11;
    public static readonly ObjectIdentifier AttributeKind12;
    public static readonly ObjectIdentifier AttributeKind13;
    public static readonly ObjectIdentifier AttributeKind14;
    public static readonly ObjectIdentifier AttributeKind15;
    public static readonly ObjectIdentifier AttributeKind16;
    public static readonly ObjectIdentifier AttributeKind17;
    public static readonly ObjectIdentifier AttributeKind18;
    public static readonly ObjectIdentifier AttributeKind19;
    public static readonly ObjectIdentifier AttributeKind20;
    public static readonly ObjectIdentifier AttributeKind21;
    public static readonly ObjectIdentifier AttributeKind22;
    public static readonly ObjectIdentifier AttributeKind23;
    public static readonly ObjectIdentifier AttributeKind24;
    public static readonly ObjectIdentifier AttributeKind25;
    public static readonly ObjectIdentifier AttributeKind26;
    public static readonly ObjectIdentifier AttributeKind27;
    public static readonly ObjectIdentifier AttributeKind28;
    public static readonly ObjectIdentifier AttributeKind29;
    public static readonly ObjectIdentifier AttributeKind30;
    public static readonly ObjectIdentifier AttributeKind31;
    public static readonly ObjectIdentifier AttributeKind32;
    public static readonly ObjectIdentifier AttributeKind33;
    public static readonly ObjectIdentifier AttributeKind34;
    public static readonly ObjectIdentifier AttributeKind35;
    public static readonly ObjectIdentifier AttributeKind36;
    public static readonly ObjectIdentifier AttributeKind37;
    public static readonly ObjectIdentifier AttributeKind38;
    public static readonly ObjectIdentifier AttributeKind39;
    public static readonly ObjectIdentifier AttributeKind40;
    private static long sequenceNumber;
    /// <summary>
    /// Symbol tables map identifiers to text and lookup tables map text back to identifiers. Each
    /// private table has a public field of the same type beside it.
    /// </summary>
    private static readonly System.Collections.Generic.IDictionary<ObjectIdentifier, string> defaultSymbolTable;
    public static readonly System.Collections.Generic.IDictionary<ObjectIdentifier, string> DefaultSymbols;
    private static readonly System.Collections.Generic.IDictionary<ObjectIdentifier, string> secondarySymbolTable;
    public static readonly System.Collections.Generic.IDictionary<ObjectIdentifier, string> SecondarySymbols;
    private static readonly System.Collections.Generic.IDictionary<ObjectIdentifier, string> oidSymbolTable;
    public static readonly System.Collections.Generic.IDictionary<ObjectIdentifier, string> OidSymbolMap;
    private static readonly System.Collections.Generic.IDictionary<string, ObjectIdentifier> lookupTable;
    public static readonly System.Collections.Generic.IDictionary<string, ObjectIdentifier> DefaultLookup;
    /// <summary>
    /// Set by the three public constructors and used there to validate each pair. The
    /// BoxCollection2 constructor leaves it null.
    /// </summary>
    private readonly Writer3 writer;
    /// <summary>
    /// identifiers, values and continuations are parallel lists. Entry i of each describes the same
    /// attribute, and continuations[i] is true when that attribute joins the one before it in a
    /// multi-valued group.
    /// </summary>
    private readonly System.Collections.Generic.List<ObjectIdentifier> identifiers = new System.Collections.Generic.List<ObjectIdentifier>();
    private readonly System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
    private readonly System.Collections.Generic.List<bool> continuations = new System.Collections.Generic.List<bool>();
    /// <summary>
    /// Only the BoxCollection2 constructor stores the collection it parsed.
    /// </summary>
    private BoxCollection2 source;
    protected KeyIdentifier() {
    }
    protected KeyIdentifier(BoxCollection2 entries) {
        if (entries == null) {
            throw new System.ArgumentNullException(StringResolver2.Get(-1666480481));
        }
        source = entries;
        int index;
        string text;
        // Each outer entry is read as a group. Each pair in the group adds one identifier and one
        // value, in order.
        foreach (ValueEquality entry in entries) {
            ValueEquality content;
            BoxCollection4 group = BoxCollection4.GetInstance(entry);
            for (index = 0; index < group.Count; index++) {
                Encodable pair = Encodable.GetInstance(group[index]);
                IIdentifierProvider provider;
                ObjectIdentifier oid = pair.GetObjectId();
                content = pair.GetContent();
                identifiers.Add(ObjectIdentifier.GetInstance(oid));
                provider = content as IIdentifierProvider;
                // Content that can report identifier text, other than a ByteBlock2, is kept as
                // text. A text that starts with '#' gets a fixed prefix put in front of it.
                if (provider != null && !(content is ByteBlock2)) {
                    text = provider.GetIdentifier();
                    if (text.Length > 0 && text[0] == '#') {
                        text = StringResolver2.Get(-1666480470) + text;
                    }
                    values.Add(text);
                } else {
                    // Any other content is stored as a fixed prefix followed by the Base64 of its
                    // encoding, obtained with a fixed string argument.
                    values.Add(StringResolver2.Get(-1666974085) + Base64Helper.Encode(content.GetEncoded(StringResolver2.Get(-1666943934))));
                }
                // The first pair of a group starts a new attribute and later pairs are marked as
                // continuations, so a group of three gives false, true, true.
                continuations.Add(index != 0);
            }
        }
    }
    public KeyIdentifier(System.Collections.Generic.IList<ObjectIdentifier> order, System.Collections.Generic.IDictionary<ObjectIdentifier, string> attributes, Writer3 writer) {
        this.writer = writer;
        // The order list sets the entry order. An identifier missing from attributes throws
        // ArgumentException with its text, and a repeated identifier is added again.
        foreach (ObjectIdentifier oid in order) {
            string value;
            if (!attributes.TryGetValue(oid, out value)) {
                string prefix = StringResolver2.Get(-1666480462);
                ObjectIdentifier missing = oid;
                string name = missing != null ? missing.ToString() : null;
                throw new System.ArgumentException(prefix + name + StringResolver2.Get(-1666480554));
            }
            // Each pair is validated before it is stored, and no entry from this constructor is a
            // continuation.
            writer.Validate(oid, value);
            identifiers.Add(oid);
            values.Add(value);
            continuations.Add(false);
        }
    }
    public KeyIdentifier(System.Collections.Generic.IList<ObjectIdentifier> oids, System.Collections.Generic.IList<string> texts, Writer3 writer) {
        this.writer = writer;
        // The lists are paired by position, so differing counts throw ArgumentException before any
        // validation.
        if (oids.Count != texts.Count) {
            throw new System.ArgumentException(StringResolver2.Get(-1666480516));
        }
        for (int index = 0; index < oids.Count; index++) {
            writer.Validate(oids[index], texts[index]);
            identifiers.Add(oids[index]);
            values.Add(texts[index]);
            continuations.Add(false);
        }
    }
    public KeyIdentifier(bool reverse, System.Collections.Generic.IDictionary<string, ObjectIdentifier> lookup, string text, Writer3 writer) {
        this.writer = writer;
        int position, index;
        DelimitedTextReader component;
        DelimitedTextReader reader = new DelimitedTextReader(text);
        // The outer reader splits the text into components. Inside a component, pieces joined by
        // '+' form one group: the first piece starts it and each further piece is added as a
        // continuation.
        while (reader.HasMoreTokens()) {
            component = new DelimitedTextReader(NextToken(reader), '+');
            this.AddEntry(lookup, NextToken(component), false, writer);
            while (component.HasMoreTokens()) {
                this.AddEntry(lookup, NextToken(component), true, writer);
            }
        }
        // With reverse set, the groups come out in opposite order while the members of each group
        // keep theirs. Position drops to 0 at each new group and moves one step for every inserted
        // entry. For example A, B, B2 (a continuation), C gives C, B, B2, A.
        if (reverse) {
            System.Collections.Generic.List<ObjectIdentifier> reversedIdentifiers = new System.Collections.Generic.List<ObjectIdentifier>();
            System.Collections.Generic.List<string> reversedValues = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<bool> reversedContinuations = new System.Collections.Generic.List<bool>();
            position = 1;
            for (index = 0; index < identifiers.Count; index++) {
                // ANDing with -1 keeps the position for a continuation, and ANDing with 0 resets
                // it to the front for a new group.
                position &= continuations[index] ? -1 : 0;
                reversedIdentifiers.Insert(position, identifiers[index]);
                reversedValues.Insert(position, values[index]);
                reversedContinuations.Insert(position, continuations[index]);
                position++;
            }
            identifiers = reversedIdentifiers;
            values = reversedValues;
            continuations = reversedContinuations;
        }
    }
    public override string ToString() {
        // Formats with this object's own reversal flag and the public default symbol table.
        string text = this.Format(IsReversed(), DefaultSymbols);
        return text;
    }
}
