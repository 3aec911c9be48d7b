/*
 * Builds the application's main window: it declares the window's controls, the instrument object,
 * the dialogs and a set of numeric limits, and supplies the constructor and Dispose. The
 * constructor runs in a fixed order: it starts a performance timer, builds the designer controls
 * and then the custom setup, and optionally shows a splash screen. It then creates the instrument
 * and attaches its error handler, builds the reusable dialogs and status bar panels, and finally
 * calls InitializeScreenObjects. The splash screen is repainted between these stages. Dispose
 * releases the designer's component container before handing off to the base form.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace N6030_Control_Utility
{
	public partial class formMain : System.Windows.Forms.Form
	{
		//constants
		private const string RELEASE_DATE = "23-April-2007";

		#region Windows Form Design Objects
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.PictureBox picOutputBypassCH1;
		private System.Windows.Forms.GroupBox groupRefImages;
		private System.Windows.Forms.PictureBox picRefOutputBypassDown;
		private System.Windows.Forms.PictureBox picRefOutputBypassUp;
		private System.Windows.Forms.PictureBox picRefOutputFilterUp;
		private System.Windows.Forms.PictureBox picRefOutputFilterDown;
		private System.Windows.Forms.PictureBox picRefDPSTDown;
		private System.Windows.Forms.PictureBox picRefDPSTUp;
		private System.Windows.Forms.PictureBox picRefSPSTDown;
		private System.Windows.Forms.PictureBox picRefSPSTUp;
		private System.Windows.Forms.PictureBox picOutput;
		private System.Windows.Forms.PictureBox picRefInverterDown;
		private System.Windows.Forms.PictureBox picRefInverterUp;
		private System.Windows.Forms.PictureBox picOutputBypassCH2;
		private System.Windows.Forms.PictureBox picOutputFilterCH1;
		private System.Windows.Forms.PictureBox picOutputFilterCH2;
		private System.Windows.Forms.PictureBox picOutputFilter500CH1;
		private System.Windows.Forms.PictureBox picOutputFilter250CH1;
		private System.Windows.Forms.PictureBox picOutputFilter250CH2;
		private System.Windows.Forms.PictureBox picOutputFilter500CH2;
		private System.Windows.Forms.PictureBox picOutputPosCH1;
		private System.Windows.Forms.PictureBox picOutputNegCH1;
		private System.Windows.Forms.PictureBox picClockRef;
		private System.Windows.Forms.PictureBox picClockSample;
		private System.Windows.Forms.PictureBox picMarkerInvM1;
		private System.Windows.Forms.PictureBox picMarkerInvM3;
		private System.Windows.Forms.PictureBox picMarkerInvM4;
		private System.Windows.Forms.PictureBox picMarkerInvM2;
		private System.Windows.Forms.PictureBox picTriggerInvT1;
		private System.Windows.Forms.TextBox txtWaveformFilename2;
		private System.Windows.Forms.TextBox txtWaveformFilename1;
        private System.Windows.Forms.Label labelSampleClock;
        
        
        
        private System.Windows.Forms.Button btnQuickPlay;
		private System.Windows.Forms.Label lblInstrSerNum;
		private System.Windows.Forms.Label lblInstrAddr;
		private System.Windows.Forms.TabControl tabcntrlConfig;
		private System.Windows.Forms.TabPage tabpageOutput;
		private System.Windows.Forms.TabPage tabpageClock;
		private System.Windows.Forms.TabPage tabpageMarkers;
		private System.Windows.Forms.TabPage tabpageTriggers;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.CheckBox cbActiveAmpCH1;
		private System.Windows.Forms.NumericUpDown numericUDOffsetCH1;
		private System.Windows.Forms.NumericUpDown numericUDGainCH1;
		private System.Windows.Forms.NumericUpDown numericUDGainCH2;
		private System.Windows.Forms.CheckBox cbActiveAmpCH2;
		private System.Windows.Forms.NumericUpDown numericUDOffsetCH2;
		private System.Windows.Forms.ComboBox comboBoxMarkerSource1;
		private System.Windows.Forms.ComboBox comboBoxMarkerSource2;
		private System.Windows.Forms.ComboBox comboBoxMarkerSource3;
		private System.Windows.Forms.NumericUpDown numericUDTriggerThdA;
		private System.Windows.Forms.PictureBox picTriggerInvT4;
		private System.Windows.Forms.PictureBox picTriggerInvT3;
		private System.Windows.Forms.PictureBox picTriggerInvT2;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown numericUDTriggerThdB;
		private System.Windows.Forms.MainMenu menuMain;
		private System.Windows.Forms.PictureBox picOutputNegCH2;
		private System.Windows.Forms.PictureBox picOutputPosCH2;
		private System.Windows.Forms.PictureBox picClock;
		/// <summary>
		/// Container filled by the designer for components such as the tooltip and notify icons;
		/// Dispose releases it, so components added to it need no separate cleanup here.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox comboBoxMarkerSource4;
		private System.Windows.Forms.NumericUpDown numericUDClockExtClkFreq;
		private System.Windows.Forms.Button btnWaveform2Filename;
		private System.Windows.Forms.Button btnWaveform1Filename;
		private System.Windows.Forms.OpenFileDialog openDataFileDialog;
        private System.Windows.Forms.MenuItem menuItemFile;
        private System.Windows.Forms.MenuItem menuItemFileNew;
        private System.Windows.Forms.MenuItem menuItemFileOpen;
        private System.Windows.Forms.MenuItem menuItemFileSave;
        private System.Windows.Forms.MenuItem menuItemFileSaveAs;
		private System.Windows.Forms.MenuItem menuItemFileExit;
		private System.Windows.Forms.MenuItem menuItemInstrument;
        private System.Windows.Forms.MenuItem menuItemHelp;
        private System.Windows.Forms.MenuItem menuItemHelpAbout; 
		private System.Windows.Forms.MenuItem menuItemInstrumentBrowse;
		private System.Windows.Forms.SaveFileDialog saveStateFileDialog;
		private System.Windows.Forms.StatusBar statusBarMain;
		private System.Windows.Forms.Label lblInstrFirmwareVersion;
		private System.Windows.Forms.NotifyIcon notifyIconErrors;
        private System.Windows.Forms.NotifyIcon notifyIconConnected;
		private System.Windows.Forms.NotifyIcon notifyIconDisconnected;
		private System.Windows.Forms.MenuItem menuItemErrorQue;
		private System.Windows.Forms.ContextMenu contextMenuSegmentList;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtMarkerFilenameCh1;
		private System.Windows.Forms.Button btnMarkerFilenameCh1;
        private System.Windows.Forms.TextBox txtMarkerFilenameCh2;
		private System.Windows.Forms.Button btnMarkerFilenameCh2;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.ListView lvSegmentList;
		private System.Windows.Forms.Button btnSegAdd;
		private System.Windows.Forms.Button btnSegRemove;
		private System.Windows.Forms.Button btnSegMod;
        private System.Windows.Forms.Button btnSequencePlay;
		private System.Windows.Forms.TabPage tabpageSequencer;
		private System.Windows.Forms.Button btnSeqDown;
		private System.Windows.Forms.Button btnSeqAdd;
		private System.Windows.Forms.Button btnSeqRemove;
		private System.Windows.Forms.ListView lvSequenceList;
		private System.Windows.Forms.Button btnSeqUp;
		private System.Windows.Forms.Button btnSeqMod;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.NumericUpDown numericUDBurstCount;
		private System.Windows.Forms.Label lblBurstCount;
		private System.Windows.Forms.RadioButton rbPlayModeCont;
		private System.Windows.Forms.RadioButton rbPlayModeBurst;
        private System.Windows.Forms.Button btnStartBurst;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button btnSeqReset;
		private System.Windows.Forms.Button btnSegReset;
		private System.Windows.Forms.GroupBox groupBoxQuickPlay;
		private System.Windows.Forms.CheckBox cbPredistort;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.ComboBox startTrigCBox;
		private System.Windows.Forms.Label startTrigLabel;
		private System.Windows.Forms.Label holdTrigLabel;
		private System.Windows.Forms.ComboBox holdTrigCBox;
		private System.Windows.Forms.ComboBox stopTrigCBox;
		private System.Windows.Forms.Label stopTrigLabel;
		private System.Windows.Forms.Label resumeTrigLabel;
		private System.Windows.Forms.ComboBox resumeTrigCBox;
		private System.Windows.Forms.Label scenJumpTrigLabel;
		private System.Windows.Forms.ComboBox scenAdvTrigCBox;
		private System.Windows.Forms.Label wfmAdvTrigLabel;
		private System.Windows.Forms.Label scenAdvTrigLabel;
		private System.Windows.Forms.ComboBox wfmAdvTrigCBox;
		private System.Windows.Forms.ComboBox scenJumpTrigCBox;
		private System.Windows.Forms.NumericUpDown mkr1PulseWidth;
		private System.Windows.Forms.Label mkr1PulseWidthUnit;
		private System.Windows.Forms.NumericUpDown mkr1Delay;
		private System.Windows.Forms.Label mkr1DelayUnit;
		private System.Windows.Forms.NumericUpDown mkr2Delay;
		private System.Windows.Forms.NumericUpDown mkr3PulseWidth;
		private System.Windows.Forms.NumericUpDown mkr3Delay;
		private System.Windows.Forms.NumericUpDown mkr4PulseWidth;
		private System.Windows.Forms.NumericUpDown mkr4Delay;
		private System.Windows.Forms.Label mkr2DelayUnit;
		private System.Windows.Forms.Label mkr2PulseWidthUnit;
		private System.Windows.Forms.Label mkr3DelayUnit;
		private System.Windows.Forms.Label mkr3PulseWidthUnit;
		private System.Windows.Forms.Label mkr4DelayUnit;
		private System.Windows.Forms.Label mkr4PulseWidthUnit;
		private System.Windows.Forms.NumericUpDown trig1Delay;
		private System.Windows.Forms.Label trig1DelayUnit;
		private System.Windows.Forms.NumericUpDown trig2Delay;
		private System.Windows.Forms.Label trig2DelayUnit;
		private System.Windows.Forms.NumericUpDown trig3Delay;
		private System.Windows.Forms.Label trig3DelayUnit;
		private System.Windows.Forms.NumericUpDown trig4Delay;
		private System.Windows.Forms.Label trig4DelayUnit;
		private System.Windows.Forms.NumericUpDown mkr2PulseWidth;
		private System.Windows.Forms.ComboBox syncClockModeCBox;
		private System.Windows.Forms.PictureBox syncClkInDisabled;
		private System.Windows.Forms.PictureBox syncClkInEnabled;
		private System.Windows.Forms.PictureBox intClkOutUp;
		private System.Windows.Forms.PictureBox intClkOutLine;
		private System.Windows.Forms.PictureBox intClkOutOpen;
		private System.Windows.Forms.PictureBox syncClkOutUp;
		private System.Windows.Forms.PictureBox syncClkOutLine;
		private System.Windows.Forms.PictureBox syncClkOutOpen;
		private System.Windows.Forms.PictureBox spstUp;
		private System.Windows.Forms.CheckBox seqPredistortCheckBox;
		private System.Windows.Forms.Button btnSequenceStop;
		private System.Windows.Forms.Label modelLabel;
        private System.Windows.Forms.ListBox listbxEnabledOptions;            
		private System.Windows.Forms.Label modelValue;
		private System.Windows.Forms.Label interpolationRateLabel;
		private System.Windows.Forms.TextBox interpolRateValue;
		private System.Windows.Forms.TrackBar interpolationTrackBar;
		private System.Windows.Forms.PictureBox spstDown;
		private System.Windows.Forms.StatusBarPanel panelText;
		private System.Windows.Forms.StatusBarPanel panelIcon;
		private System.Windows.Forms.PictureBox picTriggers;
		private System.Windows.Forms.PictureBox picMarkers;
		private System.Windows.Forms.ComboBox comboBoxTrigSrc;
		private System.Windows.Forms.NumericUpDown trig6Delay;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.PictureBox picTriggerInvT6;
		private System.Windows.Forms.ComboBox comboBoxBPMkrSource1;
		private System.Windows.Forms.ComboBox comboBoxBPMkrSource2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown mkr6Delay;
		private System.Windows.Forms.NumericUpDown mkr6PulseWidth;
		private System.Windows.Forms.PictureBox picMarkerInvM6;
		private System.Windows.Forms.ComboBox comboBoxMarkerSource6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown mkr5Delay;
		private System.Windows.Forms.NumericUpDown mkr5PulseWidth;
		private System.Windows.Forms.PictureBox picMarkerInvM5;
		private System.Windows.Forms.ComboBox comboBoxMarkerSource5;
		#endregion

		/// <summary>
		/// Instrument object, created in the constructor before any dialog; its error event is
		/// routed to Errors_errorEvent, so instrument errors reach the form through that handler
		/// and not through return values.
		/// </summary>
		private N6030Instrument arb;
		/// <summary>
		/// These increments, maxima and minima start at zero as fields and nothing in this file
		/// assigns them, so code that uses them as control limits must run after they have been
		/// set.
		/// </summary>
		private double trigDelayIncrement;
		private double mkrDelayIncrement;
		private double mkrPulseWidthIncrement;
		private double trigDelayMax;
		private double mkrDelayMax;
		private double mkrDelayMin;
		private double mkrPulseWidthMax;
		private int interpolationRatioMin;
		private int interpolationRatioMax;
		
		/// <summary>
		/// Starts false.
		/// </summary>
		private bool updatingPanels = false;
		/// <summary>
		/// The constructor does not create the sync, DDS-arm, DDS list and view, or about dialogs,
		/// so they remain null until assigned and any use must expect that.
		/// </summary>
		private SyncTriggerDialog syncTrigDlg;
		private SyncSetupDialog syncSetupDlg;
		private DdsArmDialog ddsArmDlg;
		private GenericMessageDialog invalidDataWarningDialog;
		private System.Collections.ArrayList ddsList;
		private DdsListView ddsView;
        private formDdsSequenceInput ddsSeqInputDlg;
		private formHelpAbout aboutDlg;
        private openArbDlg openArb;
		private formExtClockFreqDialog extFreqDlg;
		private formErrorQue errorQueDlg;      
        private formSegmentEdit segmentDlg;
		private formLoopCount repCountDlg;	
		/// <summary>
		/// Assigned only when the constructor is asked to show a splash screen; otherwise it stays
		/// null, which is why each use in the constructor is guarded by the same flag.
		/// </summary>
		private formSplashScreen splashScreen;
		
		/// <summary>
		/// Created as the very first step of construction, labelled "gui", so it exists before any
		/// other setup that might use it.
		/// </summary>
		private windowsTest.CCodeTimer perfTimer;

        /// <summary>
        /// showSplashScreen decides whether a splash window is created and repainted while the
        /// slower setup steps below run; passing false leaves splashScreen null.
        /// </summary>
        public formMain(bool showSplashScreen)
		{
			//for performance testing
			this.perfTimer = new windowsTest.CCodeTimer("gui");

			//Required for Windows Form Designer support
			InitializeComponent();
			// Runs after InitializeComponent because it relies on the designer controls already
			// existing; swapping the two calls would leave it working on null fields.
			formMain_InitializeCustom();

			// The splash is shown only after the designer controls are built, so the delay it
			// covers is mainly the instrument and dialog creation that follows.
			if(showSplashScreen)
			{
				// Show makes the window visible, and Refresh forces an immediate repaint. The
				// application's message loop is not running while the constructor executes, so
				// without the explicit repaint the splash could appear blank.
				this.splashScreen = new formSplashScreen();
				this.splashScreen.Show();
				this.splashScreen.Refresh();
			}
			// The instrument is created before the error handler is attached on the next
			// statement, so errors raised while this constructor itself runs cannot reach the
			// form.
			this.arb = new N6030Instrument();
			//connect to error event handler 
			this.arb.Errors.errorEvent += new N6030ErrorEventHandler(Errors_errorEvent);
		
			// Each guarded Refresh repaints the splash after a slow stage, keeping it drawn while
			// the constructor still holds the UI thread.
			if(showSplashScreen)
			{
				this.splashScreen.Refresh();
			}

            // The dialogs below are built once here and kept in fields, so later code reuses the
            // same instance each time instead of constructing a new one.
            this.ddsSeqInputDlg = new formDdsSequenceInput();

            // The text is split over two lines by the embedded newline, so the warning shows two
            // sentences on separate lines.
            string message = "End amplitude or end frequency is invalid.\n";
			message += "Please check the sequence table for details.";

			// Built once with a fixed title and message, so the same warning instance is shown
			// every time invalid sequence data is found.
			this.invalidDataWarningDialog = new GenericMessageDialog("Warning Dialog",message);
            
            // Creating these four dialogs up front moves their setup cost into startup, while the
            // splash screen is still visible.
            this.extFreqDlg = new formExtClockFreqDialog();
			this.errorQueDlg = new formErrorQue();            
            this.segmentDlg = new formSegmentEdit();
			this.repCountDlg = new formLoopCount();

            // Fresh status bar panel objects are assigned here, after InitializeComponent and the
            // custom setup have already run.
            this.panelText = new StatusBarPanel();
			this.panelIcon = new StatusBarPanel();

            // Built together with the other dialogs, before the final screen setup runs.
            this.openArb = new openArbDlg();
            
            // Last splash repaint before the final screen setup, which the splash keeps covering.
            if(showSplashScreen)
			{
				this.splashScreen.Refresh();
			}

			// Called last because it may rely on everything created above: the instrument, the
			// dialogs and the status bar panels.
			this.InitializeScreenObjects();
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only when Dispose is called explicitly; on the finalizer path it
			// is false, and managed components are left alone because they may already have been
			// finalized.
			if( disposing )
			{
				// components stays null when the designer added nothing to the container, so the
				// check avoids a null reference during disposal.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always runs, whatever the value of disposing, so the base form releases its own
			// window handle and resources in both cases.
			base.Dispose( disposing );
		}
	}
}
