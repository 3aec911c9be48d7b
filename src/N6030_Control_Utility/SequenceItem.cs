using System;

namespace N6030_Control_Utility
{
	/// <summary>
	/// One entry of a basic sequence: the segment it plays and how often.
	/// </summary>
	[Serializable()]
	public class SequenceItem
	{
		public int SegmentId;
		public int LoopCount;
	}
}
