/*
 * Base class for transformers that need a config source and a validator that already reports
 * itself valid.
 */
using System;

abstract class ProviderBase : ITransformer
{
    protected readonly NonNullHolder configSource;
    protected readonly FlaggedValue validator;
    /// <summary>
    /// All three checks run before any field is assigned, so an instance never holds a null source,
    /// a null validator or an invalid validator.
    /// </summary>
    protected ProviderBase(NonNullHolder configSource, FlaggedValue validator)
    {
        object obj = configSource;
        if (obj == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644912126));
        }

        if (validator == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644912073));
        }

        // A validator that is present but reports itself invalid gets an ArgumentException rather
        // than an ArgumentNullException.
        if (!validator.IsValid())
        {
            throw new ArgumentException(StringCache.LookupString(-1644911193), StringCache.LookupString(-1644912088));
        }

        this.configSource = configSource;
        this.validator = validator;
    }
}
