/// <summary>
/// Wraps a description. The public constructor builds a PayloadBuffer7 from the given text.
/// </summary>
sealed class NamedSource2 : IdentifiedObject, IBufferOwner, INamed {
  readonly DescriptionBase2 description;
  NamedSource2 (DescriptionBase2 description) {
    this.description = description;
  }
  public NamedSource2 (string text) {
    this.description = new PayloadBuffer7 (text);
  }
}
