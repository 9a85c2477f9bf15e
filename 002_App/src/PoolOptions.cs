internal sealed class PoolOptions : OptionsBase3 {
	public bool Enabled;
	/// <summary>
	/// Defaults: four retries, four concurrent, 1000 ms timeout, buffer 1000, one batch; MaxSize
	/// null means unset.
	/// </summary>
	public byte MaxRetries = 4;
	public byte Concurrency = 4;
	public int TimeoutMs = 1000;
	public int BufferSize = 1000;
	public int BatchCount = 1;
	public System.Nullable<int> MaxSize;
}
