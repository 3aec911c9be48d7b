using System;

namespace N6030_Control_Utility
{
	/// <summary>
	/// One entry of a DDS sequence as it is downloaded and kept in setup files.
	/// </summary>
	[Serializable()]
	public class DdsSequenceItem
	{
		public int SegmentId;
		public int LoopCount;
		public double InitPhase;
		public double InitFreq;
		public double EndFreq;
		public double FreqSlope;
		public double InitAmplitude;
		public double EndAmplitude;
		public double AmplitudeSlope;
		public bool InitPhaseEnabled;
		public bool FreqSlopeLocked;
		public bool AmpSlopeLocked;
	}
}
