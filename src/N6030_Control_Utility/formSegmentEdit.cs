/*
 * Dialog that collects two waveform file names and two marker file names for one segment, with a
 * browse button per text box sharing one OpenFileDialog. The caller sets Arb before OK can be
 * pressed. OK has CheckWaveformEntry validate all four names and fill waveformLength by reference,
 * and only on success sets OKed and closes. Cancel resets every field through Init. After the
 * dialog closes, the caller reads OKed, WaveformLength and the file name properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace N6030_Control_Utility
{
	public class formSegmentEdit : System.Windows.Forms.Form {

        private System.Windows.Forms.TextBox txtMarkerFilenameCh2;
        private System.Windows.Forms.Button btnMarkerFilenameCh2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMarkerFilenameCh1;
        private System.Windows.Forms.Button btnMarkerFilenameCh1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtWaveformFilename2;
        private System.Windows.Forms.TextBox txtWaveformFilename1;
        private System.Windows.Forms.Button btnWaveform2Filename;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnWaveform1Filename;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;


        private System.Windows.Forms.Button btnOK;

        private System.Windows.Forms.OpenFileDialog openDataFileDialog;

        /// <summary>
        /// Becomes true only after CheckWaveformEntry accepts the files; Init and Cancel set it
        /// back to false.
        /// </summary>
        private bool oked;
        /// <summary>
        /// Set only through Arb. btnOK_Click dereferences it, so it must be set before the user can
        /// press OK.
        /// </summary>
        private N6030Instrument arb;
        /// <summary>
        /// Written by CheckWaveformEntry through its ref argument when OK is pressed.
        /// </summary>
        private int waveformLength;
		/// <summary>
		/// Reads and writes the text box directly, so typed text and browsed text look the same to
		/// callers.
		/// </summary>
		public  string Waveform1filename
		{
			get
			{
                return txtWaveformFilename1.Text;
			}
			set
			{
				txtWaveformFilename1.Text = value;
			}
		}

        public string Waveform2filename {
            get { return txtWaveformFilename2.Text; }
            set { txtWaveformFilename2.Text = value; }
        }

        public string Marker1filename  {
            get { return txtMarkerFilenameCh1.Text; }
            set { txtMarkerFilenameCh1.Text = value; }
        }

        public string Marker2filename  {
            get { return txtMarkerFilenameCh2.Text; }
            set { txtMarkerFilenameCh2.Text = value; }
        }

        public bool OKed {
            get { return oked; }
        }

        public int WaveformLength {
            set { waveformLength = value; }
            get { return waveformLength; }
        }

        /// <summary>
        /// Write-only, because the dialog only needs arb for validation and error text.
        /// </summary>
        public N6030Instrument Arb {
            set { arb = value; }
        }

        /// <summary>
        /// Clears the four names, the OK flag and the length, so one instance can be reused for
        /// another segment.
        /// </summary>
        public void Init() {
            Waveform1filename = "";
            Waveform2filename = "";
            Marker1filename = "";
            Marker2filename = "";
            oked = false;
            waveformLength = 0;
        }

        private System.ComponentModel.Container components = null;

        public formSegmentEdit() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Init runs after InitializeComponent because its property setters write into text
            // boxes that InitializeComponent creates.
            Init();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are disposed only on an explicit Dispose, not during finalization.
            if( disposing ) {
                if (components != null) components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtMarkerFilenameCh2 = new System.Windows.Forms.TextBox();
            this.btnMarkerFilenameCh2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMarkerFilenameCh1 = new System.Windows.Forms.TextBox();
            this.btnMarkerFilenameCh1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtWaveformFilename2 = new System.Windows.Forms.TextBox();
            this.txtWaveformFilename1 = new System.Windows.Forms.TextBox();
            this.btnWaveform2Filename = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnWaveform1Filename = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.openDataFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // txtMarkerFilenameCh2
            // 
            this.txtMarkerFilenameCh2.Location = new System.Drawing.Point(136, 80);
            this.txtMarkerFilenameCh2.Name = "txtMarkerFilenameCh2";
            this.txtMarkerFilenameCh2.Size = new System.Drawing.Size(280, 20);
            this.txtMarkerFilenameCh2.TabIndex = 26;
            this.txtMarkerFilenameCh2.Text = "";
            // 
            // btnMarkerFilenameCh2
            // 
            this.btnMarkerFilenameCh2.Location = new System.Drawing.Point(416, 80);
            this.btnMarkerFilenameCh2.Name = "btnMarkerFilenameCh2";
            this.btnMarkerFilenameCh2.Size = new System.Drawing.Size(22, 20);
            this.btnMarkerFilenameCh2.TabIndex = 28;
            this.btnMarkerFilenameCh2.Text = "...";
            this.btnMarkerFilenameCh2.Click += new System.EventHandler(this.btnMarkerFilenameCh2_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 16);
            this.label3.TabIndex = 27;
            this.label3.Text = "Channel 2 Markers:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMarkerFilenameCh1
            // 
            this.txtMarkerFilenameCh1.Location = new System.Drawing.Point(136, 56);
            this.txtMarkerFilenameCh1.Name = "txtMarkerFilenameCh1";
            this.txtMarkerFilenameCh1.Size = new System.Drawing.Size(280, 20);
            this.txtMarkerFilenameCh1.TabIndex = 23;
            this.txtMarkerFilenameCh1.Text = "";
            // 
            // btnMarkerFilenameCh1
            // 
            this.btnMarkerFilenameCh1.Location = new System.Drawing.Point(416, 56);
            this.btnMarkerFilenameCh1.Name = "btnMarkerFilenameCh1";
            this.btnMarkerFilenameCh1.Size = new System.Drawing.Size(22, 20);
            this.btnMarkerFilenameCh1.TabIndex = 25;
            this.btnMarkerFilenameCh1.Text = "...";
            this.btnMarkerFilenameCh1.Click += new System.EventHandler(this.btnMarkerFilename_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 16);
            this.label4.TabIndex = 24;
            this.label4.Text = "Channel 1 Markers:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWaveformFilename2
            // 
            this.txtWaveformFilename2.Location = new System.Drawing.Point(136, 32);
            this.txtWaveformFilename2.Name = "txtWaveformFilename2";
            this.txtWaveformFilename2.Size = new System.Drawing.Size(280, 20);
            this.txtWaveformFilename2.TabIndex = 20;
            this.txtWaveformFilename2.Text = "";
            // 
            // txtWaveformFilename1
            // 
            this.txtWaveformFilename1.Location = new System.Drawing.Point(136, 8);
            this.txtWaveformFilename1.Name = "txtWaveformFilename1";
            this.txtWaveformFilename1.Size = new System.Drawing.Size(280, 20);
            this.txtWaveformFilename1.TabIndex = 17;
            this.txtWaveformFilename1.Text = "";
            // 
            // btnWaveform2Filename
            // 
            this.btnWaveform2Filename.Location = new System.Drawing.Point(416, 32);
            this.btnWaveform2Filename.Name = "btnWaveform2Filename";
            this.btnWaveform2Filename.Size = new System.Drawing.Size(22, 20);
            this.btnWaveform2Filename.TabIndex = 22;
            this.btnWaveform2Filename.Text = "...";
            this.btnWaveform2Filename.Click += new System.EventHandler(this.btnWaveform2Filename_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 16);
            this.label2.TabIndex = 21;
            this.label2.Text = "Channel 2 Waveform:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnWaveform1Filename
            // 
            this.btnWaveform1Filename.Location = new System.Drawing.Point(416, 8);
            this.btnWaveform1Filename.Name = "btnWaveform1Filename";
            this.btnWaveform1Filename.Size = new System.Drawing.Size(22, 20);
            this.btnWaveform1Filename.TabIndex = 19;
            this.btnWaveform1Filename.Text = "...";
            this.btnWaveform1Filename.Click += new System.EventHandler(this.btnWaveform1Filename_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 16);
            this.label1.TabIndex = 18;
            this.label1.Text = "Channel 1 Waveform:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(16, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 24);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(352, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 24);
            this.btnOK.TabIndex = 29;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // formSegmentEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(450, 160);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtMarkerFilenameCh2);
            this.Controls.Add(this.btnMarkerFilenameCh2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMarkerFilenameCh1);
            this.Controls.Add(this.btnMarkerFilenameCh1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtWaveformFilename2);
            this.Controls.Add(this.txtWaveformFilename1);
            this.Controls.Add(this.btnWaveform2Filename);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnWaveform1Filename);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "formSegmentEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Segment Information";
            this.ResumeLayout(false);

        }
        #endregion

        private void btnWaveform1Filename_Click(object sender, System.EventArgs e) {
            // The current text is loaded into the dialog first so it opens on that file. If the
            // user cancels, the text box keeps its old value.
            openDataFileDialog.FileName = txtWaveformFilename1.Text;
            if (openDataFileDialog.ShowDialog() == DialogResult.OK)
                txtWaveformFilename1.Text = openDataFileDialog.FileName;
        }

        private void btnWaveform2Filename_Click(object sender, System.EventArgs e) {
            openDataFileDialog.FileName = txtWaveformFilename2.Text;
            if (openDataFileDialog.ShowDialog() == DialogResult.OK)
                txtWaveformFilename2.Text = openDataFileDialog.FileName;
        }

        private void btnMarkerFilename_Click(object sender, System.EventArgs e) {
            // Browses for the channel 1 marker file and follows the same rule as the waveform
            // buttons.
            openDataFileDialog.FileName = txtMarkerFilenameCh1.Text;
            if (openDataFileDialog.ShowDialog() == DialogResult.OK)
                txtMarkerFilenameCh1.Text = openDataFileDialog.FileName;
        }

        private void btnMarkerFilenameCh2_Click(object sender, System.EventArgs e) {
            openDataFileDialog.FileName = txtMarkerFilenameCh2.Text;
            if (openDataFileDialog.ShowDialog() == DialogResult.OK)
                txtMarkerFilenameCh2.Text = openDataFileDialog.FileName;        
        }

        private void btnOK_Click(object sender, System.EventArgs e) {
            // All four names are checked together. On failure the dialog stays open and shows
            // arb's last error message.
            if(arb.WaveformFiles.CheckWaveformEntry(Waveform1filename, Marker1filename, 
                Waveform2filename, Marker2filename, ref waveformLength)) {
                oked = true;
                // OK has no DialogResult of its own, and closing a modal form this way returns
                // Cancel from ShowDialog, so callers must check OKed.
                this.Close();
            } else {
                MessageBox.Show(arb.Errors.LastErrorMsg, "Can not load selected files.", 
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e) {
            oked = false;
            // Init also sets oked to false and clears the length, so nothing from a cancelled edit
            // is left behind.
            Init();
            this.Close();
        }
    }
}
