/// <summary>
/// Captures the axis key, flags and start/end range for a channel. The range comes either from an
/// indexed block's table, where the first item whose start number equals the key wins, or from the
/// sample of the job whose options match an error code. With no matching job, the key falls back to
/// the handler's axis, converted when a non-native unit system is selected.
/// </summary>
internal sealed class ChannelSample
{
	public readonly int Index;

	public readonly ErrorCode Error;

	public readonly AxisInfo Key;

	public readonly byte Flags;

	public readonly double Start;

	public readonly double End;

	public ChannelSample(int index)
	{
		Index = index;
		SizedBlock block = new SizedBlock(index);
		ExtraData extra = block.Read(false);
		Key = extra.GetAxis();
		Flags = extra.Flags;
		foreach (TableItem item in block.Table.Items)
		{
			if (Key != null && item.GetStart().GetNumber() != null && Key.Equals(item.GetStart().GetNumber()))
			{
				Start = item.GetStart().GetNumber();
				End = item.GetEnd().GetNumber();
				// Stops at the first match; if nothing matches, Start and End stay 0.
				return;
			}
		}
	}

	public ChannelSample(ErrorCode code)
	{
		Error = code;
		foreach (JobDefinition job in JobCatalog.Jobs)
		{
			if (job.Options == null || !job.Options.Equals(code))
			{
				continue;
			}
			ChannelSample sample = new ChannelSample(job.Code);
			Key = sample.Key;
			Flags = sample.Flags;
			Start = sample.Start;
			End = sample.End;
			return;
		}
		// Reached only when no job matched, so Flags, Start and End keep their default 0.
		Key = code.Handler.GetAxis();
		if (ItemRegistry.Instance().Units.GetValue() != UnitSystem.Native)
		{
			Key = UnitConverter.Convert(UnitTables.ForSystem(ItemRegistry.Instance().Units.GetValue()), Key, code.Unit);
		}
	}
}
