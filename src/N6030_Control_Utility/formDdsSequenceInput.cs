/*
 * Edits one DDS sequence packet in a dialog. A caller assigns State, the form keeps the result of
 * value.Clone() as its working packet, and after the form closes the caller reads OKed and State.
 * Each numeric box commits on Enter or on losing focus: it writes its value into the packet,
 * converted back to Hz, seconds or full scale, then calls RefreshDialog, which reloads every
 * control from the packet. UpdateUnits must run before RefreshDialog because the display
 * conversions divide by freqUnit and timeUnit. Packet values that come back as NaN show an
 * overflow or invalid label instead of a number, and the OK button checks those labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
  
namespace N6030_Control_Utility
{
	public class formDdsSequenceInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label ddsSeqInputDlgLabel;
		private System.Windows.Forms.Label lblLoopCount;
		private System.Windows.Forms.GroupBox freqGroupBox;
		private System.Windows.Forms.Label lblInitPhase;
		private System.Windows.Forms.Label lblInitPhaseUnit;
		private System.Windows.Forms.Label lblInitFreq;
		private System.Windows.Forms.Label lblEndFreq;
		private System.Windows.Forms.Label lblFreqSlope;
		private System.Windows.Forms.Label lblInitFreqUnit;
		private System.Windows.Forms.Label lblEndFreqUnit;
		private System.Windows.Forms.Label lblFreqSlopeUnit;
		private System.Windows.Forms.GroupBox amplitudeGroupBox;
		private System.Windows.Forms.Label lblAmplitudeSlope;
		private System.Windows.Forms.Label lblEndAmplitude;
		private System.Windows.Forms.Label lblInitAmplitude;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Range is 1 to 1048575 and the start value is 1, both set in InitializeComponent; the
		/// handlers cast Value to int for packet.LoopCount.
		/// </summary>
		private System.Windows.Forms.NumericUpDown loopCountValue;
		private bool okBtnClicked = false; /* Indicates whether the OK button was clicked. */
		/// <summary>
		/// Scale between packet values and shown values: shown frequency = packet Hz / freqUnit,
		/// and shown slopes are also multiplied by timeUnit. The defaults match the MHz and us
		/// strings below, and UpdateUnits resets both.
		/// </summary>
		private double freqUnit = 1e6;
		private double timeUnit = 1e-6;
		private string freqUnitStr = "MHz";
		private string timeUnitStr = "us";
		private System.Windows.Forms.CheckBox chkBoxEnableInitPhase;
		private System.Windows.Forms.Label initAmplitudeLabel;
		private System.Windows.Forms.Label endAmplitudeLabel;
		private System.Windows.Forms.Label amplitudeSlopeLabel;
		
		// Fine tuning units:
		private double initPhaseQuanta;
		private double initFreqQuanta;
		private double freqSlopeQuanta;
		private double initAmpQuanta;
		private double ampSlopeQuanta;
		private Agilent.Api.Controls.NumericTextBox initFreqValue;
		private Agilent.Api.Controls.NumericTextBox endFreqValue;
		private Agilent.Api.Controls.NumericTextBox freqSlopeValue;
		private System.Windows.Forms.RadioButton endFreqRadioBtn;
		private System.Windows.Forms.RadioButton freqSlopeRadioBtn;
		private System.Windows.Forms.RadioButton endAmplitudeRadioBtn;
		private System.Windows.Forms.RadioButton amplitudeSlopeRadioBtn;
		private Agilent.Api.Controls.NumericTextBox endAmplitudeValue;
		private Agilent.Api.Controls.NumericTextBox amplitudeSlopeValue;
		private Agilent.Api.Controls.NumericTextBox initPhaseValue;
		private System.Windows.Forms.Label invalidFreqSlopeLabel;
		private System.Windows.Forms.Label endFreqOverFlowLabel;
		private System.Windows.Forms.Label endAmpOverflowLabel;
		private System.Windows.Forms.Label invalidAmpSlopeLabel;
		private Agilent.Api.Controls.NumericTextBox initAmplitudeValue;

		// State:
		private DdsPacket packet;
		/// <summary>
		/// Set while RefreshDialog writes into controls, so loopCountValue_ValueChanged ignores the
		/// change it causes instead of starting another refresh.
		/// </summary>
		private bool refreshing;
		private System.ComponentModel.Container components = null;

		public formDdsSequenceInput()
		{
			InitializeComponent();
			packet = new DdsPacket();

			Init();


			// Default resolutions are 360/2^24 degrees (about 2.1e-5), 2^-40, 2^-60, 2^-23.5 and
			// 2^-35.5. The public Quanta setters replace them and also set DecimalPlaces, which
			// these assignments do not.
			initPhaseQuanta = 360e0 /* degrees */ / 16777216;
			initFreqQuanta = Math.Pow(2, -40);
			freqSlopeQuanta = Math.Pow(2, -60);
			initAmpQuanta = Math.Pow(2, -23.5);
			ampSlopeQuanta = Math.Pow(2, -35.5);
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ddsSeqInputDlgLabel = new System.Windows.Forms.Label();
			this.lblLoopCount = new System.Windows.Forms.Label();
			this.freqGroupBox = new System.Windows.Forms.GroupBox();
			this.endFreqOverFlowLabel = new System.Windows.Forms.Label();
			this.invalidFreqSlopeLabel = new System.Windows.Forms.Label();
			this.initPhaseValue = new Agilent.Api.Controls.NumericTextBox();
			this.freqSlopeRadioBtn = new System.Windows.Forms.RadioButton();
			this.endFreqRadioBtn = new System.Windows.Forms.RadioButton();
			this.chkBoxEnableInitPhase = new System.Windows.Forms.CheckBox();
			this.lblFreqSlopeUnit = new System.Windows.Forms.Label();
			this.lblEndFreqUnit = new System.Windows.Forms.Label();
			this.lblInitFreqUnit = new System.Windows.Forms.Label();
			this.lblFreqSlope = new System.Windows.Forms.Label();
			this.lblEndFreq = new System.Windows.Forms.Label();
			this.lblInitFreq = new System.Windows.Forms.Label();
			this.lblInitPhase = new System.Windows.Forms.Label();
			this.lblInitPhaseUnit = new System.Windows.Forms.Label();
			this.initFreqValue = new Agilent.Api.Controls.NumericTextBox();
			this.endFreqValue = new Agilent.Api.Controls.NumericTextBox();
			this.freqSlopeValue = new Agilent.Api.Controls.NumericTextBox();
			this.loopCountValue = new System.Windows.Forms.NumericUpDown();
			this.amplitudeGroupBox = new System.Windows.Forms.GroupBox();
			this.invalidAmpSlopeLabel = new System.Windows.Forms.Label();
			this.endAmpOverflowLabel = new System.Windows.Forms.Label();
			this.amplitudeSlopeValue = new Agilent.Api.Controls.NumericTextBox();
			this.endAmplitudeValue = new Agilent.Api.Controls.NumericTextBox();
			this.initAmplitudeValue = new Agilent.Api.Controls.NumericTextBox();
			this.amplitudeSlopeRadioBtn = new System.Windows.Forms.RadioButton();
			this.endAmplitudeRadioBtn = new System.Windows.Forms.RadioButton();
			this.amplitudeSlopeLabel = new System.Windows.Forms.Label();
			this.endAmplitudeLabel = new System.Windows.Forms.Label();
			this.initAmplitudeLabel = new System.Windows.Forms.Label();
			this.lblAmplitudeSlope = new System.Windows.Forms.Label();
			this.lblEndAmplitude = new System.Windows.Forms.Label();
			this.lblInitAmplitude = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.freqGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.loopCountValue)).BeginInit();
			this.amplitudeGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ddsSeqInputDlgLabel
			// 
			this.ddsSeqInputDlgLabel.Location = new System.Drawing.Point(8, 8);
			this.ddsSeqInputDlgLabel.Name = "ddsSeqInputDlgLabel";
			this.ddsSeqInputDlgLabel.Size = new System.Drawing.Size(136, 32);
			this.ddsSeqInputDlgLabel.TabIndex = 0;
			this.ddsSeqInputDlgLabel.Text = " Please enter DDS input.\n\n\n";
			// 
			// lblLoopCount
			// 
			this.lblLoopCount.Enabled = false;
			this.lblLoopCount.Location = new System.Drawing.Point(16, 56);
			this.lblLoopCount.Name = "lblLoopCount";
			this.lblLoopCount.Size = new System.Drawing.Size(64, 16);
			this.lblLoopCount.TabIndex = 1;
			this.lblLoopCount.Text = "Loop Count";
			// 
			// freqGroupBox
			// 
			this.freqGroupBox.Controls.Add(this.endFreqOverFlowLabel);
			this.freqGroupBox.Controls.Add(this.invalidFreqSlopeLabel);
			this.freqGroupBox.Controls.Add(this.initPhaseValue);
			this.freqGroupBox.Controls.Add(this.freqSlopeRadioBtn);
			this.freqGroupBox.Controls.Add(this.endFreqRadioBtn);
			this.freqGroupBox.Controls.Add(this.chkBoxEnableInitPhase);
			this.freqGroupBox.Controls.Add(this.lblFreqSlopeUnit);
			this.freqGroupBox.Controls.Add(this.lblEndFreqUnit);
			this.freqGroupBox.Controls.Add(this.lblInitFreqUnit);
			this.freqGroupBox.Controls.Add(this.lblFreqSlope);
			this.freqGroupBox.Controls.Add(this.lblEndFreq);
			this.freqGroupBox.Controls.Add(this.lblInitFreq);
			this.freqGroupBox.Controls.Add(this.lblInitPhase);
			this.freqGroupBox.Controls.Add(this.lblInitPhaseUnit);
			this.freqGroupBox.Controls.Add(this.initFreqValue);
			this.freqGroupBox.Controls.Add(this.endFreqValue);
			this.freqGroupBox.Controls.Add(this.freqSlopeValue);
			this.freqGroupBox.Location = new System.Drawing.Point(8, 80);
			this.freqGroupBox.Name = "freqGroupBox";
			this.freqGroupBox.Size = new System.Drawing.Size(272, 120);
			this.freqGroupBox.TabIndex = 2;
			this.freqGroupBox.TabStop = false;
			this.freqGroupBox.Text = "Frequency";
			// 
			// endFreqOverFlowLabel
			// 
			this.endFreqOverFlowLabel.Location = new System.Drawing.Point(90, 66);
			this.endFreqOverFlowLabel.Name = "endFreqOverFlowLabel";
			this.endFreqOverFlowLabel.Size = new System.Drawing.Size(108, 16);
			this.endFreqOverFlowLabel.TabIndex = 25;
			this.endFreqOverFlowLabel.Text = "Overflow";
			this.endFreqOverFlowLabel.Visible = false;
			// 
			// invalidFreqSlopeLabel
			// 
			this.invalidFreqSlopeLabel.Location = new System.Drawing.Point(90, 90);
			this.invalidFreqSlopeLabel.Name = "invalidFreqSlopeLabel";
			this.invalidFreqSlopeLabel.Size = new System.Drawing.Size(108, 16);
			this.invalidFreqSlopeLabel.TabIndex = 24;
			this.invalidFreqSlopeLabel.Text = "?????";
			this.invalidFreqSlopeLabel.Visible = false;
			// 
			// initPhaseValue
			// 
			this.initPhaseValue.AllowSpace = false;
			this.initPhaseValue.Location = new System.Drawing.Point(88, 14);
			this.initPhaseValue.Maximum = 180;
			this.initPhaseValue.Minimum = -180;
			this.initPhaseValue.Name = "initPhaseValue";
			this.initPhaseValue.ReadOnly = true;
			this.initPhaseValue.Size = new System.Drawing.Size(112, 20);
			this.initPhaseValue.TabIndex = 20;
			this.initPhaseValue.Value = 0;
			this.initPhaseValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.initPhaseValue_KeyDown);
			this.initPhaseValue.Leave += new System.EventHandler(this.initPhaseValue_Leave);
			// 
			// freqSlopeRadioBtn
			// 
			this.freqSlopeRadioBtn.Location = new System.Drawing.Point(8, 88);
			this.freqSlopeRadioBtn.Name = "freqSlopeRadioBtn";
			this.freqSlopeRadioBtn.Size = new System.Drawing.Size(24, 16);
			this.freqSlopeRadioBtn.TabIndex = 17;
			this.freqSlopeRadioBtn.Click += new System.EventHandler(this.freqSlopeRadioBtn_Click);
			// 
			// endFreqRadioBtn
			// 
			this.endFreqRadioBtn.Checked = true;
			this.endFreqRadioBtn.Location = new System.Drawing.Point(8, 64);
			this.endFreqRadioBtn.Name = "endFreqRadioBtn";
			this.endFreqRadioBtn.Size = new System.Drawing.Size(24, 16);
			this.endFreqRadioBtn.TabIndex = 16;
			this.endFreqRadioBtn.TabStop = true;
			this.endFreqRadioBtn.Click += new System.EventHandler(this.endFreqRadioBtn_Click);
			// 
			// chkBoxEnableInitPhase
			// 
			this.chkBoxEnableInitPhase.Location = new System.Drawing.Point(248, 16);
			this.chkBoxEnableInitPhase.Name = "chkBoxEnableInitPhase";
			this.chkBoxEnableInitPhase.Size = new System.Drawing.Size(16, 16);
			this.chkBoxEnableInitPhase.TabIndex = 9;
			this.chkBoxEnableInitPhase.Click += new System.EventHandler(this.chkBoxEnableInitPhase_Click);
			this.chkBoxEnableInitPhase.CheckedChanged += new System.EventHandler(this.chkBoxEnableInitPhase_CheckedChanged);
			// 
			// lblFreqSlopeUnit
			// 
			this.lblFreqSlopeUnit.Enabled = false;
			this.lblFreqSlopeUnit.Location = new System.Drawing.Point(200, 88);
			this.lblFreqSlopeUnit.Name = "lblFreqSlopeUnit";
			this.lblFreqSlopeUnit.Size = new System.Drawing.Size(48, 16);
			this.lblFreqSlopeUnit.TabIndex = 8;
			this.lblFreqSlopeUnit.Text = "MHz/us";
			// 
			// lblEndFreqUnit
			// 
			this.lblEndFreqUnit.Enabled = false;
			this.lblEndFreqUnit.Location = new System.Drawing.Point(200, 64);
			this.lblEndFreqUnit.Name = "lblEndFreqUnit";
			this.lblEndFreqUnit.Size = new System.Drawing.Size(32, 16);
			this.lblEndFreqUnit.TabIndex = 7;
			this.lblEndFreqUnit.Text = "MHz";
			// 
			// lblInitFreqUnit
			// 
			this.lblInitFreqUnit.Enabled = false;
			this.lblInitFreqUnit.Location = new System.Drawing.Point(200, 40);
			this.lblInitFreqUnit.Name = "lblInitFreqUnit";
			this.lblInitFreqUnit.Size = new System.Drawing.Size(32, 16);
			this.lblInitFreqUnit.TabIndex = 6;
			this.lblInitFreqUnit.Text = "MHz";
			// 
			// lblFreqSlope
			// 
			this.lblFreqSlope.Enabled = false;
			this.lblFreqSlope.Location = new System.Drawing.Point(32, 88);
			this.lblFreqSlope.Name = "lblFreqSlope";
			this.lblFreqSlope.Size = new System.Drawing.Size(40, 16);
			this.lblFreqSlope.TabIndex = 4;
			this.lblFreqSlope.Text = "Slope";
			// 
			// lblEndFreq
			// 
			this.lblEndFreq.Enabled = false;
			this.lblEndFreq.Location = new System.Drawing.Point(32, 64);
			this.lblEndFreq.Name = "lblEndFreq";
			this.lblEndFreq.Size = new System.Drawing.Size(56, 16);
			this.lblEndFreq.TabIndex = 1;
			this.lblEndFreq.Text = "End Freq";
			// 
			// lblInitFreq
			// 
			this.lblInitFreq.Enabled = false;
			this.lblInitFreq.Location = new System.Drawing.Point(32, 40);
			this.lblInitFreq.Name = "lblInitFreq";
			this.lblInitFreq.Size = new System.Drawing.Size(48, 16);
			this.lblInitFreq.TabIndex = 0;
			this.lblInitFreq.Text = "Init Freq";
			// 
			// lblInitPhase
			// 
			this.lblInitPhase.Enabled = false;
			this.lblInitPhase.Location = new System.Drawing.Point(32, 16);
			this.lblInitPhase.Name = "lblInitPhase";
			this.lblInitPhase.Size = new System.Drawing.Size(56, 16);
			this.lblInitPhase.TabIndex = 3;
			this.lblInitPhase.Text = "Init Phase";
			// 
			// lblInitPhaseUnit
			// 
			this.lblInitPhaseUnit.Enabled = false;
			this.lblInitPhaseUnit.Location = new System.Drawing.Point(200, 16);
			this.lblInitPhaseUnit.Name = "lblInitPhaseUnit";
			this.lblInitPhaseUnit.Size = new System.Drawing.Size(24, 16);
			this.lblInitPhaseUnit.TabIndex = 7;
			this.lblInitPhaseUnit.Text = "degree";
			// 
			// initFreqValue
			// 
			this.initFreqValue.AllowSpace = false;
			this.initFreqValue.Location = new System.Drawing.Point(88, 40);
			this.initFreqValue.Name = "initFreqValue";
			this.initFreqValue.Size = new System.Drawing.Size(112, 20);
			this.initFreqValue.TabIndex = 13;
			this.initFreqValue.Value = 500;
			this.initFreqValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.initFreqValue_KeyDown);
			this.initFreqValue.Leave += new System.EventHandler(this.initFreqValue_Leave);
			// 
			// endFreqValue
			// 
			this.endFreqValue.AllowSpace = false;
			this.endFreqValue.Location = new System.Drawing.Point(88, 64);
			this.endFreqValue.Name = "endFreqValue";
			this.endFreqValue.Size = new System.Drawing.Size(112, 20);
			this.endFreqValue.TabIndex = 14;
			this.endFreqValue.Value = 500;
			this.endFreqValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.endFreqValue_KeyDown);
			this.endFreqValue.Leave += new System.EventHandler(this.endFreqValue_Leave);
			// 
			// freqSlopeValue
			// 
			this.freqSlopeValue.AllowSpace = false;
			this.freqSlopeValue.Location = new System.Drawing.Point(88, 88);
			this.freqSlopeValue.Name = "freqSlopeValue";
			this.freqSlopeValue.ReadOnly = true;
			this.freqSlopeValue.Size = new System.Drawing.Size(112, 20);
			this.freqSlopeValue.TabIndex = 15;
			this.freqSlopeValue.Value = 0;
			this.freqSlopeValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.freqSlopeValue_KeyDown);
			this.freqSlopeValue.Leave += new System.EventHandler(this.freqSlopeValue_Leave);
			// 
			// loopCountValue
			// 
			this.loopCountValue.Location = new System.Drawing.Point(80, 48);
			this.loopCountValue.Maximum = new System.Decimal(new int[] {
																		   1048575,
																		   0,
																		   0,
																		   0});
			this.loopCountValue.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.loopCountValue.Name = "loopCountValue";
			this.loopCountValue.Size = new System.Drawing.Size(96, 20);
			this.loopCountValue.TabIndex = 5;
			this.loopCountValue.Value = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.loopCountValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.loopCountValue_KeyDown);
			this.loopCountValue.ValueChanged += new System.EventHandler(this.loopCountValue_ValueChanged);
			this.loopCountValue.Leave += new System.EventHandler(this.loopCountValue_Leave);
			// 
			// amplitudeGroupBox
			// 
			this.amplitudeGroupBox.Controls.Add(this.invalidAmpSlopeLabel);
			this.amplitudeGroupBox.Controls.Add(this.endAmpOverflowLabel);
			this.amplitudeGroupBox.Controls.Add(this.amplitudeSlopeValue);
			this.amplitudeGroupBox.Controls.Add(this.endAmplitudeValue);
			this.amplitudeGroupBox.Controls.Add(this.initAmplitudeValue);
			this.amplitudeGroupBox.Controls.Add(this.amplitudeSlopeRadioBtn);
			this.amplitudeGroupBox.Controls.Add(this.endAmplitudeRadioBtn);
			this.amplitudeGroupBox.Controls.Add(this.amplitudeSlopeLabel);
			this.amplitudeGroupBox.Controls.Add(this.endAmplitudeLabel);
			this.amplitudeGroupBox.Controls.Add(this.initAmplitudeLabel);
			this.amplitudeGroupBox.Controls.Add(this.lblAmplitudeSlope);
			this.amplitudeGroupBox.Controls.Add(this.lblEndAmplitude);
			this.amplitudeGroupBox.Controls.Add(this.lblInitAmplitude);
			this.amplitudeGroupBox.Location = new System.Drawing.Point(8, 208);
			this.amplitudeGroupBox.Name = "amplitudeGroupBox";
			this.amplitudeGroupBox.Size = new System.Drawing.Size(272, 96);
			this.amplitudeGroupBox.TabIndex = 8;
			this.amplitudeGroupBox.TabStop = false;
			this.amplitudeGroupBox.Text = "Amplitude";
			// 
			// invalidAmpSlopeLabel
			// 
			this.invalidAmpSlopeLabel.Location = new System.Drawing.Point(90, 66);
			this.invalidAmpSlopeLabel.Name = "invalidAmpSlopeLabel";
			this.invalidAmpSlopeLabel.Size = new System.Drawing.Size(108, 16);
			this.invalidAmpSlopeLabel.TabIndex = 27;
			this.invalidAmpSlopeLabel.Text = "?????";
			this.invalidAmpSlopeLabel.Visible = false;
			// 
			// endAmpOverflowLabel
			// 
			this.endAmpOverflowLabel.Location = new System.Drawing.Point(90, 42);
			this.endAmpOverflowLabel.Name = "endAmpOverflowLabel";
			this.endAmpOverflowLabel.Size = new System.Drawing.Size(108, 16);
			this.endAmpOverflowLabel.TabIndex = 26;
			this.endAmpOverflowLabel.Text = "Overflow";
			this.endAmpOverflowLabel.Visible = false;
			// 
			// amplitudeSlopeValue
			// 
			this.amplitudeSlopeValue.AllowSpace = false;
			this.amplitudeSlopeValue.Location = new System.Drawing.Point(88, 64);
			this.amplitudeSlopeValue.Name = "amplitudeSlopeValue";
			this.amplitudeSlopeValue.ReadOnly = true;
			this.amplitudeSlopeValue.Size = new System.Drawing.Size(112, 20);
			this.amplitudeSlopeValue.TabIndex = 21;
			this.amplitudeSlopeValue.Value = 0;
			this.amplitudeSlopeValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.amplitudeSlopeValue_KeyDown);
			this.amplitudeSlopeValue.Leave += new System.EventHandler(this.amplitudeSlopeValue_Leave);
			// 
			// endAmplitudeValue
			// 
			this.endAmplitudeValue.AllowSpace = false;
			this.endAmplitudeValue.Location = new System.Drawing.Point(88, 40);
			this.endAmplitudeValue.Name = "endAmplitudeValue";
			this.endAmplitudeValue.Size = new System.Drawing.Size(112, 20);
			this.endAmplitudeValue.TabIndex = 20;
			this.endAmplitudeValue.Value = 1;
			this.endAmplitudeValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.endAmplitudeValue_KeyDown);
			this.endAmplitudeValue.Leave += new System.EventHandler(this.endAmplitudeValue_Leave);
			// 
			// initAmplitudeValue
			// 
			this.initAmplitudeValue.AllowSpace = false;
			this.initAmplitudeValue.Location = new System.Drawing.Point(88, 16);
			this.initAmplitudeValue.Name = "initAmplitudeValue";
			this.initAmplitudeValue.Size = new System.Drawing.Size(112, 20);
			this.initAmplitudeValue.TabIndex = 19;
			this.initAmplitudeValue.Value = 1;
			this.initAmplitudeValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.initAmplitudeValue_KeyDown);
			this.initAmplitudeValue.Leave += new System.EventHandler(this.initAmplitudeValue_Leave);
			// 
			// amplitudeSlopeRadioBtn
			// 
			this.amplitudeSlopeRadioBtn.Location = new System.Drawing.Point(8, 64);
			this.amplitudeSlopeRadioBtn.Name = "amplitudeSlopeRadioBtn";
			this.amplitudeSlopeRadioBtn.Size = new System.Drawing.Size(16, 16);
			this.amplitudeSlopeRadioBtn.TabIndex = 18;
			this.amplitudeSlopeRadioBtn.Click += new System.EventHandler(this.amplitudeSlopeRadioBtn_Click);
			// 
			// endAmplitudeRadioBtn
			// 
			this.endAmplitudeRadioBtn.Checked = true;
			this.endAmplitudeRadioBtn.Location = new System.Drawing.Point(8, 40);
			this.endAmplitudeRadioBtn.Name = "endAmplitudeRadioBtn";
			this.endAmplitudeRadioBtn.Size = new System.Drawing.Size(16, 16);
			this.endAmplitudeRadioBtn.TabIndex = 17;
			this.endAmplitudeRadioBtn.TabStop = true;
			this.endAmplitudeRadioBtn.Click += new System.EventHandler(this.endAmplitudeRadioBtn_Click);
			// 
			// amplitudeSlopeLabel
			// 
			this.amplitudeSlopeLabel.Location = new System.Drawing.Point(200, 64);
			this.amplitudeSlopeLabel.Name = "amplitudeSlopeLabel";
			this.amplitudeSlopeLabel.Size = new System.Drawing.Size(40, 16);
			this.amplitudeSlopeLabel.TabIndex = 8;
			this.amplitudeSlopeLabel.Text = "FS/us";
			// 
			// endAmplitudeLabel
			// 
			this.endAmplitudeLabel.Location = new System.Drawing.Point(200, 40);
			this.endAmplitudeLabel.Name = "endAmplitudeLabel";
			this.endAmplitudeLabel.Size = new System.Drawing.Size(24, 16);
			this.endAmplitudeLabel.TabIndex = 7;
			this.endAmplitudeLabel.Text = "FS";
			// 
			// initAmplitudeLabel
			// 
			this.initAmplitudeLabel.Location = new System.Drawing.Point(200, 16);
			this.initAmplitudeLabel.Name = "initAmplitudeLabel";
			this.initAmplitudeLabel.Size = new System.Drawing.Size(24, 16);
			this.initAmplitudeLabel.TabIndex = 6;
			this.initAmplitudeLabel.Text = "FS";
			// 
			// lblAmplitudeSlope
			// 
			this.lblAmplitudeSlope.Enabled = false;
			this.lblAmplitudeSlope.Location = new System.Drawing.Point(32, 64);
			this.lblAmplitudeSlope.Name = "lblAmplitudeSlope";
			this.lblAmplitudeSlope.Size = new System.Drawing.Size(40, 16);
			this.lblAmplitudeSlope.TabIndex = 4;
			this.lblAmplitudeSlope.Text = "Slope";
			// 
			// lblEndAmplitude
			// 
			this.lblEndAmplitude.Enabled = false;
			this.lblEndAmplitude.Location = new System.Drawing.Point(32, 40);
			this.lblEndAmplitude.Name = "lblEndAmplitude";
			this.lblEndAmplitude.Size = new System.Drawing.Size(56, 16);
			this.lblEndAmplitude.TabIndex = 1;
			this.lblEndAmplitude.Text = "End Amp.";
			// 
			// lblInitAmplitude
			// 
			this.lblInitAmplitude.Enabled = false;
			this.lblInitAmplitude.Location = new System.Drawing.Point(32, 16);
			this.lblInitAmplitude.Name = "lblInitAmplitude";
			this.lblInitAmplitude.Size = new System.Drawing.Size(48, 16);
			this.lblInitAmplitude.TabIndex = 0;
			this.lblInitAmplitude.Text = "Init Amp";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(56, 320);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(48, 23);
			this.btnOK.TabIndex = 9;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(144, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(56, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// formDdsSequenceInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(288, 358);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.amplitudeGroupBox);
			this.Controls.Add(this.loopCountValue);
			this.Controls.Add(this.freqGroupBox);
			this.Controls.Add(this.lblLoopCount);
			this.Controls.Add(this.ddsSeqInputDlgLabel);
			this.Name = "formDdsSequenceInput";
			this.Text = "DDS Sequence Input";
			this.freqGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.loopCountValue)).EndInit();
			this.amplitudeGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void Init() {
			okBtnClicked = false;
		}

		/// <summary>
		/// Counts how many times a value below 1 must be multiplied by 10 to reach at least 1,
		/// giving the decimal places needed to show one quantum. For 5e-7 it multiplies seven times
		/// (ending at 5) and returns 7; for 0.5 it returns 1; zero returns 0 at once.
		/// </summary>
		private uint getDecPlaces(double num) {
			if (num == 0) {
				return 0;
			}
			uint leadingDigits = 0;
			// Values above 1 are first divided down below 1, so 250 becomes 0.25 and the result is
			// 1; exactly 1 skips both loops and returns 0.
			while (num > 1) {
				num /= 10;
			}
			while (num < 1) {
				num *= 10;  // Move the decimal point once place to the right
				leadingDigits++;
			}
			return leadingDigits;
		}
		private void checkForFreqWarning() {
			endFreqOverFlowLabel.Visible = double.IsNaN(packet.EndFreq);
		}
		private void checkForAmpWarning() {
			endAmpOverflowLabel.Visible = double.IsNaN(packet.EndAmp);
		}

		#region Property Get Set
		public bool OKed {
			get {
				return okBtnClicked;
			}
		}

		/// <summary>
		/// Resolution in Hz. The setter stores it divided by the current packet's ClockFreq, so the
		/// getter returns that normalized value, not the one assigned. Decimals use value /
		/// freqUnit: 0.5 Hz gives 5e-7 MHz and 7 places.
		/// </summary>
		public double InitFreqQuanta
		{
			get
			{
				return initFreqQuanta;
			}
			set
			{
				initFreqQuanta = value / packet.ClockFreq;
				initFreqValue.DecimalPlaces =
					endFreqValue.DecimalPlaces =
					getDecPlaces(initFreqQuanta * packet.ClockFreq / freqUnit);
			}
		}

		public double FreqSlopeQuanta
		{
			get
			{
				return freqSlopeQuanta;
			}
			set
			{
				// Stored divided by ClockFreq squared; the decimals are worked out in displayed
				// units (frequency unit per time unit) by undoing that division and applying
				// timeUnit / freqUnit.
				freqSlopeQuanta = value / Math.Pow(packet.ClockFreq, 2);
				freqSlopeValue.DecimalPlaces = getDecPlaces(freqSlopeQuanta *
					Math.Pow(packet.ClockFreq, 2) * timeUnit / freqUnit);
			}
		}

		// SetUnits
		public void UpdateUnits() {
			// Picks the time unit from packet.PlayTime. For 2e-5 the value is inverted to 50000,
			// log10 is 4.69, floor 4, integer-divided by 3 gives 1, negated to -1, so the unit is
			// 1e-3 and "ms". For 5000 it gives 1, which is 1e3 and "ks".
			double clockTimePeriod = packet.PlayTime;
			bool isInverted = (clockTimePeriod < 1);  
			if (isInverted)
			{
				clockTimePeriod = 1 / clockTimePeriod;
			}
			// The cast comes before the division, so this is integer division: log10 values 0 to 2
			// all map to index 0, which is seconds.
			int indexOfUnits = (int)Math.Floor(Math.Log10(clockTimePeriod)) / 3;
			if (isInverted) { indexOfUnits = -indexOfUnits; }
			// Clamping to -2..1 keeps the index inside the four-entry listOfUnits once 2 is added.
			if (indexOfUnits < -2) { indexOfUnits = -2; }
			if (indexOfUnits >  1) { indexOfUnits =  1; }

			// time units
			timeUnit = Math.Pow(10, indexOfUnits * 3);
			string[] listOfUnits = { "us", "ms", "s", "ks" };
			timeUnitStr = listOfUnits[indexOfUnits+2];
	
			// frequency units
			freqUnit = 1e6;
			freqUnitStr = "MHz";


			// Labels (so they say the right thing)
			lblInitFreqUnit.Text = freqUnitStr;
			lblEndFreqUnit.Text = freqUnitStr;
			lblFreqSlopeUnit.Text = freqUnitStr + "/" + timeUnitStr;
			amplitudeSlopeLabel.Text = "FS/" + timeUnitStr;

			// Data display resolution parameters
			initFreqValue.DecimalPlaces = 
				endFreqValue.DecimalPlaces = 
				getDecPlaces(initFreqQuanta * packet.ClockFreq / freqUnit);
			// Each resolution is converted to displayed units the same way RefreshDialog converts
			// the values, so the decimal count matches one quantum on screen.
			freqSlopeValue.DecimalPlaces = getDecPlaces(freqSlopeQuanta * 
				Math.Pow(packet.ClockFreq, 2) * timeUnit / freqUnit);
			amplitudeSlopeValue.DecimalPlaces = getDecPlaces(ampSlopeQuanta *
				packet.ClockFreq * timeUnit);

		}

		public DdsPacket State
		{
			get
			{
				return packet;
			}
			set
			{
				// ValidateData runs before the display is built, and UpdateUnits before
				// RefreshDialog, so the controls show the validated values in units chosen from
				// the new PlayTime.
				packet = (DdsPacket)value.Clone();
				packet.ValidateData();
				UpdateUnits();
				RefreshDialog();
				this.Refresh();
			}
		}

		public double InitAmplitudeQuanta
		{
			get
			{
				return initAmpQuanta;
			}
			set
			{
				// Stored as given, unlike the frequency and slope quanta, because amplitude is
				// shown unscaled in full-scale units.
				initAmpQuanta = value;
				initAmplitudeValue.DecimalPlaces = 
					endAmplitudeValue.DecimalPlaces = 
					getDecPlaces(initAmpQuanta);
			}
		}
		public double AmplitudeSlopeQuanta
		{
			get
			{
				return ampSlopeQuanta;
			}
			set
			{
				// Divided by ClockFreq like the frequency quantum; the decimals are shown per time
				// unit, so the value is multiplied back by ClockFreq and by timeUnit.
				ampSlopeQuanta = value / packet.ClockFreq;
				amplitudeSlopeValue.DecimalPlaces = 
					getDecPlaces(ampSlopeQuanta * packet.ClockFreq * timeUnit);
			}
		}

		public double InitPhaseQuanta
		{
			get
			{
				return initPhaseQuanta;
			}
			set
			{
				initPhaseQuanta = value;
				initPhaseValue.DecimalPlaces = getDecPlaces(initPhaseQuanta);
			}
		}
		#endregion

		#region Event Handling

		/// <summary>
		/// Blocks closing while a slope label is visible unless the user accepts correction. The
		/// labels are the NaN flags that RefreshDialog last set.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
	{
		string msgStr = "";
		// Validate Frequency Slope
		if (invalidFreqSlopeLabel.Visible)
		{
			msgStr += "Frequency slope is out of range.\n";
		}
		if (invalidAmpSlopeLabel.Visible )
		{
			msgStr += "Amplitude slope is out of range.\n";
		}
		if (msgStr.Length != 0)
		{
			msgStr += "You may press Cancel and fix the errors, or press Continue and the value(s) will changed to the nearest valid setting.\n";
			// OK runs ValidateData to bring the values into range and then closes with OKed true.
			// Cancel leaves the form open so the values can still be edited.
			DialogResult dialogResult = MessageBox.Show(msgStr, "Message Dialog", MessageBoxButtons.OKCancel);
			switch (dialogResult)
			{
				case DialogResult.OK:
					packet.ValidateData();
					okBtnClicked = true;
					break;
				default:
					okBtnClicked = false;
					break;
			}
			if (okBtnClicked)
			{
				Close();
			}
		}
		else
		{
			okBtnClicked = true;  
			Close();
		}
	}
	
	private void btnCancel_Click(object sender, System.EventArgs e)
	{
		okBtnClicked = false; // Do not save the data.
		Close();
	}
		#endregion

		private void RefreshDialog()
		{
			// Writing Value on loopCountValue raises ValueChanged, and this flag makes that
			// handler return early.
			refreshing = true;
			loopCountValue.Value = packet.LoopCount;
			chkBoxEnableInitPhase.Checked = packet.InitPhase;
			initPhaseValue.Value = packet.Phase;
			initPhaseValue.ReadOnly = !packet.InitPhase;
			initFreqValue.Value = packet.StartFreq / freqUnit;
			double endFreq = packet.EndFreq;
			// The assignment inside the condition both sets the label's visibility and, when the
			// value is NaN, skips the box so it keeps its previous number.
			if (!(endFreqOverFlowLabel.Visible = double.IsNaN(endFreq)))
			{
				endFreqValue.Value = endFreq / freqUnit;
			}

			double freqSlope = packet.FreqSlope;
			if (!(invalidFreqSlopeLabel.Visible = double.IsNaN(freqSlope)))
			{
				// Hz/s to displayed units: 1e12 Hz/s with timeUnit 1e-6 and freqUnit 1e6 shows as
				// 1 MHz/us.
				freqSlopeValue.Value = packet.FreqSlope * timeUnit / freqUnit;
			}
			initAmplitudeValue.Value = packet.StartAmp;

			double endAmp = packet.EndAmp;
			if (!(endAmpOverflowLabel.Visible = double.IsNaN(endAmp)))
			{
				endAmplitudeValue.Value = endAmp;
			}
			double ampSlope = packet.AmpSlope;
			if (!(invalidAmpSlopeLabel.Visible = double.IsNaN(ampSlope)))
			{
				amplitudeSlopeValue.Value = ampSlope * timeUnit;
			}

			//   Read Only Settings
			freqSlopeRadioBtn.Checked = packet.FreqSlopeLocked;
			// One box of each pair is editable. When FreqSlopeLocked is true the slope box is
			// editable and the end frequency box is read-only, and the reverse otherwise; the
			// amplitude pair follows AmpSlopeLocked the same way.
			freqSlopeValue.ReadOnly = !packet.FreqSlopeLocked;
			endFreqRadioBtn.Checked = !packet.FreqSlopeLocked;
			endFreqValue.ReadOnly = packet.FreqSlopeLocked;
			amplitudeSlopeRadioBtn.Checked = packet.AmpSlopeLocked;
			amplitudeSlopeValue.ReadOnly = !packet.AmpSlopeLocked;
			endAmplitudeRadioBtn.Checked = !packet.AmpSlopeLocked;
			endAmplitudeValue.ReadOnly = packet.AmpSlopeLocked;
			refreshing = false;
	}

	private void loopCountValue_ValueChanged(object sender, System.EventArgs e)
	{
		if (refreshing)
			return;
		// UpdateUnits runs after LoopCount is written, so it reads packet.PlayTime from the
		// updated packet before the controls are redrawn.
		packet.LoopCount = (int)loopCountValue.Value;
		UpdateUnits();
		RefreshDialog();
	}

		private void loopCountValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Enter)
			{
				loopCountValue.Validate();
			}
		}

		private void loopCountValue_Leave(object sender, System.EventArgs e)
		{
			// Validate commits the typed text before Value is read; the rest matches the
			// ValueChanged path but is not blocked by the refreshing flag.
			loopCountValue.Validate();
			packet.LoopCount = (int)loopCountValue.Value;
			UpdateUnits();
			RefreshDialog();
		}
		private void initFreqValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Enter)
			{
				initFreqValue.Validate();
				// Shown MHz back to Hz: 500 in the box gives 5e8.
				packet.StartFreq = initFreqValue.Value * freqUnit;
				RefreshDialog();
			}
		}

		private void initFreqValue_Leave(object sender, System.EventArgs e)
		{
			initFreqValue.Validate();
			packet.StartFreq = initFreqValue.Value * freqUnit;
			RefreshDialog();
		}

		private void endFreqValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Enter)
			{
				endFreqValue.Validate();
				packet.EndFreq = endFreqValue.Value * freqUnit;
				RefreshDialog();
			}
		}

		private void endFreqValue_Leave(object sender, System.EventArgs e)
		{
			endFreqValue.Validate();
			packet.EndFreq = endFreqValue.Value * freqUnit;
			RefreshDialog();
		}

		private void freqSlopeValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Enter)
			{
				freqSlopeValue.Validate();
				// Inverse of the display conversion: 1 MHz/us gives 1 * 1e6 / 1e-6 = 1e12 Hz/s.
				packet.FreqSlope = freqSlopeValue.Value * freqUnit / timeUnit;
				RefreshDialog();
			}
		}

		private void freqSlopeValue_Leave(object sender, System.EventArgs e)
		{
			freqSlopeValue.Validate();
			packet.FreqSlope = freqSlopeValue.Value * freqUnit / timeUnit;
			RefreshDialog();
		}

		private void endFreqRadioBtn_Click(object sender, System.EventArgs e)
		{
			// Clicking a radio button does not uncheck its partner here, so the partner and both
			// ReadOnly flags are set by hand. RefreshDialog then applies them again from the
			// packet's lock flag.
			packet.FreqSlopeLocked = !endFreqRadioBtn.Checked;
			freqSlopeRadioBtn.Checked = !endFreqRadioBtn.Checked;
			freqSlopeValue.ReadOnly = !freqSlopeRadioBtn.Checked;
			endFreqValue.ReadOnly = !endFreqRadioBtn.Checked;
			RefreshDialog();
		}

		private void freqSlopeRadioBtn_Click(object sender, System.EventArgs e)
		{
			packet.FreqSlopeLocked = freqSlopeRadioBtn.Checked;
			endFreqRadioBtn.Checked = !freqSlopeRadioBtn.Checked;
			freqSlopeValue.ReadOnly = !freqSlopeRadioBtn.Checked;
			endFreqValue.ReadOnly = !endFreqRadioBtn.Checked;
			RefreshDialog();
		}

		private void amplitudeSlopeRadioBtn_Click(object sender, System.EventArgs e)
		{
			packet.AmpSlopeLocked = amplitudeSlopeRadioBtn.Checked;
			amplitudeSlopeValue.ReadOnly = !amplitudeSlopeRadioBtn.Checked;
			endAmplitudeRadioBtn.Checked = !amplitudeSlopeRadioBtn.Checked;
			endAmplitudeValue.ReadOnly = !endAmplitudeRadioBtn.Checked;
			RefreshDialog();
		}

		private void endAmplitudeRadioBtn_Click(object sender, System.EventArgs e)
		{
			packet.AmpSlopeLocked = !endAmplitudeRadioBtn.Checked;
			endAmplitudeValue.ReadOnly = !endAmplitudeRadioBtn.Checked;
			amplitudeSlopeRadioBtn.Checked = !endAmplitudeRadioBtn.Checked;
			amplitudeSlopeValue.ReadOnly = !amplitudeSlopeRadioBtn.Checked;
			RefreshDialog();
		}

		/// <summary>
		/// Click also updates ReadOnly on the phase box. CheckedChanged covers changes made in
		/// code, such as RefreshDialog setting Checked.
		/// </summary>
		private void chkBoxEnableInitPhase_Click(object sender, System.EventArgs e)
		{
			initPhaseValue.ReadOnly = !chkBoxEnableInitPhase.Checked;
			packet.InitPhase = chkBoxEnableInitPhase.Checked;
		}

		private void initAmplitudeValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyData == Keys.Enter))
			{
				initAmplitudeValue.Validate();
				packet.StartAmp = initAmplitudeValue.Value;
				RefreshDialog();
			}
		}

		private void initAmplitudeValue_Leave(object sender, System.EventArgs e)
		{
			initAmplitudeValue.Validate();
			packet.StartAmp = initAmplitudeValue.Value;
			RefreshDialog();
		}

		private void amplitudeSlopeValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyData == Keys.Enter))
			{
				amplitudeSlopeValue.Validate();
				// Shown FS per time unit back to FS/s: 0.5 with timeUnit 1e-3 gives 500.
				packet.AmpSlope = amplitudeSlopeValue.Value / timeUnit;
				RefreshDialog();
			}
		}

		private void amplitudeSlopeValue_Leave(object sender, System.EventArgs e)
		{
			amplitudeSlopeValue.Validate();
			packet.AmpSlope = amplitudeSlopeValue.Value / timeUnit;
			RefreshDialog();
		}

		private void endAmplitudeValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyData == Keys.Enter ))
			{
				endAmplitudeValue.Validate();
				packet.EndAmp = endAmplitudeValue.Value;
				RefreshDialog();
			}
		}

		private void endAmplitudeValue_Leave(object sender, System.EventArgs e)
		{
			endAmplitudeValue.Validate();
			packet.EndAmp = endAmplitudeValue.Value;
			RefreshDialog();
		}

		private void initPhaseValue_Leave(object sender, System.EventArgs e)
		{
			// Unlike the other boxes, phase edits do not call RefreshDialog, so no other control
			// is redrawn afterwards.
			initPhaseValue.Validate();
			packet.Phase = initPhaseValue.Value;
		}

		private void initPhaseValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Enter)
			{
				initPhaseValue.Validate();
				packet.Phase = initPhaseValue.Value;
			}
		}

		private void chkBoxEnableInitPhase_CheckedChanged(object sender, System.EventArgs e)
		{
			packet.InitPhase = chkBoxEnableInitPhase.Checked;
		}
	}
}
