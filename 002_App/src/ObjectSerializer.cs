/*
 * A serializer that sends its header bytes, body reading and writing, type-code mapping and result
 * merging through a single dispatch call. Each method packs its arguments into an object array and
 * passes typeof(T0) as the generic argument. It then hands a string key and the array to fxmr on
 * the table from SharedStreamHolder.Acquire(), together with the stream from bltf(), and casts the
 * returned object to its own result type. T0 must derive from ArchiveNode and have a parameterless
 * constructor.
 */
using System;
using System.IO;

public abstract class ObjectSerializer<T0> : HeaderedFileSerializer<T0> where T0 : ArchiveNode, new()
{
    /// <summary>
    /// The three header-byte getters differ only in the key they pass, and none of them passes
    /// arguments.
    /// </summary>
    private static byte[] GetFirstBytes()
    {
        Type[] typeArgs = new Type[] { typeof(T0) };
        byte[] result = default;

        result = (byte[])SharedStreamHolder.Acquire().fxmr(SharedStreamHolder.bltf(), "9=M:9ZEpdo", (object[])null, (Type[])null, typeArgs, (object[])null);
            
        return result;
    }

    private static byte[] GetSecondBytes()
    {
        Type[] typeArgs = new Type[] { typeof(T0) };
        byte[] result = default;

        result = (byte[])SharedStreamHolder.Acquire().fxmr(SharedStreamHolder.bltf(), "-b$IjZEpdn", (object[])null, (Type[])null, typeArgs, (object[])null);
            
        return result;
    }

    private static byte[] GetThirdBytes()
    {
        Type[] typeArgs = new Type[] { typeof(T0) };
        byte[] result = default;

        result = (byte[])SharedStreamHolder.Acquire().fxmr(SharedStreamHolder.bltf(), "PIIp,ZEpdq", (object[])null, (Type[])null, typeArgs, (object[])null);
            
        return result;
    }

    protected override HeaderedFileSerializer<T0>.ReadResult ReadBody(System.IO.Stream stream)
    {
        // The serializer itself goes first in the array, so the dispatched code gets this instance
        // as well as the stream.
        object[] args = new object[] { this, stream };
        Type[] typeArgs = new Type[] { typeof(T0) };
        HeaderedFileSerializer<T0>.ReadResult result = default;

        result = (HeaderedFileSerializer<T0>.ReadResult)SharedStreamHolder.Acquire().fxmr(SharedStreamHolder.bltf(), "1Uja!ZEpd_", args, (Type[])null, typeArgs, (object[])null);
            
        return result;
    }

    protected override void WriteBody(T0 value, Stream stream)
    {
        // The argument order is serializer, value, stream, and nothing is read back from the call.
        object[] args = new object[] { this, value, stream };
        Type[] typeArgs = new Type[] { typeof(T0) };
        SharedStreamHolder.Acquire().fxmr(SharedStreamHolder.bltf(), "]XP8UZEpdR", args, (Type[])null, typeArgs, (object[])null);
    }

    /// <summary>
    /// ToTypeCode and FromTypeCode map between a Type and a single byte through separate keys. The
    /// unboxing cast here throws unless the call returns a boxed byte.
    /// </summary>
    protected static byte ToTypeCode(Type type)
    {
        object[] args = new object[] { type };
        Type[] typeArgs = new Type[] { typeof(T0) };
        byte result = default;

        result = (byte)SharedStreamHolder.Acquire().fxmr(SharedStreamHolder.bltf(), "WOK7BZEpbl", args, (Type[])null, typeArgs, (object[])null);
            
        return result;
    }

    protected static Type FromTypeCode(byte code)
    {
        object[] args = new object[] { code };
        Type[] typeArgs = new Type[] { typeof(T0) };
        Type result = default;

        result = (Type)SharedStreamHolder.Acquire().fxmr(SharedStreamHolder.bltf(), "laO7/ZEpbn", args, (Type[])null, typeArgs, (object[])null);
            
        return result;
    }

    /// <summary>
    /// Putting current into args separates it from the ref parameter, so the finally block writes
    /// args[0] back. This happens even when fxmr throws, and the call's return value is discarded.
    /// </summary>
    private static void MergeResult(ref ResultCode3 current, ResultCode3 other)
    {
        object[] args = new object[] { current, other };
        Type[] typeArgs = new Type[] { typeof(T0) };
        OpcodeTable table = SharedStreamHolder.Acquire();
        Stream stream = SharedStreamHolder.bltf();

        try
        {
            table.fxmr(stream, "j0uD'ZEpdo", args, (Type[])null, typeArgs, (object[])null);
        }
        finally
        {
            current = (ResultCode3)args[0];
        }
    }
}
