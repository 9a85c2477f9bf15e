using System.Reflection;

/// <summary>
/// The program's version name (missing from the tree, written from its caller): the assembly's
/// informational version where it carries one, else its version.
/// </summary>
internal static partial class TimerResolution
{
    internal static string GetVersionName()
    {
        AssemblyInformationalVersionAttribute attribute = typeof(TimerResolution).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
        return attribute != null ? attribute.InformationalVersion : GetVersion();
    }
}
