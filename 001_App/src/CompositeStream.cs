/*
 * Container stream whose nested write-only wrapper sends every write straight to a payload stream.
 * Disposing the wrapper closes its parts from the inside out: the output and its state first, then
 * the inner writer, then the element writer and finally the outer writer. When the container has
 * attributes, they are written as one extra tagged element before the element writer closes.
 */
using System;
using System.Collections.Generic;

internal sealed class CompositeStream : ContainerStream
{
	private int _entryCount;

	private bool _closed;

	private sealed class StreamWrapper : WriteOnlyStream
	{
		private readonly ContainerStream _container;

		private readonly PayloadStream _output;

		private readonly EncodingWriter _outerWriter;

		private readonly EncodingWriter _elementWriter;

		private readonly EncodingWriter _innerWriter;

		private readonly DisposableState _state;

		public StreamWrapper(ContainerStream container, PayloadStream output, EncodingWriter outerWriter, EncodingWriter elementWriter, EncodingWriter innerWriter, DisposableState state)
		{
			_container = container;
			_output = output;
			_outerWriter = outerWriter;
			_elementWriter = elementWriter;
			_innerWriter = innerWriter;
			_state = state;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			_output.Write(buffer, offset, count);
		}

		public override void Write(ReadOnlySpan<byte> buffer)
		{
			_output.Write(buffer);
		}

		public override void WriteByte(byte value)
		{
			_output.WriteByte(value);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_output.Dispose();
				_state.Dispose();
				_innerWriter.Dispose();
				// The attribute element has to go out after the inner writer has closed and before
				// the element writer is disposed, so it follows the inner content. The attributes
				// are collected into a fresh dictionary and wrapped, then written as element 1
				// with a false flag.
				if (_container.Attributes != null)
				{
					BoxCollection4 collected = InstanceHolder.Wrap((IReadOnlyCollection<ValueEquality>)_container.Attributes.Collect(new Dictionary<AttributeKey, object>()));
					_elementWriter.WriteElement(new TaggedElement(false, 1, collected));
				}
				_elementWriter.Dispose();
				_outerWriter.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
