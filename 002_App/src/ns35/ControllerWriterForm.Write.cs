using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ns47;
using ns60;

namespace ns35
{
    internal partial class ControllerWriterForm
    {
        /// <summary>The calibration catalogue the write checks OS identifiers against.</summary>
        protected readonly ModuleCatalog moduleCatalog = new ModuleCatalog();

        /// <summary>
        /// Keeps what the write found out (the session and the vehicles met); subclasses add theirs.
        /// </summary>
        protected virtual void SaveState()
        {
        }

        /// <summary>
        /// The write itself, on the worker (Form39.WriteRows); then the state is kept.
        /// </summary>
        private void backgroundWorker_0_DoWork(object sender, DoWorkEventArgs e)
        {
            this.WriteRows(this.rows, this, () => this.abortRequested);
            this.Invoke(new MethodInvoker(this.SaveState));
        }
    }
}
