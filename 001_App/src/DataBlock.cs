/*
 * A worker on the data channel that stores the session id, signer-info count, status, a
 * certificate list and an attach flag given at construction. Its base receives a name from
 * NameTable and ChannelKind.Data.
 */
using System.Collections.Generic;

sealed class DataBlock : WorkerBase
{
	private readonly int sessionId;

	private readonly int signerInfoCount;

	private readonly ushort status;

	private readonly List<KeyInfo> certificates;

	private readonly bool attachCertificates;

	/// <summary>
	/// Starts empty for each instance.
	/// </summary>
	private readonly Dictionary<KeyInfo, VersionPair> versions = new Dictionary<KeyInfo, VersionPair>();

	private SessionBuffer buffer;

	private List<ContextEntry> contexts;

	private Dictionary<EntryKey, Cell> cells;

	public DataBlock(int sessionId, int signerInfoCount, ushort status, List<KeyInfo> webPkiIntermediateCaCertificates, bool attachCertificates)
		: base(NameTable.Get(1981690024), ChannelKind.Data)
	{
		this.sessionId = sessionId;
		this.signerInfoCount = signerInfoCount;
		this.status = status;
		// The caller's list is stored by reference, so later changes to it show here.
		certificates = webPkiIntermediateCaCertificates;
		this.attachCertificates = attachCertificates;
	}
}
