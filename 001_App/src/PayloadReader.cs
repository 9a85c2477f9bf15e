/*
 * Parses a stored key record from a BinaryInput. It reads the public part first, then a usage byte
 * that decides whether an algorithm byte, a mode byte, a derivation block and an IV follow, and
 * finally the secret bytes. The second constructor builds the same fields from parts and rejects
 * two inconsistent combinations.
 */
using System;
using System.IO;

internal class PayloadReader : MessageHandlerBase
{
	internal PayloadReader(PacketTag tag, BinaryInput input, bool newFormat) : base(tag, newFormat)
	{
		// The reader for the public part depends on the runtime type, so a SpecialCodec instance
		// reads it with StreamCodec2.
		if (this is SpecialCodec)
		{
			this.publicPart = new StreamCodec2(input, newFormat);
		}
		else
		{
			this.publicPart = new FrameKind(input, newFormat);
		}
		byte b = this.publicPart.__n9e0d76683123f4fa677c1dde();
		this.usage = input.axur();
		// For zsl, and for zsm with a nonzero usage, one extra byte is read and dropped.
		if (b == FrameKind.zsl || (b == FrameKind.zsm && this.usage != 0))
		{
			input.axur();
		}
		// Usage values 255, 254 and 253 are followed by an explicit algorithm byte; any other
		// usage value is itself cast to the algorithm.
		if (this.usage == 255 || this.usage == 254 || this.usage == 253)
		{
			this.algorithm = (Format)input.axur();
		}
		else
		{
			this.algorithm = (Format)this.usage;
		}
		if (this.usage == 253)
		{
			this.aeadMode = (Header2)input.axur();
		}
		// Under zsm with usage 254 or 253, a one-byte length comes before the derivation block,
		// which is parsed from a copy, so parsing stays within that length and a decode failure
		// becomes a ReadException.
		if (b == FrameKind.zsm && (this.usage == 254 || this.usage == 253))
		{
			byte[] array = new byte[input.axur()];
			input.axup(array);
			try
			{
				this.derivation = new BlockReader3(new MemoryStream(array, false));
			}
			catch (DecodeException ex)
			{
				throw new ReadException(StringResolver2.tec(-1666496525), ex);
			}
		}
		else if (this.usage == 255 || this.usage == 254 || this.usage == 253)
		{
			this.derivation = new BlockReader3(input);
		}
		if (this.usage == 253)
		{
			try
			{
				// A mode without a known IV size raises ArgumentException, which is rethrown as
				// ReadException.
				this.iv = new byte[SizeCalc.bpop(this.aeadMode)];
			}
			catch (ArgumentException ex2)
			{
				throw new ReadException(StringResolver2.tec(-1666496626), ex2);
			}
			input.axup(this.iv);
		}
		else if ((this.derivation == null || this.derivation.__n4364802f2fd7198bd9815a7a() != 101 || this.derivation.__n990d1fa969725d2f4ecca9b0() != 1) && this.usage != 0)
		{
			if ((int)this.algorithm < 7)
			{
				this.iv = new byte[8];
			}
			else
			{
				this.iv = new byte[16];
			}
			input.axup(this.iv);
		}
		// Only zsl reads an explicit length; other formats take the remaining secret bytes through
		// axun.
		if (b != FrameKind.zsl)
		{
			this.secretData = input.axun();
			return;
		}
		long num = TimestampReader.dubu(input);
		// Usage 255 or 0 adds 2 to the read length, so 30 becomes 32. Any length above
		// FrameKind.zsi is rejected before the buffer is allocated.
		if (this.usage == 255 || this.usage == 0)
		{
			num += 2L;
		}
		bool flag = num > (long)FrameKind.zsi;
		if (flag)
		{
			throw new ReadException(StringResolver2.tec(-1666496597) + num.ToString() + StringResolver2.tec(-1666496701) + FrameKind.zsi.ToString() + StringResolver2.tec(-1666496677));
		}
		this.secretData = new byte[(int)num];
		input.axup(this.secretData);
	}

	internal PayloadReader(PacketTag tag, FrameKind publicPart, Format algorithm, Header2 aeadMode, int usage, BlockReader3 derivation, byte[] iv, byte[] secretData) : base(tag, publicPart.agcf())
	{
		this.publicPart = publicPart;
		this.algorithm = algorithm;
		this.aeadMode = aeadMode;
		this.usage = usage;
		this.derivation = derivation;
		this.iv = HashHelper2.dwjp(iv);
		this.secretData = secretData;
		// A derivation whose first accessor reports 4 is allowed only with usage 253, and zsm
		// cannot take usage 255; both cases throw after the fields are already set.
		bool flag = derivation != null && derivation.__n4364802f2fd7198bd9815a7a() == 4 && usage != 253;
		if (flag)
		{
			throw new ArgumentException(StringResolver2.tec(-1666496668));
		}
		bool flag2 = publicPart.__n9e0d76683123f4fa677c1dde() == FrameKind.zsm && usage == 255;
		if (flag2)
		{
			throw new ArgumentException(StringResolver2.tec(-1666496738));
		}
	}

	private FrameKind publicPart;

	private readonly byte[] secretData;

	private int usage;

	private Format algorithm;

	private Header2 aeadMode;

	private BlockReader3 derivation;

	private byte[] iv;
}
