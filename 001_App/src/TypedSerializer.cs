/*
 * Serialises and deserialises items of type T, and maps types to one-byte codes and back. Each
 * method packs its arguments and typeof(T) into arrays. It then hands them, with a fixed string
 * key, to Invoke on the object returned by ThreadStaticStreamFactory.Acquire, together with the
 * stream from GetStream. The result is cast to the expected type.
 */
using System;
using System.IO;

internal abstract class TypedSerializer<T> : ResourceBase2<T> where T : IEntity, new()
{
    protected override ResourceBase2<T>.LoadResult CreateReader(Stream stream)
    {
        object[] arguments = new object[] { this, stream };
        Type[] typeArguments = new Type[] { typeof(T) };
        return (ResourceBase2<T>.LoadResult)ThreadStaticStreamFactory.Acquire().Invoke(ThreadStaticStreamFactory.GetStream(), "*k/MaZEpd_", arguments, null, typeArguments, null);
    }

    protected override void WriteItem(T item, Stream stream)
    {
        object[] arguments = new object[] { this, item, stream };
        Type[] typeArguments = new Type[] { typeof(T) };
        ThreadStaticStreamFactory.Acquire().Invoke(ThreadStaticStreamFactory.GetStream(), "R('H1ZEpdR", arguments, null, typeArguments, null);
    }

    protected static byte GetTypeCode(Type type)
    {
        object[] arguments = new object[] { type };
        Type[] typeArguments = new Type[] { typeof(T) };
        // The unboxing cast needs a boxed byte, so any other boxed numeric type throws
        // InvalidCastException.
        return (byte)ThreadStaticStreamFactory.Acquire().Invoke(ThreadStaticStreamFactory.GetStream(), "os_<9ZEpbl", arguments, null, typeArguments, null);
    }

    protected static Type ResolveType(byte code)
    {
        object[] arguments = new object[] { code };
        Type[] typeArguments = new Type[] { typeof(T) };
        return (Type)ThreadStaticStreamFactory.Acquire().Invoke(ThreadStaticStreamFactory.GetStream(), "2n-0%ZEpbn", arguments, null, typeArguments, null);
    }
}
