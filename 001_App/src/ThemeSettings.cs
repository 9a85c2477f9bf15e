/*
 * Three byte codes on an EntityBase built with base code 38, active count 1000 and interval 200.
 */
#nullable disable

internal sealed class ThemeSettings : EntityBase {
  public byte PrimaryCode;
  public byte SecondaryCode;
  public byte TertiaryCode;

  public ThemeSettings() : base(38)
  {
    this.SetActiveCount(1000);
    this.SetInterval(200);
  }
}
