/*
 * Presents an IDictionary through ReadOnlyDictionaryBase by forwarding each lookup, count, copy
 * and enumeration to the wrapped dictionary, so every result reflects its current contents rather
 * than a snapshot.
 */
using System;
using System.Collections.Generic;

#nullable disable

internal sealed class DictionaryAdapter<TKey, TValue> : ReadOnlyDictionaryBase<TKey, TValue> {
  private readonly IDictionary<TKey, TValue> inner;

  /// <summary>
  /// A null dictionary is rejected here, so no member below needs its own null check.
  /// </summary>
  internal DictionaryAdapter(IDictionary<TKey, TValue> inner) => this.inner = inner != null ? inner : throw new ArgumentNullException(StringResolver2.tec(-1666633407));

  public override bool Contains(KeyValuePair<TKey, TValue> item) => this.inner.Contains(item);

  public override bool ContainsKey(TKey key) => this.inner.ContainsKey(key);

  public override void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) => this.inner.CopyTo(array, arrayIndex);

  public override int Count => this.inner.Count;

  public override IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => this.inner.GetEnumerator();

  /// <summary>
  /// Keys and Values build a new KeyCollectionView over the inner collection on every access.
  /// </summary>
  public override ICollection<TKey> Keys => (ICollection<TKey>) new KeyCollectionView<TKey>(this.inner.Keys);

  public override bool TryGetValue(TKey key, out TValue value) => this.inner.TryGetValue(key, out value);

  public override ICollection<TValue> Values => (ICollection<TValue>) new KeyCollectionView<TValue>(this.inner.Values);

  /// <summary>
  /// The indexer hook reads inner[key], so a missing key behaves exactly as the wrapped
  /// dictionary's indexer does.
  /// </summary>
  protected override TValue __ndde868688abb1697439445f8(TKey key) => this.inner[key];
}
