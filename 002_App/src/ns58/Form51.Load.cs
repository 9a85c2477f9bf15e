using System;
using ns60;

namespace ns58
{
    internal sealed partial class Form51
    {
        /// <summary>
        /// Connects to the interface when it isn't yet and lists the records it holds.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            IProgress<string> progress = this;
            if (this.deviceContext == null)
            {
                progress.Report("No interface connected.");
                return;
            }
            if (!this.deviceContext.IsConnected())
            {
                this.deviceContext.Connect();
            }
            IAttachment[] attachments;
            if (!this.deviceContext.IsConnected() || !EditorUtilities.TryGetInterfaceRecords(this.deviceContext, out attachments))
            {
                progress.Report("No interface connected.");
                return;
            }
            this.AppendAttachments(attachments);
            progress.Report(attachments.Length == 0 ? "No records on the interface." : "Done.");
        }
    }
}
