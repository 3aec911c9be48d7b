/*
 * Runs formMain with its private fields and handlers reached by reflection: Member and Get read
 * fields by name, and Call invokes a handler with a null sender and EventArgs.Empty, as a click
 * would. A handler that opens a modal dialog blocks until the dialog closes, so each test queues
 * an answer first. Answer starts a WinForms timer whose ticks, run inside the dialog's own message
 * loop, find the matching visible modal form and act on it. Start builds the form and queues the
 * connect answer; Dispose stops generation, disposes the timers and the form, and rethrows any
 * exception an answer caught.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace N6030_Control_Utility.Tests
{
	/// <summary>
	/// The jobs of the program, through the running main window on the simulated module: the tests
	/// work the form's controls and handlers as a user would, and answer its modal dialogs.
	/// </summary>
	public class MainFormTests : IDisposable
	{
		/// <summary>
		/// Every timer made by Answer and Start. It is static because the Answer helpers are
		/// static. Dispose disposes them after each test, so an answer left waiting by one test
		/// can't act on the next test's dialogs.
		/// </summary>
		private static System.Collections.Generic.List<Timer> pending = new System.Collections.Generic.List<Timer>();
		/// <summary>
		/// Holds the exception of an answer that threw; the answer's tick catches it and Dispose
		/// rethrows it once the test is over.
		/// </summary>
		private static Exception failed;
		private formMain form;
		private N6030Instrument arb;

		public void Dispose()
		{
			foreach (Timer timer in pending)
			{
				timer.Dispose();
			}
			pending.Clear();
			// form is null when a test never called Start; otherwise generation is stopped through
			// the form's own instrument before the form is disposed.
			if (this.form != null)
			{
				this.arb.Stop();
				this.form.Dispose();
			}
			// Cleared before the throw, so a failure is reported by one test only.
			Exception e = failed;
			failed = null;
			if (e != null)
			{
				throw new Exception("answering a dialog failed", e);
			}
		}

		#region Driving the form
		private static object Member(object owner, string name)
		{
			// Public and non-public instance fields are searched; an unknown name leaves field
			// null and fails on GetValue.
			FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			return field.GetValue(owner);
		}

		private T Get<T>(string name)
		{
			return (T) Member(this.form, name);
		}

		private static void Call(object owner, string handler)
		{
			// Only non-public instance methods are found, and the handler gets two arguments, null
			// and EventArgs.Empty. An exception it throws comes back wrapped in a
			// TargetInvocationException.
			owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(owner, new object[] { null, EventArgs.Empty });
		}

		private void Click(string handler)
		{
			Call(this.form, handler);
		}

		/// <summary>
		/// Answers the next modal window that matches, once it is shown.
		/// </summary>
		private static void Answer(Func<Form, bool> match, Action<Form> answer)
		{
			// A System.Windows.Forms timer, whose ticks run on the UI thread, including inside a
			// modal loop started by a handler. This is how an answer reaches a dialog that blocks
			// the click.
			Timer timer = new Timer();
			pending.Add(timer);
			timer.Interval = 20;
			timer.Tick += delegate
			{
				// Takes the first open form that is visible, modal and accepted by match; until
				// one appears, the timer keeps ticking every 20 ms.
				Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && match(f));
				if (shown != null)
				{
					// Stopped and disposed before answering, because an answer may open another
					// modal loop, such as a message box shown by an OK click. Inside that loop
					// this timer would otherwise tick again and answer twice.
					timer.Stop();
					timer.Dispose();
					try
					{
						answer(shown);
					}
					catch (Exception e)
					{
						failed = e;
						// Closing the dialog ends its modal loop, so the handler that opened it
						// can return.
						shown.Close();
					}
				}
			};
			// Nothing is answered until a message loop runs, so the answer is queued before the
			// click that opens the dialog.
			timer.Start();
		}

		private static void Answer<T>(Action<T> answer) where T : Form
		{
			Answer(f => f is T, f => answer((T) f));
		}

		/// <summary>
		/// Answers the next message box with this caption (OK, or the button named) and returns a function telling whether it came.
		/// </summary>
		private static Func<bool> AnswerMessage(string caption, string button = "OK")
		{
			bool shown = false;
			// shown is captured by both lambdas. The returned function reads it after the click
			// and stays false if no window with that caption came. A missing button makes First
			// throw, which lands in failed.
			Answer(f => f.Text == caption, f =>
			{
				shown = true;
				f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
			});
			return () => shown;
		}

		/// <summary>
		/// Answers the connect dialog with the address and the session kind.
		/// </summary>
		private static void AnswerConnect(string address, bool dds)
		{
			Answer<openArbDlg>(dlg =>
			{
				dlg.Address = address;
				((CheckBox) Member(dlg, "cbDds")).Checked = dds;
				dlg.AcceptButton.PerformClick();
			});
		}

		/// <summary>
		/// Starts the program as Main does, without its splash screen, and connects at start.
		/// </summary>
		private void Start(string address, bool dds)
		{
			this.form = new formMain(false);
			// The form's own instrument, so asserts read what the form set on it.
			this.arb = this.Get<N6030Instrument>("arb");
			// Every 5 s it closes all visible modal forms, so a dialog that no answer matched ends
			// instead of blocking the test. ToArray copies the list because closing a form changes
			// OpenForms.
			Timer watchdog = new Timer();
			pending.Add(watchdog);
			watchdog.Interval = 5000;
			watchdog.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
				{
					f.Close();
				}
			};
			watchdog.Start();
			// Queued before Show, so it is already waiting when the connect dialog comes up during
			// start.
			AnswerConnect(address, dds);
			this.form.Show();
			// Pumps the pending messages so the form's start-up work, the connect included, is
			// done before the test's first step.
			Application.DoEvents();
		}

		private void Start(bool dds)
		{
			this.Start(InstrumentTests.Address, dds);
		}
		#endregion

		/// <summary>
		/// Writes a marker file of one byte a sample and returns its path.
		/// </summary>
		private static string MarkerFile(int samples)
		{
			string path = Path.Combine(Path.GetTempPath(), "n6030-" + Guid.NewGuid().ToString("N") + ".mkr");
			// One zero byte per sample: 1024 bytes fit a 1024-sample waveform, and MarkerFile(100)
			// is used where the sizes must not match.
			File.WriteAllBytes(path, new byte[samples]);
			return path;
		}

		/// <summary>
		/// Types a file name into a quick play box and leaves it, as the user does.
		/// </summary>
		private void Type(string box, string text)
		{
			// The Enter and Leave handlers run around the edit in the order a focus change would.
			// QuickPlayPlaysTheFilesAndStops shows the box then holding the file name while arb
			// keeps the full path.
			this.Click(box + "_Enter");
			this.Get<TextBox>(box).Text = text;
			this.Click(box + "_Leave");
		}

		/// <summary>
		/// Answers the segment dialog with the files.
		/// </summary>
		private static void AnswerSegment(string wfm1, string mkr1)
		{
			Answer<formSegmentEdit>(dlg =>
			{
				dlg.Waveform1filename = wfm1;
				dlg.Marker1filename = mkr1;
				// OK is reached through its handler; if the files are refused, the dialog stays
				// open, as SegmentsAddModifyRemoveAndReset checks.
				Call(dlg, "btnOK_Click");
			});
		}

		private void AddSegment(string wfm1, string mkr1)
		{
			AnswerSegment(wfm1, mkr1);
			// The answer is queued first because btnSegAdd_Click opens the segment dialog modally.
			this.Click("btnSegAdd_Click");
		}

		private static void AnswerLoopCount(decimal count)
		{
			Answer<formLoopCount>(dlg =>
			{
				dlg.Count = count;
				dlg.AcceptButton.PerformClick();
			});
		}

		/// <summary>
		/// Answers the next file dialog of the form with the file name.
		/// </summary>
		private void AnswerFileDialog(string dialog, string fileName)
		{
			// the dialog lists the file's own folder, which holds no pictures to make thumbnails of
			this.Get<FileDialog>(dialog).InitialDirectory = Path.GetDirectoryName(fileName);
			// The form's own file dialog field gets the name. The answer presses whichever button
			// reads Open or Save, so one helper serves both open and save dialogs.
			this.Get<FileDialog>(dialog).FileName = fileName;
			Answer(f => f.Controls.OfType<Button>().Any(b => b.Text == "Open" || b.Text == "Save"),
				f => f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick());
		}

		/// <summary>
		/// Brings a tab of the main window to the front.
		/// </summary>
		private void Tab(string page)
		{
			// DoEvents lets the page come to the front. Visible of a control reads false while its
			// tab is hidden, which InterpolationRatioOfADdsSession and
			// MarkerSettingsReachTheModule rely on.
			this.Get<TabControl>("tabcntrlConfig").SelectedTab = this.Get<TabPage>(page);
			Application.DoEvents();
		}

		/// <summary>
		/// Selects one row of a list, as a click does.
		/// </summary>
		private static void Select(ListView list, int row)
		{
			// Cleared first so the handler sees exactly one selected row.
			list.SelectedItems.Clear();
			list.Items[row].Selected = true;
		}

		private string[] Column(ListView list, int column)
		{
			// One string per row, the text of that column; for example, column 0 of the segment
			// list holds the segment ids.
			return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
		}

		[Fact]
		public void ConnectAtStartShowsTheModule()
		{
			this.Start(false);
			Assert.Equal(InstrumentTests.Address, this.Get<Label>("lblInstrAddr").Text);
			Assert.Equal(this.arb.SerialNumber, this.Get<Label>("lblInstrSerNum").Text);
			Assert.Equal("A.01.04", this.Get<Label>("lblInstrFirmwareVersion").Text);
			Assert.Equal("N8241A", this.Get<Label>("modelValue").Text);
			Assert.Contains("Direct Digital Synthesis: Installed", this.Get<ListBox>("listbxEnabledOptions").Items.Cast<string>());
			Assert.Equal("Sequencer", this.Get<TabPage>("tabpageSequencer").Text);
			Assert.Equal("System Ready.", this.Get<StatusBarPanel>("panelText").Text);
		}

		[Fact]
		public void BrowseConnectsADdsSessionOrLeavesNotConnected()
		{
			this.Start(false);
			// A second connect through the Instrument menu, answered with a DDS session, renames
			// the sequencer tab and adds DDS marker sources.
			AnswerConnect(InstrumentTests.Address, true);
			this.Click("menuItemInstrumentBrowse_Click");
			Assert.True(this.arb.DdsMode);
			Assert.Equal("DDS Sequencer", this.Get<TabPage>("tabpageSequencer").Text);
			Assert.Contains("DDS Waveform Start", this.Get<ComboBox>("comboBoxMarkerSource1").Items.Cast<string>());

			// A failed connect leaves the form showing no instrument and the error queue naming
			// the address.
			AnswerConnect("PXI3::1::0::INSTR", false);
			this.Click("menuItemInstrumentBrowse_Click");
			Assert.Equal("Not Connected", this.Get<Label>("lblInstrAddr").Text);
			Assert.Equal("", this.Get<Label>("modelValue").Text);
			Assert.Empty(this.Get<ListBox>("listbxEnabledOptions").Items);
			Assert.Contains("PXI3::1::0::INSTR", this.arb.Errors.LastErrorMsg);
		}

		[Fact]
		public void QuickPlayPlaysTheFilesAndStops()
		{
			this.Start(false);
			string wfm1 = InstrumentTests.WaveformFile(1024);
			this.Type("txtWaveformFilename1", wfm1);
			this.Type("txtMarkerFilenameCh1", MarkerFile(1024));
			this.Type("txtWaveformFilename2", InstrumentTests.WaveformFile(1024));
			// The started text goes to standard error and is captured while the Quick Play handler
			// runs.
			string started = InstrumentTests.StandardError(() => this.Click("btnQuickPlay_Click"));
			Assert.Contains("generation started", started);
			Assert.Contains("1024 samples", started);
			Assert.Equal(Path.GetFileName(wfm1), this.Get<TextBox>("txtWaveformFilename1").Text);

			// the box keeps the full path: clicking in and out of it and playing again still finds the file
			this.Click("txtWaveformFilename1_Enter");
			this.Click("txtWaveformFilename1_Leave");
			Assert.Equal(wfm1, this.arb.QuickPlayWaveform1filename);
			Assert.Contains("stopped", InstrumentTests.StandardError(() => this.Click("btnStop_Click")));
			Assert.Contains("generation started", InstrumentTests.StandardError(() => this.Click("btnQuickPlay_Click")));
		}

		[Fact]
		public void QuickPlayRefusesMissingAndBadlySizedFiles()
		{
			this.Start(false);
			this.Type("txtWaveformFilename1", Path.Combine(Path.GetTempPath(), "no-such-waveform.bin"));
			// Queued before the click; refused() is read after the handler has returned.
			Func<bool> refused = AnswerMessage("Could not play waveforms");
			Assert.DoesNotContain("started", InstrumentTests.StandardError(() => this.Click("btnQuickPlay_Click")));
			Assert.True(refused());
			Assert.StartsWith("File could not be found", this.arb.Errors.LastErrorMsg);

			this.Type("txtWaveformFilename1", InstrumentTests.WaveformFile(1024));
			// Channel 2 gets 512 samples against 1024 on channel 1, which the instrument refuses
			// with the message asserted below.
			this.Type("txtWaveformFilename2", InstrumentTests.WaveformFile(512));
			refused = AnswerMessage("Could not play waveforms");
			this.Click("btnQuickPlay_Click");
			Assert.True(refused());
			Assert.Equal("Waveform files must contain equal number of samples.", this.arb.Errors.LastErrorMsg);
		}

		[Fact]
		public void PlayModeBurstCountAndStartBurst()
		{
			this.Start(false);
			this.Type("txtWaveformFilename1", InstrumentTests.WaveformFile(1024));
			this.Click("rbPlayModeBurst_Click");
			Assert.True(this.arb.PlayModeBurst);
			Assert.True(this.Get<Button>("btnStartBurst").Enabled);
			// Setting Value doesn't run the Leave handler, so the handler is called to hand the
			// count to arb.
			this.Get<NumericUpDown>("numericUDBurstCount").Value = 5;
			this.Click("numericUDBurstCount_Leave");
			Assert.Equal(5, this.arb.PlayModeBurstCount);

			// Quick play runs first, with its output not captured, before the burst is started.
			this.Click("btnQuickPlay_Click");
			string burst = InstrumentTests.StandardError(() => this.Click("btnStartBurst_Click"));
			Assert.Contains("burst started", burst);
			Assert.Contains("burst of 5", burst);

			this.Click("rbPlayModeCont_Click");
			Assert.False(this.arb.PlayModeBurst);
			Assert.False(this.Get<NumericUpDown>("numericUDBurstCount").Enabled);
		}

		[Fact]
		public void OutputSettingsReachTheModuleAndShow()
		{
			this.Start(false);
			this.Tab("tabpageOutput");
			NumericUpDown gain = this.Get<NumericUpDown>("numericUDGainCH1");
			// The limit follows the output mode: 0.25 single-ended, and 0.50 once the channel is
			// differential.
			Assert.Equal(0.25m, gain.Maximum);

			this.Click("picOutputNegCH1_Click");
			Assert.True(this.arb.OutputCh1Differential);
			Assert.Equal("down", this.Get<PictureBox>("picOutputNegCH1").Tag);
			Assert.Equal(0.50m, gain.Maximum);
			this.Click("picOutputNegCH1_Click");
			Assert.False(this.arb.OutputCh1Differential);
			Assert.Equal("up", this.Get<PictureBox>("picOutputNegCH1").Tag);

			this.Click("cbActiveAmpCH2_Click");
			Assert.True(this.arb.OutputCh2Amplified);
			Assert.True(this.Get<CheckBox>("cbActiveAmpCH2").Checked);
			// Amplified output raises the channel 2 gain minimum to 0.34.
			Assert.Equal(0.34m, this.Get<NumericUpDown>("numericUDGainCH2").Minimum);

			// These toggles are compared with the state read just before, since the test doesn't
			// fix their starting value.
			bool enabled = this.arb.OutputCh1Enabled;
			this.Click("picOutputPosCH1_Click");
			Assert.NotEqual(enabled, this.arb.OutputCh1Enabled);
			bool filtered = this.arb.OutputCh2Filtered;
			this.Click("picOutputBypassCH2_Click");
			Assert.NotEqual(filtered, this.arb.OutputCh2Filtered);
			this.Click("picOutputFilter250CH1_Click");
			Assert.False(this.arb.OutputCh1FullRateFilter);
			this.Click("picOutputFilter500CH1_Click");
			Assert.True(this.arb.OutputCh1FullRateFilter);

			gain.Value = 0.2m;
			this.Click("numericUDGainCH1_Leave");
			Assert.Equal(0.2, this.arb.OutputCh1Gain, 6);
			this.Get<NumericUpDown>("numericUDOffsetCH2").Value = -0.5m;
			this.Click("numericUDOffsetCH2_Leave");
			Assert.Equal(-0.5, this.arb.OutputCh2Offset, 6);

			// Setting Checked raises CheckedChanged at once, so no handler is called; the
			// sequencer tab's predistort box follows.
			this.Get<CheckBox>("cbPredistort").Checked = false;
			Assert.False(this.arb.Predistort);
			Assert.False(this.Get<CheckBox>("seqPredistortCheckBox").Checked);
		}

		[Fact]
		public void ClockSettingsReachTheModule()
		{
			this.Start(false);
			this.Tab("tabpageClock");
			this.Click("picClockRef_Click");
			Assert.True(this.arb.ClockExtRef);

			Answer<formExtClockFreqDialog>(dlg =>
			{
				// The dialog takes MHz and arb reports Hz: 500 becomes 500e6.
				dlg.Frequency = 500;
				dlg.AcceptButton.PerformClick();
			});
			this.Click("picClockSample_Click");
			Assert.True(this.arb.ClockExtSampleClock);
			Assert.Equal(500e6, this.arb.ClockExtSampleClockFreq, 0);
			NumericUpDown freq = this.Get<NumericUpDown>("numericUDClockExtClkFreq");
			Assert.Equal(500m, freq.Value);

			// a new frequency in the box is asked for: Cancel keeps the external clock as it was, OK takes the new one
			freq.Value = 600;
			// The caption must match the form's text character for character. Cancel puts the box
			// back to 500 and keeps the external clock.
			Func<bool> asked = AnswerMessage("Confim External Clock Source Frequency Change", "Cancel");
			this.Click("numericUDClockExtClkFreq_Leave");
			Assert.True(asked());
			Assert.True(this.arb.ClockExtSampleClock);
			Assert.Equal(500m, freq.Value);
			freq.Value = 600;
			// OK this time: 600 in the box becomes a sample clock of 600e6 Hz.
			AnswerMessage("Confim External Clock Source Frequency Change");
			this.Click("numericUDClockExtClkFreq_Leave");
			Assert.True(this.arb.ClockExtSampleClock);
			Assert.Equal(600e6, this.arb.SampleClockFreq, 0);
			this.Click("picClockSample_Click");
			Assert.False(this.arb.ClockExtSampleClock);

			bool syncOut = this.arb.SyncClkOut;
			this.Click("syncClkOutUp_Click");
			Assert.NotEqual(syncOut, this.arb.SyncClkOut);

			// Choosing master mode shows a message box during the SelectedIndex set, so it is
			// answered first.
			Func<bool> told = AnswerMessage("Master Sync Mode");
			this.Get<ComboBox>("syncClockModeCBox").SelectedIndex = SyncClockMode.Master;
			Assert.Equal(SyncClockMode.Master, this.arb.SyncClockMode);
			Assert.True(told());
			// In master mode the start trigger choice is disabled and the clock output control
			// shows; Disabled enables the choice again.
			Assert.False(this.Get<ComboBox>("startTrigCBox").Enabled);
			Assert.True(this.Get<PictureBox>("intClkOutUp").Visible);
			this.Get<ComboBox>("syncClockModeCBox").SelectedIndex = SyncClockMode.Disabled;
			Assert.True(this.Get<ComboBox>("startTrigCBox").Enabled);
		}

		[Fact]
		public void InterpolationRatioOfADdsSession()
		{
			this.Start(true);
			this.Tab("tabpageClock");
			TrackBar ratio = this.Get<TrackBar>("interpolationTrackBar");
			Assert.True(ratio.Visible);
			// Setting Value raises no Scroll event, so the handler is called; position 3 reads
			// back as ratio 8.
			ratio.Value = 3;
			this.Click("interpolationTrackBar_Scroll");
			Assert.Equal(8, this.arb.InterpolationRatio);
			Assert.Equal("8", this.Get<Control>("interpolRateValue").Text);
		}

		[Fact]
		public void MarkerSettingsReachTheModule()
		{
			this.Start(false);
			this.Tab("tabpageMarkers");
			// Combo boxes are numbered from 1 and markers from 0, so source box 2 sets marker 1.
			this.Get<ComboBox>("comboBoxMarkerSource2").SelectedIndex = 9;
			Assert.Equal(9, this.arb.GetMarkerAssignment(1));
			Assert.True(this.Get<NumericUpDown>("mkr2PulseWidth").Visible);
			this.Get<ComboBox>("comboBoxMarkerSource6").SelectedIndex = 6;
			Assert.Equal(6, this.arb.GetMarkerAssignment(5));

			this.Click("picMarkerInvM3_Click");
			Assert.True(this.arb.GetMarkerInverted(2));

			// Delays and widths are entered in ns and read back in s: 100 gives 100e-9.
			this.Get<NumericUpDown>("mkr1Delay").Value = 100;
			Assert.Equal(100e-9, this.arb.GetMarkerDelay(0), 12);
			this.Get<NumericUpDown>("mkr2PulseWidth").Value = 50;
			Assert.Equal(50e-9, this.arb.GetMarkerPulseWidth(1), 12);

			// a source without a pulse width zeroes it; one with a pulse width gets the shown width back
			for (int i = 0; i < 2; i++)
			{
				// For each of markers 0 and 1: source 9 with a width of 50 ns, then source 0, then
				// source 9 again.
				ComboBox source = this.Get<ComboBox>("comboBoxMarkerSource" + (i + 1));
				source.SelectedIndex = 9;
				this.Get<NumericUpDown>("mkr" + (i + 1) + "PulseWidth").Value = 50;
				source.SelectedIndex = 0;
				Assert.Equal(0, this.arb.GetMarkerPulseWidth(i));
				source.SelectedIndex = 9;
				Assert.Equal(50e-9, this.arb.GetMarkerPulseWidth(i), 12);
			}

			ComboBox lxi = this.Get<ComboBox>("comboBoxBPMkrSource1");
			lxi.SelectedIndex = 9;
			// The LXI source reads back as the combo box text itself, not its index.
			Assert.Equal(lxi.Text, this.arb.GetLxiMarkerEventSrc(1));
		}

		[Fact]
		public void TriggerSettingsReachTheModule()
		{
			this.Start(false);
			this.Tab("tabpageTriggers");
			this.Click("picTriggerInvT2_Click");
			// Trigger boxes are numbered from 1 and triggers from 0: T2 inverts trigger 1, and
			// trig1Delay sets trigger 0.
			Assert.True(this.arb.GetTriggerInverted(1));
			this.Get<NumericUpDown>("trig1Delay").Value = 200;
			Assert.Equal(200e-9, this.arb.GetTriggerDelay(0), 12);

			this.Get<NumericUpDown>("numericUDTriggerThdA").Value = 1.5m;
			this.Click("numericUDTriggerThdA_Leave");
			Assert.Equal(1.5, this.arb.TriggerThresholdA, 6);

			this.Get<ComboBox>("stopTrigCBox").SelectedIndex = 2;
			this.Get<ComboBox>("resumeTrigCBox").SelectedIndex = 3;
			Assert.Equal(2, this.arb.GetTriggerAssignment(TriggerAssignments.Stop));
			Assert.Equal(3, this.arb.GetTriggerAssignment(TriggerAssignments.Resume));
			Assert.False(this.Get<ComboBox>("scenJumpTrigCBox").Enabled);

			ComboBox lxi = this.Get<ComboBox>("comboBoxTrigSrc");
			lxi.SelectedIndex = 9;
			Assert.Equal(lxi.Text, this.arb.GetLxiTrigSrc(1));
		}

		[Fact]
		public void SegmentsAddModifyRemoveAndReset()
		{
			this.Start(false);
			this.Tab("tabpageSequencer");
			ListView segments = this.Get<ListView>("lvSegmentList");
			string wfm = InstrumentTests.WaveformFile(1024);
			this.AddSegment(wfm, MarkerFile(1024));
			this.AddSegment(InstrumentTests.WaveformFile(2048), "");
			Assert.Equal(new[] { "1", "2" }, this.Column(segments, 0));
			// Column 0 holds the segment id and column 9 the sample count.
			Assert.Equal(new[] { "1024", "2048" }, this.Column(segments, 9));

			// a marker file that doesn't fit the waveform is refused, and the dialog stays
			Func<bool> refused = AnswerMessage("Can not load selected files.");
			// A 100-byte marker file against the 1024-sample waveform brings up the message box
			// answered by refused. The dialog stays open, and a new answer, queued from inside
			// this one, cancels it on a later tick.
			Answer<formSegmentEdit>(dlg =>
			{
				dlg.Marker1filename = MarkerFile(100);
				Call(dlg, "btnOK_Click");
				Assert.True(dlg.Visible);
				Answer<formSegmentEdit>(again => Call(again, "btnCancel_Click"));
			});
			Select(segments, 0);
			this.Click("btnSegMod_Click");
			Assert.True(refused());
			// Column 5 still holds the first waveform's path, so the cancelled edit changed
			// nothing.
			Assert.Equal(wfm, segments.Items[0].SubItems[5].Text);

			AnswerSegment(InstrumentTests.WaveformFile(512), "");
			Select(segments, 0);
			this.Click("btnSegMod_Click");
			Assert.Equal("512", segments.Items[0].SubItems[9].Text);

			// a segment that a sequence entry plays can't be removed
			AnswerLoopCount(1);
			this.Click("btnSeqAdd_Click");
			refused = AnswerMessage("Segment referenced in sequence list");
			Select(segments, 0);
			this.Click("btnSegRemove_Click");
			Assert.True(refused());
			Assert.Equal(2, segments.Items.Count);

			// Segment 2 has no sequence entry and is removed; the remaining row keeps id 1.
			Select(segments, 1);
			this.Click("btnSegRemove_Click");
			Assert.Equal(new[] { "1" }, this.Column(segments, 0));

			this.Click("btnSegReset_Click");
			Assert.Empty(segments.Items);
			Assert.Empty(this.Get<ListView>("lvSequenceList").Items);
		}

		[Fact]
		public void BasicSequenceIsBuiltAndPlayed()
		{
			this.Start(false);
			this.Tab("tabpageSequencer");
			ListView sequence = this.Get<ListView>("lvSequenceList");
			this.AddSegment(InstrumentTests.WaveformFile(1024), "");
			this.AddSegment(InstrumentTests.WaveformFile(2048), "");
			ListView segments = this.Get<ListView>("lvSegmentList");
			Select(segments, 0);
			AnswerLoopCount(3);
			this.Click("btnSeqAdd_Click");
			Select(segments, 1);
			AnswerLoopCount(7);
			this.Click("btnSeqAdd_Click");
			AnswerLoopCount(9);
			this.Click("btnSeqAdd_Click");
			// Column 1 names the segment each entry plays; the third add reuses the selected
			// segment 2.
			Assert.Equal(new[] { "1", "2", "2" }, this.Column(sequence, 1));

			// modify the selected (last) entry, then move it up to the top
			AnswerLoopCount(4);
			// Loop counts trace from 3, 7, 9. The modify gives 3, 7, 4; two moves up give 4, 3, 7
			// with rows renumbered 1 to 3; one move down gives 3, 4, 7; and the remove leaves 3,
			// 7.
			this.Click("btnSeqMod_Click");
			this.Click("btnSeqUP_Click");
			this.Click("btnSeqUP_Click");
			Assert.Equal(new[] { "1", "2", "3" }, this.Column(sequence, 0));
			Assert.Equal(new[] { "4", "3", "7" }, this.Column(sequence, 2));
			this.Click("btnSeqDown_Click");
			Assert.Equal(new[] { "3", "4", "7" }, this.Column(sequence, 2));
			this.Click("btnSeqRemove_Click");
			Assert.Equal(new[] { "3", "7" }, this.Column(sequence, 2));

			string played = InstrumentTests.StandardError(() => this.Click("btnSequencePlay_Click"));
			Assert.Contains("generation started", played);
			Assert.Contains("sequence", played);
			Assert.Contains("x7", played);

			this.Click("btnSeqReset_Click");
			Assert.Empty(sequence.Items);
		}

		[Fact]
		public void DdsSequenceIsEditedValidatedAndPlayed()
		{
			this.Start(true);
			this.Tab("tabpageSequencer");
			this.AddSegment(InstrumentTests.WaveformFile(1024), "");
			Select(this.Get<ListView>("lvSegmentList"), 0);
			DdsListView view = this.Get<DdsListView>("ddsView");

			// an entry of 100 MHz whose slope is locked
			Answer<formDdsSequenceInput>(dlg =>
			{
				((RadioButton) Member(dlg, "freqSlopeRadioBtn")).PerformClick();
				((Agilent.Api.Controls.NumericTextBox) Member(dlg, "initFreqValue")).Value = 100;
				// Setting Value doesn't run the Leave handler, so the handler is called to take
				// the 100, entered in MHz, before OK.
				Call(dlg, "initFreqValue_Leave");
				Call(dlg, "btnOK_Click");
			});
			this.Click("btnSeqAdd_Click");
			// The entries live in the form's ArrayList ddsList, one DdsPacket each; 100 MHz reads
			// back as 100e6 Hz.
			DdsPacket entry = (DdsPacket) this.Get<System.Collections.ArrayList>("ddsList")[0];
			Assert.Equal(100e6, entry.StartFreq, 0);
			Assert.True(entry.FreqSlopeLocked);
			Assert.Equal(new[] { "1" }, this.Column(view, 0));

			// an end frequency past the module's limit: the slope is flagged, and Continue brings it back
			Func<bool> flagged = null;
			Answer<formDdsSequenceInput>(dlg =>
			{
				((RadioButton) Member(dlg, "endFreqRadioBtn")).PerformClick();
				((Agilent.Api.Controls.NumericTextBox) Member(dlg, "endFreqValue")).Value = 700;
				Call(dlg, "endFreqValue_Leave");
				// Leaving the end box marks the slope label before OK is pressed.
				Assert.True(((Label) Member(dlg, "invalidFreqSlopeLabel")).Visible);
				// The message box comes during OK, so its answer is queued from inside this answer
				// just before OK is called.
				flagged = AnswerMessage("Message Dialog");
				Call(dlg, "btnOK_Click");
			});
			Select(view, 0);
			this.Click("btnSeqMod_Click");
			entry = (DdsPacket) this.Get<System.Collections.ArrayList>("ddsList")[0];
			Assert.True(flagged());
			// After Continue the entry is valid, and no cell of its row reads Invalid.
			Assert.True(entry.DataValid);
			Assert.DoesNotContain("Invalid", view.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));

			string played = InstrumentTests.StandardError(() => this.Click("btnSequencePlay_Click"));
			Assert.Contains("generation started", played);
			Assert.Contains("scenario", played);
			Assert.True(this.arb.DdsScenarioReady);
		}

		[Fact]
		public void SetupFileIsSavedAndOpened()
		{
			this.Start(false);
			this.Tab("tabpageSequencer");
			string wfm = InstrumentTests.WaveformFile(1024);
			this.Type("txtWaveformFilename1", wfm);
			this.AddSegment(wfm, "");
			Select(this.Get<ListView>("lvSegmentList"), 0);
			AnswerLoopCount(6);
			this.Click("btnSeqAdd_Click");
			this.Click("rbPlayModeBurst_Click");
			// A fresh folder for each run, which the file dialog lists.
			string setup = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName, "n6030.set");
			this.AnswerFileDialog("saveStateFileDialog", setup);
			this.Click("menuItemFileSaveAs_Click");
			Assert.True(File.Exists(setup));

			// Settings are changed after the save, so the open below has something to bring back.
			this.Click("rbPlayModeCont_Click");
			this.Click("btnSegReset_Click");
			Assert.False(this.arb.PlayModeBurst);

			this.AnswerFileDialog("openDataFileDialog", setup);
			this.Click("menuItemFileOpen_Click");
			Assert.True(this.arb.PlayModeBurst);
			Assert.True(this.Get<RadioButton>("rbPlayModeBurst").Checked);
			Assert.Equal(wfm, this.Get<TextBox>("txtWaveformFilename1").Tag);
			Assert.Equal(new[] { "6" }, this.Column(this.Get<ListView>("lvSequenceList"), 2));
			Assert.Equal(new[] { wfm }, this.Column(this.Get<ListView>("lvSegmentList"), 5));

			// a DDS session refuses the setup of a plain one
			AnswerConnect(InstrumentTests.Address, true);
			this.Click("menuItemInstrumentBrowse_Click");
			this.AnswerFileDialog("openDataFileDialog", setup);
			this.Click("menuItemFileOpen_Click");
			Assert.Contains("not compatible", this.arb.Errors.LastErrorMsg);
		}

		[Fact]
		public void ErrorQueueWindowAndStatusBar()
		{
			// Starting at an address with no module fills the error queue before the first assert.
			this.Start("PXI3::1::0::INSTR", false);
			Assert.Equal("Not Connected", this.Get<Label>("lblInstrAddr").Text);
			StatusBarPanel status = this.Get<StatusBarPanel>("panelText");
			Assert.Equal("There are " + this.arb.Errors.ErrorCount + " errors in the error queue.", status.Text);

			this.Click("menuItemErrorQue_Click");
			// The error window is the form's field errorQueDlg; the menu handler returns with it
			// shown, without blocking.
			formErrorQue window = this.Get<formErrorQue>("errorQueDlg");
			Assert.True(window.Visible);
			ListView list = window.Controls.OfType<ListView>().Single();
			Assert.Equal(this.arb.Errors.ErrorCount, list.Items.Count);
			Assert.Contains("PXI3::1::0::INSTR", list.Items[0].SubItems[1].Text);

			window.Controls.OfType<Button>().Single(b => b.Text == "Clear").PerformClick();
			Assert.Equal(0, this.arb.Errors.ErrorCount);
			Assert.Empty(list.Items);
			// With the queue empty, the status bar turns to the not-connected text.
			Assert.Equal("System not connected to Instrument", status.Text);
		}

		[Fact]
		public void HelpAboutShowsVersionAndReleaseDate()
		{
			this.Start(false);
			string text = null;
			Answer<formHelpAbout>(dlg =>
			{
				// The labels' texts are joined, so the version and date are found whichever label
				// holds them.
				text = string.Join("\n", dlg.Controls.OfType<Label>().Select(l => l.Text));
				dlg.AcceptButton.PerformClick();
			});
			this.Click("menuItemHelpAbout_Click");
			Assert.Contains("Version 1.25", text);
			Assert.Contains("23-April-2007", text);
		}
	}
}
