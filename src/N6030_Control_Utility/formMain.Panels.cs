/*
 * Copies the settings held by arb into the controls of the output, marker, trigger and clock tabs.
 * Each Update*Panel method sets updatingPanels for as long as it writes controls, then restores
 * the value it found rather than clearing it, so an update made while another is running leaves
 * the flag set. ShowValue and ShowIndex do the writing: they fit each value into the control's
 * range, or skip it, instead of letting the control throw.
 */
using System;
using System.Windows.Forms;

namespace N6030_Control_Utility
{
	/// <summary>
	/// Panel updates: show the settings held by arb in the tabs' controls.
	/// </summary>
	public partial class formMain : System.Windows.Forms.Form
	{
        /*
         * ShowValue()
         * */
        private void ShowValue(NumericUpDown box, double value)
        {
            // A NaN value leaves the box showing whatever it showed before.
            if (double.IsNaN(value))
                return;
            // Clamped as a double first, because casting a double beyond decimal's range (for
            // example 1e30 or infinity) to decimal throws OverflowException; with Maximum 100, a
            // value of 1e30 becomes 100.
            decimal d = (decimal)Math.Max((double)box.Minimum, Math.Min((double)box.Maximum, value));
            // Clamped again as a decimal, since the double round trip can land a hair outside
            // Minimum or Maximum, and Value throws ArgumentOutOfRangeException outside that range.
            box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, d));
        }

        /*
         * ShowIndex()
         * */
        private void ShowIndex(ComboBox box, int index)
        {
            // An index the list can't hold, such as 3 in a three-item box or a negative value,
            // clears the selection (-1) instead of throwing.
            box.SelectedIndex = (index >= 0 && index < box.Items.Count) ? index : -1;
        }

        /*
         * UpdateOutputPanel()
         * */
        private void UpdateOutputPanel()
        {
            // Saved so that the flag is put back as it was at the end, not forced to false.
            bool wasUpdating = this.updatingPanels;
            this.updatingPanels = true;

            // Each range is set before its value so that ShowValue clamps against the module's
            // current limits. Narrowing Minimum or Maximum can itself move Value into the new
            // range, which happens while the flag is still set.
            this.numericUDGainCH1.Minimum = (decimal)this.arb.OutputCh1GainMin;
            this.numericUDGainCH1.Maximum = (decimal)this.arb.OutputCh1GainMax;
            this.ShowValue(this.numericUDGainCH1, this.arb.OutputCh1Gain);
            this.numericUDOffsetCH1.Minimum = (decimal)this.arb.OutputCh1OffsetMin;
            this.numericUDOffsetCH1.Maximum = (decimal)this.arb.OutputCh1OffsetMax;
            this.ShowValue(this.numericUDOffsetCH1, this.arb.OutputCh1Offset);
            this.cbActiveAmpCH1.Checked = this.arb.OutputCh1Amplified;

            this.numericUDGainCH2.Minimum = (decimal)this.arb.OutputCh2GainMin;
            this.numericUDGainCH2.Maximum = (decimal)this.arb.OutputCh2GainMax;
            this.ShowValue(this.numericUDGainCH2, this.arb.OutputCh2Gain);
            this.numericUDOffsetCH2.Minimum = (decimal)this.arb.OutputCh2OffsetMin;
            this.numericUDOffsetCH2.Maximum = (decimal)this.arb.OutputCh2OffsetMax;
            this.ShowValue(this.numericUDOffsetCH2, this.arb.OutputCh2Offset);
            this.cbActiveAmpCH2.Checked = this.arb.OutputCh2Amplified;

            // "Down" is the closed switch / lower path: on, differential, through the filter, 250 MHz.
            this.picOutputPosCH1.Image = this.arb.OutputCh1Enabled ? this.picRefSPSTDown.Image : this.picRefSPSTUp.Image;
            bool diff = this.arb.OutputCh1Differential;
            this.picOutputNegCH1.Image = diff ? this.picRefSPSTDown.Image : this.picRefSPSTUp.Image;
            // Only the negative switch also records its position, as "down" or "up", in Tag.
            this.picOutputNegCH1.Tag = diff ? "down" : "up";
            this.picOutputBypassCH1.Image = this.arb.OutputCh1Filtered ? this.picRefOutputBypassDown.Image : this.picRefOutputBypassUp.Image;
            // The filter switch is reversed: true selects the Up image, unlike the other switches
            // here.
            this.picOutputFilterCH1.Image = this.arb.OutputCh1FullRateFilter ? this.picRefOutputFilterUp.Image : this.picRefOutputFilterDown.Image;

            this.picOutputPosCH2.Image = this.arb.OutputCh2Enabled ? this.picRefSPSTDown.Image : this.picRefSPSTUp.Image;
            diff = this.arb.OutputCh2Differential;
            this.picOutputNegCH2.Image = diff ? this.picRefSPSTDown.Image : this.picRefSPSTUp.Image;
            this.picOutputNegCH2.Tag = diff ? "down" : "up";
            this.picOutputBypassCH2.Image = this.arb.OutputCh2Filtered ? this.picRefOutputBypassDown.Image : this.picRefOutputBypassUp.Image;
            this.picOutputFilterCH2.Image = this.arb.OutputCh2FullRateFilter ? this.picRefOutputFilterUp.Image : this.picRefOutputFilterDown.Image;

            this.cbPredistort.Checked = this.arb.Predistort;

            this.updatingPanels = wasUpdating;
        }

        /*
         * UpdateMarkerPanel()
         * */
        private void UpdateMarkerPanel()
        {
            bool wasUpdating = this.updatingPanels;
            this.updatingPanels = true;

            // The four arrays are parallel: element i of each belongs to marker i+1, and i is the
            // zero-based index passed to the arb getters.
            ComboBox[] sources = { this.comboBoxMarkerSource1, this.comboBoxMarkerSource2, this.comboBoxMarkerSource3,
                                   this.comboBoxMarkerSource4, this.comboBoxMarkerSource5, this.comboBoxMarkerSource6 };
            PictureBox[] inverts = { this.picMarkerInvM1, this.picMarkerInvM2, this.picMarkerInvM3,
                                     this.picMarkerInvM4, this.picMarkerInvM5, this.picMarkerInvM6 };
            NumericUpDown[] delays = { this.mkr1Delay, this.mkr2Delay, this.mkr3Delay,
                                       this.mkr4Delay, this.mkr5Delay, this.mkr6Delay };
            NumericUpDown[] widths = { this.mkr1PulseWidth, this.mkr2PulseWidth, this.mkr3PulseWidth,
                                       this.mkr4PulseWidth, this.mkr5PulseWidth, this.mkr6PulseWidth };

            // Ranges as processClockFrequencyChange sets them (they follow clock, interpolation, sync and burst).
            this.UpdateMarkerDelayObjects();
            // In DDS mode the separate delay ranges of markers 1 to 4 are refreshed as well.
            if (this.arb.DdsMode)
            {
                this.UpdateMarker1DelayObjects();
                this.UpdateMarker2DelayObjects();
                this.UpdateMarker3DelayObjects();
                this.UpdateMarker4DelayObjects();
            }
            this.UpdateMarkerPulseWidthObjects();

            for (int i = 0; i < sources.Length; i++)
            {
                this.ShowIndex(sources[i], this.arb.GetMarkerAssignment(i));
                inverts[i].Image = this.arb.GetMarkerInverted(i) ? this.picRefInverterDown.Image : this.picRefInverterUp.Image;
                // arb keeps delays and widths in seconds and the boxes show nanoseconds: 2.5e-9 s
                // shows as 2.5.
                this.ShowValue(delays[i], this.arb.GetMarkerDelay(i) * 1E9);
                this.ShowValue(widths[i], this.arb.GetMarkerPulseWidth(i) * 1E9);
            }

            // These LXI sources are numbered from 1. FindStringExact returns -1 for text the list
            // doesn't contain, which leaves the box without a selection.
            this.comboBoxBPMkrSource1.SelectedIndex = this.comboBoxBPMkrSource1.FindStringExact(this.arb.GetLxiMarkerEventSrc(1));
            this.comboBoxBPMkrSource2.SelectedIndex = this.comboBoxBPMkrSource2.FindStringExact(this.arb.GetLxiMarkerEventSrc(2));

            this.UpdateMarkerPanelEnables();
            this.updatingPanels = wasUpdating;

            // Outside the guard: a shown pulse width below the minimum is raised and written through its handler.
            this.CoupleMarkerPulseWidths();
        }

        /*
         * UpdateTriggerPanel()
         * */
        private void UpdateTriggerPanel()
        {
            bool wasUpdating = this.updatingPanels;
            this.updatingPanels = true;

            // Maps each control set to a trigger id: T1 to T4 are ids 0 to 3, and T6 is id 5. Id 4
            // has no controls in this panel.
            int[] ids = { 0, 1, 2, 3, 5 };
            PictureBox[] inverts = { this.picTriggerInvT1, this.picTriggerInvT2, this.picTriggerInvT3,
                                     this.picTriggerInvT4, this.picTriggerInvT6 };
            NumericUpDown[] delays = { this.trig1Delay, this.trig2Delay, this.trig3Delay,
                                       this.trig4Delay, this.trig6Delay };

            this.UpdateTriggerDelayObjects();
            for (int i = 0; i < ids.Length; i++)
            {
                inverts[i].Image = this.arb.GetTriggerInverted(ids[i]) ? this.picRefInverterDown.Image : this.picRefInverterUp.Image;
                // Seconds are shown as nanoseconds, as for the markers.
                this.ShowValue(delays[i], this.arb.GetTriggerDelay(ids[i]) * 1E9);
            }

            this.ShowValue(this.numericUDTriggerThdA, this.arb.TriggerThresholdA);
            this.ShowValue(this.numericUDTriggerThdB, this.arb.TriggerThresholdB);

            // Indexed by TriggerAssignments; the last three are DDS scenario triggers.
            ComboBox[] assignments = { this.startTrigCBox, this.resumeTrigCBox, this.holdTrigCBox, this.stopTrigCBox,
                                       this.scenJumpTrigCBox, this.wfmAdvTrigCBox, this.scenAdvTrigCBox };
            bool dds = this.arb.DdsMode;
            // Outside DDS mode only Start through Stop (0 to 3) are read. The three scenario boxes
            // keep their old selection and are disabled below.
            int last = dds ? TriggerAssignments.ScenAdvance : TriggerAssignments.Stop;
            for (int t = TriggerAssignments.Start; t <= last; t++)
            {
                this.ShowIndex(assignments[t], this.arb.GetTriggerAssignment(t));
            }
            // The start trigger can be chosen only while sync is Disabled, the mode that
            // SyncClockMode.Supported names.
            this.startTrigCBox.Enabled = (this.arb.SyncClockMode == SyncClockMode.Supported);
            this.scenJumpTrigCBox.Enabled = dds;
            this.scenJumpTrigLabel.Enabled = dds;
            this.wfmAdvTrigCBox.Enabled = dds;
            this.wfmAdvTrigLabel.Enabled = dds;
            this.scenAdvTrigCBox.Enabled = dds;
            this.scenAdvTrigLabel.Enabled = dds;

            this.comboBoxTrigSrc.SelectedIndex = this.comboBoxTrigSrc.FindStringExact(this.arb.GetLxiTrigSrc(1));

            this.updatingPanels = wasUpdating;
        }

        /*
         * UpdateClockPanel()
         * */
        private void UpdateClockPanel()
        {
            bool wasUpdating = this.updatingPanels;
            this.updatingPanels = true;

            this.UpdateClockExtRef();
            this.picClockSample.Image = this.arb.ClockExtSampleClock ? this.spstDown.Image : this.spstUp.Image;
            // Hz are shown as MHz: 100e6 shows as 100.
            this.ShowValue(this.numericUDClockExtClkFreq, this.arb.ClockExtSampleClockFreq / 1E6);

            // Its handler doesn't look at updatingPanels (and opens the sync dialog): detach it while showing the mode.
            this.syncClockModeCBox.SelectedIndexChanged -= new EventHandler(this.syncClockModeCBox_SelectedIndexChanged);
            this.ShowIndex(this.syncClockModeCBox, this.arb.SyncClockMode);
            this.syncClockModeCBox.SelectedIndexChanged += new EventHandler(this.syncClockModeCBox_SelectedIndexChanged);

            this.UpdateSyncIn();
            this.UpdateSyncClkOutSwitch();
            this.UpdateIntClkOutSwitch();

            bool dds = this.arb.DdsMode;
            this.interpolationRateLabel.Visible = dds;
            this.interpolRateValue.Visible = dds;
            this.interpolationTrackBar.Visible = dds;
            if (dds)
            {
                // The track bar works in powers of two, so min 1 and max 8 give positions 0 to 3.
                // Raising min to at least 1 keeps Math.Log from receiving zero or a negative
                // number, and max is never allowed below min.
                int min = Math.Max(1, this.interpolationRatioMin);
                int max = Math.Max(min, this.interpolationRatioMax);
                this.interpolationTrackBar.Minimum = (int)Math.Round(Math.Log(min, 2.0));
                this.interpolationTrackBar.Maximum = (int)Math.Round(Math.Log(max, 2.0));
                // The module's ratio is clamped into [min, max] before it is handed to the form's
                // InterpolationRatio property.
                this.InterpolationRatio = Math.Max(min, Math.Min(max, this.arb.InterpolationRatio));
            }

            this.updatingPanels = wasUpdating;
        }

        /*
         * UpdateClockExtRef()
         * */
        private void UpdateClockExtRef()
        {
            // As in the other switch pictures, true (the external reference here) shows the Down
            // image.
            this.picClockRef.Image = this.arb.ClockExtRef ? this.spstDown.Image : this.spstUp.Image;
        }

        /*
         * UpdateSyncClkOutSwitch()
         * */
        private void UpdateSyncClkOutSwitch()
        {
            this.syncClkOutUp.Image = this.arb.SyncClkOut ? this.spstDown.Image : this.spstUp.Image;
        }

        /*
         * UpdateIntClkOutSwitch()
         * */
        private void UpdateIntClkOutSwitch()
        {
            this.intClkOutUp.Image = this.arb.IntClkOut ? this.spstDown.Image : this.spstUp.Image;
        }
	}
}
