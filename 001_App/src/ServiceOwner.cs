/*
 * Wraps a BoxCollection2 of OperationOptions items, built from an already checked collection, from
 * one or several options, or from alias strings converted one by one.
 */
using System;

internal sealed partial class ServiceOwner : ValueEquality
{
    private readonly BoxCollection2 boxes;

    internal ServiceOwner(BoxCollection2 boxes)
    {
        if (boxes == null)
        {
            // A null collection, or any item that is not OperationOptions, throws before boxes is
            // assigned, so a constructed owner never holds a mixed collection.
            throw new ArgumentNullException(StringResolver2.tec(-1666952055));
        }
        foreach (ValueEquality item in boxes)
        {
            if (!(item is OperationOptions))
            {
                throw new ArgumentException(StringResolver2.tec(-1666952044));
            }
        }
        this.boxes = boxes;
    }

    public ServiceOwner(OperationOptions options)
    {
        this.boxes = new EmptyBoxes((ValueEquality)options);
    }

    public ServiceOwner(OperationOptions[] options)
    {
        ValueEquality[] items = options;
        this.boxes = new EmptyBoxes(items);
    }

    public ServiceOwner(string[] aliases)
    {
        // The converter delegate is created on first use and cached in the static factory field,
        // so later calls reuse it.
        Func<string, ValueEquality> converter = ConverterHolder.factory;
        if (converter == null)
        {
            converter = new Func<string, ValueEquality>(ConverterHolder.Default.bfky);
            ConverterHolder.factory = converter;
        }
        // Each alias is turned into a ValueEquality item by the converter, and the results form
        // the collection.
        this.boxes = EmptyBoxes.bwke<string>(aliases, converter);
    }

    [Serializable]
    private sealed partial class ConverterHolder
    {
        public static Func<string, ValueEquality> factory;

        public static readonly ConverterHolder Default = new ConverterHolder();
    }
}
