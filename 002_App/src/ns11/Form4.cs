/*
 * Converts a tune between file formats on a background task and shows progress and errors in a
 * dialog. One constructor takes an in-memory tune and a target format; the other takes a file
 * path, picks the source format from its extension and targets const_1. OnLoad turns the source
 * into TuneBytes and starts the run. ExportMode reports progress through this form's IProgress
 * implementation into lock-guarded fields that a UI timer polls. When the task ends,
 * OnTranslationCompleted either saves the converted payloads through a SaveFileDialog or parses
 * the result back into ResultTune, then closes the dialog with OK.
 */
using App.Stamps;
using App.Tags;
using ns60;
using ns19;
using ns27;
using ns45;
using ns46;
using ns64;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace ns11
{
	internal partial class Form4 : Form, IProgress<Tuple<int, string>>
	{
		/// <summary>
		/// Runs every 50 ms between StartTranslation and OnTranslationCompleted.
		/// </summary>
		private readonly System.Windows.Forms.Timer progressTimer = new System.Windows.Forms.Timer();
		private readonly DeviceList sourceTune;
		protected byte[] TuneBytes;
		protected readonly ExportMode.FileFormat sourceFormat;
		protected readonly string SourcePath;
		protected readonly ExportMode.FileFormat targetFormat;
		protected readonly ConvertOptions Options;
		protected readonly ExportMode Engine;
		/// <summary>
		/// Report writes progressValue and progressMessage under this lock, so the two are updated
		/// as a pair.
		/// </summary>
		internal readonly object progressLock = new object();
		public DeviceList ResultTune;
		public string ResultName;
		private int progressValue;
		protected CancellationTokenSource CancelSource;
		internal string progressMessage;
		private IContainer components;
		internal Label StatusLabel;
		internal Label ErrorLabel;
		internal ProgressBar TranslationProgress;
		internal Button RunButton;
		internal Button ActionButton;
		public Form4()
		{
			EditorUtilities.InitializeTranslationForm(this);
			StatusLabel.Text = null;
			ErrorLabel.Text = null;
			progressTimer.Interval = 50;
			progressTimer.Tick += ProgressTimer_Tick;
		}
		/// <summary>
		/// The source is a tune in memory, so the source format is fixed at const_1 and TuneBytes
		/// is produced later, in OnLoad.
		/// </summary>
		public Form4(DeviceList tune, string path, ExportMode.FileFormat targetFormat, ConvertOptions options, IConverterHost host) : this()
		{
			sourceFormat = ExportMode.FileFormat.const_1;
			sourceTune = tune;
			SourcePath = path;
			this.targetFormat = targetFormat;
			Options = options;
			Engine = new ExportMode(host, this);
		}
		/// <summary>
		/// Maps the extension to a source format; for example "Tune.HEX" becomes ".hex" and gives
		/// const_8. A missing or unknown extension leaves sourceFormat at its default, which
		/// StartTranslation rejects with "Unknown source."
		/// </summary>
		public Form4(string path, IConverterHost host) : this()
		{
			string text = Path.GetExtension(path)?.ToLower();
			string extension = text;
			if (extension != null)
			{
				if (!(extension == ".bin"))
				{
					if (!(extension == ".stk"))
					{
						if (!(extension == ".epq"))
						{
							if (!(extension == ".vbf"))
							{
								if (extension == ".hex" || extension == ".h32")
								{
									sourceFormat = ExportMode.FileFormat.const_8;
								}
							}
							else
							{
								sourceFormat = ExportMode.FileFormat.const_7;
							}
						}
						else
						{
							sourceFormat = ExportMode.FileFormat.const_5;
						}
					}
					else
					{
						sourceFormat = ExportMode.FileFormat.const_3;
					}
				}
				else
				{
					sourceFormat = ExportMode.FileFormat.const_2;
				}
			}
			SourcePath = path;
			targetFormat = ExportMode.FileFormat.const_1;
			Options = new ConvertOptions();
			Engine = new ExportMode(host, this);
		}
		/// <summary>
		/// Translation starts as soon as the form loads. If there is neither a tune nor a path,
		/// TuneBytes stays null and the run ends at "Unknown source."
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			StatusLabel.Text = "Translating Tune";
			if (sourceTune != null)
			{
				ModuleExporter exporter = new ModuleExporter();
				using (MemoryStream stream = new MemoryStream())
				{
					exporter.Write(sourceTune, stream);
					TuneBytes = stream.ToArray();
				}
			}
			else if (!string.IsNullOrEmpty(SourcePath))
			{
				TuneBytes = File.ReadAllBytes(SourcePath);
			}
			StartTranslation(null, null);
		}
		internal void StartTranslation(object sender, EventArgs e)
		{
			// A new token source is made for each run because a cancelled one cannot be reset, and
			// RunButton is enabled again after every run.
			CancelSource = new CancellationTokenSource();
			RunButton.Enabled = false;
			if (TuneBytes != null && sourceFormat != default(ExportMode.FileFormat))
			{
				ActionButton.Text = "Cancel";
				progressTimer.Start();
				RunTranslation();
			} else
			{
				ErrorLabel.Text = "Unknown source.";
				ActionButton.Text = "Close";
			}
		}
		/// <summary>
		/// The button caption serves as state. "Close" dismisses the dialog with Cancel; any other
		/// caption requests cancellation and disables the button until OnTranslationCompleted
		/// enables it again.
		/// </summary>
		internal void HandleActionClick(object sender, EventArgs e)
		{
			if (ActionButton.Text == "Close")
			{
				base.DialogResult = DialogResult.Cancel;
			} else
			{
				CancelSource.Cancel();
				ActionButton.Enabled = false;
				ActionButton.Text = "Canceling";
			}
		}
		protected virtual void RunTranslation()
		{
			// The continuation is scheduled on the caller's synchronization context, so
			// OnTranslationCompleted can touch controls; this method must therefore be called from
			// the UI thread.
			TranslateAsync().ContinueWith(OnTranslationCompleted, TaskScheduler.FromCurrentSynchronizationContext());
		}
		private async Task<DownloadResult> TranslateAsync()
		{
			// If cancellation was requested before the conversion starts, the task returns null
			// and no conversion runs.
			if (CancelSource.IsCancellationRequested)
			{
				return null;
			}
			return await Engine.Convert(TuneBytes, sourceFormat, Path.GetFileName(SourcePath), targetFormat, Options.filler, Options.realOffsets, CancelSource.Token);
		}
		/// <summary>
		/// Restores the buttons, stops the timer and runs one last tick so the final progress is
		/// shown. IsFaulted is checked before reading task.Result, which would throw on a faulted
		/// task. A null result, or a status equal to the default, closes nothing and shows no
		/// message.
		/// </summary>
		protected void OnTranslationCompleted(Task<DownloadResult> task)
		{
			ActionButton.Enabled = true;
			ActionButton.Text = "Close";
			RunButton.Enabled = true;
			progressTimer.Stop();
			ProgressTimer_Tick(null, null);
			if (!CancelSource.IsCancellationRequested && !task.IsCanceled)
			{
				if (task.IsFaulted)
				{
					ErrorLabel.Text = "Faulted.";
					return;
				}
				if (task.Result != null)
				{
					if (task.Result.GetStatus() == ResultStatus.const_1)
					{
						Dictionary<ResponseKey, object> response = task.Result.fields;
						if (!response.ContainsKey(ResponseKey.const_43))
						{
							ErrorLabel.Text = "Response Required Field Missing";
							return;
						}
						// A target other than const_1 means the payloads are written to files;
						// const_1 means the result is parsed back into a tune.
						if (targetFormat != ExportMode.FileFormat.const_1)
						{
							using (SaveFileDialog saveFileDialog = new SaveFileDialog())
							{
								saveFileDialog.InitialDirectory = Path.GetDirectoryName(SourcePath);
								// Each payload key in the range 1797512700 to 1797512798 uses its
								// offset from the base to find related keys. For example, key
								// 1797512705 has offset 5, so its file name is under 1599724905
								// and its padding length under 1614281405. Cancelling one save
								// dialog skips only that payload.
								foreach (KeyValuePair<ResponseKey, object> current in response)
								{
									if ((int)current.Key >= 1797512700 && (int)current.Key < 1797512799)
									{
										if (response.ContainsKey((ResponseKey)(1599724900 + ((int)current.Key - 1797512700))))
										{
											saveFileDialog.FileName = (string)response[(ResponseKey)(1599724900 + ((int)current.Key - 1797512700))];
										}
										if (saveFileDialog.ShowDialog() == DialogResult.OK)
										{
											// With real offsets and target const_2, the payload is
											// preceded by a block of the stored length filled with
											// Options.filler. The loop is skipped for a filler of
											// zero because a new array is already zeroed.
											if (Options.realOffsets && targetFormat == ExportMode.FileFormat.const_2 && response.ContainsKey((ResponseKey)(1614281400 + ((int)current.Key - 1797512700))))
											{
												byte[] padding = new byte[(int)response[(ResponseKey)(1614281400 + ((int)current.Key - 1797512700))]];
												if (Options.filler != 0)
												{
													for (int i = 0; i < padding.Length; i++)
													{
														padding[i] = Options.filler;
													}
												}
												byte[] merged = EditorUtilities.ConcatBytes(new byte[][]
												{
													padding,
													(byte[])current.Value
												});
												File.WriteAllBytes(saveFileDialog.FileName, merged);
												// The next save dialog opens in the folder just
												// used.
												saveFileDialog.InitialDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
											} else
											{
												File.WriteAllBytes(saveFileDialog.FileName, (byte[])current.Value);
												saveFileDialog.InitialDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
											}
										}
									}
									// Keys in the second range are handled the same way, with "
									// Slave" inserted into the suggested name, so "tune.bin"
									// becomes "tune Slave.bin".
									if ((int)current.Key >= 1639130600 && (int)current.Key < 1639130699)
									{
										if (response.ContainsKey((ResponseKey)(1599724900 + ((int)current.Key - 1639130600))))
										{
											saveFileDialog.FileName = (string)response[(ResponseKey)(1599724900 + ((int)current.Key - 1639130600))];
										}
										saveFileDialog.FileName = Path.GetFileNameWithoutExtension(saveFileDialog.FileName) + " Slave" + Path.GetExtension(saveFileDialog.FileName);
										if (saveFileDialog.ShowDialog() == DialogResult.OK)
										{
											if (Options.realOffsets && targetFormat == ExportMode.FileFormat.const_2 && response.ContainsKey((ResponseKey)(1837575700 + ((int)current.Key - 1639130600))))
											{
												byte[] slavePadding = new byte[(int)response[(ResponseKey)(1837575700 + ((int)current.Key - 1639130600))]];
												byte[] slaveMerged = EditorUtilities.ConcatBytes(new byte[][]
												{
													slavePadding,
													(byte[])current.Value
												});
												File.WriteAllBytes(saveFileDialog.FileName, slaveMerged);
												saveFileDialog.InitialDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
											} else
											{
												File.WriteAllBytes(saveFileDialog.FileName, (byte[])current.Value);
												saveFileDialog.InitialDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
											}
										}
									}
								}
							}
						} else
						{
							ModuleExporter exporter = new ModuleExporter();
							// Any parse status other than const_0 is shown as text, and the dialog
							// stays open.
							ParseResult<DeviceList>.ParseOutcome outcome = exporter.method_1((byte[])response[ResponseKey.const_39]);
							if (outcome.enum19_0 != ParseStatus.const_0)
							{
								ErrorLabel.Text = StatusFormatter.GetStatusText(outcome.enum19_0);
								return;
							}
							ResultTune = outcome.gparam_0;
							if (response.ContainsKey(ResponseKey.const_44))
							{
								ResultName = (string)response[ResponseKey.const_44];
							}
							// The engine number is stored under setting key 3 of the parsed tune.
							ResultTune.settings[(SettingKey)3] = Engine.engineNumber.ToString();
						}
						base.DialogResult = DialogResult.OK;
						return;
					}
					// A status that is neither success nor the default is shown as text.
					if (task.Result.GetStatus() != default(ResultStatus))
					{
						ErrorLabel.Text = StatusText.GetText(task.Result.GetStatus());
						return;
					}
				}
			} else
			{
				ErrorLabel.Text = "Canceled.";
			}
		}
		/// <summary>
		/// This may be called off the UI thread, so it only stores values under the lock and never
		/// touches controls.
		/// </summary>
		void IProgress<Tuple<int, string>>.Report(Tuple<int, string> value)
		{
			lock (this.progressLock)
			{
				this.progressValue = value.Item1;
				this.progressMessage = value.Item2;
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
