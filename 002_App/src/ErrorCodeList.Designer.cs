internal static class ErrorCodeList {
    private static readonly System.Collections.Generic.List<ProfileId> codes = new System.Collections.Generic.List<ProfileId>(){(ProfileId)(ushort)34042, (ProfileId)(ushort)34041, (ProfileId)(ushort)34040, (ProfileId)(ushort)34010, (ProfileId)(ushort)34011};
}
