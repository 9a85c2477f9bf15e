internal sealed class GroupMapping {
    public readonly ProfileId Key;
    public readonly System.Collections.Generic.IList<Item> FirstItems;
    public readonly StrikeEntry FirstMeta;
    public readonly System.Collections.Generic.IList<Item> SecondItems;
    public readonly StrikeEntry SecondMeta;
    public GroupMapping(ProfileId key, System.Collections.Generic.IList<Item> firstItems, StrikeEntry firstMeta, System.Collections.Generic.IList<Item> secondItems, StrikeEntry secondMeta) {
        Key = key;
        FirstItems = firstItems;
        FirstMeta = firstMeta;
        SecondItems = secondItems;
        SecondMeta = secondMeta;
    }
}
