/*
 * Scales a project's fuel calibration by one of two routes: a typed multiplier, or physical values
 * such as injector flow, rated pressure and fuel pressure. Which value fields apply depends on the
 * controller kind, as reported by ScaleRules. The constructor builds scaleTarget and prefills the
 * values. OnModeChanged switches which controls are shown for each mode. PreviewScale turns the
 * entered values into a multiplier, and ApplyScale validates the input, writes it, then reloads
 * the stored values. Every handler works on the same scaleTarget.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ns15;
using App.Archives;
using ns25;
using ns60;
namespace ns16
{
	internal sealed class Form11 : Form
	{
		/// <summary>
		/// Set only by the project constructor, so the handlers need that constructor to have run.
		/// </summary>
		private readonly Class43 scaleTarget;

		private IContainer components;

		internal TextBox MultiplierBox;

		internal Label MultiplierLabel;

		internal Button ApplyButton;

		internal RadioButton MultiplierRadio;

		internal Label SecondLimitLabel;

		internal Label FirstLimitLabel;

		internal TextBox SecondLimitBox;

		internal TextBox FirstLimitBox;

		internal TextBox SecondValueBox;

		internal TextBox FirstValueBox;

		internal Label SecondValueLabel;

		internal Label FirstValueLabel;

		internal RadioButton ValuesRadio;

		internal Label ThirdLabel;

		internal TextBox ThirdLimitBox;

		internal TextBox ThirdValueBox;

		internal Panel SectionPanel;

		internal CheckBox CalibrationCheck;

		internal CheckBox MapCheck;

		internal CheckBox BoostCheck;

		internal Panel ButtonPanel;

		public Form11()
		{
			EditorUtilities.InitializeScaleParameters(this);
		}

		public Form11(ProjectModel project) : this()
		{
			scaleTarget = EditorUtilities.CreateScaleTarget(project);
			// Targets that accept only a multiplier hide the values option and skip reading
			// parameters, which leaves the value boxes empty.
			if(scaleTarget.UsesMultiplierOnly())
			{
				ValuesRadio.Visible = false;
				MultiplierRadio.Checked = true;
				return;
			}
			ValuesRadio.Checked = true;
			// Each box is filled only when the controller kind uses that parameter. "N2" gives two
			// decimals with group separators, e.g. 1234.5 becomes "1,234.50" under an English
			// culture.
			ScaleParameters parameters = scaleTarget.ReadParameters();
			if(ScaleRules.HasInjectorFlow(scaleTarget.GetControllerKind()))
			{
				FirstValueBox.Text = parameters.injectorFlow.ToString("N2");
			}
			if(ScaleRules.HasRatedPressure(scaleTarget.GetControllerKind()))
			{
				SecondValueBox.Text = parameters.ratedPressure.ToString("N2");
			}
			if(ScaleRules.HasFuelPressure(scaleTarget.GetControllerKind()))
			{
				ThirdValueBox.Text = parameters.fuelPressure.ToString("N2");
			}
			if(ScaleRules.HasBoostReference(scaleTarget.GetControllerKind()))
			{
				BoostCheck.Checked = parameters.boostReferenced;
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool result;
			if(Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				Close();
				result = true;
			}
			else
			{
				result = base.ProcessDialogKey(keyData);
			}
			return result;
		}

		internal void ApplyScale(object sender, EventArgs e)
		{
			// This check comes before the button is disabled, so returning here leaves the button
			// usable.
			if(!MapCheck.Checked && !CalibrationCheck.Checked)
			{
				MessageBox.Show("You must select at least one parameter section to scale.");
				return;
			}
			// Disabled for the duration of the work and re-enabled on every later return path.
			ApplyButton.Enabled = false;
			if(MultiplierRadio.Checked)
			{
				double num;
				// Parsing uses the current culture; on failure nothing is scaled.
				if(!double.TryParse(MultiplierBox.Text, out num))
				{
					MessageBox.Show("Invalid multiplier.");
					ApplyButton.Enabled = true;
					return;
				}
				// Only the calibration is scaled on this path; the section checkboxes are not
				// passed.
				scaleTarget.ScaleCalibration(num);
			}
			else
			{
				ScaleParameters parameters = EditorUtilities.ReadScaleParameters(this);
				// A non-empty fault string aborts the apply and is shown to the user beneath the
				// heading.
				string text = scaleTarget.GetParameterFaults(parameters);
				if(!string.IsNullOrEmpty(text))
				{
					MessageBox.Show("Validation of inputs failed." + Environment.NewLine + text, "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					ApplyButton.Enabled = true;
					return;
				}
				scaleTarget.ApplyParameters(parameters, MapCheck.Checked, CalibrationCheck.Checked);
				// Re-reads the parameters so the boxes show the values as stored after the change;
				// the boost checkbox is not refreshed here.
				parameters = scaleTarget.ReadParameters();
				if(ScaleRules.HasInjectorFlow(scaleTarget.GetControllerKind()))
				{
					FirstValueBox.Text = parameters.injectorFlow.ToString("N2");
				}
				if(ScaleRules.HasRatedPressure(scaleTarget.GetControllerKind()))
				{
					SecondValueBox.Text = parameters.ratedPressure.ToString("N2");
				}
				if(ScaleRules.HasFuelPressure(scaleTarget.GetControllerKind()))
				{
					ThirdValueBox.Text = parameters.fuelPressure.ToString("N2");
				}
			}
			MessageBox.Show("Adjustment complete");
			ApplyButton.Enabled = true;
		}

		/// <summary>
		/// Switching modes raises this for both radio buttons, and the Checked test makes the
		/// update run once per switch. Each value control is shown only in values mode and only
		/// when the controller kind uses its parameter. Both value labels are shown when any of the
		/// three parameters applies.
		/// </summary>
		internal void OnModeChanged(object sender, EventArgs e)
		{
			RadioButton radioButton;
			if((radioButton = (sender as RadioButton)) != null && radioButton.Checked)
			{
				FirstValueLabel.Visible = (ValuesRadio.Checked && (ScaleRules.HasInjectorFlow(scaleTarget.GetControllerKind()) || ScaleRules.HasRatedPressure(scaleTarget.GetControllerKind()) || ScaleRules.HasFuelPressure(scaleTarget.GetControllerKind())));
				SecondValueLabel.Visible = (ValuesRadio.Checked && (ScaleRules.HasInjectorFlow(scaleTarget.GetControllerKind()) || ScaleRules.HasRatedPressure(scaleTarget.GetControllerKind()) || ScaleRules.HasFuelPressure(scaleTarget.GetControllerKind())));
				FirstValueBox.Visible = (ValuesRadio.Checked && ScaleRules.HasInjectorFlow(scaleTarget.GetControllerKind()));
				FirstLimitLabel.Visible = (ValuesRadio.Checked && ScaleRules.HasInjectorFlow(scaleTarget.GetControllerKind()));
				FirstLimitBox.Visible = (ValuesRadio.Checked && ScaleRules.HasInjectorFlow(scaleTarget.GetControllerKind()));
				SecondValueBox.Visible = (ValuesRadio.Checked && ScaleRules.HasRatedPressure(scaleTarget.GetControllerKind()));
				SecondLimitLabel.Visible = (ValuesRadio.Checked && ScaleRules.HasRatedPressure(scaleTarget.GetControllerKind()));
				SecondLimitBox.Visible = (ValuesRadio.Checked && ScaleRules.HasRatedPressure(scaleTarget.GetControllerKind()));
				ThirdValueBox.Visible = (ValuesRadio.Checked && ScaleRules.HasFuelPressure(scaleTarget.GetControllerKind()));
				ThirdLabel.Visible = (ValuesRadio.Checked && ScaleRules.HasFuelPressure(scaleTarget.GetControllerKind()));
				ThirdLimitBox.Visible = (ValuesRadio.Checked && ScaleRules.HasFuelPressure(scaleTarget.GetControllerKind()));
				BoostCheck.Visible = (ValuesRadio.Checked && ScaleRules.HasBoostReference(scaleTarget.GetControllerKind()));
				MapCheck.Visible = ValuesRadio.Checked;
				CalibrationCheck.Enabled = ValuesRadio.Checked;
				// Multiplier mode forces calibration on and disables that checkbox, so the section
				// guard in ApplyScale always passes in that mode.
				if(MultiplierRadio.Checked)
				{
					CalibrationCheck.Checked = true;
				}
				// In values mode the multiplier box is read-only because PreviewScale writes into
				// it.
				MultiplierBox.ReadOnly = ValuesRadio.Checked;
			}
		}

		/// <summary>
		/// Shows "ERR" when the entered values have faults; otherwise shows the derived multiplier
		/// to three decimals, e.g. 1.25 becomes "1.250".
		/// </summary>
		internal void PreviewScale(object sender, EventArgs e)
		{
			ScaleParameters parameters = EditorUtilities.ReadScaleParameters(this);
			if(!string.IsNullOrEmpty(scaleTarget.GetParameterFaults(parameters)))
			{
				MultiplierBox.Text = "ERR";
				return;
			}
			double num = scaleTarget.GetFlowMultiplier(parameters);
			MultiplierBox.Text = num.ToString("N3");
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
