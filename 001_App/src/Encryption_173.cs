/// <summary>
/// Resolves a name to a shutdown notifier.
/// </summary>
internal delegate IShutdownNotifier NameResolver2(string name);
