namespace N6030_Control_Utility
{
	/// <summary>
	/// Shown when Master sync mode has just been chosen.
	/// </summary>
	public class SyncSetupDialog : GenericMessageDialog
	{
		public SyncSetupDialog()
			: base("Master Sync Mode",
				"This module is now the sync master: it sends its sync clock out to the slave modules, " +
				"and in burst mode it starts them with a software marker on marker 4, so assign " +
				"marker 4 to \"Software\".\n\n" +
				"To play, press Play on the slave module(s), then Play and Start on the master module.")
		{
		}
	}
}
