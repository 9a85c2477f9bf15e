/// <summary>
/// Abstract holder of a shared default name and a private filter type that pairs a service binding
/// with a piece.
/// </summary>
internal abstract class ConstantsHolder {
    public static readonly string DefaultName = StringResolver2.Get(-1666565138);
    private sealed class BindingPair : IFilter {
        private readonly IServiceBinding binding;
        private readonly Piece piece;
        internal BindingPair(IServiceBinding serviceBinding, Piece part) {
            binding = serviceBinding;
            piece = part;
        }
    }
}
