using System;

namespace N6030_Control_Utility
{
	/// <summary>
	/// One segment of the segment list: its waveform and marker files, length and download handles.
	/// </summary>
	[Serializable()]
	public class SegmentItem
	{
		public string wfm1Filename = "";
		public string mkr1Filename = "";
		public string wfm2Filename = "";
		public string mkr2Filename = "";
		public int wfmLength;
		public int wfm1Handle;
		public int wfm2Handle;
	}
}
