/// <summary>A pair of values, first and second (missing from the tree, written from its implementers).</summary>
internal interface IPair<T>
{
    T __nb8cee47efa519f7867a52e89();

    T __nf037f2016ffc4d80a71ac71a();
}
