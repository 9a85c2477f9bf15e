internal sealed class RecordInfo2 {
    public ushort Width;
    public ushort Height;
    public UnitCode Unit;
    public PayloadInfo Payload;
    public double Value;
    public string Title;
    public string Description;
    public double Scale = 1d;
    public RecordInfo2() {
    }
}
