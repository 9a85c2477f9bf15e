/*
 * Fills the inherited registry catalog from a ReportModel, copying its optional bmuy string and
 * appending its dvzf items.
 */
using System;

internal sealed class ConfigurationLoader : ComponentRegistry
{
    public ConfigurationLoader(ReportModel parameters)
    {
        if (parameters == null)
        {
            throw new ArgumentNullException();
        }
        // A null or empty bmuy skips the set call, but the dvzf items below are appended in either
        // case.
        if (!string.IsNullOrEmpty(parameters.bmuy()))
        {
            this.catalog.bmuy(parameters.bmuy());
        }
        this.catalog.dvzf().AddRange(parameters.dvzf());
    }
}
