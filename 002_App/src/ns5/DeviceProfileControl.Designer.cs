using System;
using System.ComponentModel;
using System.Windows.Forms;
using App.Contracts;
using App.Serializers;
using App.Stamps;
using ns26;
using ns52;
using ns55;
using ns60;
using ns8;

namespace ns5
{
	internal sealed partial class DeviceProfileControl : UserControl
	{
		internal DeviceBase Device;
		private IContainer components;
		internal Button ButtonA;
		internal Button ButtonB;
		internal ComboBox ParameterCombo;
		internal TextBox ParameterFilterBox;
		internal Button ButtonC;
		internal Button ButtonD;
		internal Button ButtonE;

		public DeviceProfileControl()
		{
			EditorUtilities.smethod_2620(this);
			this.Disposed += this.OnControlDisposed;
		}

		internal void LoadDevice(IDeviceContext context)
		{
			if (this.Device == null || !this.Device.imethod_4())
			{
				this.Enabled = false;
			}
			else
			{
				string obj = this.ParameterCombo.Text;
				this.ParameterCombo.Items.Clear();
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1146>("I General", this.Device.class1167_0.class1159_0));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1146>("I License", this.Device.class1167_0.class1160_0));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1146>("I Security", this.Device.class1167_0.class1161_0));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1146>("I AUX", this.Device.class1167_0.class1156_0));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1146>("I Flash", this.Device.class1167_0.class1158_0));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1146>("I Config", this.Device.class1167_0.class1157_0));
				EcuConnection connection = this.Device as EcuConnection;
				if (connection != null)
				{
					this.ParameterCombo.Items.Add(new ChoiceItem<Class1146>("V VPW", connection.class1166_0.class1153_0));
					this.ParameterCombo.Items.Add(new ChoiceItem<Class1146>("V CAN", connection.class1166_0.class1148_0));
					this.ParameterCombo.Items.Add(new ChoiceItem<Class1146>("V CANmed", connection.class1166_0.class1149_0));
					this.ParameterCombo.Items.Add(new ChoiceItem<Class1146>("V CANlo", connection.class1166_0.class1150_0));
					this.ParameterCombo.Items.Add(new ChoiceItem<Class1146>("V PWM", connection.class1166_0.class1151_0));
					this.ParameterCombo.Items.Add(new ChoiceItem<Class1146>("V Serial", connection.class1166_0.class1152_0));
				}
				this.ButtonA.Enabled = (this.Device is EcuConnection);
				this.ButtonC.Enabled = (this.Device is EcuConnection);
				this.ButtonE.Enabled = (this.Device is EcuConnection);
				this.ButtonD.Enabled = (this.Device is EcuConnection);
				for (int num = 0; num < this.ParameterCombo.Items.Count; num++)
				{
					if (this.ParameterCombo.Items[num].ToString() == obj)
					{
						this.ParameterCombo.SelectedIndex = num;
						break;
					}
				}
				this.Enabled = true;
			}
		}

		internal void OnFilterKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.method_2(null, null);
			}
		}

		internal void ApplyEmptyProfile(object sender, EventArgs e)
		{
			EcuConnection connection = this.Device as EcuConnection;
			if (connection != null)
			{
				connection.imethod_17(ModuleKind.flag_3, ParameterKind.const_15);
				connection.imethod_21(CommandCode.const_1, 0, 0);
				connection.imethod_21(CommandCode.const_2, 0, 0);
			}
		}

		internal void ApplyResetProfile(object sender, EventArgs e)
		{
			EcuConnection connection = this.Device as EcuConnection;
			if (connection != null)
			{
				connection.imethod_17(ModuleKind.flag_3, ParameterKind.const_15);
				connection.vmethod_9();
			}
		}

		internal void ApplyDefaultProfile(object sender, EventArgs e)
		{
			EcuConnection connection = this.Device as EcuConnection;
			if (connection != null)
			{
				connection.imethod_17(ModuleKind.flag_3, ParameterKind.const_14);
				connection.imethod_21(CommandCode.const_1, 0, 0);
				connection.imethod_21(CommandCode.const_2, 0, 0);
			}
		}

		internal void ApplyFactoryProfile(object sender, EventArgs e)
		{
			EcuConnection connection = this.Device as EcuConnection;
			if (connection != null)
			{
				connection.imethod_17(ModuleKind.flag_3, ParameterKind.const_14);
				connection.vmethod_9();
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

		private void OnControlDisposed(object sender, EventArgs e)
		{
			EditorUtilities.smethod_2574(this, null);
		}

		private struct ChoiceItem<T>
		{
			public ChoiceItem(string text, T value)
			{
				this.text = text;
				this.Value = value;
			}

			public override string ToString()
			{
				return this.text;
			}

			private readonly string text;

			public readonly T Value;
		}
	}
}
