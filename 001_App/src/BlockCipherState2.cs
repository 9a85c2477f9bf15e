/// <summary>
/// Holds cipher state in six words and two tables, none of which the constructor sets. The mask
/// starts at 255, the limit at 66560 and the step at 4, and the state is enabled.
/// </summary>
internal sealed class BlockCipherState2 : ICipherState, IResettable, IStateful
{
    private uint _word0;
    private uint _word1;
    private uint[] _table0;
    private uint _word2;
    private uint _word3;
    private uint _word4;
    private uint[] _table1;
    private uint _word5;
    private uint _mask = 255u;
    private bool _enabled = true;
    private uint _limit = 66560u;
    private uint _step = 4u;

    public BlockCipherState2()
    {
    }
}
