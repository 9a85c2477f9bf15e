/*
 * Mutable connection settings: two handles, counters, millisecond timeouts and delays, -1 defaults
 * for BackoffFactor and Priority, an empty error-code list and the Default mode.
 */
using System.Collections.Generic;

internal sealed class ConnectionOptions11 : OptionsBase2
{
	public ConnectionHandle OutboundKey;

	public int ProtocolVersion;

	public uint SequenceNumber;

	public ConnectionHandle InboundKey;

	public uint Nonce;

	public int AttemptCount;

	public float BackoffFactor = -1f;

	public int ConnectTimeoutMs = 10000;

	public int ReadTimeoutMs = 30000;

	public int RetryDelayMs = 1000;

	public int Priority = -1;

	/// <summary>
	/// Each instance starts with its own empty list.
	/// </summary>
	public List<int> ErrorCodes = new List<int>();

	public ConnectionMode Mode = ConnectionMode.Default;
}
