using System.Collections.Generic;

/// <summary>
/// A record of the PersistentCache (missing from the tree, written from its caller, the system
/// report): its text, the serial number of the drive it was written on, and its child records.
/// </summary>
internal sealed class RecordBase2
{
    private readonly string text;

    private readonly string driveSerial;

    public readonly List<RecordBase2> Children = new List<RecordBase2>();

    public RecordBase2(string text, string driveSerial)
    {
        this.text = text;
        this.driveSerial = driveSerial;
    }

    public string GetDriveSerial()
    {
        return driveSerial;
    }

    public override string ToString()
    {
        return text;
    }
}
