/// <summary>
/// Holds one RequestResultCode, which is None until assigned.
/// </summary>
internal class ResultHolder
{
    public RequestResultCode Result;
}
