/// <summary>
/// The parameterless Release that Dispose calls; the piece of the class that held it is not in the
/// tree, so it is left to the subclasses.
/// </summary>
internal abstract partial class ResourceBase5
{
    public abstract void Release();
}
