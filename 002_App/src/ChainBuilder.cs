sealed class ChainBuilder
{
    private AccessMode accessMode;
    private TextBlob textBlob;
    private oqj chain;
    private ObjectId objectId;
    private ConnectionFactory factory;
    private IExtendedSource source;

    private ChainBuilder(IExtendedSource template)
    {
        source = template;
        // The access mode and the identity parts each read from their own Clone of the template,
        // so the template itself is not consumed.
        accessMode = AccessMode.baon(template.Clone());
        var identityReader = template.Clone();
        ReaderBase omitableNode = identityReader.GetIdentity();

        // The identity parts are optional and are taken in this order: a TextBlob, then an
        // IExtendedSource, then an ObjectId. After each one is found, the next identity is read.
        if (omitableNode is TextBlob)
        {
            textBlob = TextBlob.dipu(omitableNode);
            omitableNode = identityReader.GetIdentity();
        }

        if (omitableNode is IExtendedSource)
        {
            // The chain is built from the identity of the inner source, not from the source
            // itself.
            chain = oqj.dwda(omitableNode.GetIdentity());
            omitableNode = identityReader.GetIdentity();
        }

        if (omitableNode is ObjectId)
            objectId = (ObjectId)omitableNode;
    }
}
