namespace N6030_Control_Utility
{
	/// <summary>
	/// Sync clock modes as syncClockModeCBox lists them.
	/// </summary>
	public class SyncClockMode
	{
		public const int Disabled = 0;
		public const int Master = 1;
		public const int Slave = 2;

		// mode in which the start trigger may be routed
		public const int Supported = Disabled;
	}
}
