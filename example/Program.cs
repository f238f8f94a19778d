using System;
using System.Windows.Forms;

namespace BelraLio
{
	static class Program
	{
		// Opens a form with one NumericTextBox as it comes and one that takes only positive integers.
		[STAThread]
		static void Main()
		{
			Form form = new Form();
			NumericTextBox positiveIntegers = new NumericTextBox();
			positiveIntegers.IntegerOnly = true;
			positiveIntegers.PositiveOnly = true;
			positiveIntegers.Top = 30;
			form.Controls.Add(new NumericTextBox());
			form.Controls.Add(positiveIntegers);
			Application.Run(form);
		}
	}
}
