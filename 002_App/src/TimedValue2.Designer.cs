internal readonly struct TimedValue2 {
    public readonly System.DateTime Timestamp;
    public readonly double Seconds;
    public readonly string Text;
    public TimedValue2(System.DateTime timestamp, double seconds) {
        Text = null;
        Timestamp = timestamp;
        Seconds = seconds;
    }
    public TimedValue2(System.DateTime timestamp, string text) {
        Seconds = 0d;
        Timestamp = timestamp;
        Text = text;
    }
}
