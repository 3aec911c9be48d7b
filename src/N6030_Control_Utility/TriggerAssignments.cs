namespace N6030_Control_Utility
{
	/// <summary>
	/// Destinations of SetTriggerAssignment / GetTriggerAssignment. The first four are the GUI
	/// trigger sources, the last three the DDS scenario triggers.
	/// </summary>
	public class TriggerAssignments
	{
		public const int Start = 0;
		public const int Resume = 1;
		public const int Hold = 2;
		public const int Stop = 3;
		public const int ScenJump = 4;
		public const int WfmAdvance = 5;
		public const int ScenAdvance = 6;
	}
}
