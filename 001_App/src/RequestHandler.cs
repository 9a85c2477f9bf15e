/// <summary>
/// Adds nothing to StreamTransform.
/// </summary>
internal sealed class RequestHandler : StreamTransform
{
}
