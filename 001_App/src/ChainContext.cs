using System;

internal sealed class ChainContext : ValueEquality {
    public ChainContext(ResultKind kind, StreamBinding binding, TimeStamp start, TimeStamp end, AttributeCollection attributes) {
        this.kind = kind ?? throw new global::System.ArgumentNullException(global::StringResolver2.tec(-1666951233)); //-1666951233
        this.binding = binding ?? throw new global::System.ArgumentNullException(global::StringResolver2.tec(-1666951350)); //-1666951350
        this.start = start ?? throw new global::System.ArgumentNullException(global::StringResolver2.tec(-1666951339)); //-1666951339
        this.end = end ?? throw new global::System.ArgumentNullException(global::StringResolver2.tec(-1666951328)); //-1666951328
		// attributes is the only optional argument. The other four throw ArgumentNullException
		// when null.
		this.attributes = attributes;
    }
	private readonly ResultKind kind;
	private readonly StreamBinding binding;
	private readonly TimeStamp start;
	private readonly TimeStamp end;
	private readonly AttributeCollection attributes;
}
