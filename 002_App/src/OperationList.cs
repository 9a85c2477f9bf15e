/// <summary>
/// Result holder whose Items list starts empty rather than null.
/// </summary>
internal class OperationList : ResultHolder {
    public System.Collections.Generic.List<Packet3> Items = new System.Collections.Generic.List<Packet3>();
    public OperationList() {
    }
}
