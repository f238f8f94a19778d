/*
 * Xunit tests that drive NumericTextBox through a subclass which raises its protected key, focus
 * and enter handlers directly. Each test then checks the resulting text, back colour, kept tooltip
 * or designer metadata.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BelraLio
{
	public class NumericTextBoxTests
	{
		// Raises the protected handlers; a key that KeyPress leaves unhandled is typed at the caret.
		private class Box : NumericTextBox
		{
			public string Type(string keys)
			{
				foreach (char c in keys)
				{
					KeyPressEventArgs e = new KeyPressEventArgs(c);
					this.OnKeyPress(e);
					if (!e.Handled)
					{
						// SelectedText replaces the selection at the caret, as the native control
						// would for a key that was let through, so accepted keys land in Text.
						this.SelectedText = c.ToString();
					}
				}
				return this.Text;
			}
			public void RaiseFocus(bool got)
			{
				if (got) this.OnGotFocus(EventArgs.Empty); else this.OnLostFocus(EventArgs.Empty);
			}
			public void RaiseEnter()
			{
				this.OnEnter(EventArgs.Empty);
			}
		}

		[Fact]
		public void TypingFilterPassesDigitsBackspaceAndEnterOnly()
		{
			// Letters, space, '!' and '+' are handled and dropped; backspace and carriage return
			// pass and, since Type inserts them literally, end up in Text.
			Assert.Equal("12\b\r", new Box().Type("a1 !2\b\r+"));
		}

		[Fact]
		public void MinusOnlyOnceAtTheStartAndNeverWhenPositiveOnly()
		{
			Box box = new Box();
			// The minus after '1' is refused because the caret is not at the start.
			Assert.Equal("12", box.Type("1-2"));
			box.SelectionStart = 0;
			Assert.Equal("-12", box.Type("-"));
			box.SelectionStart = 0;
			// A second minus at the start is refused, so the text stays "-12".
			Assert.Equal("-12", box.Type("-"));
			Box positive = new Box();
			positive.PositiveOnly = true;
			Assert.Equal("7", positive.Type("-7"));
		}

		[Fact]
		public void DecimalPointOnceAndNeverWhenIntegerOnly()
		{
			// The second point is dropped, so "1.2.3" becomes "1.23".
			Assert.Equal("1.23", new Box().Type("1.2.3"));
			Box box = new Box();
			box.IntegerOnly = true;
			Assert.Equal("75", box.Type("7.5"));
		}

		[Fact]
		public void FocusTurnsTheBoxYellowAndLeavingItWhite()
		{
			Box box = new Box();
			box.RaiseFocus(true);
			Assert.Equal(Color.Yellow, box.BackColor);
			box.RaiseFocus(false);
			Assert.Equal(Color.White, box.BackColor);
		}

		[Fact]
		public void ToolTipSetterCopiesTheTipOntoChildControls()
		{
			Box box = new Box();
			box.RaiseEnter();
			box.RaiseEnter();
			// Every focus reuses the one tooltip that the box's components release at Dispose.
			IContainer components = (IContainer)typeof(NumericTextBox).GetField("components", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
			Assert.IsType<ToolTip>(Assert.Single(components.Components));
			ToolTip tip = new ToolTip();
			tip.SetToolTip(box, "Alleen getallen aub!");
			Label label = new Label();
			box.Controls.Add(label);
			// Assigning the tip copies its text for the box onto the label added to the box.
			box.ToolTip = tip;
			Assert.Equal("Alleen getallen aub!", tip.GetToolTip(label));
		}

		[Fact]
		public void DesignerGetsTheToolboxBitmapAndResetsPositiveOnly()
		{
			ToolboxBitmapAttribute bitmap = (ToolboxBitmapAttribute)TypeDescriptor.GetAttributes(typeof(NumericTextBox))[typeof(ToolboxBitmapAttribute)];
			Assert.Equal(new Size(16, 16), bitmap.GetImage(typeof(NumericTextBox)).Size);
			NumericTextBox box = new NumericTextBox();
			box.PositiveOnly = true;
			// Resetting through the property descriptor, as a designer does, must turn
			// PositiveOnly back off.
			TypeDescriptor.GetProperties(box)["PositiveOnly"].ResetValue(box);
			Assert.False(box.PositiveOnly);
		}
	}
}
