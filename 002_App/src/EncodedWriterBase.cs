/*
 * Abstract base that holds a byte buffer supplied at construction and declares the Append
 * overloads, in array and span forms, that subclasses implement to add text, bytes or another
 * header at an index.
 */
using System;

internal abstract class EncodedWriterBase : CodeHeader
{
  protected byte[] buffer;

  protected EncodedWriterBase(byte[] data)
  {
    buffer = data;
  }

  protected abstract ProtocolVisitor CreateBuilder();
  public abstract CodeHeader Append(int index, string text, byte[] data, int count);
  public abstract CodeHeader Append(int index, ReadOnlySpan<char> text, ReadOnlySpan<byte> data, int count);
  public abstract CodeHeader Append(int index, byte[] data, int count);
  public abstract CodeHeader Append(int index, ReadOnlySpan<byte> data, int count);
  public abstract CodeHeader Append(int index, CodeHeader header);
}
