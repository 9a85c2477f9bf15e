/*
 * Works as a four-function calculator that keeps one number as typed text in the display and the
 * other in firstOperand. An operator button parses the display into firstOperand, clears it and
 * records the pending operator. Equals parses the display as the second operand, writes the result
 * back and sets resultShown, so the next digit starts a new entry. Keys reach the same handlers
 * two ways: through the form while KeyPreview is on, and through the display's own filter while it
 * has focus, which turns KeyPreview off.
 */
namespace ns32
{
	using ns60;
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Windows.Forms;

	internal sealed class CalculatorForm : Form
	{
		private enum CalculatorOperator
		{
			Add,
			Subtract,
			Multiply,
			Divide
		}

		/// <summary>
		/// Defaults to Add, the first enum value, so equals before any operator adds to
		/// firstOperand: typing 7 then equals on a fresh form shows 7.
		/// </summary>
		private CalculatorForm.CalculatorOperator pendingOperator;

		private double firstOperand;

		private double secondOperand;

		/// <summary>
		/// Set by equals. The next digit or key then replaces the display instead of appending to
		/// it.
		/// </summary>
		private bool resultShown;

		private IContainer components;

		internal Panel buttonPanel;

		internal Button digitZeroButton;

		internal Button digitOneButton;

		internal Button digitTwoButton;

		internal Button digitThreeButton;

		internal Button digitFourButton;

		internal Button digitFiveButton;

		internal Button digitSixButton;

		internal Button digitSevenButton;

		internal Button digitEightButton;

		internal Button digitNineButton;

		internal Button decimalPointButton;

		internal Button clearAllButton;

		internal Button clearEntryButton;

		internal Button equalsButton;

		internal Button addButton;

		internal Button subtractButton;

		internal Button multiplyButton;

		internal Button divideButton;

		internal TextBox display;

		public CalculatorForm()
		{
			EditorUtilities.InitializeCalculator(this);
		}

		/// <summary>
		/// Escape without modifiers closes the form; returning true marks the key as handled.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				base.Close();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Each digit handler clears a shown result first, appends its character and moves focus to
		/// the zero button.
		/// </summary>
		internal void OnDigitZeroClick(object sender, EventArgs e)
		{
			if (this.resultShown)
			{
				this.display.Text = "";
				this.resultShown = false;
			}
			this.display.Text += "0";
			this.digitZeroButton.Focus();
		}

		internal void OnDigitOneClick(object sender, EventArgs e)
		{
			if (this.resultShown)
			{
				this.display.Text = "";
				this.resultShown = false;
			}
			this.display.Text += "1";
			this.digitZeroButton.Focus();
		}

		internal void OnDigitTwoClick(object sender, EventArgs e)
		{
			if (this.resultShown)
			{
				this.display.Text = "";
				this.resultShown = false;
			}
			this.display.Text += "2";
			this.digitZeroButton.Focus();
		}

		internal void OnDigitThreeClick(object sender, EventArgs e)
		{
			if (this.resultShown)
			{
				this.display.Text = "";
				this.resultShown = false;
			}
			this.display.Text += "3";
			this.digitZeroButton.Focus();
		}

		internal void OnDigitFourClick(object sender, EventArgs e)
		{
			if (this.resultShown)
			{
				this.display.Text = "";
				this.resultShown = false;
			}
			this.display.Text += "4";
			this.digitZeroButton.Focus();
		}

		internal void OnDigitFiveClick(object sender, EventArgs e)
		{
			if (this.resultShown)
			{
				this.display.Text = "";
				this.resultShown = false;
			}
			this.display.Text += "5";
			this.digitZeroButton.Focus();
		}

		internal void OnDigitSixClick(object sender, EventArgs e)
		{
			if (this.resultShown)
			{
				this.display.Text = "";
				this.resultShown = false;
			}
			this.display.Text += "6";
			this.digitZeroButton.Focus();
		}

		internal void OnDigitSevenClick(object sender, EventArgs e)
		{
			if (this.resultShown)
			{
				this.display.Text = "";
				this.resultShown = false;
			}
			this.display.Text += "7";
			this.digitZeroButton.Focus();
		}

		internal void OnDigitEightClick(object sender, EventArgs e)
		{
			if (this.resultShown)
			{
				this.display.Text = "";
				this.resultShown = false;
			}
			this.display.Text += "8";
			this.digitZeroButton.Focus();
		}

		internal void OnDigitNineClick(object sender, EventArgs e)
		{
			if (this.resultShown)
			{
				this.display.Text = "";
				this.resultShown = false;
			}
			this.display.Text += "9";
			this.digitZeroButton.Focus();
		}

		/// <summary>
		/// Works like the digit handlers, appending a point.
		/// </summary>
		internal void OnDecimalPointClick(object sender, EventArgs e)
		{
			if (this.resultShown)
			{
				this.display.Text = "";
				this.resultShown = false;
			}
			this.display.Text += ".";
			this.digitZeroButton.Focus();
		}

		/// <summary>
		/// Zeroes both operands and the display but keeps the pending operator and resultShown.
		/// </summary>
		internal void OnClearAllClick(object sender, EventArgs e)
		{
			this.firstOperand = 0.0;
			this.secondOperand = 0.0;
			this.display.Text = "";
			this.digitZeroButton.Focus();
		}

		internal void OnClearEntryClick(object sender, EventArgs e)
		{
			this.display.Text = "";
			this.digitZeroButton.Focus();
		}

		/// <summary>
		/// An empty display acts as clear-all. Otherwise only the block for the pending operator
		/// runs, and results are written with the invariant culture, so the decimal separator is
		/// always '.'.
		/// </summary>
		internal void OnEqualsClick(object sender, EventArgs e)
		{
			if (this.display.Text == "")
			{
				this.OnClearAllClick(null, null);
				return;
			}
			this.secondOperand = EditorUtilities.ParseDouble(this.display.Text);
			if (this.pendingOperator == CalculatorForm.CalculatorOperator.Add)
			{
				this.display.Text = (this.firstOperand + this.secondOperand).ToString(CultureInfo.InvariantCulture);
			}
			if (this.pendingOperator == CalculatorForm.CalculatorOperator.Subtract)
			{
				this.display.Text = (this.firstOperand - this.secondOperand).ToString(CultureInfo.InvariantCulture);
			}
			if (this.pendingOperator == CalculatorForm.CalculatorOperator.Multiply)
			{
				this.display.Text = (this.firstOperand * this.secondOperand).ToString(CultureInfo.InvariantCulture);
			}
			// Division by zero leaves the display showing the divisor.
			if (this.pendingOperator == CalculatorForm.CalculatorOperator.Divide && this.secondOperand != 0.0)
			{
				this.display.Text = (this.firstOperand / this.secondOperand).ToString(CultureInfo.InvariantCulture);
			}
			// Only the first equals stores the second operand in firstOperand, so repeated equals
			// reapplies it: 2 + 3 = shows 5, then 8, then 11.
			if (!this.resultShown)
			{
				this.firstOperand = this.secondOperand;
			}
			this.resultShown = true;
		}

		/// <summary>
		/// Each operator handler parses the display into firstOperand, clears the display and
		/// records the operator; focus then goes to the zero button.
		/// </summary>
		internal void OnAddClick(object sender, EventArgs e)
		{
			this.firstOperand = EditorUtilities.ParseDouble(this.display.Text);
			this.display.Text = "";
			this.pendingOperator = CalculatorForm.CalculatorOperator.Add;
			this.digitZeroButton.Focus();
		}

		internal void OnSubtractClick(object sender, EventArgs e)
		{
			this.firstOperand = EditorUtilities.ParseDouble(this.display.Text);
			this.display.Text = "";
			this.pendingOperator = CalculatorForm.CalculatorOperator.Subtract;
			this.digitZeroButton.Focus();
		}

		internal void OnMultiplyClick(object sender, EventArgs e)
		{
			this.firstOperand = EditorUtilities.ParseDouble(this.display.Text);
			this.display.Text = "";
			this.pendingOperator = CalculatorForm.CalculatorOperator.Multiply;
			this.digitZeroButton.Focus();
		}

		internal void OnDivideClick(object sender, EventArgs e)
		{
			this.firstOperand = EditorUtilities.ParseDouble(this.display.Text);
			this.display.Text = "";
			this.pendingOperator = CalculatorForm.CalculatorOperator.Divide;
			this.digitZeroButton.Focus();
		}

		/// <summary>
		/// Form-level key handler. Operator keys run their button handler first, so after a result,
		/// '+' takes that result as firstOperand.
		/// </summary>
		internal void OnKeyPressed(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '*')
			{
				this.OnMultiplyClick(null, null);
			}
			if (e.KeyChar == '+')
			{
				this.OnAddClick(null, null);
			}
			if (e.KeyChar == '-')
			{
				this.OnSubtractClick(null, null);
			}
			if (e.KeyChar == '/')
			{
				this.OnDivideClick(null, null);
			}
			// Runs for every key, so any key pressed while a result is shown empties the display
			// before digits and the point are appended.
			if (this.resultShown)
			{
				this.display.Text = "";
				this.resultShown = false;
			}
			if (e.KeyChar == '0')
			{
				this.display.Text += "0";
			}
			if (e.KeyChar == '1')
			{
				this.display.Text += "1";
			}
			if (e.KeyChar == '2')
			{
				this.display.Text += "2";
			}
			if (e.KeyChar == '3')
			{
				this.display.Text += "3";
			}
			if (e.KeyChar == '4')
			{
				this.display.Text += "4";
			}
			if (e.KeyChar == '5')
			{
				this.display.Text += "5";
			}
			if (e.KeyChar == '6')
			{
				this.display.Text += "6";
			}
			if (e.KeyChar == '7')
			{
				this.display.Text += "7";
			}
			if (e.KeyChar == '8')
			{
				this.display.Text += "8";
			}
			if (e.KeyChar == '9')
			{
				this.display.Text += "9";
			}
			if (e.KeyChar == '.')
			{
				this.display.Text += ".";
			}
		}

		/// <summary>
		/// Filters keys typed into the display itself. An empty display takes every key unchanged,
		/// and '-' with the caret at the start is left in so a sign can be typed.
		/// </summary>
		internal void OnDisplayKeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.display.Text.Length == 0)
			{
				return;
			}
			if (e.KeyChar == '-' && this.display.SelectionStart == 0)
			{
				return;
			}
			// Operator keys act like their buttons and are marked handled, so the symbol never
			// enters the text; the caret then moves to the end.
			if (e.KeyChar == '*')
			{
				this.OnMultiplyClick(null, null);
				this.display.Focus();
				this.display.SelectionStart = this.display.Text.Length;
				e.Handled = true;
				return;
			}
			if (e.KeyChar == '+')
			{
				this.OnAddClick(null, null);
				this.display.Focus();
				this.display.SelectionStart = this.display.Text.Length;
				e.Handled = true;
				return;
			}
			if (e.KeyChar == '-')
			{
				this.OnSubtractClick(null, null);
				this.display.Focus();
				this.display.SelectionStart = this.display.Text.Length;
				e.Handled = true;
				return;
			}
			if (e.KeyChar == '/')
			{
				this.OnDivideClick(null, null);
				this.display.Focus();
				this.display.SelectionStart = this.display.Text.Length;
				e.Handled = true;
				return;
			}
			// Enter runs equals.
			if (e.KeyChar == '\r')
			{
				this.OnEqualsClick(null, null);
				this.display.Focus();
				this.display.SelectionStart = this.display.Text.Length;
				e.Handled = true;
				return;
			}
			// Ctrl+C, Ctrl+V and Backspace pass through, so copy, paste and delete still work.
			if (e.KeyChar == '\u0003')
			{
				return;
			}
			if (e.KeyChar == '\u0016')
			{
				return;
			}
			if (e.KeyChar == '\b')
			{
				return;
			}
			// Any other character that is neither numeric nor '.' is dropped.
			if (!char.IsNumber(e.KeyChar) && e.KeyChar != '.')
			{
				e.Handled = true;
				return;
			}
		}

		/// <summary>
		/// Selecting everything lets the first key replace the text. KeyPreview is turned off so
		/// the form does not see keys before the display does.
		/// </summary>
		internal void OnDisplayEnter(object sender, EventArgs e)
		{
			this.display.SelectAll();
			this.KeyPreview = false;
		}

		/// <summary>
		/// KeyPreview is turned back on once the display loses focus.
		/// </summary>
		internal void OnDisplayLeave(object sender, EventArgs e)
		{
			this.KeyPreview = true;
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
