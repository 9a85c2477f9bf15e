using System;
using System.Collections.Generic;

namespace Sessions2
{
    /// <summary>
    /// A licensed piece of work that is put to the user as prompts: the licence it needs and its
    /// steps in order. A run asks the licence check first, and when it refuses nothing is put to
    /// the user; otherwise each step goes to the handler, and a Cancelled answer ends the run.
    /// </summary>
    internal sealed class LicenseModel
    {
        public Discovery.LicenseRequest Request { get; }

        public IList<Buffers.PromptRequest> Steps { get; }

        /// <summary>The answers of the last run, one per step put.</summary>
        public List<Sockets.PromptResult> Answers { get; } = new List<Sockets.PromptResult>();

        /// <summary>
        /// True when the licence was granted and every step was answered Ok.
        /// </summary>
        internal bool Run(Func<Discovery.LicenseRequest, bool> validate, Payloads.IPromptHandler<Sockets.PromptResult, Buffers.PromptRequest> handler)
        {
            Answers.Clear();
            if (!validate(Request))
            {
                return false;
            }

            foreach (Buffers.PromptRequest step in Steps)
            {
                Sockets.PromptResult answer = handler.HandleRequest(step);
                Answers.Add(answer);
                if (answer == null || answer.Code != Sockets.PromptResult.PromptResultCode.Ok)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
