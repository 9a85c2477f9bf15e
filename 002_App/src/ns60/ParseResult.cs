using System;
using System.IO;
using ns62;

namespace ns60
{
	/// <summary>
	/// Whether a file could be read; const_0 is success.
	/// </summary>
	internal enum ParseStatus
	{
		const_0,
		/// <summary>Short, damaged or not a file of this kind.</summary>
		const_1,
		/// <summary>Written in a format version this program doesn't know.</summary>
		const_2,
		/// <summary>The file isn't there or can't be opened.</summary>
		const_3
	}

	/// <summary>
	/// Base of the program's file formats: a subclass says how a value is written, and the
	/// base puts it into a stream or a file.
	/// </summary>
	internal abstract class ParseResult<T>
	{
		/// <summary>
		/// What reading a file gave: the status and, on success, the value.
		/// </summary>
		internal struct ParseOutcome
		{
			internal ParseStatus enum19_0;

			internal T gparam_0;

			public ParseOutcome(ParseStatus status, T value)
			{
				this.enum19_0 = status;
				this.gparam_0 = value;
			}

			public ParseOutcome(ParseStatus status) : this(status, default(T))
			{
			}
		}

		/// <summary>
		/// The keys of an encrypted format; null for the plain ones.
		/// </summary>
		protected readonly DatabaseSchema class907_0;

		protected ParseResult()
		{
		}

		protected ParseResult(DatabaseSchema schema)
		{
			this.class907_0 = schema;
		}

		protected abstract void WriteItems(T items, Stream stream);

		/// <summary>
		/// Reads a value from the stream; formats that are only written don't override it.
		/// </summary>
		protected virtual ParseOutcome ReadFromStream(Stream stream)
		{
			throw new NotSupportedException();
		}

		internal ParseOutcome Read(Stream stream)
		{
			return this.ReadFromStream(stream);
		}

		/// <summary>
		/// Writes the file to the path; false when the file can't be written.
		/// </summary>
		internal bool WriteFile(T items, string path)
		{
			try
			{
				using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
				{
					this.WriteItems(items, stream);
				}
				return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}

		internal void Write(T items, Stream stream)
		{
			this.WriteItems(items, stream);
		}
	}
}
