/// <summary>
/// Each option is nullable, so null means "not set" and stays distinct from zero.
/// </summary>
internal sealed class OptionalValueSet : CollectionBase<string>
{
	private int? option1;

	private int? option2;

	private byte? byteOption;

	private int? option3;

	private int? option4;
}
