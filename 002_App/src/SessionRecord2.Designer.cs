internal sealed class SessionRecord2 : Operation {
    private readonly int firstValue;
    private readonly int secondValue;
    private readonly ushort code;
    private readonly System.Collections.Generic.List<PackedHeader2> headers;
    private readonly bool flag;
    private ConfiguredProfile profile;
    private System.Collections.Generic.List<RouteEntry> routes;
    private System.Collections.Generic.Dictionary<Version2, TimedLease> leases;
    private readonly System.Collections.Generic.Dictionary<PackedHeader2, BytePair> pairs = new System.Collections.Generic.Dictionary<PackedHeader2, BytePair>();
    public SessionRecord2(int firstValue, int secondValue, ushort code, System.Collections.Generic.List<PackedHeader2> headers, bool flag) : base(nac.doxk(1981690024), WorkerPriority.Normal) {
        this.firstValue = firstValue;
        this.secondValue = secondValue;
        this.code = code;
        this.headers = headers;
        this.flag = flag;
    }
}
