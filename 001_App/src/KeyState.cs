/// <summary>
/// Holds a 32-byte work buffer, byte counters, mode and status bytes, and schedule, input and
/// output arrays for this BlockTransformBase2.
/// </summary>
public sealed class KeyState : BlockTransformBase2
{
    private readonly byte[] workBuffer = new byte[32];

    private byte round;

    private byte phase;

    private byte[] schedule;

    private byte index;

    private byte[] inputBuffer;

    private byte[] outputBuffer;

    private byte offset;

    private byte count;

    private byte mode;

    private byte status;
}
