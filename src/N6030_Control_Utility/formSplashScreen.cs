using System;
using System.Windows.Forms;

namespace N6030_Control_Utility
{
	/// <summary>
	/// Shown while the program starts. Nothing else closes it: it closes itself
	/// after a couple of seconds, or when clicked.
	/// </summary>
	public class formSplashScreen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblStarting;
		private System.Windows.Forms.Timer timerClose;
		private System.ComponentModel.IContainer components;

		public formSplashScreen()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblName = new System.Windows.Forms.Label();
			this.lblStarting = new System.Windows.Forms.Label();
			this.timerClose = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.lblName.Location = new System.Drawing.Point(8, 24);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(304, 32);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "N8241 Control Utility";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblName.Click += new System.EventHandler(this.CloseSplash);
			// 
			// lblStarting
			// 
			this.lblStarting.Location = new System.Drawing.Point(8, 64);
			this.lblStarting.Name = "lblStarting";
			this.lblStarting.Size = new System.Drawing.Size(304, 16);
			this.lblStarting.TabIndex = 1;
			this.lblStarting.Text = "Starting...";
			this.lblStarting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStarting.Click += new System.EventHandler(this.CloseSplash);
			// 
			// timerClose
			// 
			this.timerClose.Enabled = true;
			this.timerClose.Interval = 2500;
			this.timerClose.Tick += new System.EventHandler(this.CloseSplash);
			// 
			// formSplashScreen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(320, 104);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblStarting);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.Name = "formSplashScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Click += new System.EventHandler(this.CloseSplash);
			this.ResumeLayout(false);

		}
		#endregion

		private void CloseSplash(object sender, System.EventArgs e)
		{
			this.timerClose.Enabled = false;
			this.Close();
		}
	}
}
