/*
 * A modal dialog that edits the external clock frequency in MHz in a NumericUpDown. The control
 * ranges from 100 to a maximum of 1250 by default, with six decimal places. Callers set
 * MaxFrequency before Frequency, show the dialog, and read Frequency only when OKed is true.
 */
using System;
using System.Windows.Forms;

namespace N6030_Control_Utility
{
	/// <summary>
	/// Asks for the frequency, in MHz, of the external sample clock.
	/// </summary>
	public class formExtClockFreqDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUDFrequency;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Frequency of the external sample clock, in MHz.
		/// </summary>
		public double Frequency
		{
			get
			{
				return Convert.ToDouble(this.numericUDFrequency.Value);
			}
			set
			{
				// Convert.ToDecimal throws OverflowException for NaN, infinity or a value beyond
				// decimal's range.
				decimal freq = Convert.ToDecimal(value);
				// Clamped because NumericUpDown.Value throws outside Minimum..Maximum. For
				// example, 700 with a Maximum of 625 becomes 625, and 50 becomes 100.
				this.numericUDFrequency.Value = Math.Max(this.numericUDFrequency.Minimum, Math.Min(this.numericUDFrequency.Maximum, freq));
			}
		}

		/// <summary>
		/// Highest frequency the module takes, in MHz: 625 for the half rate (625 MS/s) option, else 1250.
		/// </summary>
		public double MaxFrequency
		{
			get
			{
				return Convert.ToDouble(this.numericUDFrequency.Maximum);
			}
			set
			{
				this.numericUDFrequency.Maximum = Convert.ToDecimal(value);
			}
		}

		public bool OKed
		{
			get
			{
				// Only btnOK sets OK. Cancel, Escape and the title-bar close all leave the result
				// at Cancel.
				return this.DialogResult == DialogResult.OK;
			}
		}

		public formExtClockFreqDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.numericUDFrequency = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUDFrequency)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Clock Frequency (MHz):";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numericUDFrequency
			// 
			this.numericUDFrequency.DecimalPlaces = 6;
			this.numericUDFrequency.Location = new System.Drawing.Point(160, 14);
			this.numericUDFrequency.Maximum = new decimal(new int[] {
			1250,
			0,
			0,
			0});
			this.numericUDFrequency.Minimum = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.numericUDFrequency.Name = "numericUDFrequency";
			this.numericUDFrequency.Size = new System.Drawing.Size(104, 20);
			this.numericUDFrequency.TabIndex = 1;
			this.numericUDFrequency.Value = new decimal(new int[] {
			1250,
			0,
			0,
			0});
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(96, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(184, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// formExtClockFreqDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 84);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUDFrequency);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formExtClockFreqDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "External Sample Clock";
			((System.ComponentModel.ISupportInitialize)(this.numericUDFrequency)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
