namespace N6030_Control_Utility.UserControls
{
	/// <summary>
	/// Raised by formErrorQue after the user has cleared the error queue.
	/// </summary>
	public delegate void ClearRequested();
}
