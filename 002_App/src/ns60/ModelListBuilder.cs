using System.Collections.Generic;

namespace ns60
{
	/// <summary>
	/// Keeps the list of vehicles read: one entry per VIN.
	/// </summary>
	internal static class ModelListBuilder
	{
		/// <summary>
		/// The list with the vehicle added, unless one with its VIN (or no VIN) is already there.
		/// </summary>
		internal static IList<ModelOption> WithVehicle(IList<ModelOption> list, ModelOption option)
		{
			List<ModelOption> result = new List<ModelOption>(list);
			if (string.IsNullOrEmpty(option.vin))
			{
				return result;
			}
			foreach (ModelOption existing in result)
			{
				if (existing.vin == option.vin)
				{
					return result;
				}
			}
			result.Add(option);
			return result;
		}
	}
}
