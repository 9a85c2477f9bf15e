/*
 * Holds a validated scoped name as one string. The public constructor accepts a complete name.
 * Append builds a child by joining the parent's name, a separator and a checked segment. Equality
 * and hashing both use that string, so instances built in different ways are equal when their text
 * matches.
 */
using System;

namespace Naming
{
    internal sealed partial class ScopedName : Compression.ScopedKeyBase
    {
        public ScopedName(string name)
        {
            // A null name throws ArgumentNullException, and a non-null but invalid one throws
            // FormatException quoting the name.
            if (name == null)
            {
                throw new ArgumentNullException(App.Chat.AddressCodec.GetString(948056728));
            }

            if (!App.Chat.AddressCodec.IsValidName(name))
            {
                throw new FormatException(App.Chat.AddressCodec.GetString(581540510) + name + App.Chat.AddressCodec.GetString(1819050948));
            }

            fullName = name;
        }

        internal ScopedName(ScopedName parent, string segment)
        {
            // Only the segment is checked here, since the parent's text was already validated when
            // the parent was built.
            if (!App.Chat.AddressCodec.IsValidSegment(segment, 0))
            {
                throw new ArgumentException(App.Chat.AddressCodec.GetString(1725157343) + segment + App.Chat.AddressCodec.GetString(1915813355), App.Chat.AddressCodec.GetString(413042273));
            }

            fullName = parent.fullName + App.Chat.AddressCodec.GetString(696366577) + segment;
        }

        public ScopedName Append(string segment)
        {
            return new ScopedName(this, segment);
        }

        protected override int GetHashCode()
        {
            string text = fullName;
            return text.GetHashCode();
        }

        protected override bool Equals(Compression.ScopedKeyBase other)
        {
            if (!(other is ScopedName scoped))
            {
                return false;
            }

            string left = fullName;
            string right = scoped.fullName;
            // string.Equals compares ordinally and case-sensitively, consistent with the string
            // hash above.
            return left.Equals(right);
        }

        public override string ToString()
        {
            return fullName;
        }

        static ScopedName()
        {
            // Runs once before the type is first used, allocating 1024 empty slots.
            cache = new ScopedName[1024];
        }
    }
}
