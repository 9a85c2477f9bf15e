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
			if (string.IsNullOrEmpty(option.string_0))
			{
				return result;
			}
			foreach (ModelOption existing in result)
			{
				if (existing.string_0 == option.string_0)
				{
					return result;
				}
			}
			result.Add(option);
			return result;
		}
	}
}
