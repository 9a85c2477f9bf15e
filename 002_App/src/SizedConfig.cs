/// <summary>
/// Passes 217 to its base and sets 1000 retries with delay 200.
/// </summary>
sealed class SizedConfig : BufferedConfigBase {
	public SizedConfig() : base(217) {
		SetRetryCount(1000);
		SetDelay(200);
	}
}
