/*
 * Loads a versioned item container and answers lookups over it. ReadFromStream decompresses a
 * header that lists each item's names, aliases, numeric categories and label. It then reads one
 * length-prefixed blob per item and wraps each in an ItemRecord, which keeps the blob until
 * Materialize first deserializes it with the shared serializer. Every lookup calls EnsureLoaded
 * first and treats a null record list as empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using ns60;
using ns62;
using ns65;
#nullable disable
internal class ItemCollection4<T0> : ParseResult<IList<T0>>, ILookupProvider<T0> where T0 : Class2167, new()
{
  /// <summary>
  /// Shared by every ItemRecord that ReadFromStream creates; records built from T0 instances never
  /// use it.
  /// </summary>
  private readonly ParseResult<T0> serializer;
  /// <summary>
  /// Null means not loaded or unavailable; ReadFromStream appends to it, and lookups scan it in
  /// insertion order.
  /// </summary>
  private IList<ItemCollection4<T0>.ItemRecord> records;

  protected ItemCollection4(DatabaseSchema info, ParseResult<T0> itemSerializer) : base(info) => this.serializer = itemSerializer;

  public ItemCollection4(DatabaseSchema info, IEnumerable<T0> items) : base(info)
  {
    // The list is built here, so EnsureLoaded finds it non-null and returns at once for
    // collections made this way.
    if (items == null)
      throw new ArgumentNullException();
    this.records = new List<ItemCollection4<T0>.ItemRecord>();
    foreach (T0 item in items)
    {
      ItemCollection4<T0>.ItemRecord record = new ItemCollection4<T0>.ItemRecord(item);
      this.records.Add(record);
    }
  }

  protected override ParseResult<IList<T0>>.ParseOutcome ReadFromStream(Stream stream)
  {
    // Parsed records are appended to the existing list, so the list must already exist.
    if (this.records == null)
      throw new NotSupportedException();
    try
    {
      // The version byte picks the width of the header length; any other value, including -1 at
      // end of stream, leaves the switch and yields const_2.
      int version = stream.ReadByte();
      switch (version)
      {
        case 5:
        case 6:
        case 7:
          bool hasShortHeader = version == 5;
          List<List<string>> namesPerItem = new List<List<string>>();
          List<List<string>> aliasesPerItem = new List<List<string>>();
          List<List<ushort>> categoriesPerItem = new List<List<ushort>>();
          List<string> labels = new List<string>();
          byte[] iv = new byte[16];
          // A 16-byte IV follows the version byte and is passed to the stream factory together
          // with the version and header length.
          stream.ReadExactly(iv, 0, 16);
          int headerLength;
          if (hasShortHeader)
          {
            // Version 5 stores a 2-byte little-endian length: bytes 0x10 0x02 give 16 + (2 << 8) =
            // 528.
            headerLength = stream.ReadByte() + (stream.ReadByte() << 8);
          }
          else
          {
            // Versions 6 and 7 use 4 little-endian bytes, lowest first.
            headerLength = stream.ReadByte() + (stream.ReadByte() << 8) + (stream.ReadByte() << 16) + (stream.ReadByte() << 24);
          }
          // Fixed before the header is read, because the position after the wrapped readers are
          // disposed need not equal the header end.
          long dataStart = stream.Position + (long) headerLength;
          int itemCount;
          using (Stream headerStream = Storage.StreamFactory.__nd31853af342a86a2e9f4f4ca(this.class907_0, version, iv, stream, headerLength))
          {
            using (DeflateStream zipStream = new DeflateStream(headerStream, CompressionMode.Decompress))
            {
              using (BufferedStream input = new BufferedStream((Stream) zipStream, 32768 /*0x8000*/))
              {
                using (BinaryReader binaryReader = new BinaryReader((Stream) input))
                {
                  // Every count is a UInt16, so a file holds at most 65535 items and each item at
                  // most 65535 names, aliases or categories. Strings use BinaryReader's
                  // length-prefixed UTF-8 format.
                  itemCount = (int) binaryReader.ReadUInt16();
                  for (int itemIndex = 0; itemIndex < itemCount; ++itemIndex)
                  {
                    List<string> names = new List<string>();
                    int nameCount = (int) binaryReader.ReadUInt16();
                    for (int nameIndex = 0; nameIndex < nameCount; ++nameIndex)
                    {
                      string name = binaryReader.ReadString();
                      names.Add(name);
                    }
                    namesPerItem.Add(names);
                    List<string> aliases = new List<string>();
                    int aliasCount = (int) binaryReader.ReadUInt16();
                    for (int aliasIndex = 0; aliasIndex < aliasCount; ++aliasIndex)
                    {
                      string alias = binaryReader.ReadString();
                      aliases.Add(alias);
                    }
                    aliasesPerItem.Add(aliases);
                    List<ushort> categories = new List<ushort>();
                    int categoryCount = (int) binaryReader.ReadUInt16();
                    for (int categoryIndex = 0; categoryIndex < categoryCount; ++categoryIndex)
                    {
                      ushort category = binaryReader.ReadUInt16();
                      categories.Add(category);
                    }
                    categoriesPerItem.Add(categories);
                    labels.Add(binaryReader.ReadString());
                  }
                }
              }
            }
          }
          // Jumps to the end of the header, however far the decompressing readers consumed the
          // stream.
          stream.Position = dataStart;
          int recordIndex = 0;
          while (recordIndex < itemCount)
          {
            // Once the stream ends, every ReadByte returns -1, so the top byte adds -1 << 24 and
            // the sum turns negative. A negative length and a length beyond the remaining bytes
            // both raise EndOfStreamException, which this method does not catch.
            int dataLength = stream.ReadByte() + (stream.ReadByte() << 8) + (stream.ReadByte() << 16) + (stream.ReadByte() << 24);
            if (dataLength < 0 || (long) dataLength > stream.Length - stream.Position)
              throw new EndOfStreamException();
            byte[] data = new byte[dataLength];
            stream.ReadExactly(data, 0, data.Length);
            // Blob i pairs with the i-th header entry. The header's itemCount drives this loop, so
            // every per-item list has an entry at each index.
            ItemCollection4<T0>.ItemRecord record = new ItemCollection4<T0>.ItemRecord(this.serializer, namesPerItem[recordIndex], aliasesPerItem[recordIndex], categoriesPerItem[recordIndex], labels[recordIndex], data);
            this.records.Add(record);
            ++recordIndex;
          }
          return new ParseResult<IList<T0>>.ParseOutcome(ParseStatus.const_0);
      }
    }
    catch (CryptographicException)
    {
      // Only a CryptographicException, for example from the header stream, is turned into const_1;
      // other exceptions propagate to the caller.
      return new ParseResult<IList<T0>>.ParseOutcome(ParseStatus.const_1);
    }
    return new ParseResult<IList<T0>>.ParseOutcome(ParseStatus.const_2);
  }

  protected override void WriteItems(IList<T0> items, Stream stream)
  {
    throw new NotSupportedException();
  }

  protected virtual ParseStatus GetInitialStatus() => throw new NotSupportedException();

  /// <summary>
  /// When records is null it becomes an empty list, and GetInitialStatus decides what happens next;
  /// that method throws unless a subclass overrides it. A result of const_3 resets the list to
  /// null, so later lookups return empty results or false.
  /// </summary>
  private void EnsureLoaded()
  {
    if (this.records != null)
      return;
    this.records = new List<ItemCollection4<T0>.ItemRecord>();
    if (this.GetInitialStatus() != ParseStatus.const_3)
      return;
    this.records = null;
  }

  /// <summary>
  /// Unlike the lookups, this does not call EnsureLoaded, so when the list is null the item is
  /// silently dropped.
  /// </summary>
  public void AddItem(T0 item)
  {
    if (this.records == null)
      return;
    ItemCollection4<T0>.ItemRecord record = new ItemCollection4<T0>.ItemRecord(item);
    this.records.Add(record);
  }

  public int CountItems()
  {
    this.EnsureLoaded();
    return this.records == null ? 0 : this.records.Count;
  }

  public IList<T0> GetAll2()
  {
    List<T0> items = new List<T0>();
    this.EnsureLoaded();
    if (this.records == null)
      return items;
    foreach (ItemCollection4<T0>.ItemRecord record in this.records)
      items.Add(record.Materialize());
    return items;
  }

  public bool HasName(string name)
  {
    if (string.IsNullOrEmpty(name))
      return false;
    this.EnsureLoaded();
    if (this.records == null)
      return false;
    // Prefix matching is skipped when the name parses as an int or NameClassifier.dijr returns
    // true. For record name "abc", "abcdef" matches, but "123" does not match the name "12". An
    // empty string among a record's names would prefix-match every other query.
    bool isNumber = int.TryParse(name, out int _);
    bool isClassified = NameClassifier.dijr(name);
    foreach (ItemCollection4<T0>.ItemRecord record in this.records)
    {
      if (!isNumber && !isClassified)
      {
        foreach (string prefix in record.Names)
        {
          if (name.StartsWith(prefix))
            return true;
        }
      }
      // The exact match is checked even for numeric or classified names.
      if (record.Names.Contains(name))
        return true;
    }
    return false;
  }

  public bool HasAlias(string alias)
  {
    if (string.IsNullOrEmpty(alias))
      return false;
    this.EnsureLoaded();
    if (this.records == null)
      return false;
    foreach (ItemCollection4<T0>.ItemRecord record in this.records)
    {
      if (record.Aliases.Contains(alias))
        return true;
    }
    return false;
  }

  public bool HasCategory(ushort category)
  {
    // Category 0 is never reported present, though FindById still matches it.
    if ((int) category == 0)
      return false;
    this.EnsureLoaded();
    if (this.records == null)
      return false;
    foreach (ItemCollection4<T0>.ItemRecord record in this.records)
    {
      if (record.Categories.Contains(category))
        return true;
    }
    return false;
  }

  private HashSet<ItemCollection4<T0>.ItemRecord> FindRecordsByNames(IEnumerable<string> names)
  {
    // The HashSet keeps a record once even when several names, or both its prefix and exact rules,
    // match it. ItemRecord does not override Equals, so duplicates are judged by reference, and
    // the result order is not defined.
    HashSet<ItemCollection4<T0>.ItemRecord> matches = new HashSet<ItemCollection4<T0>.ItemRecord>();
    this.EnsureLoaded();
    if (this.records == null)
      return matches;
    foreach (string name in names)
    {
      // The same prefix rule as in HasName, applied to each queried name on its own.
      int num = int.TryParse(name, out int _) ? 1 : 0;
      bool isClassified = NameClassifier.dijr(name);
      foreach (ItemCollection4<T0>.ItemRecord record in this.records)
      {
        if (num == 0 && !isClassified)
        {
          foreach (string prefix in record.Names)
          {
            if (name.StartsWith(prefix))
              matches.Add(record);
          }
        }
        if (record.Names.Contains(name))
          matches.Add(record);
      }
    }
    return matches;
  }

  public IList<T0> FindByName(string name)
  {
    // An empty or null name returns an empty list without loading the records.
    return !string.IsNullOrEmpty(name) ? this.FindAllByNames(new List<string>()
    {
      name
    }) : new List<T0>();
  }

  public List<T0> FindAllByNames(IEnumerable<string> names)
  {
    // Each match is materialized; a record whose deserialization failed contributes a null.
    return this.FindRecordsByNames(names).Select<ItemCollection4<T0>.ItemRecord, T0>(record => record.Materialize()).ToList<T0>();
  }

  public List<byte[]> FindAllBlobsByNames(IEnumerable<string> names)
  {
    // GetRawData returns null for records that were already materialized or built from a T0, so
    // this list can contain nulls.
    return this.FindRecordsByNames(names).Select<ItemCollection4<T0>.ItemRecord, byte[]>(record => record.GetRawData()).ToList<byte[]>();
  }

  private HashSet<ItemCollection4<T0>.ItemRecord> FindRecordsByAliases(IEnumerable<string> aliases)
  {
    HashSet<ItemCollection4<T0>.ItemRecord> matches = new HashSet<ItemCollection4<T0>.ItemRecord>();
    this.EnsureLoaded();
    if (this.records == null)
      return matches;
    foreach (string alias in aliases)
    {
      foreach (ItemCollection4<T0>.ItemRecord record in this.records)
      {
        // Aliases match exactly only; there is no prefix rule as there is for names.
        if (record.Aliases.Contains(alias))
          matches.Add(record);
      }
    }
    return matches;
  }

  public List<T0> FindByAlias(string alias)
  {
    return !string.IsNullOrEmpty(alias) ? this.FindAllByAliases(new List<string>()
    {
      alias
    }) : new List<T0>();
  }

  public List<T0> FindAllByAliases(IEnumerable<string> aliases)
  {
    return this.FindRecordsByAliases(aliases).Select<ItemCollection4<T0>.ItemRecord, T0>(record => record.Materialize()).ToList<T0>();
  }

  public List<byte[]> FindAllBlobsByAliases(IEnumerable<string> aliases)
  {
    return this.FindRecordsByAliases(aliases).Select<ItemCollection4<T0>.ItemRecord, byte[]>(record => record.GetRawData()).ToList<byte[]>();
  }

  /// <summary>
  /// Matches records by category, including 0, which HasCategory rejects.
  /// </summary>
  public IList<T0> FindById(ushort category)
  {
    List<T0> items = new List<T0>();
    this.EnsureLoaded();
    if (this.records != null)
    {
      foreach (ItemCollection4<T0>.ItemRecord record in this.records)
      {
        if (record.Categories.Contains(category))
          items.Add(record.Materialize());
      }
    }
    return items;
  }

  /// <summary>
  /// Only records with a non-empty label are returned, while GetAll2 returns every record.
  /// </summary>
  public IList<T0> GetAll()
  {
    List<T0> items = new List<T0>();
    this.EnsureLoaded();
    if (this.records != null)
    {
      foreach (ItemCollection4<T0>.ItemRecord record in this.records)
      {
        if (!string.IsNullOrEmpty(record.Label))
          items.Add(record.Materialize());
      }
    }
    return items;
  }

  /// <summary>
  /// Either wraps an undeserialized blob plus its header metadata, or an existing T0 whose metadata
  /// is read from the entity's own fields.
  /// </summary>
  private sealed class ItemRecord
  {
    private readonly ParseResult<T0> serializer;
    public readonly IList<string> Names;
    public readonly IList<string> Aliases;
    public readonly IList<ushort> Categories;
    public readonly string Label;
    private byte[] rawData;
    private T0 item;

    public ItemRecord(
      ParseResult<T0> itemSerializer,
      IList<string> names,
      IList<string> aliases,
      IList<ushort> categories,
      string label,
      byte[] data)
    {
      this.serializer = itemSerializer;
      this.Names = names;
      this.Aliases = aliases;
      this.Categories = categories;
      this.Label = label;
      this.rawData = data;
    }

    public ItemRecord(T0 entity)
    {
      this.item = entity;
      // These assignments keep references to the entity's lists, so later changes to those lists
      // show up in lookups.
      this.Names = entity.names;
      this.Aliases = entity.aliases;
      this.Categories = entity.categories;
      this.Label = entity.label;
    }

    public T0 Materialize()
    {
      // Deserializes at most once: the blob is read only while no item exists yet.
      if (this.rawData != null && (object) this.item == null)
      {
        using (MemoryStream input = new MemoryStream(this.rawData, false))
        {
          ParseResult<T0>.ParseOutcome result = this.serializer.Read((Stream) input);
          if (result.enum19_0 == ParseStatus.const_0)
            this.item = result.gparam_0;
        }
        // The blob is cleared even when the read fails, so a failed record keeps returning null
        // without retrying.
        this.rawData = null;
      }
      return this.item;
    }

    public byte[] GetRawData() => this.rawData;
  }
}
