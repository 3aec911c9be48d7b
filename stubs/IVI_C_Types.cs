// Stand-in for the Agilent N6030A IVI-C driver (Agilent.Api.N6030A.IVI_C): the value types that
// N6030Instrument.cs names, as the simulated N8241A module at PXI16::15::0::INSTR understands them.

using System;

namespace Agilent.Api.N6030A.IVI_C
{
    public static class IVI_C_Types
    {
        /// <summary>What InitiateGeneration plays: the channel waveforms, the active sequence or the active DDS scenario.</summary>
        public enum StandardWaveformMode
        {
            Arbitrary_waveform = 1,
            Advanced_Sequence = 2,
            Extended_DDS = 3
        }

        public enum OutputModeEnum
        {
            Single_Ended = 0,
            Differential = 1,
            Amplified = 2
        }

        /// <summary>
        /// Source mask of a trigger destination: one bit per trigger input, plus Export_Configured_Output_Trigger
        /// (route the trigger to the trigger output) and Disabled. SWTriggerId bits may be added to the same mask.
        /// </summary>
        [Flags]
        public enum OutputTriggerSource
        {
            End_of_Playlist_Iteratio = 0x0001,
            Start_of_Playlist_Entry = 0x0002,
            End_of_Loop = 0x0004,
            Start_of_Quick_Play = 0x0008,
            Segment_Advance_Trigger_Out = 0x0010,
            Export_Configured_Output_Trigger = 0x1000,
            Disabled = 0x40000000
        }

        /// <summary>Software trigger bits of a trigger source mask (software trigger n, n = 0..2, is bit 0x100 &lt;&lt; n).</summary>
        [Flags]
        public enum SWTriggerId
        {
            Trigger_3 = 0x0400
        }

        /// <summary>Source of a marker output (IVIA_StatusTriggerActiveSource of the selected marker).</summary>
        public enum StatusTriggerActiveSource
        {
            Segment_Advance_Marker_Out = 1,
            Burst_Period_Marker_Out = 2,
            Trigger_1_Trigger_Out = 3,
            Trigger_2_Trigger_Out = 4,
            Trigger_3_Trigger_Out = 5,
            Playlist_Advance = 6,
            Playlist_Iteration_Advance = 7,
            Playlist_Timeout = 8,
            Scenario_Idle = 9,
            User_Marker_Fixed_ = 10,
            User_Marker_Variable_ = 11,
            User_Marker = 12,
            User_Marker__Long_Mode_ = 13,
            Scenario_First = 14,
            Scenario_Last = 15
        }

        public enum ReferenceSource
        {
            Internal_Reference = 0,
            External_Reference = 1
        }

        public enum ClockSource
        {
            Int_Clk = 0,
            Ref_Clk_In = 1
        }

        public enum ClockSync
        {
            DriftCorrection_10ppm = 0,
            ClockSync = 1
        }

        /// <summary>Play mode of a channel; N6030Instrument.cs reads Burst as 1.</summary>
        public enum StreamingPlayMode
        {
            Continuous = 0,
            Burst = 1
        }

        /// <summary>Index into the option list of QueryOptionList (0 memory size, 1 DAC bits, 3 625 MS/s, 4 dynamic sequencing, 5 DDS).</summary>
        public enum OptionId
        {
            Sample_rate_625MHz = 3,
            DDS_Signals_Installed = 5
        }
    }
}
