internal sealed partial class DockLayoutNode : ICipherOperations
{
    protected readonly SourceHolder source;

    protected readonly ojb parameters;

    protected readonly int bitSize;

    protected readonly int byteSize;

    protected readonly int derivedValue;

    public DockLayoutNode(SourceHolder source, ojb parameters)
    {
        this.source = source;
        this.parameters = parameters;
        // derivedValue is computed from the source and parameters before any of the size fields
        // are set.
        this.derivedValue = bfip(source, parameters);
        this.bitSize = parameters.__n1a1e850e23746066e4bd1ac6();
        // byteSize is normally bitSize / 8, so 256 bits give 32; only when nkw.cxzb accepts the
        // source and the parameter value is 20 is it fixed at 4 instead.
        if (nkw.cxzb(source))
        {
            if (((jiu)parameters).__na54b99ed79a04ff5d29abe17() == 20)
            {
                this.byteSize = 4;
                return;
            }
        }
        this.byteSize = this.bitSize / 8;
    }
}
