/*
 * Tracks a session driven by a SessionClock, registering callbacks for the clock's start, stop and
 * reset. It keeps lists of chart data for samples, events, markers and alerts, a time range that
 * starts as NaN, and a grid of SampleBin cells. PendingPoints is a concurrent queue of (double,
 * double, TimedValue2) tuples, so points can be added from other threads. A SampleBin collects
 * values and summary statistics for one row and column.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

internal sealed partial class TrackingSession : ObservableNode
{
    private Action<TrackingSession> startedCallback;
    private Action<TrackingSession> stoppedCallback;
    private Action<TrackingSession> resetCallback;
    private string title;
    private string unitName;
    private int rowCount;
    private int columnCount;
    public SampleBin[,] Bins;
    private int currentRow;
    private int currentColumn;

    /// <summary>
    /// Passes null so the clock created by the field initializer is kept.
    /// </summary>
    public TrackingSession() : this((SessionClock)null)
    {
    }

    public readonly SessionClock Clock = new SessionClock();
    public readonly List<ChartData> Samples = new List<ChartData>();
    public readonly List<ChartData> Events = new List<ChartData>();
    public readonly List<ChartData> Markers = new List<ChartData>();
    public readonly List<ChartData> Alerts = new List<ChartData>();
    /// <summary>
    /// NaN compares false with every number, so any range check must test for NaN explicitly.
    /// </summary>
    public double MinTime = double.NaN;
    public double MaxTime = double.NaN;
    public readonly ConcurrentQueue<Tuple<double, double, TimedValue2>> PendingPoints = new ConcurrentQueue<Tuple<double, double, TimedValue2>>();

    public TrackingSession(SessionClock clock)
    {
        // Field initializers run before this body, so a default clock already exists and is
        // replaced only by a non-null argument.
        if (clock != null)
            Clock = clock;
        // Initialize runs before the callbacks are registered.
        Initialize();
        Clock.AddStarted(new Action(OnStarted));
        Clock.AddStopped(new Action(OnStopped));
        Clock.AddReset(new Action(OnReset));
    }

    public sealed class SampleBin
    {
        public readonly List<TimedValue2> Items = new List<TimedValue2>();
        /// <summary>
        /// The statistics start as NaN.
        /// </summary>
        public double Mean = double.NaN;
        public double Sum = double.NaN;
        public double Minimum = double.NaN;
        public double Maximum = double.NaN;
        public double Total = double.NaN;
        public int Row;
        public int Column;

        /// <summary>
        /// Starts with inverted bounds, so any real time is below the start and above the end.
        /// </summary>
        private SeriesSet timeRange = new SeriesSet(DateTime.MaxValue, DateTime.MinValue);

        /// <summary>
        /// Same inverted pattern for integers: any value lies below int.MaxValue and above
        /// int.MinValue.
        /// </summary>
        private IntRange valueRange = new IntRange(int.MaxValue, int.MinValue);
    }
}
