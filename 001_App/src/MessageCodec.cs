/*
 * Holds the parts of a message on top of a StreamCodec: its header, body, parameters, trailer and
 * extensions. The base is built from dkyz applied to the given size.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using Org.BouncyCastle.Asn1;

internal sealed partial class MessageCodec : StreamCodec
{
	protected CipherStateBase2 header;

	protected MessageBody message;

	protected MessageParameters parameters;

	/// <summary>
	/// This constructor leaves rawData, encodedData, flags, checksum, ticket and extraData at null.
	/// </summary>
	protected byte[] rawData;

	protected byte[] encodedData;

	protected ReferenceHolder trailer;

	protected IdHolder extensions;

	protected ExpressionNode flags;

	protected MessageChecksum checksum;

	protected ITransformer ticket;

	protected Cache extraData;

	private MessageCodec(int size, CipherStateBase2 messageHeader, MessageBody body, MessageParameters messageParameters, ReferenceHolder messageTrailer, IdHolder messageExtensions)
		: base(dkyz(size))
	{
		header = messageHeader;
		message = body;
		parameters = messageParameters;
		trailer = messageTrailer;
		extensions = messageExtensions;
	}
}
