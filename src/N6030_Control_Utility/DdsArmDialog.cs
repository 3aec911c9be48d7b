namespace N6030_Control_Utility
{
	/// <summary>
	/// Shown by the DDS sequence Start button while the DDS scenario isn't armed.
	/// </summary>
	public class DdsArmDialog : GenericMessageDialog
	{
		public DdsArmDialog()
			: base("DDS Scenario Not Armed",
				"The DDS scenario has to be armed before it can be started.\n\n" +
				"Press Download & Play on the Sequencer tab to download and arm the DDS sequence, " +
				"then press Start again.")
		{
		}
	}
}
