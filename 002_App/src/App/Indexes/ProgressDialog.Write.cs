using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ns47;
using ns60;

namespace App.Indexes
{
    partial class ProgressDialog
    {
        /// <summary>The calibration catalogue the write checks OS identifiers against.</summary>
        protected readonly ModuleCatalog Resources = new ModuleCatalog();

        private readonly DeviceList document;

        /// <summary>One row per controller of the tune, with the controller it writes.</summary>
        private readonly Dictionary<Control21, Device> itemJobs;

        private BackgroundWorker worker;

        private bool cancelRequested;

        private IContainer components;

        internal Label titleLabel;

        internal Label captionLabel;

        internal Control20 log;

        internal Button startButton;

        internal Button cancelButton;

        /// <summary>
        /// The write, on the worker: the rows set to Write go into their controllers (the base's
        /// write worker) until Cancel is asked for.
        /// </summary>
        private void OnWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            this.WriteRows(this.itemJobs, this, () => this.cancelRequested);
        }
    }
}
