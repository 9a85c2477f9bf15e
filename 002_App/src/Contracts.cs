/*
 * Declares interface contracts that are used through overloads. IVisitor has one Visit method per
 * argument type, so the C# compiler picks the method from the static type of the argument.
 * IPumpable and IByteSink3 each give array, span and sink forms of their operations.
 */
using System;
using System.Collections.Generic;
using System.IO;

internal interface IVisitor : IConnectionState
{
    void Visit(SessionInfo session);
    void Visit(TextMarker marker);
    void Visit(HeaderRecord2 header);
    /// <summary>
    /// A call such as Visit(null) does not compile, because the literal fits every overload that
    /// takes a reference type; cast it to the wanted type.
    /// </summary>
    void Visit(byte[] data);
    void Visit(int value);
    void Visit(CodeBlock block);
    void Visit(IDictionary<int, byte[]> blocks);
    void Visit(IList<KeyedBytes> entries);
    void Visit(Chunk chunk);
}

internal interface IPumpable
{
    void Pump(ByteSink sink);
    int Pump();
    void Pump(ByteSink sink, byte[] buffer, int count);
    void Pump(ByteSink sink, Span<byte> buffer);
}

internal interface IHashSource
{
    byte[] ComputeHash(LazyResolver resolver);
}

internal interface IInitializable
{
    void Initialize();
}

internal interface IByteSink3
{
    void Prepare(ByteSink sink);
    int Prepare();
    void Write(byte value);
    void Write(byte[] buffer, int offset, int count);
    void Write(ReadOnlySpan<byte> buffer);
    /// <summary>
    /// The two-argument Write returns an int, while the three-argument form returns nothing, so the
    /// argument count decides the return type.
    /// </summary>
    int Write(byte[] buffer, int offset);
    int Write(Span<byte> buffer);
}

internal interface IOffsetSource
{
    uint GetOffset(ByteReader2 reader);
    uint GetLength(ByteReader2 reader);
    IList<UintPair> GetEntries();
}

internal interface IKeyAgreement
{
    Org.BouncyCastle.Math.BigInteger Agree(byte[] first, byte[] second, byte[] third);
}

internal interface IConverter
{
    IKeyedDisposable Transform(FlaggedValue value);
}

internal interface IStreamSource2
{
    int Open(int count);
    int Skip(int count);
    Stream Open();
}

internal interface IObjectMapper
{
    MappedValue Map(object value);
}

internal interface IIndexMapper
{
    int MapForward(int index);
    int MapBackward(int index);
}

/// <summary>
/// An implementer must also supply every member of IIndexMapBuilder and IReadyCheck as well as
/// GetPairs.
/// </summary>
internal interface IPairSource : IIndexMapBuilder, IReadyCheck
{
    List<Tuple<uint, int>> GetPairs();
}

internal interface IValueSource2
{
    IBufferSink2 GetValue();
}

internal interface ICountSource
{
    int GetCount();
}

internal interface IStreamWriter
{
    void WriteTo(Stream stream);
}
