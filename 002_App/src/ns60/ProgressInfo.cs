namespace ns60
{
	/// <summary>
	/// How far a write has come: its stage, the percentage and a message.
	/// </summary>
	internal sealed class ProgressInfo
	{
		internal enum ProgressKind
		{
			Preparing,
			Writing,
			/// <summary>The controller takes the new data; the write can't be stopped now.</summary>
			Committing
		}

		internal readonly ProgressKind Kind;

		internal readonly int Percent;

		internal readonly string Text;

		public ProgressInfo(ProgressKind kind, int percent, string text)
		{
			this.Kind = kind;
			this.Percent = percent;
			this.Text = text;
		}
	}

	/// <summary>
	/// What the one told of progress answers: go on, or stop.
	/// </summary>
	internal enum ProcessResult
	{
		Continue,
		Abort
	}

	/// <summary>
	/// Takes progress reports and answers each.
	/// </summary>
	internal interface IProcessor<TResult, TProgress>
	{
		TResult Process(TProgress progress);
	}
}
