/*
 * Describes one entry read from an fqd source. The constructor pulls a key identifier out of the
 * source and records whether the entry is complete. Equals and GetHashCode both compare on key
 * bytes, and the hash code is computed once and then reused. Equals first tries cheap rejects:
 * cached hash codes, then algorithm identifiers. ToString writes a multi-line text made of header
 * fields, a byte array split into 20-byte lines, each extension formatted by its identifier, and a
 * set of certificates.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal sealed partial class CertificateDetails
	: ResourceBase3
{
	private readonly fqd source;
	private readonly byte[] keyId;
	private readonly bool isComplete;

	private string description;

	private ParseState parseState;
	private volatile bool isHashCodeSet;
	private volatile int cachedHashCode;

	public CertificateDetails(fqd source)
	{
		this.source = source;
		try
		{
			// When the source yields no value, keyId stays null instead of failing.
			ValueEquality value = source.dvmp().__n8fb820d2486a53b1b0563a1b();
			keyId = value != null
				? value.aawz(StringResolver2.tec(-1666943934))
				: null;

			isComplete = __ne1f4ebd099b956067ed02b21();
		}
		catch (Exception e)
		{
			// Any failure during construction becomes a bjy whose message is a resolved prefix
			// followed by the original exception's text. The original is only embedded as text,
			// not attached as an inner exception.
			throw new bjy(StringResolver2.tec(-1666636875) + e);
		}
	}

	public override bool Equals(
		object obj)
	{
		if (this == obj)
		{
			return true;
		}

		if (!(obj is CertificateDetails other))
		{
			return false;
		}

		// When both hash codes are already cached, different codes prove inequality. Equal codes
		// still fall through to the byte comparison below.
		if (isHashCodeSet && other.isHashCodeSet)
		{
			if (cachedHashCode != other.cachedHashCode)
			{
				return false;
			}
		}
		else if (parseState == null || other.parseState == null)
		{
			// The algorithm identifiers are checked only when this side has one. A null identifier
			// here skips the check instead of rejecting.
			AddressResolver thisAlgID = source.dvmq();
			if (thisAlgID != null)
			{
				if (!thisAlgID.bmih((Asn1Container)other.source.dvmq()))
					return false;
			}
		}

		byte[] thisKey = duqx().amwq();
		byte[] otherKey = other.duqx().amwq();

		// Null key bytes on either side make the result false, so only a reference-equal object
		// matches such an entry.
		return thisKey is not null && otherKey is not null && HashHelper2.bwhm(thisKey, otherKey);
	}

	public override int GetHashCode()
	{
		// cachedHashCode is written before the volatile flag, so another thread that sees the flag
		// set also reads the stored value.
		if (!isHashCodeSet)
		{
			byte[] hashableKeyId = duqx().amwq();
			cachedHashCode = HashHelper2.bwhm(hashableKeyId);
			isHashCodeSet = true;
		}
		return cachedHashCode;
	}

	public override string ToString()
	{
		StringBuilder buf = new StringBuilder(StringResolver2.tec(-1666637159));
		buf.Append(__na233723b23a093f56d8d128b()).AppendLine();
		buf.Append(StringResolver2.tec(-1666637369)).Append(__n15e6092ef6c8e4e9dc8dc2f7()).AppendLine();
		buf.Append(StringResolver2.tec(-1666637129)).Append(__n2f0dc20eaae9a10aa9e68662()).AppendLine();
		buf.Append(StringResolver2.tec(-1666637227)).Append(__n2778a7438e69fd4f06996df9()).AppendLine();
		buf.Append(StringResolver2.tec(-1666637475)).Append(__ne51e36a878516bf69cab79df()).AppendLine();
		byte[] bytes = __nbf119095cc211b19a97592de();
		buf.Append(StringResolver2.tec(-1666637445));
		// The first line covers offsets 0 to 19. Each later line starts 20 bytes further on and
		// takes the smaller of 20 and the bytes left. For example, 45 bytes give lines at 0 (20
		// bytes), 20 (20 bytes) and 40 (5 bytes).
		buf.AppendLine(Base64Helper.bbls(bytes, 0, 20));
		for (int i = 20; i < bytes.Length; i += 20)
		{
			int remainder = Math.Min(20, bytes.Length - i);
			buf.Append(StringResolver2.tec(-1666637543));
			buf.AppendLine(Base64Helper.bbls(bytes, i, remainder));
		}
		AttributeCollection extensions = source.baya().dxcz();
		if (extensions != null)
		{
			IEnumerator<ObjectIdentifier> e = extensions.dzaz().GetEnumerator();
			bool hasExtensions = e.MoveNext();
			if (hasExtensions)
			{
				buf.AppendLine(StringResolver2.tec(-1666637197));
			}

			// An empty set has no current extension, so the loop runs only when there is one.
			if (hasExtensions) do
			{
				ObjectIdentifier oid = e.Current;
				TypeHandler ext = extensions.drgf(oid);

				// An extension without a value adds only a line break. Otherwise its value is
				// parsed and printed with the formatter chosen by its identifier.
				if (ext.dxdj() != null)
				{
					Asn1Container str = msf.cvan(ext.dxdj());

					buf.Append(StringResolver2.tec(-1666637616)).Append(ext.cmcm()).Append(StringResolver2.tec(-1666637577));
					try
					{
						if (oid.bmih((Asn1Container)AttributeCollection.drez))
						{
							buf.Append(new PrefixedBigIntegerText(AlgorithmId.xoo(str).dtxz())).AppendLine();
						}
						else if (oid.bmih((Asn1Container)AttributeCollection.Identifier12))
						{
							buf.Append(StringResolver2.tec(-1666637296) + new PrefixedBigIntegerText(AlgorithmId.xoo(str).dtxz())).AppendLine();
						}
						else if (oid.bmih((Asn1Container)AttributeCollection.drfe))
						{
							buf.Append(OptionalFieldsSequence.dqze((BoxCollection2)(object)str)).AppendLine();
						}
						else if (oid.bmih((Asn1Container)AttributeCollection.Identifier16))
						{
							// Identifier16 and Identifier22 share the same formatter.
							buf.Append(PredicateFilter.dovs((BoxCollection2)(object)str)).AppendLine();
						}
						else if (oid.bmih((Asn1Container)AttributeCollection.Identifier22))
						{
							buf.Append(PredicateFilter.dovs((BoxCollection2)(object)str)).AppendLine();
						}
						else
						{
							// Identifiers not matched above print their own text followed by a
							// generic rendering of the parsed value.
							buf.Append(oid.xge());
							buf.Append(StringResolver2.tec(-1666637696)).Append(nap.cwcv((ValueEquality)str)).AppendLine();
						}
					}
					catch (Exception)
					{
						// A failure while formatting one value prints the identifier with a fixed
						// resolved placeholder, so the remaining extensions are still written.
						buf.Append(oid.xge());
						buf.Append(StringResolver2.tec(-1666637696)).Append(StringResolver2.tec(-1666637680)).AppendLine();
					}
				}
				else
				{
					buf.AppendLine();
				}
			}
			while (e.MoveNext());
		}

		// The set may be null. Each element is appended through its own string conversion, one per
		// line.
		ISet<acb> certSet = __nd0b630edb3f5ae6fdbe3f9c3();

		if (certSet is not null)
		{
			foreach (acb cert in certSet)
			{
				buf.Append(cert);
				buf.AppendLine();
			}
		}

		return buf.ToString();
	}

	/// <summary>
	/// Couples a byte array with a bjy error. Equals only checks whether a ParseState is present,
	/// never its contents.
	/// </summary>
	private sealed class ParseState
	{
		private readonly byte[] data;
		private readonly bjy error;

		internal ParseState(byte[] data, bjy error)
		{
			this.data = data;
			this.error = error;
		}
	}
}
