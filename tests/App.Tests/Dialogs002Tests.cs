using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class Dialogs002Tests
	{
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		private static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, Members).GetValue(form);
		}

		private static object Call(object form, string name, params object[] args)
		{
			return form.GetType().GetMethod(name, Members).Invoke(form, args);
		}

		/// <summary>
		/// Keeps what an async void handler posts back (its failure) instead of running it.
		/// </summary>
		private sealed class HoldingContext : System.Threading.SynchronizationContext
		{
			public int Posts;

			public override void Post(System.Threading.SendOrPostCallback d, object state)
			{
				Posts++;
			}
		}

		[Fact]
		public void UploadSendLocksTheFormOnceTheFieldsPass()
		{
			System.Threading.SynchronizationContext previous = System.Threading.SynchronizationContext.Current;
			HoldingContext context = new HoldingContext();
			UploadForm.Credentials = "user:secret";
			using (UploadForm form = new UploadForm("report", ""))
			{
				Field<TextBox>(form, "nameTextBox").Text = "A. Tester";
				Field<TextBox>(form, "emailTextBox").Text = "tester@example.org";
				Field<TextBox>(form, "descriptionTextBox").Text = "It stops.";
				System.Threading.SynchronizationContext.SetSynchronizationContext(context);
				try
				{
					Call(form, "SendButton_Click", null, EventArgs.Empty);
				}
				finally
				{
					System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
					UploadForm.Credentials = null;
				}
				Assert.False(Field<Button>(form, "sendButton").Enabled);
				Assert.False(Field<TextBox>(form, "emailTextBox").Enabled);
			}
		}

		[Fact]
		public void BorderOverlayLetsMouseHitsThrough()
		{
			using (BorderOverlayForm form = new BorderOverlayForm())
			{
				object[] args = { Message.Create(IntPtr.Zero, 132, IntPtr.Zero, IntPtr.Zero) };
				form.GetType().GetMethod("WndProc", Members).Invoke(form, args);
				Assert.Equal(new IntPtr(-1), ((Message)args[0]).Result);
			}
		}

		[Fact]
		public void ChannelSelectorFollowsItsEnableBox()
		{
			using (ChannelSelectorForm form = new ChannelSelectorForm())
			{
				Field<CheckBox>(form, "EnableCheck").Checked = false;
				Assert.False(Field<ComboBox>(form, "comboBox").Enabled);
				Field<CheckBox>(form, "EnableCheck").Checked = true;
				Assert.True(Field<ComboBox>(form, "comboBox").Enabled);
			}
		}

		[Fact]
		public void UploadStopsWhenNobodyCanSignIn()
		{
			using (UploadForm2 form = new UploadForm2("tune.bin", new System.IO.MemoryStream(new byte[] { 1, 2, 3 }), null, null, default(ContentKind)))
			{
				((System.Threading.Tasks.Task)Call(form, "RunUploadAsync")).GetAwaiter().GetResult();
				Assert.True(Field<bool>(form, "hasFailed"));
				Assert.Equal(StringTable5.Get(504595224), Field<Label>(form, "statusLabel").Text);
				Assert.EndsWith("No sign-in service in this build.", Field<Label>(form, "detailLabel").Text);
				Assert.Equal(10, Field<ProgressBar>(form, "progressBar").Value);
				Assert.Null(form.GetDownloadedContent());
			}
		}

		[Fact]
		public void CacheSettingsTakesATabbedStyleAsNone()
		{
			using (CacheSettingsForm form = new CacheSettingsForm())
			{
				form.ViewMode = UserSettings.PlacementState.CoolRetro;
				form.ViewMode = UserSettings.PlacementState.Tabbed;
				Assert.Equal(UserSettings.PlacementState.None, form.ViewMode);
			}
		}

		private static object Nested(string name, Type argument)
		{
			return Activator.CreateInstance(typeof(MappingForm).GetNestedType(name, BindingFlags.NonPublic).MakeGenericType(argument));
		}

		private static void Set(object target, string name, object value)
		{
			target.GetType().GetField(name).SetValue(target, value);
		}

		[Fact]
		public void MappingFieldShowsItsHelpAndPushesItsText()
		{
			using (MappingForm form = new MappingForm())
			{
				ObservableValue<int> target = new ObservableValue<int>();
				object binding = Nested("FocusBinding`1", typeof(int));
				Set(binding, "Owner", form);
				Set(binding, "DefaultText", "Cylinder count");
				Set(binding, "Target", target);
				Call(binding, "OnEnterRestoreText", null, EventArgs.Empty);
				Assert.Equal("Cylinder count", Field<TextBox>(form, "helpTextBox").Text);

				object input = Nested("TextInputBinding`1", typeof(int));
				Set(input, "Input", new TextBox { Text = "6" });
				Set(input, "Binding", binding);
				Call(input, "PushText");
				Assert.Equal(6, target.GetValue());
			}
		}
	}
}
