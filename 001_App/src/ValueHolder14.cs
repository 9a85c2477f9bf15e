/*
 * Holds one readonly value of type T, set at construction.
 */
#nullable disable

internal sealed class ValueHolder14<T> : ContextHolder2 {
  public readonly T Value;

  public ValueHolder14(T value) => this.Value = value;
}
