internal struct OptionalCode2 {
    private int? _BuildNumber;

    /// <summary>
    /// Initializes a new instance.
    /// </summary>
    public OptionalCode2(string version) {
        // The build number is always set when constructed this way, but a default instance leaves
        // it null.
        this._BuildNumber = new int?(xu.uma(version));
    }
}
