/*
 * A TextBox that filters typed characters so that only a number can be entered. Digits, backspace
 * and Enter always pass, while a minus sign and a decimal point pass only under rules that
 * PositiveOnly and IntegerOnly tighten. The constructor wires the handlers: gaining focus turns
 * the background yellow and losing it turns it white. On Enter, a fixed hint is set on the
 * designer-created tooltip and copied to child controls through the ToolTip property. That tooltip
 * belongs to the components container, which Dispose releases.
 */
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System;
using Microsoft.VisualBasic;
using System.Drawing;

namespace BelraLio
{
	
	[ToolboxBitmapAttribute(typeof(BelraLio.NumericTextBox), "NumericTextbox.bmp")]
	public class NumericTextBox : System.Windows.Forms.TextBox
	{
		
		//Overrides Dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		}
		
		public NumericTextBox() : base()
		{
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			this.GotFocus += new System.EventHandler(this.NumericTextBox_GotFocus);
			this.LostFocus += new System.EventHandler(this.NumericTextBox_LostFocus);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericTextBox_KeyPress);
			this.Enter += new System.EventHandler(this.NumericTextBox_Enter);
			
		}



		private bool m_IntegerOnly;
		[Description("If TRUE, only integers can be entered."), DefaultValue(false), Category("Validation"), Browsable(true)]public bool IntegerOnly
		{
			get
			{
				return m_IntegerOnly;
			}
			set
			{
				m_IntegerOnly = value;
			}
		}
		private bool m_PositiveOnly;
		[Description("If TRUE, only positive numbers can be entered."), Category("Validation"), Browsable(true), DefaultValue(false)]public bool PositiveOnly
		{
			get
			{
				return m_PositiveOnly;
			}
			set
			{
				m_PositiveOnly = value;
			}
		}
		
		public ToolTip ToolTip
		{
			set
			{
				string strToolTip = value.GetToolTip(this);
				// Reads the text the given tooltip holds for this box and applies it to each child
				// control.
				foreach (Control childControl in this.Controls)
				{
					value.SetToolTip(childControl, strToolTip);
				}
			}
		}
		
		private void NumericTextBox_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Strings.Asc gives the character code. Setting vkey to 0 below marks the key as
			// rejected.
			int vkey = Strings.Asc(e.KeyChar);
			switch (vkey)
			{
				
				// Digits 0 to 9 fall through to backspace (8) and Enter (13) and are accepted
				// unchanged.
				case 48:
				case 49:
				case 50:
				case 51:
				case 52:
				case 53:
				case 54:
				case 55:
				case 56:
				case 57:
					
				case 8:
				case 13:
					break;
				// A minus sign is kept only if negatives are allowed, the text has none yet (InStr
				// returns 0) and the caret is at 0. For example, with text "12" and the caret at
				// 0, "-12" results.
				case '-' :
					if (this.PositiveOnly)
					{
						vkey = 0;
					}
					else if (Strings.InStr(this.Text, "-") != 0)
					{
						vkey = 0;
					}
					if (this.SelectionStart != 0)
					{
						vkey = 0;
					}
					break;
				case '.' :
					if (this.IntegerOnly)
					{
						vkey = 0;
					}
					else if (Strings.InStr(this.Text, ".") != 0)
					{
						vkey = 0;
					}
					break;
				
				default:
					vkey = 0;
					break;
				
			}
			// Handled set to true stops the character from reaching the text.
			if (vkey == 0)
			{
				e.Handled = true;
			}
			else
			{
				e.Handled = false;
			}
		}
		
		private void NumericTextBox_GotFocus(System.Object sender, System.EventArgs e)
		{
			this.BackColor = Color.Yellow;
		}
		
		private void NumericTextBox_LostFocus(System.Object sender, System.EventArgs e)
		{
			this.BackColor = Color.White;
		}
		
		private void NumericTextBox_Enter(System.Object sender, System.EventArgs e)
		{
			toolTip1.SetToolTip(this, "Alleen getallen aub!");
			// This assignment runs the setter, spreading the text just set to child controls.
			ToolTip = toolTip1;
		}
	}
	
}
