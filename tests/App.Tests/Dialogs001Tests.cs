using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class Dialogs001Tests
	{
		// Keeps what an async void handler posts (its exception included) instead of letting it
		// reach the test host.
		private sealed class KeepingContext : System.Threading.SynchronizationContext
		{
			internal readonly List<Exception> Failures = new List<Exception>();

			public override void Post(System.Threading.SendOrPostCallback d, object state)
			{
				try
				{
					d(state);
				}
				catch (Exception e)
				{
					Failures.Add(e);
				}
			}
		}

		private static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		[Fact]
		public void ProgressFormTruncatesAFractionalReport()
		{
			using (ProgressForm form = new ProgressForm())
			{
				((IProgress<double>)form).Report(42.9);
				((IProgress<string>)form).Report("exporting");
				Assert.Equal(42, Find<ProgressBar>(form, "progressBar1").Value);
				Assert.Equal("exporting", Find<Label>(form, "labelMain").Text);
			}
		}

		[Fact]
		public void ValueListDialogAddsTheStepsAndSavesThemOnOk()
		{
			List<int> values = new List<int> { 5 };
			using (ValueListDialog dialog = new ValueListDialog(values, 0, 8))
			{
				Find<TextBox>(dialog, "_textBoxFrom").Text = "2";
				Find<TextBox>(dialog, "_textBoxTo").Text = "20";
				Find<TextBox>(dialog, "_textBoxStep").Text = "3";
				dialog.OnAddClick(null, EventArgs.Empty);
				dialog.OnOkClick(null, EventArgs.Empty);
				Assert.Equal(new[] { 5, 2, 5, 8 }, values);
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
			}
		}

		[Fact]
		public void FeedbackSubmitLocksTheFormOnceTheFieldsPass()
		{
			System.Threading.SynchronizationContext previous = System.Threading.SynchronizationContext.Current;
			KeepingContext context = new KeepingContext();
			FeedbackForm.ApiKey = "key";
			using (FeedbackForm form = new FeedbackForm("{}", ""))
			{
				Find<TextBox>(form, "clientNameTextBox").Text = "A. Tester";
				Find<TextBox>(form, "emailTextBox").Text = "tester@example.org";
				Find<TextBox>(form, "sitesTextBox").Text = "one site";
				System.Threading.SynchronizationContext.SetSynchronizationContext(context);
				try
				{
					typeof(FeedbackForm).GetMethod("SubmitButton_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
				}
				finally
				{
					System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
					FeedbackForm.ApiKey = null;
				}
				Assert.False(Find<Button>(form, "submitButton").Enabled);
				Assert.False(Find<TextBox>(form, "emailTextBox").Enabled);
				Assert.Single(context.Failures);
			}
		}

		[Fact]
		public void AFailedHttpAnswerMakesTheReleaseCheckInvalid()
		{
			ResponseError answer = new ResponseError(System.Net.HttpStatusCode.NotFound);
			Assert.False(answer.IsValid());
			Assert.Equal("404 NotFound", answer.GetErrorMessage());
			Assert.True(new ResponseError(System.Net.HttpStatusCode.OK).IsValid());
		}
	}
}
