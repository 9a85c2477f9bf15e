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
        // Each step reads from a new Clone of the template, so the template itself is not
        // consumed.
        accessMode = AccessMode.baon(template.Clone());
        ReaderBase omitableNode = template.Clone().GetIdentity();

        // The identity parts are optional and are taken in this order: a TextBlob, then an
        // IExtendedSource, then an ObjectId. After each one is found, the next identity is read.
        if (omitableNode is TextBlob)
        {
            textBlob = TextBlob.dipu(omitableNode);
            omitableNode = template.Clone().GetIdentity();
        }

        if (omitableNode is IExtendedSource)
        {
            // The chain is built from the identity of the inner source, not from the source
            // itself.
            chain = oqj.dwda(omitableNode.GetIdentity());
            omitableNode = template.Clone().GetIdentity();
        }

        if (omitableNode is ObjectId)
            objectId = (ObjectId)omitableNode;
    }
}
