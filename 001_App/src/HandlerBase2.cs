internal abstract class HandlerBase2 {
    protected HandlerBase2(Subscriber subscriber) {
        // Public and read-only. It is not checked for null.
        Handle = subscriber;
    }
    public readonly Subscriber Handle;
}
