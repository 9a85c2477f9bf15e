namespace Descriptors
{
    internal sealed partial class GradientPanel
    {
        /// <summary>The space left before the first tab of a strip and between the panes' tabs.</summary>
        internal const int ItemGapLeft = 4;

        internal const int ItemGapBetween = 10;

        /// <summary>The space between a tab and the inner edge of its strip.</summary>
        internal const int ItemGapTop = 3;

        internal const int TextGapLeft = 4;

        internal const int TextGapRight = 10;

        /// <summary>The identity transform a rotated strip's drawing returns to.</summary>
        internal static readonly System.Drawing.Drawing2D.Matrix ItemMatrix;

        internal sealed partial class GradientItem
        {
            /// <summary>Where the tab starts along its strip, and its length.</summary>
            internal int X;

            internal int Width;
        }
    }
}
