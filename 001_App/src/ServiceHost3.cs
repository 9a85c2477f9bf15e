/*
 * Holds a fixed set of helper objects, mostly colour holders, each created by its field
 * initializer, and passes itself to a ServiceBuilder when constructed. Field initializers run
 * before the constructor body, so the builder receives an instance whose initialized fields
 * already exist. Each accessor method returns one of these readonly fields, so all callers share
 * the same object rather than getting a copy.
 */
using System.Diagnostics;
using System.Drawing;
using Microsoft.Extensions.Logging;

internal sealed class ServiceHost3
{
	/// <summary>
	/// DebuggerBrowsable Never hides these fields from debugger variable windows. foreColor and
	/// backColor have no initializer, so they start as Color.Empty until assigned.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color foreColor;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Color backColor;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ThemedColorTable colorTable;

	/// <summary>
	/// Each readonly field here is created once per host and never replaced, so the accessors below
	/// always hand out the same instance.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly RecordSet primaryRecords = new RecordSet();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly RecordSet secondaryRecords = new RecordSet();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ColorHolder colorHolder = new ColorHolder();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ButtonColors buttonColors1 = new ButtonColors();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ButtonColors buttonColors2 = new ButtonColors();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly WorkQueue workQueue1 = new WorkQueue();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly WorkQueue workQueue2 = new WorkQueue();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly CounterBase counter = new CounterBase();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly WorkQueue workQueue3 = new WorkQueue();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ButtonColors buttonColors3 = new ButtonColors();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ButtonColors buttonColors4 = new ButtonColors();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ButtonColors buttonColors5 = new ButtonColors();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ButtonColors buttonColors6 = new ButtonColors();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ButtonColors buttonColors7 = new ButtonColors();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ButtonColors buttonColors8 = new ButtonColors();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly EventSink eventSink = new EventSink();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ActivityMonitor activityMonitor = new ActivityMonitor();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly FileSink fileSink1 = new FileSink();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly FileSink fileSink2 = new FileSink();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ButtonColors buttonColors9 = new ButtonColors();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ButtonColors buttonColors10 = new ButtonColors();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ButtonColors buttonColors11 = new ButtonColors();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ValueProvider valueProvider1 = new ValueProvider();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ValueProvider valueProvider2 = new ValueProvider();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ScanEngine scanEngine = new ScanEngine();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ValueProvider valueProvider3 = new ValueProvider();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ButtonPalette buttonPalette = new ButtonPalette();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly TextFormatter textFormatter = new TextFormatter();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ColorPalette colorPalette = new ColorPalette();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly TabColorScheme tabColorScheme = new TabColorScheme();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ElapsedTimer elapsedTimer = new ElapsedTimer();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly AccessGate accessGate = new AccessGate();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ObjectPool objectPool = new ObjectPool();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ColorPalette2 colorPalette2 = new ColorPalette2();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly OutputWriter outputWriter = new OutputWriter();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly BorderColorHolder borderColorHolder = new BorderColorHolder();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ChangeNotifier changeNotifier = new ChangeNotifier();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly TokenParser tokenParser = new TokenParser();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly GradientPair gradient1 = new GradientPair();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly GradientPair gradient2 = new GradientPair();

	public ServiceHost3(ServiceBuilder builder)
	{
		// The builder receives this object with every initialized field already constructed.
		// foreColor and backColor still hold their defaults at this point.
		builder.__n5fb2f7cb34f4b627c9d92ba0(this);
	}

	/// <summary>Colours of status strip.</summary>
	internal ActivityMonitor dyfq()
	{
		// Returns the activityMonitor field itself. Repeated calls return the same object, so
		// changes made through it are seen by every holder.
		return activityMonitor;
	}

	/// <summary>Colours of menu strip.</summary>
	internal TabColorScheme dyfw()
	{
		// Returns the shared tabColorScheme instance, whose reference never changes after
		// construction.
		return tabColorScheme;
	}

	/// <summary>Colours of drop-down menus.</summary>
	internal ButtonPalette dyfx()
	{
		// Returns buttonPalette by reference, so callers change the host's own object.
		return buttonPalette;
	}

	/// <summary>Colours of disabled drop-down items.</summary>
	internal ColorHolder dyfy()
	{
		// Returns colorHolder, the instance created by its field initializer.
		return colorHolder;
	}

	/// <summary>Colours of hovered drop-down items.</summary>
	internal ChangeNotifier dyfz()
	{
		// Returns changeNotifier; every call gives back the same object.
		return changeNotifier;
	}

	/// <summary>Colours of hovered top-level menu items and tool strip buttons.</summary>
	internal ColorPalette2 dyga()
	{
		// Returns colorPalette2 without copying it.
		return colorPalette2;
	}

	/// <summary>Colours of tool strips.</summary>
	internal ColorPalette dygb()
	{
		// Returns colorPalette, fixed for the life of the host.
		return colorPalette;
	}

	/// <summary>Colours of checked tool strip buttons.</summary>
	internal ButtonColors dygc()
	{
		// Of the eleven ButtonColors fields, this returns buttonColors1.
		return buttonColors1;
	}

	/// <summary>Colours of hovered checked tool strip buttons.</summary>
	internal BorderColorHolder dygd()
	{
		// Returns borderColorHolder, the same instance on each call.
		return borderColorHolder;
	}

	/// <summary>Colours of pressed tool strip buttons.</summary>
	internal ValueProvider dygg()
	{
		// Returns valueProvider1, the first of the three ValueProvider fields.
		return valueProvider1;
	}

	/// <summary>Colours of the pressed overflow button.</summary>
	internal EventSink dygo()
	{
		// Returns eventSink, created once by its field initializer.
		return eventSink;
	}
}
