namespace N6030_Control_Utility
{
	/// <summary>
	/// Raised by ErrorQue each time an error is added to the queue.
	/// </summary>
	public delegate void N6030ErrorEventHandler();
}
