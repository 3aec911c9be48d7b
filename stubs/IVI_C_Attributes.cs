// Stand-in for the Agilent N6030A IVI-C driver (Agilent.Api.N6030A.IVI_C): the ids of the attributes that
// N6030Instrument.cs reads and writes on the simulated N8241A module at PXI16::15::0::INSTR.
// The comment after each id says where it lives: module (null channel name), channel ("1", "2"), the trigger or
// marker selected with IVIA_RepeatedCapabilityTrigger / IVIA_RepeatedCapabilityMarker ("1".."6"), the session,
// or an LXI event ("LAN0".."LXI7", "EXT").

namespace Agilent.Api.N6030A.IVI_C
{
    public static class IVI_C_Attributes
    {
        // Class attributes
        public const uint IVIA_SpecificDriverMajorVersion = 1250001;          // module, read only
        public const uint IVIA_SpecificDriverMinorVersion = 1250002;          // module, read only
        public const uint IVIA_InstrumentFirmwareRevision = 1250003;          // module, read only
        public const uint IVIA_SerialNumber = 1250004;                        // module, read only
        public const uint IVIA_LimitedMode = 1250005;                         // session, read only: true in a DDS session
        public const uint IVIA_RepeatedCapabilityTrigger = 1250006;           // session: selected trigger "1".."6"
        public const uint IVIA_RepeatedCapabilityMarker = 1250007;            // session: selected marker "1".."6"
        public const uint IVIA_StandardWaveformMode = 1250008;                // module
        public const uint IVIA_OutputEnabled = 1250009;                       // channel
        public const uint IVIA_OutputMode = 1250010;                          // channel
        public const uint IVIA_OutputGain = 1250011;                          // channel
        public const uint IVIA_OutputOffset = 1250012;                        // channel
        public const uint IVIA_FilterEnabled = 1250013;                       // channel
        public const uint IVIA_DataPredistortion = 1250014;                   // module
        public const uint IVIA_ArbitraryWaveformMemoryLimit = 1250015;        // module, read only (samples)
        public const uint IVIA_ArbitraryWaveformQuantum = 1250016;            // module, read only (samples)
        public const uint IVIA_ArbitraryWaveformSizeMin = 1250035;            // module, read only (samples)
        public const uint IVIA_ArbitraryWaveformHandle = 1250017;             // channel
        public const uint IVIA_ActiveArbSequenceHandle = 1250018;             // channel
        public const uint IVIA_ClockSource = 1250019;                         // module, read only (ConfigureSampleClock)
        public const uint IVIA_ClockSourceValid = 1250020;                    // module, read only
        public const uint IVIA_SampleRate = 1250021;                          // module: the sample clock
        public const uint IVIA_EnableSyncClock = 1250022;                     // module
        public const uint IVIA_ExportSyncClock = 1250023;                     // module
        public const uint IVIA_TriggerDelay = 1250024;                        // trigger
        public const uint IVIA_TriggerDelayIncrement = 1250025;               // module, read only
        public const uint IVIA_MarkerDelay = 1250026;                         // marker
        public const uint IVIA_MarkerDelayIncrement = 1250027;                // module, read only
        public const uint IVIA_MarkerPulseWidth = 1250028;                    // marker
        public const uint IVIA_MarkerPulseWidthIncrement = 1250029;           // module, read only
        public const uint IVIA_StatusTriggerActiveSource = 1250030;           // marker: source of the marker output
        public const uint IVIA_OutputTriggerSource = 1250031;                 // channel: source mask of the start trigger
        public const uint IVIA_ArbitraryWaveformMarkerPeriodSource = 1250032; // channel: source mask of the stop trigger
        public const uint IVIA_OperationEventSource = 1250033;                // channel: source mask of the scenario jump trigger
        public const uint IVIA_OperationRequiredSource = 1250034;             // channel: source mask of the waveform advance trigger

        // Module specific attributes
        public const uint IAVE_PlayMode = 1150001;                            // channel
        public const uint IAVE_BurstCount = 1150002;                          // channel
        public const uint IAVE_AnalogFilter = 1150003;                        // channel: filter bandwidth in Hz
        public const uint IAVE_ReferenceSource = 1150004;                     // module
        public const uint IAVE_ClockSourceFrequency = 1150005;                // module, read only (ConfigureSampleClock)
        public const uint IAVE_SyncClockSync = 1150006;                       // module
        public const uint IAVE_ExternalTriggerAThreshold = 1150007;           // module
        public const uint IAVE_ExternalTriggerBThreshold = 1150008;           // module
        public const uint IAVE_ExternalTriggerSource = 1150009;               // channel: source mask of the resume trigger
        public const uint IAVE_TriggerActiveHigh = 1150010;                   // trigger
        public const uint IAVE_MarkerActiveHigh = 1150011;                    // marker
        public const uint IVIARead_StatusTriggerActiveSource = 1150012;       // channel: source mask of the hold trigger
        public const uint IVIAExtended_InterpolationRatio = 1150031;          // module
        public const uint IVIAExtended_ActiveDDSScenarioHandle = 1150032;     // channel
        public const uint IVIAExtended_ActiveScenarioRepeatCount = 1150033;   // module
        public const uint IVIAExtended_ScenarioAdvanceTriggerSource = 1150035; // channel: source mask of the scenario advance trigger

        // LXI synchronisation attributes (IviLxiSync_* functions)
        public const uint IVILXISYNC_ATTR_TRIGGER_SOURCE = 1151001;           // LXI trigger "0": event name that triggers
        public const uint IVILXISYNC_ATTR_USER_DEFINED_EVENT_NAME = 1151002;  // LXI event
        public const uint IVILXISYNC_ATTR_EVENT_LOG_ENABLED = 1151003;        // LXI event: 0 or 1
    }
}
