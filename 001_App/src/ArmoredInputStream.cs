/*
 * Reads text-armored input and returns the decoded bytes one at a time from ReadByte, which both
 * Read overloads call in a loop. DecodeBlock turns four characters into up to three bytes in
 * _outBuf, and _bufPtr points at the next byte to hand out. The bytes are right-aligned in
 * _outBuf, so a return of 1 means indices 1 and 2 hold data, and 3 means the buffer is empty. When
 * a CRC object exists, each decoded byte goes into it and is checked against a line that starts
 * with '='. A line that starts with '-' ends the section and sets _start, so the next read parses
 * the headers again.
 */
using System;
using System.Collections.Generic;
using System.IO;

internal sealed partial class ArmoredInputStream : ReadOnlyByteStream
{
    private bool _checksumRequired;
    private readonly Stream _input;
    private readonly bool _hasArmorHeader;
    private readonly CrcTables2 _crc;
    private bool _checksumSeen;
    private string _header;
    private bool _newLineFound;
    private bool _clearText;
    private bool _restart;
    private int _lastChar;
    private bool _endOfStream;
    private readonly bool _skipVerify;
    private readonly bool _strictMode;
    private readonly List<string> _headerLines;
    private readonly byte[] _outBuf = new byte[3];
    /// <summary>
    /// 3 means no decoded bytes are waiting, so the first ReadByte decodes a fresh group.
    /// </summary>
    private int _bufPtr = 3;
    private bool _start = true;
    private IList<string> _headerList = new List<string>();
    /// <summary>
    /// -1 means no byte is held back; only the clear-text path fills or uses it.
    /// </summary>
    private int _pushedBack = -1;

    public ArmoredInputStream(Stream input, bool hasArmorHeader)
    {
        _input = input;
        _hasArmorHeader = hasArmorHeader;
        _crc = new CrcTables2();
        _skipVerify = false;
        _strictMode = true;
        _headerLines = DefaultHeaderLines();
        if (_hasArmorHeader)
        {
            ParseHeaders();
        }
        // The headers were already parsed above, so _start is cleared to stop the first ReadByte
        // from parsing them again.
        _start = false;
    }

    private ArmoredInputStream(Stream input, ArmoredOptions options)
    {
        _input = input;
        _hasArmorHeader = options.hasArmorHeader;
        _checksumRequired = options.checksumRequired;
        // With noChecksum, _crc stays null, which turns off both the CRC updates and the
        // comparison. A '=' line is still decoded and must still give three bytes.
        _crc = options.noChecksum ? null : new CrcTables2();
        _skipVerify = options.skipVerify;
        _strictMode = options.strictMode;
        _headerLines = options.headerLines;
        if (_hasArmorHeader)
        {
            ParseHeaders();
        }
        if (_skipVerify)
        {
            SkipHeaderLines();
        }
        _start = false;
    }

    private static readonly byte[] DecodingTable = CreateDecodingTable();

    public override int Read(byte[] buffer, int offset, int count)
    {
        StreamUtil.ValidateBufferArguments(buffer, offset, count);
        int read = 0;
        // This returns fewer than count bytes only when ReadByte reports the end of a section or
        // of the input.
        while (read < count)
        {
            int c = ReadByte();
            if (c < 0)
            {
                break;
            }
            buffer[offset + read++] = (byte)c;
        }
        return read;
    }

    public override int Read(Span<byte> buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int c = ReadByte();
            if (c < 0)
            {
                break;
            }
            buffer[read++] = (byte)c;
        }
        return read;
    }

    public override int ReadByte()
    {
        // _start is set again after each section ends, so headers are parsed and the CRC is reset
        // once for every section.
        if (_start)
        {
            if (_hasArmorHeader)
            {
                ParseHeaders();
            }
            _crc?.Reset();
            _start = false;
        }

        int c;
        if (_clearText)
        {
            if (_pushedBack >= 0)
            {
                c = _pushedBack;
                _pushedBack = -1;
            }
            else
            {
                c = _input.ReadByte();
            }

            // A '\n' straight after '\r' does not set the flag a second time, so a CR LF pair
            // counts as one line break.
            if (c == '\r' || (c == '\n' && _lastChar != '\r'))
            {
                _newLineFound = true;
            }
            else if (_newLineFound && c == '-')
            {
                int next = _input.ReadByte();
                if (next == '-')
                {
                    _clearText = false;
                    _start = true;
                    _restart = true;
                }
                else if (next == ' ')
                {
                    c = _input.ReadByte();
                }
                else
                {
                    if (_strictMode)
                    {
                        throw new ArmorException(StringResolver2.Get(-1666487939));
                    }
                    _pushedBack = next;
                }
                _newLineFound = false;
            }
            else if (c != '\n' && _lastChar != '\r')
            {
                _newLineFound = false;
            }

            _lastChar = c;
            if (c < 0)
            {
                _endOfStream = true;
            }
            return c;
        }

        // After a checksum line, _checksumSeen forces a new read even though _bufPtr is 0.
        if (_bufPtr > 2 || _checksumSeen)
        {
            c = ReadIgnoreSpace();
            if (c == '\r' || c == '\n')
            {
                c = ReadIgnoreSpace();
                while (c == '\n' || c == '\r')
                {
                    c = ReadIgnoreSpace();
                }

                // The checksum must decode to exactly three bytes, so a return other than 0 throws
                // before the CRC is compared.
                if (c == '=')
                {
                    _bufPtr = DecodeBlock(ReadIgnoreSpace(), ReadIgnoreSpace(), ReadIgnoreSpace(), ReadIgnoreSpace(), _outBuf);
                    if (_bufPtr != 0)
                    {
                        throw new ArmorException(StringResolver2.Get(-1666488109));
                    }
                    _checksumSeen = true;
                    if (_crc != null && ByteUtil.ReadUInt24(_outBuf) != _crc.GetValue())
                    {
                        throw new ArmorException(StringResolver2.Get(-1666488069));
                    }
                    // After a checksum that matches, reading carries on, usually to the closing
                    // '-' line.
                    return ReadByte();
                }

                if (c == '-')
                {
                    // The rest of the closing line is skipped, and the state is reset so the next
                    // call begins a new section.
                    while ((c = _input.ReadByte()) >= 0)
                    {
                        if (c == '\n' || c == '\r')
                        {
                            break;
                        }
                    }
                    if (!_checksumSeen && _checksumRequired)
                    {
                        throw new ArmorException(StringResolver2.Get(-1666488154));
                    }
                    _checksumSeen = false;
                    _start = true;
                    _bufPtr = 3;
                    if (c < 0)
                    {
                        _endOfStream = true;
                    }
                    return -1;
                }
            }

            if (c < 0)
            {
                _endOfStream = true;
                return -1;
            }

            _bufPtr = DecodeBlock(c, ReadIgnoreSpace(), ReadIgnoreSpace(), ReadIgnoreSpace(), _outBuf);
            // If the block is full, all three bytes go into the CRC; if it is shorter, only the
            // bytes from _bufPtr to the end do.
            if (_crc != null)
            {
                if (_bufPtr == 0)
                {
                    _crc.Update(_outBuf, 0);
                }
                else
                {
                    for (int i = _bufPtr; i < 3; i++)
                    {
                        _crc.Update(_outBuf[i]);
                    }
                }
            }
        }

        return _outBuf[_bufPtr++];
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Disposing this stream also disposes the wrapped input.
            _input.Dispose();
        }
        base.Dispose(disposing);
    }

    public sealed class ArmoredOptions
    {
        internal bool checksumRequired;
        internal bool noChecksum;
        internal bool skipVerify;
        /// <summary>
        /// By default the options expect an armor header and use strict mode, a checksum is
        /// optional, and the CRC is checked.
        /// </summary>
        internal bool hasArmorHeader = true;
        internal bool strictMode = true;
        internal List<string> headerLines = ArmoredInputStream.DefaultHeaderLines();

        internal ArmoredOptions()
        {
        }
    }
}
