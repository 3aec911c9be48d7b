using System;
using System.Windows.Forms;
using N6030_Control_Utility.UserControls;

namespace N6030_Control_Utility
{
	/// <summary>
	/// Non-modal window listing the error queue. Closing it only hides it, so that
	/// formMain can keep one instance and show it again.
	/// </summary>
	public class formErrorQue : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lvErrors;
		private System.Windows.Forms.ColumnHeader colCode;
		private System.Windows.Forms.ColumnHeader colMessage;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnClose;

		private ErrorQue errors;

		/// <summary>
		/// Raised after the user has emptied the queue with the Clear button.
		/// </summary>
		public event ClearRequested clearEvent;

		public ErrorQue Errors
		{
			get
			{
				return this.errors;
			}
			set
			{
				this.errors = value;
				RefreshErrorList();
			}
		}

		public formErrorQue()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Lists the code and message of each error in the queue, oldest first.
		/// </summary>
		public void RefreshErrorList()
		{
			this.lvErrors.BeginUpdate();
			this.lvErrors.Items.Clear();
			if (this.errors != null)
			{
				for (int i = 0; i < this.errors.ErrorCount; i++)
				{
					ListViewItem item = new ListViewItem(this.errors.ErrorCode(i).ToString());
					item.SubItems.Add(this.errors.ErrorMsg(i));
					this.lvErrors.Items.Add(item);
				}
			}
			this.lvErrors.EndUpdate();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lvErrors = new System.Windows.Forms.ListView();
			this.colCode = new System.Windows.Forms.ColumnHeader();
			this.colMessage = new System.Windows.Forms.ColumnHeader();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvErrors
			// 
			this.lvErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lvErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colCode,
			this.colMessage});
			this.lvErrors.FullRowSelect = true;
			this.lvErrors.GridLines = true;
			this.lvErrors.Location = new System.Drawing.Point(8, 8);
			this.lvErrors.Name = "lvErrors";
			this.lvErrors.Size = new System.Drawing.Size(464, 184);
			this.lvErrors.TabIndex = 0;
			this.lvErrors.View = System.Windows.Forms.View.Details;
			// 
			// colCode
			// 
			this.colCode.Text = "Code";
			this.colCode.Width = 80;
			// 
			// colMessage
			// 
			this.colMessage.Text = "Message";
			this.colMessage.Width = 360;
			// 
			// btnClear
			// 
			this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnClear.Location = new System.Drawing.Point(8, 200);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(88, 24);
			this.btnClear.TabIndex = 1;
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(384, 200);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(88, 24);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// formErrorQue
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(480, 232);
			this.Controls.Add(this.lvErrors);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnClose);
			this.MinimizeBox = false;
			this.Name = "formErrorQue";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Error Queue";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formErrorQue_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			if (this.errors != null)
			{
				this.errors.Clear();
			}
			RefreshErrorList();
			if (this.clearEvent != null)
			{
				this.clearEvent();
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void formErrorQue_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// keep the window for the next Show(); only the user's close is turned into a hide
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
			}
		}
	}
}
