using System;
using Xunit;

namespace App.Tests
{
	public class ScreensTests
	{
		[Fact]
		public void CalculatorAddsTheTwoEntries()
		{
			using (ns32.CalculatorForm form = new ns32.CalculatorForm())
			{
				form.OnDigitFiveClick(form.digitFiveButton, EventArgs.Empty);
				form.OnAddClick(form.addButton, EventArgs.Empty);
				form.OnDigitThreeClick(form.digitThreeButton, EventArgs.Empty);
				form.OnDecimalPointClick(form.decimalPointButton, EventArgs.Empty);
				form.OnDigitFiveClick(form.digitFiveButton, EventArgs.Empty);
				form.OnEqualsClick(form.equalsButton, EventArgs.Empty);
				Assert.Equal("8.5", form.display.Text);
			}
		}

		[Fact]
		public void ValueListSaveFollowsTheEnteredValues()
		{
			using (ns37.ValueListForm form = new ns37.ValueListForm())
			{
				form.DisplayValues(new decimal[] { 1, 2, 30 });
				Assert.True(form.saveButton.Enabled);
				form.valuesBox.Text = "1 x 3";
				Assert.False(form.saveButton.Enabled);
			}
		}

		[Fact]
		public void UnlockNoticeAcceptsOnlyTheTypedPhrase()
		{
			using (VehicleCatalog.UnlockNoticeForm form = new VehicleCatalog.UnlockNoticeForm())
			{
				form.acceptTextBox.Text = "I agree";
				Assert.False(form.acceptButton.Enabled);
				form.acceptTextBox.Text = "  I Accept ";
				Assert.True(form.acceptButton.Enabled);
			}
		}

		[Fact]
		public void VehicleInfoPanelShowsTheIdentifiersTheTuneKeeps()
		{
			ns60.Device ecm = new ns60.Device(ns60.ItemKind.const_39, ns15.ModuleKind.const_4, "1G1YY22G965100001", "SN42", "12345678");
			using (ns20.Control1 panel = new ns20.Control1(ecm, new Options.DiagnosticSession()))
			{
				Assert.Equal("VIN", panel.InfoGrid[0, 1].Value);
				Assert.Equal("1G1YY22G965100001", panel.InfoGrid[1, 1].Value);
				Assert.Equal("SN42", panel.InfoGrid[1, 2].Value);
				Assert.Equal("12345678", panel.InfoGrid[1, 3].Value);
			}
		}

		[Fact]
		public void ValueRowEditorStepsTheSelectionShowsPercentAndUndoes()
		{
			double[] values = { 10, 20, 30, 40 };
			ns11.IAxisValue unit = ns60.EditorUtilities.GetUnitBySymbol("rpm");
			using (ns35.Form18 form = new ns35.Form18("Row", "Idle", (double[])values.Clone(), values, new App.Vehicles.SeriesInfo(), unit, ns49.EditMode.const_1, null))
			{
				form.grid.Select(0, 1, 0, 2);
				form.stepTextBox.Text = "5";
				form.OnViewOneClicked(form.incrementButton, EventArgs.Empty);
				Assert.Equal(new double[] { 10, 25, 35, 40 }, values);
				Assert.Equal(25.0, form.grid[0, 1]);
				form.OnPercentModeClicked(form.percentModeButton, EventArgs.Empty);
				Assert.Equal(25.0, form.grid[0, 1]);
				Assert.False(form.incrementButton.Enabled);
				form.OnUndoClicked(form.undoButton, EventArgs.Empty);
				Assert.Equal(new double[] { 10, 20, 30, 40 }, values);
				Assert.False(form.undoButton.Enabled);
			}
		}
	}
}
