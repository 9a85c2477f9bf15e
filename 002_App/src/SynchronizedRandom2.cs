/*
 * Random source that resolves its generator lazily from the entropy source on first use and fills
 * every span request while holding a lock on the instance. A prediction-resistance flag is passed
 * into each Generate call.
 */
using System;

internal sealed class SynchronizedRandom2 : EntropyRandom
{
    private readonly IPayloadResolver resolver;

    private readonly bool predictionResistant;

    private readonly EntropyRandom randomSource;

    private readonly IBlockReader2 entropySource;

    private CipherBase5 generator;

    internal SynchronizedRandom2(EntropyRandom random, IBlockReader2 entropy, IPayloadResolver provider, bool resistant) : base((DisposableBase)null)
    {
        randomSource = random;
        entropySource = entropy;
        resolver = provider;
        predictionResistant = resistant;
    }

    public override void NextBytes(byte[] buffer)
    {
        this.NextBytes(buffer, 0, buffer.Length);
    }

    public override void NextBytes(Span<byte> buffer)
    {
        lock (this)
        {
            // The generator is resolved inside the lock, so concurrent first calls create it only
            // once.
            if (generator == null)
            {
                generator = resolver.Resolve(entropySource);
            }
            // A negative result leads to a reseed with empty additional input and one retry; the
            // retry's result is not checked.
            if (generator.Generate(buffer, predictionResistant) < 0)
            {
                generator.Reseed(ReadOnlySpan<byte>.Empty);
                generator.Generate(buffer, predictionResistant);
            }
        }
    }
}
