/*
 * Holds six static lists of ArchiveBlock values that all ArchiveFormat code shares.
 */
using System.Collections.Generic;

sealed partial class ArchiveFormat
{
    /// <summary>
    /// Readonly fixes only the list reference, so items can still be added or removed.
    /// </summary>
    static readonly List<ArchiveBlock> firstRules;

    static readonly List<ArchiveBlock> secondRules;

    static readonly List<ArchiveBlock> thirdRules;

    static readonly List<ArchiveBlock> fourthRules;

    static readonly List<ArchiveBlock> fifthRules;

    static readonly List<ArchiveBlock> sixthRules;
}
