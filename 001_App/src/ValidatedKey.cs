/*
 * Wraps a key holder as a public key, throwing ArgumentNullException for null and
 * ArgumentException for a key that reports itself private.
 */
using System;

internal sealed class ValidatedKey : PublicKeyBase {
    private readonly BaseKeyHolder key;

    public ValidatedKey(BaseKeyHolder key) {
        if (key == null) {
            throw new ArgumentNullException(StringResolver2.Get(-1666544968));
        }
        if (key.IsPrivate()) {
            throw new ArgumentException(StringResolver2.Get(-1666544923), StringResolver2.Get(-1666545085));
        }
        this.key = key;
    }
}
