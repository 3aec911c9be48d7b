/*
 * Runs startup for the main form and the controls that push trigger, marker, clock and
 * interpolation settings to arb. On load it offers a connection through openArb, caches delay and
 * pulse-width limits into fields, clears the four trigger assignments, reads the interpolation
 * range and refreshes the panels. Each delay and pulse-width handler returns early while
 * updatingPanels is set, clamps the control's nanosecond value against the cached limits, and
 * sends the value to arb in seconds. A new external clock frequency reloads those limits, and a
 * new interpolation ratio rewrites the clock and ratio of each packet in ddsList before ddsView is
 * redrawn.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace N6030_Control_Utility {
    public partial class formMain : System.Windows.Forms.Form {

        /// <summary>
        /// The text box holds the ratio itself and the track bar holds its base-2 exponent. Setting
        /// 8 shows "8" and puts the bar at 3; a ratio that is not a power of two is rounded, so 6
        /// (log2 about 2.58) puts the bar at 3.
        /// </summary>
        public int InterpolationRatio
        {
            get
            {
                // Text that is not an integer makes Convert.ToInt32 throw FormatException.
                return (System.Convert.ToInt32(interpolRateValue.Text));
            }
            set
            {
                interpolRateValue.Text = System.Convert.ToString(value);
                // The exponent must lie within the track bar's Minimum and Maximum, or assigning
                // Value throws ArgumentOutOfRangeException.
                interpolationTrackBar.Value = System.Convert.ToInt32(Math.Log(value, 2.0));
            }
        }

        private void formMain_Load(object sender, System.EventArgs e)
        {
            // The form is made visible first, so the connection dialog opens over it as its owner.
            Visible = true;
            DialogResult result = openArb.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                panelText.Text = "Initializing Arb...";
                Cursor = Cursors.WaitCursor;
                // The wait cursor stays on through the UI setup below and is restored only at the
                // end of the method.
                ConnectArb(openArb.Address, openArb.Options, openArb.ddsWant);
                Cursor = Cursors.WaitCursor;
                panelText.Text = "Initializing UI...";
                Refresh();
            }
            else
            {
                // Without a connection, the title and instrument labels are cleared; the set-up
                // steps below run in both branches.
                this.Text = "N8241 Control Utility - Not Connected";
                lblInstrAddr.Text = "Not Connected";
                lblInstrSerNum.Text = "";
                lblInstrFirmwareVersion.Text = "";
                listbxEnabledOptions.Items.Clear();
            }

            // The ValueChanged handlers clamp against these cached limits and increments, so they
            // are filled before the panels are updated for editing.
            trigDelayIncrement = GetTriggerDelayIncrement();
            mkrDelayIncrement = GetMarkerDelayIncrement();
            mkrPulseWidthIncrement = GetMarkerPulseWidthIncrement();
            trigDelayMax = GetTriggerDelayMax();
            mkrDelayMax = GetMarkerDelayMax();
            mkrDelayMin = GetMarkerDelayMin();
            mkrPulseWidthMax = GetMarkerPulseWidthMax();
            // Start, Resume, Hold and Stop are each assigned 0 at every load.
            arb.SetTriggerAssignment(TriggerAssignments.Start, 0);
            arb.SetTriggerAssignment(TriggerAssignments.Resume, 0);
            arb.SetTriggerAssignment(TriggerAssignments.Hold, 0);
            arb.SetTriggerAssignment(TriggerAssignments.Stop, 0);

            // The minimum and maximum are filled through ref arguments, and the current ratio is
            // then pushed through the InterpolationRatio setter so the text and track bar match
            // the instrument.
            arb.GetInterpolationRatioMinMax(ref interpolationRatioMin, ref interpolationRatioMax);
            InterpolationRatio = arb.InterpolationRatio;

            // ddsList starts empty at each load; ddsClockRelatedUpdate walks it whenever the clock
            // or interpolation changes.
            ddsList = new ArrayList();

            Refresh();
            // In DDS mode each of the six marker source combo boxes gets its DDS marker entries.
            if (arb.DdsMode)
            {
                addDdsMarker(comboBoxMarkerSource1);
                addDdsMarker(comboBoxMarkerSource2);
                addDdsMarker(comboBoxMarkerSource3);
                addDdsMarker(comboBoxMarkerSource4);
                addDdsMarker(comboBoxMarkerSource5);
                addDdsMarker(comboBoxMarkerSource6);
            }
            UpdateDdsInputDialog();
            UpdateAllScreenObjects();

            Cursor = Cursors.Default;
            this.Refresh();
        }

        /// <summary>
        /// The control works in nanoseconds and the limits in seconds. With mkrDelayMax at 2e-6 s,
        /// entering 3000 gives 3e-6 s, which is too large, so Value becomes 2000. That assignment
        /// raises ValueChanged again, and the nested call sends the clamped value before this call
        /// sends it once more. Marker 5 is index 4.
        /// </summary>
        private void mkr5Delay_ValueChanged(object sender, System.EventArgs e)
        {
            if (updatingPanels) return;
            if(mkrDelayMax < Convert.ToDouble(mkr5Delay.Value)*1.0e-9)
                mkr5Delay.Value = Convert.ToDecimal(mkrDelayMax*1.0e9);
            else if(mkrDelayMin > Convert.ToDouble(mkr5Delay.Value)*1.0e-9)
                mkr5Delay.Value = Convert.ToDecimal(mkrDelayMin*1.0e9);
            arb.SetMarkerDelay(4, Convert.ToDouble(mkr5Delay.Value)*1.0e-9);
        }

        /// <summary>
        /// Marker 6 is index 5, with the same clamping and the same nested ValueChanged call.
        /// </summary>
        private void mkr6Delay_ValueChanged(object sender, System.EventArgs e)
        {
            if (updatingPanels) return;
            if(mkrDelayMax < Convert.ToDouble(mkr6Delay.Value)*1.0e-9)
                mkr6Delay.Value = Convert.ToDecimal(mkrDelayMax*1.0e9);
            else if(mkrDelayMin > Convert.ToDouble(mkr6Delay.Value)*1.0e-9)
                mkr6Delay.Value = Convert.ToDecimal(mkrDelayMin*1.0e9);
            arb.SetMarkerDelay(5, Convert.ToDouble(mkr6Delay.Value)*1.0e-9);
        }

        /// <summary>
        /// Pulse width is compared in nanoseconds as decimal. Its floor is one width increment
        /// rather than zero and its ceiling is mkrPulseWidthMax. Marker 4 is index 3.
        /// </summary>
        private void mkr4PulseWidth_ValueChanged(object sender, System.EventArgs e)
        {
            if (updatingPanels) return;
            if(mkr4PulseWidth.Value < Convert.ToDecimal(mkrPulseWidthIncrement*1.0e9))
                mkr4PulseWidth.Value = Convert.ToDecimal(mkrPulseWidthIncrement*1.0e9);
            else if(mkr4PulseWidth.Value > Convert.ToDecimal(mkrPulseWidthMax*1.0e9))
                mkr4PulseWidth.Value = Convert.ToDecimal(mkrPulseWidthMax*1.0e9);
            arb.SetMarkerPulseWidth(3, Convert.ToDouble(mkr4PulseWidth.Value)*1.0e-9);
        }

        /// <summary>
        /// Marker 5 is index 4, with the same bounds as marker 4.
        /// </summary>
        private void mkr5PulseWidth_ValueChanged(object sender, System.EventArgs e)
        {
            if (updatingPanels) return;
            if (mkr5PulseWidth.Value < Convert.ToDecimal(mkrPulseWidthIncrement*1.0e9))
                mkr5PulseWidth.Value = Convert.ToDecimal(mkrPulseWidthIncrement*1.0e9);
            else if(mkr5PulseWidth.Value > Convert.ToDecimal(mkrPulseWidthMax*1.0e9))
                mkr5PulseWidth.Value = Convert.ToDecimal(mkrPulseWidthMax*1.0e9);
            arb.SetMarkerPulseWidth(4, Convert.ToDouble(mkr5PulseWidth.Value)*1.0e-9);
        }

        /// <summary>
        /// Marker 6 is index 5, with the same bounds as marker 4.
        /// </summary>
        private void mkr6PulseWidth_ValueChanged(object sender, System.EventArgs e)
        {
            if (updatingPanels) return;
            if(mkr6PulseWidth.Value < Convert.ToDecimal(mkrPulseWidthIncrement*1.0e9))
                mkr6PulseWidth.Value = Convert.ToDecimal(mkrPulseWidthIncrement*1.0e9);
            else if(mkr6PulseWidth.Value > Convert.ToDecimal(mkrPulseWidthMax*1.0e9))
                mkr6PulseWidth.Value = Convert.ToDecimal(mkrPulseWidthMax*1.0e9);
            arb.SetMarkerPulseWidth(5, Convert.ToDouble(mkr6PulseWidth.Value)*1.0e-9);
        }

        /// <summary>
        /// Trigger delay is kept within 0 and trigDelayMax in nanoseconds, then sent in seconds.
        /// Trigger 1 is index 0.
        /// </summary>
        private void trig1Delay_ValueChanged(object sender, System.EventArgs e)
        {
            if (updatingPanels) return;
            if(trig1Delay.Value < 0)
                trig1Delay.Value = 0;
            else if(trig1Delay.Value > Convert.ToDecimal(trigDelayMax*1.0e9))
                trig1Delay.Value = Convert.ToDecimal(trigDelayMax*1.0e9);
            arb.SetTriggerDelay(0, Convert.ToDouble(trig1Delay.Value)*1.0e-9);
        }

        /// <summary>
        /// Trigger 2 is index 1.
        /// </summary>
        private void trig2Delay_ValueChanged(object sender, System.EventArgs e)
        {
            if (updatingPanels) return;
            if(trig2Delay.Value < 0)
                trig2Delay.Value = 0;
            else if(trig2Delay.Value > Convert.ToDecimal(trigDelayMax*1.0e9))
                trig2Delay.Value = Convert.ToDecimal(trigDelayMax*1.0e9);
            arb.SetTriggerDelay(1, Convert.ToDouble(trig2Delay.Value)*1.0e-9);
        }

        /// <summary>
        /// Trigger 3 is index 2.
        /// </summary>
        private void trig3Delay_ValueChanged(object sender, System.EventArgs e)
        {
            if (updatingPanels) return;
            if(trig3Delay.Value < 0)
                trig3Delay.Value = 0;
            else if(trig3Delay.Value > Convert.ToDecimal(trigDelayMax*1.0e9))
                trig3Delay.Value = Convert.ToDecimal(trigDelayMax*1.0e9);
            arb.SetTriggerDelay(2, Convert.ToDouble(trig3Delay.Value)*1.0e-9);
        }

        /// <summary>
        /// Trigger 4 is index 3.
        /// </summary>
        private void trig4Delay_ValueChanged(object sender, System.EventArgs e)
        {
            if (updatingPanels) return;
            if(trig4Delay.Value < 0)
                trig4Delay.Value = 0;
            else if(trig4Delay.Value > Convert.ToDecimal(trigDelayMax*1.0e9))
                trig4Delay.Value = Convert.ToDecimal(trigDelayMax*1.0e9);
            arb.SetTriggerDelay(3, Convert.ToDouble(trig4Delay.Value)*1.0e-9);
        }

        /// <summary>
        /// Trigger 6 is index 5.
        /// </summary>
        private void trig6Delay_ValueChanged(object sender, System.EventArgs e)
        {
            if (updatingPanels) return;
            if(trig6Delay.Value < 0)
                trig6Delay.Value = 0;
            else if(trig6Delay.Value > Convert.ToDecimal(trigDelayMax*1.0e9))
                trig6Delay.Value = Convert.ToDecimal(trigDelayMax*1.0e9);
            arb.SetTriggerDelay(5, Convert.ToDouble(trig6Delay.Value)*1.0e-9);
        }

        #region Button Events triggered methods

        private void comboBoxTrigSrc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (updatingPanels) return;
            // The combo box's displayed text is passed as the source, with 1 as the first
            // argument.
            arb.SetLxiTrigSrc(1, comboBoxTrigSrc.Text);
        }

        /// <summary>
        /// The selected index is stored as the mode, and the clock, trigger and marker panels are
        /// redrawn in that order. This handler has no updatingPanels check, so it also runs when
        /// code changes the selection.
        /// </summary>
        private void syncClockModeCBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            arb.SyncClockMode = syncClockModeCBox.SelectedIndex;
            UpdateClockPanel();
            UpdateTriggerPanel();
            UpdateMarkerPanel();
            if (arb.SyncClockMode == SyncClockMode.Master) {
                // The setup dialog is created on first use and kept. It opens only while its
                // ShowMe flag is set.
                if (syncSetupDlg == null) syncSetupDlg = new SyncSetupDialog();
                if (syncSetupDlg.ShowMe) syncSetupDlg.ShowDialog();
            } else if (arb.SyncClockMode == SyncClockMode.Slave) {
                btnSequencePlay.Text = "Arm";
                btnQuickPlay.Text = "Arm";
            }
        }

        private void numericUDClockExtClkFreq_ValueChanged(object sender, System.EventArgs e)
        {
            // The control is in MHz and arb reports Hz, so 100 becomes 1.0e8 before comparing. The
            // verification runs only when the two differ.
            if(((1.0e6)*Convert.ToDouble(numericUDClockExtClkFreq.Value)) != arb.ClockExtSampleClockFreq)
                extClkChangeVerify();
            // The limits are read again from arb right after a clock change, because every delay
            // and pulse-width handler clamps against them.
            trigDelayIncrement = arb.GetTriggerDelayIncrement();
            mkrDelayIncrement = arb.GetMarkerDelayIncrement();
            mkrPulseWidthIncrement = arb.GetMarkerPulseWidthIncrement();
            trigDelayMax = arb.GetTriggerDelayMax();
            mkrDelayMax = arb.GetMarkerDelayMax();
            mkrDelayMin = arb.GetMarkerDelayMin();
            mkrPulseWidthMax = arb.GetMarkerPulseWidthMax();
            processClockFrequencyChange();
        }

        private void intClkOutUp_Click(object sender, System.EventArgs e)
        {
            // Reuses the sample clock picture's click handler.
            picClockSample_Click(sender, e);
        }

        private void syncClkOutUp_Click(object sender, System.EventArgs e)
        {
            // Flips the current state and redraws the switch so it matches.
            arb.SyncClkOut = !arb.SyncClkOut;
            UpdateSyncClkOutSwitch();
        }

        private void seqPredistortCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            arb.Predistort = seqPredistortCheckBox.Checked;
            // Keeps cbPredistort's check state in step with the sequencer's box.
            cbPredistort.Checked =  seqPredistortCheckBox.Checked;
        }

        private void btnSequenceStop_Click(object sender, System.EventArgs e)
        {
            // When CheckForStop returns false, nothing is stopped and no message is shown.
            if (!arb.CheckForStop()) return;
            if (!arb.Stop())
                MessageBox.Show(arb.Errors.LastErrorMsg, "Could not stop playing waveforms",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

        }

        private void tabpageSequencer_Click(object sender, System.EventArgs e) {
            // Redraws whichever sequencer panel fits the current mode.
            if (arb.DdsMode) UpdateDdsSeqPanel();
            else UpdateBasicSeqPanel();
        }

        private void btnDdsSequenceStart_Click(object sender, System.EventArgs e) {
            if (arb.DdsScenarioReady) {
                // A slave module cannot start playback itself, so a message gives the button order
                // and nothing is played.
                if (arb.SyncClockMode == SyncClockMode.Slave) {
                    MessageBox.Show("To play a dds sequence on a slave module, press: Arm on " +
                        "the slave module, Arm on the master module, Play on the master " +
                        "module.", "Button Inoperative in Slave Sync Mode",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Play and Stop are hidden and disabled while PlayDdsScenario runs, then restored
                // afterwards.
                btnSequencePlay.Enabled = false;
                btnSequencePlay.Visible = false;
                btnSequenceStop.Enabled = false;
                btnSequenceStop.Visible = false;
                arb.PlayDdsScenario();
                btnSequencePlay.Enabled = true;
                btnSequencePlay.Visible = true;
                btnSequenceStop.Enabled = true;
                btnSequenceStop.Visible = true;
            } else {
                // With no scenario ready, the arm dialog is created once and shown only while its
                // ShowMe flag is set.
                if (ddsArmDlg == null) ddsArmDlg = new DdsArmDialog();
                if (ddsArmDlg.ShowMe) ddsArmDlg.ShowDialog();
            }
        }
        #endregion

        private void interpolationTrackBar_Scroll(object sender, System.EventArgs e)
        {
            int interpolationRatio = arb.InterpolationRatio;
            // Track bar position p becomes the ratio 2^p, so 3 shows "8". The text is then parsed
            // back to an int and sent to arb.
            interpolRateValue.Text = System.Convert.ToString(Math.Pow(2.0, Convert.ToDouble(interpolationTrackBar.Value)));
            arb.InterpolationRatio = System.Convert.ToInt32(interpolRateValue.Text);
            interpolationRatioChanged();
        }

        private void interpolationRatioChanged() {
            // The marker panel is refreshed first, then every DDS packet is updated to the new
            // ratio.
            UpdateMarkerPanel();
            ddsClockRelatedUpdate();
        }

        private void ddsClockRelatedUpdate() {
            // Each item is cast to DdsPacket, so any other object in ddsList throws
            // InvalidCastException. Each packet takes arb's current sample clock and interpolation
            // ratio.
            foreach (Object o in ddsList) {
                DdsPacket pkt = (DdsPacket) o;
                pkt.ClockFreq = arb.SampleRateClock;
                pkt.Interpolation = arb.InterpolationRatio;
            }
            // The whole list replaces the view's packets before the view is redrawn.
            ddsView.ReplacePackets(ddsList);
            ddsView.Refresh();
        }

        private void labelSampleClock_Click(object sender, System.EventArgs e) {
        }
    }
}
