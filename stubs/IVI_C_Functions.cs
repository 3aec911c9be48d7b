// Stand-in for the Agilent N6030A IVI-C driver (Agilent.Api.N6030A.IVI_C.IVI_C_Functions): the driver calls that
// N6030Instrument.cs and N6030Browser.cs make, on one simulated N8241A module at PXI16::15::0::INSTR (SimulatedModule.cs).
// Every call returns a status: 0 success, negative error (GetErrorInfo tells why), positive warning.
// Sessions are kept for the whole process, as the driver library would; every session shares the one module.

using System;
using System.Collections.Generic;
using System.Linq;

namespace Agilent.Api.N6030A.IVI_C
{
    public class IVI_C_Functions
    {
        private static readonly Dictionary<uint, Session> sessions = new Dictionary<uint, Session>();
        private static readonly Session noSession = new Session();
        private static uint nextSession = 1;

        private static SimulatedModule Module
        {
            get { return SimulatedModule.Instance; }
        }

        // ---------------------------------------------------------------- sessions and errors

        public int Init(string resourceName, bool idQuery, bool reset, ref uint vi)
        {
            return InitWithOptions(resourceName, idQuery, reset, "", ref vi);
        }

        public int InitWithOptions(string resourceName, bool idQuery, bool reset, string optionString, ref uint vi)
        {
            // idQuery is never read in this stub, so no identity check is made on the module,
            // unlike an IVI-C driver, where true makes Init verify the instrument's identity and
            // fail on a module it does not support.
            lock (Module.Sync)
            {
                vi = 0;

                try
                {
                    bool dds = ParseDdsOption(optionString);

                    if (!SimulatedModule.IsResource(resourceName))
                    {
                        throw new DriverError(Status.ResourceNotFound, "No instrument at VISA resource \"" + resourceName
                            + "\": the only module present is the " + SimulatedModule.Model + " at " + SimulatedModule.Resource + ".");
                    }

                    if (dds && Module.Options()[(int)IVI_C_Types.OptionId.DDS_Signals_Installed] == 0)
                    {
                        throw new DriverError(Status.NotAllowed, "A DDS session needs the DDS option, which this module does not have.");
                    }

                    if (reset)
                    {
                        Module.Reset();
                    }

                    Session s = new Session { Handle = nextSession++, Dds = dds };
                    sessions.Add(s.Handle, s);
                    vi = s.Handle;
                    return 0;
                }
                catch (DriverError e)
                {
                    return Fail(0, e);
                }
            }
        }

        /// <summary>Reads the option string; returns true for "DriverSetup=DDS".</summary>
        private static bool ParseDdsOption(string optionString)
        {
            bool dds = false;

            foreach (string part in (optionString ?? "").Split(','))
            {
                string item = part.Trim();

                if (item == "")
                {
                    continue;
                }

                int eq = item.IndexOf('=');

                if (eq <= 0)
                {
                    throw new DriverError(Status.InvalidArgument, "Option \"" + item + "\" is not of the form Name=Value.");
                }

                if (item.Substring(0, eq).Trim().Equals("DriverSetup", StringComparison.OrdinalIgnoreCase))
                {
                    dds = item.Substring(eq + 1).Split(' ', ';', ':').Any(w => w.Trim().Equals("DDS", StringComparison.OrdinalIgnoreCase));
                }
            }

            return dds;
        }

        public int Close(uint vi)
        {
            return Call(vi, s =>
            {
                sessions.Remove(s.Handle);
                return 0;
            });
        }

        /// <summary>The last error or warning of the session (of calls without a valid session for an unknown handle), then clears it.</summary>
        public int GetErrorInfo(uint vi, ref int errorCode, ref int secondaryCode, ref string errorMessage)
        {
            lock (Module.Sync)
            {
                Session s;

                if (!sessions.TryGetValue(vi, out s))
                {
                    s = noSession;
                }

                errorCode = s.ErrorCode;
                secondaryCode = 0;
                errorMessage = s.ErrorMessage;
                s.Record(0, "");
                return 0;
            }
        }

        private static Session Open(uint vi)
        {
            Session s;

            if (!sessions.TryGetValue(vi, out s))
            {
                throw new DriverError(Status.InvalidSession, "No open session with handle " + vi + ".");
            }

            return s;
        }

        private static int Fail(uint vi, DriverError e)
        {
            Session s;

            if (!sessions.TryGetValue(vi, out s))
            {
                s = noSession;
            }

            s.Record(e.Code, e.Message);
            return e.Code;
        }

        /// <summary>Runs a call on an open session under the module lock, turning driver errors into a status.</summary>
        private static int Call(uint vi, Func<Session, int> body)
        {
            lock (Module.Sync)
            {
                try
                {
                    return body(Open(vi));
                }
                catch (DriverError e)
                {
                    return Fail(vi, e);
                }
            }
        }

        // ---------------------------------------------------------------- attributes

        private int Get<T>(uint vi, string repCapName, uint attributeId, AttrType type, ref T value)
        {
            object v = null;
            int status = Call(vi, s => { v = Module.Get(s, attributeId, repCapName, type, false); return 0; });
            if (status == 0) value = (T)v;
            return status;
        }

        public int GetAttributeViInt32(uint vi, string repCapName, uint attributeId, ref int value)
        {
            return Get(vi, repCapName, attributeId, AttrType.Int32, ref value);
        }

        public int SetAttributeViInt32(uint vi, string repCapName, uint attributeId, int value)
        {
            return Call(vi, s => Module.Set(s, attributeId, repCapName, AttrType.Int32, value, false));
        }

        public int GetAttributeViReal64(uint vi, string repCapName, uint attributeId, ref double value)
        {
            return Get(vi, repCapName, attributeId, AttrType.Real64, ref value);
        }

        public int SetAttributeViReal64(uint vi, string repCapName, uint attributeId, double value)
        {
            return Call(vi, s => Module.Set(s, attributeId, repCapName, AttrType.Real64, value, false));
        }

        public int GetAttributeViBoolean(uint vi, string repCapName, uint attributeId, ref bool value)
        {
            return Get(vi, repCapName, attributeId, AttrType.Boolean, ref value);
        }

        public int SetAttributeViBoolean(uint vi, string repCapName, uint attributeId, bool value)
        {
            return Call(vi, s => Module.Set(s, attributeId, repCapName, AttrType.Boolean, value, false));
        }

        public int GetAttributeViString(uint vi, string repCapName, uint attributeId, ref string value)
        {
            return Get(vi, repCapName, attributeId, AttrType.String, ref value);
        }

        public int SetAttributeViString(uint vi, string repCapName, uint attributeId, string value)
        {
            return Call(vi, s => Module.Set(s, attributeId, repCapName, AttrType.String, value, false));
        }

        public int GetAttrMinMaxViInt32(uint vi, string repCapName, uint attributeId, ref int min, ref int max, ref bool hasMin, ref bool hasMax)
        {
            double lo = 0, hi = 0;
            int status = Call(vi, s => { Module.GetRange(s, attributeId, repCapName, AttrType.Int32, out lo, out hi); return 0; });

            if (status == 0)
            {
                hasMin = !double.IsInfinity(lo);
                hasMax = !double.IsInfinity(hi);
                if (hasMin) min = (int)lo;
                if (hasMax) max = (int)hi;
            }

            return status;
        }

        public int GetAttrMinMaxViReal64(uint vi, string repCapName, uint attributeId, ref double min, ref double max, ref bool hasMin, ref bool hasMax)
        {
            double lo = 0, hi = 0;
            int status = Call(vi, s => { Module.GetRange(s, attributeId, repCapName, AttrType.Real64, out lo, out hi); return 0; });

            if (status == 0)
            {
                hasMin = !double.IsInfinity(lo);
                hasMax = !double.IsInfinity(hi);
                if (hasMin) min = lo;
                if (hasMax) max = hi;
            }

            return status;
        }

        public int IviLxiSync_GetAttributeViString(uint vi, string repCapName, uint attributeId, ref string value)
        {
            object v = null;
            int status = Call(vi, s => { v = Module.Get(s, attributeId, repCapName, AttrType.String, true); return 0; });
            if (status == 0) value = (string)v;
            return status;
        }

        public int IviLxiSync_SetAttributeViString(uint vi, string repCapName, uint attributeId, string value)
        {
            return Call(vi, s => Module.Set(s, attributeId, repCapName, AttrType.String, value, true));
        }

        public int IviLxiSync_SetAttributeViInt32(uint vi, string repCapName, uint attributeId, int value)
        {
            return Call(vi, s => Module.Set(s, attributeId, repCapName, AttrType.Int32, value, true));
        }

        // ---------------------------------------------------------------- identity and discovery

        /// <summary>The model name ("" and an error for GetErrorInfo when the session is not open).</summary>
        public string QueryModelString(uint vi)
        {
            string model = "";
            Call(vi, s => { model = SimulatedModule.Model; return 0; });
            return model;
        }

        public int QueryOptionList(uint vi, int count, ref int[] options)
        {
            int[] list = options;
            return Call(vi, s => FillOptions(count, list));
        }

        public int QueryOptionListFromResource(string resourceName, int count, ref int[] options)
        {
            lock (Module.Sync)
            {
                try
                {
                    if (!SimulatedModule.IsResource(resourceName))
                    {
                        throw new DriverError(Status.ResourceNotFound, "No instrument at VISA resource \"" + resourceName + "\".");
                    }

                    return FillOptions(count, options);
                }
                catch (DriverError e)
                {
                    return Fail(0, e);
                }
            }
        }

        private static int FillOptions(int count, int[] options)
        {
            if (count < 0 || options == null || options.Length < count)
            {
                throw new DriverError(Status.InvalidArgument, "The option array holds fewer than the " + count + " options asked for.");
            }

            int[] all = Module.Options();

            for (int i = 0; i < count; i++)
            {
                options[i] = i < all.Length ? all[i] : 0;
            }

            return 0;
        }

        /// <summary>Lists the modules present (the one simulated module), at most maxCount of them.</summary>
        public int doDiscovery(int maxCount, ref short count, string[] visaResources, string[] serialNumbers, string[] slots)
        {
            lock (Module.Sync)
            {
                string[][] found = { new[] { SimulatedModule.Resource }, new[] { SimulatedModule.SerialNumber }, new[] { SimulatedModule.Slot } };
                string[][] lists = { visaResources, serialNumbers, slots };
                int n = Math.Min(maxCount, found[0].Length);

                if (n > 0 && lists.Any(l => l == null || l.Length < n))
                {
                    return Fail(0, new DriverError(Status.InvalidArgument, "The discovery arrays hold fewer than " + n + " entries."));
                }

                for (int i = 0; i < n; i++)
                {
                    for (int k = 0; k < lists.Length; k++)
                    {
                        lists[k][i] = found[k][i];
                    }
                }

                count = (short)Math.Max(n, 0);
                return 0;
            }
        }

        // ---------------------------------------------------------------- clock

        public int ConfigureSampleClock(uint vi, IVI_C_Types.ClockSource source, double frequency)
        {
            return Call(vi, s => { Module.ConfigureSampleClock(source, frequency); return 0; });
        }

        public int ConfigureClockSync(uint vi, bool enable, IVI_C_Types.ClockSync mode)
        {
            return Call(vi, s => { Module.ConfigureClockSync(enable, mode); return 0; });
        }

        // ---------------------------------------------------------------- waveform memory, sequences, DDS

        public int CreateArbWaveformRaw(uint vi, int size, short[] data, int markerSize, sbyte[] markers, ref int handle)
        {
            int h = 0;
            int status = Call(vi, s => { h = Module.CreateWaveform(size, data, markerSize, markers); return 0; });
            if (status == 0) handle = h;
            return status;
        }

        /// <summary>Frees a waveform; handle -1 frees them all (and the sequences built on them).</summary>
        public int ClearArbWaveform(uint vi, int handle)
        {
            return Call(vi, s => { Module.ClearWaveform(handle); return 0; });
        }

        public int ClearArbMemory(uint vi)
        {
            return Call(vi, s => { Module.ClearMemory(); return 0; });
        }

        public int CreateArbSequence(uint vi, int length, int[] wfmHandles, int[] loopCounts, ref int handle)
        {
            int h = 0;
            int status = Call(vi, s => { h = Module.CreateSequence(length, wfmHandles, loopCounts); return 0; });
            if (status == 0) handle = h;
            return status;
        }

        /// <summary>Creates a DDS sequence (DDS session only); advanceModes and markerMasks may be null.</summary>
        public int CreateDdsSequence(uint vi, int length, int[] wfmHandles, int[] loopCounts, int[] advanceModes, int[] markerMasks,
                                     double[] initPhase, double[] initFreq, double[] freqSlope, double[] initAmp, double[] ampSlope,
                                     bool[] phaseInit, ref int handle)
        {
            int h = 0;
            int status = Call(vi, s =>
            {
                RequireDds(s);
                h = Module.CreateDdsSequence(length, wfmHandles, loopCounts, advanceModes, markerMasks,
                                             initPhase, initFreq, freqSlope, initAmp, ampSlope, phaseInit);
                return 0;
            });
            if (status == 0) handle = h;
            return status;
        }

        /// <summary>Creates a DDS scenario from DDS sequences (DDS session only); advanceModes may be null.</summary>
        public int CreateDdsScenario(uint vi, int length, int[] seqHandles, int[] repeatCounts, int[] advanceModes, ref int handle)
        {
            int h = 0;
            int status = Call(vi, s =>
            {
                RequireDds(s);
                h = Module.CreateScenario(length, seqHandles, repeatCounts, advanceModes);
                return 0;
            });
            if (status == 0) handle = h;
            return status;
        }

        private static void RequireDds(Session s)
        {
            if (!s.Dds)
            {
                throw new DriverError(Status.NotAllowed, "DDS sequences and scenarios need a DDS session (InitWithOptions with \"DriverSetup=DDS\").");
            }
        }

        public int GetDdsMinMax(uint vi, ref double initPhaseMin, ref double initPhaseMax, ref double initFreqMin, ref double initFreqMax,
                                ref double freqSlopeMin, ref double freqSlopeMax, ref double initAmpMin, ref double initAmpMax,
                                ref double ampSlopeMin, ref double ampSlopeMax)
        {
            double[] max = null;
            int status = Call(vi, s => { max = Module.DdsMax(); return 0; });

            if (status == 0)
            {
                initPhaseMin = -max[0];
                initPhaseMax = max[0];
                initFreqMin = -max[1];
                initFreqMax = max[1];
                freqSlopeMin = -max[2];
                freqSlopeMax = max[2];
                initAmpMin = -max[3];
                initAmpMax = max[3];
                ampSlopeMin = -max[4];
                ampSlopeMax = max[4];
            }

            return status;
        }

        public int GetDdsQuanta(uint vi, ref double initPhaseQuanta, ref double initFreqQuanta, ref double freqSlopeQuanta,
                                ref double initAmpQuanta, ref double ampSlopeQuanta)
        {
            double[] q = null;
            int status = Call(vi, s => { q = Module.DdsQuanta(); return 0; });

            if (status == 0)
            {
                initPhaseQuanta = q[0];
                initFreqQuanta = q[1];
                freqSlopeQuanta = q[2];
                initAmpQuanta = q[3];
                ampSlopeQuanta = q[4];
            }

            return status;
        }

        // ---------------------------------------------------------------- generation and software events

        public int InitiateGeneration(uint vi)
        {
            return Call(vi, s => { Module.Initiate(); return 0; });
        }

        public int AbortGeneration(uint vi)
        {
            return Call(vi, s => { Module.Abort(); return 0; });
        }

        public int SendSoftwareTrigger(uint vi)
        {
            return Call(vi, s => { Module.SoftwareTrigger(); return 0; });
        }

        /// <summary>Sends software trigger 0..2 (the SWTriggerId bit 0x100 &lt;&lt; trigger of a trigger source mask).</summary>
        public int SendNumberedSoftwareTrigger(uint vi, int trigger)
        {
            // In this stub a numbered software trigger is only range-checked (0 to 2) and then has
            // no effect on the module, unlike the driver, where the call sends that software
            // trigger.
            return Call(vi, s =>
            {
                if (trigger < 0 || trigger > 2)
                {
                    throw new DriverError(Status.OutOfRange, "Software trigger " + trigger + " does not exist (0 to 2).");
                }

                return 0;
            });
        }

        public int GenerateSoftwareMarker(uint vi, int marker)
        {
            // In this stub a software marker is only range-checked (1 to 6) and nothing is output,
            // unlike the driver, where the call generates that marker.
            return Call(vi, s =>
            {
                if (marker < 1 || marker > 6)
                {
                    throw new DriverError(Status.OutOfRange, "Marker " + marker + " does not exist (1 to 6).");
                }

                return 0;
            });
        }
    }
}
