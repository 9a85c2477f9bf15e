/*
 * Describes a job of a given JobKind through a chain of constructors, where each overload calls a
 * shorter one and then sets its extra fields. The overloads that extend the timeout constructor
 * with ErrorCode, ExtraData and an item list require the kind whose byte value is 0. Other
 * overloads require DeviceList, Scan, SingleDevice or Update, and throw ArgumentException for any
 * other kind. Kind2, Schedule, Timeout and Items are readonly, so only constructors set them.
 * Description, Options, Target, Owner, Policy, Prefix and Suffix stay writable.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

internal sealed partial class JobDefinition : HexNamedIdentifier
{
    public readonly JobDefinition.JobKind Kind2;

    public string Description;

    public ErrorCode Options;

    public ExtraData Target;

    public readonly JobDefinition.JobSchedule Schedule;

    public AxisInfo Owner;

    public RouteEntry Policy;

    public string Prefix;

    public string Suffix;

    /// <summary>
    /// Zero unless a constructor sets it; the DeviceList and Scan overloads substitute one second
    /// when given null.
    /// </summary>
    public readonly TimeSpan Timeout = TimeSpan.Zero;

    /// <summary>
    /// Starts as an empty Collection; overloads taking a list replace it with the caller's list as
    /// passed, without a null check.
    /// </summary>
    public readonly IList<hty> Items = new Collection<hty>();

    /// <summary>
    /// The base receives d, the default IdentifierKind, g and then a, so the Index goes last.
    /// </summary>
    internal JobDefinition(Index a, JobDefinition.JobKind b, int d, string g) : base(d, default(HexNamedIdentifier.IdentifierKind), g, a)
    {
        Kind2 = b;
    }

    internal JobDefinition(Index a, JobDefinition.JobKind b, int d, string g, string h) : this(a, b, d, g)
    {
        Description = h;
    }

    internal JobDefinition(
        Index a,
        JobDefinition.JobKind b,
        int d,
        string g,
        string h,
        TimeSpan p
    ) : this(a, b, d, g, h)
    {
        Timeout = p;
    }

    internal JobDefinition(
        Index a,
        JobDefinition.JobKind b,
        int d,
        string g,
        string h,
        TimeSpan p,
        ErrorCode q
    ) : this(a, b, d, g, h, p)
    {
        // (byte)b is 0 only for the kind whose underlying value is zero; any other kind throws
        // after the chained constructors have already run.
        bool r = (byte)b != 0;
        if (r)
        {
            throw new ArgumentException();
        }

        Options = q;
    }

    internal JobDefinition(
        Index a,
        JobDefinition.JobKind b,
        int d,
        string g,
        string h,
        TimeSpan p,
        ErrorCode q,
        ExtraData r
    ) : this(a, b, d, g, h, p, q)
    {
        bool s = (byte)b != 0;
        if (s)
        {
            throw new ArgumentException();
        }

        Target = r;
    }

    internal JobDefinition(
        Index a,
        JobDefinition.JobKind b,
        int d,
        string g,
        string h,
        TimeSpan p,
        ErrorCode q,
        ExtraData r,
        IList<hty> s
    ) : this(a, b, d, g, h, p, q, r)
    {
        bool t = (byte)b != 0;
        if (t)
        {
            throw new ArgumentException();
        }

        Items = s;
    }

    internal JobDefinition(
        Index a,
        JobDefinition.JobKind b,
        int d,
        string g,
        TimeSpan? p
    ) : this(a, b, d, g)
    {
        // Only DeviceList is accepted here; a null timeout becomes one second, e.g. p = null gives
        // Timeout 00:00:01.
        bool q = b != JobDefinition.JobKind.DeviceList;
        if (q)
        {
            throw new ArgumentException();
        }

        Timeout = p.HasValue ? p.Value : TimeSpan.FromSeconds(1L);
    }

    internal JobDefinition(
        Index a,
        JobDefinition.JobKind b,
        int d,
        string g,
        JobDefinition.JobSchedule p,
        TimeSpan? q
    ) : this(a, b, d, g)
    {
        // Only Scan kinds get a Schedule here; other kinds keep its default.
        bool r = b != JobDefinition.JobKind.Scan;
        if (r)
        {
            throw new ArgumentException();
        }

        Schedule = p;
        Timeout = q.HasValue ? q.Value : TimeSpan.FromSeconds(1L);
    }

    internal JobDefinition(
        Index a,
        JobDefinition.JobKind b,
        int d,
        string g,
        string h,
        AxisInfo p,
        RouteEntry q,
        ExtraData r
    ) : this(a, b, d, g, h)
    {
        // SingleDevice only; this path chains to the description constructor, so it skips the
        // byte-zero check of the ErrorCode overloads.
        bool s = b != JobDefinition.JobKind.SingleDevice;
        if (s)
        {
            throw new ArgumentException();
        }

        Target = r;
        Owner = p;
        Policy = q;
    }

    internal JobDefinition(
        Index a,
        JobDefinition.JobKind b,
        int d,
        string g,
        string h,
        AxisInfo p,
        RouteEntry q,
        ErrorCode r,
        ExtraData s,
        IList<hty> t
    ) : this(a, b, d, g, h)
    {
        bool u = b != JobDefinition.JobKind.SingleDevice;
        if (u)
        {
            throw new ArgumentException();
        }

        Options = r;
        Target = s;
        Items = t;
        Owner = p;
        Policy = q;
    }

    internal JobDefinition(
        Index a,
        JobDefinition.JobKind b,
        int d,
        string g,
        string h,
        string p,
        ExtraData q,
        IList<hty> r,
        string s
    ) : this(a, b, d, g, h)
    {
        // Update only; among the constructors, only this one sets Prefix and Suffix.
        bool t = b != JobDefinition.JobKind.Update;
        if (t)
        {
            throw new ArgumentException();
        }

        Target = q;
        Items = r;
        Prefix = p;
        Suffix = s;
    }
}
