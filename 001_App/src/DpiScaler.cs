/// <summary>
/// Scales a size given at 96 DPI to a device DPI (missing from the tree, written from its
/// callers): 48 at 192 DPI gives 96.
/// </summary>
internal static class DpiScaler
{
	internal static int Scale(int value, int dpi)
	{
		return value * dpi / 96;
	}

	internal static int ScaleValue(int value, int dpi)
	{
		return Scale(value, dpi);
	}

	internal static int dvif(int value, int dpi)
	{
		return Scale(value, dpi);
	}

	internal static int djqi(int value, int dpi)
	{
		return Scale(value, dpi);
	}
}
