using System;
using System.ComponentModel;
using System.Windows.Forms;
using App.Serializers;
using App.Stamps;
using ns0;
using ns29;
using ns41;
using ns45;
using ns52;
using ns55;
using ns60;
using ns8;

namespace ns12
{
	internal sealed partial class VehicleProfileControl : UserControl
	{
		internal VehicleData Target;
		private IContainer components;
		internal Button ButtonA;
		internal Button ButtonB;
		internal Button ButtonC;
		internal TextBox FilterBox;
		internal ComboBox ParameterCombo;
		internal Button ButtonD;
		internal Button ButtonE;

		public VehicleProfileControl()
		{
			EditorUtilities.smethod_2632(this);
			this.Disposed += this.OnControlDisposed;
		}

		internal void LoadTarget(IDeviceContext context)
		{
			if (this.Target == null || !this.Target.imethod_4())
			{
				this.Enabled = false;
			}
			else
			{
				string obj = this.ParameterCombo.Text;
				this.ParameterCombo.Items.Clear();
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_0), this.Target.class1215_0.class1220_0));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_1), this.Target.class1215_0.class1219_0));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_2), this.Target.class1215_0.class1218_0));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_3), this.Target.class1215_0.class1222_0));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_4), this.Target.class1215_0.class1223_0));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_6), this.Target.class1215_0.class1216_0));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_7), this.Target.class1215_0.class1216_1));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_8), this.Target.class1215_0.class1216_2));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_9), this.Target.class1215_0.class1216_3));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_10), this.Target.class1215_0.class1216_4));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_11), this.Target.class1215_0.class1216_5));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_12), this.Target.class1215_0.class1216_6));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_13), this.Target.class1215_0.class1216_7));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_14), this.Target.class1215_0.class1216_8));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_15), this.Target.class1215_0.class1223_1));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_16), this.Target.class1215_0.class1223_2));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_18), this.Target.class1215_0.class1216_9));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_19), this.Target.class1215_0.class1224_0));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_20), this.Target.class1215_0.class1216_10));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_21), this.Target.class1215_0.class1216_11));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_22), this.Target.class1215_0.class1216_12));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_23), this.Target.class1215_0.class1216_13));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_24), this.Target.class1215_0.class1216_14));
				this.ParameterCombo.Items.Add(new ChoiceItem<Class1216>(Class1214.smethod_0(Enum58.const_25), this.Target.class1215_0.class1221_0));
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
			CanProtocolInterface protocol = this.Target as CanProtocolInterface;
			if (protocol != null)
			{
				protocol.imethod_17(ModuleKind.flag_3, ParameterKind.const_15);
				protocol.imethod_21(CommandCode.const_1, 0, 0);
				protocol.imethod_21(CommandCode.const_2, 0, 0);
			}
		}

		internal void ApplyResetProfile(object sender, EventArgs e)
		{
			CanProtocolInterface protocol = this.Target as CanProtocolInterface;
			if (protocol != null)
			{
				protocol.imethod_17(ModuleKind.flag_3, ParameterKind.const_15);
				protocol.vmethod_4();
			}
		}

		internal void ApplyDefaultProfile(object sender, EventArgs e)
		{
			CanProtocolInterface protocol = this.Target as CanProtocolInterface;
			if (protocol != null)
			{
				protocol.imethod_17(ModuleKind.flag_3, ParameterKind.const_14);
				protocol.imethod_21(CommandCode.const_1, 0, 0);
				protocol.imethod_21(CommandCode.const_2, 0, 0);
			}
		}

		internal void ApplyFactoryProfile(object sender, EventArgs e)
		{
			CanProtocolInterface protocol = this.Target as CanProtocolInterface;
			if (protocol != null)
			{
				protocol.imethod_17(ModuleKind.flag_3, ParameterKind.const_14);
				protocol.vmethod_4();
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
			EditorUtilities.smethod_601(null, this);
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
