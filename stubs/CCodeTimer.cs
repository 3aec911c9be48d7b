// Stand-in for windowsTest.CCodeTimer, an outside performance-timing helper whose
// source isn't part of this project. formMain only creates one (its perfTimer) and
// calls Start(), so that is all this replacement offers.
using System.Diagnostics;

namespace windowsTest
{
	public class CCodeTimer
	{
		private readonly Stopwatch stopwatch = new Stopwatch();

		/// <param name="name">Names the timer in the original helper's output; unused here.</param>
		public CCodeTimer(string name)
		{
		}

		public void Start()
		{
			this.stopwatch.Restart();
		}
	}
}
