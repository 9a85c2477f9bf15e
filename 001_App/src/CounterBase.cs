/// <summary>
/// One of the palette host's parts (ServiceHost3) that no code in the tree reads; it holds nothing.
/// </summary>
internal class CounterBase
{
}
