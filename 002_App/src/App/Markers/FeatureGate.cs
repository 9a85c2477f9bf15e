using ns6;
using ns60;

namespace App.Markers
{
	/// <summary>
	/// The licence checks in front of the licensed features. The callers decide what a refusal
	/// means (a "License not found" message, or quitting the program).
	/// </summary>
	internal static class FeatureGate
	{
		/// <summary>
		/// True when the session holds any licence at all.
		/// </summary>
		internal static bool smethod_0(LicenseSet licences)
		{
			return licences != null && licences.ilist_0.Count > 0;
		}

		/// <summary>
		/// True when the session holds a licence for the given hardware kind.
		/// </summary>
		internal static bool smethod_2(LicenseSet licences, ItemKind kind)
		{
			return licences != null && licences.ilist_0.Contains(kind);
		}
	}
}
