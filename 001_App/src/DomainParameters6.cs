/*
 * Immutable parameter set that checks its inputs once, in the constructor. Six references are
 * required, one falls back to a default and three may be null. The key identifier must also be
 * non-empty, and boxes is always left null.
 */
using System;

internal sealed class DomainParameters6 : ValueEquality
{
    private readonly AlgorithmId algorithm;
    private readonly AlgorithmId secondaryAlgorithm;
    private readonly WrappedBox wrappedBox;
    private readonly KeyIdentifier keyIdentifier;
    private readonly ScopeInfo scope;
    private readonly KeyIdentifier secondaryKeyIdentifier;
    private readonly Descriptor descriptor;
    private readonly AddressResolver primaryResolver;
    private readonly AddressResolver secondaryResolver;
    private readonly AttributeCollection attributes;
    private readonly BoxCollection2 boxes;

    public DomainParameters6(AlgorithmId generatorPoint, AlgorithmId multiplier, WrappedBox privateKey, KeyIdentifier value,
        ScopeInfo seed, KeyIdentifier additionalData, Descriptor messageDigestType, AddressResolver invMultCache,
        AddressResolver invPrivateCache, AttributeCollection secureRandom)
    {
        // A null generatorPoint is not an error; AlgorithmId.Default is used instead.
        algorithm = generatorPoint ?? AlgorithmId.Default;
        // Each of the next six arguments throws ArgumentNullException when null, checked in this
        // order, so the first null argument decides which message is raised.
        secondaryAlgorithm = multiplier ??
                             throw new ArgumentNullException(StringResolver2.Resolve(-1666476010));
        wrappedBox = privateKey ??
                     throw new ArgumentNullException(StringResolver2.Resolve(-1666475999));
        keyIdentifier = value ??
                        throw new ArgumentNullException(StringResolver2.Resolve(-1666475988));
        scope = seed ??
                throw new ArgumentNullException(StringResolver2.Resolve(-1666475977));
        secondaryKeyIdentifier = additionalData ??
                                 throw new ArgumentNullException(StringResolver2.Resolve(-1666475070));
        descriptor = messageDigestType ??
                     throw new ArgumentNullException(StringResolver2.Resolve(-1666475059));
        // The two resolvers and the attribute collection are stored as given and may be null.
        primaryResolver = invMultCache;
        secondaryResolver = invPrivateCache;
        attributes = secureRandom;
        // This runs after every field is assigned, so an identifier that is non-null but empty
        // still throws ArgumentException.
        if (keyIdentifier.IsEmpty())
        {
            throw new ArgumentException(StringResolver2.Resolve(-1666475938));
        }

        boxes = null;
    }
}
