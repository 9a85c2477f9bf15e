/*
 * Pairs connection info with an attribute collection; a null connection throws, while a null
 * attribute collection is accepted.
 */
using System;

internal sealed class ConnectionPair : ValueEquality
{
    private readonly ConnectionInfo connection;
    private readonly AttributeCollection attributes;

    public ConnectionPair(ConnectionInfo connection, AttributeCollection attributes)
    {
        this.connection = connection ?? throw new ArgumentNullException(StringResolver2.Get(-1666951401));
        this.attributes = attributes;
    }
}
