/// <summary>
/// A single shared EmptyDescriptor is exposed through the static Instance field and created when
/// the class is initialized.
/// </summary>
internal class EmptyDescriptor : SingletonHolder
{
    public static readonly EmptyDescriptor Instance = new EmptyDescriptor();
}
