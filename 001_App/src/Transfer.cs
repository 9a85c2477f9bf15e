/*
 * Carries plain mutable fields that describe one transfer: flags, a version, several position
 * markers, caches, byte arrays and lists of protocol codes.
 */
using System;

#pragma warning disable CS0169, CS1591, CS8618

#nullable disable

internal sealed class Transfer
{
    internal bool IsSigned;
    internal bool IsEncrypted;
    internal int Version;

    /// <summary>
    /// Revision, Level and the position markers below start at -1 rather than 0, so a value never
    /// set can be told apart from a real zero.
    /// </summary>
    internal int Revision = -1;

    internal short Level = -1;

    internal int Position = -1;

    internal int Offset = -1;

    internal int Anchor = -1;

    internal int Limit = -1;

    internal Cache Body;
    internal Cache Stream;
    internal Cache Buffer;
    internal byte[] KeyBytes;
    internal byte[] NonceBytes;
    internal byte[] DigestBytes;
    internal byte[] ChecksumBytes;
    internal bool IsDeleted;
    internal ByteIdentifier RootNode;
    internal global::System.Collections.Generic.IList<ProtocolCode> Records;
    internal global::System.Collections.Generic.IList<ProtocolCode> Aliases;
    internal int[] Offsets;
    internal global::System.Collections.Generic.IList<ProtocolCode> Segments;
    internal global::System.Collections.Generic.IList<ProtocolCode> Groups;

    /// <summary>
    /// Ordinal and Cursor use the same -1 starting value as the markers above.
    /// </summary>
    internal int Ordinal = -1;

    internal Descriptor3 Metadata;
    internal Descriptor3 Annotations;
    internal MarkerKind Context;

    internal int Cursor = -1;

    /// <summary>
    /// Capacity, Mode and Kind start at 0, unlike the markers that start at -1.
    /// </summary>
    internal int Capacity;

    internal short Mode;
    internal short Kind;
    internal byte[] Prefix;
    internal byte[] Suffix;
    internal byte[] Padding;
    internal byte[] Trailer;
}
