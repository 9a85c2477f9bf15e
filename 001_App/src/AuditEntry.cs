using System;

/// <summary>
/// Audit record with an id, a timestamp, a short code and a message.
/// </summary>
internal sealed class AuditEntry
{
	private int id;

	private DateTimeOffset timestamp;

	private short code;

	private string message;
}
