/*
 * Pairs a required binding reference, which throws ArgumentNullException when null, with a target
 * that may be null.
 */
using System;

internal sealed class HandlerBinding : ValueEquality {
    private readonly BindingRef reference;
    private readonly BindingTarget target;

    public HandlerBinding(BindingRef reference, BindingTarget target) {
        this.reference = reference ?? throw new ArgumentNullException(StringResolver2.Get(-1666957178));
        this.target = target;
    }
}
