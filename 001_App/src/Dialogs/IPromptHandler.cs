namespace Payloads
{
    /// <summary>
    /// Puts a prompt of the work to the user and gives back the answer.
    /// </summary>
    internal interface IPromptHandler<TResult, TRequest>
    {
        TResult HandleRequest(TRequest request);
    }
}
