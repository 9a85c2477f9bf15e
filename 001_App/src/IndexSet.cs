/*
 * Six integer indexes fixed at construction; each argument is stored in the field of the same
 * order with no range checks.
 */
#nullable disable

internal sealed class IndexSet : IndexSetBase {
  private readonly int first;
  private readonly int second;
  private readonly int third;
  private readonly int fourth;
  private readonly int fifth;
  private readonly int sixth;

  internal IndexSet(int first, int second, int third, int fourth, int fifth, int sixth)
  {
    this.first = first;
    this.second = second;
    this.third = third;
    this.fourth = fourth;
    this.fifth = fifth;
    this.sixth = sixth;
  }
}
