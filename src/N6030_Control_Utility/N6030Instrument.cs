using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace N6030_Control_Utility
{
	/// <summary>
	/// This class implements all the driver specific fuctionality in addition to mode specific fuctionality associated with
	/// sequence building through configuration panels of UI such as port configuration, hardware configuration, synchronization
	/// configuration and ready calls to play quick play session and advanced sequence sessions.
    /// </summary>
    [Serializable()]
    public class N6030Instrument : ISerializable
    {
    	// Min, Max and Default values in case the driver is not connected.
    	[NonSerialized()]private const double N6030_OFFLINE_GAIN_MAX_NONSE   = .50;
    	/// <summary>
    	/// Offline gain limits. The _SE pair is used when the cached channel is neither amplified
    	/// nor differential, the _NONSE pair otherwise. When a connected range query fails, the
    	/// Gain Max getters return the NONSE maximum and the Gain Min getters return the SE
    	/// minimum, which gives the widest span, 0.17 to 0.50.
    	/// </summary>
    	[NonSerialized()]private const double N6030_OFFLINE_GAIN_MIN_NONSE   = .34;
    	[NonSerialized()]private const double N6030_OFFLINE_GAIN_MAX_SE      = .25;
    	[NonSerialized()]private const double N6030_OFFLINE_GAIN_MIN_SE      = .17;

    	/// <summary>
    	/// Offset limits returned by the Offset Max/Min getters when disconnected or when the
    	/// driver's range query fails. OutputCh1Gain and OutputCh2Gain clamp the current offset to
    	/// whichever limits those getters return.
    	/// </summary>
    	[NonSerialized()]private const double N6030_OFFLINE_OFFSET_MAX       = 1.00;
    	[NonSerialized()]private const double N6030_OFFLINE_OFFSET_MIN       = -1.00;

    	/// <summary>
    	/// Marker timing limits returned by GetMarkerPulseWidthMax, GetMarkerDelayMax and
    	/// GetMarkerDelayMin when disconnected, when the range query fails, or when the driver
    	/// reports that bound as not valid. The delay minimum is negative, so a marker delay range
    	/// may start below zero.
    	/// </summary>
    	[NonSerialized()]private const double N6030_OFFLINE_MKR_PULSE_WIDTH_MAX  =  0.40320e-6;
    	[NonSerialized()]private const double N6030_OFFLINE_MKR_DELAY_MAX        =  0.40160e-6;
    	[NonSerialized()]private const double N6030_OFFLINE_MKR_DELAY_MIN        = -0.00640e-6;

    	/// <summary>
    	/// Returned by GetTriggerDelayMax in the same three cases: offline, a failed query, or a
    	/// maximum the driver marks as not valid.
    	/// </summary>
    	[NonSerialized()]private const double N6030_OFFLINE_TRIG_DELAY_MAX       =  1.63200e-6;

        /// <summary>
        /// Array sizes used throughout. There are 6 trigger and 6 marker slots, indexed 0 to 5 here
        /// and sent to the driver as names "1" to "6". triggerAssignment has 7 slots, but only the
        /// first 4 are saved and restored. intOptionList has 6 entries, and optionList holds one
        /// fewer readable string.
        /// </summary>
        [NonSerialized()]private const int N6030_NUM_OF_TRIGGERS                =   6;
        [NonSerialized()]private const int N6030_NUM_OF_GUI_TRIG_SOURCES        =   4;
        [NonSerialized()]private const int N6030_NUM_OF_PROG_TRIG_SOURCES       =   7;
        [NonSerialized()]private const int N6030_NUM_OF_MARKERS                 =   6;
        [NonSerialized()]private const int N6030_NUM_OF_OPTIONS                 =   6;
        [NonSerialized()]private const int numLxiEvents                 =   17;

        // Min, Max and Default values for DDS arbs
        [NonSerialized()]private const double N6030_OFFLINE_DDS_INIT_PHASE_MAX  = 180.00;
        /// <summary>
        /// DDS offline ranges and step sizes. initialize copies them into the dds* fields, and
        /// GetDdsMinMax and GetDdsQuanta return them until a connected driver overwrites those
        /// fields.
        /// </summary>
        [NonSerialized()]private const double N6030_OFFLINE_DDS_INIT_PHASE_MIN  = -180.00;
        [NonSerialized()]private const double N6030_OFFLINE_DDS_INIT_PHASE_QUANTA   = 2.1457672119140625E-005;

        [NonSerialized()]private const double N6030_OFFLINE_DDS_INIT_FREQ_MAX   = 625000000;
        [NonSerialized()]private const double N6030_OFFLINE_DDS_INIT_FREQ_MIN   = -625000000;
        [NonSerialized()]private const double N6030_OFFLINE_DDS_INIT_FREQ_QUANTA    = 0.0011368683772161603;

        [NonSerialized()]private const double N6030_OFFLINE_DDS_FREQ_SLOPE_MAX  = 46566000000;
        [NonSerialized()]private const double N6030_OFFLINE_DDS_FREQ_SlOPE_MIN  = -46566000000;
        [NonSerialized()]private const double N6030_OFFLINE_DDS_FREQ_SlOPE_QUANTA   = 1.3552527156068805;

        [NonSerialized()]private const double N6030_OFFLINE_DDS_INIT_AMP_MAX    = 1.0;
        [NonSerialized()]private const double N6030_OFFLINE_DDS_INIT_AMP_MIN    = -1.0;
        [NonSerialized()]private const double N6030_OFFLINE_DDS_INIT_AMP_QUANTA = 8.429288864135742E-008;

        /// <summary>
        /// The amplitude-slope maximum, 1250000000, is also used as the internal sample clock
        /// frequency: initialize, the serialization constructor, the ClockExtSampleClock setter,
        /// SampleClockFreq and SampleRateClock all take it from this constant.
        /// </summary>
        [NonSerialized()]private const double N6030_OFFLINE_DDS_AMP_SLOPE_MAX  = 1250000000;
        [NonSerialized()]private const double N6030_OFFLINE_DDS_AMP_SlOPE_MIN  = -1250000000;
        [NonSerialized()]private const double N6030_OFFLINE_DDS_AMP_SlOPE_QUANTA   = 0.0257241481449455;

        /// <summary>
        /// Interpolation ratio bounds. initialize uses 1 and 1024. The serialization constructor
        /// falls back to 1024 in DDS mode when a file lacks the key. GetInterpolationRatioDomain
        /// lists powers-of-two steps down from the maximum.
        /// </summary>
        [NonSerialized()]private const int N6030_OFFLINE_DDS_INTERPOLATION_RATIO_MIN    = 1;
        [NonSerialized()]private const int N6030_OFFLINE_DDS_INTERPOLATION_RATIO_MAX   = 1024;
        [NonSerialized()]private const int N6030_OFFLINE_DDS_INTERPOLATION_RATIO_QUANTA = 2;

        /// <summary>
        /// Only the public constructor creates driver, Errors and WaveformFiles. The serialization
        /// constructor leaves them null, so a deserialized instance can only be read through paths
        /// that stay disconnected.
        /// </summary>
        [NonSerialized()]private Agilent.Api.N6030A.IVI_C.IVI_C_Functions driver;
        [NonSerialized()]public ErrorQue Errors;
        [NonSerialized()]public WaveformFileFunctions WaveformFiles;

        /// <summary>
        /// isConnected gates each driver call in the accessors below. instrHandle is the session
        /// handle returned by Init or InitWithOptions, and Disconnect and ClearState set it back to
        /// 0.
        /// </summary>
        [NonSerialized()]private bool isConnected;
        [NonSerialized()]private uint instrHandle;
        /// <summary>
        /// isPlaying is set by StartPlaying and by the play paths. It is cleared by Stop,
        /// clearAllWfms and a 0x3FFA4003 status from mode changes. The InterpolationRatio and
        /// ClockExtSampleClockFreq setters read it to pause and restart generation, and
        /// CheckForStop reports it.
        /// </summary>
        [NonSerialized()]private bool isPlaying;
        /// <summary>
        /// wfmsReady is true after a successful download. Changing a quick play filename or a
        /// sequence list clears it, so the next start re-downloads; the same flag serves the quick
        /// play and the sequence paths. ddsScenarioReady is true only after basicDdsSeqArmSeq has
        /// initiated generation.
        /// </summary>
        [NonSerialized()]private bool wfmsReady;
        [NonSerialized()]private bool ddsScenarioReady;
        /// <summary>
        /// Local copies of the waveform granularity and minimum length. Connect and OpenDdsSession
        /// replace them with the instrument's values and forward them to WaveformFiles, which uses
        /// them to check files.
        /// </summary>
        [NonSerialized()]private int waveformQuantum    = 8;
        [NonSerialized()]private int minWaveformSize    = 128;
        /// <summary>
        /// Scratch for driver.GetErrorInfo in catch blocks. Each failure overwrites these before
        /// the message is added to Errors, so they hold only the most recent driver error.
        /// </summary>
        [NonSerialized()]private string lastErrorMsg;
        [NonSerialized()]private int lastErrorCode;
        [NonSerialized()]private int secondaryErrorCode;

        /// <summary>
        /// "N/A" until Connect or OpenDdsSession fills serialNumber and model from the driver;
        /// nothing in this class replaces calDate.
        /// </summary>
        [NonSerialized()]private string serialNumber;
        [NonSerialized()]private string calDate;
        [NonSerialized()]private string model;
        /// <summary>
        /// optionList holds the 5 readable strings built by parseOptionList. intOptionList holds
        /// the raw option values, indexed by the driver's OptionId enum in HasDdsOption and
        /// isHalfRate.
        /// </summary>
        [NonSerialized()]private string[] optionList;
        [NonSerialized()]private int[] intOptionList;

        /// <summary>
        /// SaveState does nothing while stateFilename is "", and LoadState opens it directly.
        /// </summary>
        [NonSerialized()]private string stateFilename;
        [NonSerialized()]private string address;

        /// <summary>
        /// The quick play filenames are persisted. Each lastX/lastXTime pair records the name and
        /// file write time at the last change check, so wfm1Changed and its siblings can detect a
        /// renamed or rewritten file.
        /// </summary>
        private string quickPlayWaveform1filename;
        [NonSerialized()]private string lastWfm1;

        private string quickPlayWaveform2filename;
        [NonSerialized()]private string lastWfm2;

        private string quickPlayMarker1filename;
        [NonSerialized()]private string lastMkr1;

        private string quickPlayMarker2filename;
        [NonSerialized()]private string lastMkr2;

        /// <summary>
        /// DateTime.MinValue means that no existing file was recorded for that slot.
        /// </summary>
        [NonSerialized()]private System.DateTime lastWfm1Time;
        [NonSerialized()]private System.DateTime lastWfm2Time;
        [NonSerialized()]private System.DateTime lastMkr1Time;
        [NonSerialized()]private System.DateTime lastMkr2Time;

        /// <summary>
        /// -1 means that nothing is downloaded for that channel. QuickPlayDownloadAndPlay forces a
        /// download when a handle is -1 while its filename is set.
        /// </summary>
        [NonSerialized()]private int quickPlayWfm1Handle;
        [NonSerialized()]private int quickPlayWfm2Handle;

        /// <summary>
        /// The segment and sequence lists are persisted; the driver handles are not. A handle of 0
        /// means that no sequence or scenario has been created in the current session.
        /// </summary>
        private SegmentItem[] basicSeqSegmentList;
        private SegmentItem[] basicDdsSeqSegmentList;
        private SequenceItem[] basicSeqSequenceList;
        private DdsSequenceItem[] basicDdsSeqSequenceList;
        [NonSerialized()]private int basicSeqSeqHandle;
        [NonSerialized()]private int basicDdsSeqSeqHandle;
        [NonSerialized()]private int ddsScenarioHandle;

        /// <summary>
        /// Burst settings. playModeBurstCount is pushed again each time burst mode is switched on
        /// while connected.
        /// </summary>
        private bool playModeBurst;
        private int playModeBurstCount;
        private bool predistort;

        /// <summary>
        /// Channel 1 cache. Differential and amplified are two views of one driver output-mode
        /// attribute, so the setters keep at most one of them true.
        /// </summary>
        private bool outputCh1Enabled;
        private bool outputCh1Differential;
        private bool outputCh1Amplified;
        private bool outputCh1Filtered;
        private bool outputCh1FullRateFilter;
        private double outputCh1Gain;
        private double outputCh1Offset;

        private bool outputCh2Enabled;
        private bool outputCh2Differential;
        private bool outputCh2Amplified;
        private bool outputCh2Filtered;
        private bool outputCh2FullRateFilter;
        private double outputCh2Gain;
        private double outputCh2Offset;

        /// <summary>
        /// Clock cache. clockExtSampleClockFreq is also reset by the OptionList setter to 625 MHz
        /// or 1.25 GHz, depending on the sample rate option.
        /// </summary>
        private bool clockExtRef;
        private bool clockExtSampleClock;
        private double clockExtSampleClockFreq;

        /// <summary>
        /// Trigger cache indexed by trigger slot or by TriggerAssignments destination.
        /// triggerAssignment stores the UI source index 0 to 5, not the driver enum value.
        /// </summary>
        private double triggerThresholdA;
        private double triggerThresholdB;
        private bool[] triggerInverted;
        private int[] triggerAssignment;
        private double[] triggerDelayAssignment;
        /// <summary>
        /// Last values read from the driver; they are not persisted and are refreshed by the Get...
        /// methods.
        /// </summary>
        [NonSerialized()]private double triggerDelayIncrement;
        [NonSerialized()]private double triggerDelayMax;

		/// <summary>
		/// lxiTrigSource stores the driver-side name, with "EXT" standing for the UI's "Trigger
		/// In". The two marker event sources use "EXT" for "Trigger Out", and "" means no event is
		/// assigned.
		/// </summary>
		private string lxiTrigSource;
        private string lxiMarkerEventSrc1;
        private string lxiMarkerEventSrc2;
        /// <summary>
        /// Filled in initialize with 17 LXI event names.
        /// </summary>
        [NonSerialized()]private string[] lxiEventList;

        /// <summary>
        /// Marker cache indexed 0 to 5. The driver is addressed with 1-based repeated capability
        /// names.
        /// </summary>
        private bool[] markerInverted;
        private int[] markerAssignment;
        private double[] markerDelayAssignment;
        private double[] markerPulseWidthAssignment;
        /// <summary>
        /// Filled by GetMarkerDelayIncrement and GetMarkerPulseWidthIncrement; they stay 0 until
        /// one of those is called while connected.
        /// </summary>
        [NonSerialized()]private double markerDelayIncrement;
        [NonSerialized()]private double markerPulseWidthIncrement;

        /// <summary>
        /// Holds one of the integer constants in N6030_Control_Utility.SyncClockMode: Disabled,
        /// Master or any other value, which the setter treats as slave.
        /// </summary>
        private int syncClockMode;
        private bool syncClkOut;

        /// <summary>
        /// Only cached; no code in this class sends it to the instrument.
        /// </summary>
        private bool intClkOut;

        /// <summary>
        /// ddsMode selects DDS behaviour in the trigger, sequence and load paths. Connect clears
        /// it, OpenDdsSession sets it, and the DdsMode getter refreshes it from the driver.
        /// </summary>
        private bool ddsMode;
        private int interpolationRatio;

        /// <summary>
        /// Cached bounds, updated only when a connected range query succeeds and reports the bound
        /// as valid.
        /// </summary>
        [NonSerialized()]private double markerDelayMin;
        [NonSerialized()]private double markerDelayMax;
        [NonSerialized()]private double markerPulseWidthMax;
        /// <summary>
        /// "major.minor" of the specific driver version, built at connect time.
        /// </summary>
        [NonSerialized()]private string releaseVerion;
        [NonSerialized()]private int interpolationRatioMin;
        [NonSerialized()]private int interpolationRatioMax;
        // DDS Range
        [NonSerialized()]private double ddsInitPhaseMax;
        /// <summary>
        /// DDS parameter bounds and step sizes. Offline they start from the constants above, and
        /// GetDdsMinMax and GetDdsQuanta overwrite them by reference when connected.
        /// </summary>
        [NonSerialized()]private double ddsInitPhaseMin;
        [NonSerialized()]private double ddsInitPhaseQuanta;
        [NonSerialized()]private double ddsInitFreqMax;
        [NonSerialized()]private double ddsInitFreqMin;
        [NonSerialized()]private double ddsInitFreqQuanta;
        [NonSerialized()]private double ddsFreqSlopeMax;
        [NonSerialized()]private double ddsFreqSlopeMin;
        [NonSerialized()]private double ddsFreqSlopeQuanta;
        [NonSerialized()]private double ddsInitAmpMax;
        [NonSerialized()]private double ddsInitAmpMin;
        [NonSerialized()]private double ddsInitAmpQuanta;
        [NonSerialized()]private double ddsAmpSlopeMax;
        [NonSerialized()]private double ddsAmpSlopeMin;
        [NonSerialized()]private double ddsAmpSlopeQuanta;

        /// <summary>
        /// Set when the predistortion setting reaches the instrument. It forces the next
        /// QuickPlayDownloadAndPlay to reload waveforms and is cleared after that play succeeds.
        /// </summary>
        [NonSerialized()]private bool preDistortionChanged;

		/// <summary>
		/// Class Constructor
		/// </summary>
        public N6030Instrument()
        {
            // The driver object must exist before anything else, because initialize and every
            // accessor call through it once connected.
            driver = new Agilent.Api.N6030A.IVI_C.IVI_C_Functions();
            Errors = new ErrorQue();
            // WaveformFiles gets the same ErrorQue instance, so file check messages and driver
            // messages end up in one queue for the UI.
            WaveformFiles = new N6030Instrument.WaveformFileFunctions(Errors);

            // Default memory limit in samples, used to check file sizes until Connect or
            // OpenDdsSession replaces it with the instrument's value.
            WaveformFiles.MemoryLimit = 16777216;
            // Runs last, so every cache field starts at its offline default.
            initialize();
        }

		/// <summary>
		/// Initializer for class vaiables
		/// </summary>
        private void initialize()
        {
            //misc inits
            isConnected = false;
            // initialize is also called by ClearState, and so by Connect and OpenDdsSession. Each
            // new session therefore starts from these defaults, and the instrument receives
            // nothing until a setter is used.
            instrHandle = 0;
            isPlaying = false;
            wfmsReady = false;
            ddsScenarioReady = false;
            preDistortionChanged = false;
            lastErrorMsg = "";
            lastErrorCode = 0;

            serialNumber = "N/A";
            calDate = "N/A";
            model = "N/A";
            // One entry fewer than the option count: parseOptionList writes five strings,
            // optionList[0] to optionList[4].
            optionList = new string[N6030_NUM_OF_OPTIONS-1];
            intOptionList = new int[N6030_NUM_OF_OPTIONS];
            // The order here is the order of the LXI event names; nothing in this class indexes
            // it.
            lxiEventList = new string[numLxiEvents] { "LAN0", "LAN1", "LAN2", "LAN3", "LAN4", "LAN5", "LAN6", "LAN7", "LXI0", "LXI1", "LXI2", "LXI3", "LXI4", "LXI5", "LXI6", "LXI7", "EXT"};
            //State file
            //waveform inits
            stateFilename = "";
            address = "N/A";
            // Assigned through the property, so wfmsReady is cleared whenever the previous name
            // differs. The trackers below are reset so the next change check starts from scratch.
            QuickPlayWaveform1filename = "";
            lastWfm1 = "";
            lastWfm2 = "";
            lastMkr1 = "";
            lastMkr2 = "";
            // With the last names "" and the times at MinValue, a later change check returns true
            // as soon as a non-empty filename is set.
            lastWfm1Time = DateTime.MinValue;
            lastWfm2Time = DateTime.MinValue;
            lastMkr1Time = DateTime.MinValue;
            lastMkr2Time = DateTime.MinValue;
            QuickPlayWaveform2filename = "";
            QuickPlayMarker1filename = "";
            QuickPlayMarker2filename = "";
            // -1 marks the quick play channels as not downloaded.
            quickPlayWfm1Handle = -1;
            quickPlayWfm2Handle = -1;
			
			//BASIC SEQ	functions
            basicSeqSegmentList = new SegmentItem[0];
            // Empty arrays rather than null, so the foreach loops and Length checks in the
            // download paths need no null test.
            basicSeqSequenceList = new SequenceItem[0];
            basicDdsSeqSegmentList = new SegmentItem[0];
            basicDdsSeqSequenceList = new DdsSequenceItem[0];
            basicSeqSeqHandle = 0;
            basicDdsSeqSeqHandle = 0;
            ddsScenarioHandle = 0;

            //Play Mode Burst functions
            playModeBurst = false;
            // A burst count of 1 is the default pushed to the instrument the first time burst mode
            // is enabled.
            playModeBurstCount = 1;

            //ch1 Output functions
            outputCh1Enabled = false;
            outputCh1Differential = false;
            outputCh1Amplified = false;
            outputCh1Filtered = false;
            outputCh1FullRateFilter = false;
            // The gain default is the single-ended maximum, 0.25, matching the single-ended
            // default output mode set just above.
            outputCh1Gain = N6030_OFFLINE_GAIN_MAX_SE;
            outputCh1Offset = 0.0;

            //ch2 Output functions
            outputCh2Enabled = false;
            outputCh2Differential = false;
            outputCh2Amplified = false;
            outputCh2Filtered = false;
            outputCh2FullRateFilter = false;
            outputCh2Gain = N6030_OFFLINE_GAIN_MAX_SE;
            outputCh2Offset = 0.0;

            //Clock functions
            clockExtRef = false;
            clockExtSampleClock = false;
            // 1.25e9, the same value the internal clock path uses.
            clockExtSampleClockFreq = N6030_OFFLINE_DDS_AMP_SLOPE_MAX;

            //Trigger functions
            triggerThresholdA = 0.0;
            triggerThresholdB = 0.0;
            // Trigger inversion has one slot per trigger (6), while the assignment array has one
            // per programmable source (7).
            triggerInverted = new bool[N6030_NUM_OF_TRIGGERS];
            triggerAssignment = new int[N6030_NUM_OF_PROG_TRIG_SOURCES];

            //Marker functions
            markerInverted = new bool[N6030_NUM_OF_MARKERS];
            markerAssignment = new int[N6030_NUM_OF_MARKERS];

            //LXI sync functions
            syncClockMode = N6030_Control_Utility.SyncClockMode.Disabled;
            // Evaluates to true here, because clockExtSampleClock was set to false just above.
            intClkOut = !clockExtSampleClock;
            syncClkOut = false;
            triggerDelayIncrement = 0;
			
			//Lxi functions
            lxiTrigSource = "Trigger In";
            // The marker event sources start empty, so the first SetLxiMarkerEventSrc call has no
            // previous event to re-enable.
            lxiMarkerEventSrc1 = "";
            lxiMarkerEventSrc2 = "";
            markerDelayIncrement = 0;
            markerPulseWidthIncrement = 0;
            // These arrays must exist before any SetTriggerDelay, SetMarkerDelay or
            // SetMarkerPulseWidth call, since those methods index them directly.
            triggerDelayAssignment = new double[N6030_NUM_OF_TRIGGERS];
            markerDelayAssignment = new double[N6030_NUM_OF_MARKERS];
            markerPulseWidthAssignment = new double[N6030_NUM_OF_MARKERS];

            //predistortion
            predistort = true;

            //Min _ Max
            markerDelayMin = N6030_OFFLINE_MKR_DELAY_MIN;
            // Offline marker and trigger bounds; the Get...Max/Min methods return the constants
            // themselves when offline, not these copies.
            markerDelayMax = N6030_OFFLINE_MKR_DELAY_MAX;
            triggerDelayMax = N6030_OFFLINE_TRIG_DELAY_MAX;
            markerPulseWidthMax = N6030_OFFLINE_MKR_PULSE_WIDTH_MAX;
            releaseVerion = "";

            //DDS
            ddsMode = true;
            // interpolationRatioMin and interpolationRatioMax give GetInterpolationRatioDomain a
            // 1..1024 range before any driver query.
            interpolationRatio = 1;
            interpolationRatioMin = 1;
            interpolationRatioMax = N6030_OFFLINE_DDS_INTERPOLATION_RATIO_MAX;
            ddsInitPhaseMax = N6030_OFFLINE_DDS_INIT_PHASE_MAX;
            ddsInitPhaseMin = N6030_OFFLINE_DDS_INIT_PHASE_MIN;
            ddsInitPhaseQuanta = N6030_OFFLINE_DDS_INIT_PHASE_QUANTA;
            ddsInitFreqMax = N6030_OFFLINE_DDS_INIT_FREQ_MAX;
            ddsInitFreqMin = N6030_OFFLINE_DDS_INIT_FREQ_MIN;
            ddsInitFreqQuanta = N6030_OFFLINE_DDS_INIT_FREQ_QUANTA;
            ddsFreqSlopeMax = N6030_OFFLINE_DDS_FREQ_SLOPE_MAX;
            ddsFreqSlopeMin = N6030_OFFLINE_DDS_FREQ_SlOPE_MIN;
            ddsFreqSlopeQuanta = N6030_OFFLINE_DDS_FREQ_SlOPE_QUANTA;
            ddsInitAmpMax = N6030_OFFLINE_DDS_INIT_AMP_MAX;
            ddsInitAmpMin = N6030_OFFLINE_DDS_INIT_AMP_MIN;
            ddsInitAmpQuanta = N6030_OFFLINE_DDS_INIT_AMP_QUANTA;
            ddsAmpSlopeMax = N6030_OFFLINE_DDS_AMP_SLOPE_MAX;
            ddsAmpSlopeMin = N6030_OFFLINE_DDS_AMP_SlOPE_MIN;
            ddsAmpSlopeQuanta = N6030_OFFLINE_DDS_AMP_SlOPE_QUANTA;
        }

		/// <summary>
		/// Class Constructor
		/// </summary>
        protected N6030Instrument (SerializationInfo info, StreamingContext context)
        {
			// BinaryFormatter calls this constructor to rebuild a saved state from the keys
			// written by GetObjectData. driver, Errors and WaveformFiles are not created and
			// isConnected stays false, so the isConnected checks in the setters called here keep
			// them away from the driver and they only fill fields. Keys that older files may lack
			// are read inside try/catch blocks with defaults.
			int i = 0;
			SegmentItem[] emptySegList = new SegmentItem[0];
            SequenceItem[] emptySeqList = new SequenceItem[0];
            SegmentItem[] emptyDdsSegList = new SegmentItem[0];
            DdsSequenceItem[] emptyDdsSeqList = new DdsSequenceItem[0];
			bool[] emptybools = new bool[0];
			int[] emptyints = new int[0];
			double[] emptydoubles = new double[0];

            // The quick play filenames are required keys. Their setters compare against fields
            // that are still null, so wfmsReady ends up false.
            QuickPlayWaveform1filename = info.GetString("quickPlayWaveform1filename");
            QuickPlayWaveform2filename = info.GetString("quickPlayWaveform2filename");
            QuickPlayMarker1filename = info.GetString("quickPlayMarker1filename");
            QuickPlayMarker2filename = info.GetString("quickPlayMarker2filename");
            // Keys read outside a try are required. A missing key makes GetBoolean, GetInt32,
            // GetDouble or GetString throw a SerializationException, which aborts deserialization
            // and reaches LoadState's catch.
            PlayModeBurst = info.GetBoolean("playModeBurst");
            PlayModeBurstCount = info.GetInt32("playModeBurstCount");
            OutputCh1Enabled = info.GetBoolean("outputCh1Enabled");
            OutputCh1Differential = info.GetBoolean("outputCh1Differential");
            OutputCh1Amplified = info.GetBoolean("outputCh1Amplified");
            OutputCh1Filtered = info.GetBoolean("outputCh1Filtered");
            OutputCh1FullRateFilter = info.GetBoolean("outputCh1FullRateFilter");
            OutputCh1Gain = info.GetDouble("outputCh1Gain");
            OutputCh1Offset = info.GetDouble("outputCh1Offset");
            OutputCh2Enabled = info.GetBoolean("outputCh2Enabled");
            OutputCh2Differential = info.GetBoolean("outputCh2Differential");
            OutputCh2Amplified = info.GetBoolean("outputCh2Amplified");
            OutputCh2Filtered = info.GetBoolean("outputCh2Filtered");
            OutputCh2FullRateFilter = info.GetBoolean("outputCh2FullRateFilter");
            OutputCh2Gain = info.GetDouble("outputCh2Gain");
            OutputCh2Offset = info.GetDouble("outputCh2Offset");
            TriggerThresholdA = info.GetDouble("triggerThresholdA");
            TriggerThresholdB = info.GetDouble("triggerThresholdB");

            // Files written without a "ddsMode" key load as non-DDS. ddsMode has to be read before
            // the interpolation fallback below, which depends on it.
            try
            {
                ddsMode = info.GetBoolean("ddsMode");
            }
            catch (Exception )
            {
                // legacy support if older state file is loaded
                ddsMode = false;
            }

            // A file without the sequence lists, or with lists of an unexpected type, loads with
            // empty lists instead of failing.
            try
            {
                BasicSeqSegmentList = (SegmentItem[]) info.GetValue("basicSeqSegmentList", emptySegList.GetType());
                BasicSeqSequenceList = (SequenceItem[]) info.GetValue("basicSeqSequenceList", emptySeqList.GetType());
            }
            catch (Exception )
            {
                BasicSeqSegmentList = emptySegList;
                BasicSeqSequenceList = emptySeqList;
            }

            try
            {
                BasicDdsSeqSegmentList = (SegmentItem[]) info.GetValue("basicDdsSeqSegmentList", emptyDdsSegList.GetType());
                BasicDdsSeqSequenceList = (DdsSequenceItem[]) info.GetValue("basicDdsSeqSequenceList", emptyDdsSeqList.GetType());
            }
            catch (Exception )
            {
                BasicDdsSeqSegmentList = emptyDdsSegList;
                BasicDdsSeqSequenceList = emptyDdsSeqList;
            }

            // Without an "interpolationRatio" key the ratio becomes 1024 in DDS mode and 0
            // otherwise.
            try
            {
                InterpolationRatio = info.GetInt32("interpolationRatio");
            }
            catch
            {
				if (ddsMode == true)
					InterpolationRatio = N6030_OFFLINE_DDS_INTERPOLATION_RATIO_MAX;
				else
					InterpolationRatio = 0;
            }

            // Required key: a file without "predistort" fails to load.
            Predistort = info.GetBoolean("predistort");

            string lxiTrig;
            // The saved value came from GetLxiTrigSrc, which is in UI form, so SetLxiTrigSrc turns
            // "Trigger In" back into "EXT". A missing key falls back to "Trigger In".
            try
            {
                lxiTrig = info.GetString("lxiTrigSource");
                this.SetLxiTrigSrc(1, lxiTrig);
            }
            catch
            {
                this.SetLxiTrigSrc(1, "Trigger In");
            }

            // The array is reallocated before the setter calls because SetTriggerInverted writes
            // into it. A shorter saved array is padded with false and a longer one is cut to 6;
            // for example, 4 saved values fill slots 0 to 3 and leave slots 4 and 5 false.
            bool[] trigs = (bool[]) info.GetValue("triggerInverted", emptybools.GetType());
            triggerInverted = new bool[N6030_NUM_OF_TRIGGERS];
            if (trigs.Length <= N6030_NUM_OF_TRIGGERS)
            {
                for (i = 0; i < trigs.Length; i++)
                {
                    SetTriggerInverted(i, trigs[i]);
                }

                for (i = trigs.Length; i < N6030_NUM_OF_TRIGGERS; i++)
                {
                    SetTriggerInverted(i, false);
                }
            }
            else
            {
                for (i = 0; i < N6030_NUM_OF_TRIGGERS; i++)
                {
                    SetTriggerInverted(i, trigs[i]);
                }
            }

            // Only the first 4 of the 7 assignment slots come from the file, and slots 4 to 6 keep
            // the 0 of the new array. The values are UI source indexes, which SetTriggerAssignment
            // stores as they are while disconnected.
            int[] trigSources = (int[]) info.GetValue("triggerAssignment", emptyints.GetType());
            triggerAssignment = new int[N6030_NUM_OF_PROG_TRIG_SOURCES];
            if (trigSources.Length <= N6030_NUM_OF_GUI_TRIG_SOURCES)
            {
                for (i = 0; i < trigSources.Length; i++)
                {
                    SetTriggerAssignment(i, trigSources[i]);
                }

                for (i = trigSources.Length; i < N6030_NUM_OF_GUI_TRIG_SOURCES; i++)
                {
                    SetTriggerAssignment(i, 0);
                }
            }
            else
            {
                for (i = 0; i < N6030_NUM_OF_GUI_TRIG_SOURCES; i++)
                {
                    SetTriggerAssignment(i, trigSources[i]);
                }
            }

            // Optional key. A saved array of up to 6 delays is copied and padded with 0.0. A
            // longer array skips both loops, so every delay keeps the 0 of the freshly allocated
            // array.
            triggerDelayAssignment = new double[N6030_NUM_OF_TRIGGERS];
            double[] triggerDelays;
            try
            {
                triggerDelays =
                    (double[]) info.GetValue("triggerDelay", emptydoubles.GetType());
                if (triggerDelays.Length <= N6030_NUM_OF_TRIGGERS)
                {
                    for (i = 0; i < triggerDelays.Length; i++)
                    {
                        SetTriggerDelay(i, triggerDelays[i]);
                    }

                    for (i = triggerDelays.Length; i < N6030_NUM_OF_TRIGGERS; i++)
                    {
                        SetTriggerDelay(i, 0.0);
                    }
                }
            }
            catch (Exception )
            {
                for (i = 0; i < N6030_NUM_OF_TRIGGERS; i++)
                {
                    SetTriggerDelay(i, 0.0);
                }
            }

            string lxiMkrEvt;
            // Without these keys, markers 1 and 2 default to LXI0 and LXI1. If the first key
            // exists and the second does not, both are replaced by these defaults.
            try
            {
                lxiMkrEvt = info.GetString("lxiMarkerEventSrc1");
                this.SetLxiMarkerEventSrc(1, lxiMkrEvt);

                lxiMkrEvt = info.GetString("lxiMarkerEventSrc2");
                this.SetLxiMarkerEventSrc(2, lxiMkrEvt);
            }
            catch
            {
                this.SetLxiMarkerEventSrc(1, "LXI0");
                this.SetLxiMarkerEventSrc(2, "LXI1");
            }

            // Same pad-or-truncate rule as the trigger inversion above, for the 6 marker slots.
            bool[] markers = (bool[]) info.GetValue("markerInverted", emptybools.GetType());
            markerInverted = new bool[N6030_NUM_OF_MARKERS];
            if (markers.Length <= N6030_NUM_OF_MARKERS)
            {
                for (i = 0; i < markers.Length; i++)
                {
                    SetMarkerInverted(i, markers[i]);
                }

                for (i = markers.Length; i < N6030_NUM_OF_MARKERS; i++)
                {
                    SetMarkerInverted(i, false);
                }
            }
            else
            {
                for (i = 0; i < N6030_NUM_OF_MARKERS; i++)
                {
                    SetMarkerInverted(i, markers[i]);
                }
            }

            // Saved marker source indexes go through SetMarkerAssignment, which rejects indexes
            // above 14, and 11 to 14 on slots 4 and 5, by adding an error instead of storing them.
            int[] markerSources = (int[]) info.GetValue("markerAssignment", emptyints.GetType());
            markerAssignment = new int[N6030_NUM_OF_MARKERS];
            if (markerSources.Length <= N6030_NUM_OF_MARKERS)
            {
                for (i = 0; i < markerSources.Length; i++)
                {
                    SetMarkerAssignment(i, markerSources[i]);
                }

                for (i = markerSources.Length; i < N6030_NUM_OF_MARKERS; i++)
                {
                    SetMarkerAssignment(i, 0);
                }
            }
            else
            {
                for (i = 0; i < N6030_NUM_OF_MARKERS; i++)
                {
                    SetMarkerAssignment(i, markerSources[i]);
                }
            }


            // Optional key, with the same rule as the trigger delays: a longer array leaves every
            // marker delay at 0.
            markerDelayAssignment = new double[N6030_NUM_OF_MARKERS];
            double[] markerDelays;
            try
            {
                markerDelays =
                    (double[]) info.GetValue("markerDelay", emptydoubles.GetType());
                if (markerDelays.Length <= N6030_NUM_OF_MARKERS)
                {
                    for (i = 0; i < markerDelays.Length; i++)
                    {
                        SetMarkerDelay(i, markerDelays[i]);
                    }

                    for (i = markerDelays.Length; i < N6030_NUM_OF_MARKERS; i++)
                    {
                        SetMarkerDelay(i, 0.0);
                    }
                }
            }
            catch (Exception )
            {
                for (i = 0; i < N6030_NUM_OF_MARKERS; i++)
                {
                    SetMarkerDelay(i, 0.0);
                }
            }

            // Optional pulse widths, handled like the delays.
            markerPulseWidthAssignment = new double[N6030_NUM_OF_MARKERS];
            double[] markerPulseWidths;
            try
            {
                markerPulseWidths =
                    (double[]) info.GetValue("markerPulseWidth", emptydoubles.GetType());
                if (markerPulseWidths.Length <= N6030_NUM_OF_MARKERS)
                {
                    for (i = 0; i < markerPulseWidths.Length; i++)
                    {
                        SetMarkerPulseWidth(i, markerPulseWidths[i]);
                    }

                    for (i = markerPulseWidths.Length; i < N6030_NUM_OF_MARKERS; i++)
                    {
                        SetMarkerPulseWidth(i, 0.0);
                    }
                }
            }
            catch (Exception )
            {
                for (i = 0; i < N6030_NUM_OF_MARKERS; i++)
                {
                    SetMarkerPulseWidth(i, 0.0);
                }
            }

            // The clock group is all or nothing. If any of the six keys is missing, every one of
            // them is set to its default, including values that were already read before the
            // failure.
            try
            {
                ClockExtRef = info.GetBoolean("clockExtRef");
                ClockExtSampleClock = info.GetBoolean("clockExtSampleClock");
                ClockExtSampleClockFreq = info.GetDouble("clockExtSampleClockFreq");
                SyncClockMode = info.GetInt32("syncClockMode");
                SyncClkOut = info.GetBoolean("syncClkOut");
                IntClkOut = info.GetBoolean("intClkOut");
            }
            catch (Exception )
            {
                ClockExtRef = false;
                ClockExtSampleClock = false;
                ClockExtSampleClockFreq = N6030_OFFLINE_DDS_AMP_SLOPE_MAX;
                SyncClockMode = N6030_Control_Utility.SyncClockMode.Disabled;
                // Evaluated after ClockExtSampleClock has been set to false above, so IntClkOut
                // becomes true.
                IntClkOut = !ClockExtSampleClock;
                SyncClkOut = false;
            }
        }

        /// State filename property.
        /// <value>
        /// Specifies the filename that shall be used to save the instrument state and to retrieve a
        /// previously saved state.
        /// </value>
        public string StateFilename
        {
            // Only stores the path; the file is touched by SaveState and LoadState.
            set
            {
                stateFilename = value;
            }
            get
            {
                return stateFilename;
            }
        }

		/// <summary>
		/// This function saves the N6030 state to the file specified by the properties StateFilename.
		/// </summary>
        public void SaveState()
        {
            // An empty path means no save target, and the method returns without writing or
            // reporting anything.
            if (stateFilename == "")
            {
                return;
            }

            // FileMode.Create replaces an existing file. Serialize calls GetObjectData, which
            // reads through the public getters, so a connected instrument is queried for its
            // current values at save time.
            Stream TestFileStream = File.Open(stateFilename, FileMode.Create, FileAccess.Write);
            BinaryFormatter serializer = new BinaryFormatter();

            try
            {
                serializer.Serialize(TestFileStream, this);
            }
            finally
            {
                // Closing in finally releases the file even when serialization throws; the
                // exception itself still reaches the caller.
                TestFileStream.Close();
            }
        }

        /// <summary>
        /// Loads N6030 state from the file specified by the properties StateFilename.
        /// </summary>
        /// <returns>
        /// Returns True if successful, false otherwise.
        /// </returns>
        public bool LoadState()
        {
			// Deserializes a complete instance, checks that it matches the current session type,
			// then copies each setting into this object through the setters, so a connected
			// instrument is programmed as the values arrive. Returns false with a message in
			// Errors on mismatch or on a serialization failure.
			int i;
            N6030Instrument tempDriver;

            // File.Open runs before the try, so a missing or unreadable file, or an empty
            // stateFilename, throws to the caller instead of returning false.
            Stream TestFileStream = File.Open(stateFilename, FileMode.Open, FileAccess.Read);
            BinaryFormatter deserializer = new BinaryFormatter();
            // The binder limits which types the stream may name; any other type makes Deserialize
            // throw a SerializationException, handled below.
            deserializer.Binder = new StateFileBinder();

            try
            {
                // Deserialize builds the object with the protected serialization constructor, so
                // tempDriver is disconnected and its getters only return cached fields.
                tempDriver = (N6030Instrument) deserializer.Deserialize(TestFileStream);
                if (tempDriver == null)
                {
                    TestFileStream.Close();
                    return false;
                }

                // disconnect before retrieving the state
                tempDriver.Disconnect();

                // this.DdsMode queries the instrument when connected, while tempDriver returns the
                // saved flag. A file saved in a DDS session is refused in an arbitrary waveform
                // session and the reverse, before any setting has changed.
                if( this.DdsMode != tempDriver.DdsMode ){
                    Errors.Add(-1, "Cannot load the setup file!  The session in the setup file is not compatible with the current session." );
                    TestFileStream.Close();
                    return false;
                }


                // This instance's handles and file trackers are reset below, so the next
                // QuickPlayDownloadAndPlay sees -1 handles and changed names and downloads the
                // restored files again.
                QuickPlayWaveform1filename = tempDriver.QuickPlayWaveform1filename;
                QuickPlayWaveform2filename = tempDriver.QuickPlayWaveform2filename;
                QuickPlayMarker1filename = tempDriver.QuickPlayMarker1filename;
                QuickPlayMarker2filename = tempDriver.QuickPlayMarker2filename;
                quickPlayWfm1Handle = -1;
                quickPlayWfm2Handle = -1;

                lastWfm1 = "";
                lastWfm2 = "";
                lastMkr1 = "";
                lastMkr2 = "";
                lastWfm1Time = DateTime.MinValue;
                lastWfm2Time = DateTime.MinValue;
                lastMkr1Time = DateTime.MinValue;
                lastMkr2Time = DateTime.MinValue;

                // The list setters clear wfmsReady. Zero sequence handles mean that no sequence
                // from the old session is reused.
                BasicSeqSegmentList = tempDriver.BasicSeqSegmentList;
                BasicSeqSequenceList = tempDriver.BasicSeqSequenceList;
                BasicDdsSeqSegmentList = tempDriver.BasicDdsSeqSegmentList;
                BasicDdsSeqSequenceList = tempDriver.BasicDdsSeqSequenceList;
                basicSeqSeqHandle = 0;
                basicDdsSeqSeqHandle = 0;
                // When connected and playing, the InterpolationRatio setter pauses playback around
                // the change with software triggers.
                InterpolationRatio = tempDriver.InterpolationRatio;

                PlayModeBurst = tempDriver.PlayModeBurst;
                PlayModeBurstCount = tempDriver.PlayModeBurstCount;

                OutputCh1Enabled = tempDriver.OutputCh1Enabled;
                OutputCh1Amplified = tempDriver.OutputCh1Amplified;
                OutputCh1Differential = tempDriver.OutputCh1Differential;
                OutputCh1Filtered = tempDriver.OutputCh1Filtered;
                OutputCh1FullRateFilter = tempDriver.OutputCh1FullRateFilter;
                OutputCh1Gain = tempDriver.OutputCh1Gain;
                OutputCh1Offset = tempDriver.OutputCh1Offset;

                OutputCh2Enabled = tempDriver.OutputCh2Enabled;
                OutputCh2Amplified = tempDriver.OutputCh2Amplified;
                OutputCh2Differential = tempDriver.OutputCh2Differential;
                OutputCh2Filtered = tempDriver.OutputCh2Filtered;
                OutputCh2FullRateFilter = tempDriver.OutputCh2FullRateFilter;
                OutputCh2Gain = tempDriver.OutputCh2Gain;
                OutputCh2Offset = tempDriver.OutputCh2Offset;

                TriggerThresholdA = tempDriver.TriggerThresholdA;
                TriggerThresholdB = tempDriver.TriggerThresholdB;

                // GetLxiTrigSrc on the deserialized copy returns the cached UI form, which
                // SetLxiTrigSrc translates again.
                this.SetLxiTrigSrc(1, tempDriver.GetLxiTrigSrc(1));

                // The deserialized copy always has 6 inversion slots, because its constructor
                // allocates that many. This branch therefore copies all 6 inversions and delays,
                // and the padding loop runs zero times.
                if (tempDriver.triggerInverted.GetLength(0) <= N6030_NUM_OF_TRIGGERS)
                {
                    for (i = 0; i < tempDriver.triggerInverted.GetLength(0); i++)
                    {
                        SetTriggerInverted(i, tempDriver.GetTriggerInverted(i));
                        SetTriggerDelay(i, tempDriver.GetTriggerDelay(i));
                    }

                    for (i = tempDriver.triggerInverted.GetLength(0); i < N6030_NUM_OF_TRIGGERS; i++)
                    {
                        SetTriggerInverted(i, false);
                        SetTriggerDelay(i, 0.0);
                    }
                }
                else
                {
                    for (i = 0; i < N6030_NUM_OF_TRIGGERS; i++)
                    {
                        SetTriggerInverted(i, tempDriver.GetTriggerInverted(i));
                        SetTriggerDelay(i, tempDriver.GetTriggerDelay(i));
                    }
                }

                // The deserialized copy always has 7 assignment slots, so the else branch runs and
                // copies only the first 4 destinations.
                if (tempDriver.triggerAssignment.GetLength(0) <= N6030_NUM_OF_GUI_TRIG_SOURCES)
                {
                    for (i = 0; i < tempDriver.triggerAssignment.GetLength(0); i++)
                    {
                        SetTriggerAssignment(i, tempDriver.GetTriggerAssignment(i));
                    }

                    for (i = tempDriver.triggerAssignment.GetLength(0); i < N6030_NUM_OF_GUI_TRIG_SOURCES; i++)
                    {
                        SetTriggerAssignment(i, 0);
                    }
                }
                else
                {
                    for (i = 0; i < N6030_NUM_OF_GUI_TRIG_SOURCES; i++)
                    {
                        SetTriggerAssignment(i, tempDriver.GetTriggerAssignment(i));
                    }
                }

                // Marker 1 is restored before marker 2. When connected and both name the same
                // event, setting marker 2 clears marker 1's cached source.
                this.SetLxiMarkerEventSrc(1, tempDriver.GetLxiMarkerEventSrc(1));
                this.SetLxiMarkerEventSrc(2, tempDriver.GetLxiMarkerEventSrc(2));

                // As with triggers, the copy always has 6 marker slots, so all four marker
                // settings are copied for every slot.
                if (tempDriver.markerInverted.GetLength(0) <= N6030_NUM_OF_MARKERS)
                {
                    for (i = 0; i < tempDriver.markerInverted.GetLength(0); i++)
                    {
                        SetMarkerInverted(i, tempDriver.GetMarkerInverted(i));
                        SetMarkerAssignment(i, tempDriver.GetMarkerAssignment(i));
                        SetMarkerDelay(i, tempDriver.GetMarkerDelay(i));
                        SetMarkerPulseWidth(i, tempDriver.GetMarkerPulseWidth(i));
                    }

                    for (i = tempDriver.markerInverted.GetLength(0); i < N6030_NUM_OF_MARKERS; i++)
                    {
                        SetMarkerInverted(i, false);
                        SetMarkerAssignment(i, 0);
                        SetMarkerDelay(i, 0.0);
                        SetMarkerPulseWidth(i, 0.0);
                    }
                }
                else
                {
                    for (i = 0; i < N6030_NUM_OF_MARKERS; i++)
                    {
                        SetMarkerInverted(i, tempDriver.GetMarkerInverted(i));
                        SetMarkerAssignment(i, tempDriver.GetMarkerAssignment(i));
                        SetMarkerDelay(i, tempDriver.GetMarkerDelay(i));
                        SetMarkerPulseWidth(i, tempDriver.GetMarkerPulseWidth(i));
                    }
                }

                Predistort = tempDriver.Predistort;
                // The order matters. The frequency is cached before ClockExtSampleClock, whose
                // setter configures an external clock with clockExtSampleClockFreq. SyncClockMode
                // is set before SyncClkOut, whose setter consults the mode.
                ClockExtRef = tempDriver.ClockExtRef;
                ClockExtSampleClockFreq = tempDriver.ClockExtSampleClockFreq;
                ClockExtSampleClock = tempDriver.ClockExtSampleClock;
                SyncClockMode = tempDriver.SyncClockMode;
                IntClkOut = tempDriver.IntClkOut;
                SyncClkOut = tempDriver.SyncClkOut;
            }
            catch (SerializationException e)
            {
                // Binder rejections and missing required keys arrive here. The stream is closed
                // and false returned without further changes, though settings copied before the
                // exception stay applied.
                Errors.Add(-1, "Can not fully restore the setup.  It may be out-of-date or incompatible." + e.Message );

                TestFileStream.Close();
                return false;
            }
            catch (Exception ex)
            {
                // Any other exception, including a failing setter or getter, is reported the same
                // way.
                Errors.Add(-1, "Can not fully restore the setup.  It may be out-of-date or incompatible." + ex.Message );

                TestFileStream.Close();
                return false;
            }

            TestFileStream.Close();
            return true;
        }

        /// <summary>
        /// Restricts the types that may be read from a setup file to the program's own types and simple values.
        /// </summary>
        private sealed class StateFileBinder : SerializationBinder
        {
            /// <summary>
            /// Full type names accepted from mscorlib: strings, booleans, 32-bit integers, doubles,
            /// DateTime, and one-dimensional arrays of the first four.
            /// </summary>
            private static readonly string[] allowedSystemTypes =
            {
                "System.String", "System.Boolean", "System.Int32", "System.Double", "System.DateTime",
                "System.String[]", "System.Boolean[]", "System.Int32[]", "System.Double[]"
            };

            /// <summary>
            /// Returning null lets BinaryFormatter resolve the type itself, which accepts it.
            /// Throwing a SerializationException rejects the whole stream. The simple assembly name
            /// is parsed first, so version, culture and public key token play no part in the
            /// decision.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                string simpleName = new System.Reflection.AssemblyName(assemblyName).Name;

                // Types from this program's assembly and from the non-framework assemblies it
                // references, such as SegmentItem, are accepted under any name.
                if (isProgramAssembly(simpleName))
                {
                    return null;
                }

                // From mscorlib, only the exact names in allowedSystemTypes pass. For example
                // "System.Int32[]" is accepted and "System.Object[]" is not.
                if (simpleName == "mscorlib" && Array.IndexOf(allowedSystemTypes, typeName) >= 0)
                {
                    return null;
                }

                // Everything else, including types from framework assemblies other than mscorlib,
                // stops deserialization.
                throw new SerializationException("Unexpected type in setup file: " + typeName);
            }

            /// <summary>
            /// True for this assembly itself and for any assembly it references directly, except
            /// names that are mscorlib or start with "System" or "Microsoft".
            /// </summary>
            private static bool isProgramAssembly(string simpleName)
            {
                System.Reflection.Assembly own = typeof(N6030Instrument).Assembly;

                if (simpleName == own.GetName().Name)
                {
                    return true;
                }

                // This check comes before the reference loop, so framework assemblies are refused
                // even when this program references them; "System.Drawing", for example, returns
                // false.
                if (simpleName == "mscorlib" || simpleName.StartsWith("System") || simpleName.StartsWith("Microsoft"))
                {
                    return false;
                }

                // GetReferencedAssemblies lists only direct references of this assembly, so an
                // assembly referenced by some other assembly returns false.
                foreach (System.Reflection.AssemblyName reference in own.GetReferencedAssemblies())
                {
                    if (reference.Name == simpleName)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

		/// <summary>
		/// Clears the N6030 state.
		/// </summary>
        public void ClearState()
        {
			// The session is closed first, because initialize clears isConnected and instrHandle
			// and the handle would otherwise be lost while still open. Instrument settings are not
			// changed; only the cache is reset.
			if (IsConnected)
			{
				driver.Close(instrHandle);
				instrHandle = 0;
			}

            initialize();
        }

        /// Working quick play Channel1 waveform filename property.
        /// <value>
        /// Specifies the filename that is used in a quick play session. This file specifies the waveform
        /// that will be played back on Channel 1.
        /// </value>
        public string QuickPlayWaveform1filename
        {
            set
            {
                // wfmsReady is cleared only when the name actually changes; assigning the same
                // name again leaves a prepared download valid.
                if (quickPlayWaveform1filename != value)
                {
                    wfmsReady = false;
                }

                quickPlayWaveform1filename = value;
            }

            get
            {
                return quickPlayWaveform1filename;
            }
        }

        /// Working quick play Channel2 waveform filename property.
        /// <value>
        /// Specifies the filename that is used in a quick play session. This file specifies the waveform
        /// that will be played back on Channel 2.
        /// </value>
        public string QuickPlayWaveform2filename
        {
            set
            {
                // Same rule for the channel 2 waveform.
                if (quickPlayWaveform2filename != value)
                {
                    wfmsReady = false;
                }

                quickPlayWaveform2filename = value;
            }
            get
            {
                return quickPlayWaveform2filename;
            }
        }

        /// Working quick play Channel1 marker filename property.
        /// <value>
        /// Specifies the filename that is used in a quick play session. This file specifies the marker
        /// that will be played back on Channel 1.
        /// </value>
        public string QuickPlayMarker1filename
        {
            set
            {
                // Same rule for the channel 1 marker file.
                if (quickPlayMarker1filename != value)
                {
                    wfmsReady = false;
                }

                quickPlayMarker1filename = value;
            }

            get 
            { 
                return quickPlayMarker1filename; 
            }
        }

        /// Working quick play Channel2 marker filename property.
        /// <value>
        /// Specifies the filename that is used in a quick play session. This file specifies the marker
        /// that will be played back on Channel 2.
        /// </value>
        public string QuickPlayMarker2filename
        {
            set
            {
                // Same rule for the channel 2 marker file.
                if (quickPlayMarker2filename != value)
                {
                    wfmsReady = false;
                }

                quickPlayMarker2filename = value;
            }
            get
            {
                return quickPlayMarker2filename;
            }
        }

		/// <summary>
		/// Function to check for file
		/// </summary>
		/// <returns>True if file is valid else returns false.</returns>
        public bool CheckQuickPlayFiles()
        {
            // Checks only the files, not the instrument. CheckFileEntry also accepts two empty
            // waveform names, and every problem it finds is added to the shared Errors queue.
            return WaveformFiles.CheckFileEntry(quickPlayWaveform1filename,
                quickPlayMarker1filename, quickPlayWaveform2filename, quickPlayMarker2filename);
        }

		/// <summary>
		/// Function to poll with the instrument to check if waveform is playing on Channel.
		/// </summary>
		/// <returns>True if waveform is being played back on any channel else False.</returns>
		public bool CheckForStop() 
		{		
			// Reports the cached isPlaying flag; no driver query is made.
			if (isPlaying == false)
				return false;
		
			return true;
		}

        /// Returns connection state.
        /// <value>
        /// return value is True if there is an open VISA connection to the instrument.
        /// </value>
        public bool IsConnected
        {
            get
            {
                return isConnected;
            }
        }

        /// VISA Resource handle.
        /// <value>
        /// This represents the VISA resource handle value.  It has the same value as the property
        /// Driver.InstrHandle.  It has been made accessible to the calling program such that it
        /// can use the VISA I/O library to access the instrument directly using VISA I/O library calls.
        /// </value>
        public uint InstrHandle
        {
            get
            {
                // Zero while no session is open.
                return instrHandle;
            }
        }

		/// <summary>
		/// Start the IVI connection session with the N6030 Instrument by supplying the IVI address.
		/// </summary>
		/// <param name="newAddress">The IVI address of the instrument.  </param>
		/// <returns>Returns 1 if connection was complete else return 0.</returns>
        public bool Connect(string newAddress)
        {
            // Opens a standard arbitrary waveform session: closes and resets any existing state,
            // initializes the driver, selects arbitrary waveform mode, and reads limits and
            // identity. Returns false if Init fails, or if a later query fails, in which case the
            // session stays open.
            int result = 0;

            // Any previous session is closed and all caches return to defaults before the new
            // address is used.
            ClearState();

            // initialize class vars as driver is in limited mode
            ddsMode = false;

            // A non-zero status means no session was opened. isConnected stays false and
            // instrHandle keeps whatever the driver left in it.
            result = driver.Init(newAddress, false, true, ref instrHandle);
            if (result != 0)
            {
                Errors.Add(result, "Could not open a session to the instrument at VISA Address: " + newAddress);
                return false;
            }

            // isConnected is set before the queries below, so the OutputCh1Gain and OutputCh2Gain
            // setters talk to the instrument rather than only the cache.
            isConnected = true;
            address = newAddress;

            try
            {
                int fwRevisionMajor = 0;
                int fwRevisionMinor = 0;

                // Each failing driver call throws a bare Exception, which moves straight to the
                // catch; that catch then fetches the driver's own error text.
                if (driver.SetAttributeViInt32(instrHandle, null, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_StandardWaveformMode,
                                               (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.StandardWaveformMode.Arbitrary_waveform ) != 0)
                {
                    throw new Exception();
                }

                // Set defaults last so the instrument state will remember the last state prior to program exit.
                OutputCh1Gain = OutputCh1GainMax;
                // Both channels start at the maximum gain the driver reports for the current
                // output mode; each gain setter also clamps that channel's offset to its new
                // range.
                OutputCh2Gain = OutputCh2GainMax;

                // fwRevisionMajor first receives the memory limit in samples. That value is handed
                // to WaveformFiles before the variable is reused for the driver's major version.
                if (driver.GetAttributeViInt32(instrHandle, null,
                                            Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ArbitraryWaveformMemoryLimit, ref fwRevisionMajor )!= 0)
                {
                    throw new Exception();
                }

                WaveformFiles.MemoryLimit = fwRevisionMajor;

                // The defaults 16 and 128 matter only if the driver leaves the reference arguments
                // untouched; a failing call throws before they are used.
                int quantum = 16, minSize = 128;

                if (driver.GetAttributeViInt32(instrHandle, null,
                                                Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ArbitraryWaveformQuantum, ref quantum )!= 0)
                {
                    throw new Exception();
                }

                // The quantum is kept locally and pushed into WaveformFiles, whose file checks
                // require a sample count that is a multiple of it.
                waveformQuantum = quantum;
                WaveformFiles.WaveformQuantum = waveformQuantum;

                if (driver.GetAttributeViInt32(instrHandle, null,
                                                Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ArbitraryWaveformSizeMin, ref minSize )!= 0)
                {
                    throw new Exception();
                }

                minWaveformSize = minSize;
                WaveformFiles.MinWaveformSize = minWaveformSize;

                // Get the revision of the instrument driver.
                if (driver.GetAttributeViInt32 (instrHandle, null,
                                Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_SpecificDriverMajorVersion,
                                 ref fwRevisionMajor) != 0)
                {
                    throw new Exception ();
                }


                // Together with the major version read just before, this forms releaseVerion.
                if (driver.GetAttributeViInt32 (instrHandle, null,
                                Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_SpecificDriverMinorVersion,
                                 ref fwRevisionMinor) != 0)
                {
                    throw new Exception ();
                }

				// The serial number is written directly into the cached field by reference.
				if (driver.GetAttributeViString(instrHandle, null, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_SerialNumber,
                                                 ref serialNumber) != 0)
                {
                    throw new Exception();
                }

                // For example, major 3 and minor 1 give "3.1".
                releaseVerion = fwRevisionMajor + "." + fwRevisionMinor;
                model = driver.QueryModelString( instrHandle );
            }
            catch (Exception )
            {

				// The session stays open and isConnected stays true after this failure; the caller
				// must call Disconnect to drop it.
				driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
				Errors.Add(lastErrorCode, lastErrorMsg);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Queries the installed options for an address without an open session. The out array is
        /// assigned a fresh 6-element array before the call, and the driver fills it by reference.
        /// Returns true only for status 0.
        /// </summary>
        public bool getOptionsFromResource(string address, out int[] options)
        {
            int[] optReturn = new int[N6030_NUM_OF_OPTIONS];

            options = optReturn;
            return ( driver.QueryOptionListFromResource(address,N6030_NUM_OF_OPTIONS, ref options) == 0 );
        }

        /// <summary>
        /// Same query on the open session handle. The result is not stored here; callers pass it to
        /// OptionList to update HasDdsOption, isHalfRate and the option strings.
        /// </summary>
        public bool getOptions(out int[] options)
        {
            int[] optReturn = new int[N6030_NUM_OF_OPTIONS];

            options = optReturn;
            return ( driver.QueryOptionList(instrHandle,N6030_NUM_OF_OPTIONS, ref options) == 0 );
        }



		/// <summary>
		/// Start IVI connection if user has DDS option
		/// </summary>
		/// <param name="newAddress"></param>
		/// <returns></returns>
        public bool OpenDdsSession( string newAddress )
        {

            // Like Connect, but opens the session with the DDS driver setup option and selects
            // extended DDS mode. ddsMode is read from the driver during setup and forced to true
            // only when every step succeeds.
            int result = 0;

            ClearState();

            // initialize class vars as driver is in limited mode
            ddsMode = false;

            // Option string passed unchanged to InitWithOptions.
            string optionString = "DriverSetup=DDS";

            result = driver.InitWithOptions(newAddress, false, true, optionString, ref instrHandle);
            if (result != 0)
            {
                Errors.Add(result, "Could not open a session to the instrument at VISA Address: " + newAddress);
                return false;
            }

            // From here on, property setters reach the instrument, exactly as in Connect.
            isConnected = true;
            address = newAddress;

            try
            {
                // Extended DDS must be selected before the limit queries below, so they report the
                // values that apply in this mode.
                if (driver.SetAttributeViInt32(instrHandle, null,
                                               Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_StandardWaveformMode,
                                                (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.StandardWaveformMode.Extended_DDS )
                                                != 0)
                {
                    throw new Exception();
                }

                //DDS sessions default to limited mode
                if (driver.GetAttributeViBoolean(instrHandle, null,
                                                 Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_LimitedMode, ref ddsMode )
                                                 != 0)
                {
                    throw new Exception();
                }
                // As in Connect, fwRevisionMajor holds the memory limit before it holds the driver
                // version.
                int fwRevisionMajor = 0;
                int fwRevisionMinor = 0;

                // Set defaults last so the instrument state will remember the last state prior to program exit.
                OutputCh1Gain = OutputCh1GainMax;
                OutputCh2Gain = OutputCh2GainMax;

                if( driver.GetAttributeViInt32(instrHandle, null,
                                            Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ArbitraryWaveformMemoryLimit, ref fwRevisionMajor )!= 0)
                {
                    throw new Exception();
                }

                // The memory limit read in DDS mode replaces the constructor's default in
                // WaveformFiles.
                WaveformFiles.MemoryLimit = fwRevisionMajor;

                int quantum = 16, minSize = 128;

                if( driver.GetAttributeViInt32(instrHandle, null,
                                                Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ArbitraryWaveformQuantum, ref quantum )!= 0)
                {
                    throw new Exception();
                }

                waveformQuantum = quantum;

                WaveformFiles.WaveformQuantum = waveformQuantum;

                if( driver.GetAttributeViInt32(instrHandle, null,
                                                Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ArbitraryWaveformSizeMin, ref minSize )!= 0)
                {
                    throw new Exception();
                }

                minWaveformSize = minSize;
                WaveformFiles.MinWaveformSize = minWaveformSize;

                if( driver.GetAttributeViInt32(instrHandle, null,
                                                Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_SpecificDriverMajorVersion,
                                                    ref fwRevisionMajor )!= 0)
                {
                    throw new Exception();
                }


                if (driver.GetAttributeViInt32(instrHandle, null,
                                                Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_SpecificDriverMinorVersion,
                                                    ref fwRevisionMinor)!= 0)
                {
                    throw new Exception();
                }

                if (driver.GetAttributeViString(instrHandle, null, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_SerialNumber,
                                                 ref serialNumber) != 0)
                {
                    throw new Exception();
                }

                // For example, major 2 and minor 0 give "2.0".
                releaseVerion = fwRevisionMajor + "." + fwRevisionMinor;
                model = driver.QueryModelString( instrHandle );
            }
            catch (Exception )
            {
				// On failure ddsMode keeps whatever the LimitedMode query or the earlier reset
				// left in it, and the session stays open.
				driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
				Errors.Add(lastErrorCode, lastErrorMsg);

                return false;
            }
            // Only a fully successful setup marks the session as DDS. The next connected read of
            // DdsMode replaces this with the driver's attribute value.
            ddsMode = true;

            return true;
        }

		/// <summary>
		/// Function to detect DDS option for N6030A instrument 
		/// </summary>
		/// <returns>Returns true if DDS option is present else returns false</returns>
        public bool HasDdsOption()
        {
            // Indexes the raw option list by the driver's option enum. Before OptionList is
            // assigned, the list is all zeros, so this returns false.
            if( intOptionList[ (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OptionId.DDS_Signals_Installed ] == 0 )
            {
                return false;
            }
            return true;
        }
		
		/// <summary>
		/// Function to detect half-rate option for N6030A instrument
		/// </summary>
		/// <returns>Returns true if half-rate option is installed else returns false</returns>
        public bool isHalfRate() {
            // Same lookup for the reduced sample rate option. The OptionList setter uses it to
            // choose the 625 MHz or 1.25 GHz default clock frequency.
            if( intOptionList[ (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OptionId.Sample_rate_625MHz ] == 0 ){
                return false;
            }
            return true;
        }

        /// Returns DDS operation mode.
        /// <value>
        /// return value is True if instrument supports DDS and there is an open VISA DDS session to the instrument.
        /// </value>
        public bool DdsMode
        {
            get
            {
                // When connected, each read refreshes ddsMode from the driver's LimitedMode
                // attribute. On failure the previous value is returned and the error is queued.
                if (isConnected)
                {
                    if (driver.GetAttributeViBoolean(instrHandle, null,
                                                     Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_LimitedMode, ref ddsMode )
                                                     != 0)
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                    }
                }

                return ddsMode;
            }
        }

		/// <summary>
		/// Interpolation Ratio property
		/// </summary>
        public int InterpolationRatio
        {
            get
            {
                // A failed read queues the error and returns the cached ratio; a successful read
                // overwrites the cache by reference.
                if (isConnected)
                {
                    if (driver.GetAttributeViInt32(instrHandle, null,
                                                     Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIAExtended_InterpolationRatio,
                                                      ref interpolationRatio) != 0)
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                    }
                }

                return interpolationRatio;
            }
            set
            {
                // When connected and playing, generation is interrupted with numbered software
                // trigger 2 before the change and resumed with a plain software trigger after it.
                // A failure of either trigger throws a bare Exception to the caller, while a
                // failed ratio write is only queued.
                if (isConnected)
                {
                    bool abortGeneration = false;

                    if (isPlaying)
                    {
                        if( this.driver.SendNumberedSoftwareTrigger(this.instrHandle, 2) != 0 )
                        {
                            throw new Exception();
                        }
                        abortGeneration = true;
                    }

                    // This runs whether or not generation was playing; only the surrounding
                    // triggers depend on isPlaying.
                    if (driver.SetAttributeViInt32(instrHandle, null,
                                                     Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIAExtended_InterpolationRatio,
                                                     value) != 0)
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                    }

                    if (abortGeneration)
                    {
                        if( driver.SendSoftwareTrigger(instrHandle) != 0 )
                        {
                            throw new Exception();
                        }
                    }
                }
                // The cache takes the new value even when the driver rejected it, unlike most
                // setters in this class.
                interpolationRatio = value;
            }

        }

		/// <summary>
		/// Gets the minimum and maximum InterpolationRatio
		/// </summary>
		/// <param name="interpolRatioMin">The minimum of the InterpolationRatio.</param>
		/// <param name="interpolRatioMax">The maximum of the InterpolationRatio.</param>
        public void GetInterpolationRatioMinMax(ref int interpolRatioMin, ref int interpolRatioMax)
        {
            // When connected, the driver writes the bounds into the cached fields by reference;
            // the validity flags it returns are not consulted. Offline, the outputs receive 1 and
            // 1024 from initialize.
            bool invalid1 = false;
            bool invalid2 = false;

            if (isConnected)
            {
                if (driver.GetAttrMinMaxViInt32(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIAExtended_InterpolationRatio,
                                                    ref interpolationRatioMin, ref interpolationRatioMax,
                                                    ref invalid1, ref invalid2) != 0)
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }

            interpolRatioMin = interpolationRatioMin;
            interpolRatioMax = interpolationRatioMax;
        }

		/// <summary>
		/// Supported interpolation ratio domain
		/// </summary>
		/// <returns></returns>
		public System.Collections.ArrayList GetInterpolationRatioDomain()
		{
			System.Collections.ArrayList array = new System.Collections.ArrayList();

			// Halves with integer division from the maximum down to the minimum. With 1024 and 1
			// this yields 1024, 512, ... 1, eleven values; with a maximum of 1000 it yields 1000,
			// 500, 250, 125, 62, 31, 15, 7, 3, 1.
			for (int i = interpolationRatioMax; i >= interpolationRatioMin ; i /=2)
			{
				array.Add(i);
			}

			return array;
		}

        /// Instrument VISA address property.
        /// <value>
        /// VISA Address that was used in the Connect function.
        /// </value>
        ///
        public string Address
        {
            set
            {
                // Only caches the text; Connect and OpenDdsSession set it themselves when they
                // open a session.
                address = value;
            }
            get
            {
                return address;
            }
        }

		/// <summary>
		/// Function to disconnect the connection with the instrument
		/// </summary>
        public void Disconnect()
        {
			// Unlike ClearState, only the session is dropped, and every cached setting is kept.
			// isConnected is cleared even when no session was open.
			if (isConnected)
			{
				driver.Close(instrHandle);
				instrHandle = 0;
			}

            isConnected = false;
        }

        ///Instrument serial number property.
        /// <value>
        /// Serial number of the instrment.
        /// </value>
        public string SerialNumber
        {
            get
            {
                return serialNumber;
            }
        }

        ///Instrument firmware version property.
        /// <value>
        /// Firmware revision number of the instrment.
        /// </value>
        public string FirmwareVersion
        {
            get
            {
                // Offline, "" is returned; a failed query returns null after queueing the error.
                if (isConnected)
                {
                    string firmwareRev = null;
					if (driver.GetAttributeViString(instrHandle, null, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_InstrumentFirmwareRevision, ref firmwareRev) != 0)
					{			
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return null;
					}

                    // The driver's string is returned with its characters in reverse order; for
                    // example "AB12" becomes "21BA".
                    string finalFirmwareRev = "";
                    for(int i = firmwareRev.Length - 1; i>=0; i--)
                        finalFirmwareRev += firmwareRev[i];
                        

                    return finalFirmwareRev;
                }

                return "";
            }
        }

        ///Instrument calibration date property.
        /// <value>
        /// Calibration date of the instrment.
        /// </value>
        public string CalDate
        {
            get
            {
                return calDate;
            }
        }

        ///IVI option list property.
        /// <value>
        /// Specifies the instrument's option list.
        /// </value>
        public int[] OptionList
        {
            set
            {
                // The array reference itself is stored, not a copy, and must have at least 6
                // entries, since parseOptionList reads index 5.
                intOptionList = value;
                // The external clock frequency cache is reset to 625 MHz when the reduced rate
                // option is present, otherwise to 1.25 GHz.
                if(isHalfRate() )
                {
                    clockExtSampleClockFreq =  625000000.0;
                }
                else{
                    clockExtSampleClockFreq =  1250000000.0;
                }
                parseOptionList(intOptionList);
            }
            get
            {
                return intOptionList;
            }
        }

        ///IVI option list property.
        /// <value>
		/// Specifies the string based option list of the instrument.
        /// </value>
        public string[] StringOptionList
        {
            get
            {
                return optionList;
            }
        }

		///Instrument model name property.
		/// <value>
		/// Specifies the instrument model name.
		/// </value>
        public string Model
        {
            get
            {
                return model;
            }
        }

		/// <summary>
		/// Play mode burst property.
		/// </summary>
        public bool PlayModeBurst
        {
            get
            {
                // Burst is reported only when the play mode attribute on channel "1" equals 1; any
                // other value reads as continuous.
                if (isConnected)
                {
                    int tempBurst = -1;

                    if (driver.GetAttributeViInt32(instrHandle, "1",
                                                   Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_PlayMode, ref tempBurst)
                                                   != 0)
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                        return playModeBurst;
                    }

                    playModeBurst = tempBurst == 1;
                }

                return playModeBurst;
            }
            set
            {
                if (isConnected)
                {
                    try
                    {
                        int result;
                        // Sends burst or continuous play mode to channel "1". The cache changes
                        // only if the driver accepts the value, or while disconnected.
                        if (value)
                        {
                            result = driver.SetAttributeViInt32(instrHandle, "1",
                                Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_PlayMode,
                                (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StreamingPlayMode.Burst);

                            // Only a negative status counts as failure. Positive statuses pass,
                            // and the exact status 0x3FFA4003 also clears isPlaying.
                            if (result < 0) throw new Exception();
                            if (result == 0x3FFA4003) isPlaying = false;          
                            // The cached burst count is written again through its setter after
                            // burst mode is selected, so the instrument uses the count the UI
                            // shows.
                            PlayModeBurstCount = playModeBurstCount;
                        }
                        else
                        {

                            result = driver.SetAttributeViInt32(instrHandle, "1", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_PlayMode,
                                (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StreamingPlayMode.Continuous);

                            if (result < 0) throw new Exception();
                            if (result == 0x3FFA4003) isPlaying = false;
                        }
                    }
                    catch (Exception )
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                        return;
                    }
                }


                playModeBurst = value;
            }
        }

        ///Stimulus play mode burst count property.
        /// <value>
        /// Specifies the number of time the waveforms are repeatedly played back.
        /// </value>
        public int PlayModeBurstCount
        {
            get
            {
                // The count is read from the driver only while connected and in burst mode; the
                // PlayModeBurst getter used for the test is itself a driver query. In continuous
                // mode the cached count is returned unchanged.
                if (isConnected && PlayModeBurst == true )
                {
                    int tempBurst = -1;

                    if (driver.GetAttributeViInt32(instrHandle, "1",
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_BurstCount,
                                                    ref tempBurst) != 0)
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                        return playModeBurstCount;
                    }

                    playModeBurstCount = tempBurst;
                }

                return playModeBurstCount;
            }
            set
            {
                // When connected, the cache is updated only after the driver accepts the count.
                // When disconnected, any value is stored.
                if (isConnected)
                {
                    try
                    {
                        if (driver.SetAttributeViInt32(instrHandle, "1",
                                                       Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_BurstCount,
                                                       value) != 0)
                        {
                            throw new Exception();
                        }

                        playModeBurstCount = value;
                    }
                    catch (Exception )
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                    }
                }
                else
                {
                    playModeBurstCount = value;
                }
            }
        }

        ///Predistortion property.
        /// <value>
        /// True if the DAC predistortion is turned on.
        /// </value>
        public bool Predistort
        {
            get
            {
                // Connected reads refresh the cache, and a failed read returns the previous cached
                // value.
                if (isConnected)
                {
					bool temp = false;

					if (driver.GetAttributeViBoolean(instrHandle, null,
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_DataPredistortion, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return predistort;
					}

					predistort = temp;
                }

                return predistort;
            }
            set
            {
                if (isConnected)
                {
					if (driver.SetAttributeViBoolean(instrHandle, null,
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_DataPredistortion, value) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
					}

                    // Recording a successful change forces QuickPlayDownloadAndPlay to clear and
                    // reload waveform memory on its next run.
                    preDistortionChanged = true;
                }
                predistort = value;
            }
        }

        ///Channel 1 Output property.
        /// <value>
        /// True if the Channel 1 Output is turned on.
        /// </value>
        public bool OutputCh1Enabled
        {
            get
            {
                // Standard accessor pattern, shared by the channel properties below. A connected
                // read refreshes the cache from repeated capability "1" and returns the old cache
                // if the driver fails. A write reaches the cache only after the driver accepts it,
                // or directly while disconnected.
                if (isConnected)
                {
					bool temp = false;

					if (driver.GetAttributeViBoolean(instrHandle, "1",
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputEnabled, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh1Enabled;
					}

					outputCh1Enabled = temp;
                }
                return outputCh1Enabled;

            }
            set
            {
                if(isConnected )
                {
					if (driver.SetAttributeViBoolean(instrHandle, "1",
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputEnabled, value) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
					}
                }

                outputCh1Enabled = value;
            }
        }

        ///Channel 1 Differential outputs  property.
        /// <value>
        /// True if the Channel 1 Differential Output is selected.
        /// </value>
        public bool OutputCh1Differential
        {
            get
            {
				if (isConnected)
				{
					int temp = -1;

					if (driver.GetAttributeViInt32(instrHandle, "1", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh1Differential;
					}

					// Reads the single output mode attribute; only Differential gives true, so
					// Amplified and Single_Ended both read as false here.
					outputCh1Differential = temp == (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Differential;
				}

				return outputCh1Differential;
            }
            set
            {
                if (isConnected)
                {
                    try
                    {
                        // The three branches choose the one mode value to send. true selects
                        // Differential. false keeps Amplified if the cache says amplified,
                        // otherwise Single_Ended. For example, clearing differential on a cached
                        // amplified channel sends Amplified and leaves outputCh1Amplified true.
                        if (value)
                        {
                            if (driver.SetAttributeViInt32(instrHandle, "1",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode,
                                                           (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Differential) != 0)
                            {
                                throw new Exception();
                            }
                        }
                        else if (outputCh1Amplified && !value)
                        {
                            if (driver.SetAttributeViInt32(instrHandle, "1",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode,
                                                             (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Amplified)
                                                           != 0)
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            if (driver.SetAttributeViInt32(instrHandle, "1",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode,
                                                            (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Single_Ended)
                                                           != 0)
                            {
                                throw new Exception();
                            }
                        }
                    }
                    catch (Exception )
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                        return;
                    }
                }

                // Setting differential clears the cached amplified flag, keeping the two views of
                // one mode attribute consistent.
                outputCh1Differential = value;
                if (outputCh1Differential)
                {
                    outputCh1Amplified = false;
                }
            }
        }

        ///Channel 1 Amplified property.
        /// <value>
        /// True if the Channel 1 Amplified Output is selected.
        /// </value>
        public bool OutputCh1Amplified
        {
            get
            {
				if (isConnected)
				{
					int temp = -1;

					if (driver.GetAttributeViInt32(instrHandle, "1", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh1Amplified;
					}

					// True only when the mode attribute equals Amplified.
					outputCh1Amplified = temp == (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Amplified;
				}

				return outputCh1Amplified;
            }
            set
            {
                if (isConnected)
                {
                    try
                    {
                        // Mirror of the differential setter: true selects Amplified, and false
                        // falls back to Differential if cached, otherwise Single_Ended.
                        if (value)
                        {
                            if (driver.SetAttributeViInt32(instrHandle, "1",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode,
                                                           (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Amplified) != 0)
                            {
                                throw new Exception();
                            }
                        }
                        else if (outputCh1Differential && !value)
                        {
                            if (driver.SetAttributeViInt32(instrHandle, "1",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode,
                                                           (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Differential) != 0)
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            if (driver.SetAttributeViInt32(instrHandle, "1",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode,
                                                           (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Single_Ended) != 0)
                            {
                                throw new Exception();
                            }
                        }
                    }
                    catch (Exception )
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                        return;
                    }
                }

                // Setting amplified clears the cached differential flag.
                outputCh1Amplified = value;
                if (outputCh1Amplified)
                {
                    outputCh1Differential = false;
                }
            }
        }

        ///Channel 1 Filtered property.
        /// <value>
        /// True if the Channel 1 Analog filter Output is selected.
        /// </value>
        public bool OutputCh1Filtered
        {
            get
            {
				// Standard pattern on channel 1's filter enable attribute.
				if (isConnected)
				{
					bool temp = false;

					if (driver.GetAttributeViBoolean(instrHandle, "1", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_FilterEnabled, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh1Filtered;
					}

					outputCh1Filtered = temp;
				}

				return outputCh1Filtered;
            }
            set
            {
                if (isConnected)
                {
					if (driver.SetAttributeViBoolean(instrHandle, "1",
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_FilterEnabled, value) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
					}
                }

                outputCh1Filtered = value;
            }
        }

        ///Channel 1 analog filter value property.
        /// <value>
        /// True if the Channel 1 Analog filter Output is set to FullRate.
        /// </value>
        public bool OutputCh1FullRateFilter
        {
            get
            {
                if (isConnected)
                {
                    double temp = 0;

                    // The analog filter attribute is a frequency. Full rate means exactly 5.0E8;
                    // any other value, including the 2.5E8 used for false, reads as not full rate.
                    if (driver.GetAttributeViReal64(instrHandle, "1",
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_AnalogFilter, ref temp) != 0)
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh1FullRateFilter;
                    }

                    outputCh1FullRateFilter = temp == 5.0E8;
                }

                return outputCh1FullRateFilter;
            }
            set
            {
                if (isConnected)
                {
                    // true sends 5.0E8 and false sends 2.5E8.
                    double temp = value ? 5.0E8 : 2.5E8;

                    if (driver.SetAttributeViReal64(instrHandle, "1",
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_AnalogFilter, temp) != 0)
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
                    }
                }

                outputCh1FullRateFilter = value;
            }
        }

        ///Channel 1 Gain property.
        /// <value>
        /// Specifies the gain of the Channel 1 Signal.
        /// </value>
        public double OutputCh1Gain
        {
            get
            {
				if (isConnected)
				{
					double temp = 0;

					// A successful read replaces the cache; a failed read returns the old cache
					// without the range check below.
					if (driver.GetAttributeViReal64(instrHandle, "1", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputGain, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh1Gain;
					}

					outputCh1Gain = temp;
				}
				// Out-of-range values are replaced in the cache by the midpoint of the current
				// limits, but the instrument is not written. Offline single-ended limits of 0.17
				// and 0.25 give 0.21, and the non-single-ended limits give 0.42. When connected,
				// GainMax and GainMin each query the driver.
				if (outputCh1Gain > OutputCh1GainMax || outputCh1Gain < OutputCh1GainMin )
				{
					outputCh1Gain = ( OutputCh1GainMax + OutputCh1GainMin ) / 2.0 ;
				}
				return outputCh1Gain;
            }
            set
            {

                // The gain is sent first because the offset range depends on it. The offset is
                // then read and clamped through its own setter; for example, an offset of 0.8
                // against a new maximum of 0.5 is rewritten as 0.5.
                if (isConnected)
                {
					if (driver.SetAttributeViReal64(instrHandle, "1",
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputGain, value) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
					}

                    // Force a check on offset min max
                    double tempOffset = OutputCh1Offset;
                    if( tempOffset > OutputCh1OffsetMax )
                    {
                         OutputCh1Offset = OutputCh1OffsetMax;
                    }
                    else if( tempOffset < OutputCh1OffsetMin )
                    {
                        OutputCh1Offset = OutputCh1OffsetMin;
                    }

                }

                // Offline the value is cached as given, without the range check the getter
                // applies.
                outputCh1Gain = value;
            }
        }

        ///Channel 1 Offset property.
        /// <value>
        ///  Specifies the offset of the Channel 1 Signal in Volts.
        /// </value>
        public double OutputCh1Offset
        {
            get
            {
				// Standard pattern. The offset is not checked against its range here; only the
				// gain setter clamps it.
				if (isConnected)
				{
					double temp = 0;

					if (driver.GetAttributeViReal64(instrHandle, "1", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputOffset, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh1Offset;
					}

					outputCh1Offset = temp;
				}

				return outputCh1Offset;
            }
            set
            {

                if (isConnected)
                {
					if (driver.SetAttributeViReal64(instrHandle, "1",
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputOffset, value) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
					}
                }

                outputCh1Offset = value;
            }
        }

        ///Channel 1 Offset max property.
        /// <value>
        /// Query the Channel1 maximum offset for the gain and mode that is set.
        /// </value>
        public double OutputCh1OffsetMax
        {
            get
            {
				// Asks the driver for the offset range that applies to the current gain and mode,
				// and returns the maximum whenever the call succeeds. Offline or on failure it
				// returns 1.0.
				bool invalid = false;
				double min = 0;
				double max = 0;

				if (isConnected)
				{
					if (driver.GetAttrMinMaxViReal64(instrHandle, "1", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputOffset,
						ref min, ref max, ref invalid, ref invalid) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return N6030_OFFLINE_OFFSET_MAX;
					}

					return max;
				}

				return N6030_OFFLINE_OFFSET_MAX;
            }
        }

        ///Channel 1 Offset min property.
        /// <value>
        /// Query the Channel1 minimum offset for the gain and mode that is set.
        /// </value>
        public double OutputCh1OffsetMin
        {
            get
            {
				bool invalid = false;
				double min = 0;
				double max = 0;

				if (isConnected)
				{
					// Same query as OutputCh1OffsetMax, returning the minimum, or -1.0 offline or
					// on failure.
					if (driver.GetAttrMinMaxViReal64(instrHandle, "1", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputOffset,
						ref min, ref max, ref invalid, ref invalid) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return N6030_OFFLINE_OFFSET_MIN;
					}

					return min;
				}

				return N6030_OFFLINE_OFFSET_MIN;
            }
        }

        ///Channel 1 Gain max property.
        /// <value>
        /// Query the Channel1 maximum gain for the mode that is set.
        /// </value>
        public double OutputCh1GainMax
        {
            get
            {
				bool invalid = false;
				double min = 0;
				double max = 0;

				if (isConnected)
				{
					// Connected, this returns the driver's maximum gain for the present mode, or
					// the widest offline maximum, 0.50, if the query fails.
					if (driver.GetAttrMinMaxViReal64(instrHandle, "1", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputGain,
						ref min, ref max, ref invalid, ref invalid) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return N6030_OFFLINE_GAIN_MAX_NONSE ;
					}

					return max;
				}
				// Offline the cached mode decides: amplified or differential gives 0.50,
				// single-ended gives 0.25.
				if (outputCh1Amplified == true | outputCh1Differential == true)
					return N6030_OFFLINE_GAIN_MAX_NONSE;
				return N6030_OFFLINE_GAIN_MAX_SE;
            }
        }

        ///Channel 1 Gain min property.
        /// <value>
        /// Query the Channel1 minimum gain for the mode that is set.
        /// </value>
        public double OutputCh1GainMin
        {
            get
            {
				bool invalid = false;
				double min = 0;
				double max = 0;

				if (isConnected)
				{
					// On failure this returns 0.17, the smallest offline minimum, so the failure
					// fallback range is as wide as possible.
					if (driver.GetAttrMinMaxViReal64(instrHandle, "1", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputGain,
						ref min, ref max, ref invalid, ref invalid) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return N6030_OFFLINE_GAIN_MIN_SE;
					}

					return min;
				}
				// Offline: 0.34 for amplified or differential, 0.17 for single-ended.
				if (outputCh1Amplified == true | outputCh1Differential == true)
					return N6030_OFFLINE_GAIN_MIN_NONSE;
				return N6030_OFFLINE_GAIN_MIN_SE;
            }
        }

        ///Channel 2 Output property.
        /// <value>
        /// True if the Channel 2 Output is turned on.
        /// </value>
        public bool OutputCh2Enabled
        {
            get
            {
				// Channel 2 accessors repeat the channel 1 logic on repeated capability "2", each
				// with its own cache fields.
				if (isConnected)
				{
					bool temp = false;

					if (driver.GetAttributeViBoolean(instrHandle, "2", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputEnabled, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh2Enabled;
					}

					outputCh2Enabled = temp;
				}
                return outputCh2Enabled;
            }
            set
            {
                if (isConnected)
                {
					if (driver.SetAttributeViBoolean(instrHandle, "2", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputEnabled, value) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
					}
                }

                outputCh2Enabled = value;
            }
        }

        ///Channel 2 Differential outputs  property.
        /// <value>
        /// True if the Channel 2 Differential Output is selected.
        /// </value>
        public bool OutputCh2Differential
        {
            get
            {
				if (isConnected)
				{
					int temp = -1;


					if (driver.GetAttributeViInt32(instrHandle, "2", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh2Differential;
					}

					// True only for the Differential mode value, as on channel 1.
					outputCh2Differential = temp == (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Differential;
				}

				return outputCh2Differential;
            }
            set
            {
                if (isConnected)
                {
                    try
                    {
                        // Same three-way mode choice as channel 1; clearing differential keeps
                        // Amplified when the cache says amplified.
                        if (value)
                        {
                            if (driver.SetAttributeViInt32(instrHandle, "2",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode,
                                                           (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Differential) != 0)
                            {
                                throw new Exception();
                            }
                        }
                        else if (outputCh2Amplified && !value)
                        {
                            if (driver.SetAttributeViInt32(instrHandle, "2",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode,
                                                           (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Amplified) != 0)
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            if (driver.SetAttributeViInt32(instrHandle, "2",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode,
                                                           (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Single_Ended) != 0)
                            {
                                throw new Exception();
                            }
                        }
                    }
                    catch (Exception )
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                        return;
                    }
                }

                // Keeps channel 2's differential and amplified flags mutually exclusive.
                outputCh2Differential = value;
                if (outputCh2Differential)
                {
                    outputCh2Amplified = false;
                }
            }
        }

        ///Channel 2 Amplified property.
        /// <value>
        /// True if the Channel 2 Amplified Output is selected.
        /// </value>
        public bool OutputCh2Amplified
        {
            get
            {
				if (isConnected)
				{
					int temp = -1;

					if (driver.GetAttributeViInt32(instrHandle, "2", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh2Amplified;
					}

					// True only for the Amplified mode value.
					outputCh2Amplified = temp == (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Amplified;
				}

				return outputCh2Amplified;
            }
            set
            {
                if (isConnected)
                {
                    try
                    {
                        if (value)
                        {
                            if (driver.SetAttributeViInt32(instrHandle, "2",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode,
                                                           (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Amplified) != 0)
                            {
                                throw new Exception();
                            }
                        }
                        else if (outputCh2Differential && !value)
                        {
                            if (driver.SetAttributeViInt32(instrHandle, "2",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode,
                                                           (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Differential) != 0)
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            if (driver.SetAttributeViInt32(instrHandle, "2",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputMode,
                                                           (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputModeEnum.Single_Ended) != 0)
                            {
                                throw new Exception();
                            }
                        }
                    }
                    catch (Exception )
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                        return;
                    }
                }

                // Setting amplified clears channel 2's differential flag.
                outputCh2Amplified = value;
                if (outputCh2Amplified)
                {
                    outputCh2Differential = false;
                }
            }
        }

        ///Channel 2 Filtered property.
        /// <value>
        /// True if the Channel 2 Filtered Output is selected.
        /// </value>
        public bool OutputCh2Filtered
        {
            get
            {
				if (isConnected)
				{
					bool temp = false;

					if (driver.GetAttributeViBoolean(instrHandle, "2", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_FilterEnabled, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh2Filtered;
					}

					outputCh2Filtered = temp;
				}

				return outputCh2Filtered;
            }
            set
            {
                if (isConnected)
                {
					if (driver.SetAttributeViBoolean(instrHandle, "2",
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_FilterEnabled, value) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
					}
                }

                outputCh2Filtered = value;
            }
        }

        ///Channel 2 analog filter property.
        /// <value>
        /// True if the Channel 2 Analog filter Output is set to FullRate.
        /// </value>
        public bool OutputCh2FullRateFilter
        {
            get
            {
                if (isConnected)
                {
                    double temp = 0;

                    if (driver.GetAttributeViReal64(instrHandle, "2",
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_AnalogFilter, ref temp) != 0)
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh2FullRateFilter;
                    }

                    // Full rate means exactly 5.0E8 on channel 2's analog filter.
                    outputCh2FullRateFilter = temp == 5.0E8;
                }

                return outputCh2FullRateFilter;
            }
            set
            {
                if (isConnected)
                {
                    // true sends 5.0E8 and false sends 2.5E8.
                    double temp = value ? 5.0E8 : 2.5E8;

                    if (driver.SetAttributeViReal64(instrHandle, "2",
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_AnalogFilter, temp) != 0)
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
                    }
                }

                outputCh2FullRateFilter = value;
            }
        }

        ///Channel 2 Gain property.
        /// <value>
        /// Specifies the gain of the Channel 2 Signal.
        /// </value>
        public double OutputCh2Gain
        {
            get
            {
				if (isConnected)
				{
					double temp = 0;

					if (driver.GetAttributeViReal64(instrHandle, "2", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputGain, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh2Gain;
					}

					outputCh2Gain = temp;
				}
				// Out-of-range channel 2 gain is replaced in the cache by the midpoint of the
				// current limits.
				if (outputCh2Gain > OutputCh2GainMax || outputCh2Gain < OutputCh2GainMin)
				{
					outputCh2Gain = (OutputCh2GainMax + OutputCh2GainMin) / 2.0;
				}
				return outputCh2Gain;
            }
            set
            {
                // As on channel 1, the gain is sent before the channel 2 offset is read and
                // clamped to its new range.
                if (isConnected )
                {
					if (driver.SetAttributeViReal64(instrHandle, "2",
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputGain, value) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
					}

                    // Force a check on offset min max
                    double tempOffset = OutputCh2Offset;
                    if( tempOffset > OutputCh2OffsetMax )
                    {
                         OutputCh2Offset = OutputCh2OffsetMax;
                    }
                    else if( tempOffset < OutputCh2OffsetMin )
                    {
                        OutputCh2Offset = OutputCh2OffsetMin;
                    }

                }

                outputCh2Gain = value;
            }
        }

        ///Channel 2 Offset property.
        /// <value>
        ///  Specifies the offset of the Channel 2 Signal in Volts.
        /// </value>
        public double OutputCh2Offset
        {
            get
            {
				if (isConnected)
				{
					double temp = 0;

					if (driver.GetAttributeViReal64(instrHandle, "2", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputOffset, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return outputCh2Offset;
					}

					outputCh2Offset = temp;
				}

				return outputCh2Offset;
            }
            set
            {
                // Standard pattern; range enforcement happens only in the gain setter.
                if (isConnected)
                {
					if (driver.SetAttributeViReal64(instrHandle, "2",
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputOffset, value) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
					}
                }

                outputCh2Offset = value;
            }
        }

        ///Channel 2 Offset max property.
        /// <value>
        /// Query the Channel2 maximum offset for the gain and mode that is set.
        /// </value>
        public double OutputCh2OffsetMax
        {
            get
            {
				bool invalid = false;
				double min = 0;
				double max = 0;

				if (isConnected)
				{
					// Channel 2 offset maximum: the driver value when connected, otherwise 1.0.
					if (driver.GetAttrMinMaxViReal64(instrHandle, "2", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputOffset,
						ref min, ref max, ref invalid, ref invalid) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return N6030_OFFLINE_OFFSET_MAX;
					}

					return max;
				}

				return N6030_OFFLINE_OFFSET_MAX;
            }
        }

        ///Channel 2 Offset min property.
        /// <value>
        /// Query the Channel2 minimum offset for the gain and mode that is set.
        /// </value>
        public double OutputCh2OffsetMin
        {
            get
            {
				bool invalid = false;
				double min = 0;
				double max = 0;

				if (isConnected)
				{
					// Channel 2 offset minimum: the driver value when connected, otherwise -1.0.
					if (driver.GetAttrMinMaxViReal64(instrHandle, "2", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputOffset,
						ref min, ref max, ref invalid, ref invalid) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return N6030_OFFLINE_OFFSET_MIN;
					}

					return min;
				}

				return N6030_OFFLINE_OFFSET_MIN;
            }
        }

        ///Channel 2 Gain max property.
        /// <value>
        /// Query the Channel2 maximum gain for the mode that is set.
        /// </value>
        public double OutputCh2GainMax
        {
            get
            {
				bool invalid = false;
				double min = 0;
				double max = 0;

				if (isConnected)
				{
					// Channel 2 gain maximum, falling back to 0.50 when the query fails.
					if (driver.GetAttrMinMaxViReal64(instrHandle, "2", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputGain,
						ref min, ref max, ref invalid, ref invalid) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return N6030_OFFLINE_GAIN_MAX_NONSE ;
					}

					return max;
				}
                // Offline the channel 2 cached mode picks 0.50 or 0.25.
                if (outputCh2Amplified == true | outputCh2Differential == true)
                    return N6030_OFFLINE_GAIN_MAX_NONSE;
                return N6030_OFFLINE_GAIN_MAX_SE;
            }
        }

        ///Channel 2 Gain min property.
        /// <value>
        /// Query the Channel2 minimum gain for the mode that is set.
        /// </value>
        public double OutputCh2GainMin
        {
            get
            {
				bool invalid = false;
				double min = 0;
				double max = 0;

				if (isConnected)
				{
					// Channel 2 gain minimum, falling back to 0.17 when the query fails.
					if (driver.GetAttrMinMaxViReal64(instrHandle, "2", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputGain,
						ref min, ref max, ref invalid, ref invalid) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return N6030_OFFLINE_GAIN_MIN_SE;
					}

					return min;
				}
                // Offline: 0.34 for a non-single-ended mode, 0.17 otherwise.
                if (outputCh2Amplified == true | outputCh2Differential == true)
                    return N6030_OFFLINE_GAIN_MIN_NONSE;
                return N6030_OFFLINE_GAIN_MIN_SE;
            }
        }

        ///Clock reference mode property.
        /// <value>
        /// True if external reference clock is enabled.
        /// </value>
        public bool ClockExtRef
        {
            get
            {
				if (isConnected)
				{
					int temp = -1;

					if (driver.GetAttributeViInt32(instrHandle, null,
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_ReferenceSource, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return clockExtRef;
					}

					// External only when the reference source attribute equals the driver's
					// external reference value; any other value reads as internal.
					clockExtRef = (temp == (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.ReferenceSource.External_Reference);
				}

				return clockExtRef;
            }
            set
            {
                if (isConnected)
                {
					// The boolean maps onto the two reference source enum values.
					if (driver.SetAttributeViInt32(instrHandle, null,
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_ReferenceSource,
						value ? (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.ReferenceSource.External_Reference :
							(int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.ReferenceSource.Internal_Reference) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
					}
                }

                clockExtRef = value;
            }
        }

        ///External sample clock property.
        /// <value>
        /// True if configured to use external sample clock.
        /// </value>
        public bool ClockExtSampleClock
        {
            get
            {
				if (isConnected)
				{
					int temp = -1;

					if (driver.GetAttributeViInt32(instrHandle, null,
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ClockSource, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return clockExtSampleClock;
					}

					// External sample clock means the clock source attribute equals Ref_Clk_In.
					clockExtSampleClock = (temp == (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.ClockSource.Ref_Clk_In);
				}

				return clockExtSampleClock;
            }
            set
            {

                if (isConnected)
                {
                    try
                    {
                        if (value)
                        {
                            // Switching to external configures the clock input with the cached
                            // frequency, so set ClockExtSampleClockFreq first when both change;
                            // LoadState follows that order.
                            if (driver.ConfigureSampleClock(instrHandle, Agilent.Api.N6030A.IVI_C.IVI_C_Types.ClockSource.Ref_Clk_In, clockExtSampleClockFreq) != 0)
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            // The internal clock is configured at 1.25e9, taken from
                            // N6030_OFFLINE_DDS_AMP_SLOPE_MAX.
                            if (driver.ConfigureSampleClock(instrHandle, Agilent.Api.N6030A.IVI_C.IVI_C_Types.ClockSource.Int_Clk, N6030_OFFLINE_DDS_AMP_SLOPE_MAX) != 0)
                            {
                                throw new Exception();
                            }
                        }
                    }
                    catch (Exception )
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                        return;
                    }
                }
                clockExtSampleClock = value;
            }
        }

        ///External sample clock frequency property.
        /// <value>
        /// Specifies the frequency of the external sample clock supplied.
        /// </value>
        public double ClockExtSampleClockFreq
        {
            get
            {
                // The driver is queried only when connected with the external clock selected;
                // otherwise the cached frequency is returned unchanged.
                if (isConnected && ClockExtSampleClock)
                {
					double temp = -1;

					if (driver.GetAttributeViReal64(instrHandle, null,
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_ClockSourceFrequency, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return clockExtSampleClockFreq;
					}

					clockExtSampleClockFreq = temp;

                }

                return clockExtSampleClockFreq;
            }
            set
            {
                if (isConnected)
                {
                    try
                    {
                        // A playing instrument is stopped before the clock is reconfigured.
                        if (isPlaying && driver.AbortGeneration(instrHandle) != 0)
                        {
                            throw new Exception();
                        }

                        // The new frequency reaches the hardware only when the external clock is
                        // active. With the internal clock selected, it is only cached, to be used
                        // by a later switch to external.
                        if (ClockExtSampleClock)
                        {
                            if (driver.ConfigureSampleClock(instrHandle, Agilent.Api.N6030A.IVI_C.IVI_C_Types.ClockSource.Ref_Clk_In, value) != 0)
                            {
                                throw new Exception();
                            }
                         }

                        // The cache is written here, before the restart, so a failure while
                        // restarting still leaves the new value cached although the setter takes
                        // its error path.
                        clockExtSampleClockFreq = value;

                        // After a change during playback, generation is started, aborted and
                        // started again. StartPlaying throws on a negative status, and that is
                        // handled by the catch below.
                        if (isPlaying)
                        {
                            StartPlaying();

                            if (driver.AbortGeneration(instrHandle) != 0)
                            {
                                throw new Exception();
                            }

                            StartPlaying();
                        }
                    }
                    catch (Exception )
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                        return;
                    }
                }

                clockExtSampleClockFreq = value;
            }
        }

        ///Current instrument sample clock frequency property.
        /// <value>
        /// Retrieves the current sample clock frequency.
        /// </value>
        public double SampleClockFreq
        {
            get
            {
                // The actual clock frequency reported by the driver. If the query fails or no
                // session is open, it is estimated from the cached settings: the external
                // frequency when the external clock is selected, otherwise 1.25e9.
                double sampClkFreq = 0;

                if (isConnected)
                {

                    if (driver.GetAttributeViReal64(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_ClockSourceFrequency, ref sampClkFreq)
                                                    != 0)
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                        // ClockExtSampleClock is itself a driver query when connected, so this
                        // fallback asks the instrument once more.
                        if (ClockExtSampleClock)
                        {
                            sampClkFreq = clockExtSampleClockFreq;
                        }
                        else
                        {
                            sampClkFreq = N6030_OFFLINE_DDS_AMP_SLOPE_MAX;
                        }
                    }
                }
                else if (ClockExtSampleClock)
                {
                    sampClkFreq = clockExtSampleClockFreq;
                }
                else
                {
                    sampClkFreq = N6030_OFFLINE_DDS_AMP_SLOPE_MAX;
                }
                return sampClkFreq;
            }
        }

        ///Current instrument sample rate frequency property.
        /// <value>
        /// Retrieves the current sample rate frequency.
        /// </value>
        public double SampleRateClock
        {
            get
            {
                // Sample rate from the driver, with the same fallbacks as SampleClockFreq.
                // basicDdsSeqDownload divides by this value, and queries it once per sequence
                // entry.
                double sampRate = 0;

                if (isConnected)
                {

                    if (driver.GetAttributeViReal64(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_SampleRate, ref sampRate)
                                                    != 0)
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                        if (ClockExtSampleClock)
                        {
                            sampRate = clockExtSampleClockFreq;
                        }
                        else
                        {
                            sampRate = N6030_OFFLINE_DDS_AMP_SLOPE_MAX;
                        }
                    }
                }
                else if (ClockExtSampleClock)
                {
                    sampRate = clockExtSampleClockFreq;
                }
                else
                {
                    sampRate = N6030_OFFLINE_DDS_AMP_SLOPE_MAX;
                }
                return sampRate;
            }
            set
            {

                // No field backs this property. While disconnected the assignment is ignored, and
                // when connected a failure is only queued.
                if( isConnected ) {
                    try
                    {
                        if (driver.SetAttributeViReal64(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_SampleRate, value)
                                                    != 0)
                        {
                            throw new Exception();
                        }
                    }
                    catch (Exception )
                    {
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
                    }
                }

            }
        }

        ///Trigger Threshold Level A property.
        /// <value>
        /// Specifies the trigger Threshold Level.
        /// </value>
        public double TriggerThresholdA
        {
            get
            {
				// Standard pattern for the instrument-wide threshold of external trigger A.
				if (isConnected)
				{
					double temp = 0;

					if (driver.GetAttributeViReal64(instrHandle, null,
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_ExternalTriggerAThreshold, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return triggerThresholdA;
					}

					triggerThresholdA = temp;
				}

				return triggerThresholdA;
            }
            set
            {
                // The threshold is cached only after the driver accepts it, or directly offline.
                if( isConnected )
                {
					if (driver.SetAttributeViReal64(instrHandle, null,
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_ExternalTriggerAThreshold, value) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
					}
                }
                triggerThresholdA = value;
            }
        }

        ///Trigger Threshold Level B property.
        /// <value>
        /// Specifies the trigger Threshold Level.
        /// </value>
        public double TriggerThresholdB
        {
            get
            {
				// Same pattern for external trigger B.
				if (isConnected)
				{
					double temp = 0;

					if (driver.GetAttributeViReal64(instrHandle, null,
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_ExternalTriggerBThreshold, ref temp) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return triggerThresholdB;
					}

					triggerThresholdB = temp;
				}

				return triggerThresholdB;
            }
            set
            {
                if( isConnected )
                {
					if (driver.SetAttributeViReal64(instrHandle, null,
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_ExternalTriggerBThreshold, value) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
						return;
					}
                }
                triggerThresholdB = value;
            }
        }

        ///Clock Sync mode property.
        /// <value>
        /// Specifies the clock Sync mode.
        /// </value>
        public int SyncClockMode
        {
            get
            {
                // Derives the mode from two attributes. Sync disabled gives Disabled. Enabled with
                // the 10 ppm drift correction setting gives Master. Any other sync setting gives
                // Slave.
                if (isConnected)
                {
					bool setEnable = false;
					int clockSync = 0;

					if (driver.GetAttributeViBoolean(instrHandle, null,
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_EnableSyncClock, ref setEnable) != 0)
					{
						driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
						Errors.Add(lastErrorCode, lastErrorMsg);
					}

					// If the enable query fails, setEnable stays false and the mode reads as
					// Disabled; a failed second query leaves clockSync at 0, which reads as Slave
					// unless 0 equals the drift correction value.
					if (setEnable == true)
					{
						if (driver.GetAttributeViInt32(instrHandle, null,
							Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_SyncClockSync, ref clockSync) != 0)
						{
							driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
							Errors.Add(lastErrorCode, lastErrorMsg);
						}

						if (clockSync == (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.ClockSync.DriftCorrection_10ppm)
							syncClockMode = N6030_Control_Utility.SyncClockMode.Master;
						else
							syncClockMode = N6030_Control_Utility.SyncClockMode.Slave;
					}
					else
					{
						syncClockMode = N6030_Control_Utility.SyncClockMode.Disabled;
					}
                }
                return syncClockMode;
            }
            set
            {
                // Each mode becomes one ConfigureClockSync call. The cache is updated only when
                // the call succeeds, or directly offline.
                if (isConnected)
                {
                    switch (value)
                    {
                        // The type is fully qualified because, inside this class, SyncClockMode
                        // names the property.
                        case N6030_Control_Utility.SyncClockMode.Disabled:
                            if (driver.ConfigureClockSync(instrHandle, false, Agilent.Api.N6030A.IVI_C.IVI_C_Types.ClockSync.DriftCorrection_10ppm) != 0)
                            {
								driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
								Errors.Add(lastErrorCode, lastErrorMsg);
                                return;
                            }
                            break;
                        // Master enables sync with the 10 ppm drift correction setting, the same
                        // value the getter treats as Master.
                        case N6030_Control_Utility.SyncClockMode.Master:
                            if (driver.ConfigureClockSync(instrHandle, true, Agilent.Api.N6030A.IVI_C.IVI_C_Types.ClockSync.DriftCorrection_10ppm) != 0)
                            {
								driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
								Errors.Add(lastErrorCode, lastErrorMsg);
                                return;
                            }
                            break;
                        // Every other value is configured as slave, with sync enabled and the
                        // ClockSync setting.
                        default:
                            if (driver.ConfigureClockSync(instrHandle, true, Agilent.Api.N6030A.IVI_C.IVI_C_Types.ClockSync.ClockSync) != 0)
                            {
								driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
								Errors.Add(lastErrorCode, lastErrorMsg);
                                return;
                            }
                            break;
                    }
                }
                // Offline, any integer is cached as given.
                syncClockMode = value;
            }
        }

        ///Clock Sync clock out enable property.
        /// <value>
        /// True: Enables the Sync Clock Out
        /// False: Sync Clock Out is not driven on the 10MHz Ref Clock Out BNC.
        /// </value>
        public bool SyncClkOut
        {
            get
            {
                if (isConnected)
                {
                    // The sync clock output is a real setting only while sync is disabled. In
                    // Master mode it always reads true and in Slave mode false, without a driver
                    // query. Each SyncClockMode test here is itself a driver query.
                    if (SyncClockMode == N6030_Control_Utility.SyncClockMode.Disabled)
                    {

						if (driver.GetAttributeViBoolean(instrHandle, null,
							Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ExportSyncClock,
							ref syncClkOut) != 0)
						{
							driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
							Errors.Add(lastErrorCode, lastErrorMsg);
						}
                    }
                    else if (SyncClockMode == N6030_Control_Utility.SyncClockMode.Master)
                    {
                        syncClkOut = true;
                    }
                    else
                    {
                        syncClkOut = false;
                    }
                }

                return syncClkOut;
            }
            set
            {
				if (isConnected)
				{
					// Only with sync disabled is the value sent. Master and Slave force the cache
					// to true and false whatever was requested, and a failed write is queued while
					// the cache still takes the value.
					if (SyncClockMode == N6030_Control_Utility.SyncClockMode.Disabled)
					{
						if (driver.SetAttributeViBoolean(instrHandle, null,
							Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ExportSyncClock, value) != 0)
						{
							driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
							Errors.Add(lastErrorCode, lastErrorMsg);
						}

						syncClkOut = value;
					}
					else if (SyncClockMode == N6030_Control_Utility.SyncClockMode.Master)
					{
						syncClkOut = true;
					}
					else
					{
						syncClkOut = false;
					}
				}
				else
				{
					// Offline, the requested value is cached without any mode check.
					syncClkOut = value;
				}
            }
        }

        ///Internal clock output property.
        /// <value>
        /// True: When the internal sample clock is used the 10MHz reference clock out BNC will drive the 10MHz out clock.
        /// False: Turns off 10MHz output when internal clock is used.
        /// </value>
        public bool IntClkOut
        {
            get
            {
                // Plain cached flag; nothing here sends it to the instrument.
                return intClkOut;
            }
            set
            {
                intClkOut = value;
            }
        }

        ////////////////////////////////////////////////////////////
        //T-I-M-I-N-G

        /// <summary>
        /// Sets if the trigger is defined as "active low" <param name="triggerId">Trigger Id reffers to 0-5 </param>
        /// <param name="inverted"> Set to true if the trigger defined as "active low"</param>
        /// </summary>
        public void SetTriggerInverted(int triggerId, bool inverted)
        {
            // Trigger attributes are addressed by first selecting a repeated capability, then
            // setting an attribute without a channel name. The selection must come first or the
            // attribute lands on whatever trigger was selected before.
            if (isConnected)
            {
                try
                {
                    // The driver numbers triggers from 1, so slot 0 is sent as "1".
                    if (driver.SetAttributeViString(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_RepeatedCapabilityTrigger,
                                                    (triggerId + 1).ToString()) != 0)
                    {
                        throw new Exception();
                    }

                    // The driver stores active-high, so inverted is sent negated.
                    if (driver.SetAttributeViBoolean(instrHandle, null,
                                                     Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_TriggerActiveHigh,
                                                      !inverted ) != 0)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                    return;
                }
            }

            // Also reached offline; triggerId must be 0 to 5 or the array index throws.
            triggerInverted[triggerId] = inverted;
        }

        /// <summary>
        /// Gets trigger inverted <param name="triggerId">Trigger Id reffers to 0-5 </param>
        /// </summary>
        public bool GetTriggerInverted(int triggerId)
        {
            if (isConnected)
            {
                try
                {
                    // The cached value seeds the driver's output argument. If the select or read
                    // fails, the exception skips the update and the old cached value is returned.
                    bool temp = triggerInverted[triggerId];

                    if (driver.SetAttributeViString(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_RepeatedCapabilityTrigger,
                                                    (triggerId + 1).ToString()) != 0)
                    {
                        throw new Exception();
                    }

                    if (driver.GetAttributeViBoolean(instrHandle, null,
                                                     Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_TriggerActiveHigh,
                                                      ref temp) != 0)
                    {
                        throw new Exception();
                    }

                    // active-high from the driver becomes inverted = !active-high in the cache.
                    triggerInverted[triggerId] = !temp;
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }

            return triggerInverted[triggerId];
        }

        //triggerOut <--> [OUTPUT TRIGGER ROUTE,QUICK PLAY,QUICKPLAY 1,QUICKPLAY 2,QUICKPLAY 3,LOOP,PLAYLIST ENTRY,PLAYLIST ITERATION]
        /// <summary>
        /// Sets trigger assignment
        ///
        /// </summary>
        public void SetTriggerAssignment(int trgDestination,int triggerId)
        {
            // Maps a UI source index 0 to 5 to an output trigger enum value and writes it to the
            // attribute that belongs to the destination. The source index is validated only when
            // connected; offline any index is cached.
            if (isConnected)
            {
                try
                {
                    int attr = 0;

                    // UI index to enum: 0 Disabled, 1 end of playlist iteration, 2 start of
                    // playlist entry, 3 end of loop, 4 start of quick play, 5 segment advance
                    // trigger out. GetTriggerAssignment inverts this mapping.
                    switch (triggerId)
                    {
                        case 0:
							attr = ((int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.Disabled);
                            break;
                        case 1:
							attr = ((int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.End_of_Playlist_Iteratio);
                            break;
                        case 2:
							attr = ((int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.Start_of_Playlist_Entry);
                            break;
                        case 3:
							attr = ((int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.End_of_Loop);
                            break;
                        case 4:
							attr = ((int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.Start_of_Quick_Play);
                            break;
                        case 5:
							attr = ((int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.Segment_Advance_Trigger_Out);
                            break;
                        default:
                            Errors.Add(-1, "Invalid Trigger Id");
                            return;
                    }

                    // Each destination constant in TriggerAssignments selects a different driver
                    // attribute on channel "1".
                    switch (trgDestination)
                    {
                        // The Start destination also sets the export flag bit;
                        // GetTriggerAssignment strips that bit again before decoding.
                        case TriggerAssignments.Start:
 							if (driver.SetAttributeViInt32(instrHandle, "1",
								Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputTriggerSource,
								attr | (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.Export_Configured_Output_Trigger) != 0)
 							{
								throw new Exception();
							}

                            break;
                        case TriggerAssignments.Resume:
                            if (driver.SetAttributeViInt32(instrHandle, "1",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_ExternalTriggerSource,
                                                            attr) != 0)
                            {
                                throw new Exception();
                            }
                            break;
                        case TriggerAssignments.Hold:
                            // In DDS sessions the Hold destination also carries the Trigger_3 bit;
                            // GetTriggerAssignment removes it when it reads Hold in DDS mode.
                            if( ddsMode )
                            {
                                if(driver.SetAttributeViInt32(instrHandle, "1",
                                                               Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIARead_StatusTriggerActiveSource,
                                                                attr |=(int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.SWTriggerId.Trigger_3) != 0)
                                {
                                    throw new Exception();
                                }
                            }
                            else
                            {
                                if(driver.SetAttributeViInt32(instrHandle, "1",
                                                               Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIARead_StatusTriggerActiveSource,
                                                                attr) != 0)
                                                                {
                                    throw new Exception();
                                }
                            }
                            break;
                        case TriggerAssignments.Stop:
                            if (driver.SetAttributeViInt32(instrHandle, "1",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ArbitraryWaveformMarkerPeriodSource,
                                                           attr) != 0)
                            {
                                throw new Exception();
                            }
                            break;
                        case TriggerAssignments.ScenJump:
                            if( driver.SetAttributeViInt32(instrHandle, "1",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OperationEventSource,
                                                           attr) != 0)
                            {
                                throw new Exception();
                            }
                            break;
                        case TriggerAssignments.WfmAdvance:
                            if( driver.SetAttributeViInt32(instrHandle, "1",
                                                           Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OperationRequiredSource,
                                                           attr) != 0)
                            {
                                throw new Exception();
                            }
                            break;
                        // The ScenAdvance destination uses a numeric attribute id, 1150035, that
                        // has no named constant; GetTriggerAssignment reads the same id.
                        case TriggerAssignments.ScenAdvance:
                            if( driver.SetAttributeViInt32(instrHandle, "1",
                                                           1150035u,
                                                           attr) != 0)
                            {
                                throw new Exception();
                            }
                            break;

                        // An unknown destination adds an error but does not return, so the cache
                        // store below still runs and indexes the array with that destination.
                        default:
                            Errors.Add(-1, "Invalid Trigger Source");
                            break;
                    }

                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                    return;
                }
            }
            // The UI index is cached, not the enum value sent to the driver.
            triggerAssignment[trgDestination] = triggerId;
        }

        //triggerOut <--> [OUTPUT TRIGGER ROUTE,QUICK PLAY,QUICKPLAY 1,QUICKPLAY 2,QUICKPLAY 3,LOOP,PLAYLIST ENTRY,PLAYLIST ITERATION]
        /// <summary>
        /// Gets trigger assignment
        /// </summary>
        public int GetTriggerAssignment(int trgDestination)
        {
            // Reads the destination's attribute and maps it back to a UI index. Disabled gives 0.
            // Otherwise flag bits added by the setter are removed, and the first set source bit,
            // checked in the order 1 to 5, decides the result. If no bit matches, the cached value
            // is returned.
            if (isConnected)
            {
                try
                {
					int temp = 0;

					switch (trgDestination)
					{
						case TriggerAssignments.Start:
							if (driver.GetAttributeViInt32(instrHandle, "1",
								Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OutputTriggerSource, ref temp) != 0)
							{
								throw new Exception();
							}

							break;
						case TriggerAssignments.Resume:
							if (driver.GetAttributeViInt32(instrHandle, "1",
								Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_ExternalTriggerSource, ref temp) != 0)
							{
								throw new Exception();
							}
							break;
						case TriggerAssignments.Hold:
							if (driver.GetAttributeViInt32(instrHandle, "1",
								Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIARead_StatusTriggerActiveSource, ref temp) != 0)
							{
								throw new Exception();
							}
							break;
						case TriggerAssignments.Stop:
							if (driver.GetAttributeViInt32(instrHandle, "1",
								Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ArbitraryWaveformMarkerPeriodSource, ref temp) != 0)
							{
								throw new Exception();
							}
							break;
						case TriggerAssignments.ScenJump:
							if (driver.GetAttributeViInt32(instrHandle, "1",
								Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OperationEventSource, ref temp) != 0)
							{
								throw new Exception();
							}
							break;
						case TriggerAssignments.WfmAdvance:
							if (driver.GetAttributeViInt32(instrHandle, "1",
								Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_OperationRequiredSource, ref temp) != 0)
							{
								throw new Exception();
							}
							break;
						case TriggerAssignments.ScenAdvance:
							if (driver.GetAttributeViInt32(instrHandle, "1",
								1150035u, ref temp) != 0)
							{
								throw new Exception();
							}
							break;

						default:
							Errors.Add(-1, "Invalid Trigger Source");
							break;
					}
					// The exact Disabled value is checked before any bits are removed, so a
					// disabled destination returns 0 at once.
					if (temp == unchecked((int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.Disabled))
					{
						triggerAssignment[trgDestination] = 0;
						return triggerAssignment[trgDestination];
					}

					// Removes the export flag the setter adds for Start. Hold in DDS mode loses
					// Trigger_3 instead, and other destinations lose the Disabled bits.
					// this.DdsMode queries the driver.
					if (trgDestination == TriggerAssignments.Start)
					{
						temp &= unchecked((int)~Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.Export_Configured_Output_Trigger);
					}
					else if (trgDestination == TriggerAssignments.Hold && this.DdsMode)
					{
						temp &= ~(int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.SWTriggerId.Trigger_3;
					}
					else
					{
						temp &= ~(int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.Disabled;
					}

					// Bits are tested in a fixed order, so when a value carries more than one
					// source bit the lowest UI index wins.
					if ((temp & (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.End_of_Playlist_Iteratio) != 0)
					{
						triggerAssignment[trgDestination] = 1;
						return triggerAssignment[trgDestination];
					}

					if ((temp & (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.Start_of_Playlist_Entry) != 0)
					{
						triggerAssignment[trgDestination] = 2;
						return triggerAssignment[trgDestination];
					}

					if ((temp & (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.End_of_Loop) != 0)
					{
						triggerAssignment[trgDestination] = 3;
						return triggerAssignment[trgDestination];
					}

					if ((temp & (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.Start_of_Quick_Play) != 0)
					{
						triggerAssignment[trgDestination] = 4;
						return triggerAssignment[trgDestination];
					}

					if ((temp & (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.OutputTriggerSource.Segment_Advance_Trigger_Out) != 0)
					{
						triggerAssignment[trgDestination] = 5;
						return triggerAssignment[trgDestination];
					}
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }

            // Reached offline, after a driver failure, or when no source bit matched.
            return triggerAssignment[trgDestination];

        }

        /// <summary>
        /// Sets trigger delay
        ///
        /// </summary>
        public void SetTriggerDelay(int trigId, double delay)
        {
            if (isConnected)
            {
                try
                {
                    // Selects the trigger (1-based) before writing its delay, since the delay
                    // attribute applies to the selected trigger.
                    if (driver.SetAttributeViString(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_RepeatedCapabilityTrigger,
                                                    (trigId + 1).ToString()) != 0)
                    {
                        throw new Exception();
                    }


                    if (driver.SetAttributeViReal64(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_TriggerDelay, delay)
                                                    != 0)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                    return;
                }
            }

            // The cache changes only after both driver calls succeed, or offline.
            triggerDelayAssignment[trigId] = delay;
        }

        /// <summary>
        /// Gets trigger delay
        /// </summary>
        public double GetTriggerDelay(int trigId)
        {
            if (isConnected)
            {
                try
                {
                    if (driver.SetAttributeViString(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_RepeatedCapabilityTrigger,
                                                    (trigId + 1).ToString()) != 0)
                    {
                        throw new Exception();
                    }

                    // The driver writes straight into the cache element by reference, so the
                    // element is updated with the read value when the call succeeds.
                    if (driver.GetAttributeViReal64(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_TriggerDelay,
                                                    ref triggerDelayAssignment[trigId]) != 0)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }
            return triggerDelayAssignment[trigId];
        }

        /// <summary>
        /// Gets trigger delay increment
        ///
        /// </summary>
        public double GetTriggerDelayIncrement()
        {
            if (isConnected)
            {
                try
                {
                    // The increment is written into the cached field by reference, and the field
                    // is returned even after a failure.
                    if (driver.GetAttributeViReal64(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_TriggerDelayIncrement,
                                                    ref triggerDelayIncrement) != 0)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }
            return triggerDelayIncrement;
        }

        /// <summary>
        /// Gets trigger delay max
        ///
        /// </summary>
        public double GetTriggerDelayMax()
        {
            if (isConnected)
            {
				bool minValid = false;
				bool maxValid = false;
				double min = 0;
				double max = 0;

				// Uses the driver's delay range and trusts the maximum only when the driver
				// reports it as valid. Otherwise, or on failure, the offline constant is returned
				// and the cached maximum is left as it was.
				if (driver.GetAttrMinMaxViReal64(instrHandle, null, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_TriggerDelay,
					ref min, ref max, ref minValid, ref maxValid) != 0)
				{
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
					return N6030_OFFLINE_TRIG_DELAY_MAX;
				}

				if (maxValid == true)
				{
					triggerDelayMax = max;
					return triggerDelayMax;
				}
            }

            return N6030_OFFLINE_TRIG_DELAY_MAX;
        }

        ///////////////////////////L-X-I
        ///Lxi Trigger Input property.
        /// <value>
        /// Specifies the LxiTrigger source.
        /// </value>
        public void SetLxiTrigSrc(int trigID, string Rxch)
        {
            // An empty source is ignored completely, leaving the cache and the instrument as they
            // were.
            if( Rxch == "" ) return;

            // The UI label "Trigger In" is stored and sent as "EXT"; other names pass through
            // unchanged.
            if (Rxch == "Trigger In")
            {
                lxiTrigSource = "EXT";
            }
            else
            {
                lxiTrigSource = Rxch;
            }

            // The cache is already updated at this point, so a driver failure leaves the new name
            // cached but not applied.
            if (isConnected)
            {
                try
                {
                    // The source is always written to LXI trigger "0", whatever trigID is passed.
                    if (driver.IviLxiSync_SetAttributeViString(instrHandle, "0", Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVILXISYNC_ATTR_TRIGGER_SOURCE,
                                                                lxiTrigSource) != 0)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }
        }

        /// <summary>
        /// Gets Lxi Trigger source
        /// </summary>
        public string GetLxiTrigSrc(int trigID)
        {
            if (isConnected)
            {
                try
                {
					string temp = "";

					// Reads LXI trigger "0" and refreshes the cache; a failure returns the last
					// cached name.
					if (driver.IviLxiSync_GetAttributeViString(instrHandle, "0",
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVILXISYNC_ATTR_TRIGGER_SOURCE, ref temp) != 0)
					{
						throw new Exception();
					}

					// Driver "EXT" is shown as "Trigger In", the inverse of SetLxiTrigSrc.
					if (temp == "EXT")
					{
						lxiTrigSource = "Trigger In";
					}
					else
					{
						lxiTrigSource = temp;
					}
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }

            return lxiTrigSource;
        }

        /// <summary>
        /// Sets Lxi Marker Events
        ///
        /// </summary>
        public void SetLxiMarkerEventSrc(int LxiMarkerID, string Txch)
        {
            // Assigns an LXI event to marker 1 or 2. The previous event gets its log attribute set
            // back to 1. The new event is named "LxiMarker1" or "LxiMarker2" and its log attribute
            // is set to 0. If the other marker held the same event, that marker's cached source is
            // cleared. Any id other than 1 is treated as marker 2.
            bool sendEvt=false;
            string lxiMarkerEventSrcTemp;

            if (LxiMarkerID == 1) // check if source has been changed
            {
                lxiMarkerEventSrcTemp = lxiMarkerEventSrc1;
                // "Trigger Out" from the UI is stored as "EXT".
                if (Txch == "Trigger Out")
                {
                    lxiMarkerEventSrc1 = "EXT";
                }
                else
                {
                    lxiMarkerEventSrc1 = Txch;
                }

                // The old event is handed back only when there was one and it differs from the new
                // one. For example, marker 1 moving from "LXI0" to "LXI2" handles "LXI0"; setting
                // "LXI0" again does not.
                sendEvt = lxiMarkerEventSrcTemp != "" && lxiMarkerEventSrcTemp != lxiMarkerEventSrc1;
            }
            else //LxiMarkerID = 2
            {
                lxiMarkerEventSrcTemp = lxiMarkerEventSrc2;
                if (Txch == "Trigger Out")
                {
                    lxiMarkerEventSrc2 = "EXT";
                }
                else
                {
                    lxiMarkerEventSrc2 = Txch;
                }

                sendEvt = lxiMarkerEventSrcTemp != "" && lxiMarkerEventSrcTemp != lxiMarkerEventSrc2;
            }

            if (isConnected)
            {
                try
                {
                    // The previous event's log attribute is set to 1 before the new event is
                    // configured.
                    if (sendEvt == true)
                    {
                        driver.IviLxiSync_SetAttributeViInt32(instrHandle, lxiMarkerEventSrcTemp, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVILXISYNC_ATTR_EVENT_LOG_ENABLED, 1);
                    }

                    if (LxiMarkerID == 1)
                    {
                        // Choosing no event stops here, after the old event has been handed back.
                        if (lxiMarkerEventSrc1 == "")
                        {
                            return;
                        }

                        // One event cannot serve both markers. If marker 2 held the same name, its
                        // cached source is cleared; this happens only while connected.
                        if (lxiMarkerEventSrc1 == lxiMarkerEventSrc2)
                        {
                            lxiMarkerEventSrc2 = "";
                        }

                        // The user-defined name is set before the log attribute; a failure in
                        // either step goes to the catch and skips the rest.
                        if (driver.IviLxiSync_SetAttributeViString(instrHandle, lxiMarkerEventSrc1, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVILXISYNC_ATTR_USER_DEFINED_EVENT_NAME,
                                                                    "LxiMarker1") != 0)
                        {
                            throw new Exception();
                        }

                        if (driver.IviLxiSync_SetAttributeViInt32(instrHandle, lxiMarkerEventSrc1, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVILXISYNC_ATTR_EVENT_LOG_ENABLED, 0)
                                                                     != 0)
                        {
                            throw new Exception();
                        }
                    }
                    else //LxiMarkerID = 2
                    {
                        // Marker 2 follows the same steps, and clears marker 1's cached source
                        // when both names match.
                        if (lxiMarkerEventSrc2 == "")
                        {
                            return;
                        }

                        if (lxiMarkerEventSrc2 == lxiMarkerEventSrc1)
                        {
                            lxiMarkerEventSrc1 = "";
                        }

                        if (driver.IviLxiSync_SetAttributeViString(instrHandle, lxiMarkerEventSrc2, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVILXISYNC_ATTR_USER_DEFINED_EVENT_NAME,
                                                                    "LxiMarker2") != 0)
                        {
                            throw new Exception();
                        }

                        if (driver.IviLxiSync_SetAttributeViInt32(instrHandle, lxiMarkerEventSrc2, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVILXISYNC_ATTR_EVENT_LOG_ENABLED, 0)
                                                                     != 0)
                        {
                            throw new Exception();
                        }
                    }
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }
        }

        /// <summary>
        /// Gets Lxi Marker Events
        ///
        /// </summary>
        public string GetLxiMarkerEventSrc(int LxiMarkerID)
        {
            // Returns only the cache, with no driver query; "EXT" is shown as "Trigger Out". Any
            // id other than 1 reads marker 2.
            string temp = LxiMarkerID == 1 ? lxiMarkerEventSrc1 : lxiMarkerEventSrc2;
            if (temp == "EXT")
            {
                temp = "Trigger Out";
            }
            return temp;
        }

        ///Trigger Delay increment property.
        /// <value>
        /// Specifies the increment value of the trigger delay.
        /// </value>
        public double GetMarkerDelayIncrement()
        {
            if (isConnected)
            {
                try
                {
                    double temp = 0;

                    // A successful read replaces the cached increment; a failed read leaves it and
                    // returns it.
                    if (driver.GetAttributeViReal64(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_MarkerDelayIncrement,
                                                    ref temp) != 0)
                    {
                        throw new Exception();
                    }

                    markerDelayIncrement = temp;
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }

            return markerDelayIncrement;
        }

        ///Trigger Pulse Width increment property.
        /// <value>
        /// Specifies the increment value of the trigger pulse width.
        /// </value>
        public double GetMarkerPulseWidthIncrement()
        {
            if (isConnected)
            {
                try
                {
                    double temp = 0;

                    // Same for the marker pulse width increment.
                    if (driver.GetAttributeViReal64(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_MarkerPulseWidthIncrement,
                                                   ref temp) != 0)
                    {
                        throw new Exception();
                    }

                    markerPulseWidthIncrement = temp;
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }

            return markerPulseWidthIncrement;
        }

        ///Trigger Delay Marker Delay max property.
        /// <value>
        /// Specifies the max delay of the marker delay.
        /// </value>
        public double GetMarkerDelayMax()
        {
            if (isConnected)
            {
				bool minValid = false;
				bool maxValid = false;
				double min = 0;
				double max = 0;

				// Marker delay maximum from the driver's range, trusted only when reported valid;
				// otherwise, or offline, the constant is returned.
				if (driver.GetAttrMinMaxViReal64(instrHandle, null, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_MarkerDelay,
					ref min, ref max, ref minValid, ref maxValid) != 0)
				{
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
					return N6030_OFFLINE_MKR_DELAY_MAX;
				}

				if (maxValid == true)
				{
					markerDelayMax = max;
					return markerDelayMax;
				}
            }

            return N6030_OFFLINE_MKR_DELAY_MAX;
        }

        ///Trigger Marker Delay min property.
        /// <value>
        /// Specifies the min delay of the marker delay.
        /// </value>
        public double GetMarkerDelayMin()
        {
            if (isConnected)
            {
				bool minValid = false;
				bool maxValid = false;
				double min = 0;
				double max = 0;

				// Same query, returning the minimum when it is reported valid; the offline minimum
				// is negative.
				if (driver.GetAttrMinMaxViReal64(instrHandle, null, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_MarkerDelay,
					ref min, ref max, ref minValid, ref maxValid) != 0)
				{
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
					return N6030_OFFLINE_MKR_DELAY_MIN;
				}

				if (minValid == true)
				{
					markerDelayMin = min;
					return markerDelayMin;
				}
            }

            return N6030_OFFLINE_MKR_DELAY_MIN;
        }

        ///Trigger Marker Pulse Width max property.
        /// <value>
        /// Specifies the max pulse width of the marker.
        /// </value>
        public double GetMarkerPulseWidthMax()
        {
            if (isConnected)
            {
				bool minValid = false;
				bool maxValid = false;
				double min = 0;
				double max = 0;

				// Pulse width maximum, with the same validity rule.
				if (driver.GetAttrMinMaxViReal64(instrHandle, null, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_MarkerPulseWidth,
					ref min, ref max, ref minValid, ref maxValid) != 0)
				{
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
					return N6030_OFFLINE_MKR_PULSE_WIDTH_MAX;
				}

				if( maxValid == true)
				{
					markerPulseWidthMax = max;
					return markerPulseWidthMax;
				}
            }

            return N6030_OFFLINE_MKR_PULSE_WIDTH_MAX;
        }

        /// <summary>
        /// Sets Trigger Marker Delay
        ///
        /// </summary>
        public void SetMarkerDelay(int mkrId, double delay)
        {
            if (isConnected)
            {
                try
                {
                    // Selects the marker (1-based) before writing its delay; marker attributes
                    // apply to the selected repeated capability.
                    if (driver.SetAttributeViString(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_RepeatedCapabilityMarker,
                                                    (mkrId + 1).ToString()) != 0)
                    {
                        throw new Exception();
                    }

                    if (driver.SetAttributeViReal64(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_MarkerDelay, delay)
                                                    != 0)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                    return;
                }
            }

            // Cached only after both calls succeed, or offline.
            markerDelayAssignment[mkrId] = delay;
        }

        public void SetActiveMarker(int mkrId)
        {
            if (isConnected)
            {
                try
                {
                    // Only selects marker mkrId + 1, so later marker attribute calls without a
                    // channel name, from here or from other code using the same handle, apply to
                    // it. Nothing is cached.
                    if (driver.SetAttributeViString(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_RepeatedCapabilityMarker,
                                                    (mkrId + 1).ToString()) != 0)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                    return;
                }
            }
        }

        /// <summary>
        /// Gets Trigger Marker Delay
        ///
        /// </summary>
        public double GetMarkerDelay(int mkrId)
        {
            if (isConnected)
            {
                try
                {
                    if (driver.SetAttributeViString(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_RepeatedCapabilityMarker,
                                                    (mkrId + 1).ToString()) != 0)
                    {
                        throw new Exception();
                    }

                    // The driver writes directly into the cached delay element.
                    if (driver.GetAttributeViReal64(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_MarkerDelay,
                                                    ref markerDelayAssignment[mkrId]) != 0)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }

            return markerDelayAssignment[mkrId];
        }

        /// <summary>
        /// Sets Trigger Marker Pulse Width
        ///
        /// </summary>
        public void SetMarkerPulseWidth(int mkrId, double width)
        {
            if (isConnected)
            {
                try
                {
                    if (driver.SetAttributeViString(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_RepeatedCapabilityMarker,
                                                    (mkrId + 1).ToString()) != 0)
                    {
                        throw new Exception();
                    }

                    // Same select-then-write order for the pulse width.
                    if (driver.SetAttributeViReal64(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_MarkerPulseWidth,
                                                    width) != 0)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                    return;
                }
            }
            markerPulseWidthAssignment[mkrId] = width;
        }

        /// <summary>
        /// Gets Trigger Marker Pulse Width
        ///
        /// </summary>
        public double GetMarkerPulseWidth(int mkrId)
        {
            if (isConnected)
            {
                try
                {
                    if (driver.SetAttributeViString(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_RepeatedCapabilityMarker,
                                                    (mkrId + 1).ToString()) != 0)
                    {
                        throw new Exception();
                    }

                    // The driver writes directly into the cached pulse width element.
                    if (driver.GetAttributeViReal64(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_MarkerPulseWidth,
                                                    ref markerPulseWidthAssignment[mkrId]) != 0)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }

            return markerPulseWidthAssignment[mkrId];
        }

        /// <summary>
        /// Setting Marker Events
        ///
        /// </summary>
        public void SetMarkerInverted(int markerId, bool inverted)
        {
            if (isConnected)
            {
                try
                {
                    if (driver.SetAttributeViString(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_RepeatedCapabilityMarker,
                                                    (markerId + 1).ToString()) != 0)
                    {
                        throw new Exception();
                    }


                    // Marker polarity is stored by the driver as active-high, so inverted is sent
                    // negated.
                    if (driver.SetAttributeViBoolean(instrHandle, null,
                                                     Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_MarkerActiveHigh,
                                                     !inverted ) != 0)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                    return;
                }
            }

            markerInverted[markerId] = inverted;
        }

        public bool GetMarkerInverted(int markerId)
        {
            if (isConnected)
            {
                try
                {
                    // The cached value seeds the output argument, so a failure before the read
                    // leaves the cache as it was.
                    bool temp = markerInverted[markerId];

                    if (driver.SetAttributeViString(instrHandle, null, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_RepeatedCapabilityMarker,
                                                    (markerId + 1).ToString()) != 0)
                    {
                        throw new Exception();
                    }

                    if (driver.GetAttributeViBoolean(instrHandle, null,
                                                     Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IAVE_MarkerActiveHigh,
                                                      ref temp) != 0)
                    {
                        throw new Exception();
                    }

                    // Converts the driver's active-high value back to inverted.
                    markerInverted[markerId] = !temp;
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }

            return markerInverted[markerId];
        }

        //marker source <--> [
        //SEG AD,BURST PERIOD(M),TRIG1 OUT(M),TRIG2 OUT(M),TRIG3 OUT(M),
        //USER MARKER (FIXED),USER MARKER (VARIABLE),USER MARKER,USER MARKER (LONG MODE),
        //PLAYLIST ADVANCE,PLAYLIST ITERATION ADVANCE,PLAYLIST TIMEOUT,SCENARIO IDLE, SCENARIO FIRST, SCENARIO LAST ]
        /// <summary>
        /// Sets Marker Assignment
        ///
        /// </summary>
        public void SetMarkerAssignment(int mkrDes, int mkrId)
        {
			// Maps a UI marker source index to a status trigger enum value, then writes it to
			// marker mkrDes + 1. Unlike the trigger assignment, the index is checked before the
			// connection test, so invalid indexes are refused even offline.
			int temp = 0;

			switch (mkrId)
			{
				case 0:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Segment_Advance_Marker_Out;
					break;
				case 1:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Burst_Period_Marker_Out;
					break;
				case 2:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Trigger_1_Trigger_Out;
					break;
				case 3:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Trigger_2_Trigger_Out;
					break;
				case 4:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Trigger_3_Trigger_Out;
					break;
				case 5:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Playlist_Advance;
					break;
				case 6:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Playlist_Iteration_Advance;
					break;
				case 7:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Playlist_Timeout;
					break;
				case 8:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Scenario_Idle;
					break;
				case 9:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.User_Marker_Fixed_;
					break;
				case 10:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.User_Marker_Variable_;
					// On marker slots 4 and 5 (markers 5 and 6), index 10 means Scenario_Last
					// instead of the variable user marker.
					if (mkrDes >= 4)
						temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Scenario_Last;
					break;
				// Indexes 11 to 14 are refused on marker slots 4 and 5, which accept only 0 to 10.
				case 11:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.User_Marker;
					if (mkrDes >= 4)
					{
						Errors.Add(-1, "Invalid Marker Id");
						return;
					}
					break;
				case 12:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.User_Marker__Long_Mode_;
					if (mkrDes >= 4)
					{
						Errors.Add(-1, "Invalid Marker Id");
						return;
					}
					break;
				case 13:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Scenario_First;
					if (mkrDes >= 4)
					{
						Errors.Add(-1, "Invalid Marker Id");
						return;
					}
					break;
				case 14:
					temp = (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Scenario_Last;
					if (mkrDes >= 4)
					{
						Errors.Add(-1, "Invalid Marker Id");
						return;
					}
					break;
				// Indexes above 14, or negative, are refused before anything is sent or cached.
				default:
					Errors.Add(-1, "Invalid Marker Id");
					return;
			}

            if (isConnected)
            {
                try
                {
                    // The marker is selected before the active source attribute is written.
                    if (driver.SetAttributeViString(instrHandle, null,
                                                    Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_RepeatedCapabilityMarker,
                                                    (mkrDes + 1).ToString()) != 0)
                    {
                        throw new Exception();
                    }

                    if (driver.SetAttributeViInt32(instrHandle, null,
                                                   Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_StatusTriggerActiveSource,
                                                    temp) != 0)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                    return;
                }
            }
            // The UI index is cached, not the enum value.
            markerAssignment[mkrDes] = mkrId;
        }


        /// <summary>
        /// Gets Marker Assignment
        ///
        /// </summary>
        public int GetMarkerAssignment(int mkrDes)
        {
            if (isConnected)
            {
                try
                {
					int temp = 0;
					int mkrId = 0;

					// The marker must be selected before its source attribute is read.
					if (driver.SetAttributeViString(instrHandle, null, Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_RepeatedCapabilityMarker,
						(mkrDes + 1).ToString()) != 0)
					{
						throw new Exception();
					}

					if (driver.GetAttributeViInt32(instrHandle, null,
						Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_StatusTriggerActiveSource, ref temp) != 0)
					{
						throw new Exception();
					}

					// Inverse of the setter's table: each enum value gives its UI index.
					switch (temp)
					{
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Segment_Advance_Marker_Out:
							mkrId = 0;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Burst_Period_Marker_Out:
							mkrId = 1;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Trigger_1_Trigger_Out:
							mkrId = 2;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Trigger_2_Trigger_Out:
							mkrId = 3;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Trigger_3_Trigger_Out:
							mkrId = 4;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Playlist_Advance:
							mkrId = 5;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Playlist_Iteration_Advance:
							mkrId = 6;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Playlist_Timeout:
							mkrId = 7;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Scenario_Idle:
							mkrId = 8;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.User_Marker_Fixed_:
							mkrId = 9;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.User_Marker_Variable_:
							mkrId = 10;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.User_Marker:
							mkrId = 11;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.User_Marker__Long_Mode_:
							mkrId = 12;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Scenario_First:
							mkrId = 13;
							break;
						case (int)Agilent.Api.N6030A.IVI_C.IVI_C_Types.StatusTriggerActiveSource.Scenario_Last:
							mkrId = 14;
							break;
						// An unknown source value adds an error, and mkrId stays 0, which is then
						// cached.
						default:
							Errors.Add(-1, "Invalid Marker Source");
							break;
					}

					// On marker slots 4 and 5 any index above 10 becomes 10. Scenario_Last read
					// back there gives 14 from the table, which becomes 10, matching what
					// SetMarkerAssignment sends for index 10 on those slots.
					if ((mkrDes >= 4) && (mkrId > 10))
						mkrId = 10;

					markerAssignment[mkrDes] = mkrId;
                }
                catch (Exception )
                {
					driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
					Errors.Add(lastErrorCode, lastErrorMsg);
                }
            }

            return markerAssignment[mkrDes];
        }

        /// <summary>
        /// Sends one plain software trigger; a failure is queued, not thrown.
        /// </summary>
        private void swTrigger()
        {
            try
            {
                if (driver.SendSoftwareTrigger(instrHandle) != 0)
                {
                    throw new Exception();
                }
            }
            catch (Exception )
            {
				driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
				Errors.Add(lastErrorCode, lastErrorMsg);
            }
        }

        /// <summary>
        /// Sends the numbered software trigger given; StopDdsScenario uses 2.
        /// </summary>
        private void sendSoftwareTrigger(int whichTrigger)
        {
            try
            {
                if (driver.SendNumberedSoftwareTrigger(instrHandle, whichTrigger) != 0)
                {
                    throw new Exception();
                }
            }
            catch (Exception )
            {
				driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
				Errors.Add(lastErrorCode, lastErrorMsg);
            }
        }

        /// <summary>
        /// Generates software marker 1; used to start bursts and DDS playback in Master sync mode.
        /// </summary>
        private void swMarker()
        {
            try
            {
                if (driver.GenerateSoftwareMarker(instrHandle, 1 ) != 0)
                {
                    throw new Exception();
                }
            }
            catch
            {
				driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
				Errors.Add(lastErrorCode, lastErrorMsg);
            }
        }

        /// <summary>
        /// Generates the numbered software marker given; StopDdsScenario uses 2.
        /// </summary>
        private void generateSoftwareMarker(int whichMarker)
        {
            try
            {
                if (driver.GenerateSoftwareMarker(instrHandle, whichMarker ) != 0)
                {
                    throw new Exception();
                }
            }
            catch
            {
				driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
				Errors.Add(lastErrorCode, lastErrorMsg);
            }
        }
        //////////////////////////////// Quick Play /////////////////////


        /// <summary>
        /// Start QuickPlay Session using waveform and Marker
        ///
        /// </summary>
        public void QuickPlayStartBurts()
        {
            // Starts a quick play burst. If the waveforms are already prepared, it only restarts
            // generation and fires one marker or trigger; otherwise it clears memory, downloads
            // the four files, assigns the handles to both channels and then starts. Driver
            // failures in this method throw a bare Exception to the caller instead of being
            // queued.
            if (isConnected)
            {

                // A Master that is bursting starts with software marker 1; every other case starts
                // with a software trigger.
                bool genMarker = playModeBurst && SyncClockMode == N6030_Control_Utility.SyncClockMode.Master;
                int samples = 0;

                // When wfmsReady is true, the handles from the last download are still loaded and
                // neither filename has changed since.
                if (wfmsReady)
                {
                    //not changing samples, safe to continue
                    StartPlaying();

                    // One marker or trigger per call starts one burst.
                    if (genMarker)
                    {
                        swMarker();
                    }
                    else
                    {
                        swTrigger();
                    }
                }
                else
                {
                    // Waveform memory is cleared before new data is downloaded.
                    clearAllWfms();

                    // downloadWfms writes the new handles into the quick play handle fields. A
                    // failed download leaves wfmsReady false and does nothing more.
                    if (downloadWfms(quickPlayWaveform1filename, quickPlayMarker1filename, quickPlayWaveform2filename, quickPlayMarker2filename,
                                     ref quickPlayWfm1Handle,ref quickPlayWfm2Handle, ref samples))
                    {
                        // A disabled output is switched on before its handle is assigned.
                        if (!OutputCh1Enabled)
                        {
                            OutputCh1Enabled = true;
                        }

                        // Assigns the downloaded waveforms to channel 1 and then channel 2.
                        if (driver.SetAttributeViInt32(instrHandle, "1",
                                                       Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ArbitraryWaveformHandle,
                                                       quickPlayWfm1Handle) != 0)
                        {
                            throw new Exception();
                        }

                        if (!OutputCh2Enabled)
                        {
                            OutputCh2Enabled = true;
                        }

                        if (driver.SetAttributeViInt32(instrHandle, "2",
                                                       Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ArbitraryWaveformHandle,
                                                        quickPlayWfm2Handle) != 0)
                        {
                            throw new Exception();
                        }

                        // Generation must be initiated before the trigger or marker that starts
                        // the burst.
                        StartPlaying();

                        if (genMarker)
                        {
                            swMarker();
                        }
                        else
                        {
                            swTrigger();
                        }

                        // Marks the downloaded state as reusable for the next burst call.
                        wfmsReady = true;
                        isPlaying = true;
                    }
                }
            }
        }

        /// <summary>
        /// Initiates generation; only a negative status counts as failure and throws a bare
        /// Exception to the caller. isPlaying is set only on success.
        /// </summary>
        private void StartPlaying()
        {
            if (this.driver.InitiateGeneration(InstrHandle) < 0)
            {
                throw new Exception();
            }
            isPlaying = true;
        }

        /// <summary>
        /// Start QuickPlay Session using waveform and Marker files.
        ///
        /// </summary>
        public void QuickPlayDownloadAndPlay()
        {
            // Continuous quick play. Downloads again only when something affecting the data
            // changed, then selects arbitrary waveform mode, assigns the handles to both channels
            // and initiates generation. Driver failures are queued, and success sets wfmsReady and
            // isPlaying and clears preDistortionChanged.
            if (!isConnected)
            {
                return;
            }


            // Both flags are cleared first, so any early return leaves the instrument reported as
            // not ready and not playing.
            wfmsReady = false;
            isPlaying = false;
            try
            {
                // Each check is stored before the test below so that all four run: each one
                // records the current name and write time, and inside the || chain later checks
                // would be skipped.
                bool wfm1hasChanged = wfm1Changed();
                bool wfm2hasChanged = wfm2Changed();
                bool mkr1hasChanged = mkr1Changed();
                bool mkr2hasChanged = mkr2Changed();
                bool isSampleClockValid = true;

                // An invalid sample clock also forces a reload.
                if (driver.GetAttributeViBoolean(instrHandle, null,
                                                  Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ClockSourceValid,
                                                  ref isSampleClockValid) != 0)
                {
                    throw new Exception();
                }

                int samples = 0;

                // Reload when the clock is invalid, predistortion changed, any file changed, or a
                // named waveform has no handle yet (-1).
                if (!isSampleClockValid || preDistortionChanged || wfm1hasChanged || wfm2hasChanged || mkr1hasChanged
                    || mkr2hasChanged || (quickPlayWfm1Handle == -1 && quickPlayWaveform1filename != "")
                    || (quickPlayWfm2Handle == -1 && quickPlayWaveform2filename != ""))
                {
                    clearAllWfms();

                    // With both waveform names empty there is nothing to play, so generation is
                    // aborted and the method returns with both flags false.
                    if (quickPlayWaveform1filename == "" && quickPlayWaveform2filename == "")
                    {
                        if (driver.AbortGeneration(instrHandle) != 0)
                        {
                            throw new Exception();
                        }

                        return;
                    }

                    // downloadWfms queues its own error on failure, so this return adds nothing.
                    if (!downloadWfms(quickPlayWaveform1filename, quickPlayMarker1filename,quickPlayWaveform2filename,
                                        quickPlayMarker2filename, ref quickPlayWfm1Handle, ref quickPlayWfm2Handle, ref samples))
                    {
                        return;
                    }
                }

                // Also covers the case with no reload and both names empty, where the trackers saw
                // no change.
                if (quickPlayWaveform1filename == "" && quickPlayWaveform2filename == "")
                {
                    if (driver.AbortGeneration(instrHandle) != 0)
                    {
                        throw new Exception();
                    }

                    return;
                }

                // Arbitrary waveform mode is selected again because the sequence and DDS paths
                // switch it to other modes.
                if (driver.SetAttributeViInt32(instrHandle, null,
                                               Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_StandardWaveformMode,
                                               (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.StandardWaveformMode.Arbitrary_waveform) != 0)
                {
                    throw new Exception();
                }

                if (!OutputCh1Enabled)
                {
                    OutputCh1Enabled = true;
                }

                // The stored handles are assigned even when no download was needed; they are the
                // ones from the previous download.
                if (driver.SetAttributeViInt32(instrHandle, "1",
                                               Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ArbitraryWaveformHandle,
                                                quickPlayWfm1Handle) != 0)
                {
                    throw new Exception();
                }

                if (!OutputCh2Enabled)
                {
                    OutputCh2Enabled = true;
                }

                if (driver.SetAttributeViInt32(instrHandle, "2",
                                               Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ArbitraryWaveformHandle,
                                                quickPlayWfm2Handle) != 0)
                {
                    throw new Exception();
                }

                // Here any non-zero status counts as failure, unlike StartPlaying, which accepts
                // positive statuses.
                if (driver.InitiateGeneration( instrHandle ) != 0)
                {
                    throw new Exception();
                }
            }
            catch (Exception )
            {
				driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
				Errors.Add(lastErrorCode, lastErrorMsg);
                return;
            }

            // Reached only when every step succeeded; the predistortion change is now reflected in
            // the downloaded data.
            wfmsReady = true;
            isPlaying = true;
            preDistortionChanged = false;
        }

        /// <summary>
        /// Stops waveform generation.
        /// </summary>
        public bool Stop()
        {
            // Disconnected counts as stopped, so true is returned without any call.
            if (!isConnected)
            {
                return true;
            }

            try
            {
                if (driver.AbortGeneration(instrHandle) != 0)
                {
                    throw new Exception();
                }

                // isPlaying is cleared only when the abort succeeded.
                isPlaying = false;
            }
            catch (Exception )
            {
				driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
				Errors.Add(lastErrorCode, lastErrorMsg);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Ends DDS playback with software marker 2 in Master sync mode, or numbered software
        /// trigger 2 otherwise. There is no connection check, and the mode test is itself a driver
        /// query when connected.
        /// </summary>
        public void StopDdsScenario()
        {
            if (SyncClockMode == N6030_Control_Utility.SyncClockMode.Master)
            {
                generateSoftwareMarker(2);
            }
            else
            {
                sendSoftwareTrigger(2);
            }
        }

        ////////////////////// Arb Sequence Playback functions ///////////////////

        ///Basic sequence list, segment list property.
        /// <value>
        /// Stores the list of segments.
        /// </value>
        public SegmentItem[] BasicSeqSegmentList
        {
            set
            {
                // Replacing a list invalidates the downloaded data. The array is stored by
                // reference, so changing items of the same array afterwards does not clear
                // wfmsReady.
                basicSeqSegmentList = value;
                wfmsReady = false;
            }
            get
            {
                return basicSeqSegmentList;
            }
        }

        ///Basic sequence list, sequence list property.
        /// <value>
        /// Stores the list of sequences that makes up the Basic sequence.
        /// </value>
        public SequenceItem[] BasicSeqSequenceList
        {
            set
            {
                // Same invalidation for the sequence list.
                basicSeqSequenceList = value;
                wfmsReady = false;
            }
            get
            {
                return basicSeqSequenceList;
            }
        }

        ///Basic DDS sequence list, segment list property.
        /// <value>
        /// Stores the list of segments.
        /// </value>
        public SegmentItem[] BasicDdsSeqSegmentList
        {
            set
            {
                // Same for the DDS segment list.
                basicDdsSeqSegmentList = value;
                wfmsReady = false;
            }
            get
            {
                return basicDdsSeqSegmentList;
            }
        }
        ///Basic DDS sequence list, sequence list property.
        /// <value>
        /// Stores the list of sequences that makes up the Basic sequence.
        /// </value>
        public DdsSequenceItem[] BasicDdsSeqSequenceList
        {
            set
            {
                // Same for the DDS sequence list.
                basicDdsSeqSequenceList = value;
                wfmsReady = false;
            }
            get
            {
                return basicDdsSeqSequenceList;
            }
        }

		/// <summary>
		/// Function to start the sequence for both Channel 1 and Channel 2.
		/// </summary>
        public void BasicSeqStartBurts()
        {
            // Starts a basic sequence burst. If the data is ready, only a marker or trigger is
            // sent and generation is not reinitiated, unlike quick play. Otherwise the sequence is
            // downloaded, assigned and started first; DDS sessions are refused.
            if (isConnected)
            {
                // Master sync in burst mode starts with a software marker, everything else with a
                // software trigger.
                bool genMarker = playModeBurst && SyncClockMode == N6030_Control_Utility.SyncClockMode.Master;

                // wfmsReady may also have been set by quick play, since both paths share the flag.
                if (wfmsReady)
                {
                    //not changing seqs, safe to continue

                    if (genMarker)
                    {
                        swMarker();
                    }
                    else
                    {
                        swTrigger();
                    }
                }
                else
                {
                    // A DDS session cannot run a burst through this path; the error is queued and
                    // nothing is downloaded.
                    if( ddsMode ) {
                        Errors.Add(-1, "Burst mode is not supported in advanced sequence mode.");
                        return;
                    }
                    // basicSeqDownload queues its own error text on failure.
                    if (!basicSeqDownload())
                    {
                        return;
                    }

                    basicSeqPlaySeq();

                    if (genMarker)
                    {
                        swMarker();
                    }
                    else
                    {
                        swTrigger();
                    }

                    // Marks the sequence as downloaded and running for the next call.
                    wfmsReady = true;
                    isPlaying = true;
                }
            }
        }

		/// <summary>
		/// Function to Download and Play the sequence for both Channel 1 and Channel 2.
		/// </summary>
        public void BasicSeqDownloadAndPlay()
        {
            // Offline calls do nothing. A failed download stops before anything is played.
            if (!isConnected)
            {
                return;
            }

            if (!basicSeqDownload())
            {
                return;
            }

            basicSeqPlaySeq();
        }

        /// <summary>
        /// Enables both outputs, makes the last created sequence active on channel "1", and
        /// initiates generation. Errors are fetched into locals here, so the last* error fields
        /// keep their previous contents.
        /// </summary>
        private void basicSeqPlaySeq()
        {
            try
            {
                // Disabled outputs are switched on before the sequence starts.
                if (!OutputCh1Enabled)
                {
                    OutputCh1Enabled = true;
                }

                if (!OutputCh2Enabled)
                {
                    OutputCh2Enabled = true;
                }

                // The sequence handle from basicSeqDownload must be set active before generation
                // starts.
                if (driver.SetAttributeViInt32(instrHandle, "1",
                                               Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_ActiveArbSequenceHandle,
                                                basicSeqSeqHandle) != 0)
                {
                    throw new Exception();
                }

                // StartPlaying throws on failure, which is caught and queued just below.
                StartPlaying();
            }
            catch (Exception )
            {
                int tempInt1 = 0, tempInt2 = 0;
                string tempString = "";
				driver.GetErrorInfo(instrHandle, ref tempInt1, ref tempInt2, ref tempString);
				Errors.Add(tempInt1, tempString);
            }
        }

        /// <summary>
        /// Clears memory, downloads every segment's files, builds one handle and loop count per
        /// sequence entry, switches to advanced sequence mode and creates the sequence. Returns
        /// false on an empty list or any failure, and sets wfmsReady on success.
        /// </summary>
        private bool basicSeqDownload()
        {
            try
            {
                bool success = true;
                int result;

                // Memory is cleared even when a list turns out to be empty below.
                clearAllWfms();

                // Each SegmentItem receives its handles and sample length in place. The first
                // failed download throws, so later segments are not downloaded, and downloadWfms's
                // own error message is followed by the driver error added in the catch.
                foreach (SegmentItem seg in basicSeqSegmentList)
                {
                    success = success && downloadWfms(seg.wfm1Filename, seg.mkr1Filename, seg.wfm2Filename, seg.mkr2Filename, ref seg.wfm1Handle, ref seg.wfm2Handle, ref seg.wfmLength);

                    if (!success)
                    {
                        throw new Exception();
                    }
                }

                // Empty lists are checked after the clear and the downloads, so an empty list
                // still leaves memory cleared.
                if (basicSeqSegmentList.Length == 0)
                {
                    return false;
                }

                if (basicSeqSequenceList.Length == 0)
                {
                    return false;
                }

                // One element per sequence entry; segments that appear in several entries share
                // the same handles.
                int[] tempWfm1Handle = new int[basicSeqSequenceList.Length];
                int[] tempWfm2Handle = new int[basicSeqSequenceList.Length];
                int[] tempLoops = new int[basicSeqSequenceList.Length];

                for (int i = 0; i < basicSeqSequenceList.Length; i++)
                {
                    SequenceItem seq = basicSeqSequenceList[i];
                    // SegmentId is 1-based: 1 selects basicSeqSegmentList[0]. An id of 0 or one
                    // past the list length throws and is handled by the catch.
                    SegmentItem segment = basicSeqSegmentList[seq.SegmentId - 1];
                    tempWfm1Handle[i] = segment.wfm1Handle;
                    tempWfm2Handle[i] = segment.wfm2Handle;
                    tempLoops[i] = seq.LoopCount;
                }

                // Advanced sequence mode must be selected before CreateArbSequence. Only a
                // negative status fails, and the status 0x3FFA4003 also clears isPlaying.
                result = driver.SetAttributeViInt32(instrHandle, null,
                                               Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_StandardWaveformMode,
                                               (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.StandardWaveformMode.Advanced_Sequence );
                if (result < 0)
                {
                    throw new Exception();
                }
                if( result == 0x3FFA4003)
                {
                    isPlaying = false;
                }

                // The sequence is built from the channel 1 handle array and the loop counts; the
                // new handle goes into basicSeqSeqHandle for basicSeqPlaySeq.
                if (driver.CreateArbSequence( instrHandle,
                                             basicSeqSequenceList.Length,
                                             tempWfm1Handle,
                                             tempLoops,
                                             ref basicSeqSeqHandle ) != 0)
                {
                    throw new Exception();
                }
                wfmsReady = true;
            }
            catch (OutOfMemoryException e)
            {
                // Allocation failures get the exception text instead of a driver message.
                Errors.Add( -1, e.ToString() );
                return false;
            }
            catch (Exception )
            {
                // The driver's error is fetched into locals, so this method leaves the last*
                // fields unchanged.
                int errorCode = 0;
                int secondaryErrorCode = 0;
                String errorMessage = "";

                driver.GetErrorInfo(instrHandle, ref errorCode, ref secondaryErrorCode, ref errorMessage);
				Errors.Add(errorCode, errorMessage);
                return false;
            }

            return true;
        }

		/// <summary>
		/// DDS specific burst function - Download and generate for both Channel 1 and Channel 2
		/// </summary>
        public void BasicDdsSeqStartBurts()
        {
            // Starts a DDS scenario. If it is already armed, only a marker or trigger is sent;
            // otherwise it is downloaded, armed and played.
            if (isConnected)
            {
                // Master sync in burst mode starts with a software marker, otherwise a software
                // trigger is used.
                bool genMarker = playModeBurst && SyncClockMode == N6030_Control_Utility.SyncClockMode.Master;

                // When not armed, BasicDdsSeqDownloadAndArm runs here, and PlayDdsScenario then
                // runs download and arm once more itself before starting, so this path downloads
                // the scenario twice.
                if (DdsScenarioReady)
                {
                    //not changing seqs, safe to continue

                    if (genMarker)
                    {
                        swMarker();
                    }
                    else
                    {
                        swTrigger();
                    }
                }
                else
                {
                    //not ready, arm the scenario...

                    // First Download and Arm DDS
                    BasicDdsSeqDownloadAndArm();

                    // Next Play DDS
                    PlayDdsScenario();
                }
            }
        }

        /// <summary>
        /// True only after basicDdsSeqArmSeq has activated the scenario and initiated generation;
        /// the arm step clears it first.
        /// </summary>
        public bool DdsScenarioReady
        {
            get
            {
                return ddsScenarioReady;
            }
        }

		/// <summary>
		/// DDS specific Download and Arm function - Download and Configure and generate waveforms for both Channel 1 and Channel 2
		/// </summary>
        public void BasicDdsSeqDownloadAndArm()
        {
            // Three stages in order: build the sequence and scenario, make the scenario active
            // with a repeat count of 1, then arm. Each stage stops the chain on failure after
            // queueing its error.
            if (!isConnected)
            {
                return;
            }

            if (!basicDdsSeqDownload())
            {
                return;
            }

            if (!basicDdsSeqConfig())
            {
                return;
            }

            basicDdsSeqArmSeq();
        }

        /// <summary>
        /// Clears the ready flag, enables both outputs, activates the scenario on channel "1" and
        /// initiates generation. Only full success sets ddsScenarioReady, which PlayDdsScenario
        /// requires before starting.
        /// </summary>
        private void basicDdsSeqArmSeq()
        {
            // Cleared first, so any failure below leaves the scenario reported as not ready.
            ddsScenarioReady = false;

            try
            {
                if (!OutputCh1Enabled)
                {
                    OutputCh1Enabled = true;
                }

                if (!OutputCh2Enabled)
                {
                    OutputCh2Enabled = true;
                }

                // basicDdsSeqConfig already activated this scenario; it is set again here before
                // generation is initiated.
                if (driver.SetAttributeViInt32(instrHandle, "1",
                                               Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIAExtended_ActiveDDSScenarioHandle,
                                                ddsScenarioHandle) != 0)
                {
                    throw new Exception();
                }

                // Here any non-zero status counts as failure.
                if (driver.InitiateGeneration(instrHandle) != 0)
                {
                    throw new Exception();
                }

                ddsScenarioReady = true;
            }
            catch (Exception )
            {
                // Errors are fetched into locals; the last* fields are not touched.
                int tempInt1 = 0, tempInt2 = 0;
                string tempString = "";
				driver.GetErrorInfo(instrHandle, ref tempInt1, ref tempInt2, ref tempString);
				Errors.Add(tempInt1, tempString);
            }
        }

		/// <summary>
		/// DDS specific Play function - Start waveform generation for both Channel 1 and Channel 2
		/// </summary>
        public void PlayDdsScenario()
        {

            // Check connect status
            if (!isConnected)
            {
                // Offline calls do nothing.
                return;
            }

            // Each call downloads and arms again, even when a scenario is already armed.
            BasicDdsSeqDownloadAndArm();

            // Check arming status
            if (!DdsScenarioReady)
            {
                // Nothing is started if arming failed; the arm step has already queued the error.
                return;
            }

            // arming was fine, go start it...
            StartPlaying();

            // Master starts with software marker 1 and Disabled with a software trigger. Slave
            // sends neither and leaves the start to the sync source.
            if (SyncClockMode == N6030_Control_Utility.SyncClockMode.Master)
            {
                swMarker();
            }
            else if (SyncClockMode == N6030_Control_Utility.SyncClockMode.Disabled)
            {
                swTrigger();
            }

            // Set here as well as in StartPlaying; StartPlaying throws to the caller on failure,
            // so this line is then not reached.
            isPlaying = true;

        }

        /// <summary>
        /// Clears memory, downloads every DDS segment, computes per-entry DDS parameters, and
        /// creates one DDS sequence and a one-step scenario that plays it once. Returns false on an
        /// empty list or any failure.
        /// </summary>
        private bool basicDdsSeqDownload()
        {
            try
            {
                bool success = true;

                // Old handles are cleared before anything else, so a failure below leaves no stale
                // sequence or scenario handle.
                basicDdsSeqSeqHandle = 0;
                ddsScenarioHandle = 0;

                clearAllWfms();

                // Same in-place download as basicSeqDownload; the first failing segment throws.
                foreach (SegmentItem seg in basicDdsSeqSegmentList)
                {
                    success = success && downloadWfms(seg.wfm1Filename, seg.mkr1Filename, seg.wfm2Filename, seg.mkr2Filename, ref seg.wfm1Handle, ref seg.wfm2Handle, ref seg.wfmLength);

                    if (!success)
                    {
                        throw new Exception();
                    }
                }

                // Empty lists are detected only after memory has been cleared.
                if (basicDdsSeqSegmentList.Length == 0)
                {
                    return false;
                }

                if (basicDdsSeqSequenceList.Length == 0)
                {
                    return false;
                }

                // One element per sequence entry in each array; the driver receives them in
                // matching order.
                int[] wfm1HandleArray = new int[basicDdsSeqSequenceList.Length];
                int[] wfm2HandleArray = new int[basicDdsSeqSequenceList.Length];
                int[] loops = new int[basicDdsSeqSequenceList.Length];
                double[] initPhase = new double[basicDdsSeqSequenceList.Length];
                double[] initFreq = new double[basicDdsSeqSequenceList.Length];
                double[] endFreq = new double[basicDdsSeqSequenceList.Length];
                double[] freqSlope = new double[basicDdsSeqSequenceList.Length];
                double[] initAmp = new double[basicDdsSeqSequenceList.Length];
                double[] endAmp = new double[basicDdsSeqSequenceList.Length];
                double[] ampSlope = new double[basicDdsSeqSequenceList.Length];
                bool[] phaseInit = new bool[basicDdsSeqSequenceList.Length];
                int[] wfmLengths = new int[basicDdsSeqSequenceList.Length];
                double seqTime = 0.0;

                for (int i = 0; i < basicDdsSeqSequenceList.Length; i++)
                {
                    DdsSequenceItem seq = basicDdsSeqSequenceList[i];
                    // SegmentId is 1-based; an id outside the list throws and is handled by the
                    // catch.
                    SegmentItem segment = basicDdsSeqSegmentList[seq.SegmentId - 1];
                    wfm1HandleArray[i] = segment.wfm1Handle;
                    wfm2HandleArray[i] = segment.wfm2Handle;
                    wfmLengths[i] = segment.wfmLength;
                    loops[i] = seq.LoopCount;
                    // Playing time of the entry: samples times loops divided by the current sample
                    // rate. For example, 1024 samples looped 10 times at 1.25e9 gives 10240 /
                    // 1.25e9 = 8.192e-6 s. SampleRateClock is queried once per entry.
                    seqTime = ( (double) segment.wfmLength  * seq.LoopCount ) / SampleRateClock;
                    initPhase[i] = seq.InitPhase;
                    initFreq[i] = seq.InitFreq;
                    freqSlope[i] = seq.FreqSlope;
                    // End frequency is the start plus slope times time. With a slope of 1e9 and a
                    // start of 1e6 over 8.192e-6 s, it is 1e6 + 8192 = 1,008,192.
                    endFreq[i] = ( seq.FreqSlope * seqTime ) + seq.InitFreq;
                    initAmp[i] = seq.InitAmplitude;
                    ampSlope[i] = seq.AmplitudeSlope;
                    // End amplitude follows the same linear rule with the amplitude slope.
                    endAmp[i] = ( seq.AmplitudeSlope * seqTime ) + seq.InitAmplitude;
                    phaseInit[i] = seq.InitPhaseEnabled;
                }

                // The DDS sequence is created from the channel 1 handles, the loop counts and the
                // start and slope arrays; the two null arguments are passed as they are.
                if (driver.CreateDdsSequence( instrHandle,
                                             basicDdsSeqSequenceList.Length,
                                             wfm1HandleArray,
                                             loops,
                                             null,null,
                                             initPhase,
                                             initFreq,
                                             freqSlope,
                                             initAmp,
                                             ampSlope,
                                             phaseInit,
                                             ref basicDdsSeqSeqHandle ) != 0)
                {
                    throw new Exception();
                }

                // scenario steps
                int[] seqhandle = new int[1] {
                    basicDdsSeqSeqHandle
                };
                // A one-step scenario: the single sequence handle with a repeat count of 1.
                int[] repeatCount = new int[1]{
                    1
                };

                // The scenario handle is stored for basicDdsSeqConfig and basicDdsSeqArmSeq.
                if (driver.CreateDdsScenario( instrHandle, 1,
                                             seqhandle,
                                             repeatCount,
                                             null,
                                             ref ddsScenarioHandle ) != 0)
                {
                    throw new Exception();
                }

                // Shared with the other paths; arming is tracked separately by ddsScenarioReady.
                wfmsReady = true;
            }
            catch (OutOfMemoryException e)
            {
                // An allocation failure is reported with the exception text.
                Errors.Add( -1, e.ToString() );
                return false;
            }

            catch (Exception )
            {
                // The driver error is fetched into locals, leaving the last* fields unchanged.
                int errorCode = 0;
                int secondaryErrorCode = 0;
                String errorMessage = "";

                driver.GetErrorInfo(instrHandle, ref errorCode, ref secondaryErrorCode, ref errorMessage);
				Errors.Add(errorCode, errorMessage);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Makes the new scenario active on channel "1" and sets it to play once. Offline it does
        /// nothing and returns true.
        /// </summary>
        private bool basicDdsSeqConfig()
        {
            try
            {
                if (isConnected)
                {
                    if (driver.SetAttributeViInt32(instrHandle, "1",
                                                   Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIAExtended_ActiveDDSScenarioHandle,
                                                    ddsScenarioHandle) != 0)
                    {
                        throw new Exception();
                    }

                    // The repeat count is an instrument-wide attribute, so no channel name is
                    // passed.
                    if (driver.SetAttributeViInt32(instrHandle, null,
                                                   Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIAExtended_ActiveScenarioRepeatCount,
                                                    1) != 0)
                    {
                        throw new Exception();
                    }
                }
            }
            catch (Exception )
            {
                int errorCode = 0;
                int secondaryErrorCode = 0;
                String errorMessage = "";

                driver.GetErrorInfo(instrHandle, ref errorCode, ref secondaryErrorCode, ref errorMessage);
				Errors.Add(errorCode, errorMessage);
                return false;
            }

            return true;
        }

        public void GetDdsMinMax(ref double initPhaseMin, ref double initPhaseMax,
                                      ref double initFreqMin, ref double initFreqMax,
                                      ref double freqSlopeMin, ref double freqSlopeMax,
                                      ref double initAmpMin, ref double initAmpMax,
                                      ref double ampSlopeMin, ref double ampSlopeMax)
        {
            // When connected, the driver writes all ten bounds into the cached fields by
            // reference. A failure is queued, and the fields, possibly partly updated, are still
            // returned.
            if (isConnected)
            {
                if (driver.GetDdsMinMax( instrHandle,
                                        ref ddsInitPhaseMin, ref ddsInitPhaseMax,
                                        ref ddsInitFreqMin, ref ddsInitFreqMax,
                                        ref ddsFreqSlopeMin, ref ddsFreqSlopeMax,
                                        ref ddsInitAmpMin, ref ddsInitAmpMax,
                                        ref ddsAmpSlopeMin, ref ddsAmpSlopeMax ) != 0) {
                        int errorCode = 0;
                        int secondaryErrorCode = 0;
                        String errorMessage = "";

                        driver.GetErrorInfo(instrHandle, ref errorCode, ref secondaryErrorCode, ref errorMessage);
						Errors.Add(errorCode, errorMessage);
                    }
            }

            // Offline these are the constants copied in initialize.
            initPhaseMin = ddsInitPhaseMin;
            initPhaseMax = ddsInitPhaseMax;
            initFreqMin = ddsInitFreqMin;
            initFreqMax = ddsInitFreqMax;
            freqSlopeMin = ddsFreqSlopeMin;
            freqSlopeMax = ddsFreqSlopeMax;
            initAmpMin = ddsInitAmpMin;
            initAmpMax = ddsInitAmpMax;
            ampSlopeMin = ddsAmpSlopeMin;
            ampSlopeMax = ddsAmpSlopeMax;
        }

         public void GetDdsQuanta(ref double initPhaseQuanta,
                                      ref double initFreqQuanta,
                                      ref double freqSlopeQuanta,
                                      ref double initAmpQuanta,
                                      ref double ampSlopeQuanta)
        {
            if (isConnected)
            {
                // Same pattern for the five step sizes.
                if (driver.GetDdsQuanta( instrHandle,
                                        ref ddsInitPhaseQuanta,
                                        ref ddsInitFreqQuanta,
                                        ref ddsFreqSlopeQuanta,
                                        ref ddsInitAmpQuanta,
                                        ref ddsAmpSlopeQuanta ) != 0) {
                        int errorCode = 0;
                        int secondaryErrorCode = 0;
                        String errorMessage = "";

                        driver.GetErrorInfo(instrHandle, ref errorCode, ref secondaryErrorCode, ref errorMessage);
						Errors.Add(errorCode, errorMessage);
                    }
            }

            // Offline these are the quanta constants from initialize.
            initPhaseQuanta = ddsInitPhaseQuanta;
            initFreqQuanta = ddsInitFreqQuanta;
            freqSlopeQuanta = ddsFreqSlopeQuanta;
            initAmpQuanta = ddsInitAmpQuanta;
            ampSlopeQuanta = ddsAmpSlopeQuanta;
        }

        /// <summary>
        /// Clearing Waveform Memory for ARB and DDS Play modes
        ///
        /// </summary>
        public void clearAllWfms()
        {
            // Clears waveform memory in the way the current mode requires. There is no connection
            // check, so callers test isConnected first.
            try
            {
                int type = 0;

                // Only a negative status fails; the mode read decides which clear call is used.
                if (driver.GetAttributeViInt32(instrHandle, null,
                                               Agilent.Api.N6030A.IVI_C.IVI_C_Attributes.IVIA_StandardWaveformMode,
                                               ref type) < 0)
                {
                    throw new Exception();
                }

                switch (type)
                {
                    // In arbitrary waveform mode, ClearArbWaveform is called with -1 as its handle
                    // argument.
                    case (int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.StandardWaveformMode.Arbitrary_waveform:
                        if (driver.ClearArbWaveform( InstrHandle, -1) != 0)
                        {
                            throw new Exception();
                        }
                        break;
                    // Sequence and DDS modes clear the whole arbitrary memory; any other mode
                    // clears nothing but still clears isPlaying.
                    case ((int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.StandardWaveformMode.Advanced_Sequence):
                    case ((int) Agilent.Api.N6030A.IVI_C.IVI_C_Types.StandardWaveformMode.Extended_DDS):
                        if (driver.ClearArbMemory( InstrHandle ) != 0)
                        {
                            throw new Exception();
                        }
                        break;
                }
                // After a clear, nothing can still be playing from the old data.
                isPlaying = false;
            }
            catch (Exception )
            {
				driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
				Errors.Add(lastErrorCode, lastErrorMsg);
            }
        }


        ////////////////////////////////// Helper functions
        //filenames

        private bool mkr1Changed()
        {
            // True when the channel 1 marker name or its file changed since the last call, and the
            // new name and write time are recorded. False when the name is unchanged and either
            // empty or an existing file with the same write time. An unchanged name whose file is
            // missing returns true each time.
            if (quickPlayMarker1filename == lastMkr1)
            {
                if (quickPlayMarker1filename == "")
                {
                    return false;
                }

                // Comparing write times catches a file rewritten under the same name; the next
                // call then returns false.
                if (File.Exists(quickPlayMarker1filename)
                    && File.GetLastWriteTime(quickPlayMarker1filename) == lastMkr1Time)
                {
                    return false;
                }
            }
            // The name and time are recorded whenever a change is reported, so each change is
            // reported only once.
            lastMkr1 = quickPlayMarker1filename;

            // A missing or empty file records MinValue.
            if (quickPlayMarker1filename != "" && File.Exists(quickPlayMarker1filename))
            {
                lastMkr1Time = File.GetLastWriteTime(quickPlayMarker1filename);
            }
            else
            {
                lastMkr1Time = DateTime.MinValue;
            }

            return true;
        }

        /// <summary>
        /// Same rules for the channel 2 marker file.
        /// </summary>
        private bool mkr2Changed()
        {
            if (quickPlayMarker2filename == lastMkr2)
            {
                if (quickPlayMarker2filename == "")
                {
                    return false;
                }

                if (File.Exists(quickPlayMarker2filename)
                    && File.GetLastWriteTime(quickPlayMarker2filename) == lastMkr2Time)
                {
                    return false;
                }
            }
            lastMkr2 = quickPlayMarker2filename;

            if (quickPlayMarker2filename != "" && File.Exists(quickPlayMarker2filename))
            {
                lastMkr2Time = File.GetLastWriteTime(quickPlayMarker2filename);
            }
            else
            {
                lastMkr2Time = DateTime.MinValue;
            }

            return true;
        }


        /// <summary>
        /// Same rules for the channel 1 waveform file.
        /// </summary>
        private bool wfm1Changed()
        {
            if (quickPlayWaveform1filename == lastWfm1)
            {
                if (quickPlayWaveform1filename == "")
                {
                    return false;
                }

                if (File.Exists(quickPlayWaveform1filename)
                    && File.GetLastWriteTime(quickPlayWaveform1filename) == lastWfm1Time)
                {
                    return false;
                }
            }
            lastWfm1 = quickPlayWaveform1filename;

            if (quickPlayWaveform1filename != "" && File.Exists(quickPlayWaveform1filename))
            {
                lastWfm1Time = File.GetLastWriteTime(quickPlayWaveform1filename);
            }
            else
            {
                lastWfm1Time = DateTime.MinValue;
            }

            return true;
        }

        /// <summary>
        /// Same rules for the channel 2 waveform file.
        /// </summary>
        private bool wfm2Changed()
        {
            if (quickPlayWaveform2filename == lastWfm2)
            {
                if (quickPlayWaveform2filename == "")
                {
                    return false;
                }

                if (File.Exists(quickPlayWaveform2filename)
                    && File.GetLastWriteTime(quickPlayWaveform2filename) == lastWfm2Time)
                {
                    return false;
                }
            }
            lastWfm2 = quickPlayWaveform2filename;

            if (quickPlayWaveform2filename != "" && File.Exists(quickPlayWaveform2filename))
            {
                lastWfm2Time = File.GetLastWriteTime(quickPlayWaveform2filename);
            }
            else
            {
                lastWfm2Time = DateTime.MinValue;
            }

            return true;
        }

		/// <summary>
		/// Downloads waveform and associated markers.
		/// </summary>
		/// <param name="wfm1fn">IQ file path for first waveform.</param>
		/// <param name="mkr1fn">Marker file path for first waveform.</param>
		/// <param name="wfm2fn">IQ file path for second waveform.</param>
		/// <param name="mkr2fn">Marker file path for second waveform.</param>
		/// <param name="wfm1hdl">It is set to the instrument handle for the first waveform if the download is successful,
		/// otherwise it is set to -1.</param>
		/// <param name="wfm2hdl">It is set to the instrument handle for the second waveform if the download is successful,
		/// otherwise it is set to -1.</param>
		/// <param name="wfmLength">It is set to the length of the waveform that has been download if the download is successful,
		/// otherwise it is set to 0.</param>
		/// <returns>Returns True if the download is successful.</returns>
        public bool downloadWfms(string wfm1fn, string mkr1fn, string wfm2fn, string mkr2fn, ref int wfm1hdl, ref int wfm2hdl, ref int wfmLength)
        {
	        // Loads up to two waveform files and their marker files, makes both channels the same
	        // length by filling an absent channel with zeros, and creates one driver waveform per
	        // channel. Exceptions from the file loaders, such as a missing file or a bad size, are
	        // not caught here and reach the caller.
	        short[] iqWfm1 = null;
	        short[] iqWfm2 = null;
	        sbyte[] mkrWfm1 = null;
	        sbyte[] mkrWfm2 = null;

	        bool wfm1present = false;
            bool wfm2present = false;

	        int mkrLength1 = 0;
	        int mkrLength2 = 0;

	        // The output length is zeroed first, so every early return reports 0.
	        wfmLength = 0;

	        // An empty name means no waveform for that channel.
	        if (wfm1fn != "")
	        {
		        iqWfm1 = loadWaveform_BIN( wfm1fn );

		        if( iqWfm1 == null )
		        {
			        Errors.Add( -1, "Could not open file : " + wfm1fn);
			        return false;
		        }
		        wfm1present = true;
	        }

	        if (wfm2fn != "")
	        {
		        iqWfm2 = loadWaveform_BIN( wfm2fn );

		        if(iqWfm2 == null )
		        {
                    Errors.Add(-1, "Could not open file : " + wfm2fn);
			        return false;
		        }
		        wfm2present = true;
	        }

	        // At least one waveform file is required; this case returns false without a message.
	        if(!wfm1present && !wfm2present)
	        {
		        return false;
	        }

        	// A missing channel 2 gets as many zero samples as channel 1, so both channels always
        	// have the same length.
        	if (wfm1present && !wfm2present)
	        {
		        iqWfm2 = new short[iqWfm1.Length];
		        System.Array.Clear( iqWfm2, 0, iqWfm2.Length );
	        }

        	// The reverse case: channel 1 is filled with zeros to match channel 2.
        	if (!wfm1present && wfm2present)
	        {
		        iqWfm1 = new short[iqWfm2.Length];
		        System.Array.Clear( iqWfm1, 0, iqWfm1.Length );
	        }

	        // Two real waveforms must have the same number of samples.
	        if(wfm1present && wfm2present && ( iqWfm2.Length != iqWfm1.Length ))
	        {
                Errors.Add(-1, "Waveform files sizes are not equal.");
		        return false;
	        }

	        if( mkr1fn != "" )
	        {
                // The marker file is checked and read against the waveform's length in 16-bit
                // values, so a marker for an absent channel is read against the zero-filled
                // length.
                mkrWfm1 = loadMarker_BIN(mkr1fn, iqWfm1.Length);

		        if( mkrWfm1 != null )
		        {
			        mkrLength1 = mkrWfm1.Length;
		        }
		        else
		        {
			        Errors.Add( -1, "Could not open file : " + mkr1fn );
			        return false;
		        }
	        }

	        if( mkr2fn != "" )
	        {
                mkrWfm2 = loadMarker_BIN(mkr2fn, iqWfm2.Length);

		        if(mkrWfm2 != null)
		        {
			        mkrLength2 = mkrWfm2.Length;
		        }
		        else
		        {
			        Errors.Add( -1, "Could not open file : " + mkr2fn );
			        return false;
		        }
            }

	        // The reported length is the number of 16-bit values in the channel 1 array, which now
	        // equals channel 2.
	        wfmLength = iqWfm1.Length;

	        int result = 0;
	        try
	        {
	       		// Channel 1 is created first. Only a negative status fails, and the new handle is
	       		// written through wfm1hdl.
	       		result = driver.CreateArbWaveformRaw(
				        instrHandle,
				        iqWfm1.Length,
				        iqWfm1,
				        mkrLength1,
				        mkrWfm1,
				        ref wfm1hdl
			        );

		        if (result < 0)
		        {
			        throw new Exception();
		        }

		        // A failure here leaves the channel 1 waveform already created in instrument
		        // memory.
		        result = driver.CreateArbWaveformRaw(
				        instrHandle,
				        iqWfm2.Length,
				        iqWfm2,
				        mkrLength2,
				        mkrWfm2,
				        ref wfm2hdl
			        );

		        if (result < 0)
		        {
			        throw new Exception();
		        }

		        return true;
	        }
	        catch (Exception )
	        {
				// The driver's error text is queued and false returned; the handles keep whatever
				// the driver wrote.
				driver.GetErrorInfo(instrHandle, ref lastErrorCode, ref secondaryErrorCode, ref lastErrorMsg);
				Errors.Add(lastErrorCode, lastErrorMsg);
		        return false;
	        }
        }

        /// <summary>
        /// Reads a whole binary waveform file as little-endian 16-bit values. The file size must be
        /// a multiple of 16 bytes. A missing file or a wrong size throws.
        /// </summary>
        private short[] loadWaveform_BIN(string fileName)
        {

            // The existence check throws rather than returning null, so the null checks in
            // downloadWfms see only what the try block returns.
            if (!File.Exists(fileName))
            {
                throw new InvalidOperationException("File Not Found: " + fileName);
            }

        	FileStream fileStream = null;
	        short[] fileData = null;

	        try
	        {
		        // create a FileStream to open the file, and check for
		        // the existence of the file.

		        fileStream = new FileStream( fileName, FileMode.Open, FileAccess.Read);
                if (fileStream == null)
                {
			        return null;
                }

		        /* check to make sure file is a multiple of 16 bytes */
		        long filesize = fileStream.Length;
		        // The low four bits of the size must be zero. For example, 4096 bytes pass and
		        // give 2048 values, while 4100 bytes are rejected.
		        if( (filesize & 0x000F) != 0 )
		        {
                    throw new System.ArgumentException("File size must be multiple of 16 bytes (8 samples).");
		        }

		        /* size of 1 sample is 2 bytes, find number of samples, and allocate memory */
		        long sampleSize = filesize >> 1;

		        /* Create a new BinaryReader, to help us read words of data */
		        fileData = new short[sampleSize];

                BinaryReader binaryReader = new BinaryReader(fileStream);

		        // One Int16 per two bytes; BinaryReader reads little-endian.
		        for (int i = 0; i < sampleSize; i++)
		        {
			        //read words of data from the file stream
			        fileData[i] = binaryReader.ReadInt16();
		        }

                binaryReader = null;
	        }
        	// on exception, free fileData pointer, and re-throw the exception
	        catch (Exception e)
	        {
		        // The exception is rethrown; the finally block still closes the file.
		        fileData = null;
		        throw e;
	        }
	        finally
	        {
		        if (fileStream != null)
		        {
			        fileStream.Close();
			        fileStream = null;
		        }
	        }
	        // The array holds every value in the file, in file order.
	        return fileData;
        }

        /// <summary>
        /// Reads a marker file as one signed byte per group of 8 waveform values. Two layouts are
        /// accepted: one byte per waveform value, keeping the first byte of every 8, or one byte
        /// per group already packed. Errors are queued and null is returned.
        /// </summary>
        private sbyte[] loadMarker_BIN(string fileName, int wfmSize)
        {
            if (!File.Exists(fileName))
            {
                throw new InvalidOperationException("File Not Found: " + fileName);
            }

            FileStream fileStream = null;
            sbyte[] fileData = null;
            try
            {
                // create a FileStream to open the file, and check for
                // the existence of the file.

                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                if (fileStream == null)
                {
                    return null;
                }

                // With wfmSize 1024, a 1024-byte file is type 8 and a 128-byte file is type 1;
                // both yield 128 marker bytes.
                int fileType;
                // Check file type
                long filesize = fileStream.Length;

                if (filesize == wfmSize)
                {
                    fileType = 8;
                }
                else if (filesize == wfmSize / 8)
                {
                    fileType = 1;
                }
                else
                {
                    // Any other size is refused, and the error is queued in the catch below
                    // instead of being thrown to the caller.
                    throw new ArgumentException("Maker file size must match wavefrom file size.");
                }

                // Integer division: any waveform values past the last full group of 8 get no
                // marker byte.
                int markerSize = wfmSize / 8;

                fileData = new sbyte[markerSize];

                BinaryReader binaryReader = new BinaryReader(fileStream);

                // Type 1 files are copied byte by byte.
                if (fileType == 1)
                {
                    for (int i = 0; i < markerSize; i++)
                    {
                        fileData[i] = binaryReader.ReadSByte();
                    }
                }
                else if (fileType == 8)
                {
                    // Type 8 files are read in blocks of 8 bytes, and only the first byte of each
                    // block is kept.
                    for (int i = 0; i < markerSize; i++)
                    {
                        byte[] retByte = binaryReader.ReadBytes(8);
                        fileData[i] = (sbyte) retByte[0];
                    }
                }

                binaryReader = null;

            }
            catch (Exception )
            {
                // This message is queued, and downloadWfms queues a second one when it sees null.
                Errors.Add(-1, "Error Opening Marker File.");
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream = null;
                }
            }

            // null after a size error; otherwise the filled array.
            return fileData;

        }

		/// <summary>
		/// Function to create a readable string to represent the options of the instrument.
		/// </summary>
		/// <param name="intOptList">Options to the instrument.</param>
        private void parseOptionList(int[] intOptList)
        {
            // Turns the raw option values into UI strings: entry 0 is the memory size, entry 1 the
            // DAC bits, and entries 3, 4 and 5 are tested for non-zero. Entry 2 is not read.
            optionList[0] = "Memory Size: " + intOptList[0] + " Samples";
            optionList[1] = "DAC Bits: " + intOptList[1];
            // A non-zero option value 3 shows 625 MS/s, zero shows 1.25 GS/s.
            optionList[2] = "Sample Rate:" + ( intOptList[3] != 0 ? " 625 MS/s" : " 1.25 GS/s" );
            // Entries 4 and 5 give the installed or not installed wording for dynamic sequencing
            // and DDS.
            optionList[3] = "Dynamic Sequencing:" + ( intOptList[4] != 0 ? " Installed" : " Not Installed" );
            optionList[4] = "Direct Digital Synthesis:" + ( intOptList[5] != 0 ? " Installed" :  " Not Installed" );
        }

        /// Serialization helper for GetObjectData.
        /// <value>
        /// Populates a SerializationInfo object with all the data needed to serialize the current instance of N6030.  During
        /// serialization, the driver and the instrument handle are not saved.
        /// </value>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
			// Writes every persisted setting under the key the serialization constructor reads.
			// Values come from the public getters, so when connected they are read from the
			// instrument at save time, and a failing getter queues its error while the cached
			// value is saved.
			int i;

            // Key names must match those read in the protected constructor exactly; renaming one
            // turns it into a missing key when an older file is loaded.
            info.AddValue("quickPlayWaveform1filename", QuickPlayWaveform1filename);
            info.AddValue("quickPlayWaveform2filename", QuickPlayWaveform2filename);
            info.AddValue("quickPlayMarker1filename", QuickPlayMarker1filename);
            info.AddValue("quickPlayMarker2filename", QuickPlayMarker2filename);
            info.AddValue("outputCh1Enabled", OutputCh1Enabled);
            info.AddValue("outputCh1Differential", OutputCh1Differential);
            info.AddValue("outputCh1Amplified", OutputCh1Amplified);
            info.AddValue("outputCh1Filtered", OutputCh1Filtered);
            info.AddValue("outputCh1FullRateFilter", OutputCh1FullRateFilter);
            info.AddValue("outputCh1Gain", OutputCh1Gain);
            info.AddValue("outputCh1Offset", OutputCh1Offset);
            info.AddValue("outputCh2Enabled", OutputCh2Enabled);
            info.AddValue("outputCh2Differential", OutputCh2Differential);
            info.AddValue("outputCh2Amplified", OutputCh2Amplified);
            info.AddValue("outputCh2Filtered", OutputCh2Filtered);
            info.AddValue("outputCh2FullRateFilter", OutputCh2FullRateFilter);
            info.AddValue("outputCh2Gain", OutputCh2Gain);
            info.AddValue("outputCh2Offset", OutputCh2Offset);
            info.AddValue("playModeBurst", PlayModeBurst);
            info.AddValue("playModeBurstCount", PlayModeBurstCount);
            info.AddValue("predistort", Predistort);
            // The LXI trigger source is saved in UI form, with "EXT" written as "Trigger In".
            info.AddValue("lxiTrigSource", this.GetLxiTrigSrc(1));
            info.AddValue("triggerThresholdA", TriggerThresholdA);
            info.AddValue("triggerThresholdB", TriggerThresholdB);
            // The lists are saved by reference to their SegmentItem and sequence objects; the
            // binder on load accepts these program types.
            info.AddValue("basicSeqSegmentList", BasicSeqSegmentList);
            info.AddValue("basicSeqSequenceList", BasicSeqSequenceList);
            info.AddValue("basicDdsSeqSegmentList", BasicDdsSeqSegmentList);
            info.AddValue("basicDdsSeqSequenceList", BasicDdsSeqSequenceList);
            // The DdsMode getter queries the instrument when connected, so the saved flag reflects
            // the session type.
            info.AddValue("ddsMode", DdsMode);


            // Fixed-length arrays: 6 trigger inversions, 4 trigger sources and 6 trigger delays,
            // matching the lengths the constructor expects.
            bool[] trigs = new bool[N6030_NUM_OF_TRIGGERS];
            for (i = 0; i < trigs.Length; i++)
            {
                trigs[i] = GetTriggerInverted(i);
            }
            info.AddValue("triggerInverted", trigs);

            // Only the first 4 trigger destinations are saved; slots 4 to 6 are not persisted.
            int[] triggerSources = new int[N6030_NUM_OF_GUI_TRIG_SOURCES];
            for (i = 0; i < triggerSources.Length; i++)
            {
                triggerSources[i] = GetTriggerAssignment(i);
            }
            info.AddValue("triggerAssignment", triggerSources);

            double[] delays = new double[N6030_NUM_OF_TRIGGERS];
            for (i = 0; i < delays.Length; i++)
            {
                delays[i] = GetTriggerDelay(i);
            }
            info.AddValue("triggerDelay", delays);

            // Saved in UI form, with "EXT" written as "Trigger Out".
            info.AddValue("lxiMarkerEventSrc1", this.GetLxiMarkerEventSrc(1));
            info.AddValue("lxiMarkerEventSrc2", this.GetLxiMarkerEventSrc(2));

            // Marker arrays are saved with 6 entries each.
            bool[] markers = new bool[N6030_NUM_OF_MARKERS];
            for (i = 0; i < markers.Length; i++)
            {
                markers[i] = GetMarkerInverted(i);
            }
            info.AddValue("markerInverted", markers);

            int[] markerSources = new int[N6030_NUM_OF_MARKERS];
            for (i = 0; i < markerSources.Length; i++)
            {
                markerSources[i] = GetMarkerAssignment(i);
            }
            info.AddValue("markerAssignment", markerSources);

            double[] markerDelays = new double[N6030_NUM_OF_MARKERS];
            for (i = 0; i < markerDelays.Length; i++)
            {
                markerDelays[i] = GetMarkerDelay(i);
            }
            info.AddValue("markerDelay", markerDelays);

            double[] markerPulseWidths = new double[N6030_NUM_OF_MARKERS];
            for (i = 0; i < markerPulseWidths.Length; i++)
            {
                markerPulseWidths[i] = GetMarkerPulseWidth(i);
            }
            info.AddValue("markerPulseWidth", markerPulseWidths);

            // These clock values are read back inside one try block, so they must all be present
            // for any of them to load.
            info.AddValue("clockExtRef", ClockExtRef);
            info.AddValue("clockExtSampleClockFreq", ClockExtSampleClockFreq);
            // The getter queries the instrument, so the saved value is the derived Disabled,
            // Master or Slave constant.
            info.AddValue("syncClockMode", SyncClockMode);
            info.AddValue("clockExtSampleClock", ClockExtSampleClock);
            info.AddValue("intClkOut", IntClkOut);
            info.AddValue("syncClkOut", SyncClkOut);
            // The interpolation ratio is saved last; when it is missing, the constructor picks
            // 1024 or 0 from ddsMode.
            info.AddValue("interpolationRatio", InterpolationRatio);
        }


        /// <summary>
        /// Checks waveform and marker files against the instrument limits before any download,
        /// adding messages to the shared Errors queue. The owner sets the limits through the
        /// write-only properties after connecting.
        /// </summary>
        public class WaveformFileFunctions
        {
            private ErrorQue Errors;
            /// <summary>
            /// Maximum number of samples in one waveform file; the owner sets it to 16777216 at
            /// construction and to the instrument's limit at connect.
            /// </summary>
            private int maxMemory;

            public int MemoryLimit
            {
                set
                {
                    maxMemory = value;
                }
            }

            /// <summary>
            /// Write-only; the sample count of a file must be divisible by this value.
            /// </summary>
            public int WaveformQuantum
            {
                set
                {
                    waveformQuantum = value;
                }
            }

            public int MinWaveformSize
            {
                set
                {
                    minWaveformSize = value;
                }
            }

            /// <summary>
            /// Defaults used until the owner pushes instrument values: a minimum of 128 samples and
            /// a quantum of 16.
            /// </summary>
            private int minWaveformSize = 128;
            private int waveformQuantum = 16;

            public WaveformFileFunctions(ErrorQue e)
            {
                Errors = e;
            }

            /// <summary>
            /// Like CheckFileEntry, but at least one waveform name is required, and wfmLength
            /// returns the sample count of the checked files, channel 1 first, or 0 when a check
            /// fails.
            /// </summary>
            public bool CheckWaveformEntry(string wfm1fn, string mkr1fn, string wfm2fn, string mkr2fn, ref int wfmLength )
            {
                int wfmSize1 = 0;
                int wfmSize2 = 0;

                wfmLength = 0;

                // Two empty waveform names fail here, while CheckFileEntry accepts them.
                if (wfm1fn == "" && wfm2fn == "")
                {
                    Errors.Add(-1, "Both waveform file names cannot be blank.");
                    return false;
                }

                if (wfm1fn != "")
                {
                    wfmSize1 = checkFile_BIN_Waveform(wfm1fn);
                    if (wfmSize1 == 0)
                    {
                        return false;
                    }

                    // A marker file is checked only when its waveform has a name; a marker without
                    // a waveform is caught further down.
                    if (mkr1fn != "" && !(checkFile_BIN_Marker(mkr1fn, wfmSize1)))
                    {
                        return false;
                    }
                }

                if (wfm2fn != "")
                {
                    wfmSize2 = checkFile_BIN_Waveform(wfm2fn);
                    if (wfmSize2 == 0)
                    {
                        return false;
                    }
                    if (mkr2fn != "" && !checkFile_BIN_Marker(mkr2fn, wfmSize2))
                    {
                        return false;
                    }
                }

                // Both channels must have the same sample count, counted in 16-bit values.
                if (wfm1fn != "" && wfm2fn != "")
                {
                    if (wfmSize1 != wfmSize2)
                    {
                        Errors.Add(-1, "Waveform files must contain equal number of samples.");
                        return false;
                    }
                }

                // A marker file named without its waveform is refused; for example, wfm1 "" with
                // mkr1 "m.bin" reaches this check and fails.
                if (mkr1fn != "" && wfm1fn == "")
                {
                    Errors.Add(-1, "Cannot play a marker file without a waveform file.");
                    return false;
                }

                if (mkr2fn != "" && wfm2fn == "")
                {
                    Errors.Add(-1, "Cannot play a marker file without a waveform file.");
                    return false;
                }

				// Channel 1's size is preferred; channel 2's is used when only channel 2 has a
				// waveform.
				if (wfmSize1 > 0 )
				{
					wfmLength = wfmSize1;
				}
				else
				{
					wfmLength = wfmSize2;
				}

                return true;
            }

            /// <summary>
            /// Validates the four file names without returning a length. Empty names are skipped,
            /// so four empty names return true.
            /// </summary>
            public bool CheckFileEntry(string wfm1fn, string mkr1fn, string wfm2fn, string mkr2fn)
            {
                int wfmSize1 = 0;
                int wfmSize2 = 0;

                // A size of 0 is the failure value from checkFile_BIN_Waveform, which has already
                // queued the reason.
                if (wfm1fn != "")
                {
                    wfmSize1 = checkFile_BIN_Waveform(wfm1fn);
                    if (wfmSize1 == 0)
                    {
                        return false;
                    }

                    if (mkr1fn != "" && !(checkFile_BIN_Marker(mkr1fn, wfmSize1)))
                    {
                        return false;
                    }
                }

                if (wfm2fn != "")
                {
                    wfmSize2 = checkFile_BIN_Waveform(wfm2fn);
                    if (wfmSize2 == 0)
                    {
                        return false;
                    }

                    if (mkr2fn != "" && !(checkFile_BIN_Marker(mkr2fn, wfmSize2)))
                    {
                        return false;
                    }
                }

                // Equal sample counts are required only when both waveforms are named.
                if (wfm1fn != "" && wfm2fn != "")
                {
                    if (wfmSize1 != wfmSize2)
                    {
                        Errors.Add(-1, "Waveform files must contain equal number of samples.");
                        return false;
                    }
                }

                if (mkr1fn != "" && wfm1fn == "")
                {
                    Errors.Add(-1, "Cannot play a marker file without a waveform file.");
                    return false;
                }

                if (mkr2fn != "" && wfm2fn == "")
                {
                    Errors.Add(-1, "Cannot play a marker file without a waveform file.");
                    return false;
                }


                // Reached when every named file passed and no marker is named without its
                // waveform.
                return true;
            }

            /// <summary>
            /// Returns the file's sample count (bytes / 2) when the file exists, is at most
            /// Int32.MaxValue bytes, has at least minWaveformSize samples, is a multiple of
            /// waveformQuantum and fits maxMemory; otherwise it queues a message and returns 0.
            /// </summary>
            private int checkFile_BIN_Waveform(string fn)
            {
                System.IO.FileInfo f = new System.IO.FileInfo(fn); //Assumes fileName contains the name of the file.

	            // A missing file is reported by name and gives 0.
	            if (!f.Exists)
	            {
                    Errors.Add(-1, "File could not be found: " + fn);
			        return 0;
	            }

	                /* file size must be less than 2 G */
	            if (f.Length > Int32.MaxValue )
	            {
                    // Sizes above Int32.MaxValue bytes are refused before the length is cast to
                    // int.
                    Errors.Add( -1, "File to large: " + fn );
		            return 0;
	            }

	            /* size of 1 sample is 2 bytes, find number of samples, and allocate memory */
	            int samples = (int) f.Length >> 1;

	                /* data must be greater than minWaveformSize */
	            if( samples < minWaveformSize )
	            {
                    // For example, with the default 128, a 200-byte file holds 100 samples and is
                    // refused.
                    Errors.Add( -1, "File " + fn + " must contain at least " + minWaveformSize + " samples." );
		            return 0;
                }

	                /* file has to be a multiple of the waveform quantum */
	            if( (samples % waveformQuantum) != 0 )
	            {
                    // With a quantum of 16, 1,000,000 samples pass (1,000,000 % 16 = 0) and
                    // 1,000,004 do not.
                    Errors.Add( -1, "File " + fn + " must contain multiples of " + waveformQuantum + " samples.");
		            return 0;
	            }

	                /* less than max memory the instrument has... */
	            if( samples > maxMemory )
	            {
                    // Compared in samples, the same unit as the memory limit read from the
                    // instrument.
                    Errors.Add( -1, "File " + fn + " exceeds the waveform memory limit (" + maxMemory + " samples) .");
			        return 0;
	            }
	            // Always at least minWaveformSize here, so with a positive minimum a valid file
	            // never returns the failure value 0.
	            return samples;
            }

            /// <summary>
            /// Accepts a marker file whose byte size equals the waveform's sample count, or whose
            /// size times 8 equals it; for 1024 samples, 1024 or 128 bytes pass.
            /// </summary>
            private bool checkFile_BIN_Marker(string fn, int wfmSize)
            {
                System.IO.FileInfo f = new System.IO.FileInfo(fn); //Assumes fileName contains the name of the file.
                if (!f.Exists)
                {
                    Errors.Add(-1, "File could not be found: " + fn);
                    return false;
                }

                // These are the same two layouts loadMarker_BIN reads: one byte per sample, or one
                // byte per group of 8 samples.
                if (f.Length != wfmSize && f.Length * 8 != wfmSize)
                {
                    Errors.Add(-1, "Marker file " + fn + " must contain an equivilant number of samples to the waveform file.");
                    return false;
                }

                return true;
            }
        }
    }
}
