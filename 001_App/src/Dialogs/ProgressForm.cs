/*
 * Form that shows progress and answers prompt requests. For each request it updates a status label
 * and the progress bar. Depending on the request kind, it then shows a message, asks for
 * confirmation, or reads a number or text from an input dialog. The prompt-handler interface and
 * IProgress reporting share one handler. A close, whether by Escape or the window button, is
 * refused while the form is enabled. A private helper checks a license request against one item
 * picked by the data source's text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dialogs
{
    internal sealed partial class ProgressForm : Form, Payloads.IPromptHandler<Sockets.PromptResult, Buffers.PromptRequest>, IProgress<Buffers.PromptRequest>
    {
        public ProgressForm(Sessions2.LicenseModel model, Slots.DataSource source, Metrics.ILogger logger)
        {
            rowHeight = 20;
            contentOffset = new Point(8, 8);
            // The logger is not checked and may be null, but a null model or source throws before
            // any of them is stored.
            if (model == null || source == null)
            {
                throw new ArgumentNullException();
            }

            licenseModel = model;
            dataSource = source;
            activeLogger = logger;
            App.Chat.AddressCodec.InitializeForm(this);
            // Row height is scaled from the 96 DPI baseline: at 144 DPI the 20-pixel row becomes
            // 30 and at 120 DPI it becomes 25, with the int cast dropping any fraction.
            using (Graphics graphics = CreateGraphics())
            {
                if (Math.Abs(graphics.DpiX - 96f) > float.Epsilon)
                {
                    rowHeight = (int)(rowHeight * (graphics.DpiX / 96f));
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            StartWork();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling here means the form can only close after it has been disabled, including
            // closes requested through the Escape handler below.
            if (Enabled)
            {
                e.Cancel = true;
            }

            base.OnClosing(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only a bare Escape closes the form; Shift+Escape and other modified keys fall
            // through to default handling.
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        public Sockets.PromptResult HandleRequest(Buffers.PromptRequest request)
        {
            statusLabel.Text = App.Chat.AddressCodec.GetText(107065801) + request;
            // The progress value is truncated to an integer before it is set on the bar.
            progressBar.Value = (int)request.Progress;
            switch (request.Kind)
            {
                case Buffers.PromptRequest.PromptKind.Message:
                    MessageBox.Show(request.Message);
                    return new Sockets.PromptResult(Sockets.PromptResult.PromptResultCode.Ok);
                case Buffers.PromptRequest.PromptKind.Confirm:
                    if (MessageBox.Show(request.Message, null, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        return new Sockets.PromptResult(Sockets.PromptResult.PromptResultCode.Ok);
                    }

                    return new Sockets.PromptResult(Sockets.PromptResult.PromptResultCode.Cancelled);
                case Buffers.PromptRequest.PromptKind.Number:
                {
                    using (Protocol.InputDialog dialog = new Protocol.InputDialog(request.Message))
                    {
                        // Parsing uses double.TryParse with the current culture, and a cancelled
                        // dialog and unparsable text both yield Cancelled.
                        if (dialog.ShowDialog(this) == DialogResult.OK && double.TryParse(App.Chat.AddressCodec.GetInputText(dialog), out var number))
                        {
                            return new Sockets.PromptResult(Sockets.PromptResult.PromptResultCode.Ok, number);
                        }

                        return new Sockets.PromptResult(Sockets.PromptResult.PromptResultCode.Cancelled);
                    }
                }
                case Buffers.PromptRequest.PromptKind.Text:
                {
                    using (Protocol.InputDialog dialog = new Protocol.InputDialog(request.Message))
                    {
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            return new Sockets.PromptResult(Sockets.PromptResult.PromptResultCode.Ok, App.Chat.AddressCodec.GetInputText(dialog));
                        }

                        return new Sockets.PromptResult(Sockets.PromptResult.PromptResultCode.Cancelled);
                    }
                }
                // Unrecognised kinds return the default value of the result type instead of an
                // explicit code.
                default:
                    return default(Sockets.PromptResult);
            }
        }

        void IProgress<Buffers.PromptRequest>.Report(Buffers.PromptRequest request)
        {
            // The prompt result is discarded because IProgress reporting returns nothing.
            HandleRequest(request);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private bool ValidateLicense(Discovery.LicenseRequest request)
        {
            List<ae.LicenseItem> items = new List<ae.LicenseItem>();
            Routing.ItemCollection collection = new Routing.ItemCollection(App.Chat.AddressCodec.GetLicenseItems(App.Chat.AddressCodec.GetLicenseContext()));
            // The data source must be a TextSource or the cast throws InvalidCastException; its
            // text selects the single item handed to validation.
            items.Add(collection.GetItem(((Transport.TextSource)dataSource).GetText()));
            if (App.Chat.AddressCodec.Validate(request, items, Defaults.ValidationSettings.Default))
            {
                return true;
            }

            return false;
        }
    }
}
