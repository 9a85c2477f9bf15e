using System;

internal sealed class FramedMessage2 : ChainedSession, Packet3, IContextHolder, BaseMessage
{
   private readonly byte[] deviceId;
   /// <summary>
   /// Header is four big-endian address bytes followed by an eight-byte serial padded with 0xFF,
   /// twelve bytes in all.
   /// </summary>
   public FramedMessage2(ConnectionContext context, AccessFlags flags, int address, byte[] serial) : base(context, flags)
   {
      // Serials of two to eight bytes are accepted; anything else throws before the header is
      // built.
      bool bl = serial.Length < 2 || serial.Length > 8;
      if (bl)
      {
         throw new ArgumentException();
      }
      bool flag = serial.Length != 8;
      if (flag)
      {
         // Short serials are right-padded with 0xFF, so a two-byte serial 12 34 becomes 12 34 FF
         // FF FF FF FF FF.
         byte[] array = new byte[8];
         int num;
         for (int i = 0; i < array.Length; i = num)
         {
            array[i] = byte.MaxValue;
            num = i + 1;
         }
         Buffer.BlockCopy(serial, 0, array, 0, serial.Length);
         serial = array;
      }
      SetHeader(new byte[12]);
      // Address 0x01020304 yields header bytes 01 02 03 04, most significant first.
      GetHeader()[0] = (byte)((address & 4278190080u) / 16777216u);
      GetHeader()[1] = (byte)((address & 0xFF0000) / 65536u);
      GetHeader()[2] = (byte)((address & 0xFF00) / 256u);
      GetHeader()[3] = (byte)address;
      Buffer.BlockCopy(serial, 0, GetHeader(), 4, serial.Length);
      deviceId = new byte[7];
      // The device id is serial bytes one to seven, skipping the first byte.
      Buffer.BlockCopy(serial, 1, deviceId, 0, deviceId.Length);
      SetPayload(serial);
   }
   public FramedMessage2(ConnectionContext context, AccessFlags flags, byte service, byte function, byte index, byte[] id, byte priority, bool acknowledge, bool broadcast) : base(context, flags)
   {
      // Ids of one to seven bytes are accepted and padded with 0xFF to exactly seven.
      bool flag = id.Length < 1 || id.Length > 7;
      if (flag)
      {
         throw new ArgumentException();
      }
      bool @do = id.Length != 7;
      if (@do)
      {
         byte[] array = new byte[7];
         int num;
         for (int i = 0; i < array.Length; i = num)
         {
            array[i] = byte.MaxValue;
            num = i + 1;
         }
         Buffer.BlockCopy(id, 0, array, 0, id.Length);
         id = array;
      }
      SetHeader(new byte[12]);
      // Priority shifts left by two, acknowledge sets bit 1 and broadcast bit 0; priority 3 with
      // both set gives 0x0F.
      GetHeader()[0] = (byte)((int)priority << 2 | (acknowledge ? 2 : 0) | (broadcast ? 1 : 0));
      GetHeader()[1] = 235;
      GetHeader()[2] = service;
      GetHeader()[3] = function;
      GetHeader()[4] = index;
      Buffer.BlockCopy(id, 0, GetHeader(), 5, id.Length);
      deviceId = id;
      // The payload is the last eight header bytes, the index followed by the seven-byte id.
      SetPayload(new byte[GetHeader().Length - 4]);
      Buffer.BlockCopy(GetHeader(), 4, GetPayload(), 0, GetPayload().Length);
   }
}
