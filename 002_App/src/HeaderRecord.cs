internal sealed partial class HeaderRecord : ConfigurationBase {
    public HeaderRecord.DescriptorInfo descriptor;

    public byte major;

    public byte minor;

    public byte patch;

    public ushort revision;

    public HeaderRecord() : base(6) {
        // Uses the same timeout and interval settings as ConfigurationRecord; only the value
        // passed to the base constructor differs.
        this.SetTimeout(1000);
        this.SetInterval(200);
    }
}
