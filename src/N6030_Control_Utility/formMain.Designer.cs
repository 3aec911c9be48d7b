using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using N6030_Control_Utility;

namespace N6030_Control_Utility
{
    #pragma warning disable 114

    public partial class formMain : System.Windows.Forms.Form
    {
        ////////////////////////////////////////////////////////////////////
        // Controls

        private Label labelInstrumentData;
        private StatusBarPanel statusBarInfo;

        ////////////////////////////////////////////////////////////////////
        // Declarations

        // IO Library Classes
        private string instrLogicalName;
        private string instrAddr;
        private string instrSerialNum = "";

        private int [] seqIndex = null;                             // sequence steps
		
		private int[] numChan = null;
		
		private const int MAX_CHAN = 6;
		
		private const int MAX_INTERP = 10;
		
		private int[] interpIndex = new int[MAX_INTERP]{1, 8, 32, 64, 128, 256, 512, 1024, 2048, 4096};
		private String[] sampleRate = new String[MAX_INTERP]{"1250", "156.25", "39.0625", "19.53125", "9.765625", "4.8828125", "2.44140625", "1.22070313", "0.61035156", "0.30517578"};

        #region Clock Image Declarations

        private enum CLOCK_IMAGE_FLAG { Initialize, SampEdgeChange, PasteNormal, SyncClkConnChange };   // CASE flags
        private enum PASTE_FLAG { PasteSampNegEdge, PasteSampPosEdge }                                          // Sample & Ref Clk image flags

        #endregion Clock Image Declarations

    #pragma warning restore 114

        // Done to apply delay units to NumericUpDown control
        private void formMain_InitializeCustom()
        {
            this.mkr1Delay.Increment = new decimal(new int[] {1, 6, 0, 0 } );
            this.mkr1PulseWidth.Increment = new decimal(new int[] {1, 6, 0, 0 } );
            this.mkr2Delay.Increment = new decimal(new int[] {1, 6, 0, 0 } );
            this.mkr2PulseWidth.Increment = new decimal(new int[] {1, 6, 0, 0 } );
            this.mkr3Delay.Increment = new decimal(new int[] {1, 6, 0, 0 } );
            this.mkr3PulseWidth.Increment = new decimal(new int[] {1, 6, 0, 0 } );
            this.mkr4Delay.Increment = new decimal(new int[] {1, 6, 0, 0 } );
            this.mkr4PulseWidth.Increment = new decimal(new int[] {1, 6, 0, 0 } );
            this.mkr5Delay.Increment = new decimal(new int[] {1, 6, 0, 0 } );
            this.mkr5PulseWidth.Increment = new decimal(new int[] {1, 6, 0, 0 } );
            this.mkr6Delay.Increment = new decimal(new int[] {1, 6, 0, 0 } );
            this.mkr6PulseWidth.Increment = new decimal(new int[] { 1, 6, 0, 0 });
            this.trig1Delay.Increment = new decimal(new int[] { 1, 6, 0, 0 });
            this.trig2Delay.Increment = new decimal(new int[] { 1, 6, 0, 0 });
            this.trig3Delay.Increment = new decimal(new int[] { 1, 6, 0, 0 });
            this.trig4Delay.Increment = new decimal(new int[] { 1, 6, 0, 0 });
            this.trig6Delay.Increment = new decimal(new int[] { 1, 6, 0, 0 });
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(formMain));
            this.tabcntrlConfig = new System.Windows.Forms.TabControl();
            this.tabpageOutput = new System.Windows.Forms.TabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUDGainCH2 = new System.Windows.Forms.NumericUpDown();
            this.cbActiveAmpCH2 = new System.Windows.Forms.CheckBox();
            this.numericUDOffsetCH2 = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUDGainCH1 = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.picOutputNegCH2 = new System.Windows.Forms.PictureBox();
            this.picOutputPosCH2 = new System.Windows.Forms.PictureBox();
            this.picOutputNegCH1 = new System.Windows.Forms.PictureBox();
            this.picOutputPosCH1 = new System.Windows.Forms.PictureBox();
            this.picOutputFilter250CH2 = new System.Windows.Forms.PictureBox();
            this.picOutputFilter500CH2 = new System.Windows.Forms.PictureBox();
            this.picOutputFilter250CH1 = new System.Windows.Forms.PictureBox();
            this.picOutputFilter500CH1 = new System.Windows.Forms.PictureBox();
            this.picOutputFilterCH2 = new System.Windows.Forms.PictureBox();
            this.picOutputFilterCH1 = new System.Windows.Forms.PictureBox();
            this.picOutputBypassCH2 = new System.Windows.Forms.PictureBox();
            this.picOutputBypassCH1 = new System.Windows.Forms.PictureBox();
            this.cbActiveAmpCH1 = new System.Windows.Forms.CheckBox();
            this.numericUDOffsetCH1 = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.picOutput = new System.Windows.Forms.PictureBox();
            this.tabpageMarkers = new System.Windows.Forms.TabPage();
            this.comboBoxBPMkrSource1 = new System.Windows.Forms.ComboBox();
            this.comboBoxBPMkrSource2 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.mkr6Delay = new System.Windows.Forms.NumericUpDown();
            this.mkr6PulseWidth = new System.Windows.Forms.NumericUpDown();
            this.picMarkerInvM6 = new System.Windows.Forms.PictureBox();
            this.comboBoxMarkerSource6 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.mkr5Delay = new System.Windows.Forms.NumericUpDown();
            this.mkr5PulseWidth = new System.Windows.Forms.NumericUpDown();
            this.picMarkerInvM5 = new System.Windows.Forms.PictureBox();
            this.comboBoxMarkerSource5 = new System.Windows.Forms.ComboBox();
            this.mkr4PulseWidthUnit = new System.Windows.Forms.Label();
            this.mkr4DelayUnit = new System.Windows.Forms.Label();
            this.mkr3PulseWidthUnit = new System.Windows.Forms.Label();
            this.mkr3DelayUnit = new System.Windows.Forms.Label();
            this.mkr2PulseWidthUnit = new System.Windows.Forms.Label();
            this.mkr2DelayUnit = new System.Windows.Forms.Label();
            this.mkr4Delay = new System.Windows.Forms.NumericUpDown();
            this.mkr4PulseWidth = new System.Windows.Forms.NumericUpDown();
            this.mkr3Delay = new System.Windows.Forms.NumericUpDown();
            this.mkr3PulseWidth = new System.Windows.Forms.NumericUpDown();
            this.mkr2Delay = new System.Windows.Forms.NumericUpDown();
            this.mkr2PulseWidth = new System.Windows.Forms.NumericUpDown();
            this.mkr1DelayUnit = new System.Windows.Forms.Label();
            this.mkr1Delay = new System.Windows.Forms.NumericUpDown();
            this.mkr1PulseWidthUnit = new System.Windows.Forms.Label();
            this.mkr1PulseWidth = new System.Windows.Forms.NumericUpDown();
            this.picMarkerInvM2 = new System.Windows.Forms.PictureBox();
            this.picMarkerInvM4 = new System.Windows.Forms.PictureBox();
            this.picMarkerInvM3 = new System.Windows.Forms.PictureBox();
            this.picMarkerInvM1 = new System.Windows.Forms.PictureBox();
            this.comboBoxMarkerSource1 = new System.Windows.Forms.ComboBox();
            this.comboBoxMarkerSource2 = new System.Windows.Forms.ComboBox();
            this.comboBoxMarkerSource3 = new System.Windows.Forms.ComboBox();
            this.comboBoxMarkerSource4 = new System.Windows.Forms.ComboBox();
            this.picMarkers = new System.Windows.Forms.PictureBox();
            this.tabpageClock = new System.Windows.Forms.TabPage();
            this.labelSampleClock = new System.Windows.Forms.Label();
            this.interpolationTrackBar = new System.Windows.Forms.TrackBar();
            this.interpolRateValue = new System.Windows.Forms.TextBox();
            this.interpolationRateLabel = new System.Windows.Forms.Label();
            this.numericUDClockExtClkFreq = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.syncClockModeCBox = new System.Windows.Forms.ComboBox();
            this.syncClkInDisabled = new System.Windows.Forms.PictureBox();
            this.syncClkOutLine = new System.Windows.Forms.PictureBox();
            this.syncClkOutOpen = new System.Windows.Forms.PictureBox();
            this.picClockRef = new System.Windows.Forms.PictureBox();
            this.picClockSample = new System.Windows.Forms.PictureBox();
            this.syncClkOutUp = new System.Windows.Forms.PictureBox();
            this.intClkOutLine = new System.Windows.Forms.PictureBox();
            this.intClkOutOpen = new System.Windows.Forms.PictureBox();
            this.intClkOutUp = new System.Windows.Forms.PictureBox();
            this.spstDown = new System.Windows.Forms.PictureBox();
            this.spstUp = new System.Windows.Forms.PictureBox();
            this.syncClkInEnabled = new System.Windows.Forms.PictureBox();
            this.picClock = new System.Windows.Forms.PictureBox();
            this.tabpageTriggers = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.scenAdvTrigLabel = new System.Windows.Forms.Label();
            this.wfmAdvTrigLabel = new System.Windows.Forms.Label();
            this.scenAdvTrigCBox = new System.Windows.Forms.ComboBox();
            this.scenJumpTrigCBox = new System.Windows.Forms.ComboBox();
            this.startTrigCBox = new System.Windows.Forms.ComboBox();
            this.startTrigLabel = new System.Windows.Forms.Label();
            this.holdTrigLabel = new System.Windows.Forms.Label();
            this.holdTrigCBox = new System.Windows.Forms.ComboBox();
            this.stopTrigCBox = new System.Windows.Forms.ComboBox();
            this.stopTrigLabel = new System.Windows.Forms.Label();
            this.resumeTrigCBox = new System.Windows.Forms.ComboBox();
            this.wfmAdvTrigCBox = new System.Windows.Forms.ComboBox();
            this.scenJumpTrigLabel = new System.Windows.Forms.Label();
            this.resumeTrigLabel = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.picTriggerInvT6 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.trig6Delay = new System.Windows.Forms.NumericUpDown();
            this.comboBoxTrigSrc = new System.Windows.Forms.ComboBox();
            this.numericUDTriggerThdB = new System.Windows.Forms.NumericUpDown();
            this.numericUDTriggerThdA = new System.Windows.Forms.NumericUpDown();
            this.trig4DelayUnit = new System.Windows.Forms.Label();
            this.trig4Delay = new System.Windows.Forms.NumericUpDown();
            this.trig3DelayUnit = new System.Windows.Forms.Label();
            this.trig3Delay = new System.Windows.Forms.NumericUpDown();
            this.trig2DelayUnit = new System.Windows.Forms.Label();
            this.trig2Delay = new System.Windows.Forms.NumericUpDown();
            this.trig1DelayUnit = new System.Windows.Forms.Label();
            this.trig1Delay = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.picTriggerInvT2 = new System.Windows.Forms.PictureBox();
            this.picTriggerInvT3 = new System.Windows.Forms.PictureBox();
            this.picTriggerInvT4 = new System.Windows.Forms.PictureBox();
            this.picTriggerInvT1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.picTriggers = new System.Windows.Forms.PictureBox();
            this.tabpageSequencer = new System.Windows.Forms.TabPage();
            this.btnSequenceStop = new System.Windows.Forms.Button();
            this.seqPredistortCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.ddsView = new N6030_Control_Utility.DdsListView();
            this.btnSeqReset = new System.Windows.Forms.Button();
            this.btnSeqDown = new System.Windows.Forms.Button();
            this.btnSeqUp = new System.Windows.Forms.Button();
            this.lvSequenceList = new System.Windows.Forms.ListView();
            this.btnSeqMod = new System.Windows.Forms.Button();
            this.btnSeqAdd = new System.Windows.Forms.Button();
            this.btnSeqRemove = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnSegReset = new System.Windows.Forms.Button();
            this.lvSegmentList = new System.Windows.Forms.ListView();
            this.btnSegAdd = new System.Windows.Forms.Button();
            this.btnSegRemove = new System.Windows.Forms.Button();
            this.btnSegMod = new System.Windows.Forms.Button();
            this.btnSequencePlay = new System.Windows.Forms.Button();
            this.groupRefImages = new System.Windows.Forms.GroupBox();
            this.picRefInverterDown = new System.Windows.Forms.PictureBox();
            this.picRefInverterUp = new System.Windows.Forms.PictureBox();
            this.picRefSPSTDown = new System.Windows.Forms.PictureBox();
            this.picRefSPSTUp = new System.Windows.Forms.PictureBox();
            this.picRefDPSTDown = new System.Windows.Forms.PictureBox();
            this.picRefDPSTUp = new System.Windows.Forms.PictureBox();
            this.picRefOutputFilterDown = new System.Windows.Forms.PictureBox();
            this.picRefOutputFilterUp = new System.Windows.Forms.PictureBox();
            this.picRefOutputBypassDown = new System.Windows.Forms.PictureBox();
            this.picRefOutputBypassUp = new System.Windows.Forms.PictureBox();
            this.groupBoxQuickPlay = new System.Windows.Forms.GroupBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.cbPredistort = new System.Windows.Forms.CheckBox();
            this.txtMarkerFilenameCh2 = new System.Windows.Forms.TextBox();
            this.btnMarkerFilenameCh2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMarkerFilenameCh1 = new System.Windows.Forms.TextBox();
            this.btnMarkerFilenameCh1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtWaveformFilename2 = new System.Windows.Forms.TextBox();
            this.txtWaveformFilename1 = new System.Windows.Forms.TextBox();
            this.btnQuickPlay = new System.Windows.Forms.Button();
            this.btnWaveform2Filename = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnWaveform1Filename = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.openDataFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusBarMain = new System.Windows.Forms.StatusBar();
            this.menuMain = new System.Windows.Forms.MainMenu();
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemFileNew = new System.Windows.Forms.MenuItem();
            this.menuItemFileOpen = new System.Windows.Forms.MenuItem();
            this.menuItemFileSave = new System.Windows.Forms.MenuItem();
            this.menuItemFileSaveAs = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItemFileExit = new System.Windows.Forms.MenuItem();
            this.menuItemInstrument = new System.Windows.Forms.MenuItem();
            this.menuItemInstrumentBrowse = new System.Windows.Forms.MenuItem();
            this.menuItemErrorQue = new System.Windows.Forms.MenuItem();
            this.menuItemHelp = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuItemHelpAbout = new System.Windows.Forms.MenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblInstrAddr = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblInstrFirmwareVersion = new System.Windows.Forms.Label();
            this.modelLabel = new System.Windows.Forms.Label();
            this.modelValue = new System.Windows.Forms.Label();
            this.lblInstrSerNum = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.listbxEnabledOptions = new System.Windows.Forms.ListBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.saveStateFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.notifyIconErrors = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIconConnected = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIconDisconnected = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuSegmentList = new System.Windows.Forms.ContextMenu();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUDBurstCount = new System.Windows.Forms.NumericUpDown();
            this.lblBurstCount = new System.Windows.Forms.Label();
            this.rbPlayModeCont = new System.Windows.Forms.RadioButton();
            this.rbPlayModeBurst = new System.Windows.Forms.RadioButton();
            this.btnStartBurst = new System.Windows.Forms.Button();
            this.tabcntrlConfig.SuspendLayout();
            this.tabpageOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDGainCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDOffsetCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDGainCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDOffsetCH1)).BeginInit();
            this.tabpageMarkers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mkr6Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr6PulseWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr5Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr5PulseWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr4Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr4PulseWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr3Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr3PulseWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr2Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr2PulseWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr1Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr1PulseWidth)).BeginInit();
            this.tabpageClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.interpolationTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDClockExtClkFreq)).BeginInit();
            this.tabpageTriggers.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trig6Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDTriggerThdB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDTriggerThdA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trig4Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trig3Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trig2Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trig1Delay)).BeginInit();
            this.tabpageSequencer.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupRefImages.SuspendLayout();
            this.groupBoxQuickPlay.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDBurstCount)).BeginInit();
            this.SuspendLayout();
            // 
            // tabcntrlConfig
            // 
            this.tabcntrlConfig.Controls.Add(this.tabpageOutput);
            this.tabcntrlConfig.Controls.Add(this.tabpageMarkers);
            this.tabcntrlConfig.Controls.Add(this.tabpageClock);
            this.tabcntrlConfig.Controls.Add(this.tabpageTriggers);
            this.tabcntrlConfig.Controls.Add(this.tabpageSequencer);
            this.tabcntrlConfig.Location = new System.Drawing.Point(336, 8);
            this.tabcntrlConfig.Name = "tabcntrlConfig";
            this.tabcntrlConfig.SelectedIndex = 0;
            this.tabcntrlConfig.Size = new System.Drawing.Size(440, 552);
            this.tabcntrlConfig.TabIndex = 0;
            this.tabcntrlConfig.SelectedIndexChanged += new System.EventHandler(this.tabcntrlConfig_SelectedIndexChanged);
            // 
            // tabpageOutput
            // 
            this.tabpageOutput.Controls.Add(this.label16);
            this.tabpageOutput.Controls.Add(this.numericUDGainCH2);
            this.tabpageOutput.Controls.Add(this.cbActiveAmpCH2);
            this.tabpageOutput.Controls.Add(this.numericUDOffsetCH2);
            this.tabpageOutput.Controls.Add(this.label17);
            this.tabpageOutput.Controls.Add(this.numericUDGainCH1);
            this.tabpageOutput.Controls.Add(this.label14);
            this.tabpageOutput.Controls.Add(this.picOutputNegCH2);
            this.tabpageOutput.Controls.Add(this.picOutputPosCH2);
            this.tabpageOutput.Controls.Add(this.picOutputNegCH1);
            this.tabpageOutput.Controls.Add(this.picOutputPosCH1);
            this.tabpageOutput.Controls.Add(this.picOutputFilter250CH2);
            this.tabpageOutput.Controls.Add(this.picOutputFilter500CH2);
            this.tabpageOutput.Controls.Add(this.picOutputFilter250CH1);
            this.tabpageOutput.Controls.Add(this.picOutputFilter500CH1);
            this.tabpageOutput.Controls.Add(this.picOutputFilterCH2);
            this.tabpageOutput.Controls.Add(this.picOutputFilterCH1);
            this.tabpageOutput.Controls.Add(this.picOutputBypassCH2);
            this.tabpageOutput.Controls.Add(this.picOutputBypassCH1);
            this.tabpageOutput.Controls.Add(this.cbActiveAmpCH1);
            this.tabpageOutput.Controls.Add(this.numericUDOffsetCH1);
            this.tabpageOutput.Controls.Add(this.label15);
            this.tabpageOutput.Controls.Add(this.picOutput);
            this.tabpageOutput.Location = new System.Drawing.Point(4, 22);
            this.tabpageOutput.Name = "tabpageOutput";
            this.tabpageOutput.Size = new System.Drawing.Size(432, 526);
            this.tabpageOutput.TabIndex = 0;
            this.tabpageOutput.Text = "Output";
            this.tabpageOutput.ToolTipText = "Configures the Output of the N6030A";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label16.Image = ((System.Drawing.Image)(resources.GetObject("label16.Image")));
            this.label16.Location = new System.Drawing.Point(16, 296);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(64, 24);
            this.label16.TabIndex = 31;
            this.label16.Text = "Output  (V):";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUDGainCH2
            // 
            this.numericUDGainCH2.DecimalPlaces = 3;
            this.numericUDGainCH2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.numericUDGainCH2.Location = new System.Drawing.Point(80, 299);
            this.numericUDGainCH2.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numericUDGainCH2.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.numericUDGainCH2.Name = "numericUDGainCH2";
            this.numericUDGainCH2.Size = new System.Drawing.Size(56, 20);
            this.numericUDGainCH2.TabIndex = 28;
            this.numericUDGainCH2.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numericUDGainCH2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUDGainCH2_KeyPress);
            this.numericUDGainCH2.Click += new System.EventHandler(this.numericUDGainCH2_Click);
            this.numericUDGainCH2.Leave += new System.EventHandler(this.numericUDGainCH2_Leave);
            // 
            // cbActiveAmpCH2
            // 
            this.cbActiveAmpCH2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbActiveAmpCH2.BackgroundImage")));
            this.cbActiveAmpCH2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbActiveAmpCH2.Location = new System.Drawing.Point(16, 315);
            this.cbActiveAmpCH2.Name = "cbActiveAmpCH2";
            this.cbActiveAmpCH2.Size = new System.Drawing.Size(96, 24);
            this.cbActiveAmpCH2.TabIndex = 30;
            this.cbActiveAmpCH2.Text = "Active Amp.";
            this.cbActiveAmpCH2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbActiveAmpCH2.Click += new System.EventHandler(this.cbActiveAmpCH2_Click);
            // 
            // numericUDOffsetCH2
            // 
            this.numericUDOffsetCH2.DecimalPlaces = 3;
            this.numericUDOffsetCH2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.numericUDOffsetCH2.Location = new System.Drawing.Point(120, 347);
            this.numericUDOffsetCH2.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUDOffsetCH2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUDOffsetCH2.Name = "numericUDOffsetCH2";
            this.numericUDOffsetCH2.Size = new System.Drawing.Size(56, 20);
            this.numericUDOffsetCH2.TabIndex = 29;
            this.numericUDOffsetCH2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUDOffsetCH2_KeyPress);
            this.numericUDOffsetCH2.Click += new System.EventHandler(this.numericUDOffsetCH2_Click);
            this.numericUDOffsetCH2.Leave += new System.EventHandler(this.numericUDOffsetCH2_Leave);
            // 
            // label17
            // 
            this.label17.Image = ((System.Drawing.Image)(resources.GetObject("label17.Image")));
            this.label17.Location = new System.Drawing.Point(16, 348);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(104, 16);
            this.label17.TabIndex = 26;
            this.label17.Text = "Offset (V):";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUDGainCH1
            // 
            this.numericUDGainCH1.DecimalPlaces = 3;
            this.numericUDGainCH1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.numericUDGainCH1.Location = new System.Drawing.Point(80, 107);
            this.numericUDGainCH1.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numericUDGainCH1.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.numericUDGainCH1.Name = "numericUDGainCH1";
            this.numericUDGainCH1.Size = new System.Drawing.Size(56, 20);
            this.numericUDGainCH1.TabIndex = 6;
            this.numericUDGainCH1.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numericUDGainCH1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUDGainCH1_KeyPress);
            this.numericUDGainCH1.Click += new System.EventHandler(this.numericUDGainCH1_Click);
            this.numericUDGainCH1.Leave += new System.EventHandler(this.numericUDGainCH1_Leave);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label14.Image = ((System.Drawing.Image)(resources.GetObject("label14.Image")));
            this.label14.Location = new System.Drawing.Point(16, 104);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 24);
            this.label14.TabIndex = 3;
            this.label14.Text = "Output  (V):";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picOutputNegCH2
            // 
            this.picOutputNegCH2.Image = ((System.Drawing.Image)(resources.GetObject("picOutputNegCH2.Image")));
            this.picOutputNegCH2.Location = new System.Drawing.Point(354, 263);
            this.picOutputNegCH2.Name = "picOutputNegCH2";
            this.picOutputNegCH2.Size = new System.Drawing.Size(26, 24);
            this.picOutputNegCH2.TabIndex = 25;
            this.picOutputNegCH2.TabStop = false;
            this.picOutputNegCH2.Click += new System.EventHandler(this.picOutputNegCH2_Click);
            // 
            // picOutputPosCH2
            // 
            this.picOutputPosCH2.Image = ((System.Drawing.Image)(resources.GetObject("picOutputPosCH2.Image")));
            this.picOutputPosCH2.Location = new System.Drawing.Point(354, 233);
            this.picOutputPosCH2.Name = "picOutputPosCH2";
            this.picOutputPosCH2.Size = new System.Drawing.Size(26, 24);
            this.picOutputPosCH2.TabIndex = 24;
            this.picOutputPosCH2.TabStop = false;
            this.picOutputPosCH2.Click += new System.EventHandler(this.picOutputPosCH2_Click);
            // 
            // picOutputNegCH1
            // 
            this.picOutputNegCH1.Image = ((System.Drawing.Image)(resources.GetObject("picOutputNegCH1.Image")));
            this.picOutputNegCH1.Location = new System.Drawing.Point(354, 71);
            this.picOutputNegCH1.Name = "picOutputNegCH1";
            this.picOutputNegCH1.Size = new System.Drawing.Size(26, 24);
            this.picOutputNegCH1.TabIndex = 23;
            this.picOutputNegCH1.TabStop = false;
            this.picOutputNegCH1.Click += new System.EventHandler(this.picOutputNegCH1_Click);
            // 
            // picOutputPosCH1
            // 
            this.picOutputPosCH1.Image = ((System.Drawing.Image)(resources.GetObject("picOutputPosCH1.Image")));
            this.picOutputPosCH1.Location = new System.Drawing.Point(354, 41);
            this.picOutputPosCH1.Name = "picOutputPosCH1";
            this.picOutputPosCH1.Size = new System.Drawing.Size(26, 24);
            this.picOutputPosCH1.TabIndex = 20;
            this.picOutputPosCH1.TabStop = false;
            this.picOutputPosCH1.Click += new System.EventHandler(this.picOutputPosCH1_Click);
            // 
            // picOutputFilter250CH2
            // 
            this.picOutputFilter250CH2.Image = ((System.Drawing.Image)(resources.GetObject("picOutputFilter250CH2.Image")));
            this.picOutputFilter250CH2.Location = new System.Drawing.Point(215, 297);
            this.picOutputFilter250CH2.Name = "picOutputFilter250CH2";
            this.picOutputFilter250CH2.Size = new System.Drawing.Size(62, 20);
            this.picOutputFilter250CH2.TabIndex = 19;
            this.picOutputFilter250CH2.TabStop = false;
            this.picOutputFilter250CH2.Click += new System.EventHandler(this.picOutputFilter250CH2_Click);
            // 
            // picOutputFilter500CH2
            // 
            this.picOutputFilter500CH2.Image = ((System.Drawing.Image)(resources.GetObject("picOutputFilter500CH2.Image")));
            this.picOutputFilter500CH2.Location = new System.Drawing.Point(215, 276);
            this.picOutputFilter500CH2.Name = "picOutputFilter500CH2";
            this.picOutputFilter500CH2.Size = new System.Drawing.Size(62, 20);
            this.picOutputFilter500CH2.TabIndex = 18;
            this.picOutputFilter500CH2.TabStop = false;
            this.picOutputFilter500CH2.Click += new System.EventHandler(this.picOutputFilter500CH2_Click);
            // 
            // picOutputFilter250CH1
            // 
            this.picOutputFilter250CH1.Image = ((System.Drawing.Image)(resources.GetObject("picOutputFilter250CH1.Image")));
            this.picOutputFilter250CH1.Location = new System.Drawing.Point(215, 105);
            this.picOutputFilter250CH1.Name = "picOutputFilter250CH1";
            this.picOutputFilter250CH1.Size = new System.Drawing.Size(62, 20);
            this.picOutputFilter250CH1.TabIndex = 17;
            this.picOutputFilter250CH1.TabStop = false;
            this.picOutputFilter250CH1.Click += new System.EventHandler(this.picOutputFilter250CH1_Click);
            // 
            // picOutputFilter500CH1
            // 
            this.picOutputFilter500CH1.Image = ((System.Drawing.Image)(resources.GetObject("picOutputFilter500CH1.Image")));
            this.picOutputFilter500CH1.Location = new System.Drawing.Point(216, 84);
            this.picOutputFilter500CH1.Name = "picOutputFilter500CH1";
            this.picOutputFilter500CH1.Size = new System.Drawing.Size(62, 20);
            this.picOutputFilter500CH1.TabIndex = 16;
            this.picOutputFilter500CH1.TabStop = false;
            this.picOutputFilter500CH1.Click += new System.EventHandler(this.picOutputFilter500CH1_Click);
            // 
            // picOutputFilterCH2
            // 
            this.picOutputFilterCH2.Image = ((System.Drawing.Image)(resources.GetObject("picOutputFilterCH2.Image")));
            this.picOutputFilterCH2.Location = new System.Drawing.Point(187, 280);
            this.picOutputFilterCH2.Name = "picOutputFilterCH2";
            this.picOutputFilterCH2.Size = new System.Drawing.Size(117, 35);
            this.picOutputFilterCH2.TabIndex = 15;
            this.picOutputFilterCH2.TabStop = false;
            this.picOutputFilterCH2.Click += new System.EventHandler(this.picOutputFilterCH2_Click);
            // 
            // picOutputFilterCH1
            // 
            this.picOutputFilterCH1.Image = ((System.Drawing.Image)(resources.GetObject("picOutputFilterCH1.Image")));
            this.picOutputFilterCH1.Location = new System.Drawing.Point(187, 88);
            this.picOutputFilterCH1.Name = "picOutputFilterCH1";
            this.picOutputFilterCH1.Size = new System.Drawing.Size(117, 35);
            this.picOutputFilterCH1.TabIndex = 14;
            this.picOutputFilterCH1.TabStop = false;
            this.picOutputFilterCH1.Click += new System.EventHandler(this.picOutputFilterCH1_Click);
            // 
            // picOutputBypassCH2
            // 
            this.picOutputBypassCH2.Image = ((System.Drawing.Image)(resources.GetObject("picOutputBypassCH2.Image")));
            this.picOutputBypassCH2.Location = new System.Drawing.Point(164, 250);
            this.picOutputBypassCH2.Name = "picOutputBypassCH2";
            this.picOutputBypassCH2.Size = new System.Drawing.Size(164, 27);
            this.picOutputBypassCH2.TabIndex = 13;
            this.picOutputBypassCH2.TabStop = false;
            this.picOutputBypassCH2.Click += new System.EventHandler(this.picOutputBypassCH2_Click);
            // 
            // picOutputBypassCH1
            // 
            this.picOutputBypassCH1.Image = ((System.Drawing.Image)(resources.GetObject("picOutputBypassCH1.Image")));
            this.picOutputBypassCH1.Location = new System.Drawing.Point(164, 58);
            this.picOutputBypassCH1.Name = "picOutputBypassCH1";
            this.picOutputBypassCH1.Size = new System.Drawing.Size(164, 27);
            this.picOutputBypassCH1.TabIndex = 12;
            this.picOutputBypassCH1.TabStop = false;
            this.picOutputBypassCH1.Click += new System.EventHandler(this.picOutputBypassCH1_Click);
            // 
            // cbActiveAmpCH1
            // 
            this.cbActiveAmpCH1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbActiveAmpCH1.BackgroundImage")));
            this.cbActiveAmpCH1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbActiveAmpCH1.Location = new System.Drawing.Point(16, 124);
            this.cbActiveAmpCH1.Name = "cbActiveAmpCH1";
            this.cbActiveAmpCH1.Size = new System.Drawing.Size(96, 24);
            this.cbActiveAmpCH1.TabIndex = 9;
            this.cbActiveAmpCH1.Text = "Active Amp.";
            this.cbActiveAmpCH1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbActiveAmpCH1.Click += new System.EventHandler(this.cbActiveAmpCH1_Click);
            // 
            // numericUDOffsetCH1
            // 
            this.numericUDOffsetCH1.DecimalPlaces = 3;
            this.numericUDOffsetCH1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.numericUDOffsetCH1.Location = new System.Drawing.Point(120, 160);
            this.numericUDOffsetCH1.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUDOffsetCH1.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.numericUDOffsetCH1.Name = "numericUDOffsetCH1";
            this.numericUDOffsetCH1.Size = new System.Drawing.Size(56, 20);
            this.numericUDOffsetCH1.TabIndex = 7;
            this.numericUDOffsetCH1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUDOffsetCH1_KeyPress);
            this.numericUDOffsetCH1.Click += new System.EventHandler(this.numericUDOffsetCH1_Click);
            this.numericUDOffsetCH1.Leave += new System.EventHandler(this.numericUDOffsetCH1_Leave);
            // 
            // label15
            // 
            this.label15.Image = ((System.Drawing.Image)(resources.GetObject("label15.Image")));
            this.label15.Location = new System.Drawing.Point(16, 160);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(104, 16);
            this.label15.TabIndex = 3;
            this.label15.Text = "Offset (V):";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picOutput
            // 
            this.picOutput.Image = ((System.Drawing.Image)(resources.GetObject("picOutput.Image")));
            this.picOutput.Location = new System.Drawing.Point(8, 8);
            this.picOutput.Name = "picOutput";
            this.picOutput.Size = new System.Drawing.Size(416, 392);
            this.picOutput.TabIndex = 11;
            this.picOutput.TabStop = false;
            // 
            // tabpageMarkers
            // 
            this.tabpageMarkers.Controls.Add(this.comboBoxBPMkrSource1);
            this.tabpageMarkers.Controls.Add(this.comboBoxBPMkrSource2);
            this.tabpageMarkers.Controls.Add(this.label9);
            this.tabpageMarkers.Controls.Add(this.label10);
            this.tabpageMarkers.Controls.Add(this.mkr6Delay);
            this.tabpageMarkers.Controls.Add(this.mkr6PulseWidth);
            this.tabpageMarkers.Controls.Add(this.picMarkerInvM6);
            this.tabpageMarkers.Controls.Add(this.comboBoxMarkerSource6);
            this.tabpageMarkers.Controls.Add(this.label7);
            this.tabpageMarkers.Controls.Add(this.label8);
            this.tabpageMarkers.Controls.Add(this.mkr5Delay);
            this.tabpageMarkers.Controls.Add(this.mkr5PulseWidth);
            this.tabpageMarkers.Controls.Add(this.picMarkerInvM5);
            this.tabpageMarkers.Controls.Add(this.comboBoxMarkerSource5);
            this.tabpageMarkers.Controls.Add(this.mkr4PulseWidthUnit);
            this.tabpageMarkers.Controls.Add(this.mkr4DelayUnit);
            this.tabpageMarkers.Controls.Add(this.mkr3PulseWidthUnit);
            this.tabpageMarkers.Controls.Add(this.mkr3DelayUnit);
            this.tabpageMarkers.Controls.Add(this.mkr2PulseWidthUnit);
            this.tabpageMarkers.Controls.Add(this.mkr2DelayUnit);
            this.tabpageMarkers.Controls.Add(this.mkr4Delay);
            this.tabpageMarkers.Controls.Add(this.mkr4PulseWidth);
            this.tabpageMarkers.Controls.Add(this.mkr3Delay);
            this.tabpageMarkers.Controls.Add(this.mkr3PulseWidth);
            this.tabpageMarkers.Controls.Add(this.mkr2Delay);
            this.tabpageMarkers.Controls.Add(this.mkr2PulseWidth);
            this.tabpageMarkers.Controls.Add(this.mkr1DelayUnit);
            this.tabpageMarkers.Controls.Add(this.mkr1Delay);
            this.tabpageMarkers.Controls.Add(this.mkr1PulseWidthUnit);
            this.tabpageMarkers.Controls.Add(this.mkr1PulseWidth);
            this.tabpageMarkers.Controls.Add(this.picMarkerInvM2);
            this.tabpageMarkers.Controls.Add(this.picMarkerInvM4);
            this.tabpageMarkers.Controls.Add(this.picMarkerInvM3);
            this.tabpageMarkers.Controls.Add(this.picMarkerInvM1);
            this.tabpageMarkers.Controls.Add(this.comboBoxMarkerSource1);
            this.tabpageMarkers.Controls.Add(this.comboBoxMarkerSource2);
            this.tabpageMarkers.Controls.Add(this.comboBoxMarkerSource3);
            this.tabpageMarkers.Controls.Add(this.comboBoxMarkerSource4);
            this.tabpageMarkers.Controls.Add(this.picMarkers);
            this.tabpageMarkers.Location = new System.Drawing.Point(4, 22);
            this.tabpageMarkers.Name = "tabpageMarkers";
            this.tabpageMarkers.Size = new System.Drawing.Size(432, 526);
            this.tabpageMarkers.TabIndex = 2;
            this.tabpageMarkers.Text = "Markers";
            // 
            // comboBoxBPMkrSource1
            // 
            this.comboBoxBPMkrSource1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBPMkrSource1.Items.AddRange(new object[] {
            "",
            "LAN0",
            "LAN1",
            "LAN2",
            "LAN3",
            "LAN4",
            "LAN5",
            "LAN6",
            "LAN7",
            "LXI0",
            "LXI1",
            "LXI2",
            "LXI3",
            "LXI4",
            "LXI5",
            "LXI6",
            "LXI7",
            "Trigger Out"});
            this.comboBoxBPMkrSource1.Location = new System.Drawing.Point(328, 360);
            this.comboBoxBPMkrSource1.MaxDropDownItems = 18;
            this.comboBoxBPMkrSource1.Name = "comboBoxBPMkrSource1";
            this.comboBoxBPMkrSource1.Size = new System.Drawing.Size(88, 21);
            this.comboBoxBPMkrSource1.TabIndex = 59;
            this.comboBoxBPMkrSource1.SelectedIndexChanged += new System.EventHandler(this.comboBoxBPMkrSource1_SelectedIndexChanged);
            // 
            // comboBoxBPMkrSource2
            // 
            this.comboBoxBPMkrSource2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBPMkrSource2.Items.AddRange(new object[] {
            "",
            "LAN0",
            "LAN1",
            "LAN2",
            "LAN3",
            "LAN4",
            "LAN5",
            "LAN6",
            "LAN7",
            "LXI0",
            "LXI1",
            "LXI2",
            "LXI3",
            "LXI4",
            "LXI5",
            "LXI6",
            "LXI7",
            "Trigger Out"});
            this.comboBoxBPMkrSource2.Location = new System.Drawing.Point(328, 440);
            this.comboBoxBPMkrSource2.MaxDropDownItems = 18;
            this.comboBoxBPMkrSource2.Name = "comboBoxBPMkrSource2";
            this.comboBoxBPMkrSource2.Size = new System.Drawing.Size(88, 21);
            this.comboBoxBPMkrSource2.TabIndex = 58;
            this.comboBoxBPMkrSource2.SelectedIndexChanged += new System.EventHandler(this.comboBoxBPMkrSource2_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.Control;
            this.label9.Image = ((System.Drawing.Image)(resources.GetObject("label9.Image")));
            this.label9.Location = new System.Drawing.Point(288, 440);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 20);
            this.label9.TabIndex = 57;
            this.label9.Text = "ns";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.Control;
            this.label10.Image = ((System.Drawing.Image)(resources.GetObject("label10.Image")));
            this.label10.Location = new System.Drawing.Point(192, 440);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 20);
            this.label10.TabIndex = 56;
            this.label10.Text = "ns";
            // 
            // mkr6Delay
            // 
            this.mkr6Delay.DecimalPlaces = 1;
            this.mkr6Delay.Increment = new decimal(new int[] {
            64,
            0,
            0,
            65536});
            this.mkr6Delay.Location = new System.Drawing.Point(128, 440);
            this.mkr6Delay.Maximum = new decimal(new int[] {
            4016,
            0,
            0,
            65536});
            this.mkr6Delay.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147418112});
            this.mkr6Delay.Name = "mkr6Delay";
            this.mkr6Delay.Size = new System.Drawing.Size(64, 20);
            this.mkr6Delay.TabIndex = 55;
            this.mkr6Delay.ValueChanged += new System.EventHandler(this.mkr6Delay_ValueChanged);
            // 
            // mkr6PulseWidth
            // 
            this.mkr6PulseWidth.DecimalPlaces = 1;
            this.mkr6PulseWidth.Increment = new decimal(new int[] {
            64,
            0,
            0,
            65536});
            this.mkr6PulseWidth.Location = new System.Drawing.Point(224, 440);
            this.mkr6PulseWidth.Maximum = new decimal(new int[] {
            4032,
            0,
            0,
            65536});
            this.mkr6PulseWidth.Name = "mkr6PulseWidth";
            this.mkr6PulseWidth.Size = new System.Drawing.Size(64, 20);
            this.mkr6PulseWidth.TabIndex = 54;
            this.mkr6PulseWidth.ValueChanged += new System.EventHandler(this.mkr6PulseWidth_ValueChanged);
            // 
            // picMarkerInvM6
            // 
            this.picMarkerInvM6.Image = ((System.Drawing.Image)(resources.GetObject("picMarkerInvM6.Image")));
            this.picMarkerInvM6.Location = new System.Drawing.Point(272, 466);
            this.picMarkerInvM6.Name = "picMarkerInvM6";
            this.picMarkerInvM6.Size = new System.Drawing.Size(100, 38);
            this.picMarkerInvM6.TabIndex = 53;
            this.picMarkerInvM6.TabStop = false;
            this.picMarkerInvM6.Click += new System.EventHandler(this.picMarkerInvM6_Click);
            // 
            // comboBoxMarkerSource6
            // 
            this.comboBoxMarkerSource6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMarkerSource6.Location = new System.Drawing.Point(14, 480);
            this.comboBoxMarkerSource6.MaxDropDownItems = 11;
            this.comboBoxMarkerSource6.Name = "comboBoxMarkerSource6";
            this.comboBoxMarkerSource6.Size = new System.Drawing.Size(115, 21);
            this.comboBoxMarkerSource6.TabIndex = 52;
            this.comboBoxMarkerSource6.SelectedIndexChanged += new System.EventHandler(this.comboBoxMarkerSource6_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            this.label7.Image = ((System.Drawing.Image)(resources.GetObject("label7.Image")));
            this.label7.Location = new System.Drawing.Point(288, 360);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 20);
            this.label7.TabIndex = 51;
            this.label7.Text = "ns";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.Control;
            this.label8.Image = ((System.Drawing.Image)(resources.GetObject("label8.Image")));
            this.label8.Location = new System.Drawing.Point(192, 360);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 20);
            this.label8.TabIndex = 50;
            this.label8.Text = "ns";
            // 
            // mkr5Delay
            // 
            this.mkr5Delay.DecimalPlaces = 1;
            this.mkr5Delay.Increment = new decimal(new int[] {
            64,
            0,
            0,
            65536});
            this.mkr5Delay.Location = new System.Drawing.Point(128, 360);
            this.mkr5Delay.Maximum = new decimal(new int[] {
            4016,
            0,
            0,
            65536});
            this.mkr5Delay.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147418112});
            this.mkr5Delay.Name = "mkr5Delay";
            this.mkr5Delay.Size = new System.Drawing.Size(64, 20);
            this.mkr5Delay.TabIndex = 49;
            this.mkr5Delay.ValueChanged += new System.EventHandler(this.mkr5Delay_ValueChanged);
            // 
            // mkr5PulseWidth
            // 
            this.mkr5PulseWidth.DecimalPlaces = 1;
            this.mkr5PulseWidth.Increment = new decimal(new int[] {
            64,
            0,
            0,
            65536});
            this.mkr5PulseWidth.Location = new System.Drawing.Point(224, 360);
            this.mkr5PulseWidth.Maximum = new decimal(new int[] {
            4032,
            0,
            0,
            65536});
            this.mkr5PulseWidth.Name = "mkr5PulseWidth";
            this.mkr5PulseWidth.Size = new System.Drawing.Size(64, 20);
            this.mkr5PulseWidth.TabIndex = 48;
            this.mkr5PulseWidth.ValueChanged += new System.EventHandler(this.mkr5PulseWidth_ValueChanged);
            // 
            // picMarkerInvM5
            // 
            this.picMarkerInvM5.Image = ((System.Drawing.Image)(resources.GetObject("picMarkerInvM5.Image")));
            this.picMarkerInvM5.Location = new System.Drawing.Point(272, 386);
            this.picMarkerInvM5.Name = "picMarkerInvM5";
            this.picMarkerInvM5.Size = new System.Drawing.Size(100, 38);
            this.picMarkerInvM5.TabIndex = 47;
            this.picMarkerInvM5.TabStop = false;
            this.picMarkerInvM5.Click += new System.EventHandler(this.picMarkerInvM5_Click);
            // 
            // comboBoxMarkerSource5
            // 
            this.comboBoxMarkerSource5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMarkerSource5.Location = new System.Drawing.Point(14, 400);
            this.comboBoxMarkerSource5.MaxDropDownItems = 11;
            this.comboBoxMarkerSource5.Name = "comboBoxMarkerSource5";
            this.comboBoxMarkerSource5.Size = new System.Drawing.Size(115, 21);
            this.comboBoxMarkerSource5.TabIndex = 46;
            this.comboBoxMarkerSource5.SelectedIndexChanged += new System.EventHandler(this.comboBoxMarkerSource5_SelectedIndexChanged);
            // 
            // mkr4PulseWidthUnit
            // 
            this.mkr4PulseWidthUnit.BackColor = System.Drawing.SystemColors.Control;
            this.mkr4PulseWidthUnit.Image = ((System.Drawing.Image)(resources.GetObject("mkr4PulseWidthUnit.Image")));
            this.mkr4PulseWidthUnit.Location = new System.Drawing.Point(288, 280);
            this.mkr4PulseWidthUnit.Name = "mkr4PulseWidthUnit";
            this.mkr4PulseWidthUnit.Size = new System.Drawing.Size(16, 20);
            this.mkr4PulseWidthUnit.TabIndex = 31;
            this.mkr4PulseWidthUnit.Text = "ns";
            // 
            // mkr4DelayUnit
            // 
            this.mkr4DelayUnit.BackColor = System.Drawing.SystemColors.Control;
            this.mkr4DelayUnit.Image = ((System.Drawing.Image)(resources.GetObject("mkr4DelayUnit.Image")));
            this.mkr4DelayUnit.Location = new System.Drawing.Point(192, 280);
            this.mkr4DelayUnit.Name = "mkr4DelayUnit";
            this.mkr4DelayUnit.Size = new System.Drawing.Size(16, 20);
            this.mkr4DelayUnit.TabIndex = 30;
            this.mkr4DelayUnit.Text = "ns";
            // 
            // mkr3PulseWidthUnit
            // 
            this.mkr3PulseWidthUnit.BackColor = System.Drawing.SystemColors.Control;
            this.mkr3PulseWidthUnit.Image = ((System.Drawing.Image)(resources.GetObject("mkr3PulseWidthUnit.Image")));
            this.mkr3PulseWidthUnit.Location = new System.Drawing.Point(288, 200);
            this.mkr3PulseWidthUnit.Name = "mkr3PulseWidthUnit";
            this.mkr3PulseWidthUnit.Size = new System.Drawing.Size(16, 20);
            this.mkr3PulseWidthUnit.TabIndex = 29;
            this.mkr3PulseWidthUnit.Text = "ns";
            // 
            // mkr3DelayUnit
            // 
            this.mkr3DelayUnit.BackColor = System.Drawing.SystemColors.Control;
            this.mkr3DelayUnit.Image = ((System.Drawing.Image)(resources.GetObject("mkr3DelayUnit.Image")));
            this.mkr3DelayUnit.Location = new System.Drawing.Point(192, 200);
            this.mkr3DelayUnit.Name = "mkr3DelayUnit";
            this.mkr3DelayUnit.Size = new System.Drawing.Size(16, 20);
            this.mkr3DelayUnit.TabIndex = 28;
            this.mkr3DelayUnit.Text = "ns";
            // 
            // mkr2PulseWidthUnit
            // 
            this.mkr2PulseWidthUnit.BackColor = System.Drawing.SystemColors.Control;
            this.mkr2PulseWidthUnit.Image = ((System.Drawing.Image)(resources.GetObject("mkr2PulseWidthUnit.Image")));
            this.mkr2PulseWidthUnit.Location = new System.Drawing.Point(288, 112);
            this.mkr2PulseWidthUnit.Name = "mkr2PulseWidthUnit";
            this.mkr2PulseWidthUnit.Size = new System.Drawing.Size(16, 20);
            this.mkr2PulseWidthUnit.TabIndex = 27;
            this.mkr2PulseWidthUnit.Text = "ns";
            // 
            // mkr2DelayUnit
            // 
            this.mkr2DelayUnit.BackColor = System.Drawing.SystemColors.Control;
            this.mkr2DelayUnit.Image = ((System.Drawing.Image)(resources.GetObject("mkr2DelayUnit.Image")));
            this.mkr2DelayUnit.Location = new System.Drawing.Point(192, 112);
            this.mkr2DelayUnit.Name = "mkr2DelayUnit";
            this.mkr2DelayUnit.Size = new System.Drawing.Size(16, 20);
            this.mkr2DelayUnit.TabIndex = 26;
            this.mkr2DelayUnit.Text = "ns";
            // 
            // mkr4Delay
            // 
            this.mkr4Delay.DecimalPlaces = 1;
            this.mkr4Delay.Increment = new decimal(new int[] {
            16,
            0,
            0,
            65536});
            this.mkr4Delay.Location = new System.Drawing.Point(128, 280);
            this.mkr4Delay.Maximum = new decimal(new int[] {
            4016,
            0,
            0,
            65536});
            this.mkr4Delay.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147418112});
            this.mkr4Delay.Name = "mkr4Delay";
            this.mkr4Delay.Size = new System.Drawing.Size(64, 20);
            this.mkr4Delay.TabIndex = 25;
            this.mkr4Delay.ValueChanged += new System.EventHandler(this.mkr4Delay_ValueChanged);
            // 
            // mkr4PulseWidth
            // 
            this.mkr4PulseWidth.DecimalPlaces = 1;
            this.mkr4PulseWidth.Increment = new decimal(new int[] {
            64,
            0,
            0,
            65536});
            this.mkr4PulseWidth.Location = new System.Drawing.Point(224, 280);
            this.mkr4PulseWidth.Maximum = new decimal(new int[] {
            4032,
            0,
            0,
            65536});
            this.mkr4PulseWidth.Name = "mkr4PulseWidth";
            this.mkr4PulseWidth.Size = new System.Drawing.Size(64, 20);
            this.mkr4PulseWidth.TabIndex = 24;
            this.mkr4PulseWidth.ValueChanged += new System.EventHandler(this.mkr4PulseWidth_ValueChanged);
            // 
            // mkr3Delay
            // 
            this.mkr3Delay.DecimalPlaces = 1;
            this.mkr3Delay.Increment = new decimal(new int[] {
            16,
            0,
            0,
            65536});
            this.mkr3Delay.Location = new System.Drawing.Point(128, 200);
            this.mkr3Delay.Maximum = new decimal(new int[] {
            4016,
            0,
            0,
            65536});
            this.mkr3Delay.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147418112});
            this.mkr3Delay.Name = "mkr3Delay";
            this.mkr3Delay.Size = new System.Drawing.Size(64, 20);
            this.mkr3Delay.TabIndex = 23;
            this.mkr3Delay.ValueChanged += new System.EventHandler(this.mkr3Delay_ValueChanged);
            // 
            // mkr3PulseWidth
            // 
            this.mkr3PulseWidth.DecimalPlaces = 1;
            this.mkr3PulseWidth.Increment = new decimal(new int[] {
            64,
            0,
            0,
            65536});
            this.mkr3PulseWidth.Location = new System.Drawing.Point(224, 200);
            this.mkr3PulseWidth.Maximum = new decimal(new int[] {
            4032,
            0,
            0,
            65536});
            this.mkr3PulseWidth.Name = "mkr3PulseWidth";
            this.mkr3PulseWidth.Size = new System.Drawing.Size(64, 20);
            this.mkr3PulseWidth.TabIndex = 22;
            this.mkr3PulseWidth.ValueChanged += new System.EventHandler(this.mkr3PulseWidth_ValueChanged);
            // 
            // mkr2Delay
            // 
            this.mkr2Delay.DecimalPlaces = 1;
            this.mkr2Delay.Increment = new decimal(new int[] {
            16,
            0,
            0,
            65536});
            this.mkr2Delay.Location = new System.Drawing.Point(128, 112);
            this.mkr2Delay.Maximum = new decimal(new int[] {
            4016,
            0,
            0,
            65536});
            this.mkr2Delay.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147418112});
            this.mkr2Delay.Name = "mkr2Delay";
            this.mkr2Delay.Size = new System.Drawing.Size(64, 20);
            this.mkr2Delay.TabIndex = 21;
            this.mkr2Delay.ValueChanged += new System.EventHandler(this.mkr2Delay_ValueChanged);
            // 
            // mkr2PulseWidth
            // 
            this.mkr2PulseWidth.DecimalPlaces = 1;
            this.mkr2PulseWidth.Increment = new decimal(new int[] {
            64,
            0,
            0,
            65536});
            this.mkr2PulseWidth.Location = new System.Drawing.Point(224, 112);
            this.mkr2PulseWidth.Maximum = new decimal(new int[] {
            4032,
            0,
            0,
            65536});
            this.mkr2PulseWidth.Name = "mkr2PulseWidth";
            this.mkr2PulseWidth.Size = new System.Drawing.Size(64, 20);
            this.mkr2PulseWidth.TabIndex = 20;
            this.mkr2PulseWidth.ValueChanged += new System.EventHandler(this.mkr2PulseWidth_ValueChanged);
            // 
            // mkr1DelayUnit
            // 
            this.mkr1DelayUnit.BackColor = System.Drawing.SystemColors.Control;
            this.mkr1DelayUnit.Image = ((System.Drawing.Image)(resources.GetObject("mkr1DelayUnit.Image")));
            this.mkr1DelayUnit.Location = new System.Drawing.Point(192, 24);
            this.mkr1DelayUnit.Name = "mkr1DelayUnit";
            this.mkr1DelayUnit.Size = new System.Drawing.Size(16, 20);
            this.mkr1DelayUnit.TabIndex = 19;
            this.mkr1DelayUnit.Text = "ns";
            // 
            // mkr1Delay
            // 
            this.mkr1Delay.DecimalPlaces = 1;
            this.mkr1Delay.Increment = new decimal(new int[] {
            16,
            0,
            0,
            65536});
            this.mkr1Delay.Location = new System.Drawing.Point(128, 24);
            this.mkr1Delay.Maximum = new decimal(new int[] {
            4016,
            0,
            0,
            65536});
            this.mkr1Delay.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147418112});
            this.mkr1Delay.Name = "mkr1Delay";
            this.mkr1Delay.Size = new System.Drawing.Size(64, 20);
            this.mkr1Delay.TabIndex = 18;
            this.mkr1Delay.ValueChanged += new System.EventHandler(this.mkr1Delay_ValueChanged);
            // 
            // mkr1PulseWidthUnit
            // 
            this.mkr1PulseWidthUnit.BackColor = System.Drawing.SystemColors.Control;
            this.mkr1PulseWidthUnit.Image = ((System.Drawing.Image)(resources.GetObject("mkr1PulseWidthUnit.Image")));
            this.mkr1PulseWidthUnit.Location = new System.Drawing.Point(288, 24);
            this.mkr1PulseWidthUnit.Name = "mkr1PulseWidthUnit";
            this.mkr1PulseWidthUnit.Size = new System.Drawing.Size(16, 20);
            this.mkr1PulseWidthUnit.TabIndex = 17;
            this.mkr1PulseWidthUnit.Text = "ns";
            // 
            // mkr1PulseWidth
            // 
            this.mkr1PulseWidth.DecimalPlaces = 1;
            this.mkr1PulseWidth.Increment = new decimal(new int[] {
            64,
            0,
            0,
            65536});
            this.mkr1PulseWidth.Location = new System.Drawing.Point(224, 24);
            this.mkr1PulseWidth.Maximum = new decimal(new int[] {
            4032,
            0,
            0,
            65536});
            this.mkr1PulseWidth.Name = "mkr1PulseWidth";
            this.mkr1PulseWidth.Size = new System.Drawing.Size(64, 20);
            this.mkr1PulseWidth.TabIndex = 16;
            this.mkr1PulseWidth.ValueChanged += new System.EventHandler(this.mkr1PulseWidth_ValueChanged);
            // 
            // picMarkerInvM2
            // 
            this.picMarkerInvM2.Image = ((System.Drawing.Image)(resources.GetObject("picMarkerInvM2.Image")));
            this.picMarkerInvM2.Location = new System.Drawing.Point(276, 144);
            this.picMarkerInvM2.Name = "picMarkerInvM2";
            this.picMarkerInvM2.Size = new System.Drawing.Size(100, 32);
            this.picMarkerInvM2.TabIndex = 15;
            this.picMarkerInvM2.TabStop = false;
            this.picMarkerInvM2.Click += new System.EventHandler(this.picMarkerInvM2_Click);
            // 
            // picMarkerInvM4
            // 
            this.picMarkerInvM4.Image = ((System.Drawing.Image)(resources.GetObject("picMarkerInvM4.Image")));
            this.picMarkerInvM4.Location = new System.Drawing.Point(277, 310);
            this.picMarkerInvM4.Name = "picMarkerInvM4";
            this.picMarkerInvM4.Size = new System.Drawing.Size(100, 38);
            this.picMarkerInvM4.TabIndex = 14;
            this.picMarkerInvM4.TabStop = false;
            this.picMarkerInvM4.Click += new System.EventHandler(this.picMarkerInvM4_Click);
            // 
            // picMarkerInvM3
            // 
            this.picMarkerInvM3.Image = ((System.Drawing.Image)(resources.GetObject("picMarkerInvM3.Image")));
            this.picMarkerInvM3.Location = new System.Drawing.Point(272, 234);
            this.picMarkerInvM3.Name = "picMarkerInvM3";
            this.picMarkerInvM3.Size = new System.Drawing.Size(100, 38);
            this.picMarkerInvM3.TabIndex = 13;
            this.picMarkerInvM3.TabStop = false;
            this.picMarkerInvM3.Click += new System.EventHandler(this.picMarkerInvM3_Click);
            // 
            // picMarkerInvM1
            // 
            this.picMarkerInvM1.Image = ((System.Drawing.Image)(resources.GetObject("picMarkerInvM1.Image")));
            this.picMarkerInvM1.Location = new System.Drawing.Point(280, 54);
            this.picMarkerInvM1.Name = "picMarkerInvM1";
            this.picMarkerInvM1.Size = new System.Drawing.Size(100, 38);
            this.picMarkerInvM1.TabIndex = 12;
            this.picMarkerInvM1.TabStop = false;
            this.picMarkerInvM1.Click += new System.EventHandler(this.picMarkerInvM1_Click);
            // 
            // comboBoxMarkerSource1
            // 
            this.comboBoxMarkerSource1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMarkerSource1.Location = new System.Drawing.Point(14, 64);
            this.comboBoxMarkerSource1.MaxDropDownItems = 15;
            this.comboBoxMarkerSource1.Name = "comboBoxMarkerSource1";
            this.comboBoxMarkerSource1.Size = new System.Drawing.Size(115, 21);
            this.comboBoxMarkerSource1.TabIndex = 10;
            this.comboBoxMarkerSource1.SelectedIndexChanged += new System.EventHandler(this.comboBoxMarkerSource1_SelectedIndexChanged);
            // 
            // comboBoxMarkerSource2
            // 
            this.comboBoxMarkerSource2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMarkerSource2.Location = new System.Drawing.Point(14, 152);
            this.comboBoxMarkerSource2.MaxDropDownItems = 15;
            this.comboBoxMarkerSource2.Name = "comboBoxMarkerSource2";
            this.comboBoxMarkerSource2.Size = new System.Drawing.Size(115, 21);
            this.comboBoxMarkerSource2.TabIndex = 10;
            this.comboBoxMarkerSource2.SelectedIndexChanged += new System.EventHandler(this.comboBoxMarkerSource2_SelectedIndexChanged);
            // 
            // comboBoxMarkerSource3
            // 
            this.comboBoxMarkerSource3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMarkerSource3.Location = new System.Drawing.Point(14, 248);
            this.comboBoxMarkerSource3.MaxDropDownItems = 15;
            this.comboBoxMarkerSource3.Name = "comboBoxMarkerSource3";
            this.comboBoxMarkerSource3.Size = new System.Drawing.Size(115, 21);
            this.comboBoxMarkerSource3.TabIndex = 10;
            this.comboBoxMarkerSource3.SelectedIndexChanged += new System.EventHandler(this.comboBoxMarkerSource3_SelectedIndexChanged);
            // 
            // comboBoxMarkerSource4
            // 
            this.comboBoxMarkerSource4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMarkerSource4.Location = new System.Drawing.Point(14, 320);
            this.comboBoxMarkerSource4.MaxDropDownItems = 15;
            this.comboBoxMarkerSource4.Name = "comboBoxMarkerSource4";
            this.comboBoxMarkerSource4.Size = new System.Drawing.Size(115, 21);
            this.comboBoxMarkerSource4.TabIndex = 10;
            this.comboBoxMarkerSource4.SelectedIndexChanged += new System.EventHandler(this.comboBoxMarkerSource4_SelectedIndexChanged);
            // 
            // picMarkers
            // 
            this.picMarkers.Image = ((System.Drawing.Image)(resources.GetObject("picMarkers.Image")));
            this.picMarkers.Location = new System.Drawing.Point(10, 16);
            this.picMarkers.Name = "picMarkers";
            this.picMarkers.Size = new System.Drawing.Size(412, 492);
            this.picMarkers.TabIndex = 32;
            this.picMarkers.TabStop = false;
            // 
            // tabpageClock
            // 
            this.tabpageClock.Controls.Add(this.labelSampleClock);
            this.tabpageClock.Controls.Add(this.interpolationTrackBar);
            this.tabpageClock.Controls.Add(this.interpolRateValue);
            this.tabpageClock.Controls.Add(this.interpolationRateLabel);
            this.tabpageClock.Controls.Add(this.numericUDClockExtClkFreq);
            this.tabpageClock.Controls.Add(this.label13);
            this.tabpageClock.Controls.Add(this.syncClockModeCBox);
            this.tabpageClock.Controls.Add(this.syncClkInDisabled);
            this.tabpageClock.Controls.Add(this.syncClkOutLine);
            this.tabpageClock.Controls.Add(this.syncClkOutOpen);
            this.tabpageClock.Controls.Add(this.picClockRef);
            this.tabpageClock.Controls.Add(this.picClockSample);
            this.tabpageClock.Controls.Add(this.syncClkOutUp);
            this.tabpageClock.Controls.Add(this.intClkOutLine);
            this.tabpageClock.Controls.Add(this.intClkOutOpen);
            this.tabpageClock.Controls.Add(this.intClkOutUp);
            this.tabpageClock.Controls.Add(this.spstDown);
            this.tabpageClock.Controls.Add(this.spstUp);
            this.tabpageClock.Controls.Add(this.syncClkInEnabled);
            this.tabpageClock.Controls.Add(this.picClock);
            this.tabpageClock.Location = new System.Drawing.Point(4, 22);
            this.tabpageClock.Name = "tabpageClock";
            this.tabpageClock.Size = new System.Drawing.Size(432, 526);
            this.tabpageClock.TabIndex = 1;
            this.tabpageClock.Text = "Clock";
            // 
            // labelSampleClock
            // 
            this.labelSampleClock.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelSampleClock.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSampleClock.Location = new System.Drawing.Point(296, 98);
            this.labelSampleClock.Name = "labelSampleClock";
            this.labelSampleClock.Size = new System.Drawing.Size(96, 23);
            this.labelSampleClock.TabIndex = 23;
            this.labelSampleClock.Text = "1250 MHz";
            this.labelSampleClock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSampleClock.Click += new System.EventHandler(this.labelSampleClock_Click);
            // 
            // interpolationTrackBar
            // 
            this.interpolationTrackBar.LargeChange = 1;
            this.interpolationTrackBar.Location = new System.Drawing.Point(72, 352);
            this.interpolationTrackBar.Name = "interpolationTrackBar";
            this.interpolationTrackBar.Size = new System.Drawing.Size(184, 42);
            this.interpolationTrackBar.TabIndex = 22;
            this.interpolationTrackBar.Scroll += new System.EventHandler(this.interpolationTrackBar_Scroll);
            // 
            // interpolRateValue
            // 
            this.interpolRateValue.Location = new System.Drawing.Point(152, 320);
            this.interpolRateValue.Name = "interpolRateValue";
            this.interpolRateValue.ReadOnly = true;
            this.interpolRateValue.Size = new System.Drawing.Size(32, 20);
            this.interpolRateValue.TabIndex = 21;
            this.interpolRateValue.Text = "1024";
            // 
            // interpolationRateLabel
            // 
            this.interpolationRateLabel.Location = new System.Drawing.Point(16, 320);
            this.interpolationRateLabel.Name = "interpolationRateLabel";
            this.interpolationRateLabel.Size = new System.Drawing.Size(120, 16);
            this.interpolationRateLabel.TabIndex = 20;
            this.interpolationRateLabel.Text = "Interpolation Ratio";
            this.interpolationRateLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.interpolationRateLabel.Visible = false;
            // 
            // numericUDClockExtClkFreq
            // 
            this.numericUDClockExtClkFreq.DecimalPlaces = 6;
            this.numericUDClockExtClkFreq.Location = new System.Drawing.Point(120, 176);
            this.numericUDClockExtClkFreq.Maximum = new decimal(new int[] {
            1250,
            0,
            0,
            0});
            this.numericUDClockExtClkFreq.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUDClockExtClkFreq.Name = "numericUDClockExtClkFreq";
            this.numericUDClockExtClkFreq.Size = new System.Drawing.Size(88, 20);
            this.numericUDClockExtClkFreq.TabIndex = 5;
            this.numericUDClockExtClkFreq.Value = new decimal(new int[] {
            1250,
            0,
            0,
            0});
            this.numericUDClockExtClkFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUDClockExtClkFreq_KeyPress);
            this.numericUDClockExtClkFreq.Click += new System.EventHandler(this.numericUDClockExtClkFreq_Click);
            this.numericUDClockExtClkFreq.Leave += new System.EventHandler(this.numericUDClockExtClkFreq_Leave);
            // 
            // label13
            // 
            this.label13.Image = ((System.Drawing.Image)(resources.GetObject("label13.Image")));
            this.label13.Location = new System.Drawing.Point(16, 168);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 32);
            this.label13.TabIndex = 1;
            this.label13.Text = "External Clock Frquency (MHz):";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // syncClockModeCBox
            // 
            this.syncClockModeCBox.ItemHeight = 13;
            this.syncClockModeCBox.Items.AddRange(new object[] {
            "Disabled",
            "Master",
            "Slave"});
            this.syncClockModeCBox.Location = new System.Drawing.Point(96, 216);
            this.syncClockModeCBox.Name = "syncClockModeCBox";
            this.syncClockModeCBox.Size = new System.Drawing.Size(72, 21);
            this.syncClockModeCBox.TabIndex = 0;
            this.syncClockModeCBox.Text = "Disabled";
            this.syncClockModeCBox.SelectedIndexChanged += new System.EventHandler(this.syncClockModeCBox_SelectedIndexChanged);
            // 
            // syncClkInDisabled
            // 
            this.syncClkInDisabled.Enabled = false;
            this.syncClkInDisabled.Image = ((System.Drawing.Image)(resources.GetObject("syncClkInDisabled.Image")));
            this.syncClkInDisabled.Location = new System.Drawing.Point(166, 200);
            this.syncClkInDisabled.Name = "syncClkInDisabled";
            this.syncClkInDisabled.Size = new System.Drawing.Size(93, 76);
            this.syncClkInDisabled.TabIndex = 6;
            this.syncClkInDisabled.TabStop = false;
            // 
            // syncClkOutLine
            // 
            this.syncClkOutLine.Enabled = false;
            this.syncClkOutLine.Image = ((System.Drawing.Image)(resources.GetObject("syncClkOutLine.Image")));
            this.syncClkOutLine.Location = new System.Drawing.Point(288, 206);
            this.syncClkOutLine.Name = "syncClkOutLine";
            this.syncClkOutLine.Size = new System.Drawing.Size(32, 24);
            this.syncClkOutLine.TabIndex = 12;
            this.syncClkOutLine.TabStop = false;
            this.syncClkOutLine.Visible = false;
            // 
            // syncClkOutOpen
            // 
            this.syncClkOutOpen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("syncClkOutOpen.BackgroundImage")));
            this.syncClkOutOpen.Enabled = false;
            this.syncClkOutOpen.Location = new System.Drawing.Point(288, 208);
            this.syncClkOutOpen.Name = "syncClkOutOpen";
            this.syncClkOutOpen.Size = new System.Drawing.Size(32, 24);
            this.syncClkOutOpen.TabIndex = 14;
            this.syncClkOutOpen.TabStop = false;
            this.syncClkOutOpen.Visible = false;
            // 
            // picClockRef
            // 
            this.picClockRef.Image = ((System.Drawing.Image)(resources.GetObject("picClockRef.Image")));
            this.picClockRef.Location = new System.Drawing.Point(111, 58);
            this.picClockRef.Name = "picClockRef";
            this.picClockRef.Size = new System.Drawing.Size(24, 24);
            this.picClockRef.TabIndex = 3;
            this.picClockRef.TabStop = false;
            this.picClockRef.Click += new System.EventHandler(this.picClockRef_Click);
            // 
            // picClockSample
            // 
            this.picClockSample.Image = ((System.Drawing.Image)(resources.GetObject("picClockSample.Image")));
            this.picClockSample.Location = new System.Drawing.Point(218, 114);
            this.picClockSample.Name = "picClockSample";
            this.picClockSample.Size = new System.Drawing.Size(26, 26);
            this.picClockSample.TabIndex = 4;
            this.picClockSample.TabStop = false;
            this.picClockSample.Click += new System.EventHandler(this.picClockSample_Click);
            // 
            // syncClkOutUp
            // 
            this.syncClkOutUp.Image = ((System.Drawing.Image)(resources.GetObject("syncClkOutUp.Image")));
            this.syncClkOutUp.Location = new System.Drawing.Point(292, 210);
            this.syncClkOutUp.Name = "syncClkOutUp";
            this.syncClkOutUp.Size = new System.Drawing.Size(24, 24);
            this.syncClkOutUp.TabIndex = 11;
            this.syncClkOutUp.TabStop = false;
            this.syncClkOutUp.Click += new System.EventHandler(this.syncClkOutUp_Click);
            // 
            // intClkOutLine
            // 
            this.intClkOutLine.Enabled = false;
            this.intClkOutLine.Image = ((System.Drawing.Image)(resources.GetObject("intClkOutLine.Image")));
            this.intClkOutLine.Location = new System.Drawing.Point(264, 23);
            this.intClkOutLine.Name = "intClkOutLine";
            this.intClkOutLine.Size = new System.Drawing.Size(32, 24);
            this.intClkOutLine.TabIndex = 9;
            this.intClkOutLine.TabStop = false;
            // 
            // intClkOutOpen
            // 
            this.intClkOutOpen.Enabled = false;
            this.intClkOutOpen.Image = ((System.Drawing.Image)(resources.GetObject("intClkOutOpen.Image")));
            this.intClkOutOpen.Location = new System.Drawing.Point(264, 24);
            this.intClkOutOpen.Name = "intClkOutOpen";
            this.intClkOutOpen.Size = new System.Drawing.Size(32, 24);
            this.intClkOutOpen.TabIndex = 10;
            this.intClkOutOpen.TabStop = false;
            this.intClkOutOpen.Visible = false;
            // 
            // intClkOutUp
            // 
            this.intClkOutUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("intClkOutUp.BackgroundImage")));
            this.intClkOutUp.Enabled = false;
            this.intClkOutUp.Image = ((System.Drawing.Image)(resources.GetObject("intClkOutUp.Image")));
            this.intClkOutUp.Location = new System.Drawing.Point(268, 27);
            this.intClkOutUp.Name = "intClkOutUp";
            this.intClkOutUp.Size = new System.Drawing.Size(24, 24);
            this.intClkOutUp.TabIndex = 8;
            this.intClkOutUp.TabStop = false;
            this.intClkOutUp.Visible = false;
            this.intClkOutUp.Click += new System.EventHandler(this.intClkOutUp_Click);
            // 
            // spstDown
            // 
            this.spstDown.Enabled = false;
            this.spstDown.Image = ((System.Drawing.Image)(resources.GetObject("spstDown.Image")));
            this.spstDown.Location = new System.Drawing.Point(280, 320);
            this.spstDown.Name = "spstDown";
            this.spstDown.Size = new System.Drawing.Size(24, 24);
            this.spstDown.TabIndex = 18;
            this.spstDown.TabStop = false;
            this.spstDown.Visible = false;
            // 
            // spstUp
            // 
            this.spstUp.Enabled = false;
            this.spstUp.Image = ((System.Drawing.Image)(resources.GetObject("spstUp.Image")));
            this.spstUp.Location = new System.Drawing.Point(216, 320);
            this.spstUp.Name = "spstUp";
            this.spstUp.Size = new System.Drawing.Size(24, 24);
            this.spstUp.TabIndex = 17;
            this.spstUp.TabStop = false;
            this.spstUp.Visible = false;
            // 
            // syncClkInEnabled
            // 
            this.syncClkInEnabled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("syncClkInEnabled.BackgroundImage")));
            this.syncClkInEnabled.Enabled = false;
            this.syncClkInEnabled.Image = ((System.Drawing.Image)(resources.GetObject("syncClkInEnabled.Image")));
            this.syncClkInEnabled.Location = new System.Drawing.Point(200, 109);
            this.syncClkInEnabled.Name = "syncClkInEnabled";
            this.syncClkInEnabled.Size = new System.Drawing.Size(59, 50);
            this.syncClkInEnabled.TabIndex = 7;
            this.syncClkInEnabled.TabStop = false;
            this.syncClkInEnabled.Visible = false;
            // 
            // picClock
            // 
            this.picClock.Enabled = false;
            this.picClock.Image = ((System.Drawing.Image)(resources.GetObject("picClock.Image")));
            this.picClock.Location = new System.Drawing.Point(8, 8);
            this.picClock.Name = "picClock";
            this.picClock.Size = new System.Drawing.Size(408, 288);
            this.picClock.TabIndex = 2;
            this.picClock.TabStop = false;
            // 
            // tabpageTriggers
            // 
            this.tabpageTriggers.Controls.Add(this.groupBox4);
            this.tabpageTriggers.Controls.Add(this.groupBox5);
            this.tabpageTriggers.Location = new System.Drawing.Point(4, 22);
            this.tabpageTriggers.Name = "tabpageTriggers";
            this.tabpageTriggers.Size = new System.Drawing.Size(432, 526);
            this.tabpageTriggers.TabIndex = 3;
            this.tabpageTriggers.Text = "Triggers";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.scenAdvTrigLabel);
            this.groupBox4.Controls.Add(this.wfmAdvTrigLabel);
            this.groupBox4.Controls.Add(this.scenAdvTrigCBox);
            this.groupBox4.Controls.Add(this.scenJumpTrigCBox);
            this.groupBox4.Controls.Add(this.startTrigCBox);
            this.groupBox4.Controls.Add(this.startTrigLabel);
            this.groupBox4.Controls.Add(this.holdTrigLabel);
            this.groupBox4.Controls.Add(this.holdTrigCBox);
            this.groupBox4.Controls.Add(this.stopTrigCBox);
            this.groupBox4.Controls.Add(this.stopTrigLabel);
            this.groupBox4.Controls.Add(this.resumeTrigCBox);
            this.groupBox4.Controls.Add(this.wfmAdvTrigCBox);
            this.groupBox4.Controls.Add(this.scenJumpTrigLabel);
            this.groupBox4.Controls.Add(this.resumeTrigLabel);
            this.groupBox4.Location = new System.Drawing.Point(16, 400);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(400, 120);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Trigger Assignment";
            // 
            // scenAdvTrigLabel
            // 
            this.scenAdvTrigLabel.Enabled = false;
            this.scenAdvTrigLabel.Location = new System.Drawing.Point(192, 72);
            this.scenAdvTrigLabel.Name = "scenAdvTrigLabel";
            this.scenAdvTrigLabel.Size = new System.Drawing.Size(80, 23);
            this.scenAdvTrigLabel.TabIndex = 4;
            this.scenAdvTrigLabel.Text = "Scen Adv:";
            this.scenAdvTrigLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wfmAdvTrigLabel
            // 
            this.wfmAdvTrigLabel.Enabled = false;
            this.wfmAdvTrigLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.wfmAdvTrigLabel.Location = new System.Drawing.Point(192, 48);
            this.wfmAdvTrigLabel.Name = "wfmAdvTrigLabel";
            this.wfmAdvTrigLabel.Size = new System.Drawing.Size(80, 23);
            this.wfmAdvTrigLabel.TabIndex = 3;
            this.wfmAdvTrigLabel.Text = "Wfm Adv:";
            this.wfmAdvTrigLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // scenAdvTrigCBox
            // 
            this.scenAdvTrigCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scenAdvTrigCBox.Enabled = false;
            this.scenAdvTrigCBox.Items.AddRange(new object[] {
            "None",
            "Trigger 1",
            "Trigger 2",
            "Trigger 3",
            "Trigger 4",
            "LXI Trigger 1"});
            this.scenAdvTrigCBox.Location = new System.Drawing.Point(272, 72);
            this.scenAdvTrigCBox.Name = "scenAdvTrigCBox";
            this.scenAdvTrigCBox.Size = new System.Drawing.Size(112, 21);
            this.scenAdvTrigCBox.TabIndex = 2;
            this.scenAdvTrigCBox.SelectedIndexChanged += new System.EventHandler(this.scenAdvTrigCBox_SelectedIndexChanged);
            // 
            // scenJumpTrigCBox
            // 
            this.scenJumpTrigCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scenJumpTrigCBox.Enabled = false;
            this.scenJumpTrigCBox.Items.AddRange(new object[] {
            "None",
            "Trigger 1",
            "Trigger 2",
            "Trigger 3",
            "Trigger 4",
            "LXI Trigger 1"});
            this.scenJumpTrigCBox.Location = new System.Drawing.Point(272, 24);
            this.scenJumpTrigCBox.Name = "scenJumpTrigCBox";
            this.scenJumpTrigCBox.Size = new System.Drawing.Size(112, 21);
            this.scenJumpTrigCBox.TabIndex = 1;
            this.scenJumpTrigCBox.SelectedIndexChanged += new System.EventHandler(this.scenJumpTrigCBox_SelectedIndexChanged);
            // 
            // startTrigCBox
            // 
            this.startTrigCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.startTrigCBox.Items.AddRange(new object[] {
            "None",
            "Trigger 1",
            "Trigger 2",
            "Trigger 3",
            "Trigger 4",
            "LXI Trigger 1"});
            this.startTrigCBox.Location = new System.Drawing.Point(72, 24);
            this.startTrigCBox.Name = "startTrigCBox";
            this.startTrigCBox.Size = new System.Drawing.Size(112, 21);
            this.startTrigCBox.TabIndex = 1;
            this.startTrigCBox.SelectedIndexChanged += new System.EventHandler(this.startTrigCBox_SelectedIndexChanged);
            // 
            // startTrigLabel
            // 
            this.startTrigLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.startTrigLabel.Location = new System.Drawing.Point(16, 24);
            this.startTrigLabel.Name = "startTrigLabel";
            this.startTrigLabel.Size = new System.Drawing.Size(56, 16);
            this.startTrigLabel.TabIndex = 0;
            this.startTrigLabel.Text = "Start:";
            this.startTrigLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // holdTrigLabel
            // 
            this.holdTrigLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.holdTrigLabel.Location = new System.Drawing.Point(16, 48);
            this.holdTrigLabel.Name = "holdTrigLabel";
            this.holdTrigLabel.Size = new System.Drawing.Size(56, 16);
            this.holdTrigLabel.TabIndex = 0;
            this.holdTrigLabel.Text = "Hold:";
            this.holdTrigLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // holdTrigCBox
            // 
            this.holdTrigCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.holdTrigCBox.Items.AddRange(new object[] {
            "None",
            "Trigger 1",
            "Trigger 2",
            "Trigger 3",
            "Trigger 4",
            "LXI Trigger 1"});
            this.holdTrigCBox.Location = new System.Drawing.Point(72, 48);
            this.holdTrigCBox.Name = "holdTrigCBox";
            this.holdTrigCBox.Size = new System.Drawing.Size(112, 21);
            this.holdTrigCBox.TabIndex = 1;
            this.holdTrigCBox.SelectedIndexChanged += new System.EventHandler(this.holdTrigCBox_SelectedIndexChanged);
            // 
            // stopTrigCBox
            // 
            this.stopTrigCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stopTrigCBox.Items.AddRange(new object[] {
            "None",
            "Trigger 1",
            "Trigger 2",
            "Trigger 3",
            "Trigger 4",
            "LXI Trigger 1"});
            this.stopTrigCBox.Location = new System.Drawing.Point(72, 72);
            this.stopTrigCBox.Name = "stopTrigCBox";
            this.stopTrigCBox.Size = new System.Drawing.Size(112, 21);
            this.stopTrigCBox.TabIndex = 1;
            this.stopTrigCBox.SelectedIndexChanged += new System.EventHandler(this.stopTrigCBox_SelectedIndexChanged);
            // 
            // stopTrigLabel
            // 
            this.stopTrigLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.stopTrigLabel.Location = new System.Drawing.Point(16, 72);
            this.stopTrigLabel.Name = "stopTrigLabel";
            this.stopTrigLabel.Size = new System.Drawing.Size(56, 16);
            this.stopTrigLabel.TabIndex = 0;
            this.stopTrigLabel.Text = "Stop:";
            this.stopTrigLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // resumeTrigCBox
            // 
            this.resumeTrigCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.resumeTrigCBox.Items.AddRange(new object[] {
            "None",
            "Trigger 1",
            "Trigger 2",
            "Trigger 3",
            "Trigger 4",
            "LXI Trigger 1"});
            this.resumeTrigCBox.Location = new System.Drawing.Point(72, 96);
            this.resumeTrigCBox.Name = "resumeTrigCBox";
            this.resumeTrigCBox.Size = new System.Drawing.Size(112, 21);
            this.resumeTrigCBox.TabIndex = 1;
            this.resumeTrigCBox.SelectedIndexChanged += new System.EventHandler(this.resumeTrigCBox_SelectedIndexChanged);
            // 
            // wfmAdvTrigCBox
            // 
            this.wfmAdvTrigCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wfmAdvTrigCBox.Enabled = false;
            this.wfmAdvTrigCBox.Items.AddRange(new object[] {
            "None",
            "Trigger 1",
            "Trigger 2",
            "Trigger 3",
            "Trigger 4",
            "LXI Trigger 1"});
            this.wfmAdvTrigCBox.Location = new System.Drawing.Point(272, 48);
            this.wfmAdvTrigCBox.Name = "wfmAdvTrigCBox";
            this.wfmAdvTrigCBox.Size = new System.Drawing.Size(112, 21);
            this.wfmAdvTrigCBox.TabIndex = 1;
            this.wfmAdvTrigCBox.SelectedIndexChanged += new System.EventHandler(this.wfmAdvTrigCBox_SelectedIndexChanged);
            // 
            // scenJumpTrigLabel
            // 
            this.scenJumpTrigLabel.Enabled = false;
            this.scenJumpTrigLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.scenJumpTrigLabel.Location = new System.Drawing.Point(192, 24);
            this.scenJumpTrigLabel.Name = "scenJumpTrigLabel";
            this.scenJumpTrigLabel.Size = new System.Drawing.Size(80, 23);
            this.scenJumpTrigLabel.TabIndex = 0;
            this.scenJumpTrigLabel.Text = "Scen Jump:";
            this.scenJumpTrigLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // resumeTrigLabel
            // 
            this.resumeTrigLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.resumeTrigLabel.Location = new System.Drawing.Point(8, 96);
            this.resumeTrigLabel.Name = "resumeTrigLabel";
            this.resumeTrigLabel.Size = new System.Drawing.Size(64, 16);
            this.resumeTrigLabel.TabIndex = 0;
            this.resumeTrigLabel.Text = "Resume:";
            this.resumeTrigLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.picTriggerInvT6);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.trig6Delay);
            this.groupBox5.Controls.Add(this.comboBoxTrigSrc);
            this.groupBox5.Controls.Add(this.numericUDTriggerThdB);
            this.groupBox5.Controls.Add(this.numericUDTriggerThdA);
            this.groupBox5.Controls.Add(this.trig4DelayUnit);
            this.groupBox5.Controls.Add(this.trig4Delay);
            this.groupBox5.Controls.Add(this.trig3DelayUnit);
            this.groupBox5.Controls.Add(this.trig3Delay);
            this.groupBox5.Controls.Add(this.trig2DelayUnit);
            this.groupBox5.Controls.Add(this.trig2Delay);
            this.groupBox5.Controls.Add(this.trig1DelayUnit);
            this.groupBox5.Controls.Add(this.trig1Delay);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.picTriggerInvT2);
            this.groupBox5.Controls.Add(this.picTriggerInvT3);
            this.groupBox5.Controls.Add(this.picTriggerInvT4);
            this.groupBox5.Controls.Add(this.picTriggerInvT1);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.picTriggers);
            this.groupBox5.Location = new System.Drawing.Point(16, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(400, 392);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Input Configuration";
            // 
            // picTriggerInvT6
            // 
            this.picTriggerInvT6.Image = ((System.Drawing.Image)(resources.GetObject("picTriggerInvT6.Image")));
            this.picTriggerInvT6.Location = new System.Drawing.Point(192, 310);
            this.picTriggerInvT6.Name = "picTriggerInvT6";
            this.picTriggerInvT6.Size = new System.Drawing.Size(100, 38);
            this.picTriggerInvT6.TabIndex = 50;
            this.picTriggerInvT6.TabStop = false;
            this.picTriggerInvT6.Click += new System.EventHandler(this.picTriggerInvT6_Click);
            // 
            // label6
            // 
            this.label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
            this.label6.Location = new System.Drawing.Point(352, 296);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 20);
            this.label6.TabIndex = 49;
            this.label6.Text = "ns";
            // 
            // trig6Delay
            // 
            this.trig6Delay.DecimalPlaces = 1;
            this.trig6Delay.Increment = new decimal(new int[] {
            64,
            0,
            0,
            65536});
            this.trig6Delay.Location = new System.Drawing.Point(296, 296);
            this.trig6Delay.Maximum = new decimal(new int[] {
            16320,
            0,
            0,
            65536});
            this.trig6Delay.Name = "trig6Delay";
            this.trig6Delay.Size = new System.Drawing.Size(56, 20);
            this.trig6Delay.TabIndex = 48;
            this.trig6Delay.ValueChanged += new System.EventHandler(this.trig6Delay_ValueChanged);
            // 
            // comboBoxTrigSrc
            // 
            this.comboBoxTrigSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrigSrc.Items.AddRange(new object[] {
            "LAN0",
            "LAN1",
            "LAN2",
            "LAN3",
            "LAN4",
            "LAN5",
            "LAN6",
            "LAN7",
            "LXI0",
            "LXI1",
            "LXI2",
            "LXI3",
            "LXI4",
            "LXI5",
            "LXI6",
            "LXI7",
            "Trigger In"});
            this.comboBoxTrigSrc.Location = new System.Drawing.Point(64, 304);
            this.comboBoxTrigSrc.MaxDropDownItems = 10;
            this.comboBoxTrigSrc.Name = "comboBoxTrigSrc";
            this.comboBoxTrigSrc.Size = new System.Drawing.Size(88, 21);
            this.comboBoxTrigSrc.TabIndex = 47;
            this.comboBoxTrigSrc.SelectedIndexChanged += new System.EventHandler(this.comboBoxTrigSrc_SelectedIndexChanged);
            // 
            // numericUDTriggerThdB
            // 
            this.numericUDTriggerThdB.DecimalPlaces = 1;
            this.numericUDTriggerThdB.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUDTriggerThdB.Location = new System.Drawing.Point(64, 220);
            this.numericUDTriggerThdB.Maximum = new decimal(new int[] {
            43,
            0,
            0,
            65536});
            this.numericUDTriggerThdB.Minimum = new decimal(new int[] {
            43,
            0,
            0,
            -2147418112});
            this.numericUDTriggerThdB.Name = "numericUDTriggerThdB";
            this.numericUDTriggerThdB.Size = new System.Drawing.Size(72, 20);
            this.numericUDTriggerThdB.TabIndex = 17;
            this.numericUDTriggerThdB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUDTriggerThdB_KeyPress);
            this.numericUDTriggerThdB.Click += new System.EventHandler(this.numericUDTriggerThdB_Click);
            this.numericUDTriggerThdB.Leave += new System.EventHandler(this.numericUDTriggerThdB_Leave);
            // 
            // numericUDTriggerThdA
            // 
            this.numericUDTriggerThdA.DecimalPlaces = 1;
            this.numericUDTriggerThdA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUDTriggerThdA.Location = new System.Drawing.Point(64, 86);
            this.numericUDTriggerThdA.Maximum = new decimal(new int[] {
            43,
            0,
            0,
            65536});
            this.numericUDTriggerThdA.Minimum = new decimal(new int[] {
            43,
            0,
            0,
            -2147418112});
            this.numericUDTriggerThdA.Name = "numericUDTriggerThdA";
            this.numericUDTriggerThdA.Size = new System.Drawing.Size(72, 20);
            this.numericUDTriggerThdA.TabIndex = 6;
            this.numericUDTriggerThdA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUDTriggerThdA_KeyPress);
            this.numericUDTriggerThdA.Click += new System.EventHandler(this.numericUDTriggerThdA_Click);
            this.numericUDTriggerThdA.Leave += new System.EventHandler(this.numericUDTriggerThdA_Leave);
            // 
            // trig4DelayUnit
            // 
            this.trig4DelayUnit.Image = ((System.Drawing.Image)(resources.GetObject("trig4DelayUnit.Image")));
            this.trig4DelayUnit.Location = new System.Drawing.Point(352, 232);
            this.trig4DelayUnit.Name = "trig4DelayUnit";
            this.trig4DelayUnit.Size = new System.Drawing.Size(16, 20);
            this.trig4DelayUnit.TabIndex = 27;
            this.trig4DelayUnit.Text = "ns";
            // 
            // trig4Delay
            // 
            this.trig4Delay.DecimalPlaces = 1;
            this.trig4Delay.Increment = new decimal(new int[] {
            64,
            0,
            0,
            65536});
            this.trig4Delay.Location = new System.Drawing.Point(296, 232);
            this.trig4Delay.Maximum = new decimal(new int[] {
            16320,
            0,
            0,
            65536});
            this.trig4Delay.Name = "trig4Delay";
            this.trig4Delay.Size = new System.Drawing.Size(56, 20);
            this.trig4Delay.TabIndex = 26;
            this.trig4Delay.ValueChanged += new System.EventHandler(this.trig4Delay_ValueChanged);
            // 
            // trig3DelayUnit
            // 
            this.trig3DelayUnit.Image = ((System.Drawing.Image)(resources.GetObject("trig3DelayUnit.Image")));
            this.trig3DelayUnit.Location = new System.Drawing.Point(352, 160);
            this.trig3DelayUnit.Name = "trig3DelayUnit";
            this.trig3DelayUnit.Size = new System.Drawing.Size(16, 20);
            this.trig3DelayUnit.TabIndex = 25;
            this.trig3DelayUnit.Text = "ns";
            // 
            // trig3Delay
            // 
            this.trig3Delay.DecimalPlaces = 1;
            this.trig3Delay.Increment = new decimal(new int[] {
            64,
            0,
            0,
            65536});
            this.trig3Delay.Location = new System.Drawing.Point(296, 160);
            this.trig3Delay.Maximum = new decimal(new int[] {
            16320,
            0,
            0,
            65536});
            this.trig3Delay.Name = "trig3Delay";
            this.trig3Delay.Size = new System.Drawing.Size(56, 20);
            this.trig3Delay.TabIndex = 24;
            this.trig3Delay.ValueChanged += new System.EventHandler(this.trig3Delay_ValueChanged);
            // 
            // trig2DelayUnit
            // 
            this.trig2DelayUnit.Image = ((System.Drawing.Image)(resources.GetObject("trig2DelayUnit.Image")));
            this.trig2DelayUnit.Location = new System.Drawing.Point(352, 96);
            this.trig2DelayUnit.Name = "trig2DelayUnit";
            this.trig2DelayUnit.Size = new System.Drawing.Size(16, 20);
            this.trig2DelayUnit.TabIndex = 23;
            this.trig2DelayUnit.Text = "ns";
            // 
            // trig2Delay
            // 
            this.trig2Delay.DecimalPlaces = 1;
            this.trig2Delay.Increment = new decimal(new int[] {
            64,
            0,
            0,
            65536});
            this.trig2Delay.Location = new System.Drawing.Point(296, 96);
            this.trig2Delay.Maximum = new decimal(new int[] {
            16320,
            0,
            0,
            65536});
            this.trig2Delay.Name = "trig2Delay";
            this.trig2Delay.Size = new System.Drawing.Size(56, 20);
            this.trig2Delay.TabIndex = 22;
            this.trig2Delay.ValueChanged += new System.EventHandler(this.trig2Delay_ValueChanged);
            // 
            // trig1DelayUnit
            // 
            this.trig1DelayUnit.Image = ((System.Drawing.Image)(resources.GetObject("trig1DelayUnit.Image")));
            this.trig1DelayUnit.Location = new System.Drawing.Point(352, 32);
            this.trig1DelayUnit.Name = "trig1DelayUnit";
            this.trig1DelayUnit.Size = new System.Drawing.Size(16, 20);
            this.trig1DelayUnit.TabIndex = 21;
            this.trig1DelayUnit.Text = "ns";
            // 
            // trig1Delay
            // 
            this.trig1Delay.DecimalPlaces = 1;
            this.trig1Delay.Increment = new decimal(new int[] {
            64,
            0,
            0,
            65536});
            this.trig1Delay.Location = new System.Drawing.Point(296, 32);
            this.trig1Delay.Maximum = new decimal(new int[] {
            1632,
            0,
            0,
            0});
            this.trig1Delay.Name = "trig1Delay";
            this.trig1Delay.Size = new System.Drawing.Size(56, 20);
            this.trig1Delay.TabIndex = 20;
            this.trig1Delay.ValueChanged += new System.EventHandler(this.trig1Delay_ValueChanged);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label12.Image = ((System.Drawing.Image)(resources.GetObject("label12.Image")));
            this.label12.Location = new System.Drawing.Point(56, 206);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 16);
            this.label12.TabIndex = 19;
            this.label12.Text = "Threshold (V):";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picTriggerInvT2
            // 
            this.picTriggerInvT2.Image = ((System.Drawing.Image)(resources.GetObject("picTriggerInvT2.Image")));
            this.picTriggerInvT2.Location = new System.Drawing.Point(192, 111);
            this.picTriggerInvT2.Name = "picTriggerInvT2";
            this.picTriggerInvT2.Size = new System.Drawing.Size(100, 38);
            this.picTriggerInvT2.TabIndex = 16;
            this.picTriggerInvT2.TabStop = false;
            this.picTriggerInvT2.Click += new System.EventHandler(this.picTriggerInvT2_Click);
            // 
            // picTriggerInvT3
            // 
            this.picTriggerInvT3.Image = ((System.Drawing.Image)(resources.GetObject("picTriggerInvT3.Image")));
            this.picTriggerInvT3.Location = new System.Drawing.Point(192, 177);
            this.picTriggerInvT3.Name = "picTriggerInvT3";
            this.picTriggerInvT3.Size = new System.Drawing.Size(100, 38);
            this.picTriggerInvT3.TabIndex = 15;
            this.picTriggerInvT3.TabStop = false;
            this.picTriggerInvT3.Click += new System.EventHandler(this.picTriggerInvT3_Click);
            // 
            // picTriggerInvT4
            // 
            this.picTriggerInvT4.Image = ((System.Drawing.Image)(resources.GetObject("picTriggerInvT4.Image")));
            this.picTriggerInvT4.Location = new System.Drawing.Point(192, 246);
            this.picTriggerInvT4.Name = "picTriggerInvT4";
            this.picTriggerInvT4.Size = new System.Drawing.Size(100, 38);
            this.picTriggerInvT4.TabIndex = 14;
            this.picTriggerInvT4.TabStop = false;
            this.picTriggerInvT4.Click += new System.EventHandler(this.picTriggerInvT4_Click);
            // 
            // picTriggerInvT1
            // 
            this.picTriggerInvT1.Image = ((System.Drawing.Image)(resources.GetObject("picTriggerInvT1.Image")));
            this.picTriggerInvT1.Location = new System.Drawing.Point(192, 43);
            this.picTriggerInvT1.Name = "picTriggerInvT1";
            this.picTriggerInvT1.Size = new System.Drawing.Size(100, 38);
            this.picTriggerInvT1.TabIndex = 13;
            this.picTriggerInvT1.TabStop = false;
            this.picTriggerInvT1.Click += new System.EventHandler(this.picTriggerInvT1_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
            this.label5.Location = new System.Drawing.Point(56, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "Threshold (V):";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picTriggers
            // 
            this.picTriggers.Image = ((System.Drawing.Image)(resources.GetObject("picTriggers.Image")));
            this.picTriggers.Location = new System.Drawing.Point(21, 16);
            this.picTriggers.Name = "picTriggers";
            this.picTriggers.Size = new System.Drawing.Size(358, 370);
            this.picTriggers.TabIndex = 28;
            this.picTriggers.TabStop = false;
            // 
            // tabpageSequencer
            // 
            this.tabpageSequencer.Controls.Add(this.btnSequenceStop);
            this.tabpageSequencer.Controls.Add(this.seqPredistortCheckBox);
            this.tabpageSequencer.Controls.Add(this.groupBox8);
            this.tabpageSequencer.Controls.Add(this.groupBox7);
            this.tabpageSequencer.Controls.Add(this.btnSequencePlay);
            this.tabpageSequencer.Location = new System.Drawing.Point(4, 22);
            this.tabpageSequencer.Name = "tabpageSequencer";
            this.tabpageSequencer.Size = new System.Drawing.Size(432, 526);
            this.tabpageSequencer.TabIndex = 4;
            this.tabpageSequencer.Text = "Sequencer";
            this.tabpageSequencer.Click += new System.EventHandler(this.tabpageSequencer_Click);
            // 
            // btnSequenceStop
            // 
            this.btnSequenceStop.Location = new System.Drawing.Point(256, 395);
            this.btnSequenceStop.Name = "btnSequenceStop";
            this.btnSequenceStop.Size = new System.Drawing.Size(64, 23);
            this.btnSequenceStop.TabIndex = 10;
            this.btnSequenceStop.Text = "Stop";
            this.btnSequenceStop.Click += new System.EventHandler(this.btnSequenceStop_Click);
            // 
            // seqPredistortCheckBox
            // 
            this.seqPredistortCheckBox.Checked = true;
            this.seqPredistortCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.seqPredistortCheckBox.Location = new System.Drawing.Point(16, 392);
            this.seqPredistortCheckBox.Name = "seqPredistortCheckBox";
            this.seqPredistortCheckBox.Size = new System.Drawing.Size(88, 24);
            this.seqPredistortCheckBox.TabIndex = 9;
            this.seqPredistortCheckBox.Text = "PreDistort";
            this.seqPredistortCheckBox.CheckedChanged += new System.EventHandler(this.seqPredistortCheckBox_CheckedChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.ddsView);
            this.groupBox8.Controls.Add(this.btnSeqReset);
            this.groupBox8.Controls.Add(this.btnSeqDown);
            this.groupBox8.Controls.Add(this.btnSeqUp);
            this.groupBox8.Controls.Add(this.lvSequenceList);
            this.groupBox8.Controls.Add(this.btnSeqMod);
            this.groupBox8.Controls.Add(this.btnSeqAdd);
            this.groupBox8.Controls.Add(this.btnSeqRemove);
            this.groupBox8.Location = new System.Drawing.Point(8, 224);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(416, 168);
            this.groupBox8.TabIndex = 8;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Sequence Definition:";
            // 
            // ddsView
            // 
            this.ddsView.Enabled = false;
            this.ddsView.FullRowSelect = true;
            this.ddsView.GridLines = true;
            this.ddsView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ddsView.HideSelection = false;
            this.ddsView.Location = new System.Drawing.Point(8, 16);
            this.ddsView.MultiSelect = false;
            this.ddsView.Name = "ddsView";
            this.ddsView.Size = new System.Drawing.Size(320, 144);
            this.ddsView.TabIndex = 15;
            this.ddsView.View = System.Windows.Forms.View.Details;
            this.ddsView.Visible = false;
            this.ddsView.DoubleClick += new System.EventHandler(this.ddsView_DoubleClick);
            this.ddsView.Click += new System.EventHandler(this.ddsView_Click);
            // 
            // btnSeqReset
            // 
            this.btnSeqReset.Location = new System.Drawing.Point(336, 136);
            this.btnSeqReset.Name = "btnSeqReset";
            this.btnSeqReset.Size = new System.Drawing.Size(72, 23);
            this.btnSeqReset.TabIndex = 14;
            this.btnSeqReset.Text = "Clear";
            this.btnSeqReset.Click += new System.EventHandler(this.btnSeqReset_Click);
            // 
            // btnSeqDown
            // 
            this.btnSeqDown.Image = ((System.Drawing.Image)(resources.GetObject("btnSeqDown.Image")));
            this.btnSeqDown.Location = new System.Drawing.Point(376, 75);
            this.btnSeqDown.Name = "btnSeqDown";
            this.btnSeqDown.Size = new System.Drawing.Size(32, 24);
            this.btnSeqDown.TabIndex = 13;
            this.btnSeqDown.Click += new System.EventHandler(this.btnSeqDown_Click);
            // 
            // btnSeqUp
            // 
            this.btnSeqUp.Image = ((System.Drawing.Image)(resources.GetObject("btnSeqUp.Image")));
            this.btnSeqUp.Location = new System.Drawing.Point(336, 75);
            this.btnSeqUp.Name = "btnSeqUp";
            this.btnSeqUp.Size = new System.Drawing.Size(32, 24);
            this.btnSeqUp.TabIndex = 12;
            this.btnSeqUp.Click += new System.EventHandler(this.btnSeqUP_Click);
            // 
            // lvSequenceList
            // 
            this.lvSequenceList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSequenceList.HideSelection = false;
            this.lvSequenceList.Location = new System.Drawing.Point(8, 16);
            this.lvSequenceList.MultiSelect = false;
            this.lvSequenceList.Name = "lvSequenceList";
            this.lvSequenceList.Size = new System.Drawing.Size(320, 144);
            this.lvSequenceList.TabIndex = 8;
            this.lvSequenceList.Click += new System.EventHandler(this.lvSequenceList_Click);
            this.lvSequenceList.DoubleClick += new System.EventHandler(this.lvSequenceList_DoubleClick);
            // 
            // btnSeqMod
            // 
            this.btnSeqMod.Location = new System.Drawing.Point(336, 46);
            this.btnSeqMod.Name = "btnSeqMod";
            this.btnSeqMod.Size = new System.Drawing.Size(72, 24);
            this.btnSeqMod.TabIndex = 11;
            this.btnSeqMod.Text = "Modify";
            this.btnSeqMod.Click += new System.EventHandler(this.btnSeqMod_Click);
            // 
            // btnSeqAdd
            // 
            this.btnSeqAdd.Location = new System.Drawing.Point(336, 16);
            this.btnSeqAdd.Name = "btnSeqAdd";
            this.btnSeqAdd.Size = new System.Drawing.Size(72, 24);
            this.btnSeqAdd.TabIndex = 10;
            this.btnSeqAdd.Text = "Add";
            this.btnSeqAdd.Click += new System.EventHandler(this.btnSeqAdd_Click);
            // 
            // btnSeqRemove
            // 
            this.btnSeqRemove.Location = new System.Drawing.Point(336, 108);
            this.btnSeqRemove.Name = "btnSeqRemove";
            this.btnSeqRemove.Size = new System.Drawing.Size(72, 23);
            this.btnSeqRemove.TabIndex = 9;
            this.btnSeqRemove.Text = "Remove";
            this.btnSeqRemove.Click += new System.EventHandler(this.btnSeqRemove_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnSegReset);
            this.groupBox7.Controls.Add(this.lvSegmentList);
            this.groupBox7.Controls.Add(this.btnSegAdd);
            this.groupBox7.Controls.Add(this.btnSegRemove);
            this.groupBox7.Controls.Add(this.btnSegMod);
            this.groupBox7.Location = new System.Drawing.Point(8, 8);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(416, 208);
            this.groupBox7.TabIndex = 7;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Segment List:";
            // 
            // btnSegReset
            // 
            this.btnSegReset.Location = new System.Drawing.Point(352, 176);
            this.btnSegReset.Name = "btnSegReset";
            this.btnSegReset.Size = new System.Drawing.Size(56, 23);
            this.btnSegReset.TabIndex = 15;
            this.btnSegReset.Text = "Clear";
            this.btnSegReset.Click += new System.EventHandler(this.btnSegReset_Click);
            // 
            // lvSegmentList
            // 
            this.lvSegmentList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSegmentList.HideSelection = false;
            this.lvSegmentList.Location = new System.Drawing.Point(8, 16);
            this.lvSegmentList.MultiSelect = false;
            this.lvSegmentList.Name = "lvSegmentList";
            this.lvSegmentList.Size = new System.Drawing.Size(400, 152);
            this.lvSegmentList.TabIndex = 7;
            this.lvSegmentList.Click += new System.EventHandler(this.lvSegmentList_Click);
            this.lvSegmentList.DoubleClick += new System.EventHandler(this.lvSegmentList_DoubleClick);
            this.lvSegmentList.SelectedIndexChanged += new System.EventHandler(this.lvSegmentList_SelectedIndexChanged);
            // 
            // btnSegAdd
            // 
            this.btnSegAdd.Location = new System.Drawing.Point(8, 176);
            this.btnSegAdd.Name = "btnSegAdd";
            this.btnSegAdd.Size = new System.Drawing.Size(56, 24);
            this.btnSegAdd.TabIndex = 4;
            this.btnSegAdd.Text = "Add";
            this.btnSegAdd.Click += new System.EventHandler(this.btnSegAdd_Click);
            // 
            // btnSegRemove
            // 
            this.btnSegRemove.Location = new System.Drawing.Point(208, 176);
            this.btnSegRemove.Name = "btnSegRemove";
            this.btnSegRemove.Size = new System.Drawing.Size(56, 23);
            this.btnSegRemove.TabIndex = 4;
            this.btnSegRemove.Text = "Remove";
            this.btnSegRemove.Click += new System.EventHandler(this.btnSegRemove_Click);
            // 
            // btnSegMod
            // 
            this.btnSegMod.Location = new System.Drawing.Point(104, 176);
            this.btnSegMod.Name = "btnSegMod";
            this.btnSegMod.Size = new System.Drawing.Size(56, 24);
            this.btnSegMod.TabIndex = 5;
            this.btnSegMod.Text = "Modify";
            this.btnSegMod.Click += new System.EventHandler(this.btnSegMod_Click);
            // 
            // btnSequencePlay
            // 
            this.btnSequencePlay.Location = new System.Drawing.Point(112, 395);
            this.btnSequencePlay.Name = "btnSequencePlay";
            this.btnSequencePlay.Size = new System.Drawing.Size(128, 23);
            this.btnSequencePlay.TabIndex = 1;
            this.btnSequencePlay.Text = "Download && Play";
            this.btnSequencePlay.Click += new System.EventHandler(this.btnSequencePlay_Click);
            // 
            // groupRefImages
            // 
            this.groupRefImages.Controls.Add(this.picRefInverterDown);
            this.groupRefImages.Controls.Add(this.picRefInverterUp);
            this.groupRefImages.Controls.Add(this.picRefSPSTDown);
            this.groupRefImages.Controls.Add(this.picRefSPSTUp);
            this.groupRefImages.Controls.Add(this.picRefDPSTDown);
            this.groupRefImages.Controls.Add(this.picRefDPSTUp);
            this.groupRefImages.Controls.Add(this.picRefOutputFilterDown);
            this.groupRefImages.Controls.Add(this.picRefOutputFilterUp);
            this.groupRefImages.Controls.Add(this.picRefOutputBypassDown);
            this.groupRefImages.Controls.Add(this.picRefOutputBypassUp);
            this.groupRefImages.Location = new System.Drawing.Point(32, 216);
            this.groupRefImages.Name = "groupRefImages";
            this.groupRefImages.Size = new System.Drawing.Size(320, 192);
            this.groupRefImages.TabIndex = 6;
            this.groupRefImages.TabStop = false;
            this.groupRefImages.Text = "groupRefImages";
            this.groupRefImages.Visible = false;
            // 
            // picRefInverterDown
            // 
            this.picRefInverterDown.Image = ((System.Drawing.Image)(resources.GetObject("picRefInverterDown.Image")));
            this.picRefInverterDown.Location = new System.Drawing.Point(168, 88);
            this.picRefInverterDown.Name = "picRefInverterDown";
            this.picRefInverterDown.Size = new System.Drawing.Size(48, 32);
            this.picRefInverterDown.TabIndex = 15;
            this.picRefInverterDown.TabStop = false;
            this.picRefInverterDown.Visible = false;
            // 
            // picRefInverterUp
            // 
            this.picRefInverterUp.Image = ((System.Drawing.Image)(resources.GetObject("picRefInverterUp.Image")));
            this.picRefInverterUp.Location = new System.Drawing.Point(112, 88);
            this.picRefInverterUp.Name = "picRefInverterUp";
            this.picRefInverterUp.Size = new System.Drawing.Size(40, 32);
            this.picRefInverterUp.TabIndex = 14;
            this.picRefInverterUp.TabStop = false;
            this.picRefInverterUp.Visible = false;
            // 
            // picRefSPSTDown
            // 
            this.picRefSPSTDown.Image = ((System.Drawing.Image)(resources.GetObject("picRefSPSTDown.Image")));
            this.picRefSPSTDown.Location = new System.Drawing.Point(64, 128);
            this.picRefSPSTDown.Name = "picRefSPSTDown";
            this.picRefSPSTDown.Size = new System.Drawing.Size(40, 32);
            this.picRefSPSTDown.TabIndex = 13;
            this.picRefSPSTDown.TabStop = false;
            this.picRefSPSTDown.Visible = false;
            // 
            // picRefSPSTUp
            // 
            this.picRefSPSTUp.Image = ((System.Drawing.Image)(resources.GetObject("picRefSPSTUp.Image")));
            this.picRefSPSTUp.Location = new System.Drawing.Point(16, 128);
            this.picRefSPSTUp.Name = "picRefSPSTUp";
            this.picRefSPSTUp.Size = new System.Drawing.Size(40, 32);
            this.picRefSPSTUp.TabIndex = 12;
            this.picRefSPSTUp.TabStop = false;
            this.picRefSPSTUp.Visible = false;
            // 
            // picRefDPSTDown
            // 
            this.picRefDPSTDown.Image = ((System.Drawing.Image)(resources.GetObject("picRefDPSTDown.Image")));
            this.picRefDPSTDown.Location = new System.Drawing.Point(64, 96);
            this.picRefDPSTDown.Name = "picRefDPSTDown";
            this.picRefDPSTDown.Size = new System.Drawing.Size(40, 32);
            this.picRefDPSTDown.TabIndex = 11;
            this.picRefDPSTDown.TabStop = false;
            this.picRefDPSTDown.Visible = false;
            // 
            // picRefDPSTUp
            // 
            this.picRefDPSTUp.Image = ((System.Drawing.Image)(resources.GetObject("picRefDPSTUp.Image")));
            this.picRefDPSTUp.Location = new System.Drawing.Point(16, 96);
            this.picRefDPSTUp.Name = "picRefDPSTUp";
            this.picRefDPSTUp.Size = new System.Drawing.Size(40, 32);
            this.picRefDPSTUp.TabIndex = 10;
            this.picRefDPSTUp.TabStop = false;
            this.picRefDPSTUp.Visible = false;
            // 
            // picRefOutputFilterDown
            // 
            this.picRefOutputFilterDown.Image = ((System.Drawing.Image)(resources.GetObject("picRefOutputFilterDown.Image")));
            this.picRefOutputFilterDown.Location = new System.Drawing.Point(64, 56);
            this.picRefOutputFilterDown.Name = "picRefOutputFilterDown";
            this.picRefOutputFilterDown.Size = new System.Drawing.Size(40, 32);
            this.picRefOutputFilterDown.TabIndex = 9;
            this.picRefOutputFilterDown.TabStop = false;
            this.picRefOutputFilterDown.Visible = false;
            // 
            // picRefOutputFilterUp
            // 
            this.picRefOutputFilterUp.Image = ((System.Drawing.Image)(resources.GetObject("picRefOutputFilterUp.Image")));
            this.picRefOutputFilterUp.Location = new System.Drawing.Point(16, 56);
            this.picRefOutputFilterUp.Name = "picRefOutputFilterUp";
            this.picRefOutputFilterUp.Size = new System.Drawing.Size(40, 32);
            this.picRefOutputFilterUp.TabIndex = 8;
            this.picRefOutputFilterUp.TabStop = false;
            this.picRefOutputFilterUp.Visible = false;
            // 
            // picRefOutputBypassDown
            // 
            this.picRefOutputBypassDown.Image = ((System.Drawing.Image)(resources.GetObject("picRefOutputBypassDown.Image")));
            this.picRefOutputBypassDown.Location = new System.Drawing.Point(88, 24);
            this.picRefOutputBypassDown.Name = "picRefOutputBypassDown";
            this.picRefOutputBypassDown.Size = new System.Drawing.Size(64, 24);
            this.picRefOutputBypassDown.TabIndex = 7;
            this.picRefOutputBypassDown.TabStop = false;
            this.picRefOutputBypassDown.Visible = false;
            // 
            // picRefOutputBypassUp
            // 
            this.picRefOutputBypassUp.Image = ((System.Drawing.Image)(resources.GetObject("picRefOutputBypassUp.Image")));
            this.picRefOutputBypassUp.Location = new System.Drawing.Point(16, 24);
            this.picRefOutputBypassUp.Name = "picRefOutputBypassUp";
            this.picRefOutputBypassUp.Size = new System.Drawing.Size(64, 24);
            this.picRefOutputBypassUp.TabIndex = 6;
            this.picRefOutputBypassUp.TabStop = false;
            this.picRefOutputBypassUp.Visible = false;
            // 
            // groupBoxQuickPlay
            // 
            this.groupBoxQuickPlay.Controls.Add(this.btnStop);
            this.groupBoxQuickPlay.Controls.Add(this.cbPredistort);
            this.groupBoxQuickPlay.Controls.Add(this.txtMarkerFilenameCh2);
            this.groupBoxQuickPlay.Controls.Add(this.btnMarkerFilenameCh2);
            this.groupBoxQuickPlay.Controls.Add(this.label3);
            this.groupBoxQuickPlay.Controls.Add(this.txtMarkerFilenameCh1);
            this.groupBoxQuickPlay.Controls.Add(this.btnMarkerFilenameCh1);
            this.groupBoxQuickPlay.Controls.Add(this.label4);
            this.groupBoxQuickPlay.Controls.Add(this.txtWaveformFilename2);
            this.groupBoxQuickPlay.Controls.Add(this.txtWaveformFilename1);
            this.groupBoxQuickPlay.Controls.Add(this.btnQuickPlay);
            this.groupBoxQuickPlay.Controls.Add(this.btnWaveform2Filename);
            this.groupBoxQuickPlay.Controls.Add(this.label2);
            this.groupBoxQuickPlay.Controls.Add(this.btnWaveform1Filename);
            this.groupBoxQuickPlay.Controls.Add(this.label1);
            this.groupBoxQuickPlay.Location = new System.Drawing.Point(8, 16);
            this.groupBoxQuickPlay.Name = "groupBoxQuickPlay";
            this.groupBoxQuickPlay.Size = new System.Drawing.Size(320, 176);
            this.groupBoxQuickPlay.TabIndex = 1;
            this.groupBoxQuickPlay.TabStop = false;
            this.groupBoxQuickPlay.Text = "Quick Play";
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(208, 136);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(64, 23);
            this.btnStop.TabIndex = 18;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // cbPredistort
            // 
            this.cbPredistort.Checked = true;
            this.cbPredistort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPredistort.Location = new System.Drawing.Point(16, 136);
            this.cbPredistort.Name = "cbPredistort";
            this.cbPredistort.Size = new System.Drawing.Size(96, 24);
            this.cbPredistort.TabIndex = 17;
            this.cbPredistort.Text = "PreDistort";
            this.cbPredistort.CheckedChanged += new System.EventHandler(this.cbPredistort_CheckedChanged);
            // 
            // txtMarkerFilenameCh2
            // 
            this.txtMarkerFilenameCh2.Location = new System.Drawing.Point(137, 96);
            this.txtMarkerFilenameCh2.Name = "txtMarkerFilenameCh2";
            this.txtMarkerFilenameCh2.Size = new System.Drawing.Size(143, 20);
            this.txtMarkerFilenameCh2.TabIndex = 14;
            this.txtMarkerFilenameCh2.Text = "";
            this.txtMarkerFilenameCh2.Leave += new System.EventHandler(this.txtMarkerFilenameCh2_Leave);
            this.txtMarkerFilenameCh2.Enter += new System.EventHandler(this.txtMarkerFilenameCh2_Enter);
            // 
            // btnMarkerFilenameCh2
            // 
            this.btnMarkerFilenameCh2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnMarkerFilenameCh2.Location = new System.Drawing.Point(288, 96);
            this.btnMarkerFilenameCh2.Name = "btnMarkerFilenameCh2";
            this.btnMarkerFilenameCh2.Size = new System.Drawing.Size(22, 20);
            this.btnMarkerFilenameCh2.TabIndex = 16;
            this.btnMarkerFilenameCh2.Text = "...";
            this.btnMarkerFilenameCh2.Click += new System.EventHandler(this.btnMarkerFilenameCh2_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(9, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 16);
            this.label3.TabIndex = 15;
            this.label3.Text = "Channel 2 Markers:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMarkerFilenameCh1
            // 
            this.txtMarkerFilenameCh1.Location = new System.Drawing.Point(136, 72);
            this.txtMarkerFilenameCh1.Name = "txtMarkerFilenameCh1";
            this.txtMarkerFilenameCh1.Size = new System.Drawing.Size(144, 20);
            this.txtMarkerFilenameCh1.TabIndex = 10;
            this.txtMarkerFilenameCh1.Text = "";
            this.txtMarkerFilenameCh1.Leave += new System.EventHandler(this.txtMarkerFilenameCh1_Leave);
            this.txtMarkerFilenameCh1.Enter += new System.EventHandler(this.txtMarkerFilenameCh1_Enter);
            // 
            // btnMarkerFilenameCh1
            // 
            this.btnMarkerFilenameCh1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnMarkerFilenameCh1.Location = new System.Drawing.Point(288, 72);
            this.btnMarkerFilenameCh1.Name = "btnMarkerFilenameCh1";
            this.btnMarkerFilenameCh1.Size = new System.Drawing.Size(22, 20);
            this.btnMarkerFilenameCh1.TabIndex = 12;
            this.btnMarkerFilenameCh1.Text = "...";
            this.btnMarkerFilenameCh1.Click += new System.EventHandler(this.btnMarkerFilename_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 16);
            this.label4.TabIndex = 11;
            this.label4.Text = "Channel 1 Markers:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWaveformFilename2
            // 
            this.txtWaveformFilename2.Location = new System.Drawing.Point(136, 48);
            this.txtWaveformFilename2.Name = "txtWaveformFilename2";
            this.txtWaveformFilename2.Size = new System.Drawing.Size(144, 20);
            this.txtWaveformFilename2.TabIndex = 3;
            this.txtWaveformFilename2.Text = "";
            this.txtWaveformFilename2.Leave += new System.EventHandler(this.txtWaveformFilename2_Leave);
            this.txtWaveformFilename2.Enter += new System.EventHandler(this.txtWaveformFilename2_Enter);
            // 
            // txtWaveformFilename1
            // 
            this.txtWaveformFilename1.Location = new System.Drawing.Point(136, 24);
            this.txtWaveformFilename1.Name = "txtWaveformFilename1";
            this.txtWaveformFilename1.Size = new System.Drawing.Size(144, 20);
            this.txtWaveformFilename1.TabIndex = 0;
            this.txtWaveformFilename1.Text = "";
            this.txtWaveformFilename1.Leave += new System.EventHandler(this.txtWaveformFilename1_Leave);
            this.txtWaveformFilename1.Enter += new System.EventHandler(this.txtWaveformFilename1_Enter);
            // 
            // btnQuickPlay
            // 
            this.btnQuickPlay.Location = new System.Drawing.Point(136, 136);
            this.btnQuickPlay.Name = "btnQuickPlay";
            this.btnQuickPlay.Size = new System.Drawing.Size(64, 23);
            this.btnQuickPlay.TabIndex = 6;
            this.btnQuickPlay.Text = "Play";
            this.btnQuickPlay.Click += new System.EventHandler(this.btnQuickPlay_Click);
            // 
            // btnWaveform2Filename
            // 
            this.btnWaveform2Filename.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnWaveform2Filename.Location = new System.Drawing.Point(288, 48);
            this.btnWaveform2Filename.Name = "btnWaveform2Filename";
            this.btnWaveform2Filename.Size = new System.Drawing.Size(22, 20);
            this.btnWaveform2Filename.TabIndex = 5;
            this.btnWaveform2Filename.Text = "...";
            this.btnWaveform2Filename.Click += new System.EventHandler(this.btnWaveform2Filename_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Channel 2 Waveform:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnWaveform1Filename
            // 
            this.btnWaveform1Filename.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnWaveform1Filename.Location = new System.Drawing.Point(288, 24);
            this.btnWaveform1Filename.Name = "btnWaveform1Filename";
            this.btnWaveform1Filename.Size = new System.Drawing.Size(22, 20);
            this.btnWaveform1Filename.TabIndex = 2;
            this.btnWaveform1Filename.Text = "...";
            this.btnWaveform1Filename.Click += new System.EventHandler(this.btnWaveform1Filename_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Channel 1 Waveform:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusBarMain
            // 
            this.statusBarMain.Location = new System.Drawing.Point(0, 561);
            this.statusBarMain.Name = "statusBarMain";
            this.statusBarMain.Size = new System.Drawing.Size(790, 22);
            this.statusBarMain.SizingGrip = false;
            this.statusBarMain.TabIndex = 2;
            this.statusBarMain.Text = "statusBar1";
            this.statusBarMain.DoubleClick += new System.EventHandler(this.statusBarMain_DoubleClick);
            // 
            // menuMain
            // 
            this.menuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemFile,
            this.menuItemInstrument,
            this.menuItemHelp});
            // 
            // menuItemFile
            // 
            this.menuItemFile.Index = 0;
            this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemFileNew,
            this.menuItemFileOpen,
            this.menuItemFileSave,
            this.menuItemFileSaveAs,
            this.menuItem9,
            this.menuItemFileExit});
            this.menuItemFile.Text = "&File";
            // 
            // menuItemFileNew
            // 
            this.menuItemFileNew.Index = 0;
            this.menuItemFileNew.Text = "&New";
            this.menuItemFileNew.Visible = false;
            this.menuItemFileNew.Click += new System.EventHandler(this.menuItemFileNew_Click);
            // 
            // menuItemFileOpen
            // 
            this.menuItemFileOpen.Index = 1;
            this.menuItemFileOpen.Text = "&Open";
            this.menuItemFileOpen.Click += new System.EventHandler(this.menuItemFileOpen_Click);
            // 
            // menuItemFileSave
            // 
            this.menuItemFileSave.Index = 2;
            this.menuItemFileSave.Text = "&Save";
            this.menuItemFileSave.Click += new System.EventHandler(this.menuItemFileSave_Click);
            // 
            // menuItemFileSaveAs
            // 
            this.menuItemFileSaveAs.Index = 3;
            this.menuItemFileSaveAs.Text = "Save &As";
            this.menuItemFileSaveAs.Click += new System.EventHandler(this.menuItemFileSaveAs_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 4;
            this.menuItem9.Text = "-";
            // 
            // menuItemFileExit
            // 
            this.menuItemFileExit.Index = 5;
            this.menuItemFileExit.Text = "E&xit";
            this.menuItemFileExit.Click += new System.EventHandler(this.menuItemFileExit_Click);
            // 
            // menuItemInstrument
            // 
            this.menuItemInstrument.Index = 1;
            this.menuItemInstrument.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemInstrumentBrowse,
            this.menuItemErrorQue});
            this.menuItemInstrument.Text = "&Instrument";
            // 
            // menuItemInstrumentBrowse
            // 
            this.menuItemInstrumentBrowse.Index = 0;
            this.menuItemInstrumentBrowse.Text = "&Browse";
            this.menuItemInstrumentBrowse.Click += new System.EventHandler(this.menuItemInstrumentBrowse_Click);
            // 
            // menuItemErrorQue
            // 
            this.menuItemErrorQue.Index = 1;
            this.menuItemErrorQue.Text = "&Error Queue";
            this.menuItemErrorQue.Click += new System.EventHandler(this.menuItemErrorQue_Click);
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Index = 2;
            this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem12,
            this.menuItemHelpAbout});
            this.menuItemHelp.Text = "&Help";
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 0;
            this.menuItem12.Text = "Arb Help";
            this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
            // 
            // menuItemHelpAbout
            // 
            this.menuItemHelpAbout.Index = 1;
            this.menuItemHelpAbout.Text = "About";
            this.menuItemHelpAbout.Click += new System.EventHandler(this.menuItemHelpAbout_Click);
            // 
            // lblInstrAddr
            // 
            this.lblInstrAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblInstrAddr.Location = new System.Drawing.Point(72, 15);
            this.lblInstrAddr.Name = "lblInstrAddr";
            this.lblInstrAddr.Size = new System.Drawing.Size(242, 24);
            this.lblInstrAddr.TabIndex = 16;
            this.lblInstrAddr.Text = "-";
            this.lblInstrAddr.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.toolTip1.SetToolTip(this.lblInstrAddr, "VISA Address");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblInstrFirmwareVersion);
            this.groupBox2.Controls.Add(this.modelLabel);
            this.groupBox2.Controls.Add(this.modelValue);
            this.groupBox2.Controls.Add(this.lblInstrSerNum);
            this.groupBox2.Controls.Add(this.lblInstrAddr);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Location = new System.Drawing.Point(8, 272);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 288);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Instrument Info";
            // 
            // lblInstrFirmwareVersion
            // 
            this.lblInstrFirmwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblInstrFirmwareVersion.Location = new System.Drawing.Point(72, 56);
            this.lblInstrFirmwareVersion.Name = "lblInstrFirmwareVersion";
            this.lblInstrFirmwareVersion.Size = new System.Drawing.Size(242, 16);
            this.lblInstrFirmwareVersion.TabIndex = 20;
            this.lblInstrFirmwareVersion.Text = "-";
            this.lblInstrFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // modelLabel
            // 
            this.modelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.modelLabel.Location = new System.Drawing.Point(8, 72);
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Size = new System.Drawing.Size(64, 16);
            this.modelLabel.TabIndex = 19;
            this.modelLabel.Text = "Model:";
            this.modelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // modelValue
            // 
            this.modelValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.modelValue.Location = new System.Drawing.Point(72, 72);
            this.modelValue.Name = "modelValue";
            this.modelValue.Size = new System.Drawing.Size(242, 16);
            this.modelValue.TabIndex = 18;
            this.modelValue.Text = "-";
            this.modelValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInstrSerNum
            // 
            this.lblInstrSerNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblInstrSerNum.Location = new System.Drawing.Point(72, 40);
            this.lblInstrSerNum.Name = "lblInstrSerNum";
            this.lblInstrSerNum.Size = new System.Drawing.Size(242, 16);
            this.lblInstrSerNum.TabIndex = 17;
            this.lblInstrSerNum.Text = "-";
            this.lblInstrSerNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(8, 56);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(64, 16);
            this.label18.TabIndex = 15;
            this.label18.Text = "FPGA Ver:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.listbxEnabledOptions);
            this.groupBox6.Location = new System.Drawing.Point(8, 104);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(304, 176);
            this.groupBox6.TabIndex = 14;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Options";
            // 
            // listbxEnabledOptions
            // 
            this.listbxEnabledOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listbxEnabledOptions.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listbxEnabledOptions.Location = new System.Drawing.Point(8, 24);
            this.listbxEnabledOptions.Name = "listbxEnabledOptions";
            this.listbxEnabledOptions.Size = new System.Drawing.Size(288, 147);
            this.listbxEnabledOptions.TabIndex = 0;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(8, 40);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 16);
            this.label19.TabIndex = 13;
            this.label19.Text = "Serial #:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(8, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(64, 16);
            this.label20.TabIndex = 12;
            this.label20.Text = "Address:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // notifyIconErrors
            // 
            this.notifyIconErrors.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconErrors.Icon")));
            this.notifyIconErrors.Text = "";
            // 
            // notifyIconConnected
            // 
            this.notifyIconConnected.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconConnected.Icon")));
            this.notifyIconConnected.Text = "";
            // 
            // notifyIconDisconnected
            // 
            this.notifyIconDisconnected.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconDisconnected.Icon")));
            this.notifyIconDisconnected.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numericUDBurstCount);
            this.groupBox3.Controls.Add(this.lblBurstCount);
            this.groupBox3.Controls.Add(this.rbPlayModeCont);
            this.groupBox3.Controls.Add(this.rbPlayModeBurst);
            this.groupBox3.Controls.Add(this.btnStartBurst);
            this.groupBox3.Location = new System.Drawing.Point(8, 200);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(320, 64);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Play Mode:";
            // 
            // numericUDBurstCount
            // 
            this.numericUDBurstCount.Location = new System.Drawing.Point(168, 38);
            this.numericUDBurstCount.Maximum = new decimal(new int[] {
            1048575,
            0,
            0,
            0});
            this.numericUDBurstCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUDBurstCount.Name = "numericUDBurstCount";
            this.numericUDBurstCount.Size = new System.Drawing.Size(96, 20);
            this.numericUDBurstCount.TabIndex = 14;
            this.numericUDBurstCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUDBurstCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUDBurstCount_KeyPress);
            this.numericUDBurstCount.Click += new System.EventHandler(this.numericUDBurstCount_Click);
            this.numericUDBurstCount.Leave += new System.EventHandler(this.numericUDBurstCount_Leave);
            // 
            // lblBurstCount
            // 
            this.lblBurstCount.Enabled = false;
            this.lblBurstCount.Location = new System.Drawing.Point(112, 35);
            this.lblBurstCount.Name = "lblBurstCount";
            this.lblBurstCount.Size = new System.Drawing.Size(56, 23);
            this.lblBurstCount.TabIndex = 13;
            this.lblBurstCount.Text = "Count:";
            this.lblBurstCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbPlayModeCont
            // 
            this.rbPlayModeCont.Location = new System.Drawing.Point(16, 14);
            this.rbPlayModeCont.Name = "rbPlayModeCont";
            this.rbPlayModeCont.Size = new System.Drawing.Size(112, 24);
            this.rbPlayModeCont.TabIndex = 10;
            this.rbPlayModeCont.Text = "Continuous";
            this.rbPlayModeCont.Click += new System.EventHandler(this.rbPlayModeCont_Click);
            // 
            // rbPlayModeBurst
            // 
            this.rbPlayModeBurst.Location = new System.Drawing.Point(16, 34);
            this.rbPlayModeBurst.Name = "rbPlayModeBurst";
            this.rbPlayModeBurst.Size = new System.Drawing.Size(96, 24);
            this.rbPlayModeBurst.TabIndex = 11;
            this.rbPlayModeBurst.Text = "Burst";
            this.rbPlayModeBurst.Click += new System.EventHandler(this.rbPlayModeBurst_Click);
            // 
            // btnStartBurst
            // 
            this.btnStartBurst.Location = new System.Drawing.Point(264, 38);
            this.btnStartBurst.Name = "btnStartBurst";
            this.btnStartBurst.Size = new System.Drawing.Size(48, 20);
            this.btnStartBurst.TabIndex = 14;
            this.btnStartBurst.Text = "Start";
            this.btnStartBurst.Click += new System.EventHandler(this.btnStartBurst_Click);
            // 
            // formMain
            // 
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(790, 583);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.statusBarMain);
            this.Controls.Add(this.groupBoxQuickPlay);
            this.Controls.Add(this.tabcntrlConfig);
            this.Controls.Add(this.groupRefImages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.menuMain;
            this.Name = "formMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "N8241 Control Utility";
            this.Load += new System.EventHandler(this.formMain_Load);
            this.tabcntrlConfig.ResumeLayout(false);
            this.tabpageOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUDGainCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDOffsetCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDGainCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDOffsetCH1)).EndInit();
            this.tabpageMarkers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mkr6Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr6PulseWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr5Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr5PulseWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr4Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr4PulseWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr3Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr3PulseWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr2Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr2PulseWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr1Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkr1PulseWidth)).EndInit();
            this.tabpageClock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.interpolationTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDClockExtClkFreq)).EndInit();
            this.tabpageTriggers.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trig6Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDTriggerThdB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDTriggerThdA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trig4Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trig3Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trig2Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trig1Delay)).EndInit();
            this.tabpageSequencer.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupRefImages.ResumeLayout(false);
            this.groupBoxQuickPlay.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUDBurstCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
