/*
 * Turns edits on the main form's output, clock, marker, trigger, play-mode, QuickPlay and
 * segment-list controls into writes on the shared arb object, then redraws the affected panels
 * from arb. Most numeric boxes commit their value on Click, on Leave and on Enter (key code 13),
 * so stepping, tabbing away and typing all reach arb the same way. Values are converted between
 * the GUI's units (MHz, ns) and arb's base units (Hz, s) with factors of 1E6 and 1E9. The
 * updatingPanels flag must be raised while panels are refreshed from code so that the combo-box
 * change handlers do not write the refreshed values back into arb. Clock changes fan out through
 * processClockFrequencyChange, which refreshes every trigger, marker delay and pulse-width control
 * that depends on the sample rate.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.IO;

namespace N6030_Control_Utility
{
	/// <summary>
	/// Summary description for formMain.
	/// </summary>
	public partial class formMain : System.Windows.Forms.Form
	{
		private void numericUDGainCH1_Leave(object sender, System.EventArgs e)
		{
			// Gain is taken from the box as a double and pushed to arb before the panel is
			// redrawn, so the panel shows what arb holds after the write.
			arb.OutputCh1Gain = Convert.ToDouble(numericUDGainCH1.Value);
			UpdateOutputPanel();
		}

		private void numericUDGainCH1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Key code 13 is the carriage return sent by Enter; other keys leave arb untouched.
			if (e.KeyChar == 13)
			{
				arb.OutputCh1Gain = Convert.ToDouble(numericUDGainCH1.Value);
				UpdateOutputPanel();
			}
		}

		private void numericUDGainCH2_Click(object sender, System.EventArgs e)
		{
			arb.OutputCh2Gain = Convert.ToDouble(numericUDGainCH2.Value);
			UpdateOutputPanel();
		}

		private void numericUDGainCH2_Leave(object sender, System.EventArgs e)
		{
			arb.OutputCh2Gain = Convert.ToDouble(numericUDGainCH2.Value);
			UpdateOutputPanel();
		}

		private void numericUDGainCH2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				arb.OutputCh2Gain = Convert.ToDouble(numericUDGainCH2.Value);
				UpdateOutputPanel();
			}
		}

		private void numericUDOffsetCH1_Click(object sender, System.EventArgs e)
		{
			arb.OutputCh1Offset = Convert.ToDouble(numericUDOffsetCH1.Value );
			UpdateOutputPanel();
		}

		private void numericUDOffsetCH1_Leave(object sender, System.EventArgs e)
		{
			arb.OutputCh1Offset = Convert.ToDouble(numericUDOffsetCH1.Value );
			UpdateOutputPanel();
		}

		private void numericUDOffsetCH1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				arb.OutputCh1Offset = Convert.ToDouble(numericUDOffsetCH1.Value );
				UpdateOutputPanel();
			}
		}

		private void numericUDOffsetCH2_Click(object sender, System.EventArgs e)
		{
			arb.OutputCh2Offset = Convert.ToDouble(numericUDOffsetCH2.Value );
			UpdateOutputPanel();
		}

		private void numericUDOffsetCH2_Leave(object sender, System.EventArgs e)
		{
			arb.OutputCh2Offset = Convert.ToDouble(numericUDOffsetCH2.Value );
			UpdateOutputPanel();
		}

		private void numericUDOffsetCH2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				arb.OutputCh2Offset = Convert.ToDouble(numericUDOffsetCH2.Value );
				UpdateOutputPanel();
			}
		}

		#region Button.Click Events (Clock)
		private void picClockRef_Click(object sender, System.EventArgs e)
		{
			// Each click toggles between the external and the internal reference;
			// UpdateClockExtRef redraws from the new arb state.
			arb.ClockExtRef = !arb.ClockExtRef;
			UpdateClockExtRef();
		}

		private void picClockSample_Click(object sender, System.EventArgs e)
		{
			double freq = arb.SampleClockFreq;

			// Clicking while the external sample clock is on simply turns it off. Turning it on
			// needs a frequency, so the dialog is shown first and nothing changes unless it
			// returns OKed.
			if (arb.ClockExtSampleClock == true)
			{
				arb.ClockExtSampleClock = false;
			}
			else
			{
				extFreqDlg.Activate();
				extFreqDlg.Focus();
				extFreqDlg.ShowDialog(this);

				if (extFreqDlg.OKed)
				{
					// The box's Tag is set to "redraw" before its Value is written from code.
					numericUDClockExtClkFreq.Tag = "redraw";
					try
					{
						// NumericUpDown throws when the value is outside its Minimum/Maximum; the
						// empty catch then leaves the box at its old value, and that old value is
						// what arb receives on the next line.
						numericUDClockExtClkFreq.Value = Convert.ToDecimal( extFreqDlg.Frequency );
					}
					catch
					{ }
					// The box holds MHz and arb holds Hz, e.g. 125 in the box gives 125E6 Hz.
					arb.ClockExtSampleClockFreq = Convert.ToDouble(numericUDClockExtClkFreq.Value) * 1E6;
					arb.ClockExtSampleClock = true;
				}
			}
			// This runs on both branches, so dependent timing controls are rescaled whether the
			// clock was turned off or on.
			UpdateClockPanel();
			processClockFrequencyChange();
		}

		private void numericUDClockExtClkFreq_Click(object sender, System.EventArgs e)
		{
			// The box in MHz is scaled to Hz and compared with arb; confirmation is asked only
			// when the value really differs, e.g. 100 in the box against 100E6 in arb does nothing
			// but the refresh.
			if ( (Convert.ToDouble(numericUDClockExtClkFreq.Value) * 1E6) != arb.ClockExtSampleClockFreq )
			{
				extClkChangeVerify();
			}
			processClockFrequencyChange();
		}

		private void numericUDClockExtClkFreq_Leave(object sender, System.EventArgs e)
		{
			if ((Convert.ToDouble(numericUDClockExtClkFreq.Value) * 1E6) != arb.ClockExtSampleClockFreq)
			{
				extClkChangeVerify();
			}
			processClockFrequencyChange();
		}

		private void numericUDClockExtClkFreq_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Both tests match the same carriage-return character. Confirmation happens only on
			// Enter, but the dependent controls are refreshed on every key press.
			if (e.KeyChar == 13 || e.KeyChar == '\r')
			{
				extClkChangeVerify();
			}
			processClockFrequencyChange();
		}

		/// <summary>
		/// Refreshes every control whose meaning depends on the sample clock. Trigger delay and
		/// marker pulse width are refreshed in both modes; DDS mode needs its clock-related values
		/// and the four per-marker delay groups, other modes a single marker delay group.
		/// </summary>
		private void processClockFrequencyChange()
		{
			UpdateTriggerDelayObjects();
			if (arb.DdsMode == true)
			{
				ddsClockRelatedUpdate();
				UpdateMarker1DelayObjects();
				UpdateMarker2DelayObjects();
				UpdateMarker3DelayObjects();
				UpdateMarker4DelayObjects();
			}
			else
			{
				UpdateMarkerDelayObjects();
			}
			UpdateMarkerPulseWidthObjects();
		}

		/// <summary>
		/// The external clock is switched off while the user is asked to confirm, and the original
		/// flag and sample rate are saved so a cancel can restore them.
		/// </summary>
		private void extClkChangeVerify()
		{
			bool extClockOrg = arb.ClockExtSampleClock;
			// Read before the external clock is disabled, so it holds the rate in use before the
			// change and can serve as the denominator of the rescaling ratio.
			double sampleRateOrg = arb.SampleClockFreq;
			arb.ClockExtSampleClock = false;
			if (System.Windows.Forms.MessageBox.Show("Ensure the external clock source is present and set to " +
				Convert.ToString(Convert.ToDouble(numericUDClockExtClkFreq.Value)) + " MHz.",
				"Confim External Clock Source Frequency Change",
				System.Windows.Forms.MessageBoxButtons.OKCancel,
				System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK )
			{
				// On OK the new frequency is written before the external clock is turned back on,
				// so arb switches on at the confirmed rate.
				arb.ClockExtSampleClockFreq = Convert.ToDouble(numericUDClockExtClkFreq.Value) * 1E6;
				arb.ClockExtSampleClock = true;
				// The dialog is kept in MHz in step with arb, so the next time it opens it shows
				// the current external frequency.
				extFreqDlg.Frequency = arb.ClockExtSampleClockFreq / 1E6;
				UpdateClockPanel();
				// The DDS sequence table is rescaled by new rate over old rate; going from 100 MHz
				// to 200 MHz passes 2.0.
				UpdateDdsSequenceTable(arb.SampleClockFreq / sampleRateOrg);
			}
			else
			{
				// On cancel the external-clock flag goes back to its saved state and the box is
				// reset from arb's unchanged Hz value, converted back to MHz.
				arb.ClockExtSampleClock = extClockOrg;
				try
				{
					// If arb's frequency is outside the box's range, the exception is swallowed
					// and the box keeps the rejected value.
					numericUDClockExtClkFreq.Value = Convert.ToDecimal( arb.ClockExtSampleClockFreq / 1E6 );
				}
				catch
				{}
			}
		}
		#endregion

		#region Checkbox Click Events (Marker)
		private void picMarkerInvM1_Click(object sender, System.EventArgs e)
		{
			// Markers are numbered from 0 in arb, so the control named M1 uses index 0; each click
			// flips the current inversion.
			arb.SetMarkerInverted(0, !arb.GetMarkerInverted(0));
			UpdateMarkerPanel();
		}

		private void picMarkerInvM2_Click(object sender, System.EventArgs e)
		{
			arb.SetMarkerInverted(1, !arb.GetMarkerInverted(1));
			UpdateMarkerPanel();
		}

		private void picMarkerInvM3_Click(object sender, System.EventArgs e)
		{
			arb.SetMarkerInverted(2, !arb.GetMarkerInverted(2));
			UpdateMarkerPanel();
		}

		private void picMarkerInvM4_Click(object sender, System.EventArgs e)
		{
			// In Master sync mode marker 4 ignores clicks, so its inversion cannot be changed
			// there.
			if (arb.SyncClockMode == SyncClockMode.Master)
				return;
			arb.SetMarkerInverted(3, !arb.GetMarkerInverted(3));
			UpdateMarkerPanel();
		}

		private void picMarkerInvM5_Click(object sender, System.EventArgs e)
		{
			arb.SetMarkerInverted(4, !arb.GetMarkerInverted(4));
			UpdateMarkerPanel();
		}

		private void picMarkerInvM6_Click(object sender, System.EventArgs e)
		{
			arb.SetMarkerInverted(5, !arb.GetMarkerInverted(5));
			UpdateMarkerPanel();
		}
		#endregion

		#region comboBox Change Events (Marker)
		/// <summary>
		/// Marker sources at index 0–4 and 8 have no adjustable pulse width; 5, 6, 7 and 9 upward
		/// do. An empty selection (-1) also counts as not adjustable.
		/// </summary>
		private bool mkrPwAdjIsOk(int selIdx)
		{
			return !((selIdx < 5) || (selIdx == 8));
		}
		/// <summary>
		/// Shows each pulse-width box only when its marker's source allows a width. Marker 4 is
		/// also hidden in Master sync mode, matching its click and change handlers.
		/// </summary>
		private void UpdateMarkerPanelEnables()
		{
			mkr1PulseWidth.Visible = mkrPwAdjIsOk(comboBoxMarkerSource1.SelectedIndex);
			mkr2PulseWidth.Visible = mkrPwAdjIsOk(comboBoxMarkerSource2.SelectedIndex);
			mkr3PulseWidth.Visible = mkrPwAdjIsOk(comboBoxMarkerSource3.SelectedIndex);
			mkr5PulseWidth.Visible = mkrPwAdjIsOk(comboBoxMarkerSource5.SelectedIndex);
			mkr6PulseWidth.Visible = mkrPwAdjIsOk(comboBoxMarkerSource6.SelectedIndex);
			bool mkr4PwAdjIsOk = mkrPwAdjIsOk(comboBoxMarkerSource4.SelectedIndex);
			if (mkr4PwAdjIsOk)
				mkr4PwAdjIsOk = (arb.SyncClockMode != SyncClockMode.Master);
			mkr4PulseWidth.Visible = mkr4PwAdjIsOk;
		}

		/// <summary>
		/// Brings one visible pulse-width box into line with arb. The box is in ns and arb in
		/// seconds (5E-9 s shows as 5 ns). Hidden boxes are left alone.
		/// </summary>
		private void CoupleSinglePulseWidth(int mkrNum, ref NumericUpDown nud)
		{
			if (nud.Visible)
			{
				double guiMkrPw = Convert.ToDouble(nud.Value);
				double currMkrPw = arb.GetMarkerPulseWidth(mkrNum) * 1E9;
				// A box value below one increment is raised to the increment and the method
				// returns at once, so arb's value is not copied into the box on this pass.
				if (guiMkrPw < (mkrPulseWidthIncrement * 1E9))
				{
					nud.Value = Convert.ToDecimal(mkrPulseWidthIncrement * 1E9);
					return;
				}
				// The box takes arb's value only when the two differ by more than the tolerance.
				if (Math.Abs(guiMkrPw - currMkrPw) > 1E-15) //can't use mkrPw != currMkrPw since we are comparing floating point values. Milli-femto will be rounded to femto upon writing to the hardware.
				{
					nud.Value = Convert.ToDecimal(currMkrPw);
				}
			}
		}
		/// <summary>
		/// Boxes mkr1 to mkr6 map to arb marker indices 0 to 5.
		/// </summary>
		private void CoupleMarkerPulseWidths()
		{
			CoupleSinglePulseWidth(0, ref mkr1PulseWidth);
			CoupleSinglePulseWidth(1, ref mkr2PulseWidth);
			CoupleSinglePulseWidth(2, ref mkr3PulseWidth);
			CoupleSinglePulseWidth(3, ref mkr4PulseWidth);
			CoupleSinglePulseWidth(4, ref mkr5PulseWidth);
			CoupleSinglePulseWidth(5, ref mkr6PulseWidth);
		}
		private void comboBoxMarkerSource1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Changes made while panels are refreshed from code are ignored, so arb is not
			// rewritten with the values it just supplied.
			if (updatingPanels == true) return;
			arb.SetMarkerAssignment(0, comboBoxMarkerSource1.SelectedIndex);
			// Writes to arb happen only when visibility flips. Leaving an adjustable source hides
			// the box and sets arb's width to 0; staying within the same kind of source changes
			// nothing.
			if (!mkrPwAdjIsOk(comboBoxMarkerSource1.SelectedIndex))
			{
				if (mkr1PulseWidth.Visible)
				{
					mkr1PulseWidth.Visible = false;
					arb.SetMarkerPulseWidth(0, 0);
				}
			}
			else
			{
				if (mkr1PulseWidth.Visible == false)
				{
					// On becoming adjustable again, the last width in the box is reused, raised to
					// the minimum of one increment if below it.
					double mkrPw = Convert.ToDouble(mkr1PulseWidth.Value);
					double minMkrPw = mkrPulseWidthIncrement * 1E9;
					bool mkrPwChanged = false;
					mkr1PulseWidth.Visible = true;
					if (mkrPw < minMkrPw)
					{
						mkrPw =minMkrPw;
						mkrPwChanged = true;
					}
					double currMkrPw = arb.GetMarkerPulseWidth(0) * 1E9;
					// Marker 1 writes to arb only when the width was raised or differs from arb's
					// current width; markers 2 to 6 always write on this transition.
					if (Math.Abs(currMkrPw - mkrPw) > 1E-15) //can't use != since we are comparing flaoting point values
					{
						mkrPwChanged = true;
					}
					if (mkrPwChanged)
					{
						mkr1PulseWidth.Value = Convert.ToDecimal(mkrPw);
						arb.SetMarkerPulseWidth(0, mkrPw * 1E-9);
					}
				}
			}
			// In DDS mode a marker's delay controls depend on its source, so they are refreshed
			// after the assignment changes.
			if (arb.DdsMode == true)
				UpdateMarker1DelayObjects();
		}

		private void comboBoxMarkerSource2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (updatingPanels == true) return;
			arb.SetMarkerAssignment(1, comboBoxMarkerSource2.SelectedIndex);
			if (!mkrPwAdjIsOk(comboBoxMarkerSource2.SelectedIndex))
			{
				if (mkr2PulseWidth.Visible)
				{
					mkr2PulseWidth.Visible = false;
					arb.SetMarkerPulseWidth(1, 0);
				}
			}
			else
			{
				if (mkr2PulseWidth.Visible == false)
				{
					double mkrPw = Convert.ToDouble(mkr2PulseWidth.Value);
					mkr2PulseWidth.Visible = true;
					if (mkrPw < (mkrPulseWidthIncrement * 1E9))
					{
						mkrPw = (mkrPulseWidthIncrement * 1E9);
					}
					mkr2PulseWidth.Value = Convert.ToDecimal(mkrPw);
					arb.SetMarkerPulseWidth(1, mkrPw * 1E-9);
				}
			}
			if (arb.DdsMode == true)
				UpdateMarker2DelayObjects();
		}

		private void comboBoxMarkerSource3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (updatingPanels == true) return;
			arb.SetMarkerAssignment(2, comboBoxMarkerSource3.SelectedIndex);
			if (!mkrPwAdjIsOk(comboBoxMarkerSource3.SelectedIndex))
			{
				if (mkr3PulseWidth.Visible)
				{
					mkr3PulseWidth.Visible = false;
					arb.SetMarkerPulseWidth(2, 0);
				}
			}
			else
			{
				if (mkr3PulseWidth.Visible == false)
				{
					double mkrPw = Convert.ToDouble(mkr3PulseWidth.Value);
					mkr3PulseWidth.Visible = true;
					if (mkrPw < (mkrPulseWidthIncrement * 1E9))
					{
						mkrPw = (mkrPulseWidthIncrement * 1E9);
					}
					mkr3PulseWidth.Value = Convert.ToDecimal(mkrPw);
					arb.SetMarkerPulseWidth(2, mkrPw * 1E-9);
				}
			}
			if (arb.DdsMode == true)
				UpdateMarker3DelayObjects();
		}

		private void comboBoxMarkerSource4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (updatingPanels == true) return;
			arb.SetMarkerAssignment(3, comboBoxMarkerSource4.SelectedIndex);
			bool mkr4PwAdjIsOk = mkrPwAdjIsOk(comboBoxMarkerSource4.SelectedIndex);
			// Marker 4 never gets an adjustable width in Master sync mode, whatever the source.
			if (arb.SyncClockMode == SyncClockMode.Master) mkr4PwAdjIsOk = false;

			if (!mkr4PwAdjIsOk)
			{
				if (mkr4PulseWidth.Visible)
				{
					mkr4PulseWidth.Visible = false;
					arb.SetMarkerPulseWidth(3, 0);
				}
			}
			else
			{
				if (mkr4PulseWidth.Visible == false)
				{
					double mkrPw = Convert.ToDouble(mkr4PulseWidth.Value);
					mkr4PulseWidth.Visible = true;
					if (mkrPw < (mkrPulseWidthIncrement * 1E9))
					{
						mkrPw = (mkrPulseWidthIncrement * 1E9);
					}
					mkr4PulseWidth.Value = Convert.ToDecimal(mkrPw);
					arb.SetMarkerPulseWidth(3, mkrPw * 1E-9);
				}
				// For marker 4 the DDS delay refresh sits inside the adjustable branch, so it runs
				// only when the width is adjustable.
				if (arb.DdsMode == true)
					UpdateMarker4DelayObjects();
			}
		}

		private void comboBoxMarkerSource5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (updatingPanels == true) return;
			arb.SetMarkerAssignment(4, comboBoxMarkerSource5.SelectedIndex);
			if (!mkrPwAdjIsOk(comboBoxMarkerSource5.SelectedIndex))
			{
				if (mkr5PulseWidth.Visible)
				{
					mkr5PulseWidth.Visible = false;
					arb.SetMarkerPulseWidth(4, 0);
				}
			}
			else
			{
				if (mkr5PulseWidth.Visible == false)
				{
					double mkrPw = Convert.ToDouble(mkr5PulseWidth.Value);
					mkr5PulseWidth.Visible = true;
					if (mkrPw < (mkrPulseWidthIncrement*1E9))
					{
						mkrPw = (mkrPulseWidthIncrement*1E9);
					}
					mkr5PulseWidth.Value = Convert.ToDecimal(mkrPw);
					arb.SetMarkerPulseWidth(4, mkrPw * 1E-9);
				}
			}
		}

		private void comboBoxMarkerSource6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (updatingPanels == true) return;
			arb.SetMarkerAssignment(5, comboBoxMarkerSource6.SelectedIndex);
			if (!mkrPwAdjIsOk(comboBoxMarkerSource6.SelectedIndex))
			{
				if (mkr6PulseWidth.Visible)
				{
					mkr6PulseWidth.Visible = false;
					arb.SetMarkerPulseWidth(5, 0);
				}
			}
			else
			{
				if (mkr6PulseWidth.Visible == false)
				{
					double mkrPw = Convert.ToDouble(mkr6PulseWidth.Value);
					mkr6PulseWidth.Visible = true;
					if (mkrPw < (mkrPulseWidthIncrement*1E9))
					{
						mkrPw = (mkrPulseWidthIncrement*1E9);
					}
					mkr6PulseWidth.Value = Convert.ToDecimal(mkrPw);
					arb.SetMarkerPulseWidth(5, mkrPw * 1E-9);
				}
			}
		}

		private void comboBoxBPMkrSource1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (updatingPanels == true) return;
			// The LXI marker event sources are numbered from 1 and take the combo's displayed text
			// rather than its index.
			arb.SetLxiMarkerEventSrc(1, comboBoxBPMkrSource1.Text);
			UpdateMarkerPanel();
		}

		private void comboBoxBPMkrSource2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (updatingPanels == true) return;
			arb.SetLxiMarkerEventSrc(2, comboBoxBPMkrSource2.Text);
			UpdateMarkerPanel();
		}
		#endregion

		#region Checkbox Click Events (Trigger)
		private void picTriggerInvT1_Click(object sender, System.EventArgs e)
		{
			arb.SetTriggerInverted(0, !arb.GetTriggerInverted(0));
			UpdateTriggerPanel();
		}

		private void picTriggerInvT2_Click(object sender, System.EventArgs e)
		{
			arb.SetTriggerInverted(1, !arb.GetTriggerInverted(1));
			UpdateTriggerPanel();
		}

		private void picTriggerInvT3_Click(object sender, System.EventArgs e)
		{
			arb.SetTriggerInverted(2, !arb.GetTriggerInverted(2));
			UpdateTriggerPanel();
		}

		private void picTriggerInvT4_Click(object sender, System.EventArgs e)
		{
			// Trigger 4's inversion can be changed only when sync clock mode is disabled.
			if (arb.SyncClockMode != SyncClockMode.Disabled)
				return;
			arb.SetTriggerInverted(3, !arb.GetTriggerInverted(3));
			UpdateTriggerPanel();
		}

		private void picTriggerInvT6_Click(object sender, System.EventArgs e)
		{
			// T6 maps to trigger index 5, keeping the same 0-based numbering as the other
			// triggers.
			arb.SetTriggerInverted(5, !arb.GetTriggerInverted(5));
			UpdateTriggerPanel();
		}
		#endregion

		#region NumericUpDown Change Events (Trigger)
		private void numericUDTriggerThdA_Click(object sender, System.EventArgs e)
		{
			arb.TriggerThresholdA = Convert.ToDouble(numericUDTriggerThdA.Value);
			UpdateTriggerPanel();
		}

		private void numericUDTriggerThdA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				arb.TriggerThresholdA = Convert.ToDouble(numericUDTriggerThdA.Value);
				UpdateTriggerPanel();
			}
		}

		private void numericUDTriggerThdA_Leave(object sender, System.EventArgs e)
		{
			arb.TriggerThresholdA = Convert.ToDouble(numericUDTriggerThdA.Value);
			UpdateTriggerPanel();
		}

		private void numericUDTriggerThdB_Click(object sender, System.EventArgs e)
		{
			arb.TriggerThresholdB = Convert.ToDouble(numericUDTriggerThdB.Value);
			UpdateTriggerPanel();
		}

		private void numericUDTriggerThdB_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				arb.TriggerThresholdB = Convert.ToDouble(numericUDTriggerThdB.Value);
				UpdateTriggerPanel();
			}
		}

		private void numericUDTriggerThdB_Leave(object sender, System.EventArgs e)
		{
			arb.TriggerThresholdB = Convert.ToDouble(numericUDTriggerThdB.Value);
			UpdateTriggerPanel();
		}
		#endregion

		#region Play Mode
		private void rbPlayModeBurst_Click(object sender, System.EventArgs e)
		{
			arb.PlayModeBurst = true;
			// The flag stays raised for every panel refresh below, so combo changes made while
			// redrawing do not call back into arb.
			updatingPanels = true;
			UpdatePlayModePanel();
			// The marker and trigger panels are redrawn only in a sync mode, where their state
			// depends on the play mode.
			if (arb.SyncClockMode != SyncClockMode.Disabled)
			{
				UpdateMarkerPanel();
				UpdateTriggerPanel();
			}
			updatingPanels = false;
		}

		private void rbPlayModeCont_Click(object sender, System.EventArgs e)
		{
			arb.PlayModeBurst = false;
			updatingPanels = true;
			UpdatePlayModePanel();
			if (arb.SyncClockMode != SyncClockMode.Disabled)
			{
				UpdateMarkerPanel();
				UpdateTriggerPanel();
			}
			updatingPanels = false;
		}

		private void btnStartBurst_Click(object sender, System.EventArgs e)
		{
			if (arb.SyncClockMode == SyncClockMode.Master)
			{
				// In Master mode a burst is started only when marker 4 is assigned source 9.
				// Otherwise the sync trigger dialog is created on first use, shown only if its
				// ShowMe flag is set, and the handler returns without starting.
				if (arb.GetMarkerAssignment(3) != 9)
				{
					if (syncTrigDlg == null)
						syncTrigDlg = new SyncTriggerDialog();
					if (syncTrigDlg.ShowMe)
					{
						syncTrigDlg.ShowDialog();
					}
					return;
				}
			}
			else if (arb.SyncClockMode == SyncClockMode.Slave)
			{
				// A Slave module does not start from this button; the message gives the required
				// order across modules.
				MessageBox.Show("To start waveform playback, press: Play on Slave module(s), Play on Master module, Start on Master module.",
					"Button Inoperative in Slave Sync Mode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// An enabled QuickPlay group starts the QuickPlay burst; otherwise the basic sequence
			// burst is started.
			if (groupBoxQuickPlay.Enabled == true)
			{
				arb.QuickPlayStartBurts();
			}
			else
			{
				arb.BasicSeqStartBurts();
			}
			UpdatePlayModePanel();
		}

		private void numericUDBurstCount_Leave(object sender, System.EventArgs e)
		{
			// Decimal.ToInt32 drops any fraction toward zero, e.g. 3.7 becomes 3.
			arb.PlayModeBurstCount = Decimal.ToInt32(numericUDBurstCount.Value);
			UpdatePlayModePanel();
		}

		private void numericUDBurstCount_Click(object sender, System.EventArgs e)
		{
			arb.PlayModeBurstCount = Decimal.ToInt32(numericUDBurstCount.Value);
			UpdatePlayModePanel();
		}

		private void numericUDBurstCount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				arb.PlayModeBurstCount = Decimal.ToInt32(numericUDBurstCount.Value);
				UpdatePlayModePanel();
			}
		}
		#endregion

		#region QuickPlay
		private void btnQuickPlay_Click(object sender, System.EventArgs e)
		{
			// Playback is attempted only if arb accepts the QuickPlay files; otherwise arb's last
			// error message is shown and nothing is downloaded.
			if (arb.CheckQuickPlayFiles())
			{
				arb.QuickPlayDownloadAndPlay();
				// Every screen object is redrawn after download and play, since playing can change
				// state shown on any panel.
				UpdateAllScreenObjects();
			}
			else
			{
				MessageBox.Show(arb.Errors.LastErrorMsg, "Could not play waveforms", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnStop_Click(object sender, System.EventArgs e)
		{
			// If arb's stop check fails, the handler leaves the QuickPlay button as it is.
			if (!arb.CheckForStop())
				return;
			// The QuickPlay button stays disabled while stopping and is re-enabled afterward
			// whether or not Stop succeeded.
			DisableQuickPlayBtn();
			if (!arb.Stop())
			{
				MessageBox.Show(arb.Errors.LastErrorMsg, "Could not stop playing waveforms", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			EnableQuickPlayBtn();
		}
		#endregion

		#region QuickPlay Waveform/Marker filename selection
		private void btnWaveform1Filename_Click(object sender, System.EventArgs e)
		{
			if (openDataFileDialog.ShowDialog() == DialogResult.OK)
			{
				// arb gets the full path; the box shows only the file name and keeps the full path
				// in its Tag for editing.
				arb.QuickPlayWaveform1filename	= openDataFileDialog.FileName;
				txtWaveformFilename1.Text		= Path.GetFileName( openDataFileDialog.FileName);
				txtWaveformFilename1.Tag		= openDataFileDialog.FileName;
			}
		}

		private void btnWaveform2Filename_Click(object sender, System.EventArgs e)
		{
			if (openDataFileDialog.ShowDialog() == DialogResult.OK)
			{
				arb.QuickPlayWaveform2filename	= openDataFileDialog.FileName;
				txtWaveformFilename2.Text		= Path.GetFileName( openDataFileDialog.FileName);
				txtWaveformFilename2.Tag		= openDataFileDialog.FileName;
			}
		}

		private void btnMarkerFilename_Click(object sender, System.EventArgs e)
		{
			if (openDataFileDialog.ShowDialog() == DialogResult.OK)
			{
				arb.QuickPlayMarker1filename	= openDataFileDialog.FileName;
				txtMarkerFilenameCh1.Text		= Path.GetFileName( openDataFileDialog.FileName);
				txtMarkerFilenameCh1.Tag		= openDataFileDialog.FileName;
			}
		}

		private void btnMarkerFilenameCh2_Click(object sender, System.EventArgs e)
		{
			if (openDataFileDialog.ShowDialog() == DialogResult.OK)
			{
				arb.QuickPlayMarker2filename	= openDataFileDialog.FileName;
				txtMarkerFilenameCh2.Text		= Path.GetFileName( openDataFileDialog.FileName);
				txtMarkerFilenameCh2.Tag		= openDataFileDialog.FileName;
			}
		}
		#endregion

		#region Waveform/Marker filename textbox control
		private void txtWaveformFilename1_Enter(object sender, System.EventArgs e)
		{
			// On entry the full path kept in Tag replaces the short name so it can be edited.
			// Before any file is chosen Tag is null and the box shows empty.
			txtWaveformFilename1.Text		= (string)txtWaveformFilename1.Tag;
		}

		private void txtWaveformFilename1_Leave(object sender, System.EventArgs e)
		{
			// On leaving, the edited text becomes the stored full path and arb's filename, and the
			// box goes back to showing only the file name.
			txtWaveformFilename1.Tag		= txtWaveformFilename1.Text;
			arb.QuickPlayWaveform1filename	= txtWaveformFilename1.Text;
			txtWaveformFilename1.Text		= Path.GetFileName(txtWaveformFilename1.Text);
			txtWaveformFilename1.Refresh();
		}

		private void txtWaveformFilename2_Enter(object sender, System.EventArgs e)
		{
			txtWaveformFilename2.Text = (string)txtWaveformFilename2.Tag;
		}

		private void txtWaveformFilename2_Leave(object sender, System.EventArgs e)
		{
			txtWaveformFilename2.Tag		= txtWaveformFilename2.Text;
			arb.QuickPlayWaveform2filename	= txtWaveformFilename2.Text;
			txtWaveformFilename2.Text		= Path.GetFileName(txtWaveformFilename2.Text);
			txtWaveformFilename2.Refresh();
		}

		private void txtMarkerFilenameCh1_Enter(object sender, System.EventArgs e)
		{
			txtMarkerFilenameCh1.Text		= (string)txtMarkerFilenameCh1.Tag;
		}

		private void txtMarkerFilenameCh1_Leave(object sender, System.EventArgs e)
		{
			txtMarkerFilenameCh1.Tag		= txtMarkerFilenameCh1.Text;
			arb.QuickPlayMarker1filename	= txtMarkerFilenameCh1.Text;
			txtMarkerFilenameCh1.Text		= Path.GetFileName(txtMarkerFilenameCh1.Text);
			txtMarkerFilenameCh1.Refresh();
		}

		private void txtMarkerFilenameCh2_Enter(object sender, System.EventArgs e)
		{
			txtMarkerFilenameCh2.Text		= (string)txtMarkerFilenameCh2.Tag;
		}

		private void txtMarkerFilenameCh2_Leave(object sender, System.EventArgs e)
		{
			txtMarkerFilenameCh2.Tag		= txtMarkerFilenameCh2.Text;
			arb.QuickPlayMarker2filename	= txtMarkerFilenameCh2.Text;
			txtMarkerFilenameCh2.Text		= Path.GetFileName(txtMarkerFilenameCh2.Text);
			txtMarkerFilenameCh2.Refresh();
		}
		#endregion

		private void lvSegmentList_Click(object sender, System.EventArgs e)
		{
			UpdateBasicSeqPanel();
		}

		private void lvSegmentList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateBasicSeqPanel();
		}

		private void updateSegmentList(ref ListViewItem i)
		{
			// The row is rebuilt only if the dialog holds at least one waveform filename;
			// otherwise the item is left unchanged.
			if ((segmentDlg.Waveform1filename != "") || (segmentDlg.Waveform2filename != ""))
			{
				string idx = i.Text;
				// Clearing SubItems also clears the item's own text, which is why the index is
				// saved first and put back.
				i.SubItems.Clear(); //remove all columns and index from this line
				i.Text = idx; //re-insert saved line index
				i.SubItems.Add(Path.GetFileName(segmentDlg.Waveform1filename)); //fully qualified filenames sent to Wfm & Mkr instruments
				i.SubItems.Add(Path.GetFileName(segmentDlg.Marker1filename)); //must extract filename only so we don't break the GUI textbox
				i.SubItems.Add(Path.GetFileName(segmentDlg.Waveform2filename));
				i.SubItems.Add(Path.GetFileName(segmentDlg.Marker2filename));
				// After the four display names come the four full paths and then the waveform
				// length, so the row layout is index, 4 short names, 4 full paths, length.
				i.SubItems.Add(segmentDlg.Waveform1filename);
				i.SubItems.Add(segmentDlg.Marker1filename);
				i.SubItems.Add(segmentDlg.Waveform2filename);
				i.SubItems.Add(segmentDlg.Marker2filename);
				i.SubItems.Add(Convert.ToString(segmentDlg.WaveformLength));
			}
		}

		private void btnSegAdd_Click(object sender, System.EventArgs e)
		{
			// The dialog is reset before showing, so a new segment does not start from the
			// previous entry.
			segmentDlg.Init();
			segmentDlg.ShowDialog();
			if (segmentDlg.OKed)
			{
				// Row numbers are 1-based: with 3 rows the new row is numbered 4.
				ListViewItem tmpItem = new ListViewItem((lvSegmentList.Items.Count + 1).ToString());
				updateSegmentList(ref tmpItem);
				lvSegmentList.Items.Add(tmpItem);
				// The new row is selected so the panel refresh below acts on it.
				lvSegmentList.Items[lvSegmentList.Items.Count - 1].Selected = true;

				if (arb.DdsMode == true)
					UpdateDdsSeqPanel();
				else
					UpdateBasicSeqPanel();
			}
		}

		private void lvSegmentList_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click opens the same modify handler as the modify button.
			btnSegMod_Click(sender, e);
		}
	}
}
