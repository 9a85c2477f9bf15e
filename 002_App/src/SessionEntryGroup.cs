/*
 * Groups packet builders for one session entry. It stores the constructor arguments in fields and
 * starts the packet list with one PacketBuilder built from those same arguments. The two
 * constructors differ only in whether a ClientSettings3 is supplied. Without it, settings stays
 * null and the shorter PacketBuilder constructor is used.
 */
using System.Collections;
using System.Collections.Generic;

internal sealed class SessionEntryGroup
{
	private string source;

	private CipherAlgorithm cipher;

	private ClientSettings3 settings;

	private int index;

	private byte[] payload;

	private bool reliable;

	private KeyExchangeFactory keyExchange;

	private ItemSet checkKeys;

	private ItemSet checkKeysDerived;

	private EntropyRandom random;

	/// <summary>
	/// The initializer runs before either constructor body, so the list already exists when the
	/// first builder is added.
	/// </summary>
	private System.Collections.Generic.IList<PacketBuilder> packets = new global::System.Collections.Generic.List<PacketBuilder>();

	public SessionEntryGroup(int i, KeyExchangeFactory t, string s, CipherAlgorithm d, byte[] p, bool r, ItemSet ck, ItemSet ckd, EntropyRandom rtoCalculator)
	{
		index = i;
		keyExchange = t;
		source = s;
		cipher = d;
		payload = p;
		reliable = r;
		checkKeys = ck;
		checkKeysDerived = ckd;
		random = rtoCalculator;
		// The first builder gets the group's arguments, with a literal false inserted before the
		// reliable flag.
		packets.Add(new PacketBuilder(i, t, s, d, p, false, r, ck, ckd, rtoCalculator));
	}

	public SessionEntryGroup(int i, KeyExchangeFactory t, string s, CipherAlgorithm d, ClientSettings3 trd, byte[] p, bool r, ItemSet ck, ItemSet ckd, EntropyRandom rtoCalculator)
	{
		index = i;
		keyExchange = t;
		source = s;
		cipher = d;
		payload = p;
		reliable = r;
		checkKeys = ck;
		checkKeysDerived = ckd;
		random = rtoCalculator;
		settings = trd;
		// This builder also receives the settings, in the same position as in this constructor's
		// own parameter list.
		packets.Add(new PacketBuilder(i, t, s, d, trd, p, false, r, ck, ckd, rtoCalculator));
	}
}
