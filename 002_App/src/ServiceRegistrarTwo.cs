/// <summary>
/// Passes Encryptor and RecordEncoderAdapter to exvr under profile 5044, each with its own
/// EncodingOptions2.
/// </summary>
internal sealed class ServiceRegistrarTwo : RegistryBase
{
	public ServiceRegistrarTwo()
		: base((ProfileId)5044u)
	{
		exvr(new Encryptor(new EncodingOptions2()));
		exvr(new RecordEncoderAdapter(new EncodingOptions2()));
	}
}
