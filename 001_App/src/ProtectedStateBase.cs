/// <summary>
/// An ApiRequestBase for T0 responses that adds public request fields and routes its overridden
/// hooks through the LookupTableBuilder from ThreadStaticStreamFactory.Acquire(). Each dictionary
/// hook lets the base build its entries first, then hands this instance and that dictionary to dsek
/// together with a stream from bpfg, a fixed string key and T0 as the only type argument, and
/// returns the same dictionary object, so whatever dsek does to it reaches the caller.
/// OnProcessImage packs its twelve arguments into an array for dsek and copies the first seven back
/// into its ref parameters afterwards.
/// </summary>
internal abstract class ProtectedStateBase<T0> : ApiRequestBase<T0> where T0 : ResponseError, new() {
    public string key;
    public string label;
    public string prefix;
    public string suffix;
    public System.Nullable<uint> revision;
    public byte[] checksum;

    private void OnSendCommand(System.Collections.Generic.Dictionary<string, object> args) {
        object[] callArgs = new object[] { this, args };
        System.Type[] typeArgs = new System.Type[] { typeof(T0) };
        ThreadStaticStreamFactory.Acquire().dsek(ThreadStaticStreamFactory.bpfg(), "FhY5jZEpdL", callArgs, (System.Type[])null, typeArgs, (object[])null);
    }

    /// <summary>
    /// The base entries must exist before OnSendCommand runs, which is why the base call comes
    /// first.
    /// </summary>
    protected override System.Collections.Generic.Dictionary<string, object> __nc7440d4ea755c792edbffd8c() {
        System.Collections.Generic.Dictionary<string, object> args = base.__nc7440d4ea755c792edbffd8c();
        this.OnSendCommand(args);
        return args;
    }

    private void OnSendRecvCommand(System.Collections.Generic.Dictionary<ParameterKey, object> args) {
        object[] callArgs = new object[] { this, args };
        System.Type[] typeArgs = new System.Type[] { typeof(T0) };
        ThreadStaticStreamFactory.Acquire().dsek(ThreadStaticStreamFactory.bpfg(), "*PSngZEpd0", callArgs, (System.Type[])null, typeArgs, (object[])null);
    }

    /// <summary>
    /// Same order for query parameters: base entries, then OnSendRecvCommand, then that same
    /// dictionary back to the caller.
    /// </summary>
    protected override System.Collections.Generic.Dictionary<ParameterKey, object> CollectQueryParameters() {
        System.Collections.Generic.Dictionary<ParameterKey, object> args = base.CollectQueryParameters();
        this.OnSendRecvCommand(args);
        return args;
    }

    private static void OnProcessImage(
        ref string rectifiedImage,
        ref string rectifyData,
        ref string imageType,
        ref Context2 units,
        ref Options scale,
        ref Microsoft.Extensions.Logging.ILogger logger,
        ref System.IProgress<System.Tuple<int, string>> progress,
        string rectifiedImage_arg,
        Context2 units_arg,
        Options scale_arg,
        Microsoft.Extensions.Logging.ILogger logger_arg,
        System.IProgress<System.Tuple<int, string>> progress_arg) {
        // Order matters: slots 0 to 6 match the ref parameters and are read back by index below,
        // while the five trailing _arg values are only passed in.
        object[] callArgs = new object[] {
            rectifiedImage,
            rectifyData,
            imageType,
            units,
            scale,
            logger,
            progress,
            rectifiedImage_arg,
            units_arg,
            scale_arg,
            logger_arg,
            progress_arg
        };
        System.Type[] typeArgs = new System.Type[] { typeof(T0) };
        LookupTableBuilder interpreter = ThreadStaticStreamFactory.Acquire();
        System.IO.Stream stream = ThreadStaticStreamFactory.bpfg();
        // The finally block copies slots 0 to 6 back even when dsek throws, so the ref parameters
        // keep any replacements made before the failure; a slot holding a value of the wrong type
        // makes its cast throw there instead.
        try {
            interpreter.dsek(stream, "\\%]5WZEpdM", callArgs, (System.Type[])null, typeArgs, (object[])null);
        } finally {
            rectifiedImage = (string)callArgs[0];
            rectifyData = (string)callArgs[1];
            imageType = (string)callArgs[2];
            units = (Context2)callArgs[3];
            scale = (Options)callArgs[4];
            logger = (Microsoft.Extensions.Logging.ILogger)callArgs[5];
            progress = (System.IProgress<System.Tuple<int, string>>)callArgs[6];
        }
    }
}
