using System;
using System.Collections.Generic;
using Org.BouncyCastle.Math;

static partial class StandardGroups {

    /// <summary>
    /// Three 1024-bit groups, each built from three integers parsed from resolved decimal strings.
    /// </summary>
    private static readonly DhGroup firstGroup;
    private static readonly DhGroup secondGroup;
    private static readonly DhGroup thirdGroup;

    private static readonly Dictionary<string, ObjectIdentifier> identifiersByName;

    private static readonly Dictionary<ObjectIdentifier, DhGroup> groupsByIdentifier;

    static StandardGroups() {
        firstGroup = new DhGroup(1024, new BigInteger(StringResolver2.tec(-1666960788)),
            new BigInteger(StringResolver2.tec(-1666960088)),
            new BigInteger(StringResolver2.tec(-1666960132)));
        secondGroup = new DhGroup(1024, new BigInteger(StringResolver2.tec(-1666959432)),
            new BigInteger(StringResolver2.tec(-1666959756)),
            new BigInteger(StringResolver2.tec(-1666958904)));
        thirdGroup = new DhGroup(1024, new BigInteger(StringResolver2.tec(-1666959229)),
            new BigInteger(StringResolver2.tec(-1666958401)),
            new BigInteger(StringResolver2.tec(-1666958573)));

        // Name lookup ignores case, so names differing only in case collide.
        identifiersByName = new Dictionary<string, ObjectIdentifier>(StringComparer.OrdinalIgnoreCase);
        groupsByIdentifier = new Dictionary<ObjectIdentifier, DhGroup>();

        // Each registration links a name and an identifier to a group; names added later must not
        // clash case-insensitively with these.
        xdm(StringResolver2.tec(-1666957873), GroupNames.cktx, firstGroup);
        xdm(StringResolver2.tec(-1666957842), GroupNames.ckty, secondGroup);
        xdm(StringResolver2.tec(-1666957939), GroupNames.ckub, thirdGroup);
    }
}
