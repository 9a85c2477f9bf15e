/// <summary>
/// Wraps a BoxCollection2: the public constructors build EmptyBoxes from one or several
/// ConnectionPair values, and a private one takes a ready collection.
/// </summary>
internal sealed class NodeSequence : ValueEquality {
    private readonly BoxCollection2 items;

    private NodeSequence(BoxCollection2 imageSteps) {
        this.items = imageSteps;
    }

    public NodeSequence(ConnectionPair pair) {
        this.items = new EmptyBoxes((ValueEquality)pair);
    }

    public NodeSequence(params ConnectionPair[] pairs) {
        this.items = new EmptyBoxes(pairs);
    }
}
