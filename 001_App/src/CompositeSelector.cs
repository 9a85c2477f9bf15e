/*
 * Combines two expression nodes under a host configuration and an integer mode. The constructor
 * rejects a null config, left or right node, checking them in that order, so a null config is
 * reported before a null node.
 */
using System;

internal sealed class CompositeSelector : ExpressionNode
{
    private readonly HostConfig config;
    private readonly ExpressionNode left;
    private readonly ExpressionNode right;
    private readonly int mode;

    public CompositeSelector(HostConfig config, ExpressionNode left, ExpressionNode right, int mode)
    {
        if (config == null)
        {
            throw new ArgumentNullException(StringResolver2.Resolve(-1666614679));
        }
        this.config = config;

        if (left == null)
        {
            throw new ArgumentNullException(StringResolver2.Resolve(-1666614668));
        }
        this.left = left;

        if (right == null)
        {
            throw new ArgumentNullException(StringResolver2.Resolve(-1666614657));
        }
        this.right = right;
        // The mode is stored without any range check.
        this.mode = mode;
    }
}
