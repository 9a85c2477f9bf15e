internal partial class TextOutput
{
    /// <summary>
    /// The cleanup Dispose runs: the writer handed to the constructor is closed with this output.
    /// </summary>
    protected virtual void __n363d0ae8f981cdcce6459c17(bool disposing)
    {
        if (disposing)
        {
            writer.Dispose();
        }
    }
}
