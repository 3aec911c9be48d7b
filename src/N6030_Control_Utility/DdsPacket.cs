using System;

namespace N6030_Control_Utility
{
	/// <summary>
	/// One entry of a DDS sequence as it is edited in formDdsSequenceInput and
	/// listed in the DdsListView: a segment played LoopCount times while the
	/// frequency and the amplitude ramp from their start to their end values.
	/// All values are in SI units (Hz, Hz/s, full scale, full scale/s, seconds).
	/// </summary>
	/// <remarks>
	/// The end value and the slope of a ramp are kept consistent
	/// (end = start + slope * PlayTime). Setting either one moves the other;
	/// the lock decides which of the two is kept when the start value or the
	/// play time changes: the slope while FreqSlopeLocked / AmpSlopeLocked,
	/// the end value otherwise.
	/// </remarks>
	public class DdsPacket : ICloneable
	{
		// Offline settings, as used while no module is connected.
		private const double DefaultClockFreq = 1.25e9;
		private const int DefaultInterpolation = 1;
		private const int DefaultSegmentLength = 1024;

		// Module limits that don't depend on the clock.
		private const double MaxAmplitude = 1.0;	/* full scale */
		private const double MaxPhase = 180.0;		/* degrees */

		private double clockFreq;
		private int interpolation;
		private int segmentLength;
		private int segmentId;
		private int loopCount = 1;
		private bool initPhase;
		private double phase;
		// The start values match the first state of formDdsSequenceInput.
		private double startFreq = 500e6;
		private double endFreq = 500e6;
		private double freqSlope;
		private bool freqSlopeLocked;
		private double startAmp = 1.0;
		private double endAmp = 1.0;
		private double ampSlope;
		private bool ampSlopeLocked;

		public DdsPacket() : this(DefaultClockFreq, DefaultInterpolation, DefaultSegmentLength)
		{
		}

		public DdsPacket(double clockFreq, int interpolation, int segmentLength)
		{
			this.clockFreq = clockFreq;
			this.interpolation = interpolation;
			this.segmentLength = segmentLength;
		}

		#region Property Get Set
		public double ClockFreq
		{
			get
			{
				return this.clockFreq;
			}
			set
			{
				this.clockFreq = value;
				UpdateDerivedValues();
			}
		}

		public int Interpolation
		{
			get
			{
				return this.interpolation;
			}
			set
			{
				this.interpolation = value;
				UpdateDerivedValues();
			}
		}

		public int SegmentId
		{
			get
			{
				return this.segmentId;
			}
			set
			{
				this.segmentId = value;
			}
		}

		public int LoopCount
		{
			get
			{
				return this.loopCount;
			}
			set
			{
				this.loopCount = Math.Max(1, value);
				UpdateDerivedValues();
			}
		}

		/// <summary>
		/// True when the phase is reset to Phase at the start of the entry.
		/// </summary>
		public bool InitPhase
		{
			get
			{
				return this.initPhase;
			}
			set
			{
				this.initPhase = value;
			}
		}

		/// <summary>
		/// Initial phase in degrees.
		/// </summary>
		public double Phase
		{
			get
			{
				return this.phase;
			}
			set
			{
				this.phase = value;
			}
		}

		/// <summary>
		/// Time the entry plays: segment length * loop count * interpolation / clock.
		/// </summary>
		public double PlayTime
		{
			get
			{
				return (double)this.segmentLength * this.loopCount * this.interpolation / this.clockFreq;
			}
		}

		public double StartFreq
		{
			get
			{
				return this.startFreq;
			}
			set
			{
				this.startFreq = value;
				UpdateDerivedValues();
			}
		}

		/// <summary>
		/// End frequency; double.NaN while it is outside the module's range.
		/// </summary>
		public double EndFreq
		{
			get
			{
				return WithinLimit(this.endFreq, this.MaxFreq);
			}
			set
			{
				this.endFreq = value;
				this.freqSlope = (this.endFreq - this.startFreq) / this.PlayTime;
			}
		}

		/// <summary>
		/// Frequency slope; double.NaN while it is outside the module's range.
		/// </summary>
		public double FreqSlope
		{
			get
			{
				return WithinLimit(this.freqSlope, this.MaxFreqSlope);
			}
			set
			{
				this.freqSlope = value;
				this.endFreq = this.startFreq + this.freqSlope * this.PlayTime;
			}
		}

		/// <summary>
		/// True: the slope is kept and the end frequency follows;
		/// false: the end frequency is kept and the slope follows.
		/// </summary>
		public bool FreqSlopeLocked
		{
			get
			{
				return this.freqSlopeLocked;
			}
			set
			{
				this.freqSlopeLocked = value;
			}
		}

		public double StartAmp
		{
			get
			{
				return this.startAmp;
			}
			set
			{
				this.startAmp = value;
				UpdateDerivedValues();
			}
		}

		/// <summary>
		/// End amplitude; double.NaN while it is outside the module's range.
		/// </summary>
		public double EndAmp
		{
			get
			{
				return WithinLimit(this.endAmp, MaxAmplitude);
			}
			set
			{
				this.endAmp = value;
				this.ampSlope = (this.endAmp - this.startAmp) / this.PlayTime;
			}
		}

		/// <summary>
		/// Amplitude slope; double.NaN while it is outside the module's range.
		/// </summary>
		public double AmpSlope
		{
			get
			{
				return WithinLimit(this.ampSlope, this.MaxAmpSlope);
			}
			set
			{
				this.ampSlope = value;
				this.endAmp = this.startAmp + this.ampSlope * this.PlayTime;
			}
		}

		/// <summary>
		/// True: the slope is kept and the end amplitude follows;
		/// false: the end amplitude is kept and the slope follows.
		/// </summary>
		public bool AmpSlopeLocked
		{
			get
			{
				return this.ampSlopeLocked;
			}
			set
			{
				this.ampSlopeLocked = value;
			}
		}

		/// <summary>
		/// False while an end value or a slope is outside the module's range.
		/// </summary>
		public bool DataValid
		{
			get
			{
				return !(double.IsNaN(this.EndFreq) || double.IsNaN(this.FreqSlope) ||
					double.IsNaN(this.EndAmp) || double.IsNaN(this.AmpSlope));
			}
		}

		// Module limits that follow the clock.
		private double MaxFreq
		{
			get
			{
				return this.clockFreq / 2;
			}
		}

		private double MaxFreqSlope
		{
			get
			{
				return this.clockFreq * this.clockFreq / Math.Pow(2, 25);
			}
		}

		private double MaxAmpSlope
		{
			get
			{
				return this.clockFreq;	/* one full scale per sample */
			}
		}
		#endregion

		/// <summary>
		/// Moves the entry to the nearest valid setting: the start values and the
		/// phase are clamped to their limits, then the end values and slopes are
		/// brought inside theirs.
		/// </summary>
		public void ValidateData()
		{
			this.phase = Clamp(this.phase, MaxPhase);
			this.startFreq = Clamp(this.startFreq, this.MaxFreq);
			this.startAmp = Clamp(this.startAmp, MaxAmplitude);
			UpdateDerivedValues();
			ValidateRamp(this.startFreq, ref this.endFreq, ref this.freqSlope, this.MaxFreq, this.MaxFreqSlope);
			ValidateRamp(this.startAmp, ref this.endAmp, ref this.ampSlope, MaxAmplitude, this.MaxAmpSlope);
		}

		public object Clone()
		{
			return this.MemberwiseClone();
		}

		/*
		 * Recomputes the value that follows (end value or slope) after a start
		 * value or the play time changed.
		 * */
		private void UpdateDerivedValues()
		{
			double playTime = this.PlayTime;
			if (this.freqSlopeLocked)
			{
				this.endFreq = this.startFreq + this.freqSlope * playTime;
			}
			else
			{
				this.freqSlope = (this.endFreq - this.startFreq) / playTime;
			}
			if (this.ampSlopeLocked)
			{
				this.endAmp = this.startAmp + this.ampSlope * playTime;
			}
			else
			{
				this.ampSlope = (this.endAmp - this.startAmp) / playTime;
			}
		}

		/*
		 * Brings the end value and the slope of a ramp from start inside their
		 * limits: the slope is clamped to the range that keeps both inside,
		 * which is the nearest valid setting whichever of the two is locked.
		 * An entry already inside is left as it is.
		 * */
		private void ValidateRamp(double start, ref double end, ref double slope, double maxValue, double maxSlope)
		{
			if (Math.Abs(end) <= maxValue && Math.Abs(slope) <= maxSlope)
			{
				return;
			}
			double playTime = this.PlayTime;
			double lowestSlope = Math.Max(-maxSlope, (-maxValue - start) / playTime);
			double highestSlope = Math.Min(maxSlope, (maxValue - start) / playTime);
			slope = Math.Min(Math.Max(slope, lowestSlope), highestSlope);
			// Clamped again so that rounding can't leave the end a hair outside.
			end = Clamp(start + slope * playTime, maxValue);
		}

		private static double Clamp(double value, double limit)
		{
			return Math.Min(Math.Max(value, -limit), limit);
		}

		private static double WithinLimit(double value, double limit)
		{
			return (Math.Abs(value) <= limit) ? value : double.NaN;
		}
	}
}
