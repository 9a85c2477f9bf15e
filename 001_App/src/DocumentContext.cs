using System;

/// <summary>
/// Immutable bundle of the algorithm, domain key, wrapped boxes and content blob.
/// </summary>
sealed class DocumentContext : ValueEquality {

    readonly AlgorithmId algorithmId;
    readonly DomainPublicKey domainKey;
    readonly WrappedBox firstWrapped;
    readonly BoxCollection4 firstBoxes;
    readonly WrappedBox secondWrapped;
    readonly ByteBlob2 contentBlob;
    readonly BoxCollection4 secondBoxes;

    public DocumentContext(AlgorithmId algorithm, DomainPublicKey publicKey, WrappedBox first, BoxCollection4 firstCollection,
                WrappedBox second, ByteBlob2 blob, BoxCollection4 secondCollection) {
        // Algorithm, key, both wrapped boxes and the blob are required; a null throws
        // ArgumentNullException.
        algorithmId = algorithm != null ? algorithm : throw new ArgumentNullException(StringResolver2.tec(-1666971097));
        domainKey = publicKey != null ? publicKey : throw new ArgumentNullException(StringResolver2.tec(-1666971086));
        firstWrapped = first != null ? first : throw new ArgumentNullException(StringResolver2.tec(-1666971075));
        // The two box collections may be null; they are stored unchecked.
        firstBoxes = firstCollection;
        secondWrapped = second != null ? second : throw new ArgumentNullException(StringResolver2.tec(-1666970168));
        contentBlob = blob ?? throw new ArgumentNullException(StringResolver2.tec(-1666970157));
        secondBoxes = secondCollection;
    }
}
