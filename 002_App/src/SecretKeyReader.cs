/// <summary>
/// Splits a flat key array into a seed, one bundle per layer holding a root and an authentication
/// path, and one entry per tree holding a chunk and node arrays; every size is read from the
/// provider.
/// </summary>
sealed class SecretKeyReader
{
    readonly byte[] seed;
    readonly KeyBundle[] bundles;
    readonly KeyedChunks[] chunks;
    internal SecretKeyReader(Provider provider, byte[] data)
    {
        // n is the byte length of every single element read: the seed, each root, each path entry
        // and each node.
        int n = provider.fryn;
        int offset;
        int i;
        int j;
        int layer;
        int tree;
        byte[] chunk;
        byte[][] authPath, treeNodes;
        int layerCount = provider.fryv;
        int pathLength = provider.fryu;
        uint treeCount = provider.fryt;
        uint nodeCount = provider.fryx;
        byte[] root;
        int chunkLength = provider.fryq;
        seed = new byte[n];
        System.Array.Copy((System.Array)data, 0, (System.Array)seed, 0, n);
        bundles = new KeyBundle[layerCount];
        offset = n;
        // Each layer takes n bytes for its root plus pathLength times n for its path.
        for (layer = 0; layer != layerCount; layer++)
        {
            root = new byte[n];
            System.Array.Copy((System.Array)data, offset, (System.Array)root, 0, n);
            offset += n;
            authPath = new byte[pathLength][];
            for (i = 0; i != pathLength; i++)
            {
                authPath[i] = new byte[n];
                System.Array.Copy((System.Array)data, offset, (System.Array)authPath[i], 0, n);
                offset += n;
            }
            bundles[layer] = new KeyBundle(root, authPath);
        }
        chunks = new KeyedChunks[(int)treeCount];
        for (tree = 0; tree != (long)treeCount; tree++)
        {
            // Each tree takes chunkLength times n bytes for its chunk plus nodeCount times n for
            // its nodes.
            chunk = new byte[chunkLength * n];
            System.Array.Copy((System.Array)data, offset, (System.Array)chunk, 0, chunk.Length);
            offset += chunk.Length;
            treeNodes = new byte[(int)nodeCount][];
            for (j = 0; j != (long)nodeCount; j++)
            {
                treeNodes[j] = new byte[n];
                System.Array.Copy((System.Array)data, offset, (System.Array)treeNodes[j], 0, n);
                offset += n;
            }
            chunks[tree] = new KeyedChunks(chunk, treeNodes);
        }
        // The data must be used up exactly: with n 16, two layers, path length 3, one tree, chunk
        // length 4 and two nodes it needs 16 + 2 × 64 + 96 = 240 bytes; shorter data already fails
        // in Array.Copy, and longer data throws here.
        if (offset != data.Length)
        {
            throw new System.ArgumentException(StringCache.LookupString(-1644929339));
        }
    }
}
