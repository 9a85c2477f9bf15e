/// <summary>
/// Stores a single value of type T in a readonly public field.
/// </summary>
sealed class ValueWrapper<T> : ValueBox3 {
  public readonly T Value2;
  public ValueWrapper (T value) {
    this.Value2 = value;
  }
}
