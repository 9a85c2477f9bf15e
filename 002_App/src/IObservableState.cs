/// <summary>
/// The program's observable main state (missing from the tree, written from its callers). The
/// system report takes it and reaches what it reads through the ITimedEventSource it also is; no
/// caller in the build uses a member of its own.
/// </summary>
internal interface IObservableState
{
}
