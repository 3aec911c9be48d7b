/*
 * A modal dialog that edits a loop count from 1 to 1048575 in a NumericUpDown. Callers set Count,
 * show the dialog, and use Count only when OKed is true.
 */
using System;
using System.Windows.Forms;

namespace N6030_Control_Utility
{
	/// <summary>
	/// Asks for the loop count of a basic sequence entry.
	/// </summary>
	public class formLoopCount : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUDCount;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public decimal Count
		{
			get
			{
				return this.numericUDCount.Value;
			}
			set
			{
				// Clamped so that an out-of-range count cannot make NumericUpDown.Value throw. For
				// example, 0 becomes 1 and 2000000 becomes 1048575.
				this.numericUDCount.Value = Math.Max(this.numericUDCount.Minimum, Math.Min(this.numericUDCount.Maximum, value));
			}
		}

		public bool OKed
		{
			get
			{
				// Only btnOK sets OK. Cancel, Escape and the title-bar close all count as not
				// OKed.
				return this.DialogResult == DialogResult.OK;
			}
		}

		public formLoopCount()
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
			this.numericUDCount = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUDCount)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Loop Count:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numericUDCount
			// 
			this.numericUDCount.Location = new System.Drawing.Point(96, 14);
			this.numericUDCount.Maximum = new decimal(new int[] {
			1048575,
			0,
			0,
			0});
			this.numericUDCount.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUDCount.Name = "numericUDCount";
			this.numericUDCount.Size = new System.Drawing.Size(104, 20);
			this.numericUDCount.TabIndex = 1;
			this.numericUDCount.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(32, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(120, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// formLoopCount
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(216, 84);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUDCount);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formLoopCount";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sequence Entry";
			((System.ComponentModel.ISupportInitialize)(this.numericUDCount)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
