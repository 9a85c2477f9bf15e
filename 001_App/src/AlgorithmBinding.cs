/*
 * Checks that the algorithm name, key identifier and descriptor are all present, turns the
 * algorithm string into an object identifier, and then sets the base's AlgorithmId and Settings.
 * The extras argument is passed on to ClientConfig without a null check.
 */
using System;

internal sealed class AlgorithmBinding : AlgorithmBindingBase
{
    public AlgorithmBinding(string algorithm, KeyIdentifier keyId, Descriptor descriptor, BoxCollection4 extras)
    {
        if (algorithm == null)
        {
            throw new ArgumentNullException(StringResolver2.Get(-1666575496));
        }
        if (keyId == null)
        {
            throw new ArgumentNullException(StringResolver2.Get(-1666575613));
        }
        if (descriptor == null)
        {
            throw new ArgumentNullException(StringResolver2.Get(-1666575602));
        }

        ObjectIdentifier oid;
        // The base's name table is tried first, and ObjectIdentifier.From is used only if the name
        // is not in it; if both fail, an ArgumentException is thrown.
        if (!AlgorithmBindingBase.NameToOid.TryGetValue(algorithm, out oid) && !ObjectIdentifier.From(algorithm, out oid))
        {
            throw new ArgumentException(StringResolver2.Get(-1666575591));
        }

        // Identifiers listed in NoParameterOids get no parameters. Any other identifier gets the
        // default parameters for its algorithm name, or DefaultProvider.Instance if it has none.
        if (AlgorithmBindingBase.NoParameterOids.Contains(oid))
        {
            AlgorithmId = new WrappedBox(oid);
        }
        else
        {
            ValueEquality parameters;
            if (AlgorithmBindingBase.DefaultParameters.TryGetValue(algorithm, out parameters))
            {
                AlgorithmId = new WrappedBox(oid, parameters);
            }
            else
            {
                AlgorithmId = new WrappedBox(oid, DefaultProvider.Instance);
            }
        }

        Settings = new ClientConfig(keyId, descriptor, extras);
    }
}
