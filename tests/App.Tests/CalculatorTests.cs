using System;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class CalculatorTests
	{
		private static void Type(TextBox box, string text, KeyEventHandler handler)
		{
			box.Text = text;
			handler(box, new KeyEventArgs(Keys.None));
		}

		[Fact]
		public void UnitConverterConvertsEachRowAsItIsTyped()
		{
			using (ns38.UnitConverterForm form = new ns38.UnitConverterForm())
			{
				Type(form.ValueBox1, "1", form.OnValue0KeyDown);
				Assert.Equal("61.0237441", form.ValueBox0.Text);
				Type(form.ValueBox3, "100", form.OnValue3KeyDown);
				Assert.Equal("212", form.ValueBox2.Text);
				Assert.Equal("373.15", form.ValueBox4.Text);
				Type(form.ValueBox5, "100", form.OnValue6KeyDown);
				Assert.Equal("14.5037738", form.ValueBox6.Text);
			}
		}

		[Fact]
		public void UnitConverterTakesAnEntryThatDoesNotParseAsZero()
		{
			using (ns38.UnitConverterForm form = new ns38.UnitConverterForm())
			{
				Type(form.ValueBox2, "abc", form.OnValue4KeyDown);
				Assert.Equal("-17.7777778", form.ValueBox3.Text);
				Type(form.ValueBox0, "", form.OnValue1KeyDown);
				Assert.Equal("0", form.ValueBox1.Text);
			}
		}

		[Fact]
		public void UnitConverterConvertsBetweenTheChosenUnits()
		{
			using (ns38.UnitConverterForm form = new ns38.UnitConverterForm())
			{
				form.SourceCombo.SelectedIndex = 2;
				form.FirstCombo.SelectedIndex = 1;
				form.SecondCombo.SelectedIndex = 2;
				form.ValueBox11.Text = "29.92";
				Assert.Equal("14.6953337", form.ValueBox12.Text);
				Assert.Equal("Inches of mercury (inHg)", form.FirstCombo.Text);
			}
		}
	}
}
