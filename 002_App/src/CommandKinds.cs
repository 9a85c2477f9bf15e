// Kinds of quantity that Command's entries name as their handlers (missing from the tree, written from their
// callers). Their units (UnitDefinition<T> fields such as AngleUnit.DegreeScale) have callers outside the build
// only and are not written here.

internal readonly struct AngleUnit : IUnitBase<AngleUnit>, INamedResource
{
}

internal readonly struct MeasurementUnit : IUnitBase<MeasurementUnit>, INamedResource
{
}

internal readonly struct Interval3 : IUnitBase<Interval3>, INamedResource
{
}

internal readonly struct Measure : IUnitBase<Measure>, INamedResource
{
}

internal readonly struct ModeUnit : IUnitBase<ModeUnit>, INamedResource
{
}

internal readonly struct StateUnit : IUnitBase<StateUnit>, INamedResource
{
}

internal readonly struct TypeDescriptor : IUnitBase<TypeDescriptor>, INamedResource
{
}

internal readonly struct FactorUnit : IUnitBase<FactorUnit>, INamedResource
{
}

internal readonly struct MeasureUnit : IUnitBase<MeasureUnit>, INamedResource
{
}

/// <summary>The non-generic UnitDefinition is a kind as well (Command's handler of two entries).</summary>
internal readonly struct UnitDefinition : IUnitBase<UnitDefinition>, INamedResource
{
}

/// <summary>Kind declared (with its units) in _deobf_input.cs, which is not in the build.</summary>
internal readonly partial struct UnitDefinition2 : IUnitBase<UnitDefinition2>, INamedResource
{
}

/// <summary>Kind declared (with its units) in CommandCode.cs, which is not in the build (AngleConstants is
/// missing).</summary>
internal readonly partial struct CommandCode : IUnitBase<CommandCode>, INamedResource
{
}
