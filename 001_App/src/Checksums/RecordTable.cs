/*
 * Keeps a named, lazily loaded table of records whose raw bytes are decoded only when asked for.
 * EnsureLoaded creates the cache list and calls ftw with the stored name; a NotFound outcome
 * leaves the table unloaded. FindByKey then returns records whose key list contains the key,
 * decoding each through its CachedRecord. Serialize always throws NotSupportedException. A static
 * regex is built once per closed generic type.
 */
namespace Checksums
{
    #region Imports

            using System;
            using System.Collections.Generic;
            using System.IO;
            using System.Text.RegularExpressions;
            using App.Chat;
            using Messaging;
            using Persistence.Markers;
            using Persistence.Sprites;
            using Routing;
            using Sockets;
        #endregion

    internal sealed partial class RecordTable<T>
        : ObjectWriterBase<IList<T>>
        where T : IRecord, new()
    {
        /// <summary>
        /// An empty name throws just as null does. The codec is stored as given.
        /// </summary>
        public RecordTable(CodecKind kind, CodecBase<T> codec, string name) : base(kind)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException();
            }
            afvz = codec;
            afwa = name;
        }

        protected override void Serialize(IList<T> items, Stream stream)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns at once when the list already exists. The list is created before ftw runs; if
        /// ftw reports NotFound the field returns to null, so the next call retries the load.
        /// </summary>
        private void EnsureLoaded()
        {
            if (afwb != null)
            {
                return;
            }
            afwb = new List<CachedRecord>();

            var outcome = ftw(afwa);
            if (outcome.fty == Status.NotFound)
            {
                afwb = null;
            }
        }

        /// <summary>
        /// Hands the shared static regex and the value to RegexMatcher.awkk and returns its result.
        /// </summary>
        private static bool IsMatch(string value)
        {
            RegexMatcher matcher = RegexMatcher.awkk;
            return matcher.Invoke(afwc, value);
        }

        /// <summary>
        /// Null or empty text returns a new empty list without further work. Otherwise the text is
        /// passed on as a one-element sequence.
        /// </summary>
        public IList<T> ParseNames(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new List<T>();
            }

            var names = new List<string>();
            names.Add(text);
            return this.__n620bfdaa346b088fb49998d9((IEnumerable<string>)names);
        }

        /// <summary>
        /// Triggers loading first. An unloaded table yields an empty list, and matching records are
        /// decoded in cache order.
        /// </summary>
        public IList<T> FindByKey(ushort key)
        {
            var result = new List<T>();
            this.EnsureLoaded();
            if (afwb == null)
            {
                return result;
            }

            foreach (var record in afwb)
            {
                if (record.afwg.Contains(key))
                {
                    result.Add(record.Materialize());
                }
            }
            return result;
        }

        /// <summary>
        /// A static constructor runs once per closed type, so each RecordTable&lt;T&gt;
        /// instantiation builds its own regex from AddressCodec.azxn.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "<Pending>")]
        static RecordTable()
        {
            afwc = new System.Text.RegularExpressions.Regex(AddressCodec.azxn(1804681019));
        }

        private sealed partial class CachedRecord
        {
            public CachedRecord(CodecBase<T> codec, IList<string> names, IList<string> aliases, IList<ushort> keys, byte[] data)
            {
                afwd = codec;
                afwe = names;
                afwf = aliases;
                afwg = keys;
                afwh = data;
            }

            /// <summary>
            /// Decodes at most once. The raw bytes are dropped after the first attempt whether or
            /// not it succeeded, so a failed decode returns default(T) on this and every later
            /// call.
            /// </summary>
            public T Materialize()
            {
                if (afwh == null || afwi != null)
                {
                    return afwi;
                }

                byte[] data = afwh;
                // The stream is read-only over the stored bytes; only a Success outcome from the
                // codec sets the cached value.
                using (var stream = new MemoryStream(data, false))
                {
                    var outcome = afwd.ftx(stream);
                    if (outcome.fty == Status.Success)
                    {
                        afwi = outcome.ftz;
                    }
                }
                afwh = null;
                return afwi;
            }
        }
    }
}
