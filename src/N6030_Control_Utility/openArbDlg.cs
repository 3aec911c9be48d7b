using System;
using System.Collections;
using System.Windows.Forms;

namespace N6030_Control_Utility
{
	/// <summary>
	/// The connect dialog: asks for the module's VISA address, found by hand or with
	/// Browse..., and whether to open a DDS session. On OK it reads the module's
	/// installed options into Options, which formMain hands to ConnectArb.
	/// </summary>
	public class openArbDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.CheckBox cbDds;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		// option numbers as ConnectArb looks for them
		private const string OPTION_DYNAMIC_SEQUENCING = "300";
		private const string OPTION_DDS = "330";

		// indexes in the list getOptionsFromResource returns (see parseOptionList)
		private const int OPTION_INDEX_DYNAMIC_SEQUENCING = 4;
		private const int OPTION_INDEX_DDS = 5;

		/// <summary>
		/// The user asks for a DDS session (honoured only when Options holds "330").
		/// </summary>
		public bool ddsWant;

		private string options = "";
		private N6030Instrument arb;

		/// <summary>
		/// VISA resource string of the module.
		/// </summary>
		public string Address
		{
			get
			{
				return this.txtAddress.Text.Trim();
			}
			set
			{
				this.txtAddress.Text = value;
			}
		}

		/// <summary>
		/// The module's installed option numbers, read on OK: "300" for dynamic
		/// sequencing, "330" for DDS; empty when no module answers at Address.
		/// </summary>
		public string Options
		{
			get
			{
				return this.options;
			}
		}

		public openArbDlg()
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
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.cbDds = new System.Windows.Forms.CheckBox();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "VISA Address:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAddress
			// 
			this.txtAddress.Location = new System.Drawing.Point(96, 14);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(232, 20);
			this.txtAddress.TabIndex = 1;
			this.txtAddress.Text = "PXI16::15::0::INSTR";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(336, 12);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(80, 24);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// cbDds
			// 
			this.cbDds.Location = new System.Drawing.Point(96, 44);
			this.cbDds.Name = "cbDds";
			this.cbDds.Size = new System.Drawing.Size(320, 20);
			this.cbDds.TabIndex = 3;
			this.cbDds.Text = "Open a DDS session (needs option 330)";
			// 
			// lblMessage
			// 
			this.lblMessage.ForeColor = System.Drawing.Color.Red;
			this.lblMessage.Location = new System.Drawing.Point(96, 68);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(320, 16);
			this.lblMessage.TabIndex = 4;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(248, 96);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(336, 96);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// openArbDlg
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(424, 132);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.cbDds);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "openArbDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Connect to N8241A";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			N6030Browser browser = new N6030Browser();
			using (formBrowse browseDlg = new formBrowse())
			{
				browseDlg.SetDriver(browser);
				browseDlg.ShowDialog(this);
				// A negative SelectedIndex means nothing was chosen, so the address already in the
				// box stays.
				if (browseDlg.SelectedIndex >= 0)
				{
					this.txtAddress.Text = browser.VisaName(browseDlg.SelectedIndex);
					// Clears any earlier prompt about a missing address.
					this.lblMessage.Text = "";
				}
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Address is trimmed, so a box holding only spaces counts as empty as well.
			if (this.Address.Length == 0)
			{
				// stay open: ConnectArb needs an address
				this.lblMessage.Text = "Enter the module's VISA address, or Browse... for it.";
				this.txtAddress.Focus();
				return;
			}
			this.lblMessage.Text = "";
			// Options is filled before DialogResult is set, because setting it closes the modal
			// dialog and the caller then reads Options.
			this.options = ReadOptions(this.Address);
			this.ddsWant = this.cbDds.Checked;
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Reads the installed options of the module at address, as option numbers.
		/// </summary>
		private string ReadOptions(string address)
		{
			int[] installed;
			ArrayList numbers = new ArrayList();

			// The instrument object is made once and kept for every later OK on this dialog.
			if (this.arb == null)
			{
				this.arb = new N6030Instrument();
			}
			if (this.arb.getOptionsFromResource(address, out installed))
			{
				// installed must hold at least six entries, or reading index 5 throws
				// IndexOutOfRangeException.
				if (installed[OPTION_INDEX_DYNAMIC_SEQUENCING] != 0)
				{
					numbers.Add(OPTION_DYNAMIC_SEQUENCING);
				}
				if (installed[OPTION_INDEX_DDS] != 0)
				{
					numbers.Add(OPTION_DDS);
				}
			}
			// Gives "300 330" with both options, "300" or "330" with one, and "" with neither or
			// when the read fails.
			return String.Join(" ", (string[]) numbers.ToArray(typeof(string)));
		}
	}
}
