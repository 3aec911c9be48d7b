/*
 * Dialog that lists discovered instruments. SetDriver stores the browser and runs Discover, which
 * refreshes it and fills one row per instrument, or shows a "none found" label instead. OK stores
 * the chosen row's index in SelectedIndex before closing. Cancel leaves that index unchanged, so
 * it stays -1 if nothing was picked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace N6030_Control_Utility {
	public class formBrowse : System.Windows.Forms.Form {
	
		private System.Windows.Forms.Label lbNoArbs;
		private System.Windows.Forms.ListView lvArbs;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Button btnCancel;

		private N6030Browser ArbList;
		private int selectedIndex;

		
		/// <summary>
		/// Must be called before the form is used, since Discover dereferences ArbList, which is
		/// null until it is set here.
		/// </summary>
		public void SetDriver(N6030Browser driver) {

			ArbList=driver;
			Discover();

		}
		public int SelectedIndex {
			get {return selectedIndex;}
		}

		private System.ComponentModel.Container components = null;

		public formBrowse()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			CreateDataTable();
		
			selectedIndex=-1;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lbNoArbs = new System.Windows.Forms.Label();
			this.lvArbs = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(448, 144);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(88, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Location = new System.Drawing.Point(16, 144);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(96, 24);
			this.btnRefresh.TabIndex = 1;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(336, 144);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lbNoArbs
			// 
			this.lbNoArbs.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbNoArbs.Location = new System.Drawing.Point(24, 48);
			this.lbNoArbs.Name = "lbNoArbs";
			this.lbNoArbs.Size = new System.Drawing.Size(504, 64);
			this.lbNoArbs.TabIndex = 4;
			this.lbNoArbs.Text = "No instruments found.";
			this.lbNoArbs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lvArbs
			// 
			this.lvArbs.Location = new System.Drawing.Point(16, 8);
			this.lvArbs.MultiSelect = false;
			this.lvArbs.Name = "lvArbs";
			this.lvArbs.Size = new System.Drawing.Size(520, 128);
			this.lvArbs.TabIndex = 5;
			this.lvArbs.SelectedIndexChanged += new System.EventHandler(this.lvArbs_SelectedIndexChanged);
			// 
			// formBrowse
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(552, 182);
			this.ControlBox = false;
			this.Controls.Add(this.lvArbs);
			this.Controls.Add(this.lbNoArbs);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formBrowse";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "N8241A Selection";
			this.ResumeLayout(false);

		}
		#endregion

		private void CreateDataTable() {
			// A width of -2 makes each column auto-size to its header text.
			int colWidth=-2;
			lvArbs.View=System.Windows.Forms.View.Details;
			lvArbs.FullRowSelect=true;
			lvArbs.GridLines=true;
			lvArbs.Columns.Add("VISA Resource String",colWidth,HorizontalAlignment.Center);
			lvArbs.Columns.Add("PCI Slot",colWidth,HorizontalAlignment.Center);
			lvArbs.Columns.Add("Serial Number",colWidth,HorizontalAlignment.Center);

		}
		public void Discover() {

			Color clrOdd=Color.Black;
			Color clrEven=Color.White;
			ListViewItem item;

			lvArbs.BeginUpdate();
			lvArbs.Items.Clear();

			ArbList.Refresh();
			// With no instruments, the list is swapped for the label and OK is disabled, so no
			// earlier row index can be returned.
			if (ArbList.NumberFound<1) {
				lvArbs.Visible=false;
				lbNoArbs.Visible=true;
				btnOK.Enabled=false;
				selectedIndex=-1;
			}
			else {
				lvArbs.Visible=true;
				lbNoArbs.Visible=false;
				btnOK.Enabled=true;
			}
			for (int i=0; i<ArbList.NumberFound;i++) {
				item=new ListViewItem(ArbList.VisaName(i));
				item.ForeColor=clrOdd;
				item.BackColor=clrEven;
				item.SubItems.Add(ArbList.SlotNumber(i));
				item.SubItems.Add(ArbList.SerialNumber(i));
				lvArbs.Items.Add(item);
			}
			lvArbs.EndUpdate();
		}
		private void btnRefresh_Click(object sender, System.EventArgs e) {
			Discover();
		}
		private void btnOK_Click(object sender, System.EventArgs e) {
			// MultiSelect is off, so at most one item is selected. Pressing OK with none selected
			// closes without changing selectedIndex.
			if (lvArbs.SelectedItems.Count==1) {
				selectedIndex=lvArbs.SelectedItems[0].Index;
			}
			this.Close();
		}
		private void btnCancel_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		private void lvArbs_SelectedIndexChanged(object sender, System.EventArgs e) {
		}
	}
}
