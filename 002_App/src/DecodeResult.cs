/// <summary>
/// Mutable struct with IsValid and IsComplete flags; copies share the Data array.
/// </summary>
internal struct DecodeResult
{
    public bool IsValid;
    public bool IsComplete;
    public byte[] Data;
}
