/// <summary>
/// Mutable option fields: BufferSize defaults to 1000, and the others default to zero values.
/// </summary>
sealed class TimingOptions : OptionsBase5 {
  public ushort Port;
  public byte Flags;
  public System.TimeSpan Timeout;
  public int BufferSize = 1000;
}
