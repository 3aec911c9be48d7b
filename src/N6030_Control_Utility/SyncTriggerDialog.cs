namespace N6030_Control_Utility
{
	/// <summary>
	/// Shown by Start (burst) in Master sync mode while marker 4 isn't assigned to "Software".
	/// </summary>
	public class SyncTriggerDialog : GenericMessageDialog
	{
		public SyncTriggerDialog()
			: base("Marker 4 Not Assigned to Software",
				"In Master sync mode the master starts a burst on itself and on the slave modules " +
				"with a software marker sent out on marker 4.\n\n" +
				"Assign marker 4 to \"Software\" on the Markers tab, then press Start again.")
		{
		}
	}
}
