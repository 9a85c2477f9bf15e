/// <summary>
/// Holds parallel arrays of algorithm, parameter and owner entries, where index i of each array
/// describes the same entry.
/// </summary>
internal sealed class ArgumentPack : ValueEquality {
    private readonly AlgorithmId[] algorithms;
    private readonly AlgorithmId[] parameters;
    private readonly ServiceOwner[] owners;

    /// <summary>
    /// Each element of the sequence is itself a sequence of an algorithm, a parameter and an
    /// optional third owner item; with only two items the owner slot stays null.
    /// </summary>
    private ArgumentPack(BoxCollection2 sequence) {
        int count = sequence.Count;
        algorithms = new AlgorithmId[count];
        parameters = new AlgorithmId[count];
        owners = new ServiceOwner[count];
        for (int i = 0; i != count; i++) {
            BoxCollection2 entry = BoxCollection2.GetInstance(sequence[i]);
            algorithms[i] = AlgorithmId.GetInstance(entry[0]);
            parameters[i] = AlgorithmId.GetInstance(entry[1]);
            if (entry.Count > 2) {
                owners[i] = ServiceOwner.GetInstance(entry[2]);
            }
        }
    }

    public ArgumentPack(AlgorithmId algorithm, AlgorithmId parameter, ServiceOwner owner) {
        algorithms = new AlgorithmId[] { algorithm };
        parameters = new AlgorithmId[] { parameter };
        owners = new ServiceOwner[] { owner };
    }
}
