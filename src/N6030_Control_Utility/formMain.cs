/*
 * Runs the main window of a control utility for an arbitrary waveform generator held in the arb
 * field, copying its state into the window's controls and sending user actions back to it. The
 * Update methods read arb and set control values, limits, visibility and enabled state. The click
 * handlers change one arb setting and then call the matching Update method, so the screen is
 * always redrawn from arb rather than from the control that was clicked. ConnectArb opens either a
 * basic or a DDS session and fills the status fields. UpdateAllScreenObjects refreshes every panel
 * in turn. Delay and width controls show nanoseconds, while arb reports seconds, so every limit
 * passes through the UpdateIncrement, UpdateMax and UpdateMin scaling helpers.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using System.IO;

using System.Drawing;

using N6030_Control_Utility.UserControls;

// Disable warnings introduced by MMF code
#pragma warning disable 1591

namespace N6030_Control_Utility
{
	/// <summary>
	/// Main window of the control utility.
	/// </summary>
	public partial class formMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Entry point. The window is built with runAsApp true unless the first argument is exactly
        /// "-s" or "/s". The test is case-sensitive, so "-S" still gives true. Any arguments after
        /// the first are ignored.
        /// </summary>
        [STAThread]
        static void Main(string[] argv)
		{
            // Defaults to true so that running with no arguments leaves the flag set.
            bool runAsApp = true;
            if (argv.Length > 0)
            {
                if ((argv[0] == "-s") || (argv[0] == "/s"))
                {
                    runAsApp = false;
                }
            }
            System.Windows.Forms.Application.Run(new formMain(runAsApp));
		}

        /// <summary>
        /// Decodes a decimal number and returns a format string suitable
        /// for use with String.Format.
        /// </summary>
        /// <param name="number">The number to be decoded.</param>
        /// <returns>The format string</returns>
        private string getFormatString(decimal number)
        {
            // Builds a format string whose number of decimal places depends on the position of the
            // first nonzero digit after the point. For 0.05 the fraction goes 0.05 to 0.5 to 5,
            // which adds two zeros and gives "{0:#.00}". For 2.25 the fraction 0.25 becomes 2.5
            // after one step, giving "{0:#.0}".
            decimal tempDec;
            string retString = "{0:#.";

            // The fractional part keeps the sign of number. A negative or whole number therefore
            // fails the loop test at once and yields "{0:#.}".
            tempDec = number - decimal.Truncate(number);
            // Stops once the scaled fraction reaches 1 or more. Only the leading zeros plus the
            // first significant digit are counted, so later digits do not add places.
            while ((tempDec > 0) && (tempDec < 1))
            {
                retString += "0";
                tempDec *= 10;
            }
            retString += "}"; // single '}' is required in .NET

            return retString;
        }

        /// <summary>
        /// Prepares ddsSeqInputDlg with the step sizes the instrument reports for DDS phase,
        /// frequency and amplitude. It also gives the dialog a fresh DdsPacket built from the
        /// current sample rate clock and interpolation ratio. UpdateDdsSequenceTable calls this
        /// before replacing the DDS view's packets, so the dialog follows clock changes.
        /// </summary>
        private void UpdateDdsInputDialog()
        {
            double minFreq = 0;
            double maxFreq = 0;
            double maxFreqSlope = 0;
            double minPhase = 0;
            double maxPhase = 0;
            double minAmplitude = 0;
            double maxAmplitude = 0;
            double maxFullScaleAmplitude = 0;
            double maxAmplitudeSlope = 0;
            double maxPhaseSlope = 0;
            // Every out parameter starts at 0, so any value the call does not set stays 0.
            arb.GetDdsMinMax(ref minFreq, ref maxFreq, ref maxFreqSlope, 
                             ref minPhase, ref maxPhase, ref minAmplitude, 
                             ref maxAmplitude, ref maxFullScaleAmplitude, 
                             ref maxAmplitudeSlope, ref maxPhaseSlope);

            double phaseQuanta = 0;
            double freqQuanta = 0;
            double freqMinMax = 0;
            double ampQuanta = 0;
            double ampSlopeQuanta = 0;
            // The value returned in the freqMinMax slot is the one handed to the dialog as
            // FreqSlopeQuanta.
            arb.GetDdsQuanta(ref phaseQuanta, ref freqQuanta, ref freqMinMax, ref ampQuanta, ref ampSlopeQuanta);

            // The 1024 passed to the packet constructor is fixed here and does not come from the
            // instrument.
            DdsPacket pkt = new DdsPacket(arb.SampleRateClock, arb.InterpolationRatio, 1024);
            ddsSeqInputDlg.State = pkt;
            ddsSeqInputDlg.InitPhaseQuanta = phaseQuanta;
            ddsSeqInputDlg.InitFreqQuanta = freqQuanta;
            ddsSeqInputDlg.FreqSlopeQuanta = freqMinMax;
            ddsSeqInputDlg.InitAmplitudeQuanta = ampQuanta;
            ddsSeqInputDlg.AmplitudeSlopeQuanta = ampSlopeQuanta;
        }

        /// <summary>
        /// Fills a marker source combo with 14 fixed entries at indexes 0 to 13, in display order.
        /// IsMarkerSourceValid tests SelectedIndex by number, so inserting or reordering entries
        /// changes what those tests mean. addDdsMarker appends its entry after these, at index 14.
        /// </summary>
        private void InitializeMarkerSource(ComboBox screenObj)
        {
            screenObj.Items.Add("Disabled");
            screenObj.Items.Add("CH1 Memory Mkr 1");
            screenObj.Items.Add("CH1 Memory Mkr 2");
            screenObj.Items.Add("CH2 Memory Mkr 1");
            screenObj.Items.Add("CH2 Memory Mkr 2");
            screenObj.Items.Add("Sequence Repeat");
            screenObj.Items.Add("Waveform Start");
            screenObj.Items.Add("Waveform Repeat");
            screenObj.Items.Add("Waveform Gate");
            screenObj.Items.Add("Software");
            screenObj.Items.Add("Hardware Trigger 1");
            screenObj.Items.Add("Hardware Trigger 2");
            screenObj.Items.Add("Hardware Trigger 3");
            screenObj.Items.Add("Hardware Trigger 4");
        }
        /// <summary>
        /// Same list as InitializeMarkerSource, but it stops after "Software", giving 10 entries at
        /// indexes 0 to 9 with no hardware trigger sources.
        /// </summary>
        private void InitializeMarkerSourceLxi(ComboBox screenObj)
        {
            screenObj.Items.Add("Disabled");
            screenObj.Items.Add("CH1 Memory Mkr 1");
            screenObj.Items.Add("CH1 Memory Mkr 2");
            screenObj.Items.Add("CH2 Memory Mkr 1");
            screenObj.Items.Add("CH2 Memory Mkr 2");
            screenObj.Items.Add("Sequence Repeat");
            screenObj.Items.Add("Waveform Start");
            screenObj.Items.Add("Waveform Repeat");
            screenObj.Items.Add("Waveform Gate");
            screenObj.Items.Add("Software");
        }

        /// <summary>
        /// The Contains check keeps repeated calls from adding the DDS entry twice. The entry
        /// always goes to the end of the list.
        /// </summary>
        private void addDdsMarker(ComboBox screenObj)
        {
            if (!screenObj.Items.Contains("DDS Waveform Start"))
                screenObj.Items.Add("DDS Waveform Start");
        }

        /// <summary>
        /// Does nothing if the DDS entry is absent, so it is harmless to call when not in DDS mode.
        /// </summary>
        private void removeDdsMarker(ComboBox screenObj)
        {
            if (screenObj.Items.Contains("DDS Waveform Start"))
                screenObj.Items.Remove("DDS Waveform Start");
        }

        private double GetTriggerDelayIncrement()
        {
            return arb.GetTriggerDelayIncrement();
        }

        private double GetMarkerDelayIncrement()
        {
            return arb.GetMarkerDelayIncrement();
        }

        private double GetMarkerPulseWidthIncrement()
        {
            return arb.GetMarkerPulseWidthIncrement();
        }

        private double GetTriggerDelayMax()
        {
            return arb.GetTriggerDelayMax();
        }

        private double GetMarkerDelayMax()
        {
            return arb.GetMarkerDelayMax();
        }

        private double GetMarkerDelayMin()
        {
            return arb.GetMarkerDelayMin();
        }

        private double GetMarkerPulseWidthMax()
        {
            return arb.GetMarkerPulseWidthMax();
        }




        /// <summary>
        /// Sets both list views to the details layout with full-row selection, then adds their
        /// columns with fixed pixel widths. It must run only once, because Columns.Add would
        /// otherwise repeat the headers.
        /// </summary>
        private void InitializeSequencerPanel()
        {
            lvSegmentList.View = View.Details;
            lvSegmentList.FullRowSelect = true;
            lvSegmentList.GridLines = true;
            lvSegmentList.Columns.Add("ID", 24, HorizontalAlignment.Left);
            lvSegmentList.Columns.Add("Waveform CH1", 92, HorizontalAlignment.Left);
            lvSegmentList.Columns.Add("Marker File 1", 92, HorizontalAlignment.Left);
            lvSegmentList.Columns.Add("Waveform CH2", 92, HorizontalAlignment.Left);
            lvSegmentList.Columns.Add("Marker File 2", 92, HorizontalAlignment.Left);

            lvSequenceList.View = View.Details;
            lvSequenceList.FullRowSelect = true;
            lvSequenceList.GridLines = true;
            lvSequenceList.Columns.Add("ID", 24, HorizontalAlignment.Left);
            lvSequenceList.Columns.Add("Segment ID", 90, HorizontalAlignment.Left);
            lvSequenceList.Columns.Add("Loop Count", 90, HorizontalAlignment.Left);
        }



        /// <summary>
        /// Wires the dialogs to arb, builds the two status bar panels and fills the marker combos
        /// and sequencer columns. Each call adds items or columns, so running it twice would
        /// duplicate them.
        /// </summary>
        private void InitializeScreenObjects()
        {
            // 
            // errorQueDlg
            // 
            errorQueDlg.Errors = arb.Errors;
			// Subscribes to the error dialog's clear request so that the form handles it in
			// errorQueDlg_clearEvent.
			errorQueDlg.clearEvent += new N6030_Control_Utility.UserControls.ClearRequested(this.errorQueDlg_clearEvent);

            // 
            // segmentDlg
            // 
            segmentDlg.Arb = arb;

			// 
			// statusBarMain
			// 
			panelText.BorderStyle = StatusBarPanelBorderStyle.Raised;
			// Placeholder text that stays until UpdateStatusBar replaces it.
			panelText.Text = "Initializing...";
			// Spring lets the text panel take up the width left over by the fixed icon panel.
			panelText.AutoSize = StatusBarPanelAutoSize.Spring;

			panelIcon.BorderStyle = StatusBarPanelBorderStyle.Raised;
			panelIcon.MinWidth = 20;

			statusBarMain.ShowPanels = true;
			statusBarMain.Panels.Add(panelText);
			statusBarMain.Panels.Add(panelIcon);


            // Combos 1 to 4 get the full 14-entry list.
            InitializeMarkerSource(comboBoxMarkerSource1);
            InitializeMarkerSource(comboBoxMarkerSource2);
            InitializeMarkerSource(comboBoxMarkerSource3);
            InitializeMarkerSource(comboBoxMarkerSource4);
            // Combos 5 and 6 get the shorter 10-entry list, which has no hardware trigger sources.
            InitializeMarkerSourceLxi(comboBoxMarkerSource5);
            InitializeMarkerSourceLxi(comboBoxMarkerSource6);

            InitializeSequencerPanel();
        }

        /// <summary>
        /// Connects to the instrument at visaAddress and fills the title bar, the status labels and
        /// the options list from it. A DDS session is opened only when wantDds is true and
        /// optionString contains "330". Otherwise a basic connection is made. On failure the same
        /// fields show "Not Connected" or are cleared.
        /// </summary>
        private void ConnectArb(string visaAddress, string optionString, bool wantDds)
        {
            // Stays false unless the connect call reports success, so the failure branch below
            // runs whenever neither call succeeds.
            bool connectPass = false;
            bool setDdsMode = false;
            // Starts perfTimer before the connect call.
            perfTimer.Start();

            // Leave the instrument running in basic mode, if DDS mode is available
            // and DDS mode isn't the default.
            if (optionString.IndexOf("330") != -1)
            {
                // wantDds is applied only when "330" appears anywhere in optionString. Without it
                // setDdsMode stays false and a basic session is opened.
                setDdsMode = wantDds;
            }

            // Shows the wait cursor and repaints before the blocking connect call, so the screen
            // does not look frozen while it waits.
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();
            if (setDdsMode)
            {
                connectPass = arb.OpenDdsSession(visaAddress);
            }
            else
            {
                connectPass = arb.Connect(visaAddress);
            }

            if (connectPass)
            {
                //set Arb address
                arb.Address = visaAddress;

                // Set the window's title
                this.Text = "N8241 Control Utility - " + arb.Address;

                // Fill in the status variables
                lblInstrAddr.Text = arb.Address;
                // These labels are read from arb only after a successful connect.
                lblInstrSerNum.Text = arb.SerialNumber;
                lblInstrFirmwareVersion.Text = arb.FirmwareVersion;
                modelValue.Text = arb.Model;

                // Print the contents of the listOptions variable in a textbox
                listbxEnabledOptions.Items.Clear();
                // The options come back as an int array and are stored in arb.OptionList. The
                // listbox is then filled from arb.StringOptionList, not from the raw integers.
                int[] optionStr;
                arb.getOptions(out optionStr);
                arb.OptionList= optionStr;
                foreach (string option in arb.StringOptionList)
                {
                    // Null entries in the string list are skipped, so the listbox can hold fewer
                    // items than the list.
                    if (option != null)
                        listbxEnabledOptions.Items.Add(option);
                }

                // A half-rate instrument caps the external clock frequency at 625 instead of 1250.
                // The cap is applied to both the dialog and the clock panel spinner so they stay
                // consistent.
                if (arb.isHalfRate())
                {
                    extFreqDlg.MaxFrequency = 625;
                    numericUDClockExtClkFreq.Maximum = 625;
                }
                else
                {
                    extFreqDlg.MaxFrequency = 1250;
                    numericUDClockExtClkFreq.Maximum = 1250;
                }
            }

            if (!connectPass)
            {
                // Set the window's title
                this.Text = "N8241 Control Utility - " + "Not Connected";

                // Fill in the status variables
                lblInstrAddr.Text = "Not Connected";
                lblInstrSerNum.Text = "";
                lblInstrFirmwareVersion.Text = "";
                modelValue.Text = "";

                // Empty the instrument options box.
                listbxEnabledOptions.Items.Clear();
            }
        }





        /// <summary>
        /// Copies the quick-play file names, the play mode and the burst count from arb into the
        /// play mode panel, then sets which groups are enabled.
        /// </summary>
        private void UpdatePlayModePanel()
        {
            // Each text box shows only the file name, while its Tag keeps the full path from arb.
            txtWaveformFilename1.Text = Path.GetFileName(arb.QuickPlayWaveform1filename);
            txtWaveformFilename1.Tag = arb.QuickPlayWaveform1filename;
            txtWaveformFilename1.Refresh();

            txtWaveformFilename2.Text = Path.GetFileName(arb.QuickPlayWaveform2filename);
            txtWaveformFilename2.Tag = arb.QuickPlayWaveform2filename;
            txtWaveformFilename2.Refresh();

            txtMarkerFilenameCh1.Text = Path.GetFileName(arb.QuickPlayMarker1filename);
            txtMarkerFilenameCh1.Tag = arb.QuickPlayMarker1filename;
            txtMarkerFilenameCh1.Refresh();

            txtMarkerFilenameCh2.Text = Path.GetFileName(arb.QuickPlayMarker2filename);
            txtMarkerFilenameCh2.Tag = arb.QuickPlayMarker2filename;
            txtMarkerFilenameCh2.Refresh();

            // The two radio buttons are always set to opposite values from the single
            // PlayModeBurst flag.
            rbPlayModeBurst.Checked= arb.PlayModeBurst;
            rbPlayModeCont.Checked = !arb.PlayModeBurst;

            // The burst count and start button can be used only in burst mode.
            numericUDBurstCount.Enabled =  arb.PlayModeBurst;
            lblBurstCount.Enabled = arb.PlayModeBurst;
            btnStartBurst.Enabled = arb.PlayModeBurst;
            // Assigning Value raises ArgumentOutOfRangeException if PlayModeBurstCount is outside
            // the spinner's Minimum and Maximum.
            numericUDBurstCount.Value = arb.PlayModeBurstCount;

            // Quick play is disabled while the tab at index 4 is selected. This test depends on
            // the tab order.
            if (tabcntrlConfig.SelectedIndex == 4)
                groupBoxQuickPlay.Enabled = false;
            else
                groupBoxQuickPlay.Enabled = true;

            // Runs after the tab test, so DDS mode disables quick play on every tab.
            if (arb.DdsMode)
            {
                groupBoxQuickPlay.Enabled = false;
                groupBox3.Enabled = false;
            }
            else
            {
                groupBox3.Enabled = true;
            }
        }

        /// <summary>
        /// Redraws the clock routing pictures for the three sync clock cases: Disabled, Master, and
        /// any other mode.
        /// </summary>
        private void UpdateSyncIn()
        {
            // With sync disabled, the internal sample clock picture is shown. The internal clock
            // output line or the open switch is chosen by whether an external sample clock is in
            // use.
            if (arb.SyncClockMode == SyncClockMode.Disabled)
            {
                // Enable internal clock and disable external
                picClockSample.Visible = true;
                picClockSample.Enabled = true;
                syncClkInEnabled.Visible = false;
                syncClkInDisabled.Visible = true;
                syncClkOutUp.Visible = true;
                syncClkOutUp.Enabled = true;
                syncClkOutLine.Visible = false;
                syncClkOutOpen.Visible = false;
                intClkOutUp.Visible = false;
                intClkOutLine.Visible = !arb.ClockExtSampleClock;
                intClkOutOpen.Visible = arb.ClockExtSampleClock;
                // This line writes to arb as well as the screen: the internal clock output is
                // turned on only when the external sample clock is off.
                arb.IntClkOut = !arb.ClockExtSampleClock;
            }
            else if (arb.SyncClockMode == SyncClockMode.Master)
            {
                // Disable internal clock and enable external
                // and the sync(internal)clock out is visible
                picClockSample.Visible = false;
                picClockSample.Enabled = false;
                syncClkInEnabled.Visible = true;
                syncClkInDisabled.Visible = false;
                syncClkOutUp.Visible = false;
                syncClkOutLine.Visible = true;
                syncClkOutOpen.Visible = false;
                intClkOutUp.Visible = true;
                intClkOutUp.Enabled = true;
                // UpdateIntClkOutSwitch is called after intClkOutUp has been shown and enabled.
                UpdateIntClkOutSwitch();
                intClkOutLine.Visible = false;
                intClkOutOpen.Visible = false;
            }
            else
            {
                // Disable internal clock and enable external
                // and the sync(internal)clock out is not visible.
                picClockSample.Visible = false;
                picClockSample.Enabled = false;
                syncClkInEnabled.Visible = true;
                syncClkInDisabled.Visible = false;
                syncClkOutUp.Visible = false;
                syncClkOutLine.Visible = false;
                syncClkOutOpen.Visible = true;
                intClkOutUp.Visible = false;
                intClkOutLine.Visible = false;
                intClkOutOpen.Visible = true;
            }
        }

        /// <summary>
        /// Returns true outside DDS mode and false in DDS mode. It does not look at any marker
        /// combo.
        /// </summary>
        private bool IsAllMarkerSourceValid()
        {

            if (arb.DdsMode == false)
                return true;

            return false;
        }

        /// <summary>
        /// Out of DDS mode, every marker source counts as valid. In DDS mode, a marker is valid
        /// only if its combo has index 1 ("CH1 Memory Mkr 1") or index 14 selected. Index 14 is the
        /// entry addDdsMarker appends to the 14-entry list.
        /// </summary>
        private bool IsMarkerSourceValid(int whichMarker)
        {
            // Starts as true, so the result stays true if no case below runs.
            bool retVal = true;

            // Forces whichMarker into the range 1 to 6. For example, 0 is checked as marker 1 and
            // 9 as marker 6.
            if (whichMarker < 1)
                whichMarker = 1;
            else if (whichMarker > 6)
                whichMarker = 6;

            // Returns before reading any combo, so outside DDS mode the selections are never
            // examined.
            if (arb.DdsMode == false)
                return true;

            switch (whichMarker)
            {
                case 1:
                    // With no selection SelectedIndex is -1, which gives false here.
                    retVal = ((comboBoxMarkerSource1.SelectedIndex == 14)
                            || (comboBoxMarkerSource1.SelectedIndex == 1));
                    break;
                case 2:
                    retVal = ((comboBoxMarkerSource2.SelectedIndex == 14)
                            || (comboBoxMarkerSource2.SelectedIndex == 1));
                    break;
                case 3:
                    retVal = ((comboBoxMarkerSource3.SelectedIndex == 14)
                            || (comboBoxMarkerSource3.SelectedIndex == 1));
                    break;
                case 4:
                    retVal = ((comboBoxMarkerSource4.SelectedIndex == 14)
                            || (comboBoxMarkerSource4.SelectedIndex == 1));
                    break;
                case 5:
                    retVal = ((comboBoxMarkerSource5.SelectedIndex == 14)
                            || (comboBoxMarkerSource5.SelectedIndex == 1));
                    break;
                case 6:
                    retVal = ((comboBoxMarkerSource6.SelectedIndex == 14)
                            || (comboBoxMarkerSource6.SelectedIndex == 1));
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Reads the trigger delay step and maximum from arb, in seconds, and applies them to the
        /// trigger delay spinners in nanoseconds. trig4Delay is then enabled only while sync clock
        /// mode is Disabled.
        /// </summary>
        private void UpdateTriggerDelayObjects()
        {
            // The step and maximum are also kept in fields for use elsewhere in the form.
            trigDelayIncrement = GetTriggerDelayIncrement();    // In seconds
            trigDelayMax = GetTriggerDelayMax();                // In seconds
            UpdateIncrement(trig1Delay, trigDelayIncrement);
            UpdateIncrement(trig2Delay, trigDelayIncrement);
            UpdateIncrement(trig3Delay, trigDelayIncrement);
            UpdateIncrement(trig4Delay, trigDelayIncrement);
            UpdateIncrement(trig6Delay, trigDelayIncrement);

            // Setting Maximum below a spinner's current Minimum lowers Minimum to match. Setting
            // it below the current Value clamps Value to it.
            UpdateMax(trig1Delay, trigDelayMax);
            UpdateMax(trig2Delay, trigDelayMax);
            UpdateMax(trig3Delay, trigDelayMax);
            UpdateMax(trig4Delay, trigDelayMax);
            UpdateMax(trig6Delay, trigDelayMax);

            // Disabled in both Master and any other sync mode.
            trig4Delay.Enabled = arb.SyncClockMode == SyncClockMode.Disabled;
        }

        /// <summary>
        /// Applies the marker delay step, maximum and minimum from arb to all six marker delay
        /// spinners. It does not select an active marker first, unlike the per-marker versions
        /// below.
        /// </summary>
        private void UpdateMarkerDelayObjects()
        {
            mkrDelayIncrement = GetMarkerDelayIncrement();      // In seconds
            mkrDelayMax = GetMarkerDelayMax();                  // In seconds
            mkrDelayMin = GetMarkerDelayMin();                  // In seconds
            UpdateIncrement(mkr1Delay, mkrDelayIncrement);
            UpdateIncrement(mkr2Delay, mkrDelayIncrement);
            UpdateIncrement(mkr3Delay, mkrDelayIncrement);
            UpdateIncrement(mkr4Delay, mkrDelayIncrement);
            UpdateIncrement(mkr5Delay, mkrDelayIncrement);
            UpdateIncrement(mkr6Delay, mkrDelayIncrement);

            UpdateMax(mkr1Delay, mkrDelayMax);
            UpdateMax(mkr2Delay, mkrDelayMax);
            UpdateMax(mkr3Delay, mkrDelayMax);
            UpdateMax(mkr4Delay, mkrDelayMax);
            UpdateMax(mkr5Delay, mkrDelayMax);
            UpdateMax(mkr6Delay, mkrDelayMax);

            // Minimum is applied after Maximum. If the new minimum is larger than the current
            // maximum, NumericUpDown raises the maximum to match.
            UpdateMin(mkr1Delay, mkrDelayMin);
            UpdateMin(mkr2Delay, mkrDelayMin);
            UpdateMin(mkr3Delay, mkrDelayMin);
            UpdateMin(mkr4Delay, mkrDelayMin);
            UpdateMin(mkr5Delay, mkrDelayMin);
            UpdateMin(mkr6Delay, mkrDelayMin);

            // Marker 4 delay is the ref clock output in burst mode or internal clock mode.
            mkr4Delay.Visible = ((arb.SyncClockMode != SyncClockMode.Master) ||
                                arb.PlayModeBurst);
            
        }

        /// <summary>
        /// Selects marker 0 on arb before the limit queries, which take no marker argument, so the
        /// step and limits that follow are the ones read after that selection. It then applies them
        /// to mkr1Delay and loads the current delay.
        /// </summary>
        private void UpdateMarker1DelayObjects()
        {
            arb.SetActiveMarker(0);
            mkrDelayIncrement = GetMarkerDelayIncrement();      // In seconds
            mkrDelayMax = GetMarkerDelayMax();                  // In seconds
            mkrDelayMin = GetMarkerDelayMin();                  // In seconds
            UpdateIncrement(mkr1Delay, mkrDelayIncrement);
            // Any exception thrown while applying the limits is swallowed, so the current delay is
            // still read and written below.
            try
            {
                UpdateMax(mkr1Delay, mkrDelayMax);
                UpdateMin(mkr1Delay, mkrDelayMin);
            }
            catch { }
            // Clamps the instrument's delay to the limits just read, because assigning a
            // NumericUpDown Value outside Minimum and Maximum throws. For example, with limits 0
            // to 2e-6 s, a reported 3e-6 s becomes 2e-6 s and is shown as 2000 ns.
            double mkrDelay, scratchdbl;
            mkrDelay = arb.GetMarkerDelay(0);
            if (mkrDelay < mkrDelayMin)
                scratchdbl = mkrDelayMin;
            else
            if (mkrDelay > mkrDelayMax)
                scratchdbl = mkrDelayMax;
            else
                scratchdbl = mkrDelay;
            // Converts seconds to nanoseconds using the same factor as UpdateMax and UpdateMin, so
            // the clamped value lands inside the spinner's limits when those were applied.
            mkr1Delay.Value = (decimal)(scratchdbl * 1000000000);    // In nano
        }
        /// <summary>
        /// Same as UpdateMarker1DelayObjects, for marker index 1 and mkr2Delay.
        /// </summary>
        private void UpdateMarker2DelayObjects()
        {
            arb.SetActiveMarker(1);
            mkrDelayIncrement = GetMarkerDelayIncrement();      // In seconds
            mkrDelayMax = GetMarkerDelayMax();                  // In seconds
            mkrDelayMin = GetMarkerDelayMin();                  // In seconds
            UpdateIncrement(mkr2Delay, mkrDelayIncrement);
            try
            {
                UpdateMax(mkr2Delay, mkrDelayMax);
                UpdateMin(mkr2Delay, mkrDelayMin);
            }
            catch { }
            double mkrDelay, scratchdbl;
            mkrDelay = arb.GetMarkerDelay(1);
            if (mkrDelay < mkrDelayMin)
                scratchdbl = mkrDelayMin;
            else
            if (mkrDelay > mkrDelayMax)
                scratchdbl = mkrDelayMax;
            else
                scratchdbl = mkrDelay;
            mkr2Delay.Value = (decimal)(scratchdbl * 1000000000);    // In nano
        }
        /// <summary>
        /// Same as UpdateMarker1DelayObjects, for marker index 2 and mkr3Delay.
        /// </summary>
        private void UpdateMarker3DelayObjects()
        {
            arb.SetActiveMarker(2);
            mkrDelayIncrement = GetMarkerDelayIncrement();      // In seconds
            mkrDelayMax = GetMarkerDelayMax();                  // In seconds
            mkrDelayMin = GetMarkerDelayMin();                  // In seconds
            UpdateIncrement(mkr3Delay, mkrDelayIncrement);
            try
            {
                UpdateMax(mkr3Delay, mkrDelayMax);
                UpdateMin(mkr3Delay, mkrDelayMin);
            }
            catch { }
            double mkrDelay, scratchdbl;
            mkrDelay = arb.GetMarkerDelay(2);
            if (mkrDelay < mkrDelayMin)
                scratchdbl = mkrDelayMin;
            else
            if (mkrDelay > mkrDelayMax)
                scratchdbl = mkrDelayMax;
            else
                scratchdbl = mkrDelay;
            mkr3Delay.Value = (decimal)(scratchdbl * 1000000000);    // In nano
        }
        /// <summary>
        /// Same as UpdateMarker1DelayObjects, for marker index 3 and mkr4Delay.
        /// </summary>
        private void UpdateMarker4DelayObjects()
        {
            arb.SetActiveMarker(3);
            mkrDelayIncrement = GetMarkerDelayIncrement();      // In seconds
            mkrDelayMax = GetMarkerDelayMax();                  // In seconds
            mkrDelayMin = GetMarkerDelayMin();                  // In seconds
            UpdateIncrement(mkr4Delay, mkrDelayIncrement);
            try
            {
                UpdateMax(mkr4Delay, mkrDelayMax);
                UpdateMin(mkr4Delay, mkrDelayMin);
            }
            catch { }
            double mkrDelay, scratchdbl;
            mkrDelay = arb.GetMarkerDelay(3);
            if (mkrDelay < mkrDelayMin)
                scratchdbl = mkrDelayMin;
            else
            if (mkrDelay > mkrDelayMax)
                scratchdbl = mkrDelayMax;
            else
                scratchdbl = mkrDelay;
            mkr4Delay.Value = (decimal)(scratchdbl * 1000000000);    // In nano
        }

        /// <summary>
        /// Applies the marker pulse width step and maximum, in seconds, to all six pulse width
        /// spinners as nanoseconds. No minimum is set here, so each spinner keeps its existing
        /// Minimum.
        /// </summary>
        private void UpdateMarkerPulseWidthObjects()
        {
            mkrPulseWidthIncrement = GetMarkerPulseWidthIncrement();    // In seconds
            mkrPulseWidthMax = GetMarkerPulseWidthMax();                // In seconds
            UpdateIncrement(mkr1PulseWidth, mkrPulseWidthIncrement);
            UpdateIncrement(mkr2PulseWidth, mkrPulseWidthIncrement);
            UpdateIncrement(mkr3PulseWidth, mkrPulseWidthIncrement);
            UpdateIncrement(mkr4PulseWidth, mkrPulseWidthIncrement);
            UpdateIncrement(mkr5PulseWidth, mkrPulseWidthIncrement);
            UpdateIncrement(mkr6PulseWidth, mkrPulseWidthIncrement);

            UpdateMax(mkr1PulseWidth, mkrPulseWidthMax);
            UpdateMax(mkr2PulseWidth, mkrPulseWidthMax);
            UpdateMax(mkr3PulseWidth, mkrPulseWidthMax);
            UpdateMax(mkr4PulseWidth, mkrPulseWidthMax);
            UpdateMax(mkr5PulseWidth, mkrPulseWidthMax);
            UpdateMax(mkr6PulseWidth, mkrPulseWidthMax);
        }

        /// <summary>
        /// Converts seconds to nanoseconds, so 1.25e-9 s becomes an increment of 1.25. A value too
        /// large for decimal, or NaN, throws OverflowException in the cast.
        /// </summary>
        private void UpdateIncrement(NumericUpDown obj, double increment)
        {
            obj.Increment = (decimal) (increment * 1000000000);        // incr is in nano sec by definition.
        }

        /// <summary>
        /// Uses the same scaling as UpdateIncrement. NumericUpDown moves Minimum and Value down if
        /// they sit above the new maximum.
        /// </summary>
        private void UpdateMax(NumericUpDown obj, double max)
        {
            obj.Maximum= (decimal)(max * 1000000000);                  // max is in nano sec by definition.
        }

        /// <summary>
        /// Uses the same scaling. NumericUpDown moves Maximum and Value up if they sit below the
        /// new minimum.
        /// </summary>
        private void UpdateMin(NumericUpDown obj, double min)
        {
            obj.Minimum = (decimal)(min * 1000000000);                  // min is in nano sec by definition.
        }

        /// <summary>
        /// Sets the segment and sequence buttons from the current list selections in basic mode,
        /// and shows the predistortion setting from arb.
        /// </summary>
        private void UpdateBasicSeqPanel()
        {
            lvSegmentList.Refresh();

            btnSegRemove.Enabled = (lvSegmentList.SelectedItems.Count != 0);
            btnSegMod.Enabled = (lvSegmentList.SelectedItems.Count != 0);
            
            // Reset needs only a non-empty list, not a selection.
            btnSegReset.Enabled = (lvSegmentList.Items.Count != 0);

            lvSequenceList.Refresh();
            // Adding to the sequence depends on a selected segment, not on the sequence list.
            btnSeqAdd.Enabled = (lvSegmentList.SelectedItems.Count != 0);
            btnSeqMod.Enabled = (lvSequenceList.SelectedItems.Count != 0);
            // Moving an entry up or down needs at least two entries and a selection.
            btnSeqUp.Enabled = ((lvSequenceList.Items.Count > 1) && (lvSequenceList.SelectedItems.Count != 0));
            btnSeqDown.Enabled = ((lvSequenceList.Items.Count > 1) && (lvSequenceList.SelectedItems.Count != 0));
            btnSeqRemove.Enabled = (lvSequenceList.SelectedItems.Count != 0);
            btnSeqReset.Enabled = (lvSequenceList.Items.Count != 0);

            // Predistortion can be changed in basic mode and is shown from arb.Predistort.
            seqPredistortCheckBox.Enabled = true;
            seqPredistortCheckBox.Checked = arb.Predistort;

        }

        /// <summary>
        /// Same button rules as UpdateBasicSeqPanel, but the sequence buttons follow ddsView
        /// instead of lvSequenceList, and predistortion is forced off and disabled.
        /// </summary>
        private void UpdateDdsSeqPanel()
        {
            lvSegmentList.Refresh();

            btnSegRemove.Enabled = (lvSegmentList.SelectedItems.Count != 0);
            btnSegMod.Enabled = (lvSegmentList.SelectedItems.Count != 0);
            
            btnSegReset.Enabled = (lvSegmentList.Items.Count != 0);

            // Update the sequence list view
            ddsView.Refresh();
            btnSeqAdd.Enabled = (lvSegmentList.SelectedItems.Count != 0);
            btnSeqMod.Enabled = (ddsView.SelectedItems.Count != 0);
            btnSeqUp.Enabled = ((ddsView.Items.Count > 1) && (ddsView.SelectedItems.Count != 0));
            btnSeqDown.Enabled = ((ddsView.Items.Count > 1) && (ddsView.SelectedItems.Count != 0));
            btnSeqRemove.Enabled = (ddsView.SelectedItems.Count != 0);
            btnSeqReset.Enabled = (ddsView.Items.Count != 0);
            
            seqPredistortCheckBox.Enabled = false;
            seqPredistortCheckBox.Checked= false;


        }

        /// <summary>
        /// Sets the status bar text and icon. Pending errors take priority over the connection
        /// state, so an error count is shown even while connected.
        /// </summary>
        private void UpdateStatusBar()
        {
            if (arb.Errors.ErrorCount > 0)
            {
                panelText.Text = "There are " + arb.Errors.ErrorCount + " errors in the error queue.";
                panelIcon.Icon = notifyIconErrors.Icon;
                panelIcon.ToolTipText = "Double click to view error queue.";
            }
            else
            {
                if (arb.IsConnected)
                {
                    panelText.Text = "System Ready.";
                    panelIcon.Icon = notifyIconConnected.Icon;
                    panelIcon.ToolTipText = "Connected to instrument.";
                }
                else
                {
                    panelText.Text = "System not connected to Instrument";
                    panelIcon.Icon = notifyIconDisconnected.Icon;
                    panelIcon.ToolTipText = "Disconnected from instrument.";
                }
            }
        }

        /// <summary>
        /// Shows either lvSequenceList or ddsView in the same place, depending on arb.DdsMode. It
        /// renames the tab and then runs the matching panel update, so the shared sequence buttons
        /// follow the visible list.
        /// </summary>
        private void UpdateSequencePanel()
        {
            if (arb.DdsMode)
            {
                lvSequenceList.Enabled = false;
                lvSequenceList.Visible = false;
                ddsView.Enabled = true;
                ddsView.Visible = true;
                tabpageSequencer.Text = "DDS Sequencer";
                UpdateDdsSeqPanel();
            }
            else
            {
                lvSequenceList.Enabled = true;
                lvSequenceList.Visible = true;
                ddsView.Enabled = false;
                ddsView.Visible = false;
                tabpageSequencer.Text = "Sequencer";
                UpdateBasicSeqPanel();
            }
        }

        /// <summary>
        /// Returns at once outside DDS mode. Otherwise it refreshes the DDS input dialog from the
        /// current clock settings and loads ddsList into ddsView.
        /// </summary>
        private void UpdateDdsSequenceTable(double clkChgRatio)
        {
            double oldSampleRate;

            if (arb.DdsMode == false)
                return ; // Do nothing if we aren't in DDS mode

            oldSampleRate = arb.SampleClockFreq;

            // Update dlgDdsInput dialog.
            UpdateDdsInputDialog();
            // Replaces the packets shown in ddsView with the contents of ddsList.
            ddsView.ReplacePackets(ddsList);

        }

        /// <summary>
        /// Redraws every panel from arb. The status bar is updated last, after the other panels.
        /// </summary>
        private void UpdateAllScreenObjects()
        {
            UpdatePlayModePanel();

            UpdateOutputPanel();

            UpdateMarkerPanel();
            
            UpdateTriggerPanel();

            UpdateSequencePanel();
            
            UpdateClockPanel();

            UpdateStatusBar();
        }

        private void DisableQuickPlayBtn()
        {
            btnQuickPlay.Enabled = false;
        }

        private void EnableQuickPlayBtn()
        {
            btnQuickPlay.Enabled = true;
        }

        /// <summary>
        /// Selects the CH1 filter that the full-rate flag marks as false, then redraws. Unlike
        /// picOutputFilterCH1_Click, this sets the value outright instead of toggling it.
        /// </summary>
        private void picOutputFilter250CH1_Click(object sender, EventArgs e)
        {
            arb.OutputCh1FullRateFilter = false;
            UpdateOutputPanel();
        }

        /// <summary>
        /// Selects the CH1 full-rate filter outright.
        /// </summary>
        private void picOutputFilter500CH1_Click(object sender, EventArgs e)
        {
            arb.OutputCh1FullRateFilter = true;
            UpdateOutputPanel();
        }


        /// <summary>
        /// Toggles the CH1 filter choice. A double click runs this twice and returns to the
        /// starting setting.
        /// </summary>
        private void picOutputFilterCH1_Click(object sender, EventArgs e)
        {
            arb.OutputCh1FullRateFilter = !arb.OutputCh1FullRateFilter;
            UpdateOutputPanel();
        }

        /// <summary>
        /// Toggles whether CH1 output goes through the filter.
        /// </summary>
        private void picOutputBypassCH1_Click(object sender, System.EventArgs e)
        {
            arb.OutputCh1Filtered = !arb.OutputCh1Filtered;
            UpdateOutputPanel();
        }

        /// <summary>
        /// Toggles the CH1 output on or off.
        /// </summary>
        private void picOutputPosCH1_Click(object sender, System.EventArgs e)
        {
            arb.OutputCh1Enabled = !arb.OutputCh1Enabled;
            UpdateOutputPanel();
        }

        /// <summary>
        /// Differential becomes true only when the picture's Tag is the string "up". Any other Tag,
        /// including null, gives false. The picture is then redrawn by UpdateOutputPanel.
        /// </summary>
        private void picOutputNegCH1_Click(object sender, System.EventArgs e)
        {
            arb.OutputCh1Differential = ((string)picOutputNegCH1.Tag == "up");
            UpdateOutputPanel();
        }

        /// <summary>
        /// Toggles the CH1 amplifier flag.
        /// </summary>
        private void cbActiveAmpCH1_Click(object sender, System.EventArgs e)
        {
            arb.OutputCh1Amplified = !arb.OutputCh1Amplified;
            UpdateOutputPanel();
        }

        /// <summary>
        /// CH2 version of picOutputFilter250CH1_Click: sets the full-rate flag to false.
        /// </summary>
        private void picOutputFilter250CH2_Click(object sender, EventArgs e)
        {
            arb.OutputCh2FullRateFilter = false;
            UpdateOutputPanel();
        }

        /// <summary>
        /// CH2 version of picOutputFilter500CH1_Click: sets the full-rate flag to true.
        /// </summary>
        private void picOutputFilter500CH2_Click(object sender, EventArgs e)
        {
            arb.OutputCh2FullRateFilter = true;
            UpdateOutputPanel();
        }


        /// <summary>
        /// Toggles the CH2 filter choice.
        /// </summary>
        private void picOutputFilterCH2_Click(object sender, EventArgs e)
        {
            arb.OutputCh2FullRateFilter = !arb.OutputCh2FullRateFilter;
            UpdateOutputPanel();
        }

        /// <summary>
        /// Toggles whether CH2 output goes through the filter.
        /// </summary>
        private void picOutputBypassCH2_Click(object sender, System.EventArgs e)
        {
            arb.OutputCh2Filtered = !arb.OutputCh2Filtered;
            UpdateOutputPanel();
        }

        /// <summary>
        /// Toggles the CH2 output on or off.
        /// </summary>
        private void picOutputPosCH2_Click(object sender, System.EventArgs e)
        {
            arb.OutputCh2Enabled = !arb.OutputCh2Enabled;
            UpdateOutputPanel();
        }

        /// <summary>
        /// Same Tag rule as the CH1 handler: only "up" turns differential on.
        /// </summary>
        private void picOutputNegCH2_Click(object sender, System.EventArgs e)
        {
            arb.OutputCh2Differential = ((string)picOutputNegCH2.Tag == "up");
            UpdateOutputPanel();
        }

        /// <summary>
        /// Toggles the CH2 amplifier flag.
        /// </summary>
        private void cbActiveAmpCH2_Click(object sender, System.EventArgs e)
        {
            arb.OutputCh2Amplified = !arb.OutputCh2Amplified;
            UpdateOutputPanel();
        }

        /// <summary>
        /// Copies the spinner's decimal value to arb as a double on click. A change made without
        /// clicking the spinner does not pass through this handler.
        /// </summary>
        private void numericUDGainCH1_Click(object sender, System.EventArgs e)
        {
            arb.OutputCh1Gain = (double)numericUDGainCH1.Value;
            UpdateOutputPanel();
        }
    }


}
