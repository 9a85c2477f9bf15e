using System;
using System.ComponentModel;
using System.Windows.Forms;
using App.Contracts;
using App.Notes;
using App.Serializers;
using ns36;
using ns55;
using ns60;
using ns64;
using ns8;

namespace ns9
{
	internal sealed partial class ModuleFlagsControl : UserControl
	{
		internal ITarget Target;
		private IContainer components;
		internal ComboBox FlagCombo;
		internal TextBox FilterBox;
		internal Button ApplyButton;
		internal Button RemoveButton;
		internal ComboBox FlagListCombo;
		internal ComboBox ValueCombo;
		internal ComboBox ExtraCombo;
		internal Button AddButton;
		internal ComboBox ExtraListCombo;
		internal Button ClearButton;
		internal Label SelectionLabel;
		internal Button RefreshButton;

		public ModuleFlagsControl()
		{
			EditorUtilities.smethod_2736(this);
			this.Disposed += this.OnControlDisposed;
			foreach (object obj in Enum.GetValues(typeof(ParameterKind)))
			{
				ParameterKind value = (ParameterKind)obj;
				this.ValueCombo.Items.Add(new OptionItem<ParameterKind>(NameFormatter.smethod_0(value), value));
			}
		}

		internal void LoadTarget(IDeviceContext context)
		{
			if (this.Target == null || !this.Target.imethod_4())
			{
				this.Enabled = false;
			}
			else
			{
				string obj = this.FlagCombo.Text;
				this.FlagCombo.Items.Clear();
				this.FlagListCombo.Items.Clear();
				ModuleKind flags;
				this.Target.imethod_12(out flags);
				foreach (object obj2 in Enum.GetValues(typeof(ModuleKind)))
				{
					ModuleKind flag = (ModuleKind)obj2;
					if ((flags & flag) != (ModuleKind)0)
					{
						this.FlagCombo.Items.Add(new OptionItem<ModuleKind>(FlagNameFormatter.smethod_0(flag), flag));
						if (FlagNameFormatter.smethod_0(flag) == obj)
						{
							this.FlagCombo.SelectedIndex = this.FlagCombo.Items.Count - 1;
						}
						this.FlagListCombo.Items.Add(new OptionItem<ModuleKind>(FlagNameFormatter.smethod_0(flag), flag));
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

		internal void ApplySelection(object sender, EventArgs e)
		{
			if (this.FlagListCombo.SelectedItem != null && this.ValueCombo.SelectedItem != null)
			{
				OptionItem<ModuleKind> flagItem = (OptionItem<ModuleKind>)this.FlagListCombo.SelectedItem;
				OptionItem<ParameterKind> valueItem = (OptionItem<ParameterKind>)this.ValueCombo.SelectedItem;
				this.Target.imethod_17(flagItem.Value, valueItem.Value);
			}
		}

		internal void StartPolling(object sender, EventArgs e)
		{
			IConnectionSource source = this.Target as IConnectionSource;
			if (source != null && source.imethod_28().imethod_0())
			{
				source.imethod_28().imethod_4();
			}
		}

		internal void StopPolling(object sender, EventArgs e)
		{
			IConnectionSource source = this.Target as IConnectionSource;
			if (source != null && source.imethod_28().imethod_0())
			{
				source.imethod_28().imethod_1();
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
			EditorUtilities.smethod_929(this, null);
		}

		private struct OptionItem<T>
		{
			public OptionItem(string text, T value)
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
