// Stand-in for the Agilent N6030A IVI-C driver: simulates one N8241A module at PXI16::15::0::INSTR.
// This file is the module: its attributes, waveform memory and generation. There is one instance in the process,
// shared by every session opened on the resource, as the hardware is. Starts and stops of generation are written
// to standard error, so whoever runs the program on the stand-in can see the simulated output.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Types = Agilent.Api.N6030A.IVI_C.IVI_C_Types;
using A = Agilent.Api.N6030A.IVI_C.IVI_C_Attributes;

namespace Agilent.Api.N6030A.IVI_C
{
    /// <summary>
    /// Keeps the simulated module's state in memory and checks each driver call against it. The
    /// static constructor builds the attribute table and finds each attribute's name by reflection
    /// over the IVI_C_Attributes constants. Values live in one dictionary keyed by attribute id
    /// plus a key that depends on the attribute's scope, and the table's default is returned for
    /// anything never set, so Reset only has to empty that dictionary and the memory tables. Set
    /// runs lookup, key building and validation in that order, and throws DriverError carrying a
    /// Status code when a check fails. Waveforms, sequences, DDS sequences and scenarios all take
    /// their handles from one counter, and freeing waveforms cascades through everything built on
    /// them: it deselects freed handles and stops generation that used them.
    /// </summary>
    internal enum AttrType { Int32, Real64, Boolean, String }

    internal enum AttrScope { Session, Module, Channel, Trigger, Marker, LxiTrigger, LxiEvent }

    internal sealed class AttrInfo
    {
        public string Name;
        public AttrType Type;
        public AttrScope Scope;
        public object Default;
        public bool ReadOnly;
    }

    /// <summary>Status codes: 0 success, negative error, positive warning.</summary>
    internal static class Status
    {
        public const int GenerationStopped = 0x3FFA4003;
        private const int ErrorBase = unchecked((int)0xBFFA4000);
        public const int ResourceNotFound = ErrorBase + 1;
        public const int InvalidSession = ErrorBase + 2;
        public const int InvalidAttribute = ErrorBase + 3;
        public const int InvalidRepCap = ErrorBase + 4;
        public const int OutOfRange = ErrorBase + 5;
        public const int ReadOnly = ErrorBase + 6;
        public const int InvalidHandle = ErrorBase + 7;
        public const int OutOfMemory = ErrorBase + 8;
        public const int BadLength = ErrorBase + 9;
        public const int NothingSelected = ErrorBase + 10;
        public const int NotAllowed = ErrorBase + 11;
        public const int InvalidArgument = ErrorBase + 12;
    }

    internal sealed class DriverError : Exception
    {
        public readonly int Code;

        public DriverError(int code, string message) : base(message)
        {
            Code = code;
        }
    }

    /// <summary>One driver session: its handle, DDS flag, trigger / marker selection and error information.</summary>
    internal sealed class Session
    {
        public uint Handle;
        public bool Dds;
        public string Trigger = "1";
        public string Marker = "1";
        public int ErrorCode;
        public string ErrorMessage = "";

        public void Record(int code, string message)
        {
            ErrorCode = code;
            ErrorMessage = message;
        }
    }

    internal sealed class SimulatedModule
    {
        public const string Resource = "PXI16::15::0::INSTR";
        public const string Model = "N8241A";
        public const string SerialNumber = "MY49001234";
        public const string Slot = "5";
        // The module reports its FPGA revision with the characters in reverse order (FirmwareVersion turns it round).
        public const string FirmwareRevision = "40.10.A";
        public const int MemorySamples = 16777216;
        public const int DacBits = 15;
        public const int Quantum = 8;
        public const int MinimumLength = 128;
        public const double InternalClock = 1.25e9;
        public const double ExternalClockMin = 100e6;
        public const double ExternalClockMax = 1.25e9;

        public static readonly string[] LxiEvents =
        {
            "LAN0", "LAN1", "LAN2", "LAN3", "LAN4", "LAN5", "LAN6", "LAN7",
            "LXI0", "LXI1", "LXI2", "LXI3", "LXI4", "LXI5", "LXI6", "LXI7", "EXT"
        };

        public static readonly SimulatedModule Instance = new SimulatedModule();

        private static readonly Dictionary<uint, AttrInfo> attributes = new Dictionary<uint, AttrInfo>();

        private static readonly uint[] triggerSourceAttributes =
        {
            A.IVIA_OutputTriggerSource, A.IAVE_ExternalTriggerSource, A.IVIARead_StatusTriggerActiveSource,
            A.IVIA_ArbitraryWaveformMarkerPeriodSource, A.IVIA_OperationEventSource, A.IVIA_OperationRequiredSource,
            A.IVIAExtended_ScenarioAdvanceTriggerSource
        };

        private sealed class Waveform
        {
            public short[] Samples;
            public sbyte[] Markers;
        }

        private sealed class ArbSequence
        {
            public int[] Waveforms;
            public int[] Loops;
        }

        private sealed class DdsSequence
        {
            public int[] Waveforms;
            public int[] Loops;
            public double[] InitFreq;
            public double[] InitAmp;
        }

        private sealed class Scenario
        {
            public int[] Sequences;
            public int[] Repeats;
        }

        public readonly object Sync = new object();

        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly Dictionary<int, Waveform> waveforms = new Dictionary<int, Waveform>();
        private readonly Dictionary<int, ArbSequence> sequences = new Dictionary<int, ArbSequence>();
        private readonly Dictionary<int, DdsSequence> ddsSequences = new Dictionary<int, DdsSequence>();
        private readonly Dictionary<int, Scenario> scenarios = new Dictionary<int, Scenario>();
        private int nextHandle = 1;
        private bool generating;
        private string playing = "";
        private HashSet<int> playingHandles = new HashSet<int>();

        static SimulatedModule()
        {
            const AttrScope M = AttrScope.Module, C = AttrScope.Channel, T = AttrScope.Trigger, K = AttrScope.Marker;
            const AttrType I = AttrType.Int32, R = AttrType.Real64, B = AttrType.Boolean, S = AttrType.String;

            Add(A.IVIA_SpecificDriverMajorVersion, I, M, 1, true);
            Add(A.IVIA_SpecificDriverMinorVersion, I, M, 0, true);
            Add(A.IVIA_InstrumentFirmwareRevision, S, M, FirmwareRevision, true);
            Add(A.IVIA_SerialNumber, S, M, SerialNumber, true);
            Add(A.IVIA_LimitedMode, B, AttrScope.Session, false, true);
            Add(A.IVIA_RepeatedCapabilityTrigger, S, AttrScope.Session, "1", false);
            Add(A.IVIA_RepeatedCapabilityMarker, S, AttrScope.Session, "1", false);
            Add(A.IVIA_StandardWaveformMode, I, M, (int)Types.StandardWaveformMode.Arbitrary_waveform, false);
            Add(A.IVIA_OutputEnabled, B, C, false, false);
            Add(A.IVIA_OutputMode, I, C, (int)Types.OutputModeEnum.Single_Ended, false);
            Add(A.IVIA_OutputGain, R, C, 0.25, false);
            Add(A.IVIA_OutputOffset, R, C, 0.0, false);
            Add(A.IVIA_FilterEnabled, B, C, false, false);
            Add(A.IVIA_DataPredistortion, B, M, true, false);
            Add(A.IVIA_ArbitraryWaveformMemoryLimit, I, M, MemorySamples, true);
            Add(A.IVIA_ArbitraryWaveformQuantum, I, M, Quantum, true);
            Add(A.IVIA_ArbitraryWaveformSizeMin, I, M, MinimumLength, true);
            Add(A.IVIA_ArbitraryWaveformHandle, I, C, 0, false);
            Add(A.IVIA_ActiveArbSequenceHandle, I, C, 0, false);
            Add(A.IVIA_ClockSource, I, M, (int)Types.ClockSource.Int_Clk, true);
            Add(A.IVIA_ClockSourceValid, B, M, true, true);
            Add(A.IVIA_SampleRate, R, M, InternalClock, false);
            Add(A.IVIA_EnableSyncClock, B, M, false, false);
            Add(A.IVIA_ExportSyncClock, B, M, false, false);
            Add(A.IVIA_TriggerDelay, R, T, 0.0, false);
            Add(A.IVIA_TriggerDelayIncrement, R, M, 6.4e-9, true);
            Add(A.IVIA_MarkerDelay, R, K, 0.0, false);
            Add(A.IVIA_MarkerDelayIncrement, R, M, 0.8e-9, true);
            Add(A.IVIA_MarkerPulseWidth, R, K, 0.0, false);
            Add(A.IVIA_MarkerPulseWidthIncrement, R, M, 6.4e-9, true);
            Add(A.IVIA_StatusTriggerActiveSource, I, K, (int)Types.StatusTriggerActiveSource.Segment_Advance_Marker_Out, false);
            foreach (uint id in triggerSourceAttributes)
            {
                Add(id, I, C, (int)Types.OutputTriggerSource.Disabled, false);
            }
            Add(A.IAVE_PlayMode, I, C, (int)Types.StreamingPlayMode.Continuous, false);
            Add(A.IAVE_BurstCount, I, C, 1, false);
            Add(A.IAVE_AnalogFilter, R, C, 2.5e8, false);
            Add(A.IAVE_ReferenceSource, I, M, (int)Types.ReferenceSource.Internal_Reference, false);
            Add(A.IAVE_ClockSourceFrequency, R, M, InternalClock, true);
            Add(A.IAVE_SyncClockSync, I, M, (int)Types.ClockSync.DriftCorrection_10ppm, false);
            Add(A.IAVE_ExternalTriggerAThreshold, R, M, 0.0, false);
            Add(A.IAVE_ExternalTriggerBThreshold, R, M, 0.0, false);
            Add(A.IAVE_TriggerActiveHigh, B, T, true, false);
            Add(A.IAVE_MarkerActiveHigh, B, K, true, false);
            Add(A.IVIAExtended_InterpolationRatio, I, M, 1, false);
            Add(A.IVIAExtended_ActiveDDSScenarioHandle, I, C, 0, false);
            Add(A.IVIAExtended_ActiveScenarioRepeatCount, I, M, 1, false);
            Add(A.IVILXISYNC_ATTR_TRIGGER_SOURCE, S, AttrScope.LxiTrigger, "EXT", false);
            Add(A.IVILXISYNC_ATTR_USER_DEFINED_EVENT_NAME, S, AttrScope.LxiEvent, "", false);
            Add(A.IVILXISYNC_ATTR_EVENT_LOG_ENABLED, I, AttrScope.LxiEvent, 0, false);
        }

        private static void Add(uint id, AttrType type, AttrScope scope, object def, bool readOnly)
        {
            string name = typeof(IVI_C_Attributes).GetFields(BindingFlags.Public | BindingFlags.Static)
                .First(f => (uint)f.GetRawConstantValue() == id).Name;
            attributes.Add(id, new AttrInfo { Name = name, Type = type, Scope = scope, Default = def, ReadOnly = readOnly });
        }

        public static bool IsResource(string resource)
        {
            return resource != null && string.Equals(resource.Trim(), Resource, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The option list, indexed as N6030Instrument.cs reads it.</summary>
        public int[] Options()
        {
            // 0 memory size, 1 DAC bits, 2 not used by this model, 3 625 MS/s only, 4 dynamic sequencing, 5 DDS
            return new int[] { MemorySamples, DacBits, 0, 0, 1, 1 };
        }

        public double Clock
        {
            get { return (double)Read(A.IAVE_ClockSourceFrequency, ""); }
        }

        // ---------------------------------------------------------------- attributes

        public object Get(Session s, uint id, string repCap, AttrType type, bool lxi)
        {
            AttrInfo info = Lookup(id, type, lxi);
            string key = Key(s, info, repCap);

            switch (id)
            {
                case A.IVIA_LimitedMode:
                    return s.Dds;
                case A.IVIA_RepeatedCapabilityTrigger:
                    return s.Trigger;
                case A.IVIA_RepeatedCapabilityMarker:
                    return s.Marker;
                case A.IVIA_SampleRate:
                    return Clock;
                case A.IVIA_ClockSourceValid:
                    return (int)Read(A.IVIA_ClockSource, "") == (int)Types.ClockSource.Int_Clk
                        || (Clock >= ExternalClockMin && Clock <= ExternalClockMax);
            }

            return Read(id, key);
        }

        /// <summary>Sets an attribute; returns 0, or the warning GenerationStopped when the change stopped generation.</summary>
        public int Set(Session s, uint id, string repCap, AttrType type, object value, bool lxi)
        {
            AttrInfo info = Lookup(id, type, lxi);

            if (info.ReadOnly)
            {
                throw new DriverError(Status.ReadOnly, info.Name + " is read only.");
            }

            string key = Key(s, info, repCap);
            Validate(s, id, info, key, value);

            if (id == A.IVIA_RepeatedCapabilityTrigger)
            {
                s.Trigger = (string)value;
                return 0;
            }

            if (id == A.IVIA_RepeatedCapabilityMarker)
            {
                s.Marker = (string)value;
                return 0;
            }

            object old = Read(id, key);
            values[id + "|" + key] = value;

            if (id == A.IVIA_OutputMode)
            {
                // The gain range follows the output mode: bring the gain into the new range.
                double min, max;
                Range(A.IVIA_OutputGain, key, out min, out max);
                double gain = (double)Read(A.IVIA_OutputGain, key);
                values[A.IVIA_OutputGain + "|" + key] = Math.Min(max, Math.Max(min, gain));
            }

            if ((id == A.IVIA_StandardWaveformMode || id == A.IAVE_PlayMode) && generating && !old.Equals(value))
            {
                Stop(info.Name + " changed");
                s.Record(Status.GenerationStopped, "Generation was stopped because " + info.Name + " changed while generating.");
                return Status.GenerationStopped;
            }

            return 0;
        }

        /// <summary>The range of a numeric attribute; infinite bounds mean no bound.</summary>
        public void GetRange(Session s, uint id, string repCap, AttrType type, out double min, out double max)
        {
            AttrInfo info = Lookup(id, type, false);
            string key = Key(s, info, repCap);

            if (!Range(id, key, out min, out max))
            {
                min = double.NegativeInfinity;
                max = double.PositiveInfinity;
            }
        }

        private static AttrInfo Lookup(uint id, AttrType type, bool lxi)
        {
            AttrInfo info;

            if (!attributes.TryGetValue(id, out info))
            {
                throw new DriverError(Status.InvalidAttribute, "Unknown attribute id " + id + ".");
            }

            bool isLxi = info.Scope == AttrScope.LxiTrigger || info.Scope == AttrScope.LxiEvent;

            if (isLxi != lxi)
            {
                throw new DriverError(Status.InvalidAttribute, info.Name + (isLxi ? " is an IviLxiSync attribute." : " is not an IviLxiSync attribute."));
            }

            if (info.Type != type)
            {
                throw new DriverError(Status.InvalidAttribute, info.Name + " is of type Vi" + info.Type + ", not Vi" + type + ".");
            }

            return info;
        }

        /// <summary>Where the value of an attribute is kept for the given repeated capability name.</summary>
        private static string Key(Session s, AttrInfo info, string repCap)
        {
            string name = repCap == null ? "" : repCap.Trim();

            switch (info.Scope)
            {
                case AttrScope.Module:
                case AttrScope.Session:
                    if (name != "")
                    {
                        throw new DriverError(Status.InvalidRepCap, info.Name + " belongs to the module and takes no channel name (got \"" + name + "\").");
                    }
                    return "";
                case AttrScope.Channel:
                    if (name != "1" && name != "2")
                    {
                        throw new DriverError(Status.InvalidRepCap, info.Name + " needs channel \"1\" or \"2\" (got \"" + name + "\").");
                    }
                    return name;
                case AttrScope.Trigger:
                case AttrScope.Marker:
                    bool trigger = info.Scope == AttrScope.Trigger;
                    if (name == "")
                    {
                        name = trigger ? s.Trigger : s.Marker;
                    }
                    CheckTriggerOrMarker(name, trigger ? "trigger" : "marker");
                    return (trigger ? "trigger " : "marker ") + name;
                case AttrScope.LxiTrigger:
                    if (name != "0")
                    {
                        throw new DriverError(Status.InvalidRepCap, info.Name + " needs LXI trigger \"0\" (got \"" + name + "\").");
                    }
                    return name;
                default:
                    if (Array.IndexOf(LxiEvents, name) < 0)
                    {
                        throw new DriverError(Status.InvalidRepCap, "\"" + name + "\" is not an LXI event of this module.");
                    }
                    return name;
            }
        }

        private static void CheckTriggerOrMarker(string name, string what)
        {
            int n;

            if (!int.TryParse(name, NumberStyles.None, CultureInfo.InvariantCulture, out n) || n < 1 || n > 6)
            {
                throw new DriverError(Status.InvalidRepCap, "\"" + name + "\" is not a " + what + " of this module (\"1\" to \"6\").");
            }
        }

        private object Read(uint id, string key)
        {
            object value;
            return values.TryGetValue(id + "|" + key, out value) ? value : attributes[id].Default;
        }

        private bool Range(uint id, string key, out double min, out double max)
        {
            min = double.NegativeInfinity;
            max = double.PositiveInfinity;

            switch (id)
            {
                case A.IVIA_OutputGain:
                    bool singleEnded = (int)Read(A.IVIA_OutputMode, key) == (int)Types.OutputModeEnum.Single_Ended;
                    min = singleEnded ? 0.17 : 0.34;
                    max = singleEnded ? 0.25 : 0.50;
                    return true;
                case A.IVIA_OutputOffset:
                    min = -1.0;
                    max = 1.0;
                    return true;
                case A.IVIA_TriggerDelay:
                    min = 0.0;
                    max = 1.632e-6;
                    return true;
                case A.IVIA_MarkerDelay:
                    min = -6.4e-9;
                    max = 401.6e-9;
                    return true;
                case A.IVIA_MarkerPulseWidth:
                    min = 0.0;
                    max = 403.2e-9;
                    return true;
                case A.IAVE_AnalogFilter:
                    min = 2.5e8;
                    max = 5e8;
                    return true;
                case A.IVIA_SampleRate:
                    min = Clock;
                    max = Clock;
                    return true;
                case A.IVIAExtended_InterpolationRatio:
                    min = 1;
                    max = 1024;
                    return true;
                case A.IAVE_BurstCount:
                case A.IVIAExtended_ActiveScenarioRepeatCount:
                    min = 1;
                    return true;
                case A.IVILXISYNC_ATTR_EVENT_LOG_ENABLED:
                    min = 0;
                    max = 1;
                    return true;
            }

            return false;
        }

        private void Validate(Session s, uint id, AttrInfo info, string key, object value)
        {
            if (value == null)
            {
                throw new DriverError(Status.InvalidArgument, info.Name + " cannot be set to a null string.");
            }

            double min, max;

            if ((info.Type == AttrType.Int32 || info.Type == AttrType.Real64) && Range(id, key, out min, out max))
            {
                double v = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                double slack = 1e-9 * Math.Max(Math.Abs(min), Math.Abs(max)) + 1e-15;

                if (double.IsNaN(v) || v < min - slack || v > max + slack)
                {
                    throw new DriverError(Status.OutOfRange, info.Name + (key != "" ? " (" + key + ")" : "") + ": " + Num(v)
                        + " is outside the range " + Num(min) + " to " + Num(max) + ".");
                }
            }

            switch (id)
            {
                case A.IVIA_RepeatedCapabilityTrigger:
                    CheckTriggerOrMarker((string)value, "trigger");
                    break;
                case A.IVIA_RepeatedCapabilityMarker:
                    CheckTriggerOrMarker((string)value, "marker");
                    break;
                case A.IVIA_StandardWaveformMode:
                    CheckEnum(typeof(Types.StandardWaveformMode), info, value);
                    if ((int)value == (int)Types.StandardWaveformMode.Extended_DDS && !s.Dds)
                    {
                        throw new DriverError(Status.NotAllowed, "The DDS waveform mode needs a DDS session (InitWithOptions with \"DriverSetup=DDS\").");
                    }
                    break;
                case A.IVIA_OutputMode:
                    CheckEnum(typeof(Types.OutputModeEnum), info, value);
                    break;
                case A.IAVE_PlayMode:
                    CheckEnum(typeof(Types.StreamingPlayMode), info, value);
                    break;
                case A.IAVE_ReferenceSource:
                    CheckEnum(typeof(Types.ReferenceSource), info, value);
                    break;
                case A.IAVE_SyncClockSync:
                    CheckEnum(typeof(Types.ClockSync), info, value);
                    break;
                case A.IVIA_StatusTriggerActiveSource:
                    CheckEnum(typeof(Types.StatusTriggerActiveSource), info, value);
                    break;
                case A.IVIAExtended_InterpolationRatio:
                    int ratio = (int)value;
                    if ((ratio & (ratio - 1)) != 0)
                    {
                        throw new DriverError(Status.OutOfRange, info.Name + ": " + ratio + " is not a power of two.");
                    }
                    break;
                case A.IAVE_AnalogFilter:
                    if ((double)value != 2.5e8 && (double)value != 5e8)
                    {
                        throw new DriverError(Status.OutOfRange, info.Name + ": the filter is 2.5E8 or 5E8 Hz, not " + Num((double)value) + ".");
                    }
                    break;
                case A.IVIA_ArbitraryWaveformHandle:
                    CheckHandle(waveforms.ContainsKey((int)value), "waveform", (int)value);
                    break;
                case A.IVIA_ActiveArbSequenceHandle:
                    CheckHandle(sequences.ContainsKey((int)value), "sequence", (int)value);
                    break;
                case A.IVIAExtended_ActiveDDSScenarioHandle:
                    CheckHandle(scenarios.ContainsKey((int)value), "DDS scenario", (int)value);
                    break;
                case A.IVILXISYNC_ATTR_TRIGGER_SOURCE:
                    if (Array.IndexOf(LxiEvents, (string)value) < 0)
                    {
                        throw new DriverError(Status.OutOfRange, info.Name + ": \"" + value + "\" is not an LXI event of this module.");
                    }
                    break;
            }

            if (Array.IndexOf(triggerSourceAttributes, id) >= 0)
            {
                int allowed = Enum.GetValues(typeof(Types.OutputTriggerSource)).Cast<int>().Aggregate(0, (a, b) => a | b)
                    | Enum.GetValues(typeof(Types.SWTriggerId)).Cast<int>().Aggregate(0, (a, b) => a | b);

                if (((int)value & ~allowed) != 0)
                {
                    throw new DriverError(Status.OutOfRange, info.Name + ": 0x" + ((int)value).ToString("X") + " is not a mask of trigger sources.");
                }
            }
        }

        private static void CheckEnum(Type enumType, AttrInfo info, object value)
        {
            if (!Enum.IsDefined(enumType, (int)value))
            {
                throw new DriverError(Status.OutOfRange, info.Name + ": " + value + " is not a value of " + enumType.Name + ".");
            }
        }

        private static void CheckHandle(bool exists, string what, int handle)
        {
            if (!exists)
            {
                throw new DriverError(Status.InvalidHandle, "There is no " + what + " with handle " + handle + " in the module's memory.");
            }
        }

        // ---------------------------------------------------------------- clock

        public void ConfigureSampleClock(Types.ClockSource source, double frequency)
        {
            if (!Enum.IsDefined(typeof(Types.ClockSource), source))
            {
                throw new DriverError(Status.OutOfRange, "Unknown clock source " + (int)source + ".");
            }

            if (source == Types.ClockSource.Ref_Clk_In && !(frequency >= ExternalClockMin && frequency <= ExternalClockMax))
            {
                throw new DriverError(Status.OutOfRange, "External sample clock " + Num(frequency) + " Hz is outside the range "
                    + Num(ExternalClockMin) + " to " + Num(ExternalClockMax) + " Hz.");
            }

            values[A.IVIA_ClockSource + "|"] = (int)source;
            values[A.IAVE_ClockSourceFrequency + "|"] = source == Types.ClockSource.Int_Clk ? InternalClock : frequency;
        }

        public void ConfigureClockSync(bool enable, Types.ClockSync mode)
        {
            CheckEnum(typeof(Types.ClockSync), attributes[A.IAVE_SyncClockSync], (int)mode);
            values[A.IVIA_EnableSyncClock + "|"] = enable;
            values[A.IAVE_SyncClockSync + "|"] = (int)mode;
        }

        /// <summary>DDS limits at the current clock: phase, frequency, frequency slope, amplitude, amplitude slope.</summary>
        public double[] DdsMax()
        {
            double clock = Clock;
            return new double[] { 180.0, clock / 2, clock * clock / Math.Pow(2, 25), 1.0, clock };
        }

        public double[] DdsQuanta()
        {
            double clock = Clock;
            return new double[] { 360.0 / Math.Pow(2, 24), clock * Math.Pow(2, -40), clock * clock * Math.Pow(2, -60), Math.Pow(2, -23.5), clock * Math.Pow(2, -35.5) };
        }

        // ---------------------------------------------------------------- memory

        public int CreateWaveform(int size, short[] data, int markerSize, sbyte[] markers)
        {
            if (data == null || size < 0 || data.Length < size)
            {
                throw new DriverError(Status.InvalidArgument, "The waveform data holds fewer than the " + size + " samples given.");
            }

            if (size < MinimumLength || size % Quantum != 0)
            {
                throw new DriverError(Status.BadLength, "A waveform of " + size + " samples is not allowed: it must hold at least "
                    + MinimumLength + " samples, in multiples of " + Quantum + ".");
            }

            int free = MemorySamples - waveforms.Values.Sum(w => w.Samples.Length);

            if (size > free)
            {
                throw new DriverError(Status.OutOfMemory, "Not enough waveform memory: " + size + " samples asked for, "
                    + free + " of " + MemorySamples + " free.");
            }

            if (markerSize != 0 && (markers == null || markers.Length < markerSize || markerSize != size / Quantum))
            {
                throw new DriverError(Status.BadLength, "Markers must be one byte per " + Quantum + " samples (" + size / Quantum
                    + " for this waveform), not " + markerSize + ".");
            }

            Waveform wfm = new Waveform();
            wfm.Samples = new short[size];
            Array.Copy(data, wfm.Samples, size);

            if (markerSize != 0)
            {
                wfm.Markers = new sbyte[markerSize];
                Array.Copy(markers, wfm.Markers, markerSize);
            }

            waveforms.Add(nextHandle, wfm);
            return nextHandle++;
        }

        public int CreateSequence(int length, int[] wfmHandles, int[] loops)
        {
            CheckEntries(length, "sequence", loops, wfmHandles);
            CheckHandles(wfmHandles, length, waveforms.ContainsKey, "waveform");
            sequences.Add(nextHandle, new ArbSequence { Waveforms = Take(wfmHandles, length), Loops = Take(loops, length) });
            return nextHandle++;
        }

        public int CreateDdsSequence(int length, int[] wfmHandles, int[] loops, int[] advanceModes, int[] markerMasks,
                                     double[] initPhase, double[] initFreq, double[] freqSlope, double[] initAmp,
                                     double[] ampSlope, bool[] phaseInit)
        {
            CheckEntries(length, "DDS sequence", loops, wfmHandles, initPhase, initFreq, freqSlope, initAmp, ampSlope, phaseInit,
                         advanceModes ?? new int[length], markerMasks ?? new int[length]);
            CheckHandles(wfmHandles, length, waveforms.ContainsKey, "waveform");

            double[] max = DdsMax();
            double[][] columns = { initPhase, initFreq, freqSlope, initAmp, ampSlope };
            string[] names = { "initial phase", "initial frequency", "frequency slope", "initial amplitude", "amplitude slope" };

            for (int c = 0; c < columns.Length; c++)
            {
                for (int i = 0; i < length; i++)
                {
                    if (!(Math.Abs(columns[c][i]) <= max[c] * (1 + 1e-9)))
                    {
                        throw new DriverError(Status.OutOfRange, "DDS sequence entry " + (i + 1) + ": " + names[c] + " " + Num(columns[c][i])
                            + " is outside the range " + Num(-max[c]) + " to " + Num(max[c]) + " at a " + Num(Clock) + " Hz clock.");
                    }
                }
            }

            ddsSequences.Add(nextHandle, new DdsSequence
            {
                Waveforms = Take(wfmHandles, length), Loops = Take(loops, length),
                InitFreq = Take(initFreq, length), InitAmp = Take(initAmp, length)
            });
            return nextHandle++;
        }

        public int CreateScenario(int length, int[] seqHandles, int[] repeats, int[] advanceModes)
        {
            CheckEntries(length, "DDS scenario", repeats, seqHandles, advanceModes ?? new int[length]);
            CheckHandles(seqHandles, length, ddsSequences.ContainsKey, "DDS sequence");
            scenarios.Add(nextHandle, new Scenario { Sequences = Take(seqHandles, length), Repeats = Take(repeats, length) });
            return nextHandle++;
        }

        /// <summary>Checks the entry count, the array lengths and the loop or repeat counts of a sequence or scenario.</summary>
        private static void CheckEntries(int length, string what, int[] counts, params Array[] columns)
        {
            if (length < 1)
            {
                throw new DriverError(Status.BadLength, "A " + what + " needs at least one entry, not " + length + ".");
            }

            if (counts == null || counts.Length < length || columns.Any(c => c == null || c.Length < length))
            {
                throw new DriverError(Status.InvalidArgument, "The " + what + " arrays hold fewer than the " + length + " entries given.");
            }

            for (int i = 0; i < length; i++)
            {
                if (counts[i] < 1)
                {
                    throw new DriverError(Status.OutOfRange, what + " entry " + (i + 1) + ": a count of " + counts[i] + " is not allowed (at least 1).");
                }
            }
        }

        private static void CheckHandles(int[] handles, int length, Func<int, bool> exists, string what)
        {
            for (int i = 0; i < length; i++)
            {
                CheckHandle(exists(handles[i]), what, handles[i]);
            }
        }

        private static T[] Take<T>(T[] array, int length)
        {
            T[] copy = new T[length];
            Array.Copy(array, copy, length);
            return copy;
        }

        /// <summary>Frees one waveform, or all waveforms (handle -1) together with the sequences built on them.</summary>
        public void ClearWaveform(int handle)
        {
            if (handle == -1)
            {
                waveforms.Clear();
            }
            else
            {
                CheckHandle(waveforms.ContainsKey(handle), "waveform", handle);

                int user = sequences.Where(p => p.Value.Waveforms.Contains(handle)).Select(p => p.Key)
                    .Concat(ddsSequences.Where(p => p.Value.Waveforms.Contains(handle)).Select(p => p.Key)).FirstOrDefault();

                if (user != 0)
                {
                    throw new DriverError(Status.NotAllowed, "Waveform " + handle + " is used by sequence " + user + "; clear the sequence first.");
                }

                waveforms.Remove(handle);
            }

            AfterFree("waveform memory cleared");
        }

        public void ClearMemory()
        {
            waveforms.Clear();
            AfterFree("waveform memory cleared");
        }

        /// <summary>Drops what was built on freed memory, deselects freed handles and stops generation that used them.</summary>
        private void AfterFree(string reason)
        {
            foreach (int h in sequences.Where(p => !p.Value.Waveforms.All(waveforms.ContainsKey)).Select(p => p.Key).ToList())
            {
                sequences.Remove(h);
            }

            foreach (int h in ddsSequences.Where(p => !p.Value.Waveforms.All(waveforms.ContainsKey)).Select(p => p.Key).ToList())
            {
                ddsSequences.Remove(h);
            }

            foreach (int h in scenarios.Where(p => !p.Value.Sequences.All(ddsSequences.ContainsKey)).Select(p => p.Key).ToList())
            {
                scenarios.Remove(h);
            }

            Deselect(A.IVIA_ArbitraryWaveformHandle, waveforms.ContainsKey);
            Deselect(A.IVIA_ActiveArbSequenceHandle, sequences.ContainsKey);
            Deselect(A.IVIAExtended_ActiveDDSScenarioHandle, scenarios.ContainsKey);

            if (generating && playingHandles.Any(h => !waveforms.ContainsKey(h) && !sequences.ContainsKey(h)
                                                      && !ddsSequences.ContainsKey(h) && !scenarios.ContainsKey(h)))
            {
                Stop(reason);
            }
        }

        private void Deselect(uint id, Func<int, bool> exists)
        {
            foreach (string channel in new[] { "1", "2" })
            {
                if (!exists((int)Read(id, channel)))
                {
                    values.Remove(id + "|" + channel);
                }
            }
        }

        /// <summary>Instrument reset: stops generation, frees the memory and puts every attribute back to its default.</summary>
        public void Reset()
        {
            Stop("reset");
            waveforms.Clear();
            sequences.Clear();
            ddsSequences.Clear();
            scenarios.Clear();
            values.Clear();
        }

        // ---------------------------------------------------------------- generation

        public void Initiate()
        {
            // Unlike the real driver, which starts the instrument's output, this produces no
            // signal: generation is only a flag plus a text description of what is selected on
            // each channel, and calling it again with the same selection while generating does
            // nothing.
            int mode = (int)Read(A.IVIA_StandardWaveformMode, "");
            HashSet<int> used = new HashSet<int>();
            string what = DescribeMode(mode) + ": " + Describe(mode, "1", used) + "; " + Describe(mode, "2", used);

            if (used.Count == 0)
            {
                throw new DriverError(Status.NothingSelected, "Nothing to play: no " + DescribeMode(mode) + " is selected on either channel.");
            }

            if (generating && what == playing)
            {
                return;
            }

            generating = true;
            playing = what;
            playingHandles = used;
            Report("generation started, " + what);
        }

        public void Abort()
        {
            Stop("aborted");
        }

        private void Stop(string reason)
        {
            if (generating)
            {
                generating = false;
                Report("generation stopped (" + reason + "), was " + playing);
            }
        }

        /// <summary>The software trigger: starts one burst on each channel in burst mode while generating.</summary>
        public void SoftwareTrigger()
        {
            if (generating && new[] { "1", "2" }.Any(c => (int)Read(A.IAVE_PlayMode, c) == (int)Types.StreamingPlayMode.Burst))
            {
                Report("software trigger: burst started, " + playing);
            }
        }

        private static string DescribeMode(int mode)
        {
            switch (mode)
            {
                case (int)Types.StandardWaveformMode.Advanced_Sequence:
                    return "sequence";
                case (int)Types.StandardWaveformMode.Extended_DDS:
                    return "DDS scenario";
                default:
                    return "waveform";
            }
        }

        private string Describe(int mode, string channel, HashSet<int> used)
        {
            string head = "ch" + channel + " (output " + ((bool)Read(A.IVIA_OutputEnabled, channel) ? "on" : "off") + ") ";
            string play = (int)Read(A.IAVE_PlayMode, channel) == (int)Types.StreamingPlayMode.Burst
                ? ", burst of " + Read(A.IAVE_BurstCount, channel) : ", continuous";

            if (mode == (int)Types.StandardWaveformMode.Advanced_Sequence)
            {
                int h = (int)Read(A.IVIA_ActiveArbSequenceHandle, channel);

                if (h == 0)
                {
                    return head + "nothing";
                }

                ArbSequence seq = sequences[h];
                used.Add(h);
                used.UnionWith(seq.Waveforms);
                return head + "sequence " + h + play + " " + Entries(seq.Waveforms.Length,
                    i => DescribeWaveform(seq.Waveforms[i]) + " x" + seq.Loops[i]);
            }

            if (mode == (int)Types.StandardWaveformMode.Extended_DDS)
            {
                int h = (int)Read(A.IVIAExtended_ActiveDDSScenarioHandle, channel);

                if (h == 0)
                {
                    return head + "nothing";
                }

                Scenario scenario = scenarios[h];
                used.Add(h);
                used.UnionWith(scenario.Sequences);
                used.UnionWith(scenario.Sequences.SelectMany(q => ddsSequences[q].Waveforms));
                return head + "scenario " + h + " x" + Read(A.IVIAExtended_ActiveScenarioRepeatCount, "") + " " + Entries(scenario.Sequences.Length, i =>
                {
                    DdsSequence seq = ddsSequences[scenario.Sequences[i]];
                    return "DDS sequence " + scenario.Sequences[i] + " x" + scenario.Repeats[i] + " " + Entries(seq.Waveforms.Length,
                        j => DescribeWaveform(seq.Waveforms[j]) + " x" + seq.Loops[j] + " at " + Num(seq.InitFreq[j]) + " Hz, amplitude " + Num(seq.InitAmp[j]));
                });
            }

            int wfm = (int)Read(A.IVIA_ArbitraryWaveformHandle, channel);

            if (wfm == 0)
            {
                return head + "nothing";
            }

            used.Add(wfm);
            return head + DescribeWaveform(wfm) + play;
        }

        private string DescribeWaveform(int handle)
        {
            Waveform wfm = waveforms[handle];
            return "waveform " + handle + " (" + wfm.Samples.Length + " samples" + (wfm.Markers != null ? ", markers" : "") + ")";
        }

        private static string Entries(int count, Func<int, string> entry)
        {
            const int shown = 8;
            string list = string.Join(", ", Enumerable.Range(0, Math.Min(count, shown)).Select(entry));
            return "[" + count + (count == 1 ? " entry: " : " entries: ") + list + (count > shown ? ", ..." : "") + "]";
        }

        private void Report(string text)
        {
            Console.Error.WriteLine("[" + Model + " " + Resource + "] " + text);
        }

        public static string Num(double v)
        {
            return v.ToString("G6", CultureInfo.InvariantCulture);
        }
    }
}
