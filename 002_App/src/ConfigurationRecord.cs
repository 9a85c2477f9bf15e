/// <summary>
/// Record of public flag, status, timeout and enabled fields. Its constructor sets the base timeout
/// and interval values.
/// </summary>
internal sealed class ConfigurationRecord : ConfigurationBase {
    public byte flags;

    public byte status;

    public uint timeout;

    public bool enabled;

    public ConfigurationRecord() : base(22) {
        this.SetTimeout(1000);
        this.SetInterval(200);
    }
}
