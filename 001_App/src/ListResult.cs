/*
 * A response result that also carries a list of items. Status constructors pass through to
 * ResponseError, and the items-only constructor reports Success.
 */
using System.Collections.Generic;
using System.Net;

internal class ListResult<T> : ResponseError {
    public ListResult() {
    }

    public ListResult(WebExceptionStatus status) : base(status) {
    }

    public ListResult(HttpStatusCode status) : base(status) {
    }

    public ListResult(ResponseStatus kind) : base(kind) {
    }

    public ListResult(IList<T> items) : base(ResponseStatus.Success) {
        Items = items;
    }

    public ListResult(ResponseStatus kind, IList<T> items) : base(kind) {
        Items = items;
    }

    /// <summary>
    /// The initializer runs before any constructor body, so a passed list, even null, replaces the
    /// empty default.
    /// </summary>
    public IList<T> Items { get; set; } = new List<T>();
}
