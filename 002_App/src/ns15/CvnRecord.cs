namespace ns15
{
	/// <summary>
	/// One calibration verification number a controller reports (InfoKey.flag_6): the module it
	/// belongs to (GetModule), the calibration ID (GetCalibrationId) and the CVN itself (GetCvn, 0 where
	/// none was given).
	/// </summary>
	internal sealed class CvnRecord
	{
		private readonly string module;

		private readonly string calibrationId;

		private readonly long cvn;

		internal string GetModule()
		{
			return this.module;
		}

		internal string GetCalibrationId()
		{
			return this.calibrationId;
		}

		internal long GetCvn()
		{
			return this.cvn;
		}
	}
}
