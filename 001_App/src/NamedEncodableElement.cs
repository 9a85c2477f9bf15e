/// <summary>
/// Formattable value that also carries a name. It is built either from explicit arguments or from a
/// version-1 Reader record, where a length-prefixed name and a length-prefixed text follow a
/// big-endian integer.
/// </summary>
internal sealed class NamedEncodableElement : FormattableValue {
    public readonly string Name;
    public NamedEncodableElement(ByteSource4 source, byte kind, int code, string name, string description) : base(source, kind, code, description) {
        // A null, empty or longer-than-255-character name throws ArgumentNullException in every
        // case.
        if (string.IsNullOrEmpty(name) || name.Length > 255) {
            throw new System.ArgumentNullException();
        }
        Name = name;
    }
    internal NamedEncodableElement(Reader reader) : base(reader) {
        int index, extraIndex;
        if (reader.GetBytes() != GetBytes()) {
            throw new System.ArgumentException();
        }
        if (reader.GetVersion() == 1) {
            Assign(System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(reader.GetBytes()));
            // Byte 5 gives the name length and the name starts at byte 6, each byte becoming one
            // char. Positions past the end are skipped, so a short record gives a shorter name.
            for (index = 0; index < reader.GetBytes()[5]; index++) {
                if (6 + index < reader.GetBytes().Length) {
                    System.ReadOnlySpan<char> current = Name;
                    char next = (char)reader.GetBytes()[6 + index];
                    Name = string.Concat(current, new System.ReadOnlySpan<char>(in next));
                }
            }
            // The byte after the name gives the text length. With lengths 3 and 2, the name comes
            // from bytes 6 to 8 and bytes 10 to 11 are appended to the text.
            if (6 + reader.GetBytes()[5] < reader.GetBytes().Length) {
                for (extraIndex = 0; extraIndex < reader.GetBytes()[6 + reader.GetBytes()[5]]; extraIndex++) {
                    if (6 + reader.GetBytes()[5] + 1 + extraIndex < reader.GetBytes().Length) {
                        System.ReadOnlySpan<char> text = GetText();
                        char character = (char)reader.GetBytes()[6 + reader.GetBytes()[5] + 1 + extraIndex];
                        Assign(string.Concat(text, new System.ReadOnlySpan<char>(in character)));
                    }
                }
            }
        } else {
            throw new System.NotSupportedException();
        }
    }
}
