// Stand-in for the vehicle interface device (the hardware between the computer and the vehicle's
// bus). Plain: it is plugged in and open from the start, and answers the program's requests from
// what it holds: one engine controller (kind 39, VIN, serial, OS 12345678, which the shipped item
// database defines) with a memory image of one 1 KiB segment at 0x8000, which a write replaces.
// It holds no licence records, no credits and no time-limited licence (its licence area is empty),
// and its firmware never needs updating. It talks to no hardware and no network.
using System;
using System.Collections.Generic;
using ns60;

namespace Stubs
{
	internal sealed class VehicleInterface : CanProtocolInterface
	{
		internal readonly List<KeyValuePair<ModuleDescriptor, List<ModuleEntry>>> Controllers = new List<KeyValuePair<ModuleDescriptor, List<ModuleEntry>>>();

		public VehicleInterface()
		{
			this.ushort_0 = 1;
			this.class1215_0.enum61_0 = Enum61.const_1;
			byte[] data = new byte[0x400];
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = (byte)(0x80 + i);
			}
			List<ModuleEntry> image = new List<ModuleEntry> { new ModuleEntry(0x8000, data) };
			this.Controllers.Add(new KeyValuePair<ModuleDescriptor, List<ModuleEntry>>(new ModuleDescriptor(ns8.ModuleKind.flag_1, 16, ItemKind.const_39, ns15.ModuleKind.const_4, "1G1YY22GXW5100001", "SN42", "12345678"), image));
		}

		public override bool imethod_4()
		{
			return true;
		}

		public override ImportMode imethod_5()
		{
			return ImportMode.const_5;
		}

		public override void imethod_6()
		{
		}

		public override string imethod_7()
		{
			return "20000001";
		}

		public override string AllowsChecksum()
		{
			return "1";
		}

		public override bool FindControllers(ModuleSet found)
		{
			foreach (KeyValuePair<ModuleDescriptor, List<ModuleEntry>> controller in this.Controllers)
			{
				found.Add(controller.Key);
			}
			return true;
		}

		public override IList<ModuleEntry> ReadMemory(ModuleDescriptor controller, Action<int> progress, Func<bool> abort)
		{
			foreach (KeyValuePair<ModuleDescriptor, List<ModuleEntry>> held in this.Controllers)
			{
				if (held.Key != controller)
				{
					continue;
				}
				List<ModuleEntry> copy = new List<ModuleEntry>();
				for (int i = 0; i < held.Value.Count; i++)
				{
					if (abort())
					{
						return null;
					}
					copy.Add(new ModuleEntry(held.Value[i].address, (byte[])held.Value[i].data.Clone()));
					progress((i + 1) * 100 / held.Value.Count);
				}
				return copy;
			}
			return null;
		}

		public override bool WriteMemory(ModuleDescriptor controller, IList<ModuleEntry> segments, IProcessor<ProcessResult, ProgressInfo> progress, Func<bool> abort)
		{
			foreach (KeyValuePair<ModuleDescriptor, List<ModuleEntry>> held in this.Controllers)
			{
				if (held.Key != controller)
				{
					continue;
				}
				List<ModuleEntry> written = new List<ModuleEntry>();
				for (int i = 0; i < segments.Count; i++)
				{
					if (abort() || progress.Process(new ProgressInfo(ProgressInfo.ProgressKind.Writing, i * 100 / segments.Count, "Writing")) == ProcessResult.Abort)
					{
						return false;
					}
					written.Add(new ModuleEntry(segments[i].address, (byte[])segments[i].data.Clone()));
				}
				progress.Process(new ProgressInfo(ProgressInfo.ProgressKind.Committing, 100, "Committing"));
				held.Value.Clear();
				held.Value.AddRange(written);
				return true;
			}
			return false;
		}

		internal override bool method_14(out MemoryLayout layout)
		{
			layout = new MemoryLayout(0, 0, 0);
			return true;
		}

		internal override bool method_15(out IAttachment[] attachments)
		{
			attachments = new IAttachment[0];
			return true;
		}

		internal override bool method_16()
		{
			return false;
		}

		internal override void method_17(IProgress<Tuple<int, string>> progress)
		{
			progress.Report(Tuple.Create(100, "Up to date"));
		}

		internal override void method_11(Class914 firmware, IProgress<Tuple<int, string>> progress)
		{
			progress.Report(Tuple.Create(100, "Up to date"));
		}
	}
}
