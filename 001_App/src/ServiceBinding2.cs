/*
 * Stores key info, policy, blob and source as readonly fields, with the algorithm fixed to
 * AlgorithmId.Default; only source is checked for null.
 */
using System;
using System.Buffers;

sealed class ServiceBinding2 : ValueEquality
{
    readonly AlgorithmId algorithm;
    readonly KeyInfo3 keyInfo;
    readonly Policy policy;
    readonly ByteBlob2 blob;
    readonly SourceBinding2 source;
    public ServiceBinding2(KeyInfo3 keyInfo, Policy policy, ByteBlob2 blob, SourceBinding2 source)
    {
        this.algorithm = AlgorithmId.Default;
        this.keyInfo = keyInfo;
        this.policy = policy;
        this.blob = blob;
        // The other three arguments are accepted even when null.
        this.source = source ?? throw new System.ArgumentNullException(StringResolver2.Resolve(-1666957123));
    }
}
