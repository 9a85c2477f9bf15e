/*
 * Joins a token-scoped base, created with true, to scope metadata and a key pair, stored as given.
 */
#nullable disable

internal sealed class CipherKey : ScopedBase {
  private readonly ScopeMetadata metadata;
  private readonly KeyPair keyPair;

  internal CipherKey(Token token, ScopeMetadata metadata, KeyPair keyPair) : base(true, token)
  {
    this.metadata = metadata;
    this.keyPair = keyPair;
  }
}
