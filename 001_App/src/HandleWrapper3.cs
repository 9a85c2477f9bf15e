/*
 * Wraps a LimitedStream with an int position field that starts at zero.
 */
#nullable disable

internal sealed class HandleWrapper3 : IDerEncodable, IServiceContract {
  private readonly LimitedStream stream;
  private int position;

  internal HandleWrapper3(LimitedStream stream) => this.stream = stream;
}
