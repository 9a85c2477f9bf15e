using System;

readonly partial struct JoinedText
{
    public JoinedText()
    {
        text = null;
    }

    /// <summary>
    /// This is always null after the parameterless constructor.
    /// </summary>
    private readonly String? text;

    public override String ToString()
    {
        // The separator is added only when stringValue already has text. Because stringValue
        // starts empty and only one part is appended, dvin() is returned on its own.
        String stringValue = String.Empty;

        if (!String.IsNullOrEmpty(dvin()))
            stringValue += (stringValue == String.Empty ? String.Empty : QuinaryKeyTables.aebt(993649276)) + dvin();

        return stringValue;
    }
}
