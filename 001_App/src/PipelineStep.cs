/*
 * Holds four parts for one step. The algorithm id and the value holder are required and throw
 * ArgumentNullException when null, while the member source and the byte blob may be null.
 */
using System;

internal sealed class PipelineStep : ValueEquality
{
    private readonly AlgorithmId assemblyProvider;

    private readonly ValueHolder10 documentationMemberProvider;

    private readonly MemberSource memberSource;

    private readonly ByteBlob2 namespaceProvider;

    public PipelineStep(AlgorithmId assemblyProvider, ValueHolder10 documentationMemberProvider, MemberSource memberSource, ByteBlob2 namespaceProvider)
    {
        this.assemblyProvider = assemblyProvider ?? throw new ArgumentNullException("assemblyProvider");
        this.documentationMemberProvider = documentationMemberProvider ?? throw new ArgumentNullException("documentationMemberProvider");
        this.memberSource = memberSource;
        this.namespaceProvider = namespaceProvider;
    }
}
