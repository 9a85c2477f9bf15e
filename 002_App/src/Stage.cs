/// <summary>
/// How far the update action got (missing from the tree, written from the system report): the
/// report shows the device sections from Home on, and below it only describes the stage.
/// </summary>
internal enum Stage
{
    None,
    ExpectedCount,
    Home
}

/// <summary>The description of a stage the system report prints (written from its caller).</summary>
internal static class StageText
{
    internal static string Describe(Stage stage)
    {
        switch (stage)
        {
            case Stage.ExpectedCount:
                return "waiting for the expected count";
            case Stage.Home:
                return "home";
            default:
                return "not started";
        }
    }
}
