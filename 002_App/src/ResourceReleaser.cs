/// <summary>
/// Loads and releases a named resource into its buffer when collected.
/// </summary>
internal sealed class ResourceReleaser
{
    public readonly string Name;
    public readonly ResourceHandle Handle;
    public readonly LockedBuffer Holder;

    public ResourceReleaser(string name, ResourceHandle handle, LockedBuffer holder)
    {
        Name = name;
        Handle = handle;
        Holder = holder;
    }

    /// <summary>
    /// Runs only when the object is collected, on the finalizer thread.
    /// </summary>
    ~ResourceReleaser()
    {
        lock (Holder.SyncRoot)
        {
            // A holder that is already complete is skipped, so existing data is not overwritten.
            // Otherwise the data is loaded, the holder is marked complete, and the named resource
            // is released.
            if (!Holder.IsComplete)
            {
                Holder.Data = ResourceStore.Load(Name);
                Holder.IsComplete = true;
                ResourceStore.Release(Name);
            }
        }
    }
}
