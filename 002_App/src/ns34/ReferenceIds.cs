namespace ns34
{
	/// <summary>
	/// The effective area window's fixed pair of items: the effective throttle area by throttle
	/// position (EffectiveArea) and the airflow by throttle position and manifold pressure (Airflow).
	/// </summary>
	internal static class ReferenceIds
	{
		internal const int EffectiveArea = 2300;

		internal const int Airflow = 2301;
	}
}
