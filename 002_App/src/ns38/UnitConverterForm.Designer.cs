using System;
using System.ComponentModel;
using System.Windows.Forms;
using App.Validation;
using ns11;
using ns3;
using ns60;
using ns63;
using ns9;

namespace ns38
{
	internal sealed partial class UnitConverterForm : Form
	{
		private IContainer components;
		internal Label ValueLabel0;
		internal Label ValueLabel1;
		internal Label ValueLabel2;
		internal Label ValueLabel3;
		internal Label ValueLabel4;
		internal Label ValueLabel5;
		internal TextBox ValueBox0;
		internal TextBox ValueBox1;
		internal Label ValueLabel6;
		internal Label ValueLabel7;
		internal Label ValueLabel8;
		internal Label ValueLabel9;
		internal TextBox ValueBox2;
		internal Label ValueLabel10;
		internal TextBox ValueBox3;
		internal Label ValueLabel11;
		internal Label ValueLabel12;
		internal TextBox ValueBox4;
		internal Label ValueLabel13;
		internal TextBox ValueBox5;
		internal Label ValueLabel14;
		internal Label ValueLabel15;
		internal TextBox ValueBox6;
		internal Label ValueLabel16;
		internal TextBox ValueBox7;
		internal Label ValueLabel17;
		internal Label ValueLabel18;
		internal TextBox ValueBox8;
		internal Label ValueLabel19;
		internal TextBox ValueBox9;
		internal Label ValueLabel20;
		internal Label ValueLabel21;
		internal TextBox ValueBox10;
		internal Label ValueLabel22;
		internal ComboBox FirstCombo;
		internal ComboBox SecondCombo;
		internal Label ValueLabel23;
		internal TextBox ValueBox11;
		internal Label ValueLabel24;
		internal Label ValueLabel25;
		internal TextBox ValueBox12;
		internal GroupBox FirstGroup;
		internal Label ValueLabel26;
		internal TextBox ValueBox13;
		internal Label ValueLabel27;
		internal TextBox ValueBox14;
		internal Label ValueLabel28;
		internal TextBox ValueBox15;
		internal TextBox ValueBox16;
		internal Label ValueLabel29;
		internal GroupBox SecondGroup;
		internal TextBox ValueBox17;
		internal TextBox ValueBox18;
		internal TextBox ValueBox19;
		internal Label ValueLabel30;
		internal TextBox ValueBox20;
		internal Label ValueLabel31;
		internal Label ValueLabel32;
		internal Label ValueLabel33;
		internal GroupBox ModeGroup;
		internal RadioButton ModeRadioA;
		internal TextBox ValueBox21;
		internal RadioButton ModeRadioB;
		internal RadioButton ModeRadioC;
		internal Label ValueLabel34;
		internal Label ValueLabel35;
		internal TextBox ValueBox22;
		internal Label ValueLabel36;
		internal Label ValueLabel37;
		internal TextBox ValueBox23;
		internal ComboBox SourceCombo;
		internal Label ValueLabel38;

		public UnitConverterForm()
		{
			EditorUtilities.InitializeUnitConverter(this);
			EditorUtilities.FillUnitConverterChoices(this);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool result;
			if (System.Windows.Forms.Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				this.Close();
				result = true;
			}
			else
			{
				result = base.ProcessDialogKey(keyData);
			}
			return result;
		}

		internal void OnValue9KeyDown(object sender, KeyEventArgs e)
		{
			Measurement<Struct148> measurement = new Measurement<Struct148>(((TextBox)sender).Text, Struct148.PoundsPerHour);
			this.ValueBox9.Text = this.FormatRounded(measurement.GetValueIn(Struct148.GramsPerSecond), 7);
		}

		internal void OnValue10KeyDown(object sender, KeyEventArgs e)
		{
			Measurement<Struct148> measurement = new Measurement<Struct148>(((TextBox)sender).Text, Struct148.GramsPerSecond);
			this.ValueBox10.Text = this.FormatRounded(measurement.GetValueIn(Struct148.PoundsPerHour), 7);
		}

		internal void OnValue7KeyDown(object sender, KeyEventArgs e)
		{
			Measurement<Struct147> measurement = new Measurement<Struct147>(((TextBox)sender).Text, Struct147.PoundFeet);
			this.ValueBox7.Text = this.FormatRounded(measurement.GetValueIn(Struct147.NewtonMetres), 7);
		}

		internal void OnValue8KeyDown(object sender, KeyEventArgs e)
		{
			Measurement<Struct147> measurement = new Measurement<Struct147>(((TextBox)sender).Text, Struct147.NewtonMetres);
			this.ValueBox8.Text = this.FormatRounded(measurement.GetValueIn(Struct147.PoundFeet), 7);
		}

		internal void OnValue5KeyDown(object sender, KeyEventArgs e)
		{
			Measurement<Frequency> measurement = new Measurement<Frequency>(((TextBox)sender).Text, Frequency.Psi);
			this.ValueBox5.Text = this.FormatRounded(measurement.GetValueIn(Frequency.Kilopascals), 7);
		}

		internal void OnValue6KeyDown(object sender, KeyEventArgs e)
		{
			Measurement<Frequency> measurement = new Measurement<Frequency>(((TextBox)sender).Text, Frequency.Kilopascals);
			this.ValueBox6.Text = this.FormatRounded(measurement.GetValueIn(Frequency.Psi), 7);
		}

		internal void OnValue4KeyDown(object sender, KeyEventArgs e)
		{
			Measurement<Struct142> measurement = new Measurement<Struct142>(((TextBox)sender).Text, Struct142.Fahrenheit);
			this.ValueBox4.Text = this.FormatRounded(measurement.GetValueIn(Struct142.Kelvin), 7);
			this.ValueBox3.Text = this.FormatRounded(measurement.GetValueIn(Struct142.Celsius), 7);
		}

		internal void OnValue2KeyDown(object sender, KeyEventArgs e)
		{
			Measurement<Struct142> measurement = new Measurement<Struct142>(((TextBox)sender).Text, Struct142.Kelvin);
			this.ValueBox2.Text = this.FormatRounded(measurement.GetValueIn(Struct142.Fahrenheit), 7);
			this.ValueBox3.Text = this.FormatRounded(measurement.GetValueIn(Struct142.Celsius), 7);
		}

		internal void OnValue3KeyDown(object sender, KeyEventArgs e)
		{
			Measurement<Struct142> measurement = new Measurement<Struct142>(((TextBox)sender).Text, Struct142.Celsius);
			this.ValueBox2.Text = this.FormatRounded(measurement.GetValueIn(Struct142.Fahrenheit), 7);
			this.ValueBox4.Text = this.FormatRounded(measurement.GetValueIn(Struct142.Kelvin), 7);
		}

		internal void OnValue1KeyDown(object sender, KeyEventArgs e)
		{
			Measurement<EngineType> measurement = new Measurement<EngineType>(((TextBox)sender).Text, EngineType.CubicInches);
			this.ValueBox1.Text = this.FormatRounded(measurement.GetValueIn(EngineType.Litres), 7);
		}

		internal void OnValue0KeyDown(object sender, KeyEventArgs e)
		{
			Measurement<EngineType> measurement = new Measurement<EngineType>(((TextBox)sender).Text, EngineType.Litres);
			this.ValueBox0.Text = this.FormatRounded(measurement.GetValueIn(EngineType.CubicInches), 7);
		}

		internal void RefreshSourceItems(object sender, EventArgs e)
		{
			this.SecondCombo.Items.Clear();
			this.FirstCombo.Items.Clear();
			foreach (IAxisValue axisValue in (this.SourceCombo.SelectedItem as ItemGroup).GetUnits())
			{
				this.SecondCombo.Items.Add(new ComboItem(axisValue));
				this.FirstCombo.Items.Add(new ComboItem(axisValue));
			}
			if (this.SecondCombo.SelectedIndex == -1)
			{
				this.SecondCombo.SelectedIndex = 0;
			}
			if (this.FirstCombo.SelectedIndex == -1)
			{
				this.FirstCombo.SelectedIndex = 0;
			}
		}

		internal void OnFirstComboChanged(object sender, EventArgs e)
		{
			this.ConvertEntry(null, null);
		}

		internal void OnSecondComboChanged(object sender, EventArgs e)
		{
			this.ConvertEntry(null, null);
		}

		internal void OnModeChanged(object sender, EventArgs e)
		{
			this.UpdateReadOnlyBoxes(null, null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private sealed class ComboItem
		{
			public ComboItem(IAxisValue axis)
			{
				this.Axis = axis;
			}

			public override string ToString()
			{
				return string.Concat(new object[]
				{
					this.Axis.GetName(),
					" (",
					this.Axis.ToString(),
					")"
				});
			}

			public readonly IAxisValue Axis;
		}
	}
}
