using Xunit;

namespace N6030_Control_Utility.Tests
{
	/// <summary>
	/// The rules of a DDS sequence entry: end values and slopes follow each other
	/// over the play time, read NaN past the module's limits, and ValidateData
	/// moves the entry back inside.
	/// </summary>
	public class DdsPacketTests
	{
		private const double ClockFreq = 1e9;	/* Limits: 500 MHz, 2^-25 GHz^2 = 29.8 GHz/s, 1e9 FS/s */

		/// <summary>
		/// An entry playing 1 ms: 1000 samples looped 1000 times at 1 GHz.
		/// </summary>
		private static DdsPacket OneMillisecondPacket()
		{
			// With LoopCount 1000, play time is 1000 samples × 1000 loops / 1e9 Hz = 1 ms.
			DdsPacket packet = new DdsPacket(ClockFreq, 1, 1000);
			packet.LoopCount = 1000;
			return packet;
		}

		[Fact]
		public void FrequencyRampKeepsTheLockedValue()
		{
			DdsPacket packet = OneMillisecondPacket();
			packet.StartFreq = 100e6;
			packet.EndFreq = 110e6;
			// (110 − 100) MHz over 1 ms = 1e10 Hz/s.
			Assert.Equal(1e10, packet.FreqSlope, 1e-3);

			// The end frequency follows a locked slope.
			packet.FreqSlopeLocked = true;
			packet.StartFreq = 120e6;
			// 120 MHz + 1e10 Hz/s × 1 ms = 130 MHz.
			Assert.Equal(130e6, packet.EndFreq, 1e-6);
			Assert.Equal(1e10, packet.FreqSlope, 1e-3);

			// The slope follows a locked end frequency.
			packet.FreqSlopeLocked = false;
			packet.StartFreq = 125e6;
			Assert.Equal(130e6, packet.EndFreq, 1e-6);
			// (130 − 125) MHz / 1 ms = 5e9 Hz/s.
			Assert.Equal(5e9, packet.FreqSlope, 1e-3);
		}

		[Fact]
		public void AmplitudeRampKeepsTheLockedValue()
		{
			DdsPacket packet = OneMillisecondPacket();
			packet.StartAmp = 0.2;
			packet.AmpSlope = 500;
			// 0.2 + 500/s × 1 ms = 0.7.
			Assert.Equal(0.7, packet.EndAmp, 1e-12);

			packet.AmpSlopeLocked = true;
			packet.StartAmp = 0.1;
			Assert.Equal(0.6, packet.EndAmp, 1e-12);

			packet.AmpSlopeLocked = false;
			packet.StartAmp = 0.4;
			Assert.Equal(0.6, packet.EndAmp, 1e-12);
			// (0.6 − 0.4) / 1 ms = 200/s.
			Assert.Equal(200, packet.AmpSlope, 1e-9);
		}

		[Fact]
		public void LoopCountMovesTheValueThatFollows()
		{
			DdsPacket packet = OneMillisecondPacket();
			packet.FreqSlopeLocked = true;
			packet.StartFreq = 100e6;
			packet.FreqSlope = 1e10;
			packet.StartAmp = 0;
			packet.EndAmp = 1;

			// Play time doubles to 2 ms. The locked frequency slope moves the end to 100 MHz +
			// 1e10 × 2 ms = 120 MHz. The unlocked amplitude keeps its end of 1, so its slope drops
			// to 1 / 2 ms = 500/s.
			packet.LoopCount = 2000;

			Assert.Equal(2e-3, packet.PlayTime, 1e-15);
			Assert.Equal(120e6, packet.EndFreq, 1e-6);
			Assert.Equal(500, packet.AmpSlope, 1e-9);
		}

		[Fact]
		public void EndPastItsLimitReadsNaNUntilValidated()
		{
			DdsPacket packet = OneMillisecondPacket();
			packet.FreqSlopeLocked = true;
			packet.StartFreq = 490e6;
			// 490 MHz + 2e10 Hz/s × 1 ms = 510 MHz, which is past the 500 MHz limit. The slope
			// itself is under 29.8 GHz/s, so it reads as set.
			packet.FreqSlope = 2e10;

			Assert.True(double.IsNaN(packet.EndFreq));
			Assert.Equal(2e10, packet.FreqSlope, 1e-3);
			Assert.False(packet.DataValid);

			// The slope is lowered until the end frequency is at the limit.
			packet.ValidateData();
			Assert.True(packet.DataValid);
			Assert.Equal(500e6, packet.EndFreq, 1e-6);
			// (500 − 490) MHz / 1 ms.
			Assert.Equal(1e10, packet.FreqSlope, 1e-3);
		}

		[Fact]
		public void SlopePastItsLimitReadsNaNUntilValidated()
		{
			// 1 us of play time: 30 kHz is as far as the frequency can move.
			DdsPacket packet = new DdsPacket(ClockFreq, 1, 1000);
			// 1e18 / 2^25 ≈ 2.98e10 Hz/s.
			double maxFreqSlope = ClockFreq * ClockFreq / 33554432;
			packet.StartFreq = 100e6;
			packet.EndFreq = 101e6;

			// 1 MHz in 1 us is 1e12 Hz/s, far over the limit.
			Assert.True(double.IsNaN(packet.FreqSlope));
			Assert.False(packet.DataValid);

			packet.ValidateData();
			Assert.True(packet.DataValid);
			Assert.Equal(maxFreqSlope, packet.FreqSlope, 1e-3);
			Assert.Equal(100e6 + maxFreqSlope * 1e-6, packet.EndFreq, 1e-6);
		}

		[Fact]
		public void ValidateDataClampsTheStartAfterTheClockWasLowered()
		{
			DdsPacket packet = OneMillisecondPacket();
			packet.StartFreq = 450e6;
			packet.EndFreq = 450e6;

			packet.ClockFreq = 800e6;
			// At an 800 MHz clock the limit is 400 MHz, so 450 MHz no longer fits.
			Assert.True(double.IsNaN(packet.EndFreq));

			packet.ValidateData();
			Assert.True(packet.DataValid);
			Assert.Equal(400e6, packet.StartFreq);
			Assert.Equal(400e6, packet.EndFreq);
			// Start and end both clamp to 400 MHz, so no slope is left.
			Assert.Equal(0.0, packet.FreqSlope);
		}
	}
}
