using System.Collections.Generic;

namespace ns60
{
	/// <summary>
	/// The controllers found on the vehicle's bus, in the order they answered.
	/// </summary>
	internal sealed class ModuleSet : List<ModuleDescriptor>
	{
		/// <summary>
		/// The first controller on the protocol with the request number (0: any), or null.
		/// </summary>
		internal ModuleDescriptor FindByKind(ns8.ModuleKind protocol, int request)
		{
			foreach (ModuleDescriptor descriptor in this)
			{
				if (descriptor.protocol.GetKind() == protocol && (request == 0 || descriptor.triggerMethod.ecuRequest == request))
				{
					return descriptor;
				}
			}
			return null;
		}

		/// <summary>
		/// The first controller in the role, or null.
		/// </summary>
		internal ModuleDescriptor FindByRole(ns15.ModuleKind role)
		{
			foreach (ModuleDescriptor descriptor in this)
			{
				if (descriptor.GetRole() == role)
				{
					return descriptor;
				}
			}
			return null;
		}

		/// <summary>
		/// The engine controller, or else the first one; null when there is none.
		/// </summary>
		internal ModuleDescriptor GetPrimary()
		{
			ModuleDescriptor ecm = this.FindByRole(ns15.ModuleKind.const_4);
			return ecm ?? (this.Count > 0 ? this[0] : null);
		}
	}
}
