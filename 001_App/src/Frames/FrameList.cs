/*
 * An append-only list of frame items that behaves as one frame. Its Data is the items' bytes
 * joined in order and cached. Timestamp, mode, flags and descriptors come from the first item.
 * Payload is a cached result of the overridable BuildPayload. Every change runs through Add or
 * Clear, which call the overridable NotifyChanging and NotifyChanged hooks around it. Items are
 * cast to IChunkBacked, so each one must implement that interface.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using App.Chat;
using App.Expressions;
using Compression;
using Descriptors;
using Operands;
using Protocol;
using Serialization;
using Streams;
using Toggles;
namespace Frames
{
	[DefaultMember("Item")]
	internal partial class FrameList: IList<IFrameItem>, IEnumerable, ICollection<IFrameItem>, IEnumerable<IFrameItem>, IChunkBacked, IByteSource, IFrameItem
	{
		protected virtual void NotifyChanging(bool clearing)
		{
		}
		protected virtual void NotifyChanged(bool clearing)
		{
		}
		public IEnumerator<IFrameItem> GetEnumerator()
		{
			return items.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		public void Add(IFrameItem item)
		{
			// The hook runs before the list changes, and NotifyChanged runs after both caches are
			// brought up to date.
			NotifyChanging(false);
			items.Add(item);
			// An existing data cache is extended in place rather than thrown away. The payload
			// cache is cleared, since BuildPayload may depend on the whole frame.
			if (dataCache != null)
			{
				dataCache = AddressCodec.Concat(new byte[][] { dataCache, ((IChunkBacked)item).Data });
			}
			payloadCache = null;
			NotifyChanged(false);
		}
		public void Clear()
		{
			NotifyChanging(true);
			items.Clear();
			dataCache = null;
			payloadCache = null;
			NotifyChanged(true);
		}
		public bool Contains(IFrameItem item)
		{
			return items.Contains(item);
		}
		public void CopyTo(IFrameItem[] array, int arrayIndex)
		{
			items.CopyTo(array, arrayIndex);
		}
		public bool Remove(IFrameItem item)
		{
			// Removal, insertion and replacement all throw, so only Add and Clear change the list,
			// and the caches only need the handling those two give them.
			throw new NotSupportedException();
		}
		int ICollection<IFrameItem>.Count => items.Count;
		bool ICollection<IFrameItem>.IsReadOnly => false;
		public int IndexOf(IFrameItem item)
		{
			return items.IndexOf(item);
		}
		public void Insert(int index, IFrameItem item)
		{
			throw new NotSupportedException();
		}
		public void RemoveAt(int index)
		{
			throw new NotSupportedException();
		}
		IFrameItem IList<IFrameItem>.this[int index]
		{
			get
			{
				return items[index];
			}
			set
			{
				throw new NotSupportedException();
			}
		}
		public DateTime Timestamp
		{
			get
			{
				if (items.Count <= 0)
				{
					return DateTime.MinValue;
				}
				// Timestamp, Mode and Flags use the first item only and return defaults on an
				// empty list.
				return ((IChunkBacked)items[0]).Timestamp;
			}
		}
		public CompactValue Mode
		{
			get
			{
				if (items.Count <= 0)
				{
					return default(CompactValue);
				}
				return ((IChunkBacked)items[0]).Mode;
			}
		}
		public byte[] Data
		{
			get
			{
				if (this.dataCache != null)
				{
					return this.dataCache;
				}
				byte[][] array = new byte[this.items.Count][];
				for (int i = 0; i < this.items.Count; i++)
				{
					array[i] = ((IChunkBacked)this.items[i]).Data;
				}
				// A null join result is stored as an empty array, so later reads return the cache
				// instead of joining again.
				this.dataCache = AddressCodec.Concat(array);
				if (this.dataCache == null)
				{
					this.dataCache = new byte[0];
				}
				return this.dataCache;
			}
		}
		public FlagSet Flags
		{
			get
			{
				if (items.Count <= 0)
				{
					return default(FlagSet);
				}
				return items[0].Flags;
			}
		}
		public virtual FrameDescriptor Source
		{
			get
			{
				if (items.Count <= 0)
				{
					return default(FrameDescriptor);
				}
				// Without the addressing flag, or on an empty list, no source is reported.
				if (!FlagChecks.HasAddressing(items[0].Flags))
				{
					return default(FrameDescriptor);
				}
				CompactValue mode = ((IChunkBacked)items[0]).Mode;
				if (mode == CompactValue.Outbound)
				{
					// Flags must equal one of these three values exactly. A combination of them
					// falls through to Tool.
					if (Flags == FlagSet.Bit14 || Flags == FlagSet.Bit16 || Flags == FlagSet.Bit17)
					{
						return new FrameDescriptor(0, DescriptorKind.ToolAlt);
					}
					return new FrameDescriptor(0, DescriptorKind.Tool);
				}
				else
				{
					// Any mode other than Outbound yields address 0 of kind Module.
					int address = 0;
					DescriptorKind kind = DescriptorKind.Module;
					return new FrameDescriptor(address, kind);
				}
			}
		}
		public virtual FrameDescriptor Target
		{
			get
			{
				if (items.Count <= 0)
				{
					return default(FrameDescriptor);
				}
				if (!FlagChecks.HasAddressing(items[0].Flags))
				{
					return default(FrameDescriptor);
				}
				CompactValue mode = ((IChunkBacked)items[0]).Mode;
				// This mirrors Source: Inbound frames target the tool and all other modes target
				// the module.
				if (mode == CompactValue.Inbound)
				{
					if (Flags == FlagSet.Bit14 || Flags == FlagSet.Bit16 || Flags == FlagSet.Bit17)
					{
						return new FrameDescriptor(0, DescriptorKind.ToolAlt);
					}
					return new FrameDescriptor(0, DescriptorKind.Tool);
				}
				else
				{
					int address = 0;
					DescriptorKind kind = DescriptorKind.Module;
					return new FrameDescriptor(address, kind);
				}
			}
		}
		public byte[] Payload
		{
			get
			{
				if (this.payloadCache != null)
				{
					return this.payloadCache;
				}
				this.payloadCache = this.BuildPayload();
				// A null from BuildPayload is stored as an empty array, so the payload is built
				// only once until the next change.
				if (this.payloadCache == null)
				{
					this.payloadCache = new byte[0];
				}
				return this.payloadCache;
			}
		}
		public FrameList()
		{
			// Subclass constructors call Add after this base constructor has created the list.
			items = new List<IFrameItem>();
		}
		public FrameList(CompactValue mode, byte[] data, FlagSet flags)
		{
			items = new List<IFrameItem>();
			FrameEntry item = new FrameEntry(mode, data, flags);
			Add(item);
		}
		protected virtual byte[] BuildPayload()
		{
			return Data;
		}
	}
}
