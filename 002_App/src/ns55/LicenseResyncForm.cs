/*
 * Waits for a device connection to reach a ready state, then runs one of two paths chosen by the
 * connection's runtime type. An EcuConnection reads attachments and runs a backup through
 * Class830. A CanProtocolInterface builds a request, sends it through Class828 and writes the
 * response fields back to the interface. StartSyncAsync starts a run with a fresh CancelSource,
 * and OnResyncCompleted, queued on the UI thread, sets the buttons afterwards. Status and progress
 * reach the form through StatusLabel and the explicit IProgress.Report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Annotations;
using App.Contracts;
using App.Flags;
using ns60;
using ns15;
using ns19;
using ns2;
using ns32;
using ns35;
using ns46;
using ns62;
using ns8;

namespace ns55
{
	/// <summary>
	/// Report is implemented explicitly, so it can only be called through the interface. Item1
	/// drives the bar and Item2 the status text.
	/// </summary>
	internal sealed class LicenseResyncForm : Form, IProgress<Tuple<int, string>>
	{
		internal readonly ConnectionWrapper Device;

		private readonly IConverterHost Host;

		internal new readonly string Tag;

		private readonly Class830 LicenseBackup;

		private readonly Class828 ResyncService;

		private IContainer components;

		internal Button ActionButton;

		internal new Button CancelButton;

		internal Label StatusLabel;

		internal ProgressBar ProgressBarControl;

		internal Label TitleLabel;

		internal Panel HeaderPanel;

		internal Label Step1Label;

		internal Label Step2Label;

		internal Label Step3Label;

		internal Label Step4Label;

		internal Panel FooterPanel;

		/// <summary>
		/// Replaced at the start of every run. OnResyncCompleted reads it to tell a cancelled run
		/// from one that ended.
		/// </summary>
		internal CancellationTokenSource CancelSource = new CancellationTokenSource();

		public LicenseResyncForm(ConnectionWrapper device, IConverterHost host, string tag)
		{
			EditorUtilities.InitializeLicenseResyncForm(this);
			this.Device = device;
			this.Host = host;
			this.Tag = tag;
			this.LicenseBackup = new Class830(host, this);
			this.ResyncService = new Class828(host, this);
			// Cleared so the label shows nothing until the run writes its first status.
			this.StatusLabel.Text = null;
		}

		/// <summary>
		/// Escape is routed to the same handler as the Cancel button.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool result;
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				this.OnCancelClicked(null, null);
				result = true;
			}
			else
			{
				result = base.ProcessDialogKey(keyData);
			}
			return result;
		}

		protected override async void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The delay returns control to the message loop, letting the form show before the run
			// starts.
			await Task.Delay(20);
			await this.StartSyncAsync();
		}

		/// <summary>
		/// The button text acts as the state. "Cancel" means a run is active and "Close" means it
		/// ended normally; any other text starts a new run.
		/// </summary>
		internal async void OnActionClicked(object sender, EventArgs e)
		{
			if (this.ActionButton.Text == "Cancel")
			{
				this.CancelSource.Cancel();
				return;
			}
			if (this.ActionButton.Text == "Close")
			{
				this.Close();
				return;
			}
			await this.StartSyncAsync();
		}

		internal void OnCancelClicked(object sender, EventArgs e)
		{
			EditorUtilities.CancelLicenseResync(this);
		}

		private async Task StartSyncAsync()
		{
			this.CancelSource = new CancellationTokenSource();
			this.CancelButton.Enabled = false;
			this.ActionButton.Text = "Cancel";
			// ContinueWith runs the completion handler whether the run succeeded, faulted or was
			// cancelled. That handler runs on the UI context, so an exception from RunResyncAsync
			// ends as the "Faulted." message rather than being thrown here.
			await this.RunResyncAsync().ContinueWith(new Action<Task<bool>>(this.OnResyncCompleted), TaskScheduler.FromCurrentSynchronizationContext());
		}

		private async Task<bool> RunResyncAsync()
		{
			this.StatusLabel.Text = "Please connect an MPVI interface...";
			// The flag decides two things later. When it is false, the finally block calls
			// imethod_6; when it is true, a successful CAN run sleeps one second.
			bool canDropped = this.Device.imethod_4();
			bool result;
			try
			{
				// Polls every 100 ms, calling imethod_6 each time, until the state cast to int
				// exceeds 2. There is no timeout, so only cancellation ends the wait early.
				while ((int)this.Device.imethod_5() <= 2 && !this.CancelSource.IsCancellationRequested)
				{
					this.Device.imethod_6();
					await Task.Delay(100);
				}
				if (this.CancelSource.IsCancellationRequested)
				{
					result = false;
				}
				else
				{
					this.StatusLabel.Text = "Reading from interface...";
					EcuConnection connection = this.Device.connection as EcuConnection;
					// Both casts are tried, and the EcuConnection branch wins if both succeed.
					CanProtocolInterface canInterface = this.Device.connection as CanProtocolInterface;
					if (connection != null)
					{
						IAttachment[] values;
						if (!connection.method_14(out values))
						{
							result = false;
						}
						else
						{
							EditorUtilities.smethod_914(this, values, ref this.LicenseBackup.byte_0);
							// If the text is not a number, TryParse leaves uint_0 at 0.
							uint.TryParse(connection.imethod_7(), out this.LicenseBackup.uint_0);
							ReadResult backupResult = await this.LicenseBackup.method_0(this.CancelSource.Token);
							if (backupResult.method_0() == ResultStatus.const_1)
							{
								this.StatusLabel.Text = "Backup Licenses Completed";
								result = true;
							}
							else
							{
								// A const_0 result fails without changing the label.
								if (backupResult.method_0() != ResultStatus.const_0)
								{
									this.StatusLabel.Text = StatusText.GetText(backupResult.method_0());
								}
								result = false;
							}
						}
					}
					else if (canInterface != null)
					{
						MemoryLayout before = null;
						Enum61 mode;
						// Only in mode const_0 are the starting layout and attachments read. In
						// other modes before stays null, which later skips the credit comparison.
						// mode is always assigned through the out parameter, so the check at the
						// next stage is valid either way.
						if (EditorUtilities.smethod_1094(out mode, canInterface) && mode == Enum61.const_0)
						{
							if (!canInterface.method_14(out before))
							{
								return false;
							}
							IAttachment[] attachments;
							if (!canInterface.method_15(out attachments))
							{
								return false;
							}
							EditorUtilities.smethod_1342(this, before, attachments);
						}
						byte[] request = null;
						byte[] license = null;
						// Early returns in this branch leave the label at "Reading from
						// interface...".
						if (!EditorUtilities.smethod_1093(this.Host, canInterface.class1215_0.class1220_0, ref request))
						{
							return false;
						}
						// The license bytes are fetched only in mode const_0; otherwise null is
						// sent with the request.
						if (mode == Enum61.const_0)
						{
							if (!EditorUtilities.smethod_623(this.Host, ref license, canInterface.class1215_0.class1220_0))
							{
								return false;
							}
						}
						ReadResult response = await this.ResyncService.method_0(request, license, this.CancelSource.Token);
						// The first matching cause is shown: a network status other than Success,
						// then an HTTP code other than OK (e.g. "Resync failed. 404 NotFound"),
						// then the result status text.
						if (response.method_0() != ResultStatus.const_1)
						{
							if (response.webExceptionStatus_0 != WebExceptionStatus.Success)
							{
								this.StatusLabel.Text = "Resync failed. " + response.webExceptionStatus_0;
							}
							else if (response.httpStatusCode_0 != HttpStatusCode.OK)
							{
								this.StatusLabel.Text = string.Concat(new object[]
								{
									"Resync failed. ",
									(int)response.httpStatusCode_0,
									" ",
									response.httpStatusCode_0
								});
							}
							else
							{
								this.StatusLabel.Text = "Resync failed. " + StatusText.GetText(response.method_0());
							}
							if (this.Host != null)
							{
								this.Host.AddToLog(this.StatusLabel.Text);
								if (response.dictionary_0 != null && response.dictionary_0.ContainsKey(ResponseKey.const_3))
								{
									this.Host.AddToLog((string)response.dictionary_0[ResponseKey.const_3]);
								}
							}
							return false;
						}
						Dictionary<ResponseKey, object> fields = response.dictionary_0;
						if (fields.ContainsKey(ResponseKey.const_51))
						{
							// The dialog blocks in ShowDialog while the worker calls method_11;
							// the worker's completion handler calls SetProgressDone with true, and
							// before that only false is passed.
							Class914 payload = new Class914((byte[])fields[ResponseKey.const_51]);
							ns29.ProgressForm form = new ns29.ProgressForm();
							EditorUtilities.SetProgressDone(false, form);
							BackgroundWorker backgroundWorker = new BackgroundWorker();
							backgroundWorker.DoWork += delegate(object sender, DoWorkEventArgs args)
							{
								canInterface.method_11(payload, form);
							};
							backgroundWorker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs args)
							{
								EditorUtilities.SetProgressDone(true, form);
							};
							backgroundWorker.RunWorkerAsync();
							form.ShowDialog();
						}
						// The const_55 field is optional, but if it is present and its write
						// fails, the run stops before const_53 is handled.
						if (fields.ContainsKey(ResponseKey.const_55))
						{
							if (!EditorUtilities.smethod_2879((byte[])fields[ResponseKey.const_55], this.Host, canInterface.class1215_0.class1220_0))
							{
								this.StatusLabel.Text = "Failed to write data to interface";
								return false;
							}
						}
						if (!fields.ContainsKey(ResponseKey.const_53))
						{
							this.StatusLabel.Text = "Response Required Field Missing";
							result = false;
						}
						else if (EditorUtilities.smethod_781((byte[])fields[ResponseKey.const_53], canInterface.class1215_0.class1220_0, this.Host))
						{
							MemoryLayout after;
							if (!canInterface.method_14(out after))
							{
								result = false;
							}
							else
							{
								// Example: before 10 and after 15 gives "5 credits added. Total:
								// 15". Before 15 and after 10 gives "5 credits subtracted. Total:
								// 10". Equal counts, or a null before, give the plain message.
								if (before != null && before.method_2() != after.method_2())
								{
									if (after.method_2() >= before.method_2())
									{
										this.StatusLabel.Text = string.Concat(new object[]
										{
											"Resync Completed.    ",
											after.method_2() - before.method_2(),
											" credits added.    Total: ",
											after.method_2()
										});
									}
									else
									{
										this.StatusLabel.Text = string.Concat(new object[]
										{
											"Resync Completed.    ",
											before.method_2() - after.method_2(),
											" credits subtracted.    Total: ",
											after.method_2()
										});
									}
								}
								else
								{
									this.StatusLabel.Text = "Resync Completed";
								}
								EditorUtilities.smethod_2580(canInterface.class1215_0.class1220_0, Enum55.const_0);
								if (canDropped)
								{
									// This blocks the calling thread, which is the UI thread when
									// the run was started from the form.
									Thread.Sleep(1000);
								}
								result = true;
							}
						}
						else
						{
							this.StatusLabel.Text = "Failed to write data to interface";
							result = false;
						}
					}
					else
					{
						this.StatusLabel.Text = "Unsupported interface.";
						result = false;
					}
				}
			}
			finally
			{
				// The finally block runs on every exit, including the early returns and exceptions
				// above.
				if (!canDropped)
				{
					this.Device.imethod_6();
				}
			}
			return result;
		}

		protected void OnResyncCompleted(Task<bool> task)
		{
			// A cancelled run shows "Canceled." and sets DialogResult, which closes the form when
			// it was opened with ShowDialog. Otherwise the buttons are re-enabled, and the Cancel
			// button is hidden only on success.
			if (!this.CancelSource.IsCancellationRequested && !task.IsCanceled)
			{
				this.ActionButton.Enabled = true;
				this.ActionButton.Text = "Close";
				this.CancelButton.Enabled = true;
				if (task.IsFaulted)
				{
					this.StatusLabel.Text = "Faulted.";
					return;
				}
				if (task.Result)
				{
					this.CancelButton.Visible = false;
				}
				return;
			}
			this.StatusLabel.Text = "Canceled.";
			this.DialogResult = DialogResult.Cancel;
		}

		void IProgress<Tuple<int, string>>.Report(Tuple<int, string> value)
		{
			// Moving the bar one step past the target, then back to it, updates the display at
			// once. Example with Maximum 100: a value of 40 sets 41 then 40. A value of 100 or
			// more sets 100, 99, then the value.
			if (this.ProgressBarControl.Value != value.Item1)
			{
				if (value.Item1 <= this.ProgressBarControl.Maximum - 1)
				{
					this.ProgressBarControl.Value = value.Item1 + 1;
				}
				else
				{
					this.ProgressBarControl.Value = this.ProgressBarControl.Maximum;
					this.ProgressBarControl.Value = this.ProgressBarControl.Maximum - 1;
				}
				this.ProgressBarControl.Value = value.Item1;
			}
			// Text is assigned only when it differs, which avoids repainting the label for
			// repeated messages.
			if (this.StatusLabel.Text != value.Item2)
			{
				this.StatusLabel.Text = value.Item2;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
