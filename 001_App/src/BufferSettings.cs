/*
 * Holds two process-wide limits and nested containers that group forward and reverse byte
 * transforms and block or tail encode and decode delegates.
 */
using System;

internal sealed class BufferSettings : ConfigBase
{
	/// <summary>
	/// These statics are not readonly, so a change here is seen by every user of the class in the
	/// process.
	/// </summary>
	public static int MaxAttempts = 15;

	public static int MaxQueueLength = 1000;

	private sealed class ProcessorSet
	{
		public StatusCode3 Status;

		public Func<StatusCode3, byte, byte[], kfh> ForwardTransform;

		public Func<StatusCode3, byte, byte[], kfh> ReverseTransform;
	}

	private sealed class TransformSet
	{
		public ReportTemplate Template;

		public gb Handler;

		public Func<byte[], byte[]> EncodeBlock;

		public Func<byte[], byte[]> EncodeTail;

		public Func<byte[], byte[]> DecodeBlock;

		public Func<byte[], byte[]> DecodeTail;
	}
}
