/// <summary>
/// Delegate mapping a profile, a byte code and a payload to a ValueDescriptor.
/// </summary>
internal delegate ValueDescriptor PacketHandler(ProfileId profile, byte code, byte[] payload);
