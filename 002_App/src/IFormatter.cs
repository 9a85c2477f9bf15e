/// <summary>
/// Builds name and label strings from a ByteReader2 and checks availability.
/// </summary>
internal interface IFormatter
{
    string FormatName(ByteReader2 reader);
    string FormatLabel(ByteReader2 reader);
    bool IsAvailable();
}
