/*
 * Wraps one frame entry as a request packet, built either from raw bytes or from caller data with
 * a three-byte header added in front, and reads that header back. Bit 0x10 of the first byte
 * selects a one-byte or three-byte header. Bit 0x04 decides whether byte 1 is read as a source
 * address or as a service value. GetDestination, GetSource, GetResultCode and BuildPayload all
 * rely on GetHeaderKind to know where the header ends.
 */
using App.Chat;
using Compression;
using Descriptors;
using Frames;
using Protocol;
using Toggles;

namespace Routing
{
    internal partial class RequestPacket : FrameList
    {
        /// <summary>
        /// Returns the header length in bytes: 3 when bit 0x10 of the first byte is clear, 1 when
        /// it is set. For example, a first byte of 104 (0x68) gives 3.
        /// </summary>
        public int GetHeaderKind() => (GetBytes()[0] & 16) == 0 ? 3 : 1;

        /// <summary>
        /// When bit 0x04 of the first byte is on, byte 1 holds a source address rather than a
        /// service value.
        /// </summary>
        public FlagValue GetFlag() => (GetBytes()[0] & 4) == 0 ? FlagValue.Off : FlagValue.On;

        /// <summary>
        /// Maps byte 1 onto a result code in steps of two, so each code covers an even value and
        /// the odd value after it; for example, 8 and 9 give Service08, and 106 and 107 give
        /// Service6A. The bounds rise in order and the first bound above the value decides, so
        /// reordering the checks changes the mapping.
        /// </summary>
        public ResultCode GetResultCode()
        {
            // A one-byte header has no service byte.
            if (GetHeaderKind() < 2) return ResultCode.None;
            // With the flag on, byte 1 is a source address, so there is no service value to map.
            if (GetFlag() != FlagValue.Off) return ResultCode.None;
            int service = GetBytes()[1];
            if (service < 2) return ResultCode.Reserved;
            if (service < 8) return ResultCode.Unknown;
            if (service < 10) return ResultCode.Service08;
            if (service < 12) return ResultCode.Service0A;
            if (service < 16) return ResultCode.Unknown;
            if (service < 18) return ResultCode.Reserved;
            if (service < 20) return ResultCode.Service12;
            if (service < 22) return ResultCode.Service14;
            if (service < 26) return ResultCode.Unknown;
            if (service < 28) return ResultCode.Service1A;
            if (service < 32) return ResultCode.Unknown;
            if (service < 34) return ResultCode.Reserved;
            if (service < 36) return ResultCode.Unknown;
            if (service < 38) return ResultCode.Service24;
            if (service < 40) return ResultCode.Unknown;
            if (service < 42) return ResultCode.Service28;
            if (service < 44) return ResultCode.Service2A;
            if (service < 48) return ResultCode.Unknown;
            if (service < 50) return ResultCode.Reserved;
            if (service < 52) return ResultCode.Service32;
            if (service < 54) return ResultCode.Service34;
            if (service < 56) return ResultCode.Reserved;
            if (service < 58) return ResultCode.Unknown;
            if (service < 60) return ResultCode.Service3A;
            if (service < 64) return ResultCode.Unknown;
            if (service < 66) return ResultCode.Reserved;
            if (service < 70) return ResultCode.Unknown;
            if (service < 72) return ResultCode.Service46;
            if (service < 74) return ResultCode.Service48;
            if (service < 76) return ResultCode.Service4A;
            if (service < 80) return ResultCode.Unknown;
            if (service < 82) return ResultCode.Reserved;
            if (service < 84) return ResultCode.Service52;
            if (service < 86) return ResultCode.Unknown;
            if (service < 88) return ResultCode.Reserved;
            if (service < 90) return ResultCode.Service58;
            if (service < 92) return ResultCode.Service5A;
            if (service < 96) return ResultCode.Unknown;
            if (service < 98) return ResultCode.Reserved;
            if (service < 100) return ResultCode.Service62;
            if (service < 102) return ResultCode.Unknown;
            if (service < 104) return ResultCode.Reserved;
            if (service < 106) return ResultCode.Unknown;
            if (service < 108) return ResultCode.Service6A;
            if (service < 112) return ResultCode.Unknown;
            if (service < 114) return ResultCode.Service70;
            if (service < 116) return ResultCode.Service72;
            if (service < 118) return ResultCode.Service74;
            if (service < 120) return ResultCode.Reserved;
            if (service < 122) return ResultCode.Unknown;
            if (service < 124) return ResultCode.Service7A;
            if (service < 128) return ResultCode.Unknown;
            if (service < 130) return ResultCode.Reserved;
            if (service < 132) return ResultCode.Service82;
            if (service < 134) return ResultCode.Service84;
            if (service < 136) return ResultCode.Service86;
            if (service < 138) return ResultCode.Service88;
            if (service < 144) return ResultCode.Unknown;
            if (service < 146) return ResultCode.Reserved;
            if (service < 148) return ResultCode.Service92;
            if (service < 150) return ResultCode.Service94;
            if (service < 152) return ResultCode.Service96;
            if (service < 154) return ResultCode.Unknown;
            if (service < 156) return ResultCode.Service9A;
            if (service < 160) return ResultCode.Unknown;
            if (service < 162) return ResultCode.Reserved;
            if (service < 164) return ResultCode.ServiceA2;
            if (service < 166) return ResultCode.ServiceA4;
            if (service < 168) return ResultCode.ServiceA6;
            if (service < 170) return ResultCode.Unknown;
            if (service < 172) return ResultCode.ServiceAA;
            if (service < 176) return ResultCode.Unknown;
            if (service < 178) return ResultCode.Reserved;
            if (service < 180) return ResultCode.ServiceB2;
            if (service < 182) return ResultCode.Unknown;
            if (service < 184) return ResultCode.Reserved;
            if (service < 186) return ResultCode.ServiceB8;
            if (service < 192) return ResultCode.Unknown;
            if (service < 194) return ResultCode.Reserved;
            if (service < 196) return ResultCode.ServiceC2;
            if (service < 198) return ResultCode.ServiceC4;
            if (service < 200) return ResultCode.ServiceC6;
            if (service < 202) return ResultCode.ServiceC8;
            if (service < 204) return ResultCode.ServiceCA;
            // This range covers only 204; values 205 to 207 fall through to Unknown.
            if (service < 205) return ResultCode.ServiceCC;
            if (service < 208) return ResultCode.Unknown;
            if (service < 210) return ResultCode.ServiceD0;
            if (service < 212) return ResultCode.ServiceD2;
            if (service < 216) return ResultCode.Unknown;
            if (service < 218) return ResultCode.ServiceD8;
            if (service < 220) return ResultCode.ServiceDA;
            if (service < 222) return ResultCode.ServiceDC;
            if (service < 224) return ResultCode.ServiceDE;
            if (service < 226) return ResultCode.Reserved;
            if (service < 228) return ResultCode.Unknown;
            if (service < 230) return ResultCode.ServiceE4;
            if (service < 232) return ResultCode.ServiceE6;
            if (service < 234) return ResultCode.ServiceE8;
            if (service < 236) return ResultCode.ServiceEA;
            if (service < 240) return ResultCode.Unknown;
            if (service < 242) return ResultCode.Reserved;
            if (service < 244) return ResultCode.ServiceF2;
            if (service < 246) return ResultCode.ServiceF4;
            if (service < 248) return ResultCode.Reserved;
            if (service < 250) return ResultCode.ServiceF8;
            if (service < 252) return ResultCode.ServiceFA;
            // Values 252 to 255 all end here.
            return ResultCode.ServiceFC;
        }

        public RequestPacket()
        {
        }

        /// <summary>
        /// Wraps data unchanged as the frame, so the caller must supply any header bytes itself.
        /// </summary>
        public RequestPacket(CompactValue value, byte[] data, FlagSet flags)
        {
            FrameEntry entry = new FrameEntry(value, data, flags);
            Add(entry);
        }

        /// <summary>
        /// Builds a frame from a three-byte header followed by data, which is copied in from offset
        /// 3. Both first-byte values, 104 and 97, leave bits 0x10 and 0x04 clear, so the frame
        /// reads back as a three-byte header with the flag off. Byte 1 is fixed at 106, which
        /// GetResultCode maps to Service6A, and GetSource returns the default descriptor.
        /// </summary>
        public RequestPacket(CompactValue value, FlagSet flags, FrameDescriptor target, byte[] data)
        {
            byte[] frame = new byte[data.Length + 3];
            System.Buffer.BlockCopy(data, 0, frame, 3, data.Length);
            frame[0] = 104;
            if (flags == FlagSet.Alternate)
            {
                frame[0] = 97;
            }
            frame[1] = 106;
            // Uses the target's Id when it is nonzero; otherwise converts the target's address to
            // a byte.
            frame[2] = target.Id != 0 ? (byte)target.Id : AddressCodec.Convert(target.Address);
            IFrameItem item = new FrameEntry(value, frame, flags);
            Add(item);
        }

        /// <summary>
        /// Builds a three-byte header that carries both source and target ahead of data. Each
        /// first-byte choice, 108, 109 or 100, sets bit 0x04 and clears bit 0x10. As a result,
        /// GetSource reads byte 1 back and GetResultCode returns None.
        /// </summary>
        public RequestPacket(CompactValue value, FlagSet flags, FrameDescriptor target, FrameDescriptor source, byte[] data)
        {
            byte[] frame = new byte[data.Length + 3];
            System.Buffer.BlockCopy(data, 0, frame, 3, data.Length);
            frame[0] = 108;
            // data[0] is read only when flags is Normal, so empty data throws
            // IndexOutOfRangeException in that case; for other flags the && skips the read.
            if (flags == FlagSet.Normal && data[0] == 54)
            {
                frame[0] = 109;
            }
            if (flags == FlagSet.Alternate)
            {
                frame[0] = 100;
            }
            // Source goes in byte 1 and target in byte 2, the positions GetSource and
            // GetDestination read.
            frame[1] = source.Id != 0 ? (byte)source.Id : AddressCodec.Convert(source.Address);
            frame[2] = target.Id != 0 ? (byte)target.Id : AddressCodec.Convert(target.Address);
            IFrameItem item = new FrameEntry(value, frame, flags);
            Add(item);
        }

        /// <summary>
        /// Returns the default descriptor for a one-byte header or a frame shorter than three
        /// bytes. Otherwise it rebuilds the target from byte 2, pairing the raw byte with its
        /// converted address.
        /// </summary>
        public override FrameDescriptor GetDestination()
        {
            if (GetHeaderKind() < 3 || GetBytes().Length < 3)
            {
                return default(FrameDescriptor);
            }
            return new FrameDescriptor(GetBytes()[2], AddressCodec.Convert(GetBytes()[2]));
        }

        public override FrameDescriptor GetSource()
        {
            // A source exists only with a three-byte header and the flag on, as produced by the
            // source-and-target constructor.
            if (GetHeaderKind() < 3 || GetFlag() != FlagValue.On || GetBytes().Length < 2)
            {
                return default(FrameDescriptor);
            }
            return new FrameDescriptor(GetBytes()[1], AddressCodec.Convert(GetBytes()[1]));
        }

        /// <summary>
        /// Strips the header and returns the rest of the frame. For a five-byte frame with a
        /// three-byte header, the payload is the two bytes from index 3. A frame no longer than its
        /// header yields an empty array.
        /// </summary>
        protected override byte[] BuildPayload()
        {
            if (GetBytes().Length <= GetHeaderKind())
            {
                return new byte[0];
            }
            byte[] payload = new byte[GetBytes().Length - GetHeaderKind()];
            ArrayCopier.Copy(GetBytes(), GetHeaderKind(), payload, 0, payload.Length);
            return payload;
        }
    }
}
