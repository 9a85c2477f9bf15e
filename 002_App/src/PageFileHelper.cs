using System;
using System.IO;
using Microsoft.Extensions.Logging;

/// <summary>
/// The page file of a report line (missing from the tree, written from its caller, the system
/// report): its information is refreshed and its text read; a file that is missing reads empty.
/// </summary>
internal static class PageFileHelper
{
    internal static void Refresh(string path, ILogger logger)
    {
        FileInfo info = new FileInfo(path);
        info.Refresh();
        logger?.LogDebug("Page file {Path}: {Exists}", path, info.Exists);
    }

    internal static PageFileContent Read(string path, ILogger logger)
    {
        if (!File.Exists(path))
        {
            return new PageFileContent(null);
        }
        return new PageFileContent(File.ReadAllText(path));
    }
}

/// <summary>The text of a page file; empty when there is none.</summary>
internal sealed class PageFileContent
{
    private readonly string text;

    public PageFileContent(string text)
    {
        this.text = text;
    }

    public bool IsEmpty()
    {
        return string.IsNullOrEmpty(text);
    }

    public string GetText()
    {
        return text;
    }
}
