/// <summary>
/// Null options mean "unset", while the bools default to false.
/// </summary>
internal sealed class OptionalFlagSet : CollectionBase<string>
{
	private int? option1;

	private int? option2;

	private bool flag1;

	private bool flag2;
}
