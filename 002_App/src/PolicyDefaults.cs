/// <summary>
/// Under profile 50018, sets ciuu to 93 and ciuv to 255.
/// </summary>
internal sealed class PolicyDefaults : PolicyBase2 {
    public PolicyDefaults() : base((ProfileId)50018) {
        ciuu = 93;
        ciuv = 255;
    }
}
