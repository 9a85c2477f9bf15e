/// <summary>
/// Keeps per-instance working state: four state arrays sized by stateSize, a buffer sized by
/// bufferSize, a finished flag and pending bytes. The five tables and the size fields are static,
/// so all instances share them, while each constructor call allocates fresh arrays.
/// </summary>
internal sealed class DigestContext : IStreamCodec {
    private static readonly uint[] tableA;
    private static readonly uint[] tableB;
    private static readonly uint[] tableC;
    private static readonly uint[] tableD;
    private static readonly uint[] tableE;
    private static readonly int wordCount;
    private static readonly int stateSize;
    private static readonly int bufferSize;
    private readonly uint[] stateA;
    private readonly uint[] stateB;
    private readonly uint[] stateC;
    private readonly uint[] stateD;
    private readonly uint[] buffer;
    private bool finished;
    private byte[] pending;
    public DigestContext() {
        stateA = new uint[stateSize];
        stateB = new uint[stateSize];
        stateC = new uint[stateSize];
        stateD = new uint[stateSize];
        buffer = new uint[bufferSize];
    }
}
