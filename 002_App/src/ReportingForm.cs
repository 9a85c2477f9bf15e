/*
 * A Windows Forms form that also receives progress strings; each member puts its arguments,
 * starting with this for instance members, into an object array and passes it with a string key
 * and the stream from SharedStreamHolder.bltf() to gejd on the table from
 * SharedStreamHolder.Acquire(). Each constructor first runs a static prepare step that can replace
 * State and components, then an Initialize overload: the parameterless one uses PrepareDefault and
 * Initialize(), the other PrepareWithServices and Initialize with host, context and logger. The
 * nested state machine forwards MoveNext the same way.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;

internal partial class ReportingForm : Form, IProgress<string>
{
	protected readonly IObservableState Host;

	protected readonly ClientConfig Context;

	protected readonly ILogger Logger;

	protected RecordReader[] Readers;

	protected ReportSummary State;

	private System.ComponentModel.IContainer components;

	protected ReportingForm()
	{
		PrepareDefault(ref State, ref components);
		Initialize();
	}

	protected ReportingForm(IObservableState host, ClientConfig context, ILogger logger)
	{
		PrepareWithServices(ref State, ref components);
		Initialize(host, context, logger);
	}

	public virtual void Report(string value)
	{
		object[] parameter = new object[2];
		parameter[0] = this;
		parameter[1] = value;
		// The form and the reported string reach the handler only through this array, form first.
		SharedStreamHolder.Acquire().gejd(SharedStreamHolder.bltf(), "<O0!>ZEpe/", parameter);
	}

	protected override void Dispose(bool disposing)
	{
		object[] parameter = new object[2];
		parameter[0] = this;
		parameter[1] = disposing;
		SharedStreamHolder.Acquire().gejd(SharedStreamHolder.bltf(), "U9_/6ZEpe2", parameter);
	}

	private static void PrepareDefault(ref ReportSummary state, ref System.ComponentModel.IContainer container)
	{
		object[] parameter = new object[2];
		parameter[0] = state;
		parameter[1] = container;
		OpcodeTable table = SharedStreamHolder.Acquire();
		System.IO.Stream stream = SharedStreamHolder.bltf();
		// The finally block copies the array slots back into the ref arguments even if gejd
		// throws, so whatever the handler put there reaches State and components.
		try
		{
			table.gejd(stream, "W4TFEZEpe4", parameter);
		}
		finally
		{
			state = (ReportSummary)parameter[0];
			container = (System.ComponentModel.IContainer)parameter[1];
		}
	}

	private void Initialize()
	{
		object[] parameter = new object[1];
		parameter[0] = this;
		SharedStreamHolder.Acquire().gejd(SharedStreamHolder.bltf(), "c+C?jZEpe4", parameter);
	}

	private static void PrepareWithServices(ref ReportSummary state, ref System.ComponentModel.IContainer container)
	{
		object[] parameter = new object[2];
		parameter[0] = state;
		parameter[1] = container;
		OpcodeTable table = SharedStreamHolder.Acquire();
		System.IO.Stream stream = SharedStreamHolder.bltf();
		try
		{
			// Same copy-back pattern as PrepareDefault, differing only in the key passed to gejd.
			table.gejd(stream, "`OiLbZEpe6", parameter);
		}
		finally
		{
			state = (ReportSummary)parameter[0];
			container = (System.ComponentModel.IContainer)parameter[1];
		}
	}

	private void Initialize(IObservableState host, ClientConfig context, ILogger logger)
	{
		object[] parameter = new object[4] { this, host, context, logger };
		SharedStreamHolder.Acquire().gejd(SharedStreamHolder.bltf(), "D7d0_ZEpe6", parameter);
	}

	private sealed class ReportStateMachine : IAsyncStateMachine
	{
		public int StateIndex;

		public AsyncTaskMethodBuilder<qqg> Builder;

		public ReportingForm Owner;

		private UpdateManager _updateManager;

		private fsf _current;

		private qqg _result;

		private TimeSpan _elapsed;

		private fsf _next;

		private TaskAwaiter<fsf> _awaiter;

		void IAsyncStateMachine.MoveNext()
		{
			object[] parameter = new object[1];
			parameter[0] = this;
			SharedStreamHolder.Acquire().gejd(SharedStreamHolder.bltf(), "?+[JOZEpdu", parameter);
		}

		/// <summary>
		/// Left empty: the state machine is a reference type, so the builder already holds this
		/// same instance.
		/// </summary>
		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
		{
		}
	}
}
