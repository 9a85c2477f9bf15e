internal class OptionsHolder
{
    /// <summary>
    /// With the parameterless constructor, Options stays at its default. It is readonly and is set
    /// only by a constructor.
    /// </summary>
    public readonly juw Options =
        default;

    public OptionsHolder()
    {
    }

    public OptionsHolder(juw options)
    {
        Options = options;
    }
}
