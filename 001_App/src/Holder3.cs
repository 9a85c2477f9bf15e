/*
 * Keeps a frame buffer layout given at construction, along with a fixed revision number of 3.
 */
using System.Runtime.CompilerServices;

internal sealed class Holder3
{
    private readonly FrameBufferLayout layout;

    internal Holder3(FrameBufferLayout layout)
    {
        this.layout = layout;
    }

    private static readonly int Revision = 3;
}
