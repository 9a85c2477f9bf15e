/// <summary>
/// Returns a connection, possibly a different instance from the one passed in.
/// </summary>
internal interface IFilter
{
	ConnectionBase Apply(ConnectionBase connection);
}
