/// <summary>
/// Initializes a Cursor3 for encryption or decryption with the given options, then caches its block
/// size and output size.
/// </summary>
sealed class EntropyAccumulator : IPaddingScheme {
  Cursor3 cursor;
  readonly int blockSize;
  readonly int outputSize;
  public EntropyAccumulator (bool forEncryption, Options2 options) {
    this.cursor = new Cursor3 ();
    this.cursor.Init (forEncryption, options);
    this.blockSize = this.cursor.GetBlockSize ();
    this.outputSize = this.cursor.GetOutputSize ();
  }
}
