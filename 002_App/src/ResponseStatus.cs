/// <summary>
/// The outcome a ResponseError records (missing from the tree, written from its callers): None
/// until a request answers, then Success or Failed.
/// </summary>
internal enum ResponseStatus
{
    None,
    Success,
    Failed
}
