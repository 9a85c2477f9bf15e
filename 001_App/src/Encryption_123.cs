/// <summary>
/// Builds a key holder from a status, a kind byte and data.
/// </summary>
internal delegate KeyHolder TransformCallback(StatusCode3 status, byte kind, byte[] data);
