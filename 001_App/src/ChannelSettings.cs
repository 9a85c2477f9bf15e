/// <summary>
/// Settings envelope built with the fixed id 252 passed to the base.
/// </summary>
sealed class ChannelSettings : BaseEnvelope {

    public ChannelSettings()
        : base(252) {
        // Both setters run in the constructor, so every instance starts with these two values
        // (1000 and 200).
        dlof(1000);
        bsbh(200);
    }
}
