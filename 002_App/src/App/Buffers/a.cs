namespace App.Buffers
{
    using System;
    internal sealed partial class TaggedValue : App.Transport.Value
    {
        public TaggedValue(o.ValueSequence items) : base()
        {
            // Items are read in a fixed order: an optional identifier, an optional number,
            // optional content, and then a mandatory end marker as the last item. Each optional
            // item that is present advances the index.
            int index = 0;
            App.Transport.Value item = bo.AppHelpers.GetItem(items, index);
            if (item is App.Transport.ObjectIdentifier oid)
            {
                this.identifier = oid;
                ++index;
                item = bo.AppHelpers.GetItem(items, index);
            }
            if (item is Primitives.BytesValue value)
            {
                this.number = value;
                ++index;
                item = bo.AppHelpers.GetItem(items, index);
            }
            if (!(item is aw.EndMarker))
            {
                this.content = item;
                ++index;
                item = bo.AppHelpers.GetItem(items, index);
            }
            // The end marker must be the final item. Extra items, or a sequence with no marker at
            // index, are rejected.
            if (bo.AppHelpers.GetCount(items) != index + 1)
            {
                throw new System.ArgumentException(bo.AppHelpers.GetString(1736555190), bo.AppHelpers.GetString(958448256));
            }
            if (!(item is aw.EndMarker marker))
            {
                throw new System.ArgumentException(bo.AppHelpers.GetString(1522423620), bo.AppHelpers.GetString(1644705491));
            }
            bo.AppHelpers.ReadInto(marker.Items, this);
            // Only versions 0 to 2 are accepted after the marker's items are read into this
            // instance.
            if (this.version < 0 || this.version > 2)
            {
                throw new System.InvalidOperationException(bo.AppHelpers.GetString(1753664204));
            }
            this.trailer = bo.AppHelpers.ReadTrailer(marker);
        }
    }
}
namespace Primitives
{
    using System;
    internal sealed partial class BytesValue : App.Transport.Value
    {
        public BytesValue(int value) : base()
        {
            bytes = bo.AppHelpers.ToBytes(bo.AppHelpers.ToBuffer((long) value));
        }
        public BytesValue(am.ByteBuffer buffer) : base()
        {
            if (buffer == null)
            {
                throw new System.ArgumentNullException(bo.AppHelpers.GetString(226021112));
            }
            bytes = bo.AppHelpers.ToBytes(buffer);
        }
        public BytesValue(byte[] value) : base()
        {
            bytes = value;
        }
        internal override void WriteTo(Stores.EncodingWriter writer)
        {
            // Written with tag 2, with the raw bytes as content.
            int tag = 2;
            byte[] data = bytes;
            bo.AppHelpers.WriteElement(writer, tag, data);
        }
        protected override int GetTag()
        {
            byte[] data = bytes;
            int hash = bo.AppHelpers.HashBytes(data);
            return hash;
        }
        protected override bool MatchesValue(App.Transport.Value other)
        {
            BytesValue that = other as BytesValue;
            if (that == null)
            {
                return false;
            }
            bool equal = bo.AppHelpers.BytesEqual(this.bytes, that.bytes);
            return equal;
        }
        public override string FormatValue()
        {
            TextGetter getter = TextGetter.Format;
            am.ByteBuffer buffer = new am.ByteBuffer(this.bytes);
            string text = getter.Invoke(buffer);
            return text;
        }
    }
}
namespace App.Core
{
    using System;
    internal sealed partial class NullValue : Stores.Primitive
    {
        protected internal NullValue(int unused) : base()
        {
            content = new byte[0];
        }
        internal override void WriteTo(Stores.EncodingWriter writer)
        {
            // Written with tag 5 and empty content. All NullValue instances compare equal and
            // share the constant hash -1.
            int tag = 5;
            byte[] data = content;
            bo.AppHelpers.WriteElement(writer, tag, data);
        }
        protected override bool MatchesValue(App.Transport.Value other)
        {
            bool same = other is NullValue;
            return same;
        }
        protected override int GetTag()
        {
            int tag = -1;
            return tag;
        }
        static NullValue()
        {
            int unused = 0;
            NullValue instance = new NullValue(unused);
            Instance = instance;
        }
    }
}
namespace App.Transport
{
    using System;
    using System.Text;
    internal sealed partial class ObjectIdentifier : Value
    {
        public ObjectIdentifier(string text) : base()
        {
            if (text == null)
            {
                throw new System.ArgumentNullException(bo.AppHelpers.GetString(948056728));
            }
            if (!bo.AppHelpers.IsValidIdentifier(text))
            {
                throw new System.FormatException( string.Concat(bo.AppHelpers.GetString(581540510), text, bo.AppHelpers.GetString(1819050948)));
            }
            this.identifierText = text;
        }
        internal ObjectIdentifier(ObjectIdentifier parent, string arc) : base()
        {
            if (!bo.AppHelpers.IsValidArc(arc, 0))
            {
                throw new System.ArgumentException( string.Concat(bo.AppHelpers.GetString(1725157343), arc, bo.AppHelpers.GetString(1915813355)), bo.AppHelpers.GetString(413042273));
            }
            // A child identifier is the parent's text, a separator and the validated arc.
            this.identifierText = string.Concat(parent.identifierText, bo.AppHelpers.GetString(696366577), arc);
        }
        internal ObjectIdentifier(byte[] encoded) : base()
        {
            this.identifierText = bo.AppHelpers.DecodeIdentifier(encoded);
            // The input array is cloned so that later changes by the caller do not alter the
            // stored encoding.
            this.encodedBytes = bo.AppHelpers.CloneBytes(encoded);
        }
        static ObjectIdentifier()
        {
            cache = new ObjectIdentifier[1024];
        }
    }
}
namespace App.Errors
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    internal sealed partial class SynchronizedList<T0> : IEnumerable, IList<T0>, ICollection<T0>, IEnumerable<T0>
    {
    }
}
namespace Descriptors
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    internal partial class ConstructedElement : IEnumerable, IList<l.IElement>, ICollection<l.IElement>, IEnumerable<l.IElement>, App.Collections.IEncodable, App.Documents.IComposite, l.IElement
    {
        protected virtual void Dispose(bool disposing)
        {
        }
        public void Add(l.IElement element)
        {
            // The virtual hook runs before the list changes. In PollingChannel it takes the lock,
            // and the matching Dispose(false) at the end releases it, so the two calls must stay
            // paired around every mutation.
            this.NotifyClosing(false);
            List<l.IElement> list = this.elements;
            list.Add(element);
            // When an encoding is already cached, it is extended by appending the new element's
            // bytes rather than re-encoding the whole list. When nothing is cached yet, it stays
            // null.
            if (this.encoded != null)
            {
                byte[][] parts = new byte[2][];
                parts[0] = this.encoded;
                parts[1] = ((App.Collections.IEncodable) element).Data;
                this.encoded = bo.AppHelpers.Concat(parts);
            }
            // The payload depends on the encoded bytes, so the cached payload is dropped on every
            // add.
            this.payloadCache = null;
            this.Dispose(false);
        }
        public bool Remove(l.IElement element)
        {
            throw new System.NotSupportedException();
        }
        l.IElement IList<l.IElement>.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                throw new System.NotSupportedException();
            }
        }
        public virtual Transforms.CacheKey ParsedIdentifier
        {
            get
            {
                // An empty element list, or a first element on an unsupported channel, yields the
                // default key.
                if (this.elements.Count <= 0)
                {
                    return default (Transforms.CacheKey);
                }
                l.IElement first = this.elements[0];
                App.Locks.ChannelInfo channel = first.Channel;
                if (!bd.ChannelRules.IsSupported(channel))
                {
                    return default (Transforms.CacheKey);
                }
                l.IElement head = this.elements[0];
                am.MessageType type = ((App.Collections.IEncodable) head).MessageType;
                if (type != am.MessageType.Diagnostic)
                {
                    return new Transforms.CacheKey(0, o.ValueKind.Basic);
                }
                // Diagnostic messages get the Extended kind only on these three channels; every
                // other supported channel gets Standard.
                if (this.Channel != App.Locks.ChannelInfo.Protocol14 && this.Channel != App.Locks.ChannelInfo.Protocol16 && this.Channel != App.Locks.ChannelInfo.Protocol17)
                {
                    return new Transforms.CacheKey(0, o.ValueKind.Standard);
                }
                return new Transforms.CacheKey(0, o.ValueKind.Extended);
            }
        }
        public byte[] Content
        {
            get
            {
                if (this.payloadCache != null)
                {
                    return this.payloadCache;
                }
                byte[] payload = this.Payload();
                this.payloadCache = payload;
                // Payload() may return null. An empty array is cached instead, so the method is
                // not called again and callers never get null.
                if (this.payloadCache == null)
                {
                    this.payloadCache = new byte[0];
                }
                return this.payloadCache;
            }
        }
        public ConstructedElement()
        {
            elements = new List<l.IElement>();
        }
        public ConstructedElement(am.MessageType type, byte[] data, App.Locks.ChannelInfo channel) : base()
        {
            elements = new List<l.IElement>();
            App.Retry.ElementData element = new App.Retry.ElementData(type, data, channel);
            this.Add(element);
        }
    }
}
namespace Heartbeat
{
    using System;
    using System.Threading;
    internal sealed partial class PollingChannel : Descriptors.ConstructedElement
    {
        public void AddChangeHandler(System.Action<l.IElement> handler)
        {
            System.Action<l.IElement> current = this.changed;
            System.Action<l.IElement> original;
            System.Action<l.IElement> combined;
            do
            {
                // A lock-free add loop. It retries until no other thread has replaced the delegate
                // between the read and the compare-exchange.
                original = current;
                combined = (System.Action<l.IElement>) System.Delegate.Combine(original, handler);
                current = System.Threading.Interlocked.CompareExchange<System.Action<l.IElement>>(ref this.changed, combined, original);
            }
            while ((object) current != (object) original);
        }
        public PollingChannel(bd.RequestBody request) : base()
        {
            syncRoot = new object();
            interval = 100;
            timeout = 5000;
            this.request = request;
        }
        protected override void NotifyClosing(bool closing)
        {
            // The lock is acquired here and released in Dispose, which the base Add calls at its
            // end.
            MonitorCall.Enter.Invoke(this.syncRoot);
            base.NotifyClosing(closing);
        }
        protected override void Dispose(bool disposing)
        {
            // After a normal add, pending data is polled at once. Then a one-shot timer is armed
            // 10 ms out, with period -1 so it never repeats on its own; it is re-armed only while
            // data remains.
            if (!disposing && !this.suspended)
            {
                this.Poll();
                if (this.timer == null)
                {
                    System.Threading.TimerCallback callback = new System.Threading.TimerCallback(this.OnTimer);
                    System.Threading.Timer created = new System.Threading.Timer(callback, null, 10, -1);
                    this.timer = created;
                }
                else if (this.ElementCount > 0 && this.Data.Length != 0)
                {
                    TimerCall.Change.Invoke(this.timer, 10, -1);
                }
            }
            // Disposing while suspended clears the suspension and notifies the request, if there
            // is one.
            if (disposing && this.suspended)
            {
                this.suspended = false;
                if (this.request != null)
                {
                    this.request.Notify(bo.AppHelpers.GetText(1392309314));
                }
            }
            // This releases the lock taken in NotifyClosing, so it runs on every path through this
            // method.
            MonitorCall.Exit.Invoke(this.syncRoot);
            base.Dispose(disposing);
        }
        private void OnTimer(object state)
        {
            MonitorCall.Enter.Invoke(this.syncRoot);
            try
            {
                if (!this.suspended)
                {
                    this.Poll();
                    // The timer reschedules itself only while buffered data is left, so polling
                    // stops once the buffer is drained.
                    if (this.ElementCount > 0 && this.Data.Length != 0)
                    {
                        TimerCall.Change.Invoke(this.timer, 10, -1);
                    }
                }
            }
            finally
            {
                MonitorCall.Exit.Invoke(this.syncRoot);
            }
        }
        /// <summary>
        /// Returns the first count bytes and keeps the rest as a single new element with the same
        /// type and channel. count must not exceed the buffered length.
        /// </summary>
        private byte[] Take(int count)
        {
            MonitorCall.Enter.Invoke(this.syncRoot);
            byte[] result;
            try
            {
                result = new byte[count];
                Native.ArrayCopier.Invoke(this.Data, 0, result, 0, count);
                if (count < this.Data.Length)
                {
                    am.MessageType type = this.MessageType;
                    byte[] rest = new byte[this.Data.Length - count];
                    Native.ArrayCopier.Invoke(this.Data, count, rest, 0, rest.Length);
                    App.Locks.ChannelInfo channel = this.Channel;
                    // Clear and Add both run while the monitor is held. Monitor is re-entrant, so
                    // the nested Enter and Exit from Add stay balanced.
                    this.Clear();
                    App.Retry.ElementData element = new App.Retry.ElementData(type, rest, channel);
                    this.Add(element);
                }
                else
                {
                    this.Clear();
                }
            }
            finally
            {
                MonitorCall.Exit.Invoke(this.syncRoot);
            }
            return result;
        }
    }
}
namespace Descriptors
{
    internal sealed partial class CheckedElement : ConstructedElement
    {
        public TagClass Format
        {
            get
            {
                byte[] data = this.Data;
                // Masks the top two header bits (192 = 0b11000000), which hold the addressing
                // class set by the framing constructors.
                return (TagClass) (data[0] & 192);
            }
        }
        public byte Checksum
        {
            get
            {
                byte[] data = this.Data;
                // The checksum is always the last byte of the stored frame. This getter assumes a
                // non-empty frame.
                return data[this.Data.Length - 1];
            }
        }
        public CheckedElement()
        {
        }
        public CheckedElement(am.MessageType type, byte[] data, App.Locks.ChannelInfo channel) : base()
        {
            App.Retry.ElementData element = new App.Retry.ElementData(type, data, channel);
            this.Add(element);
        }
        public CheckedElement(am.MessageType type, App.Locks.ChannelInfo channel, o.ValueKind kind, byte[] data) : this(type, channel, new Transforms.CacheKey((int) bo.AppHelpers.ToCode(kind), kind), data)
        {
        }
        public CheckedElement(am.MessageType type, App.Locks.ChannelInfo channel, Transforms.CacheKey source, byte[] data) : base()
        {
            if (data.Length > 63)
            {
                throw new System.NotImplementedException();
            }
            // Frame layout: [header][target][source][payload...][checksum]. The header's top two
            // bits carry the addressing class and the low six bits the payload length, which is
            // why the payload is capped at 63 bytes. Example: 5 payload bytes give a 9-byte frame.
            byte[] frame = new byte[3 + data.Length + 1];
            System.Buffer.BlockCopy(data, 0, frame, 3, data.Length);
            // 192 sets both top bits (the class this constructor marks with the fixed target byte
            // 51); adding the length fills the low six bits, e.g. 192 + 5 = 197.
            frame[0] = (byte) (192 + data.Length);
            frame[1] = 51;
            // A non-zero explicit code wins; a zero code falls back to the code derived from the
            // kind.
            frame[2] = source.Code != 0 ? (byte) source.Code : bo.AppHelpers.ToCode(source.Kind);
            // The checksum is the byte-wise sum of every preceding frame byte, wrapping modulo
            // 256. The last slot starts at zero from the array allocation, so it only accumulates.
            // Example: bytes 197, 51, 16 and payload 1, 2 sum to 267, which is stored as 11.
            for (int index = 0; index < frame.Length - 1; ++index)
            {
                frame[frame.Length - 1] = (byte) (frame[frame.Length - 1] + frame[index]);
            }
            App.Retry.ElementData element = new App.Retry.ElementData(type, frame, channel);
            this.Add(element);
        }
        public CheckedElement(am.MessageType type, App.Locks.ChannelInfo channel, Transforms.CacheKey source, Transforms.CacheKey target, byte[] data) : base()
        {
            if (data.Length > 63)
            {
                throw new System.NotImplementedException();
            }
            byte[] frame = new byte[3 + data.Length + 1];
            System.Buffer.BlockCopy(data, 0, frame, 3, data.Length);
            // 128 sets only the top bit, giving the class that ParsedIdentifier treats as
            // Physical, so byte 1 is read back as the target. Example: 128 + 5 = 133.
            frame[0] = (byte) (128 + data.Length);
            frame[1] = target.Code != 0 ? (byte) target.Code : bo.AppHelpers.ToCode(target.Kind);
            frame[2] = source.Code != 0 ? (byte) source.Code : bo.AppHelpers.ToCode(source.Kind);
            for (int index = 0; index < frame.Length - 1; ++index)
            {
                frame[frame.Length - 1] = (byte) (frame[frame.Length - 1] + frame[index]);
            }
            App.Retry.ElementData element = new App.Retry.ElementData(type, frame, channel);
            this.Add(element);
        }
        public override Transforms.CacheKey SourceIdentifier
        {
            get
            {
                if (this.Format == TagClass.None)
                {
                    return default (Transforms.CacheKey);
                }
                // Byte 2 holds the source address in every addressed frame layout.
                byte code = this.Data[2];
                o.ValueKind kind = bo.AppHelpers.ToKind(this.Data[2]);
                return new Transforms.CacheKey((int) code, kind);
            }
        }
        public override Transforms.CacheKey ParsedIdentifier
        {
            get
            {
                if (this.Format == TagClass.None)
                {
                    return default (Transforms.CacheKey);
                }
                // Only physically addressed frames carry a specific target in byte 1. Any other
                // addressed class is reported as a broadcast.
                if (this.Format != TagClass.Physical)
                {
                    return new Transforms.CacheKey(0, o.ValueKind.Broadcast);
                }
                byte code = this.Data[1];
                return new Transforms.CacheKey((int) code, bo.AppHelpers.ToKind(this.Data[1]));
            }
        }
        protected override byte[] Payload()
        {
            // Addressed frames have three header bytes before the payload. A frame whose class is
            // None has only one. In both cases the trailing checksum byte is excluded, so the
            // frame must be at least offset + 1 bytes long.
            byte offset = 3;
            if (this.Format == TagClass.None)
            {
                offset = 1;
            }
            byte[] payload = new byte[this.Data.Length - offset - 1];
            Native.ArrayCopier.Invoke(this.Data, (int) offset, payload, 0, payload.Length);
            return payload;
        }
    }
}
