/*
 * A NodeHandler in HandlerMode.Asynchronous that works through a BufferPoolB obtained from
 * AddressCodec.Apply. Both Execute overloads that take a DataSource set the pool's Size and Mode,
 * call Transfer and map the reply to an OperationOutcome. The outcome is Failed when the reply did
 * not complete, Succeeded on an accepted response code, and otherwise Rejected with that code.
 * Launch keeps the pool in the result field and starts a worker thread.
 */
using System.Threading;

namespace App.Transport
{
    using App.Chat;
    using App.Expressions;
    using App.Messages;
    using App.Nodes;
    using Buffers;
    using Descriptors;
    using Dialogs;
    using Metrics;
    using Payloads;
    using Persistence.Geometry;
    using Protocol;
    using Slots;

    internal sealed partial class ConnectHandler : NodeHandler
	{
		public ConnectHandler(BufferPoolB.Target request) : this(request, BufferPoolB.Options.None)
		{
		}

		public ConnectHandler(BufferPoolB.Target request, BufferPoolB.Options options) : base(AddressCodec.DecodeKey(1091032106), HandlerMode.Asynchronous)
		{
			this.request = request;
			this.options = options;
		}

		protected override OperationOutcome Execute(DataSource source, PayloadSpec payload, FrameDescriptor descriptor, ILogger logger = null)
		{
			BufferPoolB pool = AddressCodec.Apply(payload, source, descriptor, this, logger);
			// This overload fixes Size at 0 and Mode at 1, unlike the overload that takes size and
			// mode.
			pool.Size = 0u;
			pool.Mode = 1;
			Reply<Envelope<byte[]>> reply = pool.Transfer();
			if (reply.Status != ReplyStatus.Kind.Completed)
			{
				return new OperationOutcome(OutcomeKind.Failed);
			}
			// None and Acknowledged both succeed here; the other overload turns Acknowledged into
			// Rejected.
			if (reply.Content.Code == ResponseCode.None || reply.Content.Code == ResponseCode.Acknowledged)
			{
				return new OperationOutcome(OutcomeKind.Succeeded);
			}
			return new OperationOutcome(OutcomeKind.Rejected, reply.Content.Code);
		}

		protected override OperationOutcome Execute(DataSource source, PayloadSpec payload, FrameDescriptor descriptor, HandlerMode handlerMode, uint size, int mode, ILogger logger = null)
		{
			BufferPoolB pool = AddressCodec.Apply(payload, source, descriptor, this, logger);
			pool.Size = size;
			pool.Mode = mode;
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
			this.result = AddressCodec.Apply(payload, source, descriptor, this, logger);
			// result is set before the thread exists, so it is ready when the thread starts.
			this.worker = new Thread(new ThreadStart(this.Execute));
			ThreadFlagSetter.Set.Invoke(this.worker, true);
			ThreadStarter.Start.Invoke(this.worker);
			// The loop is empty, so it keeps checking until ThreadProbe.Check returns true for the
			// worker; Launch then returns true.
			while (!ThreadProbe.Check.Invoke(this.worker))
			{
			}
			return true;
		}
	}
}
