/*
 * Pairs an optional tag collection with a required step collection, each wrapped in EmptyBoxes.
 */
using System;

internal sealed class BoxPair : ValueEquality
{
    private readonly BoxCollection2 tags;
    private readonly BoxCollection2 steps;

    public BoxPair(OptionalTag[] tagItems, PipelineStep[] data)
    {
        if (data == null)
            throw new ArgumentNullException(StringResolver2.tec(-1666953211));

        // A null or empty tag array leaves tags null rather than an empty collection, while null
        // data throws.
        if (tagItems != null && tagItems.Length != 0)
        {
            this.tags = new EmptyBoxes(tagItems);
        }
        this.steps = new EmptyBoxes(data);
    }
}
