/// <summary>
/// Holds two element collections as they are given; neither is checked for null.
/// </summary>
internal sealed class TwoPartEncoding : IdentifiedObject {
    private readonly ElementCollection first;
    private readonly ElementCollection second;
    public TwoPartEncoding(ElementCollection first, ElementCollection second) {
        this.first = first;
        this.second = second;
    }
}
