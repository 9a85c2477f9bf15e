using System.Text;

/// <summary>
/// Mutable range and offset state with a text buffer and a separate trace buffer.
/// </summary>
internal sealed class TextBuilderState
{
    public int Start;
    public int End;
    public int Offset;
    public int Length;
    public readonly StringBuilder Buffer = new StringBuilder();
    public readonly StringBuilder Trace = new StringBuilder();

    public TextBuilderState()
    {
    }
}
