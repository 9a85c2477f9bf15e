internal sealed class ChannelBootstrap : RegistryBase
{
   /// <summary>
   /// Parts are registered in this order, cipher first, each with its own key constants instance.
   /// </summary>
   public ChannelBootstrap(ProfileId profile) : base(profile)
   {
      Register(new CipherPart(new KeyConstants()));
      Register(new ProviderWrapper7(new KeyConstants()));
   }
}
