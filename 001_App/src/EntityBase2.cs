/// <summary>
/// Base entity store with a batch key.
/// </summary>
internal abstract class EntityBase2 : EntityStore<ValueHolder11>
{
	private BatchKey batchKey;
}
