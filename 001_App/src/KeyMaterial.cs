sealed class KeyMaterial : ValueEquality {

    readonly ByteBlob2 keyBlob;
    readonly AlgorithmId algorithm;

    /// <summary>
    /// The blob is built from the raw bytes, and the algorithm is looked up from the numeric code.
    /// </summary>
    public KeyMaterial(byte[] data, int algorithmCode) {
        keyBlob = KeyFactory2.dqpn(data);
        algorithm = AlgorithmId.xoo(algorithmCode);
    }
}
