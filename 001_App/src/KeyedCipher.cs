/*
 * Holds a WrappedBox and two keys that KeyFactory2 builds from byte arrays at construction. A
 * nested pair type binds an algorithm identifier to a tagged payload and rejects null for either.
 */
using System;

internal sealed class KeyedCipher : ValueEquality
{
    private readonly WrappedBox box;
    private readonly ByteBlob2 firstKey;
    private readonly ByteBlob2 secondKey;

    public KeyedCipher(WrappedBox box, byte[] firstKey, byte[] secondKey)
    {
        this.box = box;
        // The byte arrays are converted here, so both keys are set once and stay fixed.
        this.firstKey = KeyFactory2.FromBytes(firstKey);
        this.secondKey = KeyFactory2.FromBytes(secondKey);
    }

    public sealed class ParameterPair : ValueEquality
    {
        private readonly AlgorithmId algorithm;
        private readonly TaggedPayload payload;

        public ParameterPair(AlgorithmId algorithm, TaggedPayload payload)
        {
            if (algorithm == null)
            {
                throw new ArgumentNullException(StringResolver2.Resolve(-1666952289));
            }
            this.algorithm = algorithm;

            if (payload == null)
            {
                throw new ArgumentNullException(StringResolver2.Resolve(-1666952278));
            }
            this.payload = payload;
        }
    }
}
