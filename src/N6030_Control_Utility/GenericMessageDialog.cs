using System;
using System.Windows.Forms;

namespace N6030_Control_Utility
{
	/// <summary>
	/// A modal message the user can ask not to be shown again: callers show it
	/// only while ShowMe is true.
	/// </summary>
	public class GenericMessageDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.CheckBox cbDontShow;
		private System.Windows.Forms.Button btnOK;

		/// <summary>
		/// False once the user has ticked "Do not show this message again".
		/// </summary>
		public bool ShowMe
		{
			get
			{
				return !this.cbDontShow.Checked;
			}
		}

		public GenericMessageDialog(string title, string message)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Text = title;
			this.lblMessage.Text = message;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.cbDontShow = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(12, 12);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(376, 88);
			this.lblMessage.TabIndex = 0;
			// 
			// cbDontShow
			// 
			this.cbDontShow.Location = new System.Drawing.Point(12, 108);
			this.cbDontShow.Name = "cbDontShow";
			this.cbDontShow.Size = new System.Drawing.Size(256, 20);
			this.cbDontShow.TabIndex = 1;
			this.cbDontShow.Text = "Do not show this message again";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(308, 106);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// GenericMessageDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(400, 140);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.cbDontShow);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GenericMessageDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
