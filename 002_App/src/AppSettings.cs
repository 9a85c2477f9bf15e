using System.Collections.Generic;

/// <summary>
/// The program's settings (missing from the tree, written from its caller, the system report):
/// one instance, holding the formatter profiles.
/// </summary>
internal sealed partial class AppSettings
{
    private static readonly AppSettings instance = new AppSettings();

    public readonly FormatterSettings Formatters = new FormatterSettings();

    public static AppSettings GetInstance()
    {
        return instance;
    }

    /// <summary>The formatter profiles of the settings.</summary>
    internal sealed class FormatterSettings
    {
        private readonly List<TextFormatter> formatters = new List<TextFormatter>();

        public ICollection<TextFormatter> GetAll()
        {
            return formatters;
        }
    }
}
