/*
 * Keeps a name, a source string and an XmlDocument, and each constructor ends by calling axjs or
 * axjt.
 */
using System;

internal abstract partial class ObfuscatedBase
{
    public readonly string Name;
    private readonly string source;
    private readonly System.Xml.XmlDocument document = new System.Xml.XmlDocument();
    protected ObfuscatedBase(string source)
    {
        this.source = source;
        axjs();
    }
    /// <summary>
    /// A null or empty name or source throws ArgumentNullException with no parameter name, and
    /// loadNow then picks axjs over axjt. The one-argument constructor skips these checks and
    /// leaves Name null.
    /// </summary>
    protected ObfuscatedBase(string name, string source, bool loadNow)
    {
        bool missing = string.IsNullOrEmpty(name) || string.IsNullOrEmpty(source);
        if (missing)
        {
            throw new System.ArgumentNullException();
        }

        Name = name;
        this.source = source;
        bool load = loadNow;
        if (load)
        {
            axjs();
        }
        else
        {
            axjt();
        }
    }
}
