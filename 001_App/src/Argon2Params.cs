/*
 * Holds one immutable set of Argon2 hashing settings, all set once through the private
 * constructor: variant, salt, secret, associated data, iterations, memory, parallelism, version
 * and an encoding converter. The nested builder keeps mutable copies of the same settings, preset
 * to defaults. When it is created, the builder also reads a configurable ceiling for the memory
 * exponent.
 */
using System;

internal sealed class Argon2Params {
    private readonly int type;
    private readonly byte[] salt;
    private readonly byte[] secret;
    private readonly byte[] additional;
    private readonly int iterations;
    private readonly int memory;
    private readonly int parallelism;
    private readonly int version;
    private readonly IEncodingConverter converter;

    private Argon2Params(int type, byte[] salt, byte[] secret, byte[] additional, int iterations, int memory, int parallelism, int version, IEncodingConverter converter) {
        this.type = type;
        this.salt = salt;
        this.secret = secret;
        this.additional = additional;
        this.iterations = iterations;
        this.memory = memory;
        this.parallelism = parallelism;
        this.version = version;
        this.converter = converter;
    }

    /// <summary>
    /// Variant codes follow Argon2's numbering: 0 for Argon2d, 1 for Argon2i and 2 for Argon2id.
    /// </summary>
    public static readonly int TypeD = 0;
    public static readonly int TypeI = 1;
    public static readonly int TypeId = 2;
    /// <summary>
    /// The version values are the hex version numbers 0x10 and 0x13 written in decimal.
    /// </summary>
    public static readonly int Version10 = 16;
    public static readonly int Version13 = 19;

    public sealed class Argon2Builder {
        private readonly int type;
        private readonly int maxMemoryExponent;
        private byte[] salt = Array.Empty<byte>();
        private byte[] secret = Array.Empty<byte>();
        private byte[] additional = Array.Empty<byte>();
        private int iterations = DefaultIterations;
        /// <summary>
        /// Memory starts at 1 &lt;&lt; 12 = 4096.
        /// </summary>
        private int memory = 1 << DefaultMemoryExponent;
        private int parallelism = DefaultParallelism;
        private int version = DefaultVersion;
        private IEncodingConverter converter = EncodingConverters.Default;

        public Argon2Builder(int type) {
            this.type = type;
            maxMemoryExponent = RuntimeSettings.GetInt(RuntimeSettings.MaxMemoryExponentName, 24);
            // A configured exponent outside 3 to 30, for example 31, makes the builder constructor
            // throw; when nothing is configured it is 24.
            if (maxMemoryExponent < 3 || maxMemoryExponent > 30) {
                throw new InvalidOperationException(RuntimeSettings.MaxMemoryExponentName + StringResolver2.Get(-1666550163));
            }
        }

        private static readonly int DefaultIterations = 3;
        private static readonly int DefaultMemoryExponent = 12;
        private static readonly int DefaultParallelism = 1;
        private static readonly int DefaultType = Argon2Params.TypeI;
        private static readonly int DefaultVersion = Argon2Params.Version13;
    }
}
