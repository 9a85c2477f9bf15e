/// <summary>
/// Transforms bytes for an OpcodePair and creates an ofu result for one.
/// </summary>
internal interface ITransformer
{
    byte[] ApplyTransform(OpcodePair opcode, byte[] data);
    ofu CreateResult(OpcodePair opcode);
}
