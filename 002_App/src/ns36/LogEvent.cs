using System;
using System.Diagnostics;
using System.IO;

namespace ns36
{
	/// <summary>
	/// One event of a log: its number, when it happened, its level, a message and data that
	/// goes with it. In a tune's history the data is the tune as it was (its file's bytes); in a
	/// bus log it carries the message's fields (ns50.IExtraFields). An event logged from code may
	/// carry the exception and the frame it was logged from.
	/// </summary>
	internal sealed class LogEvent : IEncryptedWritable
	{
		private readonly int id;

		private readonly DateTime timestamp;

		private readonly Class889 level;

		private readonly string message;

		private readonly object data;

		private readonly Exception exception;

		private readonly StackFrame stackFrame;

		public LogEvent(int id, DateTime timestamp, Class889 level, string message, byte[] data) : this(id, timestamp, level, message, (object)data, null, null)
		{
		}

		public LogEvent(int id, DateTime timestamp, Class889 level, string message, object data, Exception exception, StackFrame stackFrame)
		{
			this.id = id;
			this.timestamp = timestamp;
			this.level = level;
			this.message = message;
			this.data = data;
			this.exception = exception;
			this.stackFrame = stackFrame;
		}

		public int GetId()
		{
			return this.id;
		}

		public DateTime GetTimestamp()
		{
			return this.timestamp;
		}

		public Class889 GetLevel()
		{
			return this.level;
		}

		public string GetMessage()
		{
			return this.message;
		}

		public object GetData()
		{
			return this.data;
		}

		public Exception GetException()
		{
			return this.exception;
		}

		public StackFrame GetStackFrame()
		{
			return this.stackFrame;
		}

		/// <summary>
		/// Layout: the number, the time (DateTime.ToBinary), the level's number, the message,
		/// then the data's length (-1 for none) and bytes. Only byte data is written; the exception,
		/// the frame and data of other kinds are not kept.
		/// </summary>
		void IEncryptedWritable.WriteEncrypted(BinaryWriter output)
		{
			byte[] bytes = this.data as byte[];
			output.Write(this.id);
			output.Write(this.timestamp.ToBinary());
			output.Write(this.level.number);
			output.Write(this.message ?? string.Empty);
			if (bytes == null)
			{
				output.Write(-1);
			}
			else
			{
				output.Write(bytes.Length);
				output.Write(bytes);
			}
		}

		/// <summary>
		/// Reads an event WriteEncrypted wrote; a stream that ends first throws
		/// EndOfStreamException.
		/// </summary>
		internal static LogEvent Read(BinaryReader input)
		{
			int id = input.ReadInt32();
			DateTime timestamp = DateTime.FromBinary(input.ReadInt64());
			Class889 level = Class889.FromNumber(input.ReadInt32());
			string message = input.ReadString();
			int length = input.ReadInt32();
			byte[] data = null;
			if (length >= 0)
			{
				data = input.ReadBytes(length);
				if (data.Length != length)
				{
					throw new EndOfStreamException();
				}
			}
			return new LogEvent(id, timestamp, level, message, data);
		}

		public override string ToString()
		{
			return this.timestamp.ToString("yyyy-MM-dd HH:mm:ss") + " " + this.level + " " + this.message;
		}
	}
}
