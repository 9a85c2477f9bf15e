using System.Drawing;

/// <summary>
/// The image lookup of the 001_App screens (missing from the tree, written from its callers): it
/// stands in 002_App as ResourceImages, so it hands the calls on.
/// </summary>
internal static class IconFactory
{
	internal static Image Create(IconSource source, int size)
	{
		return ResourceImages.GetImage(source, size);
	}

	internal static Icon Create(IconSource source, int[] sizes)
	{
		return ResourceImages.GetIcon(source, sizes);
	}

	/// <summary>The window icon of the source, at the sizes its file holds.</summary>
	internal static Icon Create(IconSource source)
	{
		return ResourceImages.GetIcon(source);
	}

	internal static Icon Load(IconSource source, int[] sizes)
	{
		return ResourceImages.GetIcon(source, sizes);
	}

	internal static Icon avik(IconSource source, params int[] sizes)
	{
		return ResourceImages.GetIcon(source, sizes);
	}

	internal static Image avik(IconSource source, int size)
	{
		return ResourceImages.GetImage(source, size);
	}
}
