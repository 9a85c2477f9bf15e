/// <summary>
/// Implements ICipherService, keeping a RecordSet2 and a CompositeKey8 as private state.
/// </summary>
internal sealed class ConnectionSession :
    ICipherService
{
    private RecordSet2 records;
    private CompositeKey8 key;
}
