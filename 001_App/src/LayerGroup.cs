/// <summary>
/// Eight bit tables, filled in by subclasses or their owner.
/// </summary>
internal abstract class LayerGroup
{
	internal BitTable Primary;

	internal BitTable Secondary;

	internal BitTable Tertiary;

	internal BitTable Quaternary;

	internal BitTable Quinary;

	internal BitTable Senary;

	internal BitTable Septenary;

	internal BitTable Octonary;
}
