/// <summary>
/// Holds release information for two releases, a milestone and the latest one, each with a date, a
/// version and a URL, plus free-form notes, on top of the fields inherited from ResponseError.
/// Every property can be read by any caller but set only inside the assembly, so outside code sees
/// a read-only record filled in by code in the same assembly. Setters store values as given: a null
/// Version or URL is kept, and an unset date stays default(DateTime). The UTC in the date names is
/// not enforced; DateTime.Kind is neither checked nor converted here.
/// </summary>
internal sealed class ReleaseInfo : ResponseError {
    /// <summary>
    /// The backing fields are hidden from the debugger's variable views, so a debugger shows each
    /// value once, under its property, instead of twice.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::System.DateTime milestoneDateUtc;

    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::System.Version milestoneVersion;

    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string milestoneUrl;

    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::System.DateTime latestDateUtc;

    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::System.Version latestVersion;

    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string latestUrl;

    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string notes;
    public global::System.DateTime Milestone_DateUTC {
        get
    {
        return milestoneDateUtc;
    }
        internal set
    {
        milestoneDateUtc = value;
    }
    }
    public global::System.Version Milestone_Version {
        get
    {
        return milestoneVersion;
    }
        internal set
    {
        milestoneVersion = value;
    }
    }
    public string Milestone_URL {
        get
    {
        return milestoneUrl;
    }
        internal set
    {
        milestoneUrl = value;
    }
    }
    public global::System.DateTime Latest_DateUTC {
        get
    {
        return latestDateUtc;
    }
        internal set
    {
        latestDateUtc = value;
    }
    }
    public global::System.Version Latest_Version {
        get
    {
        return latestVersion;
    }
        internal set
    {
        latestVersion = value;
    }
    }
    public string Latest_URL {
        get
    {
        return latestUrl;
    }
        internal set
    {
        latestUrl = value;
    }
    }
    public string Notes {
        get
    {
        return notes;
    }
        internal set
    {
        notes = value;
    }
    }
}
