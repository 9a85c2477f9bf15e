/// <summary>
/// Holds either a ParameterSet2 or a ChannelBinder, depending on the constructor used; the other
/// field stays null, and neither argument is checked.
/// </summary>
internal sealed class ServiceFactory : IdentifiedObject, IBufferOwner
{
    private readonly ParameterSet2 parameters;

    private readonly ChannelBinder binder;

    public ServiceFactory(ParameterSet2 parameterSet)
    {
        parameters = parameterSet;
    }

    public ServiceFactory(ChannelBinder channelBinder)
    {
        binder = channelBinder;
    }
}
