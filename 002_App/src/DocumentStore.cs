/// <summary>
/// Singleton-style store rooted at the user's Documents folder joined to a fixed suffix. It exposes
/// one persistent, cached DateTime setting, whose key joins the nested StoragePath with two fixed
/// string pieces.
/// </summary>
internal sealed class DocumentStore : ObfuscatedBase {
    private static DocumentStore instance;
    public readonly Setting<System.DateTime> Timestamp;
    private DocumentStore() : base(string.Concat(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), jpj.bwjr(1033669268)), jpj.bwjr(1278820456)) {
        Timestamp = new Setting<System.DateTime>(this, DocumentStore.StoragePaths.StoragePath + jpj.bwjr(716646781) + jpj.bwjr(1207216502)) {
            IsPersistent = true,
            IsCached = true
        };
    }
    private readonly struct StoragePaths {
        public static readonly string StorageName = jpj.bwjr(1635910686);
        public static readonly string StoragePath = jpj.bwjr(1986647277);
    }
}
