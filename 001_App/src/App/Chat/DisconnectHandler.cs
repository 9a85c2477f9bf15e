/*
 * A NodeHandler in HandlerMode.Asynchronous that drives a PacketAdapter and a BufferPoolB, both
 * obtained from AddressCodec.Apply. Both Execute overloads that take a DataSource set the pool's
 * Size and Mode and call the adapter's Transfer. They then take the pool's reply and turn it into
 * an OperationOutcome: Failed if the reply did not complete, Succeeded on an accepted response
 * code, and otherwise Rejected with that code. Launch stores the two objects in fields and hands
 * the work to a worker thread.
 */
using System.Threading;

namespace App.Chat
{
    using App.Expressions;
    using App.Messages;
    using App.Nodes;
    using App.Storage;
    using Buffers;
    using Descriptors;
    using Dialogs;
    using Metrics;
    using Payloads;
    using Persistence.Geometry;
    using Protocol;
    using Slots;

    internal sealed partial class DisconnectHandler : NodeHandler
	{
		/// <summary>
		/// Uses BufferPoolB.Options.None when no options are given.
		/// </summary>
		public DisconnectHandler(BufferPoolB.Target request) : this(request, BufferPoolB.Options.None)
		{
		}

		public DisconnectHandler(BufferPoolB.Target request, BufferPoolB.Options options) : base(AddressCodec.DecodeKey(1580414217), HandlerMode.Asynchronous)
		{
			this.request = request;
			this.options = options;
		}

		protected override OperationOutcome Execute(DataSource source, PayloadSpec payload, FrameDescriptor descriptor, ILogger logger = null)
		{
			PacketAdapter adapter = AddressCodec.Apply(logger, descriptor, payload, this, source);
			BufferPoolB pool = AddressCodec.Apply(logger, this, descriptor, source, payload);
			// This overload fixes Size at 0 and Mode at 1.
			pool.Size = 0u;
			pool.Mode = 1;
			adapter.Transfer();
			Reply<Envelope<byte[]>> reply = pool.Transfer();
			if (reply.Status != ReplyStatus.Kind.Completed)
			{
				return new OperationOutcome(OutcomeKind.Failed);
			}
			// Here both None and Acknowledged count as success; the overload below accepts only
			// None, so Acknowledged there becomes Rejected.
			if (reply.Content.Code == ResponseCode.None || reply.Content.Code == ResponseCode.Acknowledged)
			{
				return new OperationOutcome(OutcomeKind.Succeeded);
			}
			return new OperationOutcome(OutcomeKind.Rejected, reply.Content.Code);
		}

		protected override OperationOutcome Execute(DataSource source, PayloadSpec payload, FrameDescriptor descriptor, HandlerMode handlerMode, uint size, int mode, ILogger logger = null)
		{
			PacketAdapter adapter = AddressCodec.Apply(logger, descriptor, payload, this, source);
			BufferPoolB pool = AddressCodec.Apply(logger, this, descriptor, source, payload);
			pool.Size = size;
			pool.Mode = mode;
			adapter.Transfer();
			Reply<Envelope<byte[]>> reply = pool.Transfer();
			if (reply.Status != ReplyStatus.Kind.Completed)
			{
				return new OperationOutcome(OutcomeKind.Failed);
			}
			if (reply.Content.Code == ResponseCode.None)
			{
				return new OperationOutcome(OutcomeKind.Succeeded);
			}
			return new OperationOutcome(OutcomeKind.Rejected, reply.Content.Code);
		}

		protected override bool Launch(DataSource source, PayloadSpec payload, FrameDescriptor descriptor, ILogger logger = null)
		{
			// Both fields are filled before the thread is created, so they are already set when it
			// starts.
			this.result = AddressCodec.Apply(logger, descriptor, payload, this, source);
			this.response = AddressCodec.Apply(logger, this, descriptor, source, payload);
			this.worker = new Thread(new ThreadStart(this.Execute));
			ThreadFlagSetter.Set.Invoke(this.worker, true);
			ThreadStarter.Start.Invoke(this.worker);
			// The loop is empty, so the calling thread keeps checking until ThreadProbe.Check
			// returns true for the worker, and Launch then returns true.
			while (!ThreadProbe.Check.Invoke(this.worker))
			{
			}
			return true;
		}
	}
}
