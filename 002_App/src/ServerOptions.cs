sealed class ServerOptions : RecordBase
{
    public ServerOptions() : base(ProfileId.Server)
    {
        // This profile uses CAN at 250000 baud and sets no markers.
        bfzz(new StatusDescriptor2(Mode.Secondary, AccessFlags.Can, BaudRate.Baud250000));
        bfzz(new TaggedId(Category.Medium));
        bfzz(Marker.None);
        bgaa(Marker.None);
    }
}
