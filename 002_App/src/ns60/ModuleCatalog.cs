using System.Collections.Generic;

namespace ns60
{
	/// <summary>
	/// The calibration catalogue: the calibrations known for each controller kind. The program's
	/// data holds none, so it is empty until calibrations are added.
	/// </summary>
	internal sealed class ModuleCatalog
	{
		internal readonly List<ModuleDescriptor> descriptors = new List<ModuleDescriptor>();

		/// <summary>
		/// The catalogue's calibration for the kind, or null.
		/// </summary>
		internal ModuleDescriptor FindDescriptor(ItemKind kind)
		{
			foreach (ModuleDescriptor descriptor in this.descriptors)
			{
				if (descriptor.GetKind() == kind)
				{
					return descriptor;
				}
			}
			return null;
		}
	}
}
