/*
 * Append-only list of ApduCommand items that also implements several frame and record writer
 * interfaces. Both initializing constructors delegate to Initialize. Add appends each new
 * command's bytes to an existing encoding and discards the cached encoding. Remove, Insert,
 * RemoveAt and the indexer setter all throw NotSupportedException, so the order of items is fixed
 * once they are added.
 */
using System;
using System.Collections.Generic;

internal sealed partial class ChunkList : System.Collections.Generic.IList<ApduCommand>, System.Collections.Generic.ICollection<ApduCommand>, System.Collections.Generic.IEnumerable<ApduCommand>, System.Collections.IEnumerable, IFrameWriter, HandshakeReply, ConnectionState, ChangeInfo, IFrameSink, IRecordWriter
{
	private byte[] encoded;

	private byte[] encodedCache;

	private readonly System.Collections.Generic.List<ApduCommand> items = new System.Collections.Generic.List<ApduCommand>();

	public ChunkList()
	{
	}

	public ChunkList(Cipher cipher, ActiveKey key, LogLevel2 level, int length, byte[] data, bool last)
	{
		// This overload passes BackoffMode.None on behalf of callers that do not supply a backoff
		// mode.
		Initialize(cipher, key, level, BackoffMode.None, length, data, last);
	}

	public ChunkList(Cipher cipher, ActiveKey key, LogLevel2 level, BackoffMode backoff, int length, byte[] data, bool last)
	{
		Initialize(cipher, key, level, backoff, length, data, last);
	}

	public System.Collections.Generic.IEnumerator<ApduCommand> GetEnumerator()
	{
		return items.GetEnumerator();
	}

	public void Add(ApduCommand item)
	{
		items.Add(item);
		// The encoding is only extended when one already exists. While encoded is null, Add
		// changes just the list. Otherwise, with two items already encoded, a third item's ToBytes
		// output is appended after theirs.
		bool hasEncoded = encoded != null;
		if (hasEncoded)
		{
			encoded = Base64Helper2.Concat(new byte[][]
			{
				encoded,
				((BaseCommand)item).ToBytes()
			});
		}
		// The cached encoding is dropped after every add, even when encoded stays null, so stale
		// bytes are never reused.
		encodedCache = null;
	}

	public void Clear()
	{
		items.Clear();
		// Clear resets both encodings along with the list.
		encoded = null;
		encodedCache = null;
	}

	public bool Contains(ApduCommand item)
	{
		bool found = items.Contains(item);
		return found;
	}

	public void CopyTo(ApduCommand[] array, int arrayIndex)
	{
		items.CopyTo(array, arrayIndex);
	}

	public bool Remove(ApduCommand item)
	{
		// No removal is allowed, so only Clear can empty the list.
		throw new System.NotSupportedException();
	}

	public int Count
	{
		get
		{
			int count = items.Count;
			return count;
		}
	}

	public bool IsReadOnly
	{
		// This reports false because Add and Clear work, even though every other mutator throws.
		get
		{
			return false;
		}
	}

	public int IndexOf(ApduCommand item)
	{
		int index = items.IndexOf(item);
		return index;
	}

	public void Insert(int index, ApduCommand item)
	{
		throw new System.NotSupportedException();
	}

	public void RemoveAt(int index)
	{
		throw new System.NotSupportedException();
	}

	public ApduCommand this[int index]
	{
		get
		{
			ApduCommand item = items[index];
			return item;
		}
		set
		{
			throw new System.NotSupportedException();
		}
	}
}
