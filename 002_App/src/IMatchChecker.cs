/// <summary>
/// Tests a whole byte array, or a slice given by offset and length, for a match.
/// </summary>
internal interface IMatchChecker
{
    bool IsMatch(byte[] data);
    bool IsMatch(byte[] data, int offset, int length);
}
