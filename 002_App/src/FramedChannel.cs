/*
 * Abstract framed request channel. OnResume wraps the payload in a frame (two-byte big-endian
 * length, channel id, payload, checksum), sends it to the target and can arm a one-shot timeout.
 * OnStartEvent and OnUpdateEvent stamp lastActivity when matching packets arrive. OnTimeout reads
 * that stamp and ends the request with TimedOut if nothing has arrived. Subclasses receive replies
 * through HandleResponse or ParseReply and end the exchange with CompleteSend. ValidateStart
 * checks the link and resets lastActivity, and syncRoot serializes lastActivity and finishing
 * between the timer thread and the event handlers.
 */
using System;
using System.Threading;
using Microsoft.Extensions.Logging;

abstract partial class FramedChannel<T>
	: ServiceStarter<T>
{
	ClientDescriptor outgoingLink;
	TaggedId incomingLink;
	TaggedId peerLink;
	public ushort frameLength;
	public byte channelId;
	int timeout;
	protected byte[] payload;
	/// <summary>
	/// Created disarmed with an infinite due time; OnResume arms it once and OnStopped disarms it.
	/// </summary>
	readonly System.Threading.Timer timer;
	readonly object syncRoot = new object();
	DateTime lastActivity;
	public int sentLength;
	public uint sequenceNumber;
	public ChecksumKind checksumMode = ChecksumKind.Sum;

	protected abstract void HandleResponse(Packet3 packet);
	protected abstract void ParseReply(Packet3 packet);

	protected FramedChannel(byte channelId)
	{
		// Zero is rejected. The id fills byte 2 of every outgoing frame and is matched against
		// byte 2 of replies.
		if (channelId == 0)
		{
			throw new ArgumentOutOfRangeException();
		}
		this.channelId = channelId;
		timer = new System.Threading.Timer(OnTimeout, null, Timeout.Infinite, 0);
	}

	public ClientDescriptor GetOutgoingLink()
	{
		return outgoingLink;
	}

	public void SetOutgoingLink(ClientDescriptor value)
	{
		outgoingLink = value;
	}

	public TaggedId GetIncomingLink()
	{
		return incomingLink;
	}

	public void SetIncomingLink(TaggedId value)
	{
		incomingLink = value;
	}

	public TaggedId GetPeerLink()
	{
		return peerLink;
	}

	public void SetPeerLink(TaggedId value)
	{
		peerLink = value;
	}

	public int GetTimeout()
	{
		return timeout;
	}

	public void SetTimeout(int value)
	{
		timeout = value;
	}

	protected DateTime GetLastActivity()
	{
		lock (syncRoot)
		{
			return lastActivity;
		}
	}

	protected override bool ValidateStart()
	{
		if (GetOutgoingLink() == null || GetOutgoingLink().GetAccess() == AccessFlags.None)
		{
			throw new Exception(CipherTables16.Decode(411304076));
		}

		if (GetOutgoingLink().GetAccess() != AccessFlags.Framed)
		{
			throw new Exception(CipherTables16.Decode(1290416864));
		}

		if (GetIncomingLink() == 0 && GetIncomingLink() == Category.None)
		{
			throw new Exception(CipherTables16.Decode(166961369));
		}

		// A positive retry count that is no greater than the timeout is rejected.
		if (GetRetryCount() > 0 && GetRetryCount() <= GetTimeout())
		{
			throw new Exception(CipherTables16.Decode(1343988568));
		}

		// MinValue means no activity yet, and OnTimeout finishes with TimedOut only while this
		// holds.
		lastActivity = DateTime.MinValue;
		return base.ValidateStart();
	}

	protected sealed override bool OnResume()
	{
		// The length field counts the channel id byte plus the payload, so 3 payload bytes give 4;
		// it excludes the two length bytes and the checksum.
		if (payload is null)
			frameLength = 1;
		else
			frameLength = (ushort)(payload.Length + 1);
		// The numeric value of checksumMode is added as room for trailing checksum bytes after the
		// length bytes and the frameLength bytes.
		byte[] fullParaPkt = new byte[frameLength + (byte)checksumMode + 2];
		fullParaPkt[0] = (byte)(frameLength >> 8);
		fullParaPkt[1] = (byte)frameLength;
		fullParaPkt[2] = channelId;
		if (payload is not null)
			Buffer.BlockCopy(payload, 0, fullParaPkt, 3, payload.Length);
		int sum = 0;
		if (checksumMode == ChecksumKind.Sum)
		{
			// Sums every byte of the array and keeps the low 8 bits in the last byte.
			foreach (byte v in fullParaPkt)
				sum += v;
			fullParaPkt[^1] = (byte)sum;
		}
		else if (checksumMode == ChecksumKind.Crc16)
		{
			byte[] subs = BufferUtil.SubBlock(fullParaPkt, 2, fullParaPkt.Length - 4);
			// Computes a CRC seeded with 0xFFFF over the block starting at byte 2 and stores it
			// high byte first in the last two bytes.
			int val = ComputeCrc(subs, 0xFFFF, subs.Length);
			fullParaPkt[^2] = (byte)(val >> 8);
			fullParaPkt[^1] = (byte)val;
		}
		Packet3 pkt;
		if (GetOutgoingLink().GetAccess() == AccessFlags.Framed)
		{
			pkt = new SegmentList(ConnectionContext.UserData, fullParaPkt, GetOutgoingLink().GetAccess());
		}
		else
		{
			throw new NotSupportedException();
		}
		result.Packets.Add(pkt);
		GetTarget().TryAdvance(pkt, stepWeight);
		// The timer is armed only when retries are nonzero and the timeout is positive, and a
		// period of 0 makes it fire once.
		if (GetRetryCount() != 0 && GetTimeout() > 0)
			timer.Change(GetTimeout(), 0);
		// Kept so OnUpdateEvent can recognize the echo of this frame and find the reply command
		// byte that follows it.
		sentLength = fullParaPkt.Length;
		return true;
	}

	void OnTimeout(object state)
	{
		// Runs on a thread-pool thread. The lock keeps the check and Finish from interleaving with
		// MarkActivity or CompleteSend.
		lock (syncRoot)
		{
			if (lastActivity == DateTime.MinValue)
			{
				GetLogger()?.LogDebug(CipherTables16.Decode(1440323069));
				Finish(RequestResultCode.TimedOut);
			}
		}
	}

	protected sealed override void OnStartEvent(ByteSource2 source, IContextHolder context)
	{
		if (context.GetAccess() == AccessFlags.Framed)
		{
			if (context is SegmentList pkt &&
				pkt.GetSourceId().Equals(GetPeerLink()))
			{
				MarkActivity();
			}
		}
		base.OnStartEvent(source, context);
	}

	protected sealed override void OnUpdateEvent(IObservableState state, Packet3 packet)
	{
		if (packet.GetData() != null && packet.GetData().Length >= 3)
		{
			byte cmdId = packet.GetData()[2];
			// A packet of exactly the sent length is taken as the echo of this frame and is only
			// recorded.
			if (packet.GetData().Length == sentLength)
			{
				MarkActivity();
				result.Packets.Add(packet);
			}
			else if (cmdId == channelId && packet.GetData().Length > 2 + sentLength && packet.GetData()[2 + sentLength] == cmdId + 64)
			{
				MarkActivity();
				result.Packets.Add(packet);
				HandleResponse(packet);
			}
			else if (cmdId == 0xC0 && channelId == 0x80)
			{
				MarkActivity();
				result.Packets.Add(packet);
				HandleResponse(packet);
			}
			else
			{
				// Any other packet of 3 or more bytes goes to ParseReply, while shorter packets
				// skip every branch and go straight to the base.
				MarkActivity();
				result.Packets.Add(packet);
				ParseReply(packet);
			}
		}
		base.OnUpdateEvent(state, packet);
	}

	protected void MarkActivity()
	{
		lock (syncRoot)
		{
			lastActivity = TimerResolution.Now();
		}
	}

	protected void CompleteSend()
	{
		lock (syncRoot)
		{
			Finish(RequestResultCode.Succeeded);
		}
	}

	protected sealed override void OnStopped()
	{
		lock (syncRoot)
		{
			timer.Change(Timeout.Infinite, 0);
		}
		base.OnStopped();
	}
}
