/// <summary>
/// Holds the IValueConverter source given at construction, stored without a null check.
/// </summary>
sealed class SourceLink : TableAccessor {
  readonly IValueConverter source;
  public SourceLink (IValueConverter source) {
    this.source = source;
  }
}
