/*
 * Holds a registry reference, a list of wrapped components and a set of ComponentKey values used
 * to tell components apart.
 */
using System;
using System.Collections.Generic;

internal sealed partial class ComponentRegistry2
{
    private readonly RegistryBase _registry;
    private readonly List<WrappedBox> _components = new List<WrappedBox>();
    private readonly HashSet<ComponentKey> _keys = new HashSet<ComponentKey>();

    internal ComponentRegistry2(RegistryBase registry)
    {
        _registry = registry;
    }

    private partial struct ComponentKey : IEquatable<ComponentKey>
    {
        private readonly WrappedBox _component;
        private readonly int _hash;

        /// <summary>
        /// Null components are rejected. The hash is computed once here, so GetHashCode returns the
        /// stored value, and later changes to the component do not update it while the key sits in
        /// the set.
        /// </summary>
        internal ComponentKey(WrappedBox component)
        {
            _component = component ?? throw new ArgumentNullException(StringResolver2.Get(-1666498626));
            _hash = ComputeHash(component);
        }

        /// <summary>
        /// Only another ComponentKey can be equal; the comparison itself is left to EqualsCore.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ComponentKey other)
            {
                return EqualsCore(other);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return _hash;
        }
    }
}
