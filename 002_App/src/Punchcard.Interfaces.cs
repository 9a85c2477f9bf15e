using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Holds the frames that a payload is split into. The list can only grow.
/// </summary>
internal sealed partial class FrameList : IList<FramedMessage2>, ICollection<FramedMessage2>, IEnumerable<FramedMessage2>, IEnumerable, ILevelProvider, DataPacket, Packet3, IContextHolder, BaseMessage, IEncodable
{
  /// <summary>
  /// Stores the total length of the payload.
  /// </summary>
  public readonly int TotalLength;
  /// <summary>
  /// Stores the frames.
  /// </summary>
  private readonly List<FramedMessage2> _list = new List<FramedMessage2>();
  /// <summary>
  /// Stores the serialized frames.
  /// </summary>
  private byte[] _serialized;
  /// <summary>
  /// Stores the payload the frames were built from.
  /// </summary>
  private byte[] _ascii;
  private Hasher _hasher;
  private int _state;

  /// <summary>
  /// Initializes an empty list.
  /// </summary>
  public FrameList(int x, int cols)
  {
    // The first argument sets the column reader and the second becomes TotalLength; no frames are
    // built, so Count starts at zero.
    SetColumnReader(x);
    TotalLength = cols;
  }

  /// <summary>
  /// Splits the payload into frames of up to seven bytes, numbered from one.
  /// </summary>
  public FrameList(ConnectionContext context, AccessFlags flags, byte mask, byte delims, int cols, byte[] ascii, byte binary, bool lsb0, bool isEcma182)
  {
    SetColumnReader(cols);
    TotalLength = ascii.Length;
    // Frame numbers are bytes starting at one; zero is never used as a number.
    byte i = 1;
    // Ten bytes give two frames: bytes 0 to 6 and bytes 7 to 9. An empty payload gives no frames
    // but still sets TotalLength to zero.
    for (int j = 0; j < ascii.Length; j += 7)
    {
      // The last frame is shorter when the length is not a multiple of seven.
      byte[] ascii2 =
        new byte[System.Math.Min(7, ascii.Length - j)];

      // Each copy runs only when the frame is long enough, so a short last frame never reads past
      // the payload.
      if (ascii2.Length >= 1)
      {
        ascii2[0] = ascii[j];
      }
      if (ascii2.Length >= 2)
      {
        ascii2[1] = ascii[j + 1];
      }
      if (ascii2.Length >= 3)
      {
        ascii2[2] = ascii[j + 2];
      }
      if (ascii2.Length >= 4)
      {
        ascii2[3] = ascii[j + 3];
      }
      if (ascii2.Length >= 5)
      {
        ascii2[4] = ascii[j + 4];
      }
      if (ascii2.Length >= 6)
      {
        ascii2[5] = ascii[j + 5];
      }
      if (ascii2.Length >= 7)
      {
        ascii2[6] = ascii[j + 6];
      }

      FramedMessage2 pc = new FramedMessage2(
        context, flags, mask,
        delims, i,
        ascii2, binary, lsb0,
        isEcma182);

      // Add clears the stored payload, which is why it is assigned again after the loop.
      Add(pc);
      i++;
      // After 255 the byte wraps to zero and numbering restarts at one, so more than 255 frames
      // give repeated numbers.
      if (i == 0)
      {
        i = 1; // rollover
      }
    }
    _ascii = ascii;
  }

  /// <summary>
  /// Returns an enumerator over the frames.
  /// </summary>
  public IEnumerator<FramedMessage2> GetEnumerator()
  {
    IEnumerator<FramedMessage2> y =
      (IEnumerator<FramedMessage2>)_list.GetEnumerator();

    return y;
  }

  /// <summary>
  /// Appends a frame and extends the serialized form if it was already built.
  /// </summary>
  public void Add(FramedMessage2 item)
  {
    _list.Add(item);

    // The serialized form is extended only once it has been built; until then it stays null.
    if (_serialized != null)
    {
      _serialized =
        BufferUtil.CombineArray(
          new byte[][] { _serialized, ((PayloadMessage)item).GetContentsCopy() });
    }
    // Any added frame makes the stored payload stale, so it is dropped.
    _ascii = null;
  }

  /// <summary>
  /// Removes all frames.
  /// </summary>
  public void Clear()
  {
    _list.Clear();
    _serialized = null;
    _ascii = null;
  }

  /// <summary>
  /// Checks whether the list contains a frame.
  /// </summary>
  public bool Contains(FramedMessage2 item)
  {
    bool z = _list.Contains(item);
    return z;
  }

  /// <summary>
  /// Copies the frames to an array.
  /// </summary>
  public void CopyTo(FramedMessage2[] cards, int int2)
  {
    _list.CopyTo(cards, int2);
  }

  /// <summary>
  /// Not supported.
  /// </summary>
  public bool Remove(FramedMessage2 item)
  {
    // Frames can only be appended, so removal is refused.
    throw new NotSupportedException();
  }

  /// <summary>
  /// Gets the number of frames.
  /// </summary>
  public int Count => _list.Count;

  /// <summary>
  /// Gets whether the list is read-only.
  /// </summary>
  public bool IsReadOnly => false;

  /// <summary>
  /// Returns the index of a frame.
  /// </summary>
  public int IndexOf(FramedMessage2 item) => _list.IndexOf(item);

  /// <summary>
  /// Not supported.
  /// </summary>
  public void Insert(int index, FramedMessage2 item)
  {
    throw new NotSupportedException();
  }

  /// <summary>
  /// Not supported.
  /// </summary>
  public void RemoveAt(int index)
  {
    throw new NotSupportedException();
  }

  /// <summary>
  /// Gets the frame at an index. Setting is not supported.
  /// </summary>
  public FramedMessage2 this[int index]
  {
    get
    {
      FramedMessage2 pc = _list[index];
      return pc;
    }
    set
    {
      throw new NotSupportedException();
    }
  }
}
