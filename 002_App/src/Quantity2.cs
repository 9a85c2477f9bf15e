internal readonly partial struct Quantity2
{
    /// <summary>
    /// Drives both validation and the text that ToString produces; default(Quantity2) has kind 0
    /// and null Text and Suffix.
    /// </summary>
    public readonly Quantity2.MarkerKind Kind;

    public readonly string Text;

    public readonly double Amount;

    /// <summary>
    /// Read only by ToString, for kind 8 with a positive Amount; when null, a fixed prefix is used
    /// instead.
    /// </summary>
    public readonly string Suffix;

    public Quantity2(Quantity2.MarkerKind kind, string text)
    {
        // Only kinds 0 through 5 are accepted with text; kind 8, for example, throws
        // ArgumentException with no message.
        bool invalid = (int)kind != 0 && kind != (Quantity2.MarkerKind)1 && kind != (Quantity2.MarkerKind)2 && kind != (Quantity2.MarkerKind)3 && kind != (Quantity2.MarkerKind)4 && !(kind == (Quantity2.MarkerKind)5);
        if (invalid)
        {
            throw new System.ArgumentException();
        }
        Kind = kind;
        Text = text;
        Amount = 0d;
        Suffix = null;
    }

    /// <summary>
    /// Unlike the text constructor, both amount constructors accept any kind, so a kind that
    /// ToString rejects only surfaces when the value is formatted.
    /// </summary>
    public Quantity2(Quantity2.MarkerKind kind, double amount)
    {
        Kind = kind;
        Text = null;
        Amount = amount;
        Suffix = null;
    }

    public Quantity2(Quantity2.MarkerKind kind, double amount, string suffix)
    {
        Kind = kind;
        Text = null;
        Amount = amount;
        Suffix = suffix;
    }

    /// <summary>
    /// Returns one fixed string per kind group; Text never enters the result, and only kind 8
    /// depends on Amount and Suffix.
    /// </summary>
    public override string ToString()
    {
        bool isFirstGroup = (int)Kind == 0 || Kind == (Quantity2.MarkerKind)1 || Kind == (Quantity2.MarkerKind)2 || Kind == (Quantity2.MarkerKind)3;
        string text;
        if (isFirstGroup)
        {
            text = EncodingTablesO.eqkp(1275793407);
        }
        else
        {
            bool isSecondGroup = Kind == (Quantity2.MarkerKind)4 || Kind == (Quantity2.MarkerKind)5;
            if (isSecondGroup)
            {
                text = EncodingTablesO.eqkp(159781117);
            }
            else
            {
                bool isKind6 = Kind == (Quantity2.MarkerKind)6;
                if (isKind6)
                {
                    text = EncodingTablesO.eqkp(897724046);
                }
                else
                {
                    bool isKind7 = Kind == (Quantity2.MarkerKind)7;
                    if (isKind7)
                    {
                        text = EncodingTablesO.eqkp(2075237006);
                    }
                    else
                    {
                        bool isKind8 = Kind == (Quantity2.MarkerKind)8;
                        if (isKind8)
                        {
                            // Zero, negative and NaN amounts all fail this test and give the fixed
                            // text. An amount of 2.5 with a null suffix gives the default prefix,
                            // the separator, 2.5 in the looked-up format and then the closing
                            // piece.
                            bool hasAmount = Amount > 0d;
                            if (hasAmount)
                            {
                                text = (Suffix ?? EncodingTablesO.eqkp(799455150)) + EncodingTablesO.eqkp(418600122) + Amount.ToString(EncodingTablesO.eqkp(1970240919)) + EncodingTablesO.eqkp(2101674766);
                            }
                            else
                            {
                                text = EncodingTablesO.eqkp(1189721751);
                            }
                        }
                        else
                        {
                            bool isKind9 = Kind == (Quantity2.MarkerKind)9;
                            if (isKind9)
                            {
                                text = EncodingTablesO.eqkp(646882637);
                            }
                            else
                            {
                                bool isKind10 = Kind == (Quantity2.MarkerKind)10;
                                if (isKind10)
                                {
                                    text = EncodingTablesO.eqkp(1622342270);
                                }
                                else
                                {
                                    // Any kind outside 0 to 10 ends here, which can only come from
                                    // the amount constructors, since the text constructor stops at
                                    // 5.
                                    throw new System.InvalidOperationException();
                                }
                            }
                        }
                    }
                }
            }
        }
        return text;
    }
}
