/*
 * Exercises N6030Instrument directly, without the form: opening a plain or a DDS session, reading
 * identity and options, a failed connect, quick play, and a setup file saved by one session and
 * loaded by others. WaveformFile writes the input files, and StandardError captures what the
 * instrument writes to standard error, where several asserts look for words such as "started" and
 * "stopped".
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N6030_Control_Utility.Tests
{
	/// <summary>
	/// N6030Instrument as the form uses it, against the simulated module.
	/// </summary>
	public class InstrumentTests
	{
		public const string Address = "PXI16::15::0::INSTR";

		/// <summary>
		/// Writes a waveform file of 16 bit samples and returns its path.
		/// </summary>
		public static string WaveformFile(int samples)
		{
			// A GUID in "N" format makes each path unique, so files written by several calls in
			// one test never overwrite each other.
			string path = Path.Combine(Path.GetTempPath(), "n6030-" + Guid.NewGuid().ToString("N") + ".bin");
			byte[] data = new byte[samples * 2];
			for (int i = 0; i < samples; i++)
			{
				// One sine period every 64 samples with a peak of 8000; for example, i = 16 gives
				// 8000.
				short v = (short) (8000 * Math.Sin(2 * Math.PI * i / 64));
				// Little-endian, low byte first: -8000 (0xE0C0) is stored as 0xC0, 0xE0. The shift
				// keeps the sign, and the byte casts keep the low eight bits.
				data[2 * i] = (byte) v;
				data[2 * i + 1] = (byte) (v >> 8);
			}
			File.WriteAllBytes(path, data);
			return path;
		}

		/// <summary>
		/// Runs an action and returns what it wrote to standard error.
		/// </summary>
		public static string StandardError(Action action)
		{
			// The old writer is put back in finally, so a throwing action doesn't leave later
			// output going into this StringWriter.
			TextWriter old = Console.Error;
			StringWriter capture = new StringWriter();
			Console.SetError(capture);
			try
			{
				action();
			}
			finally
			{
				Console.SetError(old);
			}
			return capture.ToString();
		}

		[Fact]
		public void ConnectFillsIdentityAndOptions()
		{
			N6030Instrument arb = new N6030Instrument();
			Assert.True(arb.Connect(Address));
			Assert.False(arb.DdsMode);
			Assert.Equal("N8241A", arb.Model);
			Assert.False(string.IsNullOrEmpty(arb.SerialNumber));
			int[] options;
			Assert.True(arb.getOptions(out options));
			arb.OptionList = options;
			Assert.Contains("Memory Size: 16777216 Samples", arb.StringOptionList);
			Assert.Contains("Direct Digital Synthesis: Installed", arb.StringOptionList);
			Assert.False(arb.isHalfRate());

			N6030Instrument dds = new N6030Instrument();
			// A second instance opens a DDS session on the same address while the first still
			// holds its plain session.
			Assert.True(dds.OpenDdsSession(Address));
			Assert.True(dds.DdsMode);
			Assert.Equal("N8241A", dds.Model);
		}

		[Fact]
		public void ConnectToAWrongAddressFailsWithAnError()
		{
			N6030Instrument arb = new N6030Instrument();
			Assert.False(arb.Connect("PXI3::1::0::INSTR"));
			Assert.False(arb.IsConnected);
			Assert.Equal(1, arb.Errors.ErrorCount);
			Assert.Contains("PXI3::1::0::INSTR", arb.Errors.LastErrorMsg);
		}

		[Fact]
		public void QuickPlayDownloadsAndStartsBothChannels()
		{
			N6030Instrument arb = new N6030Instrument();
			Assert.True(arb.Connect(Address));
			arb.QuickPlayWaveform1filename = WaveformFile(1024);
			arb.QuickPlayWaveform2filename = WaveformFile(1024);
			Assert.True(arb.CheckQuickPlayFiles());

			// The method group converts to Action, so the download and start run while standard
			// error is captured.
			string line = StandardError(arb.QuickPlayDownloadAndPlay);
			Assert.Equal(0, arb.Errors.ErrorCount);
			Assert.Contains("started", line);
			Assert.Contains("1024 samples", line);
			Assert.Contains("stopped", StandardError(delegate { Assert.True(arb.Stop()); }));
		}

		[Fact]
		public void SetupFileRestoresSettingsOfTheSameSessionKind()
		{
			N6030Instrument arb = new N6030Instrument();
			Assert.True(arb.Connect(Address));
			arb.OutputCh1Differential = true;
			arb.OutputCh2Offset = 0.25;
			arb.PlayModeBurst = true;
			arb.PlayModeBurstCount = 17;
			arb.SetTriggerAssignment(TriggerAssignments.Stop, 2);
			SequenceItem entry = new SequenceItem();
			entry.SegmentId = 1;
			entry.LoopCount = 5;
			arb.BasicSeqSequenceList = new SequenceItem[] { entry };
			arb.StateFilename = Path.Combine(Path.GetTempPath(), "n6030-" + Guid.NewGuid().ToString("N") + ".set");
			arb.SaveState();

			N6030Instrument restored = new N6030Instrument();
			Assert.True(restored.Connect(Address));
			restored.StateFilename = arb.StateFilename;
			Assert.True(restored.LoadState());
			Assert.True(restored.OutputCh1Differential);
			Assert.Equal(0.25, restored.OutputCh2Offset, 6);
			Assert.True(restored.PlayModeBurst);
			Assert.Equal(17, restored.PlayModeBurstCount);
			Assert.Equal(2, restored.GetTriggerAssignment(TriggerAssignments.Stop));
			Assert.Equal(5, restored.BasicSeqSequenceList[0].LoopCount);

			N6030Instrument dds = new N6030Instrument();
			Assert.True(dds.OpenDdsSession(Address));
			dds.StateFilename = arb.StateFilename;
			Assert.False(dds.LoadState());
			Assert.Contains("not compatible", dds.Errors.LastErrorMsg);
		}
	}
}
