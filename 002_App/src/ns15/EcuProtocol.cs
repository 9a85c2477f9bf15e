using System.Collections.Generic;
using System.Globalization;
using ns60;

namespace ns15
{
	/// <summary>
	/// What the editor knows about a controller's hardware kind: its name, a second line shown
	/// after it, and the reader that takes identifiers (VIN, serial, OS) out of its memory.
	/// </summary>
	internal class EcuProtocol
	{
		private readonly ItemKind kind;

		private readonly InfoReader reader = new InfoReader();

		private readonly ModuleDescriptor.Protocol protocol;

		private readonly ModuleDescriptor.TriggerMethod triggerMethod;

		public EcuProtocol(ItemKind kind)
		{
			this.kind = kind;
		}

		/// <summary>
		/// A kind the program reads from a vehicle: the bus protocol and request it answers on.
		/// </summary>
		public EcuProtocol(ItemKind kind, ns8.ModuleKind protocol, int request) : this(kind)
		{
			this.protocol = new ModuleDescriptor.Protocol(protocol);
			this.triggerMethod = new ModuleDescriptor.TriggerMethod(request);
		}

		internal ItemKind GetKind()
		{
			return this.kind;
		}

		internal ModuleDescriptor.Protocol GetProtocol()
		{
			return this.protocol;
		}

		internal ModuleDescriptor.TriggerMethod GetTriggerMethod()
		{
			return this.triggerMethod;
		}

		/// <summary>
		/// The kind's number as text (the names stand in the program's hidden strings).
		/// </summary>
		internal string GetName()
		{
			return ((int)this.kind).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// What the kind is, shown after its name.
		/// </summary>
		internal string GetDescription()
		{
			return this.kind == ItemKind.const_39 ? "Engine controller" : this.kind == ItemKind.ThrottleController ? "Throttle controller" : "Controller";
		}

		/// <summary>
		/// The name, as the lists of controllers show the kind.
		/// </summary>
		public override string ToString()
		{
			return this.GetName();
		}

		internal InfoReader method_24()
		{
			return this.reader;
		}

		/// <summary>
		/// Reads identifiers out of a controller's segments. Where the layout of a kind's memory
		/// isn't known nothing is read, and callers fall back to the values the tune file keeps.
		/// </summary>
		internal class InfoReader
		{
			internal virtual Dictionary<InfoKey, object> ReadIdentifiers(IList<ModuleEntry> segments)
			{
				return new Dictionary<InfoKey, object>();
			}

			/// <summary>
			/// Writes an identifier into the segments; where the layout isn't known nothing is
			/// written and the answer is false.
			/// </summary>
			internal virtual bool WriteIdentifier(ICollection<ModuleEntry> segments, InfoKey key, string value)
			{
				return false;
			}
		}
	}

	internal static class EcuProtocolFactory
	{
		internal static EcuProtocol Create(ItemKind kind)
		{
			return new EcuProtocol(kind);
		}
	}

	/// <summary>
	/// What an InfoReader can find: flag_1 the VIN, flag_2 the serial, flag_4 the security key,
	/// flag_5 the OS, flag_6 the CVNs (a list of CvnRecord), flag_12 the controller's notes (a list
	/// of PropertyEntry).
	/// </summary>
	internal enum InfoKey
	{
		flag_1 = 1,
		flag_2 = 2,
		flag_4 = 4,
		flag_5 = 5,
		flag_6 = 6,
		flag_12 = 12
	}
}
