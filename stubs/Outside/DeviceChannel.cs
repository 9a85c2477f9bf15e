// Stand-in for the connected device as the system report sees it (its channel session, client and
// store, the update action run on it and the error analysis read from it). Plain: no device is
// connected, so the resolver finds no session, client or store for any source, every read finds
// nothing, an update action ends at the first stage without running, the analysis fails to start
// and the checks against the device have nothing to fill in. It talks to no hardware.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;

/// <summary>Finds the device channel's session, client and store of a source: none here.</summary>
internal static class ChannelResolver
{
	internal static ChannelSession2 GetSession(ITimedEventSource source)
	{
		return null;
	}

	internal static ChannelClient GetClient(ITimedEventSource source)
	{
		return null;
	}

	internal static ObservableStore GetStore(ITimedEventSource source)
	{
		return null;
	}
}

/// <summary>The device's readings: per marker for a profile key, or as one summary.</summary>
internal sealed class ChannelSession2
{
	internal bool TryRead(out Dictionary<byte, ChannelReading> readings, List<byte> markers, string key)
	{
		readings = null;
		return false;
	}

	internal bool TryRead(out ChannelReading summary)
	{
		summary = null;
		return false;
	}
}

/// <summary>One reading: how many samples, and their value.</summary>
internal sealed class ChannelReading
{
	public double Value;

	private int count;

	internal int GetCount()
	{
		return count;
	}
}

/// <summary>The markers a reading is taken for.</summary>
internal sealed class Marker2
{
	public static readonly Marker2 Low = new Marker2(1);
	public static readonly Marker2 Mid = new Marker2(2);
	public static readonly Marker2 High = new Marker2(3);

	public readonly byte Code;

	private Marker2(byte code)
	{
		Code = code;
	}
}

/// <summary>The device's client: its dimensions.</summary>
internal sealed class ChannelClient
{
	internal bool TryGetDimensions(out ChannelDimensions dimensions)
	{
		dimensions = null;
		return false;
	}
}

/// <summary>The device's store: its markers and its registers.</summary>
internal sealed class ObservableStore
{
	public readonly StoreClient Client = new StoreClient();

	internal bool TryGetMarkers(out ChannelDimensions markers)
	{
		markers = null;
		return false;
	}
}

internal sealed class StoreClient
{
	public readonly RegisterBank Registers = new RegisterBank();
}

/// <summary>The device's registers, read by tag with a timeout in milliseconds.</summary>
internal sealed class RegisterBank
{
	internal bool TryRead<T>(out T value, ushort tag, bool wait, int timeout, CancellationToken token, bool force)
	{
		value = default(T);
		return false;
	}
}

/// <summary>The register tags the report reads.</summary>
internal static class TagRegistry
{
	public const ushort ByteEntry516 = 516;
}

/// <summary>Three sizes with their flags (bit 4 marks them normalized) and whether they are modular.</summary>
internal sealed class ChannelDimensions
{
	private int x;
	private int y;
	private int z;
	private uint flags;
	private bool modular;

	internal int GetX() { return x; }
	internal int GetY() { return y; }
	internal int GetZ() { return z; }
	internal uint GetFlags() { return flags; }
	internal bool IsModular() { return modular; }
}

/// <summary>Runs an update action on the device and tells the stage it reached.</summary>
internal sealed class UpdateManager
{
	private readonly IProgress<Tuple<int, string>> progress;
	private readonly ILogger logger;
	private readonly IWin32Window owner;

	internal UpdateManager(IProgress<Tuple<int, string>> progress, ILogger logger, IWin32Window owner)
	{
		this.progress = progress;
		this.logger = logger;
		this.owner = owner;
	}

	internal Task<Stage> ExecuteActionAsync(ITimedEventSource source, string name, bool interactive)
	{
		return Task.FromResult(Stage.None);
	}
}

/// <summary>Collects the device's error analysis for the main state.</summary>
internal sealed class WorkQueueProcessor
{
	private IObservableState target;
	private ILogger logger;

	internal void SetTarget(IObservableState value)
	{
		target = value;
	}

	internal void SetLogger(ILogger value)
	{
		logger = value;
	}

	internal AnalysisResult Run()
	{
		AnalysisResult result = new AnalysisResult();
		result.Result = RequestResultCode.FailedToStart;
		return result;
	}
}

/// <summary>The outcome of the analysis and the client descriptor it gave.</summary>
internal sealed class AnalysisResult : ResultHolder
{
	public ClientDescriptor Value;
}

/// <summary>Checks the analysed lines against the device's settings, connections and devices.</summary>
internal sealed class Replacer
{
	private readonly IObservableState state;
	private readonly ILogger logger;

	internal Replacer(IObservableState state, ILogger logger)
	{
		this.state = state;
		this.logger = logger;
	}

	internal void CheckSettings(ReportSummary summary, IProgress<string> progress)
	{
	}

	internal void CheckConnections(ReportSummary summary, IProgress<string> progress)
	{
	}

	internal void CheckDevices(ReportSummary summary, IProgress<string> progress)
	{
	}
}
