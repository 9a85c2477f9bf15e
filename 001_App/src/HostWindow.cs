/*
 * Abstract NodeResult base that adds only private layout state. This covers three axis slots
 * defaulting to PointMarker.None, two colours defaulting to white, minimum, maximum and interval
 * doubles, and two lists of doubles, each with a step starting at 1.
 */
using System.Drawing;
using System.Collections.Generic;

internal abstract class HostWindow : NodeResult
{
    private int primaryValue;
    private ActionItem primaryAxis = PointMarker.None;
    private byte flags;
    private Color primaryColor = Color.White;
    private int secondaryValue;
    private double minimum;
    private double maximum;
    private double interval;
    private Color secondaryColor = Color.White;
    private int tertiaryValue;
    private ActionItem secondaryAxis = PointMarker.None;
    private IList<double> primaryValues = new List<double>();
    private int primaryStep = 1;
    private int offset;
    private ActionItem tertiaryAxis = PointMarker.None;
    private IList<double> secondaryValues = new List<double>();
    private int secondaryStep = 1;

    /// <summary>
    /// The description goes straight to the NodeResult constructor, and the fields keep their
    /// initial values.
    /// </summary>
    protected HostWindow(string description)
        : base(description)
    {
    }
}
